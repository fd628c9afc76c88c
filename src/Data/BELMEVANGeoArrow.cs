/*
 * Wraps a native engine arrow geometry and exposes its shape parameters as properties: control
 * line, widths, head size, offsets, head count and flags. Each property reads or writes the native
 * object on every access. Every accessor first checks m_pGeometry: getters fall back to 0, 0.0,
 * false or null, and setters do nothing, so an arrow built from a null source stays usable but
 * inert. Boolean flags travel to and from the engine as bytes. Constructors set ownership through
 * m_bDisposable: new and copied arrows own their native object, while the pointer constructor can
 * borrow one.
 */
using System;

namespace ZalveTia.Data
{
        /// <summary>
        /// arrow class.
        /// </summary>
		[System.Reflection.DefaultMember("Item")]    
        public partial class BELMEVANGeoArrow : BELMEVANGeoRegularPolygon 
        {
            /// <summary>
            /// ControlLine property
            /// </summary>
            public BELMEVANGeoPolyline3D ControlLine 
            {
                // Reads the control line straight from the native arrow; nothing is cached on the
                // managed side, so each read builds a fresh wrapper object.
                get
                {
                    unsafe
                    {
                        // Reading m_pGeometry once into a local means the null check and the later
                        // cast use the same pointer value.
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            // m_pGeometry is typed as the base GSGeometry, so it is cast to
                            // GSGeoArrow here; each constructor only ever stores a native arrow or
                            // null, which is what makes this cast valid.
                            NativeCore.GSGeoPolyline3D* pPolyLine = ((NativeCore.GSGeoArrow*)pGeometry)->GetControlLine();
                            if (pPolyLine != null)
                            {
                                // GC.KeepAlive keeps this wrapper reachable until the native calls
                                // have returned, so the collector cannot reclaim it, and run any
                                // cleanup of m_pGeometry, while the pointer is still in use; the
                                // accessors below end with the same call.
                                GC.KeepAlive(this);
                                // The pointer is wrapped with false as the second argument; in
                                // this class's own pointer constructor that flag means borrowing
                                // the native object rather than cloning it.
                                return new BELMEVANGeoPolyline3D(pPolyLine, false);
                            }
                        }
                        // Null means either that the wrapper has no native arrow or that the arrow
                        // has no control line; callers cannot tell the two apart.
                        return null;
                    }
                }
                // A null value, or one whose native geometry is null, leaves the current control
                // line unchanged; assigning null does not clear it.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null && value != null)
                        {
                            // The base-typed pointer is cast to GSGeoPolyline3D; the property's
                            // type is what ensures the value holds a 3D polyline.
                            NativeCore.GSGeometry* pPolyLine = value.m_pGeometry;
                            if (pPolyLine != null)
                            {
                                ((NativeCore.GSGeoArrow*)pGeometry)->SetControlLine((NativeCore.GSGeoPolyline3D*)pPolyLine);
                            }
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// maxwidth property
            /// </summary>
            public double MaxWidth 
            {
                // Returns 0.0 when there is no native arrow, which looks the same as a real width
                // of zero.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double width = ((NativeCore.GSGeoArrow*)pGeometry)->GetMaxWidth();
                            GC.KeepAlive(this);
                            return width;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                // The value goes to the engine as given; no range check is made here.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetMaxWidth(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            
            /// <summary>
            /// minwidth property
            /// </summary>
            public double MinWidth 
            {
                // MinWidth and MaxWidth are stored separately; nothing in these accessors keeps
                // MinWidth at or below MaxWidth, so setting MinWidth 5 and MaxWidth 2 passes both
                // values through unchanged.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double width = ((NativeCore.GSGeoArrow*)pGeometry)->GetMinWidth();
                            GC.KeepAlive(this);
                            return width;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                // As with the other setters, a wrapper with no native arrow drops the assignment
                // without any error, so a later read returns 0.0 rather than the value set.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetMinWidth(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// headwidth property
            /// </summary>
            public double HeadWidth 
            {
                // Same pattern as MaxWidth: the engine's head width, or 0.0 when no native arrow
                // exists.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double width = ((NativeCore.GSGeoArrow*)pGeometry)->GetHeadWidth();
                            GC.KeepAlive(this);
                            return width;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetHeadWidth(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
           
            /// <summary>
            /// headheight property
            /// </summary>
            public double HeadHeight 
            {
                // Reads the head height from the engine, returning 0.0 when no native arrow
                // exists.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double height = ((NativeCore.GSGeoArrow*)pGeometry)->GetHeadHeight();
                            GC.KeepAlive(this);
                            return height;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetHeadHeight(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// headinneroffset property
            /// </summary>
            public double HeadInnerOffset 
            {
                // Offsets use the same fallback of 0.0 with no native arrow; the sign and unit of
                // the offset are not interpreted here.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double offset = ((NativeCore.GSGeoArrow*)pGeometry)->GetHeadInnerOffset();
                            GC.KeepAlive(this);
                            return offset;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetHeadInnerOffset(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// tailinneroffset property
            /// </summary>
            public double TailInnerOffset 
            {
                // Mirrors HeadInnerOffset for the tail end, read fresh from the engine on each
                // access.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            double offset = ((NativeCore.GSGeoArrow*)pGeometry)->GetTailInnerOffset();
                            GC.KeepAlive(this);
                            return offset;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0.0;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetTailInnerOffset(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// headnumber property
            /// </summary>
            public int HeadNumber 
            {
                // HeadNumber is the only integer parameter; with no native arrow it reads 0.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            int number = ((NativeCore.GSGeoArrow*)pGeometry)->GetHeadNumber();
                            GC.KeepAlive(this);
                            return number;
                        }
                    }
                    GC.KeepAlive(this);
                    return 0;
                }
                // Any int, including 0 or a negative number, is handed to the engine unchanged.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetHeadNumber(value);
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// unit of width
            /// </summary>
            public bool WidthUnitDegree 
            {
                // Boolean flags cross the native boundary as bytes: the getter treats any nonzero
                // byte as true, so a stored 2 reads back as true.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            bool degree = (((NativeCore.GSGeoArrow*)pGeometry)->GetWidthUnitDegree())!=0;
                            GC.KeepAlive(this);
                            return degree;
                        }
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                // The setter writes exactly 1 for true and 0 for false, so values written from
                // managed code are always 0 or 1.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetWidthUnitDegree((byte)(value?1:0));
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// whether or not auto calculate the min width and max width.
            /// </summary>
            public bool AutoCalcWidth 
            {
                // AutoCalcWidth uses the same byte mapping; false is also what a wrapper with no
                // native arrow reports.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            bool autoCalc=(((NativeCore.GSGeoArrow*)pGeometry)->GetAutoCalcWidth()!=0);
                            GC.KeepAlive(this);
                            return autoCalc;
                        }
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                // Only the flag is written here; this setter does not itself touch MinWidth or
                // MaxWidth.
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetAutoCalcWidth((byte)(value?1:0));
                        }
                    }
                    GC.KeepAlive(this);
                }
            }
            /// <summary>
            /// whether or not use focus to draw arrow.
            /// </summary>
            public bool ArrowFocus 
            {
                // ArrowFocus follows the same byte-to-bool mapping, reading false when there is no
                // native arrow.
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            bool focus=(((NativeCore.GSGeoArrow*)pGeometry)->GetArrowFocus()!=0);
                            GC.KeepAlive(this);
                            return focus;
                        }
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetArrowFocus((byte)(value?1:0));
                        }
                    }
                    GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// TailSmooth is another byte-backed flag: nonzero reads as true, and the setter writes
            /// 1 or 0.
            /// </summary>
            public bool TailSmooth 
            {
                get
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            bool smooth=(((NativeCore.GSGeoArrow*)pGeometry)->GetTailSmooth()!=0);
                            GC.KeepAlive(this);
                            return smooth;
                        }
                    }
                    GC.KeepAlive(this);
                    return false;
                }
                set
                {
                    unsafe
                    {
                        NativeCore.GSGeometry* pGeometry = m_pGeometry;
                        if (pGeometry != null)
                        {
                            ((NativeCore.GSGeoArrow*)pGeometry)->SetTailSmooth((byte)(value?1:0));
                        }
                    }
                    GC.KeepAlive(this);
                }
            }

