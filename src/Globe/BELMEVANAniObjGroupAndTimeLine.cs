/*
 * Wraps three native animation structures in managed classes: a break point with a frame and a
 * duration, a group that holds animation objects, and a timeline that holds one animation object
 * and its key frames. Each wrapper keeps a raw native pointer and a flag that says whether it owns
 * that pointer, and only owning wrappers delete it when disposed. Members read the pointer once
 * and forward to a Module1 function when it is non-null; otherwise they return zero, false or
 * null, or do nothing. Objects handed back are new managed wrappers around native pointers, built
 * by BELMEVANAniObject.CreateManagedInstance or the key-frame constructor.
 */
namespace ZalveTia.Globe
{
    using System;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using ZalveTia.Data;

    public partial class BELMEVANAniBreakPoint : IDisposable
    {
        /// <summary>
        /// True only when this wrapper owns m_pAniBreakPoint, and DisposeNative checks it before
        /// deleting anything. The flag is marshalled as a single byte.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private protected bool m_bDisposable;
        /// <summary>
        /// Raw native break point, set to null by DisposeNative; after that, Frame and Duration
        /// fall back to their defaults.
        /// </summary>
        private protected unsafe NativeCore.GSAniBreakPoint* m_pAniBreakPoint;

        internal unsafe NativeCore.GSAniBreakPoint* gscHandle
        {
            get
            {
                return this.m_pAniBreakPoint;
            }
        }

