/*
 * Wraps native particle emitters in managed classes that expose their settings as properties and
 * methods. Each member reads the raw handle, calls a Module1 routine only when that handle is
 * non-null, and then keeps the wrapper reachable with GC.KeepAlive. The abstract base holds the
 * handle and an ownership flag. CreateInstance picks the concrete wrapper from the native emitter
 * kind, and the point, rect, box and ring classes add shape-specific properties and a typed Clone.
 * A wrapper either borrows a native emitter or owns one stored from Module1.aiqb, and only an
 * owning wrapper deletes its emitter on Dispose; after that the handle is null, so getters return
 * defaults, setters do nothing and Clone throws ObjectDisposedException.
 */
using System;
using System.Runtime.CompilerServices;

using static NativeCore;

namespace ZalveTia.Data
{
	/// <summary>
	/// 粒子发射器的抽象基类.
	/// </summary>
	public abstract partial class BELMEVANParticleEmitter 
		:IDisposable
	{
		/// <summary>
		/// The raw native emitter that every member reads. It is null before a subclass constructor
		/// assigns it and again after disposal. Each accessor tests it, so a null handle turns
		/// reads into default values and writes into no-ops.
		/// </summary>
		private protected unsafe GSParticleEmitter* m_pParticleEmitter;
		/// <summary>
		/// True only when this wrapper owns the native emitter; the copy constructors and the
		/// bCloned path set it. InnerDisposeAction deletes the emitter only when this flag is set,
		/// so a borrowed emitter is left alive for whoever holds it.
		/// </summary>
		private protected bool m_bDisposable;

		internal unsafe GSParticleEmitter* gscHandle
		{
			get
			{
				return m_pParticleEmitter;
			}
			// Replacing the handle leaves m_bDisposable unchanged and does not delete the previous
			// emitter. An owning wrapper will later delete whatever pointer was set here, and a
			// borrowing one never will.
			set
			{
				m_pParticleEmitter = value;
			}
		}

		#region 内部私有函数
		/// <summary>
		/// 包装指向NativeCore.GSParticleEmitter的指针pGSParticleEmitter，
		/// 不负责该对象的释放。
		/// </summary>
		/// <param name="pGSParticleEmitter"></param>
		internal static unsafe BELMEVANParticleEmitter CreateManagedInstance(GSParticleEmitter* pGSParticleEmitter)
		{
			// Passing false makes the wrapper borrow the pointer, so disposing it only clears the
			// handle. For example, wrapping an emitter held elsewhere and then calling Dispose
			// leaves that native emitter alive.
			return CreateInstance(pGSParticleEmitter, false);
		}

		/// <summary>
		/// Wraps a native emitter in the managed class of its engine kind. With bCloned the wrapper
		/// owns a native clone; otherwise it borrows the pointer. Null or an unknown kind gives null.
		/// </summary>
		internal static unsafe BELMEVANParticleEmitter CreateInstance(GSParticleEmitter* pEmitter, bool bCloned)
		{
			// Each native kind maps to its own wrapper class, even where those classes inherit
			// from each other. So a box emitter becomes a BELMEVANBoxParticleEmitter rather than
			// its rect base and exposes Height. The pointer is cast to the matching native type
			// before the constructor runs.
			switch (OParticle_Module.GetParticleEmitterType(pEmitter))
			{
				case GSParticleEmitter.EmitterType.GSPointParticleEmitter:
					return new BELMEVANPointParticleEmitter((GSPointParticleEmitter*)pEmitter, bCloned);
				case GSParticleEmitter.EmitterType.GSRectParticleEmitter:
					return new BELMEVANRectParticleEmitter((GSRectParticleEmitter*)pEmitter, bCloned);
				case GSParticleEmitter.EmitterType.GSBoxParticleEmitter:
					return new BELMEVANBoxParticleEmitter((GSBoxParticleEmitter*)pEmitter, bCloned);
				case GSParticleEmitter.EmitterType.GSRingParticleEmitter:
					return new BELMEVANRingParticleEmitter((GSRingParticleEmitter*)pEmitter, bCloned);
				case GSParticleEmitter.EmitterType.GSSphereParticleEmitter:
					return new BELMEVANSphereParticleEmitter((GSSphereParticleEmitter*)pEmitter, bCloned);
				default:
					return null;
			}
		}
		/// <summary>
		/// Lets subclasses start with a null handle and a false ownership flag; each subclass
		/// constructor then assigns both.
		/// </summary>
		protected BELMEVANParticleEmitter(){}
		/// <summary>
		/// Runs the same release step as Dispose(bool), without the SuppressFinalize call that
		/// Dispose() adds.
		/// </summary>
		private void InnerDispose()
		{
			InnerDisposeAction();
		}

		/// <summary>
		/// Deletes the native emitter only when this wrapper owns it, then clears the handle.
		/// </summary>
		private unsafe void InnerDisposeAction()
		{
			if (m_bDisposable && m_pParticleEmitter != null)
			{
				OParticle_Module.DeleteParticleEmitter(m_pParticleEmitter);
			}
			// The handle is cleared in both the owning and borrowing cases. A second Dispose
			// therefore finds null and does nothing, and later accessors fall into their
			// null-handle branches.
			m_pParticleEmitter = null;
		}
		#endregion

		#region IDisposable 成员

		#region Managed Properties

		/// <summary>
		/// 发射器的纹理.
		/// </summary>
		public string TexturePath
		{
			get
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return "";
                    }
                    // The pointer from Module1.aisz is handed to Module1.aita, and that result is
                    // converted by BELMEVANConverter.ToString. The null-handle branch above
                    // returns an empty string before any native call is made.
                    string texturePath = BELMEVANConverter.ToString(Module1.aita(Module1.aisz(ptr)));
					// KeepAlive after the conversion holds this wrapper reachable until the native
					// value has been read, so the runtime cannot reclaim it while its raw pointer
					// is still in use. The same call ends the other members for the same reason.
					GC.KeepAlive(this);
					return texturePath;
				}
			}
		}

		/// <summary>
		///发射器的标识.
		/// </summary>
		public string Name
		{
			get
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return "";
                    }
                    // Unlike TexturePath, a single native call supplies the value handed to the
                    // converter. A null handle again yields an empty string.
                    string name = BELMEVANConverter.ToString(Module1.aitc(ptr));
					GC.KeepAlive(this);
					return name;
				}
			}
		}

		/// <summary>
		/// 初始速度固定部分.
		/// </summary>
		public float VelFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // Every float getter in this class has the same shape: without a handle it
                    // returns 0.0f, so a disposed emitter reads as 0 instead of throwing. That 0
                    // cannot be told apart from a real stored zero.
                    float velFix = Module1.aisx(ptr);
					GC.KeepAlive(this);
					return velFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        // The value passes through unchanged. No range or sign check is made here,
                        // so a negative or NaN speed reaches the native emitter as given; without
                        // a handle the value is silently dropped.
                        Module1.aisw(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始速度随机部分.
		/// </summary>
		public float VelRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // The wrapper never combines a fixed part with its random part. Each half of
                    // the pair is read and written through its own native call.
                    float velRnd = Module1.aisv(ptr);
					GC.KeepAlive(this);
					return velRnd;
				}
			}
			set
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisu(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始加速度固定部分.
		/// </summary>
		public float AccFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float accFix = Module1.aist(ptr);
					GC.KeepAlive(this);
					return accFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiss(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始加速度随机部分.
		/// </summary>
		public float AccRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float accRnd = Module1.aisr(ptr);
					GC.KeepAlive(this);
					return accRnd;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisq(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始XZ角度固定部分.
		/// </summary>
		public float AngleXZFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // Angles pass through as raw floats with no unit conversion or wrapping, so
                    // values must already be in whatever unit the native emitter expects.
                    float angleXZFix = Module1.aisp(ptr);
					GC.KeepAlive(this);
					return angleXZFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiso(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始XZ角度随机部分.
		/// </summary>
		public float AngleXZRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float angleXZRnd = Module1.aisn(ptr);
					GC.KeepAlive(this);
					return angleXZRnd;
				}
			}
			set
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aism(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始XY角度固定部分.
		/// </summary>
		public float AngleXYFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // The XY pair is independent of the XZ pair; setting one never resets the
                    // other.
                    float angleXYFix = Module1.aisl(ptr);
					GC.KeepAlive(this);
					return angleXYFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisk(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始XY角度随机部分.
		/// </summary>
		public float AngleXYRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float angleXYRnd = Module1.aisj(ptr);
					GC.KeepAlive(this);
					return angleXYRnd;
				}
			}
			set
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisi(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始旋转固定部分.
		/// </summary>
		public float RotFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // The rotation pair and the rotation-speed pair are separate native values, so
                    // setting RotVelFix leaves RotFix unchanged.
                    float rotFix = Module1.aish(ptr);
					GC.KeepAlive(this);
					return rotFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisg(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始旋转随机部分.
		/// </summary>
		public float RotRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float rotRnd = Module1.aisf(ptr);
					GC.KeepAlive(this);
					return rotRnd;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aise(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始旋转速度固定部分.
		/// </summary>
		public float RotVelFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float rotVelFix = Module1.aisd(ptr);
					GC.KeepAlive(this);
					return rotVelFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisc(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始旋转速度随机部分.
		/// </summary>
		public float RotVelRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float rotVelRnd = Module1.aisb(ptr);
					GC.KeepAlive(this);
					return rotVelRnd;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aisa(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}
	
		/// <summary>
		/// 初始生命期时间固定部分...
		/// </summary>
		public float LifeFix
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // A life of zero or below is not rejected here; the float reaches the native
                    // emitter unchanged.
                    float lifeFix = Module1.airz(ptr);
					GC.KeepAlive(this);
					return lifeFix;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.airy(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始生命期时间随机部分.
		/// </summary>
		public float LifeRnd
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float lifeRnd = Module1.airx(ptr);
					GC.KeepAlive(this);
					return lifeRnd;
				}
			}
			set
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.airw(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始尺寸固定部分.
		/// </summary>
		public BELMEVANPoint2d SizeFix
		{
			// Equivalent to SetSizeFix(value.X, value.Y) after the narrowing below. No getter is
			// declared, so the current size cannot be read back through this wrapper.
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
						// BELMEVANPoint2d components are narrowed to float before the native call, so
						// very large or very precise values lose precision.
						Module1.airu(ptr, (float)(value.X),(float)(value.Y));
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 初始尺寸随机部分.
		/// </summary>
		public BELMEVANPoint2d SizeRnd
		{
			set
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
						// Narrows to float in the same way as SizeFix. Like SizeFix, this property
						// is write-only, so code that needs the random size later must keep its
						// own copy.
						Module1.airo(ptr, (float)(value.X),(float)(value.Y));
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 启动时发射的粒子数目.
		/// </summary>
		public int  InitCount
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0;
                    }
                    // No check ties InitCount to MaxCount. For example, InitCount 500 with
                    // MaxCount 100 is passed through as is.
                    int initCount = Module1.airj(ptr);
					GC.KeepAlive(this);
					return initCount;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.airi(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 发射器的最大粒子数目.
		/// </summary>
		public int MaxCount
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0;
                    }
                    // The int goes through unchecked, so a zero or negative maximum is not
                    // rejected by the wrapper.
                    int maxCount = Module1.airh(ptr);
					GC.KeepAlive(this);
					return maxCount;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.airg(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 发射器的平均发射速度, 每秒发射的数目...
		/// </summary>
		public float EmitPerSec
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float emitPerSec = Module1.airf(ptr);
					GC.KeepAlive(this);
					return emitPerSec;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aire(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 发射器的重力加速度系数.
		/// </summary>
		public float GravityAcc
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // A zero or negative coefficient is passed as given; the wrapper applies no
                    // default of its own.
                    float gravityAcc = Module1.aird(ptr);
					GC.KeepAlive(this);
					return gravityAcc;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.airc(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 开始发射的时间, 相对于粒子系统启动.
		/// </summary>
		public float StartEmitTime
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // StartEmitTime and EndEmitTime are set separately with no ordering check, so
                    // a start of 5 and an end of 2 are both accepted here.
                    float startEmitTime = Module1.airb(ptr);
					GC.KeepAlive(this);
					return startEmitTime;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aira(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 停止发射的时间, 相对于粒子系统启动.
		/// </summary>
		public float EndEmitTime
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float endEmitTime = Module1.aiqz(ptr);
					GC.KeepAlive(this);
					return endEmitTime;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiqy(ptr, value);
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 粒子是否使用发光材质.
		/// </summary>
		public bool  IsLumAdded
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        // With no handle, all four flag getters report false.
                        return false;
                    }
                    // Any nonzero native byte counts as true, so a stored 2 reads back as true.
                    // The setter below only ever writes 1 or 0.
                    bool isLumAdded = (Module1.aiqx(ptr) != 0);
					GC.KeepAlive(this);
					return isLumAdded;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiqw(ptr, (byte)(value ? 1 : 0));
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 粒子效果是否随粒子系统变化而变化.
		/// </summary>
		public bool  IsParticleIndepend
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return false;
                    }
                    bool isParticleIndepend = (Module1.aiqv(ptr) != 0);
					GC.KeepAlive(this);
					return isParticleIndepend;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiqu(ptr, (byte)(value ? 1 : 0));
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 粒子颜色是否是随机渐变？还是rgb三色渐变
		/// </summary>
		public bool  IsRndColorPart
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return false;
                    }
                    bool isRndColorPart = (Module1.aiqt(ptr) != 0);
					GC.KeepAlive(this);
					return isRndColorPart;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiqs(ptr, (byte)(value ? 1 : 0));
					}
					GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// 是否使用颜色表.
		/// </summary>
		public bool  IsUseRndColorTable
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return false;
                    }
                    bool isUseRndColorTable = (Module1.aiqr(ptr) != 0);
					GC.KeepAlive(this);
					return isUseRndColorTable;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        Module1.aiqq(ptr, (byte)(value ? 1 : 0));
					}
					GC.KeepAlive(this);
				}
			}
		}
	
		/// <summary>
		/// get or set the emitter's billboard type
		/// </summary>
		public EnumBillboardType BillboardType
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        // None is also the null-handle result, so a disposed emitter cannot be
                        // told apart from one actually set to None.
                        return EnumBillboardType.None;
                    }
                    // The native enum is cast to EnumBillboardType by numeric value. The two enums
                    // must keep matching underlying numbers, and a native value with no managed
                    // name still comes back as that bare number.
                    GSEBillboardType billboardType = Module1.aiqp(ptr);
					GC.KeepAlive(this);
					return (ZalveTia.Data.EnumBillboardType)(billboardType);
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
					{
                        // The cast back is also by number, so an undefined EnumBillboardType value
                        // is passed on unchecked.
                        Module1.aiqo(ptr, (NativeCore.GSEBillboardType)(value));
					}
					GC.KeepAlive(this);
				}
			}
		}
		#endregion

		/// <summary>
		/// Takes floats directly, so unlike the SizeFix property it involves no narrowing. Both
		/// reach the same native call.
		/// </summary>
		public void SetSizeFix(float fWidth, float fHeight)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.airu(ptr, fWidth, fHeight);
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Random-size counterpart of SetSizeFix. It reaches the same native call as the SizeRnd
		/// property.
		/// </summary>
		public void SetSizeRnd(float fWidthRnd, float fHeightRnd)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.airo(ptr, fWidthRnd, fHeightRnd);
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// The index is not bounds-checked here; it goes straight to the native call.
		/// </summary>
		public void RemoveAtRndColorTable(int nIndex)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.aiql(ptr, nIndex);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Like the other helpers in this class, this does nothing when the handle is null.
		/// </summary>
		public void ClearRndColorTable()
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.aiqj(ptr);
				}
				GC.KeepAlive(this);
			}
		}

		// Particle effector methods
		public void AddEffector(BELMEVANParticleEffector color)
		{
			// The effector argument is dereferenced only when this emitter has a handle, so a null
			// effector throws NullReferenceException only on a live emitter. Only its raw handle
			// is passed, and this wrapper keeps no reference to the managed effector.
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.aiqi(ptr, color.gscHandle);
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Follows the same rules as AddEffector for the effector argument. nIndex is not
		/// bounds-checked here.
		/// </summary>
		public void InsertEffectorAt(int nIndex, BELMEVANParticleEffector effector)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.aiqh(ptr, nIndex, effector.gscHandle);
				}
				GC.KeepAlive(this);
			}
		}
		/// <summary>
		/// Passes the index straight through. It does not dispose any managed effector wrapper
		/// obtained earlier from GetEffectorAt.
		/// </summary>
		public void RemoveEffectorAt(int nIndex)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    Module1.aiqg(ptr, nIndex);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Removes all of the emitter's effectors.
		/// </summary>
		public void RemoveAllEffectors()
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    // Only the native call is made; managed effector wrappers created earlier are
                    // left as they are.
                    Module1.aiqf(ptr);
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns null when the handle is null or the native lookup yields null. Otherwise it
		/// returns whatever BELMEVANParticleEffector.CreateManagedInstance builds around the native
		/// pointer.
		/// </summary>
		public BELMEVANParticleEffector GetEffectorAt(int nIndex)
		{
			unsafe
			{
				GSParticleEffector* gscResult;
				    
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    gscResult = Module1.aiqe(ptr, nIndex);
					if (gscResult != null)
					{
						BELMEVANParticleEffector result = BELMEVANParticleEffector.CreateManagedInstance(gscResult);
						GC.KeepAlive(this);
						return result;
					}
				}

				GC.KeepAlive(this);
				return null;
			}
		}
	
		/// <summary>
		/// Returns 0 for a disposed emitter. A loop from 0 to GetEffectorCount() calling
		/// GetEffectorAt therefore runs zero times instead of failing.
		/// </summary>
		public int GetEffectorCount()
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr == null)
				{
					GC.KeepAlive(this);
					return 0;
				}
                int nCount = Module1.aiqc(ptr);
				GC.KeepAlive(this);
				return nCount;
			}
		}

		/// <summary>
		/// Does nothing unless both this wrapper and particleEmitter hold non-null handles. In that
		/// case both pointers go to the two-argument Module1.aiqb, the argument's handle first and
		/// this one's second; neither wrapper's ownership flag changes.
		/// </summary>
		public void Copy(BELMEVANParticleEmitter particleEmitter)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null && particleEmitter != null)
				{
                    var otherPtr = particleEmitter.m_pParticleEmitter;
                    if (otherPtr != null)
                    {
                        Module1.aiqb(otherPtr, ptr);
                    }
				}
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// bDisposing is not consulted here, so every call releases in the same way through
		/// InnerDisposeAction.
		/// </summary>
		protected virtual void Dispose(bool bDisposing)
		{
			InnerDisposeAction();
		}

		/// <summary>
		/// SuppressFinalize follows the release, so the runtime will not run a finalizer for an
		/// object already disposed. Calling Dispose twice is harmless because the handle is already
		/// null the second time.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		
		#endregion

		#region Clone

		/// <summary>
		/// 创建粒子发射器的副本.
		/// </summary>
		/// <returns>返回该粒子发射器的副本.</returns>
		public abstract BELMEVANParticleEmitter Clone();
		#endregion


	}

}

