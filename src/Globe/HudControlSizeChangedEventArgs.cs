using System;

// Define a class to hold custom event info

namespace ZalveTia.Globe
{
    /// <summary>
    /// Contains the Height and Width properties of a command button's Hud.
    /// </summary>
    public class HudControlSizeChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The values are fixed at construction because the properties have no setters.
        /// </summary>
        private int w;
        private int h;

        /// <summary>
        /// Initialize instance of HudControlSizeChangedEventArgs
        /// </summary>
        /// <param name="x">Width of command button's Hud</param>
        /// <param name="y">Height of command button's Hud</param>
        public HudControlSizeChangedEventArgs(int x,int y) 
        {
            // Width and height are stored as given; neither negative nor zero values are rejected.
            w=x;
            h=y;
        }

        /// <summary>
        /// Width of command button's Hud
        /// </summary>
        public int Width
        {
            get 
            {
                return w;
            }
        }

        /// <summary>
        /// Height of command button's Hud
        /// </summary>
        public int Height
        {
            get 
            {
                return h;
            }
        }

    } // class HudControlSizeChangedEventArgs

} // namespace ZalveTia.Globe
