/*
 * Wraps a native image layer and keeps a managed view of its colour dictionary. The constructor
 * picks up a dictionary the native layer already has. The ColorDictionary setter creates one on
 * the native layer when none is wrapped yet, then resets it from the given value.
 */
using System;
using System.Runtime.InteropServices;
using GSC = NativeCore;

namespace ZalveTia.Globe
{
    public class BELMEVANImageLayer : BELMEVANLayer
    {
        // Members:
        internal BELMEVANColorDictionary m_clrDict;

        // Constructors/Destructors:
        internal unsafe BELMEVANImageLayer(GSC.GSImageLayer* pImageLayer, bool bCloned)
        {
            bool bConstructionSucceeded = false;
            try
            {
                // With bCloned the constructor returns at once, leaving m_pLayer and m_clrDict
                // unset.
                if (bCloned)
                {
                    bConstructionSucceeded = true;
                    return;
                }

                m_pLayer = (GSC.GSLayer*)pImageLayer;

                m_clrDict = null;
                GSC.GSColorDictTable* pColorDictTable = pImageLayer->GetColorDictionary();
                if (pColorDictTable != null)
                {
                    m_clrDict = BELMEVANColorDictionary.CreateGSCManagedInstance(pColorDictTable);
                }
                // The layer pointer is borrowed, so the wrapper is flagged as not disposable.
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

        public unsafe BELMEVANColorDictionary ColorDictionary
        { 
            get { return m_clrDict; }
            set
            {
                if (m_clrDict == null)
                {
                    // A 32-byte unmanaged block receives the native table built in place by
                    // Construct. The finally frees it only when Construct throws; otherwise the
                    // block is handed to the layer through SetColorDictionary.
                    GSC.GSColorDictTable* pMemory = (GSC.GSColorDictTable*)Marshal.AllocHGlobal(32);
                    GSC.GSColorDictTable* p_ColorDictTable = null;
                    bool bAllocated = false;
                    try
                    {
                        if (pMemory != null)
                        {
                            p_ColorDictTable = pMemory->Construct();
                        }
                        bAllocated = true;
                    }
                    finally
                    {
                        if (!bAllocated)
                        {
                            Marshal.FreeHGlobal((IntPtr)pMemory);
                        }
                    }
                    ((GSC.GSImageLayer*)m_pLayer)->SetColorDictionary(p_ColorDictTable);
                    // The dictionary is read back from the layer rather than wrapping
                    // p_ColorDictTable directly, so m_clrDict reflects what the layer itself
                    // holds.
                    var pColorDictTable = ((GSC.GSImageLayer*)m_pLayer)->GetColorDictionary();
                    if (pColorDictTable != null)
                    {
                        m_clrDict = BELMEVANColorDictionary.CreateGSCManagedInstance(pColorDictTable);
                    }
                }

                m_clrDict.Reset(value);
                GC.KeepAlive(this);
            }
        }

    }
}
