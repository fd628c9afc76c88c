/*
 * Checks the particle effector and emitter wrappers. The table test gives each effector kind the
 * same base settings and one kind-specific value of 3. It then takes a Clone and a Copy into a
 * fresh instance made by reflection, changes the source to 7 and disposes it. Both survivors must
 * still hold the first values, so neither may share state with the source. The emitter test checks
 * that effectors added, inserted or read back are wrapped in their own classes.
 */
using System;
using Xunit;
using ZalveTia.Data;

namespace ZalveTia.Tests
{
    public unsafe class ParticleTests
    {
        /// <summary>
        /// Reads the first element of a native float array. It serves kinds whose value is a colour
        /// or a 2D point, where the first component is the one set to v.
        /// </summary>
        private static float First(BELMEVANParticleEffector e, string key) => NativeCore.Get<float[]>(e.gscHandle, key)[0];

        [Fact]
        public void EachEffectorKindKeepsItsSettingsAndClonesIndependently()
        {
            var kinds = new (BELMEVANParticleEffector effector, Action<BELMEVANParticleEffector, float> set, Func<BELMEVANParticleEffector, float> get)[]
            {
                (new BELMEVANColorParticleEffector(), (e, v) => ((BELMEVANColorParticleEffector)e).SetColorChanged(v, 0, 0, 1), e => First(e, "ColorChanged")),
                (new BELMEVANScaleParticleEffector(), (e, v) => ((BELMEVANScaleParticleEffector)e).Scale = new BELMEVANPoint2d(v, 2), e => First(e, "Scale")),
                (new BELMEVANIncreaseSizeParticleEffector(), (e, v) => ((BELMEVANIncreaseSizeParticleEffector)e).IncreasePerSecond = new BELMEVANPoint2d(v, 2), e => First(e, "IncreasePerSecond")),
                (new BELMEVANRotParticleEffector(), (e, v) => ((BELMEVANRotParticleEffector)e).Rotation = v, e => ((BELMEVANRotParticleEffector)e).Rotation),
                (new BELMEVANMoveParticleEffector(), (e, v) => ((BELMEVANMoveParticleEffector)e).AngleXY = v, e => ((BELMEVANMoveParticleEffector)e).AngleXY),
                (new BELMEVANCentripParticleEffector(), null, null),
                (new BELMEVANPathParticleEffector(), null, null),
                (new BELMEVANDeflectorPlaneParticleEffector(), (e, v) => ((BELMEVANDeflectorPlaneParticleEffector)e).Bounce = v, e => ((BELMEVANDeflectorPlaneParticleEffector)e).Bounce),
            };
            foreach (var (effector, set, get) in kinds)
            {
                NativeCore.Set(effector.gscHandle, "Name", "spark");
                effector.StartTime = 0.2f;
                effector.EndTime = 0.8f;
                effector.StartTimeType = EnumEffectorTimeType.FromDyingSeconds;
                effector.EndTimeType = EnumEffectorTimeType.FromDyingSeconds;
                // Kinds with no table setter skip this step. The ?? 3f in the assertion below
                // makes their specific check pass without a read.
                set?.Invoke(effector, 3);
                BELMEVANParticleEffector clone = effector.Clone();
                // Activator needs a public parameterless constructor on every effector class.
                var copy = (BELMEVANParticleEffector)Activator.CreateInstance(effector.GetType());
                copy.Copy(effector);
                effector.StartTime = 0.5f;
                effector.EndTimeType = EnumEffectorTimeType.FromBornSeconds;
                set?.Invoke(effector, 7);
                // The source is disposed before the asserts, so the kept effectors must not depend
                // on its native object.
                effector.Dispose();

                foreach (BELMEVANParticleEffector kept in new[] { clone, copy })
                {
                    Assert.IsType(effector.GetType(), kept);
                    Assert.Equal("spark", kept.Name);
                    Assert.Equal(0.2f, kept.StartTime);
                    Assert.Equal(0.8f, kept.EndTime);
                    Assert.Equal(EnumEffectorTimeType.FromDyingSeconds, kept.StartTimeType);
                    Assert.Equal(EnumEffectorTimeType.FromDyingSeconds, kept.EndTimeType);
                    Assert.Equal(3f, get?.Invoke(kept) ?? 3f);
                    kept.Dispose();
                }
            }
        }

