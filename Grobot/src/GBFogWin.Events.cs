using System;
using System.Windows.Forms;

namespace Grobot
{
    public partial class GBFogWin
    {
        /// <summary>
        /// The document's fog as it was when the window was opened; Cancel puts it back.
        /// </summary>
        protected QFogSettings m_openFog;

        /// <summary>
        /// The window works on the document of the main window that owns it (shown with
        /// Show(owner)). The controls take the document's fog and the scene's depth range.
        /// </summary>
        private unsafe void GBFogWin_Load(object sender, EventArgs e)
        {
            m_qDoc = (QDocumentBase*)((GBMainWnd)Owner).qDoc;
            m_openFog = m_qDoc->fog;
            m_minZ = m_qDoc->minZ;
            m_maxZ = m_qDoc->maxZ;

            // Setting the sliders raises ValueChange; m_initing keeps those from writing the
            // half-loaded layers back into the document.
            m_initing = 1;
            FogC.Init(m_qDoc->fog.fogNear, m_qDoc->fog.fogFar, m_minZ, m_maxZ);
            FogSetOn.Checked = m_qDoc->fog.layerOn[0];
            FogAspect.FloatValue = m_qDoc->fog.aspect[0];
            FogHeight.FloatValue = m_qDoc->fog.height[0];
            FogGradient.FloatValue = m_qDoc->fog.gradient[0];
            FogPenet.FloatValue = m_qDoc->fog.penet[0];
            FogSetOn2.Checked = m_qDoc->fog.layerOn[1];
            FogAspect2.FloatValue = m_qDoc->fog.aspect[1];
            FogHeight2.FloatValue = m_qDoc->fog.height[1];
            FogGradient2.FloatValue = m_qDoc->fog.gradient[1];
            FogPenet2.FloatValue = m_qDoc->fog.penet[1];
            m_initing = 0;

            // The height is held from here on, and the window starts opaque and fades when the
            // cursor leaves it.
            m_loadedHeight = Height;
            m_opacity = 1;
            timer1.Start();
        }

        private unsafe void FogControl_FogValuesChanged(object sender, EventArgs e)
        {
            m_qDoc->fog.fogNear = FogC.FogNear;
            m_qDoc->fog.fogFar = FogC.FogFar;
            Module1.mce(m_qDoc->renderView, true);
        }

        /// <summary>
        /// The band is set to the scene's depth range and the strip zoomed to show it.
        /// </summary>
        private void FitFog_MouseClick(object sender, MouseEventArgs e)
        {
            FogC.Init(m_minZ, m_maxZ, m_minZ, m_maxZ);
            FogControl_FogValuesChanged(FogC, EventArgs.Empty);
        }

        private unsafe void DensityFogSliderChange(object sender, EventArgs e)
        {
            if (m_initing != 0)
                return;

            m_qDoc->fog.aspect[0] = FogAspect.FloatValue;
            m_qDoc->fog.height[0] = FogHeight.FloatValue;
            m_qDoc->fog.gradient[0] = FogGradient.FloatValue;
            m_qDoc->fog.penet[0] = FogPenet.FloatValue;
            m_qDoc->fog.aspect[1] = FogAspect2.FloatValue;
            m_qDoc->fog.height[1] = FogHeight2.FloatValue;
            m_qDoc->fog.gradient[1] = FogGradient2.FloatValue;
            m_qDoc->fog.penet[1] = FogPenet2.FloatValue;
            Module1.mce(m_qDoc->renderView, true);
        }

        private unsafe void FogSetOn_Click(object sender, EventArgs e)
        {
            m_qDoc->fog.layerOn[0] = FogSetOn.Checked;
            Module1.mce(m_qDoc->renderView, true);
        }

        private unsafe void FogSetOn2_Click(object sender, EventArgs e)
        {
            m_qDoc->fog.layerOn[1] = FogSetOn2.Checked;
            Module1.mce(m_qDoc->renderView, true);
        }

        /// <summary>
        /// Puts back the fog the window opened with, in the document and in the controls.
        /// </summary>
        private unsafe void Cancel_MouseClick(object sender, MouseEventArgs e)
        {
            m_qDoc->fog = m_openFog;
            GBFogWin_Load(sender, e);
            Module1.mce(m_qDoc->renderView, true);
            Close();
        }

        /// <summary>
        /// The user's close only hides the window; the fog it leaves in the document is what the
        /// next Cancel goes back to.
        /// </summary>
        private unsafe void GBFogWin_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_openFog = m_qDoc->fog;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }
    }
}
