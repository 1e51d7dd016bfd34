using System;

// disable some default warnings
#pragma warning disable 108
#pragma warning disable 109

namespace BelveVik.WirelessDesigner
{
    public partial class LocationDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocationDlg));
            this.m_latLong = new System.Windows.Forms.TabControl();
            this.DDPage = new System.Windows.Forms.TabPage();
            this.m_DDLongitudePanel = new System.Windows.Forms.Panel();
            this.m_DDLongitude = new System.Windows.Forms.TextBox();
            this.m_DDWest = new System.Windows.Forms.RadioButton();
            this.m_DDEast = new System.Windows.Forms.RadioButton();
            this.DDLongitudeLabel = new System.Windows.Forms.Label();
            this.m_DDLatitudePanel = new System.Windows.Forms.Panel();
            this.m_DDLatitude = new System.Windows.Forms.TextBox();
            this.m_DDSouth = new System.Windows.Forms.RadioButton();
            this.m_DDNorth = new System.Windows.Forms.RadioButton();
            this.DDLatitudeLabel = new System.Windows.Forms.Label();
            this.DMPage = new System.Windows.Forms.TabPage();
            this.m_DMLongitudePanel = new System.Windows.Forms.Panel();
            this.m_DMWest = new System.Windows.Forms.RadioButton();
            this.m_DMLongMin = new System.Windows.Forms.TextBox();
            this.m_DMLongDeg = new System.Windows.Forms.TextBox();
            this.m_DMEast = new System.Windows.Forms.RadioButton();
            this.DMLongitudeLabel = new System.Windows.Forms.Label();
            this.m_DMLatitudePanel = new System.Windows.Forms.Panel();
            this.m_DMLatMin = new System.Windows.Forms.TextBox();
            this.m_DMLatDeg = new System.Windows.Forms.TextBox();
            this.m_DMSouth = new System.Windows.Forms.RadioButton();
            this.m_DMNorth = new System.Windows.Forms.RadioButton();
            this.DMLatitudeLabel = new System.Windows.Forms.Label();
            this.DMSPage = new System.Windows.Forms.TabPage();
            this.m_DMSLongitudePanel = new System.Windows.Forms.Panel();
            this.m_DMSWest = new System.Windows.Forms.RadioButton();
            this.m_DMSEast = new System.Windows.Forms.RadioButton();
            this.m_DMSLongSec = new System.Windows.Forms.TextBox();
            this.m_DMSLongMin = new System.Windows.Forms.TextBox();
            this.DMSLongitudeLabel = new System.Windows.Forms.Label();
            this.m_DMSLongDeg = new System.Windows.Forms.TextBox();
            this.m_DMSLatitudePanel = new System.Windows.Forms.Panel();
            this.m_DMSLatSec = new System.Windows.Forms.TextBox();
            this.m_DMSLatMin = new System.Windows.Forms.TextBox();
            this.m_DMSLatDeg = new System.Windows.Forms.TextBox();
            this.m_DMSSouth = new System.Windows.Forms.RadioButton();
            this.m_DMSNorth = new System.Windows.Forms.RadioButton();
            this.DMSLatitudeLabel = new System.Windows.Forms.Label();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.m_latLong.SuspendLayout();
            this.DDPage.SuspendLayout();
            this.m_DDLongitudePanel.SuspendLayout();
            this.m_DDLatitudePanel.SuspendLayout();
            this.DMPage.SuspendLayout();
            this.m_DMLongitudePanel.SuspendLayout();
            this.m_DMLatitudePanel.SuspendLayout();
            this.DMSPage.SuspendLayout();
            this.m_DMSLongitudePanel.SuspendLayout();
            this.m_DMSLatitudePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // m_latLong
            // 
            this.m_latLong.Controls.Add(this.DDPage);
            this.m_latLong.Controls.Add(this.DMPage);
            this.m_latLong.Controls.Add(this.DMSPage);
            resources.ApplyResources(this.m_latLong, "m_latLong");
            this.m_latLong.Name = "m_latLong";
            this.m_latLong.SelectedIndex = 0;
            // 
            // DDPage
            // 
            this.DDPage.Controls.Add(this.m_DDLongitudePanel);
            this.DDPage.Controls.Add(this.m_DDLatitudePanel);
            resources.ApplyResources(this.DDPage, "DDPage");
            this.DDPage.Name = "DDPage";
            this.DDPage.UseVisualStyleBackColor = true;
            // 
            // m_DDLongitudePanel
            // 
            this.m_DDLongitudePanel.Controls.Add(this.m_DDLongitude);
            this.m_DDLongitudePanel.Controls.Add(this.m_DDWest);
            this.m_DDLongitudePanel.Controls.Add(this.m_DDEast);
            this.m_DDLongitudePanel.Controls.Add(this.DDLongitudeLabel);
            resources.ApplyResources(this.m_DDLongitudePanel, "m_DDLongitudePanel");
            this.m_DDLongitudePanel.Name = "m_DDLongitudePanel";
            // 
            // m_DDLongitude
            // 
            resources.ApplyResources(this.m_DDLongitude, "m_DDLongitude");
            this.m_DDLongitude.Name = "m_DDLongitude";
            // 
            // m_DDWest
            // 
            resources.ApplyResources(this.m_DDWest, "m_DDWest");
            this.m_DDWest.Checked = true;
            this.m_DDWest.Name = "m_DDWest";
            this.m_DDWest.TabStop = true;
            this.m_DDWest.UseVisualStyleBackColor = true;
            // 
            // m_DDEast
            // 
            resources.ApplyResources(this.m_DDEast, "m_DDEast");
            this.m_DDEast.Name = "m_DDEast";
            this.m_DDEast.UseVisualStyleBackColor = true;
            // 
            // DDLongitudeLabel
            // 
            resources.ApplyResources(this.DDLongitudeLabel, "DDLongitudeLabel");
            this.DDLongitudeLabel.Name = "DDLongitudeLabel";
            // 
            // m_DDLatitudePanel
            // 
            this.m_DDLatitudePanel.Controls.Add(this.m_DDLatitude);
            this.m_DDLatitudePanel.Controls.Add(this.m_DDSouth);
            this.m_DDLatitudePanel.Controls.Add(this.m_DDNorth);
            this.m_DDLatitudePanel.Controls.Add(this.DDLatitudeLabel);
            resources.ApplyResources(this.m_DDLatitudePanel, "m_DDLatitudePanel");
            this.m_DDLatitudePanel.Name = "m_DDLatitudePanel";
            // 
            // m_DDLatitude
            // 
            resources.ApplyResources(this.m_DDLatitude, "m_DDLatitude");
            this.m_DDLatitude.Name = "m_DDLatitude";
            // 
            // m_DDSouth
            // 
            resources.ApplyResources(this.m_DDSouth, "m_DDSouth");
            this.m_DDSouth.Name = "m_DDSouth";
            this.m_DDSouth.UseVisualStyleBackColor = true;
            // 
            // m_DDNorth
            // 
            resources.ApplyResources(this.m_DDNorth, "m_DDNorth");
            this.m_DDNorth.Checked = true;
            this.m_DDNorth.Name = "m_DDNorth";
            this.m_DDNorth.TabStop = true;
            this.m_DDNorth.UseVisualStyleBackColor = true;
            // 
            // DDLatitudeLabel
            // 
            resources.ApplyResources(this.DDLatitudeLabel, "DDLatitudeLabel");
            this.DDLatitudeLabel.Name = "DDLatitudeLabel";
            // 
            // DMPage
            // 
            this.DMPage.Controls.Add(this.m_DMLongitudePanel);
            this.DMPage.Controls.Add(this.m_DMLatitudePanel);
            resources.ApplyResources(this.DMPage, "DMPage");
            this.DMPage.Name = "DMPage";
            this.DMPage.UseVisualStyleBackColor = true;
            // 
            // m_DMLongitudePanel
            // 
            this.m_DMLongitudePanel.Controls.Add(label6);
            this.m_DMLongitudePanel.Controls.Add(this.m_DMWest);
            this.m_DMLongitudePanel.Controls.Add(this.m_DMLongMin);
            this.m_DMLongitudePanel.Controls.Add(this.m_DMLongDeg);
            this.m_DMLongitudePanel.Controls.Add(this.m_DMEast);
            this.m_DMLongitudePanel.Controls.Add(this.DMLongitudeLabel);
            resources.ApplyResources(this.m_DMLongitudePanel, "m_DMLongitudePanel");
            this.m_DMLongitudePanel.Name = "m_DMLongitudePanel";
            // 
            // m_DMWest
            // 
            resources.ApplyResources(this.m_DMWest, "m_DMWest");
            this.m_DMWest.Checked = true;
            this.m_DMWest.Name = "m_DMWest";
            this.m_DMWest.TabStop = true;
            this.m_DMWest.UseVisualStyleBackColor = true;
            // 
            // m_DMLongMin
            // 
            resources.ApplyResources(this.m_DMLongMin, "m_DMLongMin");
            this.m_DMLongMin.Name = "m_DMLongMin";
            // 
            // m_DMLongDeg
            // 
            resources.ApplyResources(this.m_DMLongDeg, "m_DMLongDeg");
            this.m_DMLongDeg.Name = "m_DMLongDeg";
            this.m_DMLongDeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMLongDegKey);
            // 
            // m_DMEast
            // 
            resources.ApplyResources(this.m_DMEast, "m_DMEast");
            this.m_DMEast.Name = "m_DMEast";
            this.m_DMEast.UseVisualStyleBackColor = true;
            // 
            // DMLongitudeLabel
            // 
            resources.ApplyResources(this.DMLongitudeLabel, "DMLongitudeLabel");
            this.DMLongitudeLabel.Name = "DMLongitudeLabel";
            // 
            // m_DMLatitudePanel
            // 
            this.m_DMLatitudePanel.Controls.Add(label5);
            this.m_DMLatitudePanel.Controls.Add(this.m_DMLatMin);
            this.m_DMLatitudePanel.Controls.Add(this.m_DMLatDeg);
            this.m_DMLatitudePanel.Controls.Add(this.m_DMSouth);
            this.m_DMLatitudePanel.Controls.Add(this.m_DMNorth);
            this.m_DMLatitudePanel.Controls.Add(this.DMLatitudeLabel);
            resources.ApplyResources(this.m_DMLatitudePanel, "m_DMLatitudePanel");
            this.m_DMLatitudePanel.Name = "m_DMLatitudePanel";
            // 
            // m_DMLatMin
            // 
            resources.ApplyResources(this.m_DMLatMin, "m_DMLatMin");
            this.m_DMLatMin.Name = "m_DMLatMin";
            this.m_DMLatMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMLatMinKey);
            // 
            // m_DMLatDeg
            // 
            resources.ApplyResources(this.m_DMLatDeg, "m_DMLatDeg");
            this.m_DMLatDeg.Name = "m_DMLatDeg";
            this.m_DMLatDeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMLatDegKey);
            // 
            // m_DMSouth
            // 
            resources.ApplyResources(this.m_DMSouth, "m_DMSouth");
            this.m_DMSouth.Name = "m_DMSouth";
            this.m_DMSouth.UseVisualStyleBackColor = true;
            // 
            // m_DMNorth
            // 
            resources.ApplyResources(this.m_DMNorth, "m_DMNorth");
            this.m_DMNorth.Checked = true;
            this.m_DMNorth.Name = "m_DMNorth";
            this.m_DMNorth.TabStop = true;
            this.m_DMNorth.UseVisualStyleBackColor = true;
            // 
            // DMLatitudeLabel
            // 
            resources.ApplyResources(this.DMLatitudeLabel, "DMLatitudeLabel");
            this.DMLatitudeLabel.Name = "DMLatitudeLabel";
            // 
            // DMSPage
            // 
            this.DMSPage.Controls.Add(this.m_DMSLongitudePanel);
            this.DMSPage.Controls.Add(this.m_DMSLatitudePanel);
            resources.ApplyResources(this.DMSPage, "DMSPage");
            this.DMSPage.Name = "DMSPage";
            this.DMSPage.UseVisualStyleBackColor = true;
            // 
            // m_DMSLongitudePanel
            // 
            this.m_DMSLongitudePanel.Controls.Add(label3);
            this.m_DMSLongitudePanel.Controls.Add(this.m_DMSWest);
            this.m_DMSLongitudePanel.Controls.Add(label4);
            this.m_DMSLongitudePanel.Controls.Add(this.m_DMSEast);
            this.m_DMSLongitudePanel.Controls.Add(this.m_DMSLongSec);
            this.m_DMSLongitudePanel.Controls.Add(this.m_DMSLongMin);
            this.m_DMSLongitudePanel.Controls.Add(this.DMSLongitudeLabel);
            this.m_DMSLongitudePanel.Controls.Add(this.m_DMSLongDeg);
            resources.ApplyResources(this.m_DMSLongitudePanel, "m_DMSLongitudePanel");
            this.m_DMSLongitudePanel.Name = "m_DMSLongitudePanel";
            // 
            // m_DMSWest
            // 
            resources.ApplyResources(this.m_DMSWest, "m_DMSWest");
            this.m_DMSWest.Checked = true;
            this.m_DMSWest.Name = "m_DMSWest";
            this.m_DMSWest.TabStop = true;
            this.m_DMSWest.UseVisualStyleBackColor = true;
            // 
            // m_DMSEast
            // 
            resources.ApplyResources(this.m_DMSEast, "m_DMSEast");
            this.m_DMSEast.Name = "m_DMSEast";
            this.m_DMSEast.UseVisualStyleBackColor = true;
            // 
            // m_DMSLongSec
            // 
            resources.ApplyResources(this.m_DMSLongSec, "m_DMSLongSec");
            this.m_DMSLongSec.Name = "m_DMSLongSec";
            // 
            // m_DMSLongMin
            // 
            resources.ApplyResources(this.m_DMSLongMin, "m_DMSLongMin");
            this.m_DMSLongMin.Name = "m_DMSLongMin";
            this.m_DMSLongMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMSLongMinKey);
            // 
            // DMSLongitudeLabel
            // 
            resources.ApplyResources(this.DMSLongitudeLabel, "DMSLongitudeLabel");
            this.DMSLongitudeLabel.Name = "DMSLongitudeLabel";
            // 
            // m_DMSLongDeg
            // 
            resources.ApplyResources(this.m_DMSLongDeg, "m_DMSLongDeg");
            this.m_DMSLongDeg.Name = "m_DMSLongDeg";
            this.m_DMSLongDeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMSLongDegKey);
            // 
            // m_DMSLatitudePanel
            // 
            this.m_DMSLatitudePanel.Controls.Add(label2);
            this.m_DMSLatitudePanel.Controls.Add(label1);
            this.m_DMSLatitudePanel.Controls.Add(this.m_DMSLatSec);
            this.m_DMSLatitudePanel.Controls.Add(this.m_DMSLatMin);
            this.m_DMSLatitudePanel.Controls.Add(this.m_DMSLatDeg);
            this.m_DMSLatitudePanel.Controls.Add(this.m_DMSSouth);
            this.m_DMSLatitudePanel.Controls.Add(this.m_DMSNorth);
            this.m_DMSLatitudePanel.Controls.Add(this.DMSLatitudeLabel);
            resources.ApplyResources(this.m_DMSLatitudePanel, "m_DMSLatitudePanel");
            this.m_DMSLatitudePanel.Name = "m_DMSLatitudePanel";
            // 
            // m_DMSLatSec
            // 
            resources.ApplyResources(this.m_DMSLatSec, "m_DMSLatSec");
            this.m_DMSLatSec.Name = "m_DMSLatSec";
            this.m_DMSLatSec.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMSLatSecKey);
            // 
            // m_DMSLatMin
            // 
            resources.ApplyResources(this.m_DMSLatMin, "m_DMSLatMin");
            this.m_DMSLatMin.Name = "m_DMSLatMin";
            this.m_DMSLatMin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMSLatMinKey);
            // 
            // m_DMSLatDeg
            // 
            resources.ApplyResources(this.m_DMSLatDeg, "m_DMSLatDeg");
            this.m_DMSLatDeg.Name = "m_DMSLatDeg";
            this.m_DMSLatDeg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DMSLatDegKey);
            // 
            // m_DMSSouth
            // 
            resources.ApplyResources(this.m_DMSSouth, "m_DMSSouth");
            this.m_DMSSouth.Name = "m_DMSSouth";
            this.m_DMSSouth.UseVisualStyleBackColor = true;
            // 
            // m_DMSNorth
            // 
            resources.ApplyResources(this.m_DMSNorth, "m_DMSNorth");
            this.m_DMSNorth.Checked = true;
            this.m_DMSNorth.Name = "m_DMSNorth";
            this.m_DMSNorth.TabStop = true;
            this.m_DMSNorth.UseVisualStyleBackColor = true;
            // 
            // DMSLatitudeLabel
            // 
            resources.ApplyResources(this.DMSLatitudeLabel, "DMSLatitudeLabel");
            this.DMSLatitudeLabel.Name = "DMSLatitudeLabel";
            // 
            // m_OK
            // 
            resources.ApplyResources(this.m_OK, "m_OK");
            this.m_OK.Name = "m_OK";
            this.m_OK.UseVisualStyleBackColor = true;
            this.m_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // LocationDlg
            // 
            this.AcceptButton = this.m_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_latLong);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocationDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.m_latLong.ResumeLayout(false);
            this.DDPage.ResumeLayout(false);
            this.m_DDLongitudePanel.ResumeLayout(false);
            this.m_DDLongitudePanel.PerformLayout();
            this.m_DDLatitudePanel.ResumeLayout(false);
            this.m_DDLatitudePanel.PerformLayout();
            this.DMPage.ResumeLayout(false);
            this.m_DMLongitudePanel.ResumeLayout(false);
            this.m_DMLongitudePanel.PerformLayout();
            this.m_DMLatitudePanel.ResumeLayout(false);
            this.m_DMLatitudePanel.PerformLayout();
            this.DMSPage.ResumeLayout(false);
            this.m_DMSLongitudePanel.ResumeLayout(false);
            this.m_DMSLongitudePanel.PerformLayout();
            this.m_DMSLatitudePanel.ResumeLayout(false);
            this.m_DMSLatitudePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TabControl m_latLong;
        private System.Windows.Forms.TabPage DMSPage;
        private System.Windows.Forms.TabPage DDPage;
        private System.Windows.Forms.TabPage DMPage;
        private System.Windows.Forms.Panel m_DDLongitudePanel;
        private System.Windows.Forms.Label DDLongitudeLabel;
        private System.Windows.Forms.RadioButton m_DDWest;
        private System.Windows.Forms.RadioButton m_DDEast;
        private System.Windows.Forms.TextBox m_DDLongitude;
        private System.Windows.Forms.Panel m_DDLatitudePanel;
        private System.Windows.Forms.Label DDLatitudeLabel;
        private System.Windows.Forms.RadioButton m_DDSouth;
        private System.Windows.Forms.RadioButton m_DDNorth;
        private System.Windows.Forms.TextBox m_DDLatitude;
        private System.Windows.Forms.Panel m_DMLongitudePanel;
        private System.Windows.Forms.Label DMLongitudeLabel;
        private System.Windows.Forms.RadioButton m_DMWest;
        private System.Windows.Forms.TextBox m_DMLongMin;
        private System.Windows.Forms.TextBox m_DMLongDeg;
        private System.Windows.Forms.RadioButton m_DMEast;
        private System.Windows.Forms.Panel m_DMLatitudePanel;
        private System.Windows.Forms.TextBox m_DMLatMin;
        private System.Windows.Forms.TextBox m_DMLatDeg;
        private System.Windows.Forms.Label DMLatitudeLabel;
        private System.Windows.Forms.RadioButton m_DMSouth;
        private System.Windows.Forms.RadioButton m_DMNorth;
        private System.Windows.Forms.Panel m_DMSLongitudePanel;
        private System.Windows.Forms.Label DMSLongitudeLabel;
        private System.Windows.Forms.RadioButton m_DMSWest;
        private System.Windows.Forms.RadioButton m_DMSEast;
        private System.Windows.Forms.TextBox m_DMSLongSec;
        private System.Windows.Forms.TextBox m_DMSLongMin;
        private System.Windows.Forms.TextBox m_DMSLongDeg;
        private System.Windows.Forms.Panel m_DMSLatitudePanel;
        private System.Windows.Forms.TextBox m_DMSLatSec;
        private System.Windows.Forms.TextBox m_DMSLatMin;
        private System.Windows.Forms.TextBox m_DMSLatDeg;
        private System.Windows.Forms.Label DMSLatitudeLabel;
        private System.Windows.Forms.RadioButton m_DMSSouth;
        private System.Windows.Forms.RadioButton m_DMSNorth;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
#pragma warning restore 108
#pragma warning restore 109
