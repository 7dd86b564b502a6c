/*
 * Drives the drop options dialog. Choosing Standard greys out the custom controls and choosing
 * Custom enables them, while the slider keeps its percent label in step. The Add and Do Not Add
 * buttons return OK or Cancel.
 */
using System;
using System.Windows.Forms;

namespace Grobot
{
    public partial class DropCluster : Form
    {
        public DropCluster()
        {
            InitializeComponent();
        }

        private void standardRadio_Click(object sender, EventArgs e)
        {
            // These are the same six controls that customRadio_Click enables, so a control added
            // to one list must be added to the other.
            trimRoleDropDown.Enabled = false;
            scaleDropDown.Enabled = false;
            locationGroupBox.Enabled = false;
            scaleNumLabel.Enabled = false;
            scaleSlider.Enabled = false;
            alignObjCheck.Enabled = false;
        }

        private void customRadio_Click(object sender, EventArgs e)
        {
            trimRoleDropDown.Enabled = true;
            scaleDropDown.Enabled = true;
            locationGroupBox.Enabled = true;
            scaleNumLabel.Enabled = true;
            scaleSlider.Enabled = true;
            alignObjCheck.Enabled = true;
        }

        private void scaleSlider_Scroll(object sender, EventArgs e)
        {
            // The slider runs from 10 to 150 and starts at 70, which matches the initial "70%"
            // label.
            scaleNumLabel.Text = scaleSlider.Value.ToString() + "%";
        }
    }
}