namespace ZalveTia.Data
{
	/// <summary>
	/// 点粒子发射器，此类是个简单的包装类，实现ZalveTia(R) GSPointParticleEmitter
	/// 的 .NET 包装
	/// </summary>
	public class BELMEVANPointParticleEmitter : BELMEVANParticleEmitter 
	{
		#region 构造函数
		/// <summary>
		/// 构造函数.
		/// </summary>
		/// <param name="emitter">粒子发射器.</param>
		public BELMEVANPointParticleEmitter(BELMEVANPointParticleEmitter emitter) 
		{
			// Builds an owning wrapper by storing the result of Module1.aiqb on the source handle
			// and setting m_bDisposable. If that call throws, the finally block runs Dispose(true)
			// while m_bDisposable is still false, so it only clears the handle. A null emitter
			// argument throws NullReferenceException at the field read.
			bool bSucceeded = false;
			try
			{
				unsafe
				{
					m_pParticleEmitter = Module1.aiqb(emitter.m_pParticleEmitter);
				}
				m_bDisposable = true;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		/// <summary>
		/// bCloned chooses ownership. True stores the result of Module1.aiqb and owns it; false
		/// stores pEmitter itself and borrows it. Both branches set bSucceeded, so the cleanup in
		/// finally runs only if the native call throws.
		/// </summary>
		internal unsafe BELMEVANPointParticleEmitter(GSPointParticleEmitter* pEmitter, bool bCloned) 
		{
			bool bSucceeded = false;
			try
			{
				if( bCloned )
				{
					m_pParticleEmitter = Module1.aiqb( (GSParticleEmitter *)pEmitter );
					m_bDisposable = true;
					bSucceeded = true;
				}
				else
				{
					m_pParticleEmitter = (GSParticleEmitter *) pEmitter;
					m_bDisposable = false;
					bSucceeded = true;
				}
			
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}
		#endregion

		#region  Properties
		/// <summary>
		/// 发射器的位置 模型坐标.
		/// </summary>
		public BELMEVANPoint3d Position
		{
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        // Casts the shared handle to the point type. The rect, box and ring
                        // wrappers inherit this setter and pass their own handles through the same
                        // cast. No getter exists, so the position cannot be read back.
                        Module1.aipy( (NativeCore.GSPointParticleEmitter*)ptr,value.X,value.Y,value.Z);
                    }
                    GC.KeepAlive(this);
				}
			}
		}
		#endregion

