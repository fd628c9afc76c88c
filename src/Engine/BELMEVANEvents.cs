/*
 * Two immutable event argument types that carry a progress value and a message, both fixed by the
 * constructor and exposed through read-only properties. ImportDatasetProgressEventArgs is what
 * BELMEVANDataSource passes to ImportDatasetProgressEvent subscribers.
 */
using System;

namespace ZalveTia.Engine
{
    #region ProgressEvent


    public class ImportDatasetProgressEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are kept exactly as passed in. No range is enforced on the progress value,
        /// and a null message stays null.
        /// </summary>
        private double m_dProgressRadio;
        private string m_strMsgInfo;

        public ImportDatasetProgressEventArgs(double dProgressRadio, string strMsgInfo)
        {
            m_dProgressRadio = dProgressRadio;
            m_strMsgInfo = strMsgInfo;
        }

        #region Properties
        public double ProgressRadio
        {
            get
            {
                return m_dProgressRadio;
            }
        }

        public string MsgInfo
        {
            get
            {
                return m_strMsgInfo;
            }
        }

        #endregion
    }

    /// <summary>
    /// Same fields and behaviour as ImportDatasetProgressEventArgs, kept as a separate type.
    /// </summary>
    public class PackDatasetsProgressEventArgs : EventArgs
    {
        private double m_dProgressRadio;
        private string m_strMsgInfo;

        public PackDatasetsProgressEventArgs(double dProgressRadio, string strMsgInfo)
        {
            m_dProgressRadio = dProgressRadio;
            m_strMsgInfo = strMsgInfo;
        }

        #region Properties
        public double ProgressRadio
        {
            get
            {
                return m_dProgressRadio;
            }
        }

        public string MsgInfo
        {
            get
            {
                return m_strMsgInfo;
            }
        }

        #endregion
    }
    #endregion
}
