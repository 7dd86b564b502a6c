// Stand-in for SharpLibrary.WinControls' ButtonEx: a button with a visual style and gradient
// colours. Only the members the program's forms set; the colours are held for the style.
using System.Drawing;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    public class ButtonEx : Button
    {
        private GradientColor m_normalGradientColor = new GradientColor();
        private GradientColor m_hotGradientColor = new GradientColor();
        private GradientColor m_pressedGradientColor = new GradientColor();

        public VisualStyle VisualStyle { get; set; }
        public StockImage StockImage { get; set; }
        public bool DrawFocusRectangle { get; set; }
        public bool DrawRoundedCorners { get; set; }
        public Color BorderColor { get; set; }
        public Color DisableBorderColor { get; set; }
        public Color GradientBorderColor { get; set; }

        public GradientColor NormalGradientColor
        {
            get { return m_normalGradientColor; }
        }

        public GradientColor HotGradientColor
        {
            get { return m_hotGradientColor; }
        }

        public GradientColor PressedGradientColor
        {
            get { return m_pressedGradientColor; }
        }
    }

    /// <summary>
    /// The two ends of a gradient.
    /// </summary>
    public class GradientColor
    {
        public Color Start { get; set; }
        public Color End { get; set; }
    }
}
