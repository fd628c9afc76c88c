/*
 * A 3D point style wrapper. Its constructors either clone a native style and own the copy, or
 * borrow a given pointer without owning it. Each constructor tracks success in a local flag. If
 * the body does not finish, a finally block calls base.Dispose(true), so whatever was set up is
 * released before the exception propagates.
 */
namespace ZalveTia.Data
{
    using System.Runtime.InteropServices;

    public class BELMEVANGeometryPointStyle3D : BELMEVANPointStyle3D
    {
        //////////////////////////////////
        // Construction
        ////////////////////////////////// 
        // public
        public unsafe BELMEVANGeometryPointStyle3D(BELMEVANGeometryPointStyle3D style3D)
        {
            var constructed = false;
            try
            {
                // The copy constructor always clones, so the new wrapper owns its copy. style3D
                // must be non-null because its m_pStyle is read directly.
                this.m_pStyle = NativeCore.GSStyle_Clone(style3D.m_pStyle);
                this.m_bDisposable = true;
                constructed = true;
            }
            finally
            {
                // This runs only when the clone or an assignment threw, since constructed is set
                // only after both succeed.
                if (!constructed) base.Dispose(true);
            }

        }

        // internal 
        internal unsafe BELMEVANGeometryPointStyle3D(NativeCore.GSGeometryPointStyle3D* pStyle, [MarshalAs(UnmanagedType.U1)] bool bCloned)
        {
            var constructed = false;
            try
            {
                if (bCloned)
                {
                    this.m_pStyle = NativeCore.GSStyle_Clone((NativeCore.GSStyle*)pStyle);
                    this.m_bDisposable = true;
                    constructed = true;
                }
                else
                {
                    // The pointer is borrowed as is, and m_bDisposable false leaves freeing it to
                    // its owner.
                    this.m_pStyle = (NativeCore.GSStyle*)pStyle;
                    this.m_bDisposable = false;
                    constructed = true;
                }
            }
            finally
            {
                if (!constructed)
                {
                    base.Dispose(true);
                }
            }
        }

        // public 
        public override BELMEVANStyle Clone()
        {
            return new BELMEVANGeometryPointStyle3D(this);
        }
    }
}
