/*
 * Drives a SandDock renderer's colors from the current Krypton global palette. The constructor
 * takes the palette, subscribes to its repaint event and to global palette changes, and copies its
 * colors into the base renderer's color properties through UpdateColors. When the palette repaints
 * or the global palette is replaced, the handlers move the subscription to the current palette and
 * recompute the colors. Title bar text and document tab backgrounds are then drawn with those
 * stored colors.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using TD.SandDock.Rendering;

namespace KryptonSandDockRenderer
{
    public class SandDock2007Renderer : Office2003Renderer
    {
        /// <summary>
        /// Palette whose PalettePaint event is subscribed; the global-change handler swaps it so
        /// only the current palette notifies this renderer.
        /// </summary>
        IPalette mPalette = null;
        /// <summary>
        /// Title bar text color, refreshed by UpdateColors from the color table's ToolStripText.
        /// </summary>
        Color mFontColor = Color.Black;

        public SandDock2007Renderer()
            : base()
        {
            mPalette = KryptonManager.CurrentGlobalPalette;

            if (mPalette != null)
            {
                mPalette.PalettePaint += new System.EventHandler<ComponentFactory.Krypton.Toolkit.PaletteLayoutEventArgs>(OnPalettePaint);
                UpdateColors();
            }

            KryptonManager.GlobalPaletteChanged += new System.EventHandler(OnGlobalPaletteChanged);
        }

        /// <summary>
        /// Removing a freshly created delegate works because delegates compare equal when they have
        /// the same target and method.
        /// </summary>
        ~SandDock2007Renderer()
        {
            if (mPalette != null)
            {
                mPalette.PalettePaint -= new System.EventHandler<ComponentFactory.Krypton.Toolkit.PaletteLayoutEventArgs>(OnPalettePaint);
                mPalette = null;
            }

            KryptonManager.GlobalPaletteChanged -= new System.EventHandler(OnGlobalPaletteChanged);
        }

        void OnPalettePaint(object sender, PaletteLayoutEventArgs e)
        {
            UpdateColors();
        }

        void OnGlobalPaletteChanged(object sender, System.EventArgs e)
        {
            // Detach from the old palette before replacing it, or that palette would keep
            // triggering color updates on this renderer.
            if (mPalette != null)
            {
                mPalette.PalettePaint -= new System.EventHandler<ComponentFactory.Krypton.Toolkit.PaletteLayoutEventArgs>(OnPalettePaint);
            }

            mPalette = KryptonManager.CurrentGlobalPalette;

            if (mPalette != null)
            {
                mPalette.PalettePaint += new System.EventHandler<ComponentFactory.Krypton.Toolkit.PaletteLayoutEventArgs>(OnPalettePaint);
            }

            UpdateColors();
        }

        private void UpdateColors()
        {
            // Colors come from two sources: style and state lookups on the palette, and the
            // entries of its Krypton color table.
            KryptonColorTable colorTable = mPalette.ColorTable;

            // The active document takes its colors from the Tracking state, and the inactive
            // document below takes them from the Disabled state.
            ActiveDocumentBorderColor = mPalette.GetBorderColor1(PaletteBorderStyle.ButtonForm, PaletteState.Tracking);
            ActiveDocumentHighlightColor = mPalette.GetBackColor1(PaletteBackStyle.ControlButtonList, PaletteState.Tracking);
            ActiveDocumentShadowColor = mPalette.GetBorderColor2(PaletteBorderStyle.ButtonForm, PaletteState.Tracking);

            DocumentStripBackgroundColor1 = mPalette.GetBackColor1(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled);
            DocumentStripBackgroundColor2 = mPalette.GetBackColor2(PaletteBackStyle.ControlRibbonAppMenuList, PaletteState.Disabled);

            GripperColor = colorTable.GripDark;

            HighlightBackgroundColor1 = colorTable.ButtonSelectedGradientBegin;
            HighlightBackgroundColor2 = colorTable.ButtonSelectedGradientEnd;
            HighlightBorderColor = colorTable.ButtonSelectedBorder;

            InactiveDocumentBorderColor = mPalette.GetBorderColor1(PaletteBorderStyle.ButtonForm, PaletteState.Disabled);
            InactiveDocumentHighlightColor = mPalette.GetBackColor1(PaletteBackStyle.ControlButtonList, PaletteState.Disabled);
            InactiveDocumentShadowColor = mPalette.GetBackColor2(PaletteBackStyle.ControlButtonList, PaletteState.Disabled);

            // Active and inactive title bars get the same gradient, from fixed silver to the tool
            // strip gradient end.
            InactiveTitleBarColor1 = Color.Silver;
            InactiveTitleBarColor2 = colorTable.ToolStripGradientEnd;

            ActiveTitleBarColor1 = Color.Silver;
            ActiveTitleBarColor2 = colorTable.ToolStripGradientEnd;

            LayoutBackgroundColor1 = colorTable.RaftingContainerGradientBegin;
            LayoutBackgroundColor2 = colorTable.RaftingContainerGradientEnd;

            WidgetColor = colorTable.ToolStripText;

            mFontColor = colorTable.ToolStripText;
        }

        protected override void DrawTitleBarText(System.Drawing.Graphics graphics, Rectangle bounds, bool focused, string text, Font font)
        {
            // The vertical text offset shrinks as DPI rises: at 96 DPI it is 4 px, and at 120 DPI
            // 4 * 0.8 = 3.2 rounds to 3 px. The horizontal offset stays at 4 px.
            double inverseDpiScale = 96.0 / graphics.DpiY;

            using (SolidBrush br = new SolidBrush(mFontColor))
            {
                graphics.DrawString(text, font, br, bounds.Left + (4), bounds.Top + (int)(System.Math.Round(4 * inverseDpiScale, System.MidpointRounding.AwayFromZero)));
            }
        }

        protected override void DrawDocumentStripTab(Graphics graphics, Rectangle bounds, Rectangle contentBounds, System.Drawing.Image image, string text, Font font, Color backColor, Color foreColor, DrawItemState state, bool drawSeparator)
        {
            // The incoming backColor is replaced with the palette's ToolStripGradientBegin, and
            // all other arguments pass through to the base drawing unchanged.
            backColor = mPalette.ColorTable.ToolStripGradientBegin;

            base.DrawDocumentStripTab(graphics, bounds, contentBounds, image, text, font, backColor, foreColor, state, drawSeparator);
        }
    }
}
