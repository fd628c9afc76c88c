/*
 * Wraps a native 3D model point style, either owning a cloned native copy or borrowing a pointer
 * owned elsewhere. Both constructors set the success flag only after the pointer and ownership
 * flag are in place, and call Dispose(true) from finally if anything threw before that.
 */
using GSC = NativeCore;

namespace ZalveTia.Data
{
    //模型符号
    public class BELMEVANModelPointStyle3D : BELMEVANPointStyle3D
    {
        public unsafe BELMEVANModelPointStyle3D(BELMEVANModelPointStyle3D style3D)
        {
            bool bConstructionSucceeded = false;
            try
            {
                m_pStyle = ((GSC.GSModelPointStyle3D*)style3D.m_pStyle)->Clone();
                m_bDisposable = true;
                bConstructionSucceeded = true;

            }
            finally
            {
                if (!bConstructionSucceeded)
                {
                    Dispose(true);
                }
            }
        }

        internal unsafe BELMEVANModelPointStyle3D(GSC.GSModelPointStyle3D* pStyle, bool bCloned)
        {
            bool bConstructionSucceeded = false;
            try
            {
                // With bCloned the wrapper takes its own native copy and owns it; otherwise it
                // stores the caller's pointer and marks it not disposable, so that pointer must
                // outlive this wrapper.
                if (bCloned)
                {
                    m_pStyle = pStyle->Clone();
                    m_bDisposable = true;
                    bConstructionSucceeded = true;
                    return;
                }

                m_pStyle = (GSC.GSStyle*)pStyle;
                m_bDisposable = false;
                bConstructionSucceeded = true;
            }
            finally
            {
                if (!bConstructionSucceeded)
                {
                    Dispose(true);
                }
            }
        }


        public override BELMEVANStyle Clone()
        {
            return new BELMEVANModelPointStyle3D(this);
        }
    }
}
