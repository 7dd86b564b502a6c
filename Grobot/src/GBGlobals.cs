using System;

namespace Grobot
{
    /// <summary>
    /// Helpers shared by the program's windows.
    /// </summary>
    public class GBGlobals
    {
        /// <summary>
        /// The fade curve for window opacity: an S-curve over 0..1 that starts and ends gently,
        /// with c(0) = 0, c(1) = 1 and c(1-x) = 1-c(x), so fading out mirrors fading in.
        /// </summary>
        public static float OpacityFCurve(float x)
        {
            return x * x * (3f - 2f * x);
        }
    }
}
