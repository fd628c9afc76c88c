/*
 * Wraps a native dynamic route geometry that pairs an actor geometry with a route. Each property
 * reads or writes through the native pointer m_pGeometry, and does nothing or returns null when
 * that pointer is null. The public constructors create or clone a native object and mark it
 * disposable. The internal constructor can instead borrow an existing pointer without owning it.
 * Clone goes through the copy constructor, so a clone always owns its own native copy.
 */
namespace ZalveTia.Data
{
    using System;

    /// <summary>
    /// 
    /// <para> 动态几何叠加路由。</para>
    /// </summary>
    public partial class BELMEVANGeoDynamicRoute : BELMEVANGeometry
    {
        public unsafe BELMEVANGeometry ActorGeometry
        {
            get
            {
                NativeCore.GSGeometry* pActor;
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                // The assignment inside the condition runs only when the geometry pointer is
                // non-null, because && short-circuits. A null native actor gives null rather than
                // an empty wrapper.
                if ((pGSGeometry != null) &&
                    (pActor = NativeCore.GSGeoDynamicRoute_ActorGeometry_Get((NativeCore.GSGeoDynamicRoute*)pGSGeometry)) != null)
                {
                    // CreateManagedInstance picks the managed wrapper for the native actor
                    // pointer, so the result may be any BELMEVANGeometry subclass rather than one
                    // fixed type.
                    BELMEVANGeometry geometry = BELMEVANGeometry.CreateManagedInstance(pActor);
                    // KeepAlive keeps this wrapper reachable until the native calls above are
                    // done. The garbage collector therefore cannot collect it while its pointer is
                    // still in use.
                    GC.KeepAlive(this);
                    return geometry;
                }
                GC.KeepAlive(this);
                return null;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    if (value != null)
                    {
                        NativeCore.GSGeoDynamicRoute_ActorGeometry_Set((NativeCore.GSGeoDynamicRoute*)pGSGeometry, value.m_pGeometry);
                    }
                    else
                    {
                        // Passing a null native pointer is how a null value clears the actor on
                        // the native route.
                        NativeCore.GSGeoDynamicRoute_ActorGeometry_Set((NativeCore.GSGeoDynamicRoute*)pGSGeometry, (NativeCore.GSGeometry*)0);
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }

        public unsafe BELMEVANRoute Route
        {
            get
            {
                NativeCore.GSRoute* pRoute;
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if ((pGSGeometry != null) && ((pRoute = NativeCore.GSGeoDynamicRoute_Route_Get((NativeCore.GSGeoDynamicRoute*)pGSGeometry)) != null))
                {
                    GC.KeepAlive(this);
                    // bClone is false, so the returned route wrapper borrows the native route and
                    // does not own or free it.
                    return new BELMEVANRoute(pRoute, false);
                }
                return null;
            }
            set
            {
                NativeCore.GSGeometry* pGSGeometry = this.m_pGeometry;
                if (pGSGeometry != null)
                {
                    if (value != null)
                    {
                        // The route's native handle is passed as it is; this code makes no copy of
                        // it.
                        NativeCore.GSGeoDynamicRoute_Route_Set((NativeCore.GSGeoDynamicRoute*)this.m_pGeometry, value.gscHandle);
                    }
                    else
                    {
                        NativeCore.GSGeoDynamicRoute_Route_Set((NativeCore.GSGeoDynamicRoute*)pGSGeometry, (NativeCore.GSRoute*)0);
                    }
                }
                GC.KeepAlive(this);
                return;
            }
        }

        /// <summary>
        /// Constructs a new dynamic route.
        /// </summary>
        public unsafe BELMEVANGeoDynamicRoute()
        {
            // A new native dynamic route is created, and this wrapper owns it, so m_bDisposable is
            // true.
            m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoDynamicRoute);
            m_bDisposable = true;
        }

        /// <summary>
        /// Constructs a deep copy of the given dynamic route.
        /// </summary>
        public unsafe BELMEVANGeoDynamicRoute(BELMEVANGeoDynamicRoute geometry)
        {
            // A null source leaves m_pGeometry null. Every property then returns its default or
            // skips its write.
            m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
            m_bDisposable = true;
        }

        /// <summary>
        /// With bClone set the wrapper owns a copy of the native dynamic route; otherwise it borrows the pointer.
        /// </summary>
        internal unsafe BELMEVANGeoDynamicRoute(NativeCore.GSGeoDynamicRoute* pGeometry, bool bClone)
        {
            // With bClone false the pointer is shared and m_bDisposable stays false, so this
            // wrapper is not the one that frees it.
            m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
            m_bDisposable = bClone;
        }

        public override BELMEVANGeometry Clone()
        {
            return new BELMEVANGeoDynamicRoute(this);
        }
    }
}
