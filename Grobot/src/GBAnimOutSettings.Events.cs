/*
 * Event handlers for an animation-output settings form that write each control's value straight
 * into the native document reached through m_docWnd.qDoc and its renderView, or into form fields
 * such as m_fileType, m_jpgQuality and m_curAspect. Most handlers then refresh the form through
 * SetControlValuesFromDoc, SetExportOptionsFromDoc, SetUniMeshValuesFromDoc or UpdateCurrentUmp,
 * or ask the view to redraw. The crop handlers work as a pair: UseCropCheck_Click flips
 * doc->useCrop and, when crop turns on, calls ClipFromDisplay and then
 * FitCropSceneToWorkspace_Click, which acts only while useCrop is nonzero. The mesh-quality
 * handlers pack their choices into the meshFlags and womFlags bit fields, clearing a field's bits
 * before setting them. A user close only hides the form, so its state survives until Dispose.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using SharpLibrary.WinControls;
using System.Drawing.Drawing2D;
using System.Media;


namespace Grobot {
	public partial class GBAnimOutSettings : Form {

		private unsafe void GBAnimOutSettings_Load(object sender, EventArgs e) {
			WallpaperAlignmentDropDown.SelectedIndex = 0;   // align centered
		}

        private void OKButton_Click(object sender, EventArgs e) {
        }

        private void tabPage3_Click(object sender, EventArgs e) {
        }

		/// <summary>
		/// Just hide this window when the user tries to close it.
		/// </summary>
		private void GBAnimOutSettings_FormClosing(object sender, FormClosingEventArgs e) {
			// Cancelling the user's close keeps the form and its control state alive so the owner
			// can show it again; only Dispose tears it down. Any other close goes through.
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true; // cancel closing
				this.Hide();
			}
		}


        // Bring up the FPS preset menu
        private void FpsPresets_MouseDown(object sender, MouseEventArgs e) {
            // Anchoring at (0, Height) in the button's coordinates drops the menu just below the
            // button instead of over it.
            Point location = new Point(0, FPSPresets.Height);
            FpsPresetsMenu.Show(FPSPresets, location);
        }
        // Set the FPS
        private void FpsPresetsMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            // Convert.ToDecimal parses the clicked item's text, so every preset item's text must
            // be a number, for example "29.97" becomes 29.97m; a non-numeric item throws
            // FormatException.
            decimal fps = Convert.ToDecimal(e.ClickedItem.Text);
            Fps.Value = fps;
        }


        // Bring up the framing settings menu
        private void OutputSizePresets_MouseDown(object sender, MouseEventArgs e) {
            // Same anchoring as the FPS presets: the menu opens directly under the button.
            Point location = new Point(0, OutputSizePresets.Height);
            OutputSizeMenu.Show(OutputSizePresets, location);
        }


        /// <summary>
        /// Fits the crop frame into the view. Nothing happens unless the document has crop enabled.
        /// The crop size in pixels is taken from the crop corners, and the zoom is picked so the
        /// whole frame fills 95% of the view on its tighter axis. UseCropCheck_Click also calls
        /// this with a null EventArgs, which works because neither argument is read.
        /// </summary>
        private unsafe void FitCropSceneToWorkspace_Click(object sender, EventArgs e) {	
			// Every field below is read and written directly in the native document through this
			// pointer, so changes take effect without any copy-back step.
			QDocumentBase* doc = (QDocumentBase*) m_docWnd.qDoc;
			int docWidth, docHeight;
			Size displaySize = new Size();

			// With crop off there is no frame to fit, so zoom, pan and the aspect label are left
			// unchanged.
			if(doc->useCrop != 0) {
				// set doc zoom and pan to fit
				double dw = doc->cropLower.x - doc->cropUpper.x;
				// Adding or subtracting 0.5 before the int cast (which truncates toward zero)
				// rounds half away from zero: 639.5 gives 640, and -2.6 gives -3.1, which
				// truncates to -3.
				if(dw >= 0)
					docWidth = (int)(dw + 0.5);
				else
					docWidth = (int)(dw - 0.5);

				// Height is rounded the same way as width.
				double dh = doc->cropLower.y - doc->cropUpper.y;
				if(dh >= 0)
					docHeight = (int)(dh + 0.5);
				else
					docHeight = (int)(dh - 0.5);

				// set doc zoom and pan to fit
				displaySize = m_docWnd.PrimaryViewSize();
				double dzoom;
				// Comparing the two ratios picks the smaller one, so the frame fits on both axes.
				// Example: a 1000x600 view and an 800x400 crop give 950/800 = 1.1875 and 570/400 =
				// 1.425; the first is not greater, so dzoom = 1.1875.
				if(displaySize.Width * 0.95 / docWidth > displaySize.Height * 0.95 / docHeight)
					dzoom = displaySize.Height * 0.95 / docHeight;	// narrow
				else
					dzoom = displaySize.Width * 0.95 / docWidth;	// flat
				
				// Zoom and centering are applied before the draw call, so the redraw shows the new
				// framing.
				Module1.mcd(doc->renderView, dzoom);	// zoom
				Module1.mcf(doc->renderView, true, 0.0);	// center
				Module1.mcg(doc->renderView, true);
				Module1.mce(doc->renderView, true);	// draw
                // The label uses cropWidth and cropHeight, not the rounded docWidth and docHeight
                // above. For example, 1920/1080 shows "1.78".
                AspectRatioString.Text = ((double)doc->cropWidth / doc->cropHeight).ToString("F2");
                // This is the same notification UseCropCheck_Click sends after a crop change;
                // docDirtyFlag is then set so the document records the change.
                Module1.mbv(doc, QReferenceObject.QRefMessages.mjeDocCmd, 13, 0);
				doc->docDirtyFlag = 1;
			}
		}

        /// <summary>
        /// The format list order must match the CodecTabs order. The same index is kept in
        /// m_fileType, which JPEGSeqQualitySlider_ValueChange tests for 2.
        /// </summary>
        private void MovieFormatSelect_SelectionChangeCommitted(object sender, EventArgs e) {
            CodecTabs.SelectedTabIndex = MovieFormatSelect.SelectedIndex;
            m_fileType = MovieFormatSelect.SelectedIndex;
        }

        private void KeyFrameEvery_ValueChanged(object sender, EventArgs e) {
        }

        private void DataRate_ValueChanged(object sender, EventArgs e) {
        }

        /// <summary>
        /// Only the selected index is kept; AlphaCompositeModeIndex holds the position in the list,
        /// not a decoded mode.
        /// </summary>
        private void AlphaSelect_SelectionChangeCommitted(object sender, EventArgs e) {
            AlphaCompositeModeIndex = AlphaSelect.SelectedIndex;
        }


        private void JPEGSeqQualitySlider_ValueChange(object sender, EventArgs e) {
            // The slider's value is recorded only while the chosen movie format index is 2. With
            // other formats the move is ignored, but the controls are still refreshed.
            if(m_fileType == 2) {
                m_jpgQuality = JPEGSeqQualitySlider.Value;
            }
            SetControlValuesFromDoc();
		}

        // This trims the current rendering to the current crop frame.
        private unsafe void UseCropCheck_Click(object sender, EventArgs e) {
            QDocumentBase* doc = (QDocumentBase*)m_docWnd.qDoc;
            // The old state is captured before it is overwritten, so the branches below can tell
            // off-to-on from on-to-off, and both from a click that changed nothing.
            bool useCropWas = doc->useCrop != 0;
            Size displaySize = m_docWnd.PrimaryViewSize();
            // The checkbox state is stored as byte 1 or 0 in the native field that
            // FitCropSceneToWorkspace_Click tests.
            doc->useCrop = (byte)(UseCropCheck.Checked ? 1 : 0);
            ShowCrop.Enabled = UseCropCheck.Checked;

            // Turning crop on starts a fresh frame: the crop overlay is shown, the crop is taken
            // from the display, and then the view is fitted. The fit must come after useCrop is
            // set to 1, or its guard would skip it.
            if(doc->useCrop != 0 && useCropWas != (doc->useCrop != 0)) {
                // set doc cropping/framing fresh
                m_docWnd.m_showCrop = true;
                ShowCrop.Checked = true;

                ClipFromDisplay();
                FitCropSceneToWorkspace_Click(this, null);
            } else if(doc->useCrop == 0 && useCropWas) {
                // Turning crop off resets the crop size to the current view size. For example, a
                // 1280x720 view makes the aspect below 1.78.
                doc->cropWidth = displaySize.Width;
                doc->cropHeight = displaySize.Height;
                Module1.mcf(m_docWnd.qView , false, 0.0);	// center
                Module1.mcg(doc->renderView, true);
                Module1.mce(doc->renderView, true);	// draw
                SetControlValuesFromDoc();

                Module1.mbv(doc, QReferenceObject.QRefMessages.mjeDocCmd, 13, 0);
                doc->docDirtyFlag = 1;
            }
            else
                Module1.mce(doc->renderView, true);	// draw

            // These two size presets and KeepAspect are usable only while crop is on. They are
            // re-enabled or disabled on every click, whichever branch ran.
            OutputSizeMenu.Items[1].Enabled = 
                doc->useCrop != 0;
            OutputSizeMenu.Items[2].Enabled = 
                doc->useCrop != 0;
            KeepAspect.Enabled = doc->useCrop != 0;

            // Both operands are converted to double before dividing, so a zero cropHeight yields
            // Infinity or NaN rather than an exception.
            double aspect = (double)doc->cropWidth / doc->cropHeight;
            m_curAspect = aspect;
            
            // handle the new aspect
		    AspectRatioString.Text = aspect.ToString("F2");
        }
        private unsafe void ShowCrop_Click(object sender, EventArgs e) {
            // The overlay flag lives on the document window, and the redraw below makes the change
            // visible at once.
            m_docWnd.m_showCrop = ShowCrop.Checked;
            Module1.mce(m_docWnd.qDoc->renderView, true);	// draw
        }

        private void RenderImageFormatSelect_SelectionChangeCommitted(object sender, EventArgs e) {
            // The image format list order must match the order of the option tabs.
            tabImageFormatOptions.SelectedTabIndex = RenderImageFormatSelect.SelectedIndex;
        }
        private void ImageJPGQualSlider_ValueChange(object sender, EventArgs e) {
            SetControlValuesFromDoc();
        }

        // This is to rebuild the AVI codec list only when we go to drop it down
        // this happens rarely so it is much faster than rebuilding it every
        // time a control changes.
        private void AVICodecListViewComboBox_Enter(object sender, EventArgs e) {
            // The list is rebuilt only when it is flagged stale and the box actually has focus.
            // Clearing the flag afterwards makes later entries skip the rebuild until something
            // marks it invalid again.
            if(m_codecListInvalid && AVICodecListViewComboBox.Focused) {
                BuildCodecListView();
                m_codecListInvalid = false;
            }
        }

        private void KeepAspect_CheckedChanged(object sender, EventArgs e) {
        }

        // 3D/4D divs +/- buttons
        private unsafe void IncreaseExportDivs_MouseClick(object sender, MouseEventArgs e) {
            // The factors 1.5 and 0.6667 are near reciprocals (1.5 × 0.6667 ≈ 1.00005), so one
            // increase followed by one decrease returns close to the starting value.
            // SetExportOptionsFromDoc then shows the result.
            Module1.hal((QDocumentBase*)m_docWnd.qDoc, 1.5f);
            SetExportOptionsFromDoc();
        }

        private unsafe void DecreaseExportDivs_MouseClick(object sender, MouseEventArgs e) {
            Module1.hal((QDocumentBase*)m_docWnd.qDoc, 0.6667f);
            SetExportOptionsFromDoc();  
        }

        // Bring up the export parameter preset menu
        private void ExportPresetsButton_MouseClick(object sender, MouseEventArgs e) {
            // Anchored below the button, like the other preset menus.
            Point location = new Point(0, ExportPresetsButton.Height);
            ExportPresetsStrip.Show(ExportPresetsButton, location);
        }


        // Set the last rendered BMP image as the desktop image.
        private void MakeWallpaper_Click(object sender, EventArgs e) {
            // Three checks must pass: a non-empty path, an existing file, and a ".bmp" extension
            // compared case-insensitively through ToLower. "frame.BMP" passes; "frame.png" or a
            // deleted file shows the error.
            if(string.IsNullOrEmpty(m_lastRenderedFile) ||
                File.Exists(m_lastRenderedFile) == false ||
                Path.GetExtension(m_lastRenderedFile).ToLower().CompareTo(".bmp") != 0) {
                MessageBox.Show(GBStringFormat.MsgFormat("The last rendered image file does not exist, or it was not a Windows BMP file."),
                    "Unable to set Desktop Image", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            } else {
                // The alignment drop-down's index is passed through unchanged; load time sets it
                // to 0.
                Module1.fnu(m_lastRenderedFile, WallpaperAlignmentDropDown.SelectedIndex);
            }
        }

        // Export parameter enabling and disabling logic
        private void KeyFrameEveryCheck_CheckedChanged(object sender, EventArgs e) {
            // The value box is editable only while its checkbox is ticked.
            KeyFrameEvery.Enabled = KeyFrameEveryCheck.Checked;
        }

        private void DataRateCheck_CheckedChanged(object sender, EventArgs e) {
            // Same enabling rule as KeyFrameEvery.
            DataRate.Enabled = DataRateCheck.Checked;
        }

        private void ShowTemporalDlg_Click(object sender, EventArgs e) {
            // A hidden dialog is shown with the document window as its owner; one that is already
            // visible is only brought forward.
            if (!m_docWnd.TemporalSettingsDlg.Visible) {
                m_docWnd.TemporalSettingsDlg.Show(m_docWnd);
            } else {
                m_docWnd.TemporalSettingsDlg.BringToFront();
            }
         }

        // start mesh quality controls insert

        private unsafe void CreaseWidthSlider_Scroll(object sender, EventArgs e) {
            int width;
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                // The label shows Value*5, less 100 when meshFlags bit 0x1 is set: Value 30 shows
                // 150, or 50 with that bit on. The stored width ignores the bit: 30 × 0.05 = 1.5.
                // seamSmoothCheck_Click repeats this label logic.
                width = CreaseWidthSlider.Value * 5;
                if((view->meshFlags & 0x1) != 0) {
                    width -= 100;
                }
                CreaseWidthNumLabel.Text = width.ToString();
                view->edgeCreaseWidth = (float)(CreaseWidthSlider.Value * 0.05);
                UpdateCurrentUmp();
            }
        }

        /// <summary>
        /// The four smoothing-group radio handlers all rebuild bits 0x100 to 0x800 from the Checked
        /// state of every radio. The result is the same whichever radio fires, and a radio that
        /// became unchecked has its bit cleared.
        /// </summary>
        private unsafe void GroupPatchRadio_Click(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                if(GroupPatchRadio.Checked)
                    view->d.doc.womFlags |= 0x100; // NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x100;

                if(GroupObjectRadio.Checked)
                    view->d.doc.womFlags |= 0x200; // ONE NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x200;
                if(GroupGrobRadio.Checked)
                    view->d.doc.womFlags |= 0x400; // EACH GRAPHIC OBJECT ONE SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x400;

                if(AllSeamsRadio.Checked)
                    view->d.doc.womFlags |= 0x800; // ONE NON-ZERO SMOOTH GROUP THROUGHOUT SURFACE
                else
                    view->d.doc.womFlags &= ~0x800;
            }
        }

        /// <summary>
        /// Same rebuild as GroupPatchRadio_Click.
        /// </summary>
        private unsafe void GroupObjectRadio_Click(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                if(GroupPatchRadio.Checked)
                    view->d.doc.womFlags |= 0x100; // NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x100;

                if(GroupObjectRadio.Checked)
                    view->d.doc.womFlags |= 0x200; // ONE NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x200;
                if(GroupGrobRadio.Checked)
                    view->d.doc.womFlags |= 0x400; // EACH GRAPHIC OBJECT ONE SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x400;

                if(AllSeamsRadio.Checked)
                    view->d.doc.womFlags |= 0x800; // ONE NON-ZERO SMOOTH GROUP THROUGHOUT SURFACE
                else
                    view->d.doc.womFlags &= ~0x800;
            }
        }

        /// <summary>
        /// Same rebuild as GroupPatchRadio_Click.
        /// </summary>
        private unsafe void GroupGrobRadio_Click(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                if(GroupPatchRadio.Checked)
                    view->d.doc.womFlags |= 0x100; // NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x100;

                if(GroupObjectRadio.Checked)
                    view->d.doc.womFlags |= 0x200; // ONE NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x200;
                if(GroupGrobRadio.Checked)
                    view->d.doc.womFlags |= 0x400; // EACH GRAPHIC OBJECT ONE SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x400;

                if(AllSeamsRadio.Checked)
                    view->d.doc.womFlags |= 0x800; // ONE NON-ZERO SMOOTH GROUP THROUGHOUT SURFACE
                else
                    view->d.doc.womFlags &= ~0x800;
            }
        }

        /// <summary>
        /// Same rebuild as GroupPatchRadio_Click.
        /// </summary>
        private unsafe void AllSeamsRadio_Click(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                if(GroupPatchRadio.Checked)
                    view->d.doc.womFlags |= 0x100; // NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x100;

                if(GroupObjectRadio.Checked)
                    view->d.doc.womFlags |= 0x200; // ONE NON-ZERO SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x200;
                if(GroupGrobRadio.Checked)
                    view->d.doc.womFlags |= 0x400; // EACH GRAPHIC OBJECT ONE SMOOTH GROUP
                else
                    view->d.doc.womFlags &= ~0x400;

                if(AllSeamsRadio.Checked)
                    view->d.doc.womFlags |= 0x800; // ONE NON-ZERO SMOOTH GROUP THROUGHOUT SURFACE
                else
                    view->d.doc.womFlags &= ~0x800;
            }
        }

        private unsafe void dontUnifyCheck_Click(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            // Toggles bit 0x40000, then refreshes the mesh controls from the document.
            if(dontUnifyCheck.Checked)
                view->d.doc.womFlags |= 0x40000;
            else
                view->d.doc.womFlags &= ~0x40000;
            SetUniMeshValuesFromDoc(false);
        }

        private unsafe void PreviewStyleDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            // The list index is stored directly as shadingType, so the list order must match the
            // native values.
            view->shadingType = PreviewStyleDropDown.SelectedIndex;
            Module1.mcj(view, true);
            Module1.mce(view, true);	// draw
        }

        private unsafe void seamSmoothCheck_Click(object sender, EventArgs e) {
            unsafe {
                var view = m_docWnd.qDoc->renderView;
                // Bit 0x1 also shifts the crease-width label by -100, so the label is recomputed
                // here as well as in CreaseWidthSlider_Scroll.
                if(seamSmoothCheck.Checked) {
                    view->meshFlags |= 0x1;
                    seamSmoothSlider.Enabled = true;
                } else {
                    view->meshFlags &= ~0x1;
                    seamSmoothSlider.Enabled = false;
                }
                int width = CreaseWidthSlider.Value * 5;
                if((view->meshFlags & 0x1) != 0) {
                    width -= 100;
                }
                CreaseWidthNumLabel.Text = width.ToString();
                UpdateCurrentUmp();
            }
        }

        private unsafe void borderSmoothDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            unsafe {
                var view = m_docWnd.qDoc->renderView;
                int selected = borderSmoothDropDown.SelectedIndex;
                // Bits 2 and 4 (mask 6) are replaced by index × 2: index 0 gives 0, 1 gives 2, 2
                // gives 4 and 3 gives 6. The index must stay within 0..3, since larger values
                // carry past the mask.
                view->meshFlags = (view->meshFlags & ~6) + selected * 2;
                // The border slider is enabled for indexes 1 and 3 (bit 2 set). The crease slider
                // is disabled for indexes 2 and 3 (bit 4 set).
                borderSmoothSlider.Enabled = 0 != (view->meshFlags & 2);
                CreaseWidthSlider.Enabled = 0 == ((view->meshFlags >> 2) & 1);
                UpdateCurrentUmp();
            }
        }

        private unsafe void sharedRemovalDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            unsafe {
                var view = m_docWnd.qDoc->renderView;
                int selected = sharedRemovalDropDown.SelectedIndex;
                int val;
                // Maps the index onto bits 8 and 16: 0 gives 0, 1 gives 8, and 2 or any other
                // index, including -1, gives 24.
                switch(selected) {
                    case 0:
                        val = 0;
                        break;
                    case 1:
                        val = 8;
                        break;
                    case 2:
                    default:
                        val = 8
                            | 16;
                        break;
                }
                // Clearing the masked bits first makes the addition act like a bitwise OR.
                view->meshFlags = (view->meshFlags & ~24) + val;
                UpdateCurrentUmp();
            }
        }

        private unsafe void dontCenterCheck_Click(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                // Toggles bit 0x80000 without any refresh or redraw.
                if(dontCenterCheck.Checked)
                    view->d.doc.womFlags |= 0x80000;
                else
                    view->d.doc.womFlags &= ~0x80000;
            }
        }

        private unsafe void uvTypeDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            unsafe {
                QRenderView* view = m_docWnd.qDoc->renderView;
                int selected = uvTypeDropDown.SelectedIndex;
                // Both UV bit groups are cleared first, so the choices exclude each other. Index 1
                // then sets 0x100000, 2 sets 0x10000, and 3 sets 0x30000; index 0 or any other
                // leaves all of them clear.
                view->d.doc.womFlags &= ~(0x30000
                    | 0x100000);
                int womFlags = view->d.doc.womFlags;
                if(1 == selected)
                    view->d.doc.womFlags = womFlags | 0x100000;
                else if(2 == selected)
                    view->d.doc.womFlags = womFlags | 0x10000;
                else if(3 == selected)
                    view->d.doc.womFlags = womFlags | 0x30000;
            }
        }

        private void adjustAllObjCheck_Click(object sender, EventArgs e) {
            // Only the controls are refreshed; no document field is changed here.
            SetUniMeshValuesFromDoc(false);
        }

        private unsafe void vertexMapOutPopup_SelectionChangeCommitted(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            int selected = vertexMapOutPopup.SelectedIndex;
            view->mapType = selected;
            // Map type 1 locks the UV choice at index 1 and writes the same bits
            // uvTypeDropDown_SelectionChangeCommitted writes for that index. Other map types
            // unlock the list but leave its bits as they were.
            if(1 == selected) {
                uvTypeDropDown.Enabled = false;
                uvTypeDropDown.SelectedIndex = 1;
                view->d.doc.womFlags &= ~0x30000;
                view->d.doc.womFlags |= 0x100000;
            }
            else {
                uvTypeDropDown.Enabled = true;
            }
        }


        private unsafe void fieldOffsetSlider_Scroll(object sender, EventArgs e) {
            var view = m_docWnd.qDoc->renderView;
            // actually sets a float used at runtime
            view->fieldOffsetSlider = (float)((fieldOffsetSlider.Value - 24) * .01);
            view->fieldOffsetSlider = (0.0f < view->fieldOffsetSlider) ? view->fieldOffsetSlider : 0.0f;
            // Below the centre, the row count grows as 24 − Value, and is clamped to 0 above it.
            int gridRow = (24 - fieldOffsetSlider.Value);
            gridRow = (0 < gridRow) ? gridRow : 0;
            // sets an array index
            int topRow = (view->d.doc.division * gridRow + 12) / 24; // range
            view->oddFieldOffset = topRow;
            if(topRow > 0) {
                fieldOffsetNum.Text = "-" + topRow.ToString() + " rows";
            } else {
                fieldOffsetNum.Text = view->fieldOffsetSlider.ToString("0.00");
            }
            UpdateCurrentUmp();
        }

        private unsafe void meshTypeDropDown_SelectionChangeCommitted(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            // Each index sets a wmType and wmVertsPerFace pair. An index outside 0..3 leaves both
            // unchanged, but the controls are still refreshed.
            switch(meshTypeDropDown.SelectedIndex) {
                case 0:
                    view->d.doc.wmType = 0;
                    view->d.doc.wmVertsPerFace = 0;
                    break;
                case 1:
                    view->d.doc.wmType = 1;
                    view->d.doc.wmVertsPerFace = 0;
                    break;
                case 2:
                    view->d.doc.wmType = 1;
                    view->d.doc.wmVertsPerFace = 1;
                    break;
                case 3:
                    view->d.doc.wmType = 3;
                    view->d.doc.wmVertsPerFace = 1;
                    break;
            }
            SetUniMeshValuesFromDoc(false);
            UpdateCurrentUmp();
        }

        private unsafe void longQuadSlider_Scroll(object sender, EventArgs e) {
            // actually sets an int used at run time
            QRenderView* view = m_docWnd.qDoc->renderView;
            int longQuadMax = longQuadSlider.Value;
            // 0 is stored as 0 ("Off") and 20 as 1 ("Max"). Values 1..19 are stored as 2..20, for
            // example 5 becomes 6, so they never collide with those two codes.
            if(0 == longQuadMax) {
                view->longQuadMax = 0;
                longQuadsNum.Text = "Off";
            } else if(20 == longQuadMax) {
                view->longQuadMax = 1;
                longQuadsNum.Text = "Max";
            } else {
                longQuadMax += 1;
                view->longQuadMax = longQuadMax;
                longQuadsNum.Text = longQuadMax.ToString();
            }
            UpdateCurrentUmp();
        }

        private void bitmapFileTypePopup_SelectionChangeCommitted(object sender, EventArgs e) {
            int sel = bitmapFileTypePopup.SelectedIndex;
            // One list index packs two settings: index / 2 picks the file type and the low bit
            // picks bitmapValBits. For example, index 5 gives type 2 with bits 1.
            Module1.bitMapFileType = sel/2;
            Module1.bitmapValBits = sel & 1;
        }

        private unsafe void mirrorXcheck_Click(object sender, EventArgs e) {
            QRenderView* view = m_docWnd.qDoc->renderView;
            // Toggles meshFlags bit 0x10000, then recomputes through UpdateCurrentUmp.
            if(mirrorXcheck.Checked)
                view->meshFlags |= 0x10000;
            else
                view->meshFlags &= ~0x10000;
            UpdateCurrentUmp();
        }

        // end mesh quality controls insert


		protected override unsafe void Dispose(bool disposing) {
			// DisposeComponents runs only on an explicit dispose, not from a finalizer. The
			// finally block runs base.Dispose even if DisposeComponents throws.
			try {
                if (disposing) {
                    // Free managed objects here.
                    DisposeComponents();
                }
			} finally {
				base.Dispose(disposing);
			}
		}
	}
}
