// Stand-in for SharpLibrary.WinControls' LineControl: an etched separator line, horizontal or
// vertical.
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    /// <summary>
    /// Paints a two-pixel etched line, dark then light, along the top or left edge.
    /// </summary>
    public class LineControl : Control
    {
        private Orientation m_orientation;

        public Orientation Orientation
        {
            get { return m_orientation; }
            set { m_orientation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (m_orientation == Orientation.Vertical)
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, Height - 1);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, 1, 0, 1, Height - 1);
            }
            else
            {
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width - 1, 0);
                e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width - 1, 1);
            }
            base.OnPaint(e);
        }
    }
}
