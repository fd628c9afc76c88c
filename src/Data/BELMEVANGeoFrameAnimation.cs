/*
 * Wraps a native MD2 frame-animation entity. It reports the loaded animation file and texture
 * path, chooses the range of animation fragments to loop between, sets or reads per-fragment
 * playback speed, toggles interpolation between frames and triggers loading. Loading comes in
 * parts: LoadCFABaseInfo loads base information, LoadCFACoordInfo loads coordinate-transform
 * information, and Load loads the animation data. IsLoaded and IsCoordInfoValid report the state.
 * The fragment, speed, flag and load members return a default or skip the native call when
 * m_pGeometry is null.
 */
namespace ZalveTia.Data
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 
    /// <para>桢动画（ MD2 模型动画）。</para>
    /// 
    /// <para> 桢动画是指 MD2 模型根据指定文件中的动画数据信息播放动画序列（站立、跑动、死亡等）。</para>
    /// </summary>
    public partial class BELMEVANGeoFrameAnimation : BELMEVANGeoEntity
    {
        /// <summary>
        /// <para>获取当前加载的动画文件。</para>
        /// </summary>
        public unsafe string FilePath
        {
            get
            {
                // BELMEVANConverter.ToString turns the native path into a managed string.
                string str = BELMEVANConverter.ToString(NativeCore.GSGeoFrameAnimation_FilePath_Get((NativeCore.GSGeoFrameAnimation*)this.m_pGeometry));
                GC.KeepAlive(this);
                return str;
            }
        }

        /// <summary>
        /// <para>获取当前实际贴与 MD2 模型的图素路径。</para>
        /// </summary>
        public unsafe string MD2TexturePath
        {
            get
            {
                // The texture path is converted the same way as FilePath.
                string str = BELMEVANConverter.ToString(NativeCore.GSGeoFrameAnimation_MD2TexturePath_Get((NativeCore.GSGeoFrameAnimation*)this.m_pGeometry));
                GC.KeepAlive(this);
                return str;
            }
        }

        /// <summary>
        /// <para>设置循环动画播放动作的开始位置。</para>
        /// 
        /// <para>3D 数据的桢动画由多个动画动作构成（站立、跑动、跳杀等），每种动作存放在 3D 数据文件中的不同的桢索引上，从 0 开始计数。</para>
        /// <para/>
        /// <para>可以使用 SetAnimationFragSpeed 设置每个动画动作的桢速度（可以理解为速度）。</para>
        /// <para/>
        /// <para>这个接口指定当前播放的开始动作，这个值具体可以参看 3D 数据的定义。</para>
        /// </summary>
        public unsafe int StartAnimationFrag
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                // -1 is returned when there is no native object. That keeps it apart from real
                // fragment indices, which count from 0.
                if (pGSGeometry == null) return -1;
                int startFrag = NativeCore.GSGeoFrameAnimation_StartAnimationFrag_Get((NativeCore.GSGeoFrameAnimation*)pGSGeometry);
                GC.KeepAlive(this);
                return startFrag;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The value is forwarded unchanged. Nothing here compares it with
                    // EndAnimationFrag.
                    NativeCore.GSGeoFrameAnimation_StartAnimationFrag_Set((NativeCore.GSGeoFrameAnimation*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>设置循环动画播放动作的结束位置。</para>
        /// 
        /// <para>3D 数据的桢动画由多个动画动作构成（站立、跑动、跳杀等），每种动作存放在 3D 数据文件中的不同的桢索引上，从 0 开始计数。</para>
        /// <para/>
        /// <para>可以使用 SetAnimationFragSpeed 设置每个动画动作的桢速度（可以理解为速度）。</para>
        /// <para/>
        /// <para>这个接口指定当前播放的结束动作，这个值具体可以参看 3D 数据的定义。</para>
        /// </summary>
        public unsafe int EndAnimationFrag
        {
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return -1;
                // The end fragment uses the same -1 default as StartAnimationFrag when no native
                // object exists.
                int endFrag = NativeCore.GSGeoFrameAnimation_EndAnimationFrag_Get((NativeCore.GSGeoFrameAnimation*)pGSGeometry);
                GC.KeepAlive(this);
                return endFrag;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // The end fragment is forwarded unchanged, just like the start fragment.
                    NativeCore.GSGeoFrameAnimation_EndAnimationFrag_Set((NativeCore.GSGeoFrameAnimation*)pGSGeometry, value);
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>设置桢动画的过渡(插值过渡)。</para>
        /// 
        /// <para>是不是应用缺省的插值计算来过渡两个相邻动画的桢数据， true 为使用缺省的插值计算。</para>
        /// </summary>
        public unsafe bool IsSlerpPlayed
        {
            // The U1 attribute marshals the bool as a single byte.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry == null) return false;
                // Any nonzero native byte reads as true.
                bool slerpPlayed = (0 != NativeCore.GSGeoFrameAnimation_IsSlerpPlayed_Get((NativeCore.GSGeoFrameAnimation*)pGSGeometry));
                GC.KeepAlive(this);
                return slerpPlayed;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    // true is sent as 1 and false as 0.
                    NativeCore.GSGeoFrameAnimation_IsSlerpPlayed_Set((NativeCore.GSGeoFrameAnimation*)pGSGeometry, (byte)(value ? 1 : 0));
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// <para>设置指定桢动画播放速度。</para>
        /// </summary>
        public unsafe void SetAnimationFragSpeed(int nFragIndex, int nFps)
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                // Both arguments are cast to byte, so only values from 0 to 255 pass through
                // intact. In an unchecked context 300 fps would arrive as 44 (300 − 256).
                NativeCore.GSGeoFrameAnimation_SetAnimationFragSpeed((NativeCore.GSGeoFrameAnimation*)pGSGeometry, (byte)nFragIndex, (byte)nFps);
            }
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// <para>获取指定桢动画播放速度。</para>
        /// </summary>
        public unsafe int GetAnimationFragSpeed(int nFragIndex)
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry == null) return 0;
            // The index is narrowed to byte just as in SetAnimationFragSpeed, so index 256 would
            // read fragment 0. With no native object the speed reads as 0.
            int fps = NativeCore.GSGeoFrameAnimation_GetAnimationFragSpeed((NativeCore.GSGeoFrameAnimation*)pGSGeometry, (byte)nFragIndex);
            GC.KeepAlive(this);
            return fps;
        }



        /// <summary>
        /// <para> 加载桢动画的坐标变换信息。</para>
        /// </summary>
        public unsafe void LoadCFACoordInfo()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                // Only the coordinate-transform information is loaded here. IsCoordInfoValid
                // reports whether it can be used.
                NativeCore.GSGeoFrameAnimation_LoadCFACoordInfo((NativeCore.GSGeoFrameAnimation*)pGSGeometry);
            }
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// <para> 桢动画坐标变换信息否有效。</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsCoordInfoValid()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry == null) return false;
            // Without a native object the answer is false, the same as invalid coordinate
            // information.
            bool valid = (0 != NativeCore.GSGeoFrameAnimation_IsCoordInfoValid((NativeCore.GSGeoFrameAnimation*)pGSGeometry));
            GC.KeepAlive(this);
            return valid;
        }


        /// <summary>
        /// <para> 桢动画是否已经加载基本信息或动画数据。</para>
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLoaded()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry == null) return false;
            // A nonzero native result means loaded. A missing native object reads as not loaded.
            bool loaded = 0 != (NativeCore.GSGeoFrameAnimation_IsLoaded((NativeCore.GSGeoFrameAnimation*)pGSGeometry));
            GC.KeepAlive(this);
            return loaded;
        }



        /// <summary>
        /// <para> 加载桢动画的基本信息。</para>
        /// </summary>
        public unsafe void LoadCFABaseInfo()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                // Loads only the base information, not the playback data.
                NativeCore.GSGeoFrameAnimation_LoadCFABaseInfo((NativeCore.GSGeoFrameAnimation*)pGSGeometry);
            }
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// <para> 加载桢动画数据（包括基本信息和播放动画数据）。</para>
        /// </summary>
        public unsafe void Load()
        {
            NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
            if (pGSGeometry != null)
            {
                // This call returns nothing, so IsLoaded is how the outcome is checked.
                NativeCore.GSGeoFrameAnimation_Load((NativeCore.GSGeoFrameAnimation*)pGSGeometry);
            }
            GC.KeepAlive(this);
            return;
        }


        /// <summary>
        /// Constructs a new frame animation.
        /// </summary>
        public unsafe BELMEVANGeoFrameAnimation()
        {
            // The wrapper owns the newly created native frame animation.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoFrameAnimation);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given frame animation.
        /// </summary>
        public unsafe BELMEVANGeoFrameAnimation(BELMEVANGeoFrameAnimation geometry)
        {
            // A null source leaves m_pGeometry null. The fragment getters then return -1 and the
            // flags return false.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native frame animation; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoFrameAnimation(NativeCore.GSGeoFrameAnimation* pGeometry, bool bClone)
        {
            // Only a cloned pointer is owned. A borrowed one is never freed by this wrapper.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoFrameAnimation(this);
        }
    }
}