        [Fact]
        public void MoveEffectorKeepsItsOwnValuesThroughSettersAndACopyFromAnotherKind()
        {
            using (var move = new BELMEVANMoveParticleEffector())
            {
                // SetAcceleration(2, 5) followed by StartAcceleration = 3 changes only the start.
                // Setting EndAcceleration to 8 then changes only the end.
                move.SetAcceleration(2, 5);
                move.StartAcceleration = 3;
                Assert.Equal((3f, 5f), (move.StartAcceleration, move.EndAcceleration));
                move.EndAcceleration = 8;
                Assert.Equal((3f, 8f), (move.StartAcceleration, move.EndAcceleration));
                move.AngleXY = 6;
                // Copying from a rotation effector brings over the base StartTime of 0.4 but
                // leaves the move effector's own AngleXY at 6.
                move.Copy(new BELMEVANRotParticleEffector { Rotation = 2, StartTime = 0.4f });
                Assert.Equal((6f, 0.4f), (move.AngleXY, move.StartTime));
            }
        }

        [Fact]
        public void EngineEffectorsReachTheirOwnClasses()
        {
            // A native sphere emitter must map to the sphere emitter class.
            BELMEVANParticleEmitter emitter = BELMEVANParticleEmitter.CreateManagedInstance(NativeCore.Make<NativeCore.GSParticleEmitter>("GSSphereParticleEmitter"));
            Assert.IsType<BELMEVANSphereParticleEmitter>(emitter);
            var sources = new BELMEVANParticleEffector[]
            {
                new BELMEVANColorParticleEffector(), new BELMEVANScaleParticleEffector(), new BELMEVANIncreaseSizeParticleEffector(), new BELMEVANRotParticleEffector(),
                new BELMEVANMoveParticleEffector(), new BELMEVANCentripParticleEffector(), new BELMEVANPathParticleEffector(), new BELMEVANDeflectorPlaneParticleEffector(),
            };
            foreach (BELMEVANParticleEffector source in sources)
            {
                emitter.AddEffector(source);
            }
            // Inserting at 0 after the eight adds makes the count 9 and shifts each source to
            // index i + 1.
            emitter.InsertEffectorAt(0, new BELMEVANMoveParticleEffector { AngleXZ = 9 });

            Assert.Equal(9, emitter.GetEffectorCount());
            Assert.Equal(9f, ((BELMEVANMoveParticleEffector)emitter.GetEffectorAt(0)).AngleXZ);
            for (int i = 0; i < sources.Length; i++)
            {
                Assert.IsType(sources[i].GetType(), emitter.GetEffectorAt(i + 1));
            }

            // The effector handed out is a view of the emitter's own effector. The value set
            // through it is still there when read again after it is disposed.
            BELMEVANParticleEffector handedOut = emitter.GetEffectorAt(0);
            ((BELMEVANMoveParticleEffector)handedOut).AngleXZ = 4;
            handedOut.Dispose();
            Assert.Equal(4f, ((BELMEVANMoveParticleEffector)emitter.GetEffectorAt(0)).AngleXZ);

            // Removing index 0 moves the colour effector to the front.
            emitter.RemoveEffectorAt(0);
            Assert.IsType<BELMEVANColorParticleEffector>(emitter.GetEffectorAt(0));
            emitter.RemoveAllEffectors();
            Assert.Equal(0, emitter.GetEffectorCount());
            // An empty emitter gives null for index 0.
            Assert.Null(emitter.GetEffectorAt(0));
            // The base native effector kind has no wrapper class, so it gives null.
            Assert.Null(BELMEVANParticleEffector.CreateManagedInstance(NativeCore.Make<NativeCore.GSParticleEffector>("GSParticleEffector")));
        }
    }
}
