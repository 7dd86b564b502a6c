/*
 * Edits a document's output settings in the form: image size and crop, still renders, movie timing
 * and codec, per-object export subdivisions, and the UniMesh build settings. Data runs both ways
 * through unsafe pointers into native structures. The Set…FromDoc methods copy the document, the
 * animation settings and the render view into the controls, and the handlers write control values
 * back and then call a Set method again so the labels follow. m_initing is raised while the
 * controls are being filled, so their change events do not write back. UniMesh handlers also call
 * UpdateCurrentUmp to remake the preview. File actions get a path from AskSaveFile, pass it to
 * Module1, and remember the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GBGeometry;


namespace Grobot {
	public partial class GBAnimOutSettings : Form {

        // Movie file types; a still image's format is the movie type after the AVI.
        private static readonly string[] s_fileFilters = { "AVI Movie (*.avi)|*.avi", "TIFF (*.tif)|*.tif",
            "JPEG (*.jpg)|*.jpg", "Windows BMP (*.bmp)|*.bmp" };

        /// <summary>
        /// Fills the drop-downs and the preset menus, sets the value ranges and shows the
        /// document's settings.
        /// </summary>
        private void InitControls() {
            // The order must match s_fileFilters after its AVI entry, because
            // RenderImageButton_Click uses SelectedIndex + 1 as the filter index: TIFF is index 0
            // and gets the "*.tif" filter.
            RenderImageFormatSelect.Items.AddRange(new object[] { "TIFF", "JPEG", "BMP" });
            MovieFormatSelect.Items.AddRange(new object[] { "AVI", "TIFF Sequence", "JPEG Sequence", "BMP Sequence" });
            AlphaSelect.Items.AddRange(new object[] { "None", "Alpha", "Depth Composite", "Depth Channel" });
            // This is index 0. useGroupSettingsCheck is enabled only when an entry after it is
            // selected.
            settingsGroupPopup.Items.Add("All Groups");
            DensityTypeDropDown.Items.AddRange(new object[] { "Absolute", "Relative to Key" });
            meshTypeDropDown.Items.AddRange(new object[] { "Triangles", "Quads", "Quads, 4 Verts", "Cubes" });
            sharedRemovalDropDown.Items.AddRange(new object[] { "None", "Seams", "Seams and Borders" });
            borderSmoothDropDown.Items.AddRange(new object[] { "Off", "Smooth", "No Crease", "Smooth, No Crease" });
            PreviewStyleDropDown.Items.AddRange(new object[] { "Shaded", "Wireframe", "Shaded Wireframe" });
            uvTypeDropDown.Items.AddRange(new object[] { "None", "Bitmap", "Planar", "Cylindrical" });
            vertexMapOutPopup.Items.AddRange(new object[] { "None", "Bitmap", "Vertex Colors" });
            // Items 0 to 2 have their own cases in OutputSizeMenu_ItemClicked. Every later item is
            // split at 'x' and parsed, so each preset must keep the "W x H" form.
            foreach(string size in new string[] { "Workspace Size", "Crop Frame Size", "Crop Frame Aspect",
                "320 x 240", "640 x 480", "800 x 600", "1024 x 768", "1280 x 720", "1920 x 1080" })
                OutputSizeMenu.Items.Add(size);
            foreach(string fps in new string[] { "12", "15", "24", "25", "29.97", "30", "60" })
                FpsPresetsMenu.Items.Add(fps);

            // These ranges bind the document too: a NumericUpDown throws when it is given a Value
            // outside Minimum..Maximum, so outputW and outputH must stay within 8..16000 when they
            // are shown.
            ImageW.Minimum = ImageH.Minimum = 8;
            ImageW.Maximum = ImageH.Maximum = 16000;
            Fps.Minimum = 1;
            Fps.Maximum = 120;
            Min.Maximum = 600;
            Sec.Maximum = 59;
            Frames.Maximum = 1000;
            ImageJPGQualSlider.Maximum = JPEGSeqQualitySlider.Maximum = VideoQualitySlider.Maximum = 100;
            // m_jpgQuality starts at the same 90 as both sliders; SaveMovie_Click passes
            // m_jpgQuality to the movie writer.
            m_jpgQuality = JPEGSeqQualitySlider.Value = ImageJPGQualSlider.Value = 90;
            RenderImageFormatSelect.SelectedIndex = MovieFormatSelect.SelectedIndex = AlphaSelect.SelectedIndex = 0;

            // Runs after the slider values above are set, because SetControlValuesFromDoc writes
            // their values into the quality labels.
            SetControlValuesFromDoc();
            BuildCodecListView();
            SetExportOptionsFromDoc();
            SetUniMeshValuesFromDoc(true);
        }

        /// <summary>
        /// Shows the document's output size and crop, the movie's length and the quality values.
        /// </summary>
        private unsafe void SetControlValuesFromDoc() {
            QDocument* qdoc = m_docWnd.qDoc;
            // The caller's flag is restored at the end rather than cleared, so a call made while
            // the form is already initing leaves it initing.
            bool initing = m_initing;
            // Setting the values must not write them back.
            m_initing = true;
            ImageW.Value = qdoc->outputW;
            ImageH.Value = qdoc->outputH;
            UseCropCheck.Checked = qdoc->docBase.useCrop != 0;
            // Menu items 1 and 2 (crop frame size and aspect) can be picked only while the crop is
            // in use.
            ShowCrop.Enabled = KeepAspect.Enabled = OutputSizeMenu.Items[1].Enabled = OutputSizeMenu.Items[2].Enabled =
                UseCropCheck.Checked;
            if(!UseCropCheck.Checked)
                AspectRatioString.Text = ((double)qdoc->outputW / qdoc->outputH).ToString("F2");
            // Counts 4 bytes per pixel and truncates to whole KB: 640 × 480 × 4 / 1024 = 1200 KB.
            // The largest size, 16000 × 16000 × 4 = 1,024,000,000, still fits in an int.
            RawImageSizeString.Text = (qdoc->outputW * qdoc->outputH * 4 / 1024).ToString() + " KB";
            ImageJPGQualString.Text = "Quality: " + ImageJPGQualSlider.Value + "%";
            JPEGQualString.Text = "Quality: " + JPEGSeqQualitySlider.Value + "%";

            // Fps accepts only 1..120, so the stored fps must be in that range to be shown.
            Fps.Value = (decimal)m_animSettings->fps;
            Min.Value = m_animSettings->minutes;
            Sec.Value = m_animSettings->seconds;
            Frames.Value = m_animSettings->frames;
            TotalFramesString.Text = "Total Frames: " + Module1.MovieFrames(m_animSettings);
            VideoQualitySlider.Value = m_animSettings->quality;
            VideoQualityString.Text = "Video Quality: " + m_animSettings->quality + "%";
            m_initing = initing;
        }

        // The output size in pixels. While the crop frame's ratio is kept the other side follows.
        private unsafe void OutputSizeValueChange(object sender, EventArgs e) {
            // Returns while the controls are being filled, so values the code sets are not written
            // back.
            if(m_initing)
                return;
            QDocument* qdoc = m_docWnd.qDoc;
            qdoc->outputW = (int)ImageW.Value;
            qdoc->outputH = (int)ImageH.Value;
            // With KeepAspect on and the crop in use, the side that was not edited is recomputed
            // from m_curAspect (width over height) and is never less than 8. For example, aspect
            // 1.5 with a width of 600 gives a height of 400.
            if(KeepAspect.Checked && qdoc->docBase.useCrop != 0) {
                if(sender == ImageW)
                    qdoc->outputH = Math.Max((int)Math.Round(qdoc->outputW / m_curAspect), 8);
                else
                    qdoc->outputW = Math.Max((int)Math.Round(qdoc->outputH * m_curAspect), 8);
            }
            // Shows the adjusted other side. Setting it inside SetControlValuesFromDoc does not
            // fire this handler again, because m_initing is raised there.
            SetControlValuesFromDoc();
        }

        // The workspace's size, the crop frame's size or aspect, or a preset size
        private unsafe void OutputSizeMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            QDocument* qdoc = m_docWnd.qDoc;
            int item = OutputSizeMenu.Items.IndexOf(e.ClickedItem);
            if(item == 0) {
                // The size of the document window's primary view.
                Size displaySize = m_docWnd.PrimaryViewSize();
                qdoc->outputW = displaySize.Width;
                qdoc->outputH = displaySize.Height;
            } else if(item == 1) {
                qdoc->outputW = qdoc->docBase.cropWidth;
                qdoc->outputH = qdoc->docBase.cropHeight;
            } else if(item == 2) {
                // keep the number of pixels, at the crop frame's aspect
                qdoc->outputClipX0 = qdoc->docBase.cropUpper.x;
                // cropUpper gives the X0/Y0 clip edges and cropLower gives the X1/Y1 edges.
                qdoc->outputClipX1 = qdoc->docBase.cropLower.x;
                qdoc->outputClipY0 = qdoc->docBase.cropUpper.y;
                qdoc->outputClipY1 = qdoc->docBase.cropLower.y;
                ResetOutputAspectFromClip();
            } else {
                // "1280 x 720" splits into "1280 " and " 720", and int.Parse accepts the
                // surrounding spaces. Unlike OutputSizeValueChange, this path does not apply
                // KeepAspect.
                string[] size = e.ClickedItem.Text.Split('x');
                qdoc->outputW = int.Parse(size[0]);
                qdoc->outputH = int.Parse(size[1]);
            }
            SetControlValuesFromDoc();
        }

        // Grow or shrink the crop frame, at its aspect, to fill the workspace.
        private unsafe void FitCropFrameToWorkSpace_Click(object sender, EventArgs e) {
            QDocumentBase* doc = (QDocumentBase*)m_docWnd.qDoc;
            // Does nothing while the crop is off.
            if(doc->useCrop != 0) {
                Size displaySize = m_docWnd.PrimaryViewSize();
                // Uses the smaller of the two ratios so the frame fits within 95% of the view on
                // both axes. For example, a 1000 × 800 view and a 400 × 200 frame give min(2.375,
                // 3.8) = 2.375, which makes the frame 950 × 475.
                double scale = Math.Min(displaySize.Width * 0.95 / doc->cropWidth, displaySize.Height * 0.95 / doc->cropHeight);
                // Adding 0.5 before truncating rounds the positive sizes to the nearest pixel.
                doc->cropWidth = (int)(doc->cropWidth * scale + 0.5);
                doc->cropHeight = (int)(doc->cropHeight * scale + 0.5);
                // Keeps the frame centred on the origin: a width of 950 puts cropLower.x at 475
                // and cropUpper.x at −475.
                doc->cropLower.x = doc->cropWidth * 0.5;
                doc->cropUpper.x = -doc->cropLower.x;
                doc->cropLower.y = doc->cropHeight * 0.5;
                doc->cropUpper.y = -doc->cropLower.y;
                Module1.mce(doc->renderView, true);	// draw
                Module1.mbv(doc, QReferenceObject.QRefMessages.mjeDocCmd, 13, 0);
                // The document is marked as changed only when the frame was actually resized.
                doc->docDirtyFlag = 1;
            }
        }

        /// <summary>
        /// Asks for a file to write, of the filter's kind; null when cancelled.
        /// </summary>
        private string AskSaveFile(string filter, string folder, string name) {
            // The using block disposes the dialog once the chosen name has been read.
            using(SaveFileDialog dlg = new SaveFileDialog()) {
                dlg.Filter = filter;
                dlg.InitialDirectory = folder;
                dlg.FileName = name;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        // Render the document at the output size into an image file of the chosen format.
        private unsafe void RenderImageButton_Click(object sender, EventArgs e) {
            int format = RenderImageFormatSelect.SelectedIndex;
            // The format index picks both the dialog filter (offset by one past the AVI entry)
            // and, below, the format passed to RenderImage.
            string file = AskSaveFile(s_fileFilters[format + 1], m_renderPath, null);
            if(file != null) {
                // The next render dialog opens in this folder.
                m_renderPath = Path.GetDirectoryName(file);
                Module1.RenderImage(m_docWnd.qDoc, file, format, ImageJPGQualSlider.Value, ImageTIFLZWCheck.Checked);
                m_lastRenderedFile = file;
            }
        }

        private unsafe void Fps_ValueChanged(object sender, EventArgs e) {
            if(m_initing)
                return;
            // Stores the new rate, then refreshes the controls so the total frame count is shown
            // again.
            m_animSettings->fps = (double)Fps.Value;
            SetControlValuesFromDoc();
        }

        private unsafe void TotalTimeValueChanged(object sender, EventArgs e) {
            if(m_initing)
                return;
            // Min, Sec and Frames all go through this handler, so all three values are written
            // whichever one changed.
            m_animSettings->minutes = (int)Min.Value;
            m_animSettings->seconds = (int)Sec.Value;
            m_animSettings->frames = (int)Frames.Value;
            SetControlValuesFromDoc();
        }

        // Render the movie's frames into a movie or a numbered sequence of images.
        private unsafe void SaveMovie_Click(object sender, EventArgs e) {
            // m_fileType indexes s_fileFilters directly, with 0 for AVI. The dialog opens in the
            // folder of the last saved movie, or with no folder when none has been saved.
            string file = AskSaveFile(s_fileFilters[m_fileType], m_moviePath == null ? null : Path.GetDirectoryName(m_moviePath), null);
            if(file == null)
                return;
            m_tifLZW = TIFSeqLZWCheck.Checked;
            string movie = Module1.SaveMovie(m_docWnd.qDoc, m_animSettings, file, m_fileType, m_jpgQuality, m_tifLZW);
            // A null result from SaveMovie is reported as no AVI codec being available.
            if(movie == null) {
                MessageBox.Show(GBStringFormat.MsgFormat("No video codec is available to make an AVI movie."),
                    "Unable to Save Movie", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } else {
                // Keeps the returned path for PlayMovie_Click and for the starting folder of the
                // next save.
                m_moviePath = movie;
            }
        }

        // Open the last saved movie (or a sequence's first frame) with its viewer.
        private void PlayMovie_Click(object sender, EventArgs e) {
            // Also catches a movie that was saved and then moved or deleted.
            if(m_moviePath == null || File.Exists(m_moviePath) == false) {
                MessageBox.Show(GBStringFormat.MsgFormat("No movie has been saved yet."),
                    "Unable to Play Movie", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } else {
                Process.Start(m_moviePath);
            }
        }

        /// <summary>
        /// Lists the video codecs an AVI can be made with.
        /// </summary>
        private void BuildCodecListView() {
            ListView list = AVICodecListViewComboBox.ListView;
            // Rebuilt from scratch, so calling it again does not duplicate the rows.
            list.Items.Clear();
            // Each codec is a string array, one string per column of its row.
            foreach(string[] codec in Module1.VideoCodecs())
                list.Items.Add(new ListViewItem(codec));
        }

        private unsafe void CodecListView_SelectedIndexChanged(object sender, EventArgs e) {
            // Stores the row index as the codec, so the rows must stay in the order VideoCodecs
            // returned. With nothing selected, the codec is left as it was.
            if(AVICodecListViewComboBox.ListView.SelectedIndices.Count > 0)
                m_animSettings->codec = AVICodecListViewComboBox.ListView.SelectedIndices[0];
        }

        private unsafe void ConfigureAVICodec_Click(object sender, EventArgs e) {
            Module1.ConfigureCodec(m_animSettings);
        }

        private unsafe void VideoQualitySlider_ValueChange(object sender, EventArgs e) {
            // Unlike the other handlers, the refresh below also runs while initing. Nested inside
            // SetControlValuesFromDoc, it saves and restores m_initing around its own pass.
            if(!m_initing)
                m_animSettings->quality = VideoQualitySlider.Value;
            SetControlValuesFromDoc();
        }

        /// <summary>
        /// One row of PrimMesh subdivisions for each of the document's objects.
        /// </summary>
        public unsafe void SetExportOptionsFromDoc() {
            // Disposing a control removes it from the panel, so index 0 is always the next one and
            // the loop ends when the panel is empty.
            while(ExportLayoutPanel.Controls.Count > 0)
                ExportLayoutPanel.Controls[0].Dispose();
            List<GBObject> objects = Module1.DocumentObjects((QDocumentBase*)m_docWnd.qDoc);
            for(int i = 0; i < objects.Count; i++) {
                PolyExportControl row = new PolyExportControl();
                QObjectBlob divs = Module1.ObjectBlob(objects[i]);
                // The row keeps its object's blob so ExportDivs_Changed can write edits back to
                // it.
                row.Tag = divs;
                row.LengthDivs = divs.lengthDivs;
                row.RadiusDivs = divs.radiusDivs;
                row.ToolTip = ToolTip;
                // Objects are numbered from 1 in the tooltips.
                row.SetPicBoxToolTip("Object " + (i + 1));
                row.LengthDivsChanged += new EventHandler(ExportDivs_Changed);
                row.RadiusDivsChanged += new EventHandler(ExportDivs_Changed);
                ExportLayoutPanel.Controls.Add(row);
            }
        }

        private void ExportDivs_Changed(object sender, EventArgs e) {
            // The field writes through the cast compile only because QObjectBlob is a class. They
            // change the same object that was stored in Tag when the row was made.
            PolyExportControl row = (PolyExportControl)sender;
            ((QObjectBlob)row.Tag).lengthDivs = row.LengthDivs;
            ((QObjectBlob)row.Tag).radiusDivs = row.RadiusDivs;
        }

        // Low, medium or high subdivisions for all
        private unsafe void ExportPresetsStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            // Each preset item's Tag holds its preset number as a string.
            Module1.SetExportPreset((QDocumentBase*)m_docWnd.qDoc, int.Parse((string)e.ClickedItem.Tag));
            // Rebuilds the rows so they show the preset's subdivisions.
            SetExportOptionsFromDoc();
        }

        private unsafe void ExportOBJ_MouseClick(object sender, MouseEventArgs e) {
            // Shares m_exportPath and m_exportName with the UniMesh export, so both exports start
            // from the last OBJ saved.
            string file = AskSaveFile("Wavefront OBJ (*.obj)|*.obj", m_exportPath, m_exportName);
            if(file != null) {
                m_exportPath = Path.GetDirectoryName(file);
                m_exportName = Path.GetFileName(file);
                Module1.WriteOBJ((QDocumentBase*)m_docWnd.qDoc, file, OBJGrouping, OBJNorms, 0);
            }
        }

        // start UniMesh settings

        /// <summary>
        /// Remakes the UniMesh preview, when it is shown, after a setting changed.
        /// </summary>
        private unsafe void UpdateCurrentUmp() {
            // With the preview off, the settings are still stored but nothing is rebuilt or drawn.
            if(PreviewCheck.Checked) {
                QRenderView* view = m_docWnd.qDoc->renderView;
                // The number returned by MakeUniMesh is shown as the polygon count.
                PolygonsLabel.Text = "Polygons: " + Module1.MakeUniMesh(view);
                Module1.mce(view, true);	// draw
            }
        }

        // Slider places 0..120 give 24 to 1536 rows, doubling every 20.
        private static int Divisions(int density) {
            // Slider place 10 gives 24 × 2^0.5 ≈ 33.94, which rounds to 34.
            return (int)Math.Round(24 * Math.Pow(2, density / 20.0));
        }

        private static void SetSlider(TrackBar slider, int value) {
            // Clamps because the stored value may be outside the slider's range, and a TrackBar
            // throws when given such a Value.
            slider.Value = Math.Min(Math.Max(value, slider.Minimum), slider.Maximum);
        }

        /// <summary>
        /// Shows the view's UniMesh settings; resetGroup goes back to the first settings group.
        /// </summary>
        private unsafe void SetUniMeshValuesFromDoc(bool resetGroup) {
            // While suppressUMeshDlgUpdate is set, the controls are not refreshed at all.
            if(suppressUMeshDlgUpdate)
                return;
            QRenderView* view = m_docWnd.qDoc->renderView;
            // um points into the view's own settings, the same place the handlers below write to.
            QUniMeshSettings* um = &view->d.doc;
            // Only InitControls passes true here; the handlers keep the selected group.
            if(resetGroup && !suppressGroupReset)
                settingsGroupPopup.SelectedIndex = 0;
            useGroupSettingsCheck.Enabled = settingsGroupPopup.SelectedIndex > 0;
            useGroupSettingsCheck.Checked = um->useGroupSettings != 0;
            mirrorXcheck.Checked = (view->meshFlags & 0x10000) != 0;
            dontUnifyCheck.Checked = (um->womFlags & 0x40000) != 0;
            DensityTypeDropDown.SelectedIndex = um->densityType;
            SetSlider(DensitySlider, um->density);
            DensityNumLabel.Text = Divisions(DensitySlider.Value).ToString();
            SetSlider(DensityMinSlider, um->minDensity);
            DensityMinNumLabel.Text = Divisions(DensityMinSlider.Value).ToString();
            KeyNumLabel.Text = um->keyObject.ToString();
            variDensCheck.Enabled = um->keyObject != 0;
            variDensCheck.Checked = um->variableDensity != 0;
            // wmType 3 selects "Cubes". Any other type uses wmType + wmVertsPerFace as the index,
            // which must land in 0..3.
            meshTypeDropDown.SelectedIndex = um->wmType == 3 ? 3 : um->wmType + um->wmVertsPerFace;
            // longQuadMax 1 puts the slider at 20 and shows "Max". 0 gives −1, which is clamped to
            // the minimum, and shows "Off". Any other n puts the slider at n − 1, so 5 shows at 4
            // with the label "5".
            SetSlider(longQuadSlider, view->longQuadMax == 1 ? 20 : view->longQuadMax - 1);
            longQuadsNum.Text = view->longQuadMax == 0 ? "Off" : view->longQuadMax == 1 ? "Max" : view->longQuadMax.ToString();
            SetSlider(SeamRowsSlider, um->seamRows);
            SeamRowsNumLabel.Text = SeamRowsSlider.Value.ToString();
            SetSlider(SeamWidthSlider, um->seamWidth);
            SeamWidthNumLabel.Text = SeamWidthSlider.Value.ToString();
            // The width is counted in steps of 0.05, so 0.35 puts the slider at 7.
            SetSlider(CreaseWidthSlider, (int)Math.Round(view->edgeCreaseWidth / 0.05));
            // The label is five times the slider, less 100 when bit 0x1 is set: slider 7 shows 35,
            // or −65 with the bit set. The same bit drives seamSmoothCheck below.
            CreaseWidthNumLabel.Text = (CreaseWidthSlider.Value * 5 - ((view->meshFlags & 0x1) != 0 ? 100 : 0)).ToString();
            CreaseWidthSlider.Enabled = (view->meshFlags & 4) == 0;
            SetSlider(HiCapSlider, um->hiCap);
            HiCapNumLabel.Text = HiCapSlider.Value.ToString();
            // The chained assignment gives Enabled and Checked the same value.
            seamSmoothCheck.Checked = seamSmoothSlider.Enabled = (view->meshFlags & 0x1) != 0;
            SetSlider(seamSmoothSlider, um->seamSmooth);
            seamSmoothNumLabel.Text = seamSmoothSlider.Value.ToString();
            // Bits 1 and 2 give an index from 0 to 3, one for each of the four entries.
            borderSmoothDropDown.SelectedIndex = (view->meshFlags >> 1) & 3;
            borderSmoothSlider.Enabled = (view->meshFlags & 2) != 0;
            SetSlider(borderSmoothSlider, um->borderSmooth);
            borderSmoothNumLabel.Text = borderSmoothSlider.Value.ToString();
            // Bits 3 and 4 each add one, giving 0, 1 or 2 for the three entries.
            sharedRemovalDropDown.SelectedIndex = ((view->meshFlags >> 3) & 1) + ((view->meshFlags >> 4) & 1);
            SetSlider(cubeSizeSlider, um->cubeSize);
            // The slider counts hundredths: 150 shows "1.50".
            cubeSizeNumLabel.Text = (cubeSizeSlider.Value * 0.01).ToString("0.00");
            surfaceRowCheck.Checked = um->surfaceRow != 0;

            PreviewStyleDropDown.SelectedIndex = view->shadingType;
            GroupPatchRadio.Checked = (um->womFlags & 0x100) != 0;
            GroupObjectRadio.Checked = (um->womFlags & 0x200) != 0;
            GroupGrobRadio.Checked = (um->womFlags & 0x400) != 0;
            AllSeamsRadio.Checked = (um->womFlags & 0x800) != 0;
            // The tests run in order: 0x100000 gives 1, both bits of 0x30000 give 3, 0x10000 alone
            // gives 2, and anything else, including 0x20000 alone, gives 0.
            uvTypeDropDown.SelectedIndex = (um->womFlags & 0x100000) != 0 ? 1 : (um->womFlags & 0x30000) == 0x30000 ? 3 : (um->womFlags & 0x10000) != 0 ? 2 : 0;
            // Disabled while the map type is 1, the "Bitmap" entry of vertexMapOutPopup.
            uvTypeDropDown.Enabled = view->mapType != 1;
            dontCenterCheck.Checked = (um->womFlags & 0x80000) != 0;
            vertexMapOutPopup.SelectedIndex = view->mapType;
            SetSlider(creaseRadiusSlider, um->creaseRadius);
            creaseRadiusNum.Text = (creaseRadiusSlider.Value * 0.01).ToString("0.00");
            SetSlider(riseSteepnessSlider, um->riseSteepness);
            riseSteepnessNum.Text = (riseSteepnessSlider.Value * 0.01).ToString("0.00");
            // a row offset was picked below 24, an offset above
            if(view->oddFieldOffset > 0) {
                // Converts a row offset to slider steps of division/24 rows each, rounded to the
                // nearest step, with a division of at least 1 so it never divides by zero. For
                // example, 2 rows with a division of 48 gives (48 + 24) / 48 = 1, so the slider is
                // at 23.
                SetSlider(fieldOffsetSlider, 24 - (view->oddFieldOffset * 24 + um->division / 2) / Math.Max(um->division, 1));
                fieldOffsetNum.Text = "-" + view->oddFieldOffset + " rows";
            } else {
                // A fractional offset of 0.10 puts the slider at 34.
                SetSlider(fieldOffsetSlider, 24 + (int)Math.Round(view->fieldOffsetSlider * 100));
                fieldOffsetNum.Text = view->fieldOffsetSlider.ToString("0.00");
            }
            bitmapSizePopup.SelectedIndex = um->bitmapSize;
            // The index combines two Module1 values: the file type times two, plus bitmapValBits.
            bitmapFileTypePopup.SelectedIndex = Module1.bitMapFileType * 2 + Module1.bitmapValBits;
            SetSlider(bitmapQualitySlider, um->bitmapQuality);
            bitmapQualityNum.Text = bitmapQualitySlider.Value.ToString();
        }

        private void settingsGroupPopup_SelectionChangeCommitted(object sender, EventArgs e) {
            // Passes false so the group just chosen stays selected.
            SetUniMeshValuesFromDoc(false);
        }

        private unsafe void useGroupSettingsCheck_Click(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.useGroupSettings = useGroupSettingsCheck.Checked ? 1 : 0;
            UpdateCurrentUmp();
        }

        private unsafe void copySetttingsButton_Click(object sender, EventArgs e) {
            // Only copies, so neither the controls nor the preview need refreshing.
            Module1.CopyUniMeshSettings(m_docWnd.qDoc->renderView);
        }

        private unsafe void pasteSettingsButton_Click(object sender, EventArgs e) {
            Module1.PasteUniMeshSettings(m_docWnd.qDoc->renderView);
            // Refreshes the controls before remaking the preview, so both show the pasted
            // settings.
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        // Take the UniMesh settings of a saved document.
        private unsafe void loadSettingsButton_Click(object sender, EventArgs e) {
            using(OpenFileDialog dlg = new OpenFileDialog()) {
                dlg.Filter = "Grobot Document (*.gbr)|*.gbr";
                if(dlg.ShowDialog(this) == DialogResult.OK) {
                    Module1.LoadUniMeshSettings(m_docWnd.qDoc->renderView, dlg.FileName);
                    SetUniMeshValuesFromDoc(false);
                    UpdateCurrentUmp();
                }
            }
        }

        private unsafe void DensityTypeDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.densityType = DensityTypeDropDown.SelectedIndex;
            UpdateCurrentUmp();
        }

        private unsafe void DensitySlider_Scroll(object sender, EventArgs e) {
            QUniMeshSettings* um = &m_docWnd.qDoc->renderView->d.doc;
            um->density = DensitySlider.Value;
            // Stores both the slider place and its row count: place 40 gives a division of 96.
            um->division = Divisions(DensitySlider.Value);
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void DensityMinSlider_Scroll(object sender, EventArgs e) {
            // Only the slider place is stored; the label converts it with Divisions.
            m_docWnd.qDoc->renderView->d.doc.minDensity = DensityMinSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        // The selected object keys the variable density.
        private unsafe void KeyObjectButton_Click(object sender, EventArgs e) {
            // Refreshing shows the new key object's number and enables variDensCheck when there is
            // one.
            Module1.SetKeyObject(m_docWnd.qDoc->renderView);
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void variDensCheck_Click(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.variableDensity = variDensCheck.Checked ? 1 : 0;
            UpdateCurrentUmp();
        }

        private unsafe void SeamRowsSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.seamRows = SeamRowsSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void SeamWidthSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.seamWidth = SeamWidthSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void HiCapSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.hiCap = HiCapSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void surfaceRowCheck_Click(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.surfaceRow = surfaceRowCheck.Checked ? 1 : 0;
            UpdateCurrentUmp();
        }

        private unsafe void seamSmoothSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.seamSmooth = seamSmoothSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void borderSmoothSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.borderSmooth = borderSmoothSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void cubeSizeSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.cubeSize = cubeSizeSlider.Value;
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void creaseRadiusSlider_Scroll(object sender, EventArgs e) {
            // This handler, riseSteepnessSlider_Scroll and bitmapQualitySlider_Scroll store the
            // value and refresh the labels but do not remake the preview.
            m_docWnd.qDoc->renderView->d.doc.creaseRadius = creaseRadiusSlider.Value;
            SetUniMeshValuesFromDoc(false);
        }

        private unsafe void riseSteepnessSlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.riseSteepness = riseSteepnessSlider.Value;
            SetUniMeshValuesFromDoc(false);
        }

        private unsafe void bitmapSizePopup_SelectionChangeCommitted(object sender, EventArgs e) {
            // The value is stored without any refresh.
            m_docWnd.qDoc->renderView->d.doc.bitmapSize = bitmapSizePopup.SelectedIndex;
        }

        private unsafe void bitmapQualitySlider_Scroll(object sender, EventArgs e) {
            m_docWnd.qDoc->renderView->d.doc.bitmapQuality = bitmapQualitySlider.Value;
            SetUniMeshValuesFromDoc(false);
        }

        // Preview the UniMesh in the view, first saving the document in TestMeshGBR when asked.
        private unsafe void PreviewCheck_Click(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            // The document is saved only when the preview is being switched on and automatic
            // saving is checked. Names come from the current date and time, year first, so they
            // sort in the order they were saved.
            if(PreviewCheck.Checked && autoFileSaveCheck.Checked) {
                string folder = Path.Combine(Module1.DataFolder(m_docWnd.qPrefs), "TestMeshGBR");
                // Does nothing if the folder already exists.
                Directory.CreateDirectory(folder);
                Module1.SaveDocument(view->doc, Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".gbr"));
            }
            UpdateCurrentUmp();
            // The view is drawn either way, so switching the preview off also redraws it.
            Module1.mce(view, true);	// draw
        }

        private unsafe void UniObjRefreshButton_Click(object sender, EventArgs e) {
            // Rebuilds the mesh whether or not the preview is shown, and does not draw.
            PolygonsLabel.Text = "Polygons: " + Module1.MakeUniMesh(m_docWnd.qDoc->renderView);
        }

        private unsafe void UniObjExportButton_Click(object sender, EventArgs e) {
            string file = AskSaveFile("Wavefront OBJ (*.obj)|*.obj", m_exportPath, m_exportName);
            if(file != null) {
                m_exportPath = Path.GetDirectoryName(file);
                m_exportName = Path.GetFileName(file);
                // Exports the UniMesh of the current render view, not the per-object meshes that
                // ExportOBJ_MouseClick writes.
                Module1.ExportUniMesh(m_docWnd.qDoc->renderView, file);
            }
        }

        // end UniMesh settings
	}
}
