/*
 * Runs a Windows Forms app whose single 800 by 600 form is filled by one BELMEVANGlobeControl.
 * Application.Run blocks until that form closes.
 */
using System;
using System.Windows.Forms;
using ZalveTia.Globe;

namespace GlobeViewer
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "Globe Viewer", Width = 800, Height = 600 };
            form.Controls.Add(new BELMEVANGlobeControl { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