        /// <summary>
        /// Reads and writes go straight to the native break point. With no handle, the getter gives
        /// 0 and the setter drops the value.
        /// </summary>
        public unsafe int Frame
        {
            get
            {
                NativeCore.GSAniBreakPoint* pAniBreakPoint = this.m_pAniBreakPoint;
                if (pAniBreakPoint != null)
                {
                    int result = Module1.AniBreakPoint_GetFrame(pAniBreakPoint);
                    // Keeps the wrapper reachable until the native call has returned, so the
                    // collector cannot treat it as dead while its raw pointer is still in use. The
                    // same call follows the native accesses below.
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return 0;
            }
            set
            {
                NativeCore.GSAniBreakPoint* pAniBreakPoint = this.m_pAniBreakPoint;
                if (pAniBreakPoint != null)
                {
                    Module1.AniBreakPoint_SetFrame(pAniBreakPoint, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Works the same way as Frame, with 0f as the fallback.
        /// </summary>
        public unsafe float Duration
        {
            get
            {
                NativeCore.GSAniBreakPoint* pAniBreakPoint = this.m_pAniBreakPoint;
                if (pAniBreakPoint != null)
                {
                    float result = Module1.AniBreakPoint_GetDuration(pAniBreakPoint);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return 0f;
            }
            set
            {
                NativeCore.GSAniBreakPoint* pAniBreakPoint = this.m_pAniBreakPoint;
                if (pAniBreakPoint != null)
                {
                    Module1.AniBreakPoint_SetDuration(pAniBreakPoint, value);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Deletes the native break point if this wrapper owns it, then clears the handle.
        /// </summary>
        private unsafe void DisposeNative()
        {
            if (this.m_bDisposable && this.m_pAniBreakPoint != null)
            {
                Module1.delete(this.m_pAniBreakPoint);
            }
            this.m_pAniBreakPoint = null;
        }

        /// <summary>
        /// Only the disposing path frees the native break point; a call with false leaves the
        /// handle untouched.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Tells the runtime that no finalizer run is needed once native cleanup has been done
            // here.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public partial class BELMEVANAniObjGroup : BELMEVANAniObject
    {
        /// <summary>
        /// Wraps a group pointer that this wrapper does not own, so m_bDisposable is false and
        /// disposal will not delete it.
        /// </summary>
        internal unsafe BELMEVANAniObjGroup(NativeCore.GSAniObjGroup* pAniObjGroup)
        {
            bool ok = false;
            try
            {
                this.m_pAniObject = (NativeCore.GSAniObject*)pAniObjGroup;
                this.m_bDisposable = false;
                ok = true;
            }
            finally
            {
                // If anything in the try block threw, ok is still false, and the base disposal
                // runs before the exception leaves the constructor.
                if (!ok)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Deep copy of the given group and its members; a null source gives a group without a
        /// native object.
        /// </summary>
        public unsafe BELMEVANAniObjGroup(BELMEVANAniObjGroup aniObjGroup)
        {
            // A null source leaves m_pAniObject null, so each member of the new group falls back
            // to its empty result.
            this.m_pAniObject = (aniObjGroup == null) ? null : Module1.AniObject_Clone(aniObjGroup.m_pAniObject);
            // The clone belongs to this wrapper, unlike the pointer passed to the internal
            // constructor.
            this.m_bDisposable = true;
        }

        /// <summary>
        /// Returns null when there is no native group or when the native lookup gives a null
        /// element for index. Otherwise it returns a wrapper built for that element.
        /// </summary>
        public unsafe BELMEVANAniObject this[int index]
        {
            get
            {
                NativeCore.GSAniObject* pElement;
                NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
                if (pAniObject != null)
                {
                    pElement = Module1.AniObjGroup_GetAt((NativeCore.GSAniObjGroup*)pAniObject, index);
                    if (pElement != null)
                    {
                        BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(pElement);
                        GC.KeepAlive(this);
                        return result;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }

        /// <summary>
        /// Reports 0 both for a group the native side counts as empty and for a wrapper with no
        /// native group.
        /// </summary>
        public unsafe int Length
        {
            get
            {
                NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
                if (pAniObject != null)
                {
                    int result = Module1.AniObjGroup_GetLength((NativeCore.GSAniObjGroup*)pAniObject);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        /// <summary>
        /// The argument's native object is cloned first, and the pointer handed to the group is
        /// that clone, never the argument's own handle. The returned wrapper wraps the same cloned
        /// pointer.
        /// </summary>
        public unsafe BELMEVANAniObject Add(BELMEVANAniObject aniObject)
        {
            if (this.m_pAniObject != null)
            {
                NativeCore.GSAniObject* newElement;
                // aniObject must be non-null, because its handle is read without a check. A null
                // handle makes the method return null without touching the group.
                NativeCore.GSAniObject* pAniObject = aniObject.gscHandle;
                if (pAniObject != null)
                {
                    newElement = Module1.AniObject_Clone(pAniObject);
                    Module1.AniObjGroup_Add((NativeCore.GSAniObjGroup*)this.m_pAniObject, newElement);
                    BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(newElement);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Follows the same clone-then-insert steps as Add, but appends through
        /// AniObjGroup_AddTail.
        /// </summary>
        public unsafe BELMEVANAniObject AddTail(BELMEVANAniObject aniObject)
        {
            if (this.m_pAniObject != null)
            {
                NativeCore.GSAniObject* newElement;
                NativeCore.GSAniObject* pAniObject = aniObject.gscHandle;
                if (pAniObject != null)
                {
                    newElement = Module1.AniObject_Clone(pAniObject);
                    Module1.AniObjGroup_AddTail((NativeCore.GSAniObjGroup*)this.m_pAniObject, newElement);
                    BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(newElement);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Follows the same steps as Add, but the clone goes in through AniObjGroup_AddHead.
        /// </summary>
        public unsafe BELMEVANAniObject AddHead(BELMEVANAniObject aniObject)
        {
            if (this.m_pAniObject != null)
            {
                NativeCore.GSAniObject* newElement;
                NativeCore.GSAniObject* pAniObject = aniObject.gscHandle;
                if (pAniObject != null)
                {
                    newElement = Module1.AniObject_Clone(pAniObject);
                    Module1.AniObjGroup_AddHead((NativeCore.GSAniObjGroup*)this.m_pAniObject, newElement);
                    BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(newElement);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Follows the same clone-then-insert steps. nPos is passed to the native insert unchecked,
        /// so its valid range is decided there.
        /// </summary>
        public unsafe BELMEVANAniObject InsertAt(int nPos, BELMEVANAniObject aniObject)
        {
            if (this.m_pAniObject != null)
            {
                NativeCore.GSAniObject* newElement;
                NativeCore.GSAniObject* pAniObject = aniObject.gscHandle;
                if (pAniObject != null)
                {
                    newElement = Module1.AniObject_Clone(pAniObject);
                    Module1.AniObjGroup_InsertAt((NativeCore.GSAniObjGroup*)this.m_pAniObject, nPos, newElement);
                    BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(newElement);
                    GC.KeepAlive(this);
                    return result;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveAt(int nIndex)
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                // The native call returns an int, and any nonzero value counts as success.
                bool result = Module1.AniObjGroup_RemoveAt((NativeCore.GSAniObjGroup*)pAniObject, nIndex) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveTail()
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                bool result = Module1.AniObjGroup_RemoveTail((NativeCore.GSAniObjGroup*)pAniObject) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveHead()
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                bool result = Module1.AniObjGroup_RemoveHead((NativeCore.GSAniObjGroup*)pAniObject) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Does nothing when there is no native group.
        /// </summary>
        public unsafe void RemoveAll()
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                Module1.AniObjGroup_RemoveAll((NativeCore.GSAniObjGroup*)pAniObject);
            }
        }

        public unsafe BELMEVANAniObject GetTail()
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                // Unlike the indexer, this passes the native tail pointer to CreateManagedInstance
                // without a null check of its own. GetHead below does the same with the head
                // pointer.
                BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(Module1.AniObjGroup_GetTail((NativeCore.GSAniObjGroup*)pAniObject));
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return null;
        }

        public unsafe BELMEVANAniObject GetHead()
        {
            NativeCore.GSAniObject* pAniObject = this.m_pAniObject;
            if (pAniObject != null)
            {
                BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(Module1.AniObjGroup_GetHead((NativeCore.GSAniObjGroup*)pAniObject));
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Returns a new owning group made by the copy constructor, which clones this group's
        /// native object.
        /// </summary>
        public override BELMEVANAniObject Clone()
        {
            return new BELMEVANAniObjGroup(this);
        }
    }

    public partial class BELMEVANAniObjTimeLine : IDisposable
    {
        /// <summary>
        /// True only when this wrapper owns the timeline. The internal constructor and the
        /// gscHandle setter both set it to false.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        private protected bool m_bDisposable;
        private protected unsafe NativeCore.GSAniObjTimeLine* m_pAniObjTimeLine;

        internal unsafe NativeCore.GSAniObjTimeLine* gscHandle
        {
            get
            {
                return this.m_pAniObjTimeLine;
            }
            // Swapping in a handle also marks the wrapper as non-owning, so disposal will not
            // delete the new pointer.
            set
            {
                this.m_pAniObjTimeLine = value;
                this.m_bDisposable = false;
            }
        }

        internal unsafe BELMEVANAniObjTimeLine(NativeCore.GSAniObjTimeLine* pAniObjTimeLine)
        {
            this.m_pAniObjTimeLine = pAniObjTimeLine;
            this.m_bDisposable = false;
        }

        /// <summary>
        /// Explicit disposal of a non-owning timeline throws InvalidOperationException with a
        /// localized message and leaves the handle as it is. Only owning wrappers reach
        /// ReleaseNative from here.
        /// </summary>
        private void DisposeNative()
        {
            if (!this.m_bDisposable)
            {
                throw new InvalidOperationException(InternationalResources.GetString(InternationalResources.CannotDispose));
            }
            this.ReleaseNative();
        }

        /// <summary>
        /// Deletes the native timeline if this wrapper owns it, then clears the handle.
        /// </summary>
        private unsafe void ReleaseNative()
        {
            if (this.m_bDisposable && this.m_pAniObjTimeLine != null)
            {
                Module1.delete(this.m_pAniObjTimeLine);
            }
            this.m_pAniObjTimeLine = null;
        }

        /// <summary>
        /// The getter returns null when there is no timeline or the timeline gives back no object.
        /// </summary>
        public unsafe BELMEVANAniObject AniObject
        {
            get
            {
                NativeCore.GSAniObject* pAniObject;
                NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
                if (pAniObjTimeLine != null)
                {
                    pAniObject = Module1.AniObjTimeLine_GetAniObject(pAniObjTimeLine);
                    if (pAniObject != null)
                    {
                        BELMEVANAniObject result = BELMEVANAniObject.CreateManagedInstance(pAniObject);
                        GC.KeepAlive(this);
                        return result;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
                if (pAniObjTimeLine != null)
                {
                    if (value == null)
                    {
                        Module1.AniObjTimeLine_SetAniObject(pAniObjTimeLine, null);
                    }
                    else
                    {
                        // The value's own handle is passed as is, without the cloning that
                        // BELMEVANAniObjGroup.Add does. The timeline is therefore pointed at the
                        // same native object that the value wraps.
                        Module1.AniObjTimeLine_SetAniObject(this.m_pAniObjTimeLine, value.gscHandle);
                    }
                    GC.KeepAlive(this);
                }
            }
        }

        /// <summary>
        /// Uses the same native call as GetKeyFrameCount, and gives 0 when there is no timeline.
        /// </summary>
        public unsafe int KeyFrameCount
        {
            get
            {
                NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
                if (pAniObjTimeLine != null)
                {
                    int result = Module1.AniObjTimeLine_GetKeyFrameCount(pAniObjTimeLine);
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                return 0;
            }
        }

        public unsafe bool IsActive
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
                if (pAniObjTimeLine != null)
                {
                    bool result = Module1.AniObjTimeLine_IsActive(pAniObjTimeLine) != 0;
                    GC.KeepAlive(this);
                    return result;
                }
                GC.KeepAlive(this);
                // With no native timeline this getter reports false, as the other getters here
                // fall back to zero, false or null.
                return false;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
                if (pAniObjTimeLine != null)
                {
                    // The native setter takes a byte, so true becomes 1 and false becomes 0.
                    Module1.AniObjTimeLine_SetActive(pAniObjTimeLine, value ? ((byte)1) : ((byte)0));
                }
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveKeyFrameAt(int nIndex)
        {
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                // Any nonzero native result counts as a removed key frame.
                bool result = Module1.AniObjTimeLine_RemoveKeyFrameAt(pAniObjTimeLine, nIndex) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveTailKeyFrame()
        {
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                bool result = Module1.AniObjTimeLine_RemoveTailKeyFrame(pAniObjTimeLine) != 0;
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return false;
        }

        public unsafe void RemoveAllKeyFrames()
        {
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                Module1.AniObjTimeLine_RemoveAllKeyFrames(pAniObjTimeLine);
            }
        }

        /// <summary>
        /// Returns null when there is no timeline or no key frame comes back for nIndex. Otherwise
        /// it returns a new BELMEVANAniKeyFrame around the native pointer.
        /// </summary>
        public unsafe BELMEVANAniKeyFrame GetKeyFrameAt(int nIndex)
        {
            NativeCore.GSAniKeyFrame* pKey;
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                pKey = Module1.AniObjTimeLine_GetKeyFrameAt(pAniObjTimeLine, nIndex);
                if (pKey != null)
                {
                    GC.KeepAlive(this);
                    return new BELMEVANAniKeyFrame(pKey);
                }
            }
            return null;
        }

        public unsafe BELMEVANAniKeyFrame GetTailKeyFrame()
        {
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                NativeCore.GSAniKeyFrame* pKey = Module1.AniObjTimeLine_GetTailKeyFrame(pAniObjTimeLine);
                GC.KeepAlive(this);
                // Builds a wrapper only for a non-null tail pointer, so a timeline that gives back
                // no tail key frame yields null.
                return pKey != null ? new BELMEVANAniKeyFrame(pKey) : null;
            }
            return null;
        }

        public unsafe int GetKeyFrameCount()
        {
            NativeCore.GSAniObjTimeLine* pAniObjTimeLine = this.m_pAniObjTimeLine;
            if (pAniObjTimeLine != null)
            {
                int result = Module1.AniObjTimeLine_GetKeyFrameCount(pAniObjTimeLine);
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return 0;
        }

        /// <summary>
        /// With disposing true, the ownership check in DisposeNative applies and may throw. With
        /// false, ReleaseNative runs directly and deletes only an owned timeline.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.DisposeNative();
            }
            else
            {
                this.ReleaseNative();
            }
        }

        /// <summary>
        /// On a non-owning timeline this throws from DisposeNative before GC.SuppressFinalize is
        /// reached.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
