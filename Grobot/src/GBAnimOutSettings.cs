/*
 * Settings form for animation output that works on pointers into a native document and its
 * animation settings, and edits the document's output clip rectangle and output pixel size. The
 * constructor builds the controls with m_initing set to true, and disposes the form if that setup
 * throws. ClipFromDisplay and ClipFromOuput center the clip box on the origin, taking its size
 * from the view or from the output. ResetOutputAspectFromClip then reshapes the output size to the
 * clip's aspect while keeping roughly the same pixel area. Other members map radio buttons, a
 * combo box and stored fields to values for callers.
 */
namespace Grobot
{
    using SharpLibrary.WinControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.ComponentModel.Design;
    using ToolTipLibrary;

    public partial class GBAnimOutSettings : Form
    {
        private TrackBar trackBar1;

        public bool suppressGroupReset;
        public bool suppressUMeshDlgUpdate;
        private GBMainWnd m_docWnd;
        private bool m_initing;
        private bool nonNumberedEntered;
        private unsafe QDocRefWrapper* m_docRefWrapper;
        /// <summary>
        /// The pointer is stored as passed and is read or written through directly, so the native
        /// settings it points to must outlive this form.
        /// </summary>
        public unsafe AnimationSettings* m_animSettings;
        public double m_curAspect;
        public bool m_codecListInvalid;
        private string m_moviePath;
        public string m_exportPath;
        public string m_exportName;
        private string m_renderPath;
        private string m_lastRenderedFile;
        private int m_fileType;
        private int m_jpgQuality;
        private bool m_tifLZW;

        
        /// <summary>
        /// m_initing is true only while the controls are built. If InitializeComponent or
        /// InitControls throws, initialized stays false and the finally block disposes the form
        /// before the exception leaves the constructor.
        /// </summary>
        public unsafe GBAnimOutSettings(GBMainWnd docWnd, AnimationSettings* animSet)
        {
            this.m_docWnd = docWnd;
            this.m_animSettings = animSet;
            this.m_codecListInvalid = false;
            bool initialized = false;
            try
            {
                this.suppressGroupReset = false;
                this.suppressUMeshDlgUpdate = false;
                this.m_initing = true;
                this.InitializeComponent();
                this.InitControls();
                this.m_initing = false;
                initialized = true;
            }
            finally
            {
                if (!initialized)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// The clip box is centered on zero and uses the primary view size. For example, an 800x600
        /// view gives X from -400 to 400 and Y from -300 to 300.
        /// </summary>
        public unsafe void ClipFromDisplay()
        {
            GBMainWnd docWnd = this.m_docWnd;
            QDocument* qdoc = docWnd.qDoc;
            Size size = docWnd.PrimaryViewSize();
            double halfWidth = size.Width * 0.5;
            qdoc->outputClipX1 = halfWidth;
            qdoc->outputClipX0 = -halfWidth;
            double halfHeight = size.Height * 0.5;
            qdoc->outputClipY1 = halfHeight;
            qdoc->outputClipY0 = -halfHeight;
        }

        /// <summary>
        /// The output size is halved in doubles, so odd sizes keep the fraction. For example, an
        /// output width of 801 gives X from -400.5 to 400.5.
        /// </summary>
        public unsafe void ClipFromOuput()
        {
            QDocument* qdoc = this.m_docWnd.qDoc;
            double halfWidth = qdoc->outputW * 0.5;
            qdoc->outputClipX1 = halfWidth;
            qdoc->outputClipX0 = -halfWidth;
            double halfHeight = qdoc->outputH * 0.5;
            qdoc->outputClipY1 = halfHeight;
            qdoc->outputClipY0 = -halfHeight;
        }

        private void DisposeComponents()
        {
            IContainer components = this.components;
            if (components != null)
            {
                components.Dispose();
            }
        }

        /// <summary>
        /// Each known mode selects a matching pair of tabs. Any other mode leaves both tab
        /// selections unchanged.
        /// </summary>
        public void ConfigFor(int mode)
        {
            if (mode == 1)
            {
                this.tabIOType.SelectedTabIndex = 0;
                this.tabIOSettings.SelectedTabIndex = 1;
            }
            else if (mode == 2)
            {
                this.tabIOType.SelectedTabIndex = 2;
                this.tabIOSettings.SelectedTabIndex = 3;
            }
            else if (mode == 0)
            {
                this.tabIOType.SelectedTabIndex = 0;
                this.tabIOSettings.SelectedTabIndex = 0;
            }
        }

        public unsafe void DocNotify(uint flags)
        {
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ThumbNailCB()
        {
            return false;
        }

        public void IdleEvent(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The pixel area outputW*outputH is kept while the shape follows the clip aspect. For
        /// example, a 640x480 output with a 200 by 100 clip has aspect 2, so the height is
        /// round(sqrt(153600)) = 392 and the width is 307200/392 = 783 under integer division.
        /// </summary>
        public unsafe void ResetOutputAspectFromClip()
        {
            QDocument* qdoc = this.m_docWnd.qDoc;
            int area = qdoc->outputW * qdoc->outputH;
            double aspect = (qdoc->outputClipX1 - qdoc->outputClipX0) / (qdoc->outputClipY1 - qdoc->outputClipY0);
            if (aspect > 1.0)
            {
                int width;
                // For wide clips the height comes from the square root, and the width is the area
                // divided by the height, truncated.
                int height = (int) Math.Round(Math.Sqrt(area / aspect));
                qdoc->outputH = height;
                // Clamping before the division keeps both the divisor and the resulting side at no
                // less than 8.
                qdoc->outputH = Math.Max(height, 8);
                qdoc->outputW = width = area / qdoc->outputH;
                qdoc->outputW = Math.Max(width, 8);
            }
            else
            {
                int height;
                // For clips that are square or tall, the width is solved first. For example, a
                // square clip on a 640x480 output gives round(sqrt(307200)) = 554 for the width,
                // and 307200/554 = 554 for the height.
                int width = (int) Math.Round(Math.Sqrt(area * aspect));
                qdoc->outputW = width;
                int clampedWidth = Math.Max(width, 8);
                qdoc->outputW = clampedWidth;
                qdoc->outputH = height = area / clampedWidth;
                qdoc->outputH = Math.Max(height, 8);
            }
        }

        public int AlphaCompositeModeIndex
        {
            get
            {
                return this.AlphaSelect.SelectedIndex;
            }
            set
            {
                this.AlphaSelect.SelectedIndex = value;
                // The setter also pushes the index to the temporal settings dialog so both stay in
                // step. The getter reads only this combo box.
                this.m_docWnd.TemporalSettingsDlg.FilterAlphaValue = value;
            }
        }

        public int FileFormat
        {
            get
            {
                return this.m_fileType;
            }
            set
            {
                this.m_fileType = value;
            }
        }

        public int JPGQuality
        {
            get
            {
                return this.m_jpgQuality;
            }
            set
            {
                this.m_jpgQuality = value;
            }
        }

        /// <summary>
        /// The radio buttons are tested in a fixed order and the first one that is checked wins. If
        /// none is checked, the result is 0. Each nonzero result is a single bit.
        /// </summary>
        public int OBJGrouping
        {
            get
            {
                int grouping = 0;
                if (this.OBJ_Group_AllOne.Checked)
                {
                    grouping = 4;
                }
                else if (this.OBJ_Group_OnePer.Checked)
                {
                    grouping = 8;
                }
                else if (this.OBJ_Group_ObjType.Checked)
                {
                    grouping = 0x40;
                }
                else if (this.OBJ_Group_GrobotGroups.Checked)
                {
                    grouping = 0x20;
                }
                else if (this.OBJ_Group_Texture.Checked)
                {
                    grouping = 0x10;
                }
                else if (this.OBJ_Group_Branch.Checked)
                {
                    grouping = 0x80;
                }
                return grouping;
            }
        }

        public bool OBJNorms
        {
            // The bool is marshalled as a single byte for native callers.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.OBJSaveNormals.Checked;
            }
        }

        public bool TIFLZW
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this.m_tifLZW;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                this.m_tifLZW = value;
            }
        }
    }
}
