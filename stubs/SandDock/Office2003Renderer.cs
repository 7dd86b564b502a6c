// Stand-in for SandDock's TD.SandDock.Rendering.Office2003Renderer: an Office 2003 style renderer
// for docking windows. It holds the colours the Krypton renderer (006) sets and draws title bars
// and document tabs plainly with them. DrawTitleBar and DrawDocumentStrip stand for the calls the
// docking windows make when they paint.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TD.SandDock.Rendering
{
    /// <summary>
    /// Holds the renderer's colours as settable properties that default to system colours, and
    /// paints with them. A title bar is a vertical gradient of the active or inactive pair, with
    /// its text drawn 4 pixels in from the top left. A document strip is a gradient background with
    /// one tab, bordered in the active or inactive document border colour, whose content is inset 4
    /// by 3 pixels.
    /// </summary>
    public class Office2003Renderer
    {
        public Color ActiveDocumentBorderColor { get; set; } = SystemColors.ControlDark;
        public Color ActiveDocumentHighlightColor { get; set; } = SystemColors.ControlLightLight;
        public Color ActiveDocumentShadowColor { get; set; } = SystemColors.ControlDark;
        public Color ActiveTitleBarColor1 { get; set; } = SystemColors.ActiveCaption;
        public Color ActiveTitleBarColor2 { get; set; } = SystemColors.GradientActiveCaption;
        public Color DocumentStripBackgroundColor1 { get; set; } = SystemColors.Control;
        public Color DocumentStripBackgroundColor2 { get; set; } = SystemColors.ControlDark;
        public Color GripperColor { get; set; } = SystemColors.ControlDark;
        public Color HighlightBackgroundColor1 { get; set; } = SystemColors.Highlight;
        public Color HighlightBackgroundColor2 { get; set; } = SystemColors.Highlight;
        public Color HighlightBorderColor { get; set; } = SystemColors.HotTrack;
        public Color InactiveDocumentBorderColor { get; set; } = SystemColors.ControlDark;
        public Color InactiveDocumentHighlightColor { get; set; } = SystemColors.ControlLight;
        public Color InactiveDocumentShadowColor { get; set; } = SystemColors.ControlDark;
        public Color InactiveTitleBarColor1 { get; set; } = SystemColors.InactiveCaption;
        public Color InactiveTitleBarColor2 { get; set; } = SystemColors.GradientInactiveCaption;
        public Color LayoutBackgroundColor1 { get; set; } = SystemColors.Control;
        public Color LayoutBackgroundColor2 { get; set; } = SystemColors.Control;
        public Color WidgetColor { get; set; } = SystemColors.ControlText;

        public void DrawTitleBar(Graphics graphics, Rectangle bounds, bool focused, string text, Font font)
        {
            using (LinearGradientBrush br = new LinearGradientBrush(bounds, focused ? ActiveTitleBarColor1 : InactiveTitleBarColor1, focused ? ActiveTitleBarColor2 : InactiveTitleBarColor2, LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(br, bounds);
            }

            DrawTitleBarText(graphics, bounds, focused, text, font);
        }

        public void DrawDocumentStrip(Graphics graphics, Rectangle bounds, Rectangle tabBounds, string text, Font font, bool selected)
        {
            using (LinearGradientBrush br = new LinearGradientBrush(bounds, DocumentStripBackgroundColor1, DocumentStripBackgroundColor2, LinearGradientMode.Vertical))
            {
                graphics.FillRectangle(br, bounds);
            }

            Rectangle contentBounds = Rectangle.Inflate(tabBounds, -4, -3);
            DrawDocumentStripTab(graphics, tabBounds, contentBounds, null, text, font, SystemColors.Control, SystemColors.ControlText, selected ? DrawItemState.Selected : DrawItemState.None, false);
        }

        protected virtual void DrawTitleBarText(Graphics graphics, Rectangle bounds, bool focused, string text, Font font)
        {
            using (SolidBrush br = new SolidBrush(focused ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText))
            {
                graphics.DrawString(text, font, br, bounds.Left + 4, bounds.Top + 4);
            }
        }

        protected virtual void DrawDocumentStripTab(Graphics graphics, Rectangle bounds, Rectangle contentBounds, Image image, string text, Font font, Color backColor, Color foreColor, DrawItemState state, bool drawSeparator)
        {
            bool selected = (state & DrawItemState.Selected) != 0;

            using (SolidBrush br = new SolidBrush(backColor))
            {
                graphics.FillRectangle(br, bounds);
            }

            using (Pen pen = new Pen(selected ? ActiveDocumentBorderColor : InactiveDocumentBorderColor))
            {
                graphics.DrawRectangle(pen, bounds.Left, bounds.Top, bounds.Width - 1, bounds.Height - 1);
            }

            if (image != null)
            {
                graphics.DrawImage(image, contentBounds.Left, contentBounds.Top);
                contentBounds.X += image.Width + 2;
            }

            using (SolidBrush br = new SolidBrush(foreColor))
            {
                graphics.DrawString(text, font, br, contentBounds);
            }

            if (drawSeparator)
            {
                using (Pen pen = new Pen(InactiveDocumentShadowColor))
                {
                    graphics.DrawLine(pen, bounds.Right - 1, bounds.Top + 3, bounds.Right - 1, bounds.Bottom - 4);
                }
            }
        }
    }
}
