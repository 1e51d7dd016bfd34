/*
 * Presents print options as properties that read and write the controls directly, so a caller sets
 * them before showing the dialog and reads them after it closes. Only the header font is kept in a
 * field and is edited through a font dialog. Both the title-bar help button and F1 open the same
 * help topic.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Print options: header and footer font, background, scale and fit to page.
    /// </summary>
    public class PrintSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label m_fontName;
        private System.Windows.Forms.Button m_font;
        private System.Windows.Forms.CheckBox m_background;
        private System.Windows.Forms.CheckBox m_fitToPage;
        private System.Windows.Forms.NumericUpDown m_scale;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;

        /// <summary>
        /// Not backed by a control, so the font-name label is its only visible copy.
        /// </summary>
        private Font m_headerFont;

        /// <summary>
        /// Must build the controls first, since every property below reads or writes them.
        /// </summary>
        public PrintSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Font of the printed header and footer.
        /// </summary>
        public Font HeaderFont
        {
            get { return m_headerFont; }
            set
            {
                // Value must not be null: its Name and SizeInPoints fill the label, so Arial at 10
                // points shows as "Arial, 10pt".
                m_headerFont = value;
                m_fontName.Text = value.Name + ", " + value.SizeInPoints + "pt";
            }
        }

        public bool DrawBackground
        {
            get { return m_background.Checked; }
            set { m_background.Checked = value; }
        }

        /// <summary>
        /// Size factor, 1 for full size. The dialog shows it as a percentage.
        /// </summary>
        public double PrintScale
        {
            // The spin box holds a percentage from 10 to 1000, so 150 reads as 1.5, and a value
            // outside 0.1 to 10 makes the setter throw.
            get { return (double)m_scale.Value / 100.0; }
            set { m_scale.Value = (decimal)(value * 100.0); }
        }

        public bool FitToPage
        {
            get { return m_fitToPage.Checked; }
            set { m_fitToPage.Checked = value; }
        }

        private void OnFont(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                dlg.Font = m_headerFont;
                // Only OK replaces the font, and setting it through the property updates the label
                // too.
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    HeaderFont = dlg.Font;
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, WirelessDesignerApp.PRINT_SET_HELP);
        }

        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, WirelessDesignerApp.PRINT_SET_HELP);
            // Cancelling stops the form from entering its default click-for-help mode after the
            // topic opens.
            e.Cancel = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Label fontLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label scaleLabel = new System.Windows.Forms.Label();
            this.m_fontName = new System.Windows.Forms.Label();
            this.m_font = new System.Windows.Forms.Button();
            this.m_background = new System.Windows.Forms.CheckBox();
            this.m_fitToPage = new System.Windows.Forms.CheckBox();
            this.m_scale = new System.Windows.Forms.NumericUpDown();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_scale)).BeginInit();
            this.SuspendLayout();
            // 
            // fontLabel
            // 
            fontLabel.AutoSize = true;
            fontLabel.Location = new System.Drawing.Point(12, 17);
            fontLabel.Name = "fontLabel";
            fontLabel.Text = "Header font:";
            // 
            // m_fontName
            // 
            this.m_fontName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_fontName.Location = new System.Drawing.Point(95, 13);
            this.m_fontName.Name = "m_fontName";
            this.m_fontName.Size = new System.Drawing.Size(160, 21);
            this.m_fontName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_font
            // 
            this.m_font.Location = new System.Drawing.Point(263, 12);
            this.m_font.Name = "m_font";
            this.m_font.Size = new System.Drawing.Size(75, 23);
            this.m_font.TabIndex = 0;
            this.m_font.Text = "Font...";
            this.m_font.UseVisualStyleBackColor = true;
            this.m_font.Click += new System.EventHandler(this.OnFont);
            // 
            // m_background
            // 
            this.m_background.AutoSize = true;
            this.m_background.Location = new System.Drawing.Point(15, 48);
            this.m_background.Name = "m_background";
            this.m_background.TabIndex = 1;
            this.m_background.Text = "Print background";
            this.m_background.UseVisualStyleBackColor = true;
            // 
            // m_fitToPage
            // 
            this.m_fitToPage.AutoSize = true;
            this.m_fitToPage.Location = new System.Drawing.Point(15, 73);
            this.m_fitToPage.Name = "m_fitToPage";
            this.m_fitToPage.TabIndex = 2;
            this.m_fitToPage.Text = "Fit to page";
            this.m_fitToPage.UseVisualStyleBackColor = true;
            // 
            // scaleLabel
            // 
            scaleLabel.AutoSize = true;
            scaleLabel.Location = new System.Drawing.Point(12, 104);
            scaleLabel.Name = "scaleLabel";
            scaleLabel.Text = "Scale (%):";
            // 
            // m_scale
            // 
            this.m_scale.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.m_scale.Location = new System.Drawing.Point(95, 101);
            this.m_scale.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.m_scale.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.m_scale.Name = "m_scale";
            this.m_scale.Size = new System.Drawing.Size(70, 20);
            this.m_scale.TabIndex = 3;
            this.m_scale.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // m_OK
            // 
            this.m_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_OK.Location = new System.Drawing.Point(182, 138);
            this.m_OK.Name = "m_OK";
            this.m_OK.Size = new System.Drawing.Size(75, 23);
            this.m_OK.TabIndex = 4;
            this.m_OK.Text = "OK";
            this.m_OK.UseVisualStyleBackColor = true;
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(263, 138);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 5;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // PrintSettings
            // 
            this.AcceptButton = this.m_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.ClientSize = new System.Drawing.Size(350, 173);
            this.Controls.Add(fontLabel);
            this.Controls.Add(this.m_fontName);
            this.Controls.Add(this.m_font);
            this.Controls.Add(this.m_background);
            this.Controls.Add(this.m_fitToPage);
            this.Controls.Add(scaleLabel);
            this.Controls.Add(this.m_scale);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.m_scale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
