// Plain stand-in of the native globe engine (see README): particle effectors, made per kind; they keep their name, times and own values, copy and clone.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static NativeCore;

public static unsafe partial class NativeCore
{
    public partial struct GSParticleEffector
    {
        public enum TimeType { FromBornSeconds, FromDyingSeconds }
        public enum EffectorType { Unknown, GSColorParticleEffector, GSScaleParticleEffector, GSIncreseSizeParticleEffector, GSRotParticleEffector, GSMoveParticleEffector, GSCentripParticleEffector, GSPathParticleEffector, GSDeflectorPlaneParticleEffector }
    }
}

internal static unsafe partial class NativeMethods
{
    static T* ParticleEffectorMake<T>(T* p, string kind) where T : unmanaged { St(p).Kind = kind; return p; }

    internal static void* @new(ulong size) => Alloc(size);
    internal static void delete(void* p, ulong size) => Free(p);

    internal static GSColorParticleEffector* ConstructColorParticleEffector(GSColorParticleEffector* p) => ParticleEffectorMake(p, "GSColorParticleEffector");
    internal static GSScaleParticleEffector* ConstructScaleParticleEffector(GSScaleParticleEffector* p) => ParticleEffectorMake(p, "GSScaleParticleEffector");
    internal static GSIncreseSizeParticleEffector* ConstructIncreaseSizeParticleEffector(GSIncreseSizeParticleEffector* p) => ParticleEffectorMake(p, "GSIncreseSizeParticleEffector");
    internal static GSRotParticleEffector* ConstructRotParticleEffector(GSRotParticleEffector* p) => ParticleEffectorMake(p, "GSRotParticleEffector");
    internal static GSMoveParticleEffector* ConstructMoveParticleEffector(GSMoveParticleEffector* p) => ParticleEffectorMake(p, "GSMoveParticleEffector");
    internal static GSCentripParticleEffector* ConstructCentripParticleEffector(GSCentripParticleEffector* p) => ParticleEffectorMake(p, "GSCentripParticleEffector");
    internal static GSPathParticleEffector* ConstructPathParticleEffector(GSPathParticleEffector* p) => ParticleEffectorMake(p, "GSPathParticleEffector");
    internal static GSDeflectorPlaneParticleEffector* ConstructDeflectorPlaneParticleEffector(GSDeflectorPlaneParticleEffector* p) => ParticleEffectorMake(p, "GSDeflectorPlaneParticleEffector");

    internal static GSParticleEffector.EffectorType GetEffectorType(GSParticleEffector* p) => Enum.TryParse(KindOf(p), out GSParticleEffector.EffectorType t) ? t : GSParticleEffector.EffectorType.Unknown;
    internal static GSParticleEffector* CloneParticleEffector(GSParticleEffector* p) => Clone(p);
    internal static void CopyParticleEffector(GSParticleEffector* src, GSParticleEffector* dst) => CopyState(dst, src, true);
    internal static void DestroyParticleEffector(GSParticleEffector* p) { }

    internal static GSString* GetName(GSParticleEffector* p) => Str(Get(p, "Name", ""));

    internal static float GetStartTime(GSParticleEffector* p) => Get<float>(p, "StartTime");
    internal static void SetStartTime(GSParticleEffector* p, float v) => Set(p, "StartTime", v);
    internal static float GetEndTime(GSParticleEffector* p) => Get<float>(p, "EndTime");
    internal static void SetEndTime(GSParticleEffector* p, float v) => Set(p, "EndTime", v);
    internal static GSParticleEffector.TimeType GetStartTimeType(GSParticleEffector* p) => Get(p, "StartTimeType", GSParticleEffector.TimeType.FromBornSeconds);
    internal static void SetStartTimeType(GSParticleEffector* p, GSParticleEffector.TimeType v) => Set(p, "StartTimeType", v);
    internal static GSParticleEffector.TimeType GetEndTimeType(GSParticleEffector* p) => Get(p, "EndTimeType", GSParticleEffector.TimeType.FromBornSeconds);
    internal static void SetEndTimeType(GSParticleEffector* p, GSParticleEffector.TimeType v) => Set(p, "EndTimeType", v);

    internal static void SetColorChanged(GSColorParticleEffector* p, float r, float g, float b, float a) => Set(p, "ColorChanged", new[] { r, g, b, a });
    internal static void SetScale(GSScaleParticleEffector* p, float x, float y) => Set(p, "Scale", new[] { x, y });
    internal static void SetIncreasePerSecond(GSIncreseSizeParticleEffector* p, float x, float y) => Set(p, "IncreasePerSecond", new[] { x, y });
    internal static float GetRotation(GSRotParticleEffector* p) => Get<float>(p, "Rotation");
    internal static void SetRotation(GSRotParticleEffector* p, float v) => Set(p, "Rotation", v);
    internal static float GetStartAcceleration(GSMoveParticleEffector* p) => Get<float>(p, "StartAcceleration");
    internal static float GetEndAcceleration(GSMoveParticleEffector* p) => Get<float>(p, "EndAcceleration");
    internal static void SetAcceleration(GSMoveParticleEffector* p, float start, float end) { Set(p, "StartAcceleration", start); Set(p, "EndAcceleration", end); }
    internal static void SetAcceleration(GSMoveParticleEffector* p, float v) => SetAcceleration(p, v, v);
    internal static float GetAngleXZ(GSMoveParticleEffector* p) => Get<float>(p, "AngleXZ");
    internal static void SetAngleXZ(GSMoveParticleEffector* p, float v) => Set(p, "AngleXZ", v);
    internal static float GetAngleXY(GSMoveParticleEffector* p) => Get<float>(p, "AngleXY");
    internal static void SetAngleXY(GSMoveParticleEffector* p, float v) => Set(p, "AngleXY", v);
    internal static float GetBounce(GSDeflectorPlaneParticleEffector* p) => Get<float>(p, "Bounce");
    internal static void SetBounce(GSDeflectorPlaneParticleEffector* p, float v) => Set(p, "Bounce", v);
}
