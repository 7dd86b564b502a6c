#pragma warning disable 1591

namespace Grobot
{
    public partial class DropCluster
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.standardRadio = new System.Windows.Forms.RadioButton();
            this.customRadio = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.scaleSlider = new System.Windows.Forms.TrackBar();
            this.scaleNumLabel = new System.Windows.Forms.Label();
            this.donotAddButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.locationGroupBox = new System.Windows.Forms.GroupBox();
            this.objCenterRadio = new System.Windows.Forms.RadioButton();
            this.touchPointRadio = new System.Windows.Forms.RadioButton();
            this.worldCenterRadio = new System.Windows.Forms.RadioButton();
            this.clusterCenterRadio = new System.Windows.Forms.RadioButton();
            this.scaleDropDown = new SharpLibrary.WinControls.TextComboBox();
            this.trimRoleDropDown = new SharpLibrary.WinControls.TextComboBox();
            this.alignObjCheck = new System.Windows.Forms.CheckBox();
            SharpLibrary.WinControls.LineControl lineControl1;
            SharpLibrary.WinControls.LineControl lineControl2;
            SharpLibrary.WinControls.LineControl lineControl3 = new SharpLibrary.WinControls.LineControl();
            lineControl2 = new SharpLibrary.WinControls.LineControl();
            lineControl1 = new SharpLibrary.WinControls.LineControl();
            ((System.ComponentModel.ISupportInitialize)(this.scaleSlider)).BeginInit();
            this.locationGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineControl1
            // 
            lineControl1.Location = new System.Drawing.Point(16, 37);
            lineControl1.Name = "lineControl1";
            lineControl1.Size = new System.Drawing.Size(472, 2);
            lineControl1.TabIndex = 16;
            lineControl1.Text = "lineControl1";
            // 
            // lineControl2
            // 
            lineControl2.Location = new System.Drawing.Point(16, 70);
            lineControl2.Name = "lineControl2";
            lineControl2.Size = new System.Drawing.Size(472, 2);
            lineControl2.TabIndex = 19;
            lineControl2.Text = "lineControl2";
            // 
            // lineControl3
            // 
            lineControl3.Location = new System.Drawing.Point(16, 231);
            lineControl3.Name = "lineControl3";
            lineControl3.Size = new System.Drawing.Size(472, 2);
            lineControl3.TabIndex = 30;
            lineControl3.Text = "lineControl3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Drop Options";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(123, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(263, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Add Dropped Object(s) to the Touched Cluster?";
            // 
            // standardRadio
            // 
            this.standardRadio.AutoSize = true;
            this.standardRadio.Checked = true;
            this.standardRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.standardRadio.Location = new System.Drawing.Point(16, 44);
            this.standardRadio.Name = "standardRadio";
            this.standardRadio.Size = new System.Drawing.Size(352, 19);
            this.standardRadio.TabIndex = 17;
            this.standardRadio.TabStop = true;
            this.standardRadio.Text = "Standard: Cluster Location and Scaling - Dropped Obj Roles";
            this.standardRadio.UseVisualStyleBackColor = true;
            this.standardRadio.Click += new System.EventHandler(this.standardRadio_Click);
            // 
            // customRadio
            // 
            this.customRadio.AutoSize = true;
            this.customRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customRadio.Location = new System.Drawing.Point(16, 78);
            this.customRadio.Name = "customRadio";
            this.customRadio.Size = new System.Drawing.Size(123, 19);
            this.customRadio.TabIndex = 18;
            this.customRadio.Text = "Custom Settings...";
            this.customRadio.UseVisualStyleBackColor = true;
            this.customRadio.Click += new System.EventHandler(this.customRadio_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(14, 112);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 20;
            this.label3.Text = "Location:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(41, 169);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 24;
            this.label4.Text = "Scale:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(13, 200);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 15);
            this.label5.TabIndex = 25;
            this.label5.Text = "Trim Roles:";
            // 
            // scaleSlider
            // 
            this.scaleSlider.Enabled = false;
            this.scaleSlider.LargeChange = 10;
            this.scaleSlider.Location = new System.Drawing.Point(253, 169);
            this.scaleSlider.Maximum = 150;
            this.scaleSlider.Minimum = 10;
            this.scaleSlider.Name = "scaleSlider";
            this.scaleSlider.Size = new System.Drawing.Size(196, 45);
            this.scaleSlider.TabIndex = 28;
            this.scaleSlider.TickFrequency = 10;
            this.scaleSlider.Value = 70;
            this.scaleSlider.Scroll += new System.EventHandler(this.scaleSlider_Scroll);
            // 
            // scaleNumLabel
            // 
            this.scaleNumLabel.AutoSize = true;
            this.scaleNumLabel.Enabled = false;
            this.scaleNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.scaleNumLabel.Location = new System.Drawing.Point(447, 169);
            this.scaleNumLabel.Name = "scaleNumLabel";
            this.scaleNumLabel.Size = new System.Drawing.Size(32, 15);
            this.scaleNumLabel.TabIndex = 29;
            this.scaleNumLabel.Text = "70%";
            // 
            // donotAddButton
            // 
            this.donotAddButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.donotAddButton.Location = new System.Drawing.Point(16, 241);
            this.donotAddButton.Name = "donotAddButton";
            this.donotAddButton.Size = new System.Drawing.Size(159, 23);
            this.donotAddButton.TabIndex = 31;
            this.donotAddButton.Text = "Do Not Add";
            this.donotAddButton.UseVisualStyleBackColor = true;
            // 
            // addButton
            // 
            this.addButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.addButton.Location = new System.Drawing.Point(328, 241);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(159, 23);
            this.addButton.TabIndex = 32;
            this.addButton.Text = "Add to Touched Cluster";
            this.addButton.UseVisualStyleBackColor = true;
            // 
            // locationGroupBox
            // 
            this.locationGroupBox.Controls.Add(this.objCenterRadio);
            this.locationGroupBox.Controls.Add(this.touchPointRadio);
            this.locationGroupBox.Controls.Add(this.worldCenterRadio);
            this.locationGroupBox.Controls.Add(this.clusterCenterRadio);
            this.locationGroupBox.Enabled = false;
            this.locationGroupBox.Location = new System.Drawing.Point(71, 103);
            this.locationGroupBox.Name = "locationGroupBox";
            this.locationGroupBox.Size = new System.Drawing.Size(418, 30);
            this.locationGroupBox.TabIndex = 33;
            this.locationGroupBox.TabStop = false;
            // 
            // objCenterRadio
            // 
            this.objCenterRadio.AutoSize = true;
            this.objCenterRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.objCenterRadio.Location = new System.Drawing.Point(218, 9);
            this.objCenterRadio.Name = "objCenterRadio";
            this.objCenterRadio.Size = new System.Drawing.Size(99, 19);
            this.objCenterRadio.TabIndex = 27;
            this.objCenterRadio.Text = "Object Center";
            this.objCenterRadio.UseVisualStyleBackColor = true;
            // 
            // touchPointRadio
            // 
            this.touchPointRadio.AutoSize = true;
            this.touchPointRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.touchPointRadio.Location = new System.Drawing.Point(320, 9);
            this.touchPointRadio.Name = "touchPointRadio";
            this.touchPointRadio.Size = new System.Drawing.Size(90, 19);
            this.touchPointRadio.TabIndex = 26;
            this.touchPointRadio.Text = "Touch Point";
            this.touchPointRadio.UseVisualStyleBackColor = true;
            // 
            // worldCenterRadio
            // 
            this.worldCenterRadio.AutoSize = true;
            this.worldCenterRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.worldCenterRadio.Location = new System.Drawing.Point(119, 8);
            this.worldCenterRadio.Name = "worldCenterRadio";
            this.worldCenterRadio.Size = new System.Drawing.Size(96, 19);
            this.worldCenterRadio.TabIndex = 25;
            this.worldCenterRadio.Text = "World Center";
            this.worldCenterRadio.UseVisualStyleBackColor = true;
            // 
            // clusterCenterRadio
            // 
            this.clusterCenterRadio.AutoSize = true;
            this.clusterCenterRadio.Checked = true;
            this.clusterCenterRadio.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clusterCenterRadio.Location = new System.Drawing.Point(13, 8);
            this.clusterCenterRadio.Name = "clusterCenterRadio";
            this.clusterCenterRadio.Size = new System.Drawing.Size(102, 19);
            this.clusterCenterRadio.TabIndex = 24;
            this.clusterCenterRadio.TabStop = true;
            this.clusterCenterRadio.Text = "Cluster Center";
            this.clusterCenterRadio.UseVisualStyleBackColor = true;
            // 
            // scaleDropDown
            // 
            this.scaleDropDown.DrawRoundedCorners = true;
            this.scaleDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleDropDown.Enabled = false;
            this.scaleDropDown.Location = new System.Drawing.Point(90, 169);
            this.scaleDropDown.Name = "scaleDropDown";
            this.scaleDropDown.Size = new System.Drawing.Size(157, 21);
            this.scaleDropDown.TabIndex = 44;
            // 
            // trimRoleDropDown
            // 
            this.trimRoleDropDown.DrawRoundedCorners = true;
            this.trimRoleDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.trimRoleDropDown.Enabled = false;
            this.trimRoleDropDown.Location = new System.Drawing.Point(90, 200);
            this.trimRoleDropDown.Name = "trimRoleDropDown";
            this.trimRoleDropDown.Size = new System.Drawing.Size(157, 21);
            this.trimRoleDropDown.TabIndex = 45;
            // 
            // alignObjCheck
            // 
            this.alignObjCheck.AutoSize = true;
            this.alignObjCheck.Enabled = false;
            this.alignObjCheck.Location = new System.Drawing.Point(17, 141);
            this.alignObjCheck.Name = "alignObjCheck";
            this.alignObjCheck.Size = new System.Drawing.Size(141, 17);
            this.alignObjCheck.TabIndex = 46;
            this.alignObjCheck.Text = "Align to Touched Object";
            this.alignObjCheck.UseVisualStyleBackColor = true;
            // 
            // DropCluster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(505, 276);
            this.ControlBox = false;
            this.Controls.Add(this.alignObjCheck);
            this.Controls.Add(this.trimRoleDropDown);
            this.Controls.Add(this.scaleDropDown);
            this.Controls.Add(this.locationGroupBox);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.donotAddButton);
            this.Controls.Add(lineControl3);
            this.Controls.Add(this.scaleNumLabel);
            this.Controls.Add(this.scaleSlider);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.customRadio);
            this.Controls.Add(lineControl2);
            this.Controls.Add(this.standardRadio);
            this.Controls.Add(lineControl1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DropCluster";
            this.Text = "Drop Options";
            ((System.ComponentModel.ISupportInitialize)(this.scaleSlider)).EndInit();
            this.locationGroupBox.ResumeLayout(false);
            this.locationGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.GroupBox locationGroupBox;
        public System.Windows.Forms.RadioButton objCenterRadio;
        public System.Windows.Forms.RadioButton touchPointRadio;
        public System.Windows.Forms.RadioButton worldCenterRadio;
        public System.Windows.Forms.RadioButton clusterCenterRadio;
        public SharpLibrary.WinControls.TextComboBox scaleDropDown;
        public System.Windows.Forms.RadioButton standardRadio;
        public System.Windows.Forms.RadioButton customRadio;
        public SharpLibrary.WinControls.TextComboBox trimRoleDropDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TrackBar scaleSlider;
        public System.Windows.Forms.Label scaleNumLabel;
        public System.Windows.Forms.CheckBox alignObjCheck;
        private System.Windows.Forms.Button donotAddButton;
        private System.Windows.Forms.Button addButton;
    }
}

#pragma warning restore 1591
