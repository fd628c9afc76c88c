/*
 * Defines progress-event arguments: a percent and a message fixed at construction, plus a writable
 * Cancel flag that handlers can set.
 */
using System;
using System.Xml.Serialization;
using ZalveTia.Data;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace ZalveTia.Globe
{
    #region Parameter Events.

    public delegate void SteppedEventHandler(object sender, SteppedEventArgs e);



    public class SteppedEventArgs : EventArgs
    {
        private double m_percent;
        /// <summary>
        /// The flag starts false because the constructor never sets it.
        /// </summary>
        private bool m_cancel;
        private string m_message;

        public SteppedEventArgs(double percent, string message)
        {
            // The percent is stored as given, with no clamping or range check.
            m_percent = percent;
            m_message = message;
        }

        public double Percent
        {
            get { return m_percent; }
        }

        public string Message
        {
            get { return m_message; }
        }

        public bool Cancel
        {
            get { return m_cancel; }
            set { m_cancel = value; }
        }
    }
    #endregion


}
