using System;
using GBGeometry;
using GBMath;
using System.Drawing;

namespace GBInterfaces
{
    public interface IScript
    {
        void Initialize(IHost Host, ref String name);

        /// <summary>
        /// Process Left Mouse - there is a valid objecth if touchObj is not NULL.
        /// normal will have the orientation of the surface..else, look at scrPt for
        /// scree position..    
        /// </summary>
        /// <param name="touchObj"></param>
        /// <param name="normal"></param>
        /// <param name="scrPt"></param>
        void LMouseDown(GBObject touchObj, V3 normal, Point scrPt);

        /// <summary>
        /// Left Mouse Up - to be defined in the scripts                /// </summary>
        void LMouseUp();

        /// <summary>
        /// Left mouse, when pressed calls this periodically                /// </summary>
        void LMouseDownPeriodic();

        /// <summary>
        /// Same argument rules as LMouseDown.
        /// </summary>
        void LMouseDrag(GBObject touchObj, V3 normal, Point scrPt);
    }

}
