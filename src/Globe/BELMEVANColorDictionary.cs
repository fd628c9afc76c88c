using System;

namespace ZalveTia.Globe
{
    /// <summary>
    /// Managed view over the colour dictionary table of an image layer; the table belongs to the
    /// layer, so the wrapper never frees it.
    /// </summary>
    public class BELMEVANColorDictionary
    {
        private unsafe NativeCore.GSColorDictTable* m_pColorDictTable;

        internal unsafe NativeCore.GSColorDictTable* gscHandle
        {
            get { return m_pColorDictTable; }
        }

        internal unsafe BELMEVANColorDictionary(NativeCore.GSColorDictTable* pColorDictTable)
        {
            m_pColorDictTable = pColorDictTable;
        }

        /// <summary>
        /// Wraps the engine's table without copying it.
        /// </summary>
        internal static unsafe BELMEVANColorDictionary CreateGSCManagedInstance(NativeCore.GSColorDictTable* pColorDictTable)
        {
            return new BELMEVANColorDictionary(pColorDictTable);
        }

        /// <summary>
        /// Copies the entries of value into this table; null empties it.
        /// </summary>
        public unsafe void Reset(BELMEVANColorDictionary value)
        {
            NativeCore.GSColorDictTable_Reset(m_pColorDictTable, value != null ? value.m_pColorDictTable : null);
            GC.KeepAlive(this);
        }
    }
}
