/*
 * A horizontal strip control for setting a near and far fog distance over a scene image by
 * dragging with the mouse. World-unit values (fog near/far, object min/max) map to pixel columns
 * around the control's center, where the object range spans Width/4 pixels times m_scale.
 * CalcFogPixelBoundaries converts values to pixels, and CalcFogBoundariesFromControl converts
 * dragged pixels back to values. A mouse move without capture picks which part is under the
 * cursor, mouse down captures it, and captured moves shift the pixels, recompute the values and
 * raise FogValuesChanged. Property changes, zooming and resizing recompute pixels and repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Security.Permissions;
using System.Windows.Forms;

namespace BraraFen
{
    /// <summary>
    /// Summary description for FogControl.
    /// </summary>
    public class FogControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>

        private System.ComponentModel.IContainer components;



        protected double m_fogNear;
        protected double m_fogFar;
        /// <summary>
        /// Part under or being dragged by the mouse: 0 none, 1 near handle, 2 far handle, 3 whole
        /// fog band.
        /// </summary>
        protected int m_part;
        /// <summary>
        /// Last processed mouse position during a drag, so each move applies only the change since
        /// the previous one.
        /// </summary>
        protected Point m_mouseStart;
        protected Bitmap m_sceneMap;
        protected double m_objMin;
        protected double m_objMax;

        /// <summary>
        /// Zoom multiplier on the Width/4 pixels the object range occupies at scale 1.
        /// </summary>
        protected double m_scale;
        /// <summary>
        /// Pixel x positions of the fog edges and the scene extent, derived from the world values
        /// and m_scale.
        /// </summary>
        protected int m_pNear;
        protected int m_pFar;
        protected int m_pMin;
        protected int m_pMax;

        #region Boiler plate

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The bitmap is created in the constructor and owned by this control, so it is
            // released here.
            if (disposing && (m_sceneMap != null))
            {
                m_sceneMap.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FogControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "FogControl";
            this.Size = new System.Drawing.Size(390, 25);
            this.MouseDown += new MouseEventHandler(FogControl_MouseDown);
            this.MouseMove += new MouseEventHandler(FogControl_MouseMove);
            this.Resize += new EventHandler(FogControl_Resize);
            this.Paint += new PaintEventHandler(FogControl_Paint);
            this.MouseUp += new MouseEventHandler(FogControl_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
        public FogControl()
        {
            InitializeComponent();
            m_part = 0;
            // Loads the scene image as a manifest resource located relative to this type's
            // namespace.
            m_sceneMap = new Bitmap(this.GetType(), "scene.png");
            m_scale = 1;
            // m_pNear and m_pFar are still 0 here, so ZoomToView sees the handles as off-screen
            // and applies its fit scale.
            Init(0, 100, 0, 100);
        }
        #endregion

        #region Events
        /// <summary>
        /// Backing delegate kept explicitly so the setters and drag code can null-check and invoke
        /// it directly.
        /// </summary>
        private EventHandler FogValuesChangedHandler;
        [Category("Fog Events"),Description("Raised when the value of the near or far fog changes")]
        public event EventHandler FogValuesChanged
        {
            add { FogValuesChangedHandler += value; }
            remove { FogValuesChangedHandler -= value; }
        }
        #endregion

        #region Properties
        public double FogNear
        {
            get
            {
                return m_fogNear;
            }
            set
            {
                // The event fires only on an actual change; nothing keeps near below far, and the
                // pixel clamp affects only the display.
                bool changed = m_fogNear != value;
                m_fogNear = value;
                if (changed)
                {
                    CalcFogPixelBoundaries();
                    Invalidate();
                    if (FogValuesChangedHandler != null)
                        FogValuesChangedHandler(this, EventArgs.Empty);
                }
            }
        }
        public double FogFar
        {
            get
            {
                return m_fogFar;
            }
            set
            {
                bool changed = m_fogFar != value;
                m_fogFar = value;
                if (changed)
                {
                    CalcFogPixelBoundaries();
                    Invalidate();
                    if (FogValuesChangedHandler != null)
                        FogValuesChangedHandler(this, EventArgs.Empty);
                }
            }
        }
        #endregion
        #region Public
        /// <summary>
        /// Multiplies the current scale, so f above 1 zooms in; the fog values stay unchanged and
        /// no event is raised.
        /// </summary>
        public void Zoom(double f)
        {
            m_scale *= f;
            CalcFogPixelBoundaries();
            Invalidate();
        }
        /// <summary>
        /// Assigns the fields directly rather than through the properties, so no FogValuesChanged
        /// event is raised.
        /// </summary>
        public void Init(double fogNear, double fogFar, double objMin, double objMax)
        {
            m_scale = 1;
            m_objMin = objMin;
            m_objMax = objMax;
            m_fogNear = fogNear;
            m_fogFar = fogFar;

            ZoomToView();

        }
        public void ZoomToView()
        {
            int arrowWidth = Math.Max(4, Height / 3);
            double unitsPerPixel = (m_objMax - m_objMin) / ScenePixWidth();

            double mid = (m_objMax + m_objMin) * 0.5;
            double nearDistance = Math.Abs(mid - m_fogNear);
            double farDistance = Math.Abs(m_fogFar - mid);
            double maxDistance = Math.Max(nearDistance, farDistance);

            // With Width 390 and Height 25, arrowWidth 8 and ScenePixWidth 97; range 0..100 gives
            // about 1.031 units per pixel, mid 50, maxDistance 50, so fitScale =
            // 0.5*(370*1.031)/50 ≈ 3.81, capped to 1.
            double fitScale = 0.5 * ((Width - 2 * (arrowWidth + 2)) * unitsPerPixel) / maxDistance;
            fitScale = Math.Min(1.0, fitScale);
            if (fitScale >= 1)
            {
                // When everything fits at scale 1, the zoom is reset only if the handles, at the
                // pixel positions from before this call, fall outside the control.
                if (m_pNear - arrowWidth - 1 < 0 || m_pFar + arrowWidth + 1 > Width)
                    m_scale = fitScale;
            }
            else
                m_scale = fitScale;
            CalcFogPixelBoundaries();
            Invalidate();
        }

        #endregion

        #region Internals
        private int ScenePixWidth()
        {
            return Width / 4;
        }

        private void CalcFogBoundariesFromControl(int sel)
        {
            // Units per pixel at the current scale; the inverse of the factor in
            // CalcFogPixelBoundaries.
            double fogScale = (m_objMax - m_objMin) / (m_scale * ScenePixWidth());
            double mid = (m_objMax + m_objMin) * 0.5;
            // sel follows m_part: 1 updates near, 2 updates far, 3 updates both.
            if (sel == 3 || sel == 1)
                m_fogNear = (m_pNear - Width / 2) * fogScale + mid;
            if (sel == 3 || sel == 2)
                m_fogFar = (m_pFar - Width / 2) * fogScale + mid;
        }

        private void CalcFogPixelBoundaries()
        {
            double fogScale = (m_scale * ScenePixWidth()) / (m_objMax - m_objMin);
            double mid = (m_objMax + m_objMin) * 0.5;
            // With Width 390, scale 1 and range 0..100, fogScale is 0.97 and mid is 50; near 0
            // gives 195 - 48.5 = 146.5, truncated by the cast to 146, and far 100 gives 243.
            m_pNear = (int) (Width / 2 - (mid - m_fogNear) * fogScale);
            m_pFar = (int) (Width / 2 + (m_fogFar - mid) * fogScale);
            // Keeps the near edge at least 2 pixels left of the far edge by pulling near back.
            if (m_pNear > m_pFar - 2)
                m_pNear = m_pFar - 2;
            else if (m_pFar < m_pNear + 2)
                m_pFar = m_pNear + 2;
            m_pMin = (int) (Width / 2 - (mid - m_objMin) * fogScale);
            m_pMax = (int) (Width / 2 + (m_objMax - mid) * fogScale);
        }
        #endregion

        #region  Paint
        private void FogControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            int arrowWidth = Math.Max(4, Height / 3);
            int arrowY = (Height - arrowWidth) / 2;
            // Define fog rectangle
            Rectangle fogRegion = new Rectangle(m_pNear, 0, m_pFar -m_pNear,Height-1);
            Rectangle sceneRegion = new Rectangle(m_pMin, 0, m_pMax -m_pMin,Height);
            // Left and right yellow markers
            Rectangle leftArrow = new Rectangle(m_pNear - arrowWidth - 1, arrowY, arrowWidth, arrowWidth);
            Rectangle rightArrow = new Rectangle(m_pFar + 1, arrowY, arrowWidth, arrowWidth);

            // Covers everything right of the far edge, one pixel beyond the top and bottom, with a
            // faint blue tint.
            Rectangle farMask = new Rectangle(m_pFar, -1, Width - m_pFar,Height + 1);

            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;

            // Draw the 'scene' image
            if (m_sceneMap != null)
                e.Graphics.DrawImageUnscaledAndClipped(m_sceneMap, sceneRegion);

            // Alpha 32 of 255, so the scene beyond the far edge stays visible.
            SolidBrush fogSolidBrush = new SolidBrush(Color.FromArgb(32, 0, 0, 200));
            e.Graphics.FillRectangle(fogSolidBrush, farMask);
            fogSolidBrush.Dispose();

            // Draw the yellow 'handles'
            SolidBrush arrowSolidBrush = new SolidBrush(Color.FromArgb(255, 255, 255, 0));
            // The handles sit just outside the band: the left one ends 1 pixel before m_pNear, the
            // right one starts 1 pixel after m_pFar.
            e.Graphics.FillEllipse(arrowSolidBrush, leftArrow);
            e.Graphics.FillEllipse(arrowSolidBrush, rightArrow);
            arrowSolidBrush.Dispose();

            // Draw the fog gradient from transparent to opaque white
            LinearGradientBrush fogBrush = new LinearGradientBrush(fogRegion,
                Color.FromArgb(0, 255, 255, 255), Color.FromArgb(255, 255, 255, 255),
                LinearGradientMode.Horizontal);
            SolidBrush edgeSolidBrush = new SolidBrush(Color.FromArgb(255, 255, 0, 0));
            Pen edgePen = new Pen(edgeSolidBrush, 1);
            // The horizontal gradient goes from fully transparent at the near edge to opaque white
            // at the far edge, drawn after the mask and handles.
            e.Graphics.FillRectangle(fogBrush, fogRegion);
            // Draw red edges on top of the gradient
            e.Graphics.DrawRectangle(edgePen, fogRegion);

            fogBrush.Dispose();
            edgeSolidBrush.Dispose();
            edgePen.Dispose();
        }
        #endregion

        #region Mouse
        private void FogControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // m_part was chosen by the hover test in MouseMove, so a press captures the mouse only
            // over a handle or the band.
            if (m_part != 0)
            {
                Capture = true;
                m_mouseStart = e.Location;
            }
        }
        private void FogControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int arrowWidth = Math.Max(4, Height / 3);
            if (!Capture)
            {
                // The near handle zone is x in (m_pNear - arrowWidth, m_pNear] and the far one is
                // [m_pFar, m_pFar + arrowWidth); these are tested before the band, so the edge
                // columns go to the handles.
                if (m_pNear - e.X < arrowWidth && m_pNear >= e.X)
                {
                    m_part = 1;
                    Cursor = Cursors.VSplit;
                }
                else if (e.X - m_pFar < arrowWidth && e.X >= m_pFar)
                {
                    m_part = 2;
                    Cursor = Cursors.VSplit;
                }
                else if (e.X > m_pNear && e.X < m_pFar)
                {
                    m_part = 3;
                    Cursor = Cursors.SizeWE;
                }
                else
                {
                    m_part = 0;
                    Cursor = Cursors.Default;
                }
            }
            else
            {
                // Incremental offset, because m_mouseStart is reset after each processed move.
                int dx = e.X - m_mouseStart.X;
                switch (m_part)
                {
                    case 3:
                        // Moving both edges by the same offset keeps the band width.
                        m_pNear += dx;
                        m_pFar += dx;
                        break;
                    case 1:
                        m_pNear += dx;
                        m_pNear = Math.Min(m_pFar - 2, m_pNear);
                        break;
                    case 2:
                        m_pFar += dx;
                        m_pFar = Math.Max(m_pFar, m_pNear + 2);
                        break;
                    default:
                        break;
                }
                if (m_part != 0)
                {
                    m_mouseStart = e.Location;
                    // Pixels stay exactly as dragged; only the world values are recomputed from
                    // them, and Update repaints at once.
                    CalcFogBoundariesFromControl(m_part);
                    Invalidate();
                    Update();
                    // Raised on every captured move over a part, even when dx is 0.
                    if (FogValuesChangedHandler != null)
                        FogValuesChangedHandler(this, EventArgs.Empty);
                }
            }
        }
        private void FogControl_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (Capture)
                Capture = false;
            // Clearing the part makes the next uncaptured move run the hover test again.
            m_part = 0;
        }
        #endregion

        #region Resizing
        private void FogControl_Resize(object sender, EventArgs e)
        {
            // ScenePixWidth depends on Width, so the pixel positions change while the fog values
            // and the event stay untouched.
            CalcFogPixelBoundaries();
            Invalidate();
        }
        #endregion
    }
}
