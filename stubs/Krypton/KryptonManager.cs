// Stand-in for Krypton's KryptonManager: holds the global palette that the program's controls
// take their colours from, and tells when another one is set.
using System;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonManager
    {
        static IPalette m_globalPalette = null;

        public static event EventHandler GlobalPaletteChanged;

        public static IPalette CurrentGlobalPalette
        {
            get { return m_globalPalette; }
            set
            {
                if (m_globalPalette == value)
                    return;

                m_globalPalette = value;

                if (GlobalPaletteChanged != null)
                    GlobalPaletteChanged(null, EventArgs.Empty);
            }
        }
    }
}