            /// <summary>
            /// Constructs a new arrow.
            /// </summary>
            public unsafe BELMEVANGeoArrow()
            {
                // gsgeometry_new is given the arrow type tag, so the native object matches the
                // GSGeoArrow casts used by every accessor.
                m_pGeometry = NativeCore.DLLImport.gsgeometry_new(NativeCore.GSGeometry.GSEGeometryType.GSGeoArrow);
                // The new native arrow belongs to this wrapper, marked by m_bDisposable.
                m_bDisposable = true;
            }

            /// <summary>
            /// Constructs a deep copy of the given arrow.
            /// </summary>
            public unsafe BELMEVANGeoArrow(BELMEVANGeoArrow geometry)
            {
                // A null source leaves m_pGeometry null, giving an inert arrow whose getters
                // return defaults; otherwise the native arrow is cloned through gsgeometry_clone.
                m_pGeometry = (geometry == null) ? null : NativeCore.DLLImport.gsgeometry_clone(geometry.m_pGeometry);
                // Flagged disposable even when m_pGeometry stayed null.
                m_bDisposable = true;
            }

            /// <summary>
            /// With bClone set the wrapper owns a copy of the native arrow; otherwise it borrows the pointer.
            /// </summary>
            internal unsafe BELMEVANGeoArrow(NativeCore.GSGeoArrow* pGeometry, bool bClone)
            {
                // With bClone false the wrapper holds the caller's pointer itself, so the caller's
                // native arrow must outlive this wrapper.
                m_pGeometry = bClone ? NativeCore.DLLImport.gsgeometry_clone((NativeCore.GSGeometry*)pGeometry) : (NativeCore.GSGeometry*)pGeometry;
                // m_bDisposable mirrors bClone: only a clone is owned by this wrapper.
                m_bDisposable = bClone;
            }

            /// <summary>
            /// Returns a new owned arrow built by the copy constructor, typed as the base
            /// BELMEVANGeometry.
            /// </summary>
            public override BELMEVANGeometry Clone()
            {
                return new BELMEVANGeoArrow(this);
            }
        } // class BELMEVANGeoArrow
}