		#region 其他方法
		/// <summary>
		/// 设置发射器位置.
		/// </summary>
		/// <param name="x">双精度浮点类型,发射器的x坐标（经度）.</param>
		/// <param name="y">双精度浮点类型,发射器的y坐标（维度）.</param>
		/// <param name="z">双精度浮点类型,发射器的z坐标（高程）.</param>
		public void SetPosition(double x,double y,double z)
		{
			unsafe
			{
                var ptr = this.m_pParticleEmitter;
                if (ptr != null)
				{
                    // Uses the same native call as the Position setter, taking the coordinates
                    // separately so callers need not build a BELMEVANPoint3d.
                    Module1.aipy((NativeCore.GSPointParticleEmitter*)ptr, x, y, z);
				}
			}
			GC.KeepAlive(this);
		}
		#endregion

		#region Clone
		public override BELMEVANParticleEmitter Clone() 
		{
			unsafe
			{
				// Refuses a disposed wrapper with ObjectDisposedException instead of cloning a
				// null handle. Otherwise the copy constructor returns a new owning wrapper, which
				// the caller must dispose. Each subclass overrides Clone; without that, cloning a
				// rect wrapper would run this method and return a point wrapper.
				if (m_pParticleEmitter == null)
				{
					throw new System.ObjectDisposedException("BELMEVANPointParticleEmitter", InternationalResources.GetString(InternationalResources.InnerHandleNull));
				}
			}
			GC.KeepAlive(this);
			return new BELMEVANPointParticleEmitter(this);
		}
		#endregion

	}
	/// <summary>
	/// 矩形粒子发射器，实现ZalveTia(R) GSRectParticleEmitter
	/// 的 .NET 包装.
	/// </summary>
	public class BELMEVANRectParticleEmitter : BELMEVANPointParticleEmitter
	{	
		#region 构造函数
		/// <summary>
		/// 构造函数.
		/// </summary>
		/// <param name="emitter">矩形粒子发射器.</param>
		public unsafe BELMEVANRectParticleEmitter(BELMEVANRectParticleEmitter emitter):base((GSPointParticleEmitter*)null, false) 
		{
			// The base call goes through the point constructor's borrowing branch with a null
			// pointer, which only leaves the handle null and ownership false. The point class has
			// no parameterless constructor, so an explicit base call is required. This body then
			// overwrites both fields with an owned result.
			bool bSucceeded = false;
			try
			{
				unsafe
				{
					m_pParticleEmitter = Module1.aiqb(emitter.m_pParticleEmitter);
				}
				m_bDisposable = true;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANRectParticleEmitter(GSRectParticleEmitter* pEmitter, bool bCloned )
			:base((GSPointParticleEmitter*)null, false)
		{
			// Chains to the point constructor with null as the copy constructor does, then makes
			// the same bCloned ownership choice for pEmitter.
			bool bSucceeded = false;
			try
			{
				if( bCloned )
				{
					m_pParticleEmitter = Module1.aiqb( (GSParticleEmitter *)pEmitter );
					m_bDisposable = true;
					bSucceeded = true;
				}
				else
				{
					m_pParticleEmitter = (GSParticleEmitter*)pEmitter;
					m_bDisposable = false;
					bSucceeded = true;
				}
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}
		#endregion

		#region Properties

		/// <summary>
		/// Get and set length of emitter.
		///矩形长度： Y方向.
		/// </summary>
		public float Length
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // The stored base pointer is cast to the rect type on each call. Among the
                    // constructors here, only those of this class and its box subclass store such
                    // pointers.
                    float length = Module1.aipw((NativeCore.GSRectParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return length;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipv((NativeCore.GSRectParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Get and set width of emitter.
		///矩形宽度： Z方向.
		/// </summary>
		public float Width
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // Width is independent of Length. A zero or negative width is passed through
                    // unchanged.
                    float width = Module1.aipu((NativeCore.GSRectParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return width;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipt((NativeCore.GSRectParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}

		#endregion
		
		#region Clone
		public override BELMEVANParticleEmitter Clone() 
		{
			unsafe
			{
				// Overriding keeps the clone's class as rect. The box wrapper overrides again so
				// its clones stay boxes.
				if (m_pParticleEmitter == null)
				{
					throw new System.ObjectDisposedException("BELMEVANRectParticleEmitter", InternationalResources.GetString(InternationalResources.InnerHandleNull));
				}
			}
			GC.KeepAlive(this);
			return new BELMEVANRectParticleEmitter(this);
		}
		#endregion

	}
	/// <summary>
	/// 长方粒子发射器，实现ZalveTia(R) GSBoxParticleEmitter
	/// 的 .NET 包装
	/// </summary>
	public class BELMEVANBoxParticleEmitter : BELMEVANRectParticleEmitter 
	{
		#region 构造函数

		/// <summary>
		/// 构造函数.
		/// </summary>
		/// <param name="emitter">长方体粒子发射器.</param>
		public unsafe BELMEVANBoxParticleEmitter(BELMEVANBoxParticleEmitter emitter) :base((GSRectParticleEmitter*)null, false) 
		{
			// Chains through the rect constructor with a null pointer, which itself chains to the
			// point constructor. The handle therefore starts null and unowned before this body
			// stores an owned result of Module1.aiqb.
			bool bSucceeded = false;
			try
			{
				unsafe
				{
					m_pParticleEmitter = Module1.aiqb(emitter.m_pParticleEmitter);
				}
				m_bDisposable = true;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANBoxParticleEmitter(GSBoxParticleEmitter* pEmitter, bool bCloned)
			:base((GSRectParticleEmitter*)null, false)
		{
			// Borrows or owns pEmitter according to bCloned, in the same way as the rect and point
			// constructors.
			bool bSucceeded = false;
			try
			{
				if( bCloned )
				{
					m_pParticleEmitter = Module1.aiqb( (GSParticleEmitter *) pEmitter );
					m_bDisposable = true;
					bSucceeded = true;
				}
				else
				{
					m_pParticleEmitter = (GSParticleEmitter *) pEmitter;
					m_bDisposable = false;
					bSucceeded = true;
				}
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Get or set the emitter's height.
		/// Z方向
		/// </summary>
		public float Height
		{
			get 
			{
				unsafe
				{
                    // The cast to the box type happens before the null test. A null handle stays
                    // null after the cast, so the check still works.
                    var ptr = (GSBoxParticleEmitter*)this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float height = Module1.aipr( ptr);
					GC.KeepAlive(this);
					return height;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = (GSBoxParticleEmitter*)this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipq( ptr,value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}
		#endregion

		#region Clone
		public override BELMEVANParticleEmitter Clone() 
		{
			unsafe
			{
				// Returns a box wrapper, so Height stays available on the clone.
				if (m_pParticleEmitter == null)
				{
					throw new System.ObjectDisposedException("BELMEVANBoxParticleEmitter", InternationalResources.GetString(InternationalResources.InnerHandleNull));
				}
			}
			GC.KeepAlive(this);
			return new BELMEVANBoxParticleEmitter(this);
		}
		#endregion
	}
	/// <summary>
	/// 环形粒子发射器，实现ZalveTia(R) GSRingParticleEmitter
	/// 的 .NET 包装
	/// </summary>
	public class BELMEVANRingParticleEmitter : BELMEVANPointParticleEmitter 
	{
		#region 构造函数
		/// <summary>
		/// 构造函数.
		/// </summary>
		/// <param name="emitter">环发射器.</param>
		public unsafe BELMEVANRingParticleEmitter(BELMEVANRingParticleEmitter emitter) :base((GSPointParticleEmitter*)null, false) 
		{			
			// Starts through the point constructor with a null, unowned handle, then stores an
			// owned result of Module1.aiqb; a throw leaves only a cleared handle.
			bool bSucceeded = false;
			try
			{
				unsafe
				{
					m_pParticleEmitter = Module1.aiqb(emitter.m_pParticleEmitter);
				}
				m_bDisposable = true;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANRingParticleEmitter(GSRingParticleEmitter* pEmitter, bool bCloned) 
			:base((GSPointParticleEmitter*)null, false)
		{
			// Makes the same bCloned choice as the other shape constructors: own a Module1.aiqb
			// result or borrow pEmitter.
			bool bSucceeded = false;
			try
			{
				if( bCloned )
				{
					m_pParticleEmitter = Module1.aiqb( (GSParticleEmitter *)pEmitter );
					m_bDisposable = true;
					bSucceeded = true;
				}
				else
				{
					m_pParticleEmitter = (GSParticleEmitter*)pEmitter;
					m_bDisposable = false;
					bSucceeded = true;
				}
			}
			finally
			{
				if (!bSucceeded)
				{
					Dispose(true);
				}
			}
		}

		/// <summary>
		/// Starts a derived emitter with no native emitter; the derived constructor sets it.
		/// </summary>
		protected unsafe BELMEVANRingParticleEmitter() :base((GSPointParticleEmitter*)null, false)
		{
		}
		#endregion

		#region Properties

		/// <summary>
		/// Get and Set outer radius of emitter.
		/// </summary>
		public float OuterRadius
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // Neither radius setter checks the other, so InnerRadius can be set above
                    // OuterRadius. Both values pass through as given.
                    float outerRadius = Module1.aipo((NativeCore.GSRingParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return outerRadius;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipn((NativeCore.GSRingParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Get and Set inner radius of emitter.
		/// </summary>
		public float InnerRadius
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float innerRadius = Module1.aipm((NativeCore.GSRingParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return innerRadius;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipl((NativeCore.GSRingParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}

		/// <summary>
		/// Get and Set start angle in 360 degree unit.
		/// </summary>
		public float StartAngle
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    // Angles go through unchanged with no wrapping. For example, 370 is passed as
                    // 370 rather than 10, and a StartAngle above EndAngle is accepted.
                    float startAngle = Module1.aipk((NativeCore.GSRingParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return startAngle;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aipj((NativeCore.GSRingParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}
		
		/// <summary>
		/// Get and Set end angle in 360 degree unit.
		/// </summary>
		public float EndAngle
		{
			get 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr == null)
                    {
                        return 0.0f;
                    }
                    float endAngle = Module1.aipi((NativeCore.GSRingParticleEmitter *)ptr);
					GC.KeepAlive(this);
					return endAngle;
				}
			}
			set 
			{
				unsafe
				{
                    var ptr = this.m_pParticleEmitter;
                    if (ptr != null)
                    {
                        Module1.aiph((NativeCore.GSRingParticleEmitter *)ptr, value);
                    }
                    GC.KeepAlive(this);
				}
			}
		}

		#endregion
		
		#region Clone
		public override BELMEVANParticleEmitter Clone() 
		{
			unsafe
			{
				// Returns a ring wrapper, so the radius and angle properties stay available on the
				// clone. The ring derives from the point class, not from rect.
				if (m_pParticleEmitter == null)
				{
					throw new System.ObjectDisposedException("BELMEVANRingParticleEmitter", InternationalResources.GetString(InternationalResources.InnerHandleNull));
				}
			}
			GC.KeepAlive(this);
			return new BELMEVANRingParticleEmitter(this);
		}
		#endregion

	}
}
