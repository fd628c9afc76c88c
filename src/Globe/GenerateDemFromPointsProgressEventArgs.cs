using System;

namespace ZalveTia.Globe
{
    public delegate void GenerateDemFromPointsProgressEventHandler(object sender, GenerateDemFromPointsProgressEventArgs e);

    /// <summary>
    /// Progress data passed to handlers while a DEM is generated from points.
    /// </summary>
    public class GenerateDemFromPointsProgressEventArgs : EventArgs
    {
    }
}
