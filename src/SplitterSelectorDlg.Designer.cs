namespace BelveVik.WirelessDesigner
{
    partial class SplitterSelectorDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.m_description = new System.Windows.Forms.TextBox();
            this.m_connector = new System.Windows.Forms.TextBox();
            this.m_frequencyRange = new System.Windows.Forms.TextBox();
            this.m_gain = new System.Windows.Forms.TextBox();
            this.m_splitters = new System.Windows.Forms.ListBox();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_splitterPicture = new System.Windows.Forms.PictureBox();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label5.Location = new System.Drawing.Point(141, 105);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(63, 13);
            label5.TabIndex = 40;
            label5.Text = "Description:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label6.Location = new System.Drawing.Point(10, 105);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(70, 13);
            label6.TabIndex = 38;
            label6.Text = "Connector(s):";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label4.Location = new System.Drawing.Point(141, 12);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(90, 13);
            label4.TabIndex = 35;
            label4.Text = "Frequency range:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label3.Location = new System.Drawing.Point(141, 57);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(32, 13);
            label3.TabIndex = 34;
            label3.Text = "Gain:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            label2.Location = new System.Drawing.Point(263, 12);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(39, 13);
            label2.TabIndex = 32;
            label2.Text = "Part #:";
            // 
            // m_description
            // 
            this.m_description.Location = new System.Drawing.Point(144, 121);
            this.m_description.Multiline = true;
            this.m_description.Name = "m_description";
            this.m_description.ReadOnly = true;
            this.m_description.Size = new System.Drawing.Size(203, 55);
            this.m_description.TabIndex = 39;
            // 
            // m_connector
            // 
            this.m_connector.Location = new System.Drawing.Point(13, 121);
            this.m_connector.Name = "m_connector";
            this.m_connector.ReadOnly = true;
            this.m_connector.Size = new System.Drawing.Size(120, 20);
            this.m_connector.TabIndex = 37;
            this.m_connector.TabStop = false;
            this.m_connector.Text = "RA_RP_SMA_plug";
            // 
            // m_frequencyRange
            // 
            this.m_frequencyRange.Location = new System.Drawing.Point(144, 28);
            this.m_frequencyRange.Name = "m_frequencyRange";
            this.m_frequencyRange.ReadOnly = true;
            this.m_frequencyRange.Size = new System.Drawing.Size(99, 20);
            this.m_frequencyRange.TabIndex = 36;
            this.m_frequencyRange.TabStop = false;
            this.m_frequencyRange.Text = "2400 - 2483.5 MHz";
            // 
            // m_gain
            // 
            this.m_gain.Location = new System.Drawing.Point(144, 73);
            this.m_gain.Name = "m_gain";
            this.m_gain.ReadOnly = true;
            this.m_gain.Size = new System.Drawing.Size(99, 20);
            this.m_gain.TabIndex = 33;
            this.m_gain.TabStop = false;
            // 
            // m_splitters
            // 
            this.m_splitters.FormattingEnabled = true;
            this.m_splitters.Location = new System.Drawing.Point(261, 28);
            this.m_splitters.Name = "m_splitters";
            this.m_splitters.Size = new System.Drawing.Size(86, 69);
            this.m_splitters.TabIndex = 28;
            this.m_splitters.SelectedValueChanged += new System.EventHandler(this.m_splitters_SelectedValueChanged);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_cancel.Location = new System.Drawing.Point(75, 153);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(57, 23);
            this.m_cancel.TabIndex = 30;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_OK
            // 
            this.m_OK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_OK.Location = new System.Drawing.Point(12, 153);
            this.m_OK.Name = "m_OK";
            this.m_OK.Size = new System.Drawing.Size(57, 23);
            this.m_OK.TabIndex = 29;
            this.m_OK.Text = "OK";
            this.m_OK.UseVisualStyleBackColor = true;
            this.m_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_splitterPicture
            // 
            this.m_splitterPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitterPicture.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            this.m_splitterPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_splitterPicture.Location = new System.Drawing.Point(12, 12);
            this.m_splitterPicture.Name = "m_splitterPicture";
            this.m_splitterPicture.Size = new System.Drawing.Size(120, 78);
            this.m_splitterPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_splitterPicture.TabIndex = 27;
            this.m_splitterPicture.TabStop = false;
            // 
            // SplitterSelectorDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 189);
            this.Controls.Add(label5);
            this.Controls.Add(this.m_description);
            this.Controls.Add(label6);
            this.Controls.Add(this.m_connector);
            this.Controls.Add(this.m_frequencyRange);
            this.Controls.Add(label4);
            this.Controls.Add(label3);
            this.Controls.Add(this.m_gain);
            this.Controls.Add(label2);
            this.Controls.Add(this.m_splitters);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_splitterPicture);
            this.Name = "SplitterSelectorDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Splitter Selection";
            this.Load += new System.EventHandler(this.SplitterSelectorDlg_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox m_description;
        private System.Windows.Forms.TextBox m_connector;
        private System.Windows.Forms.TextBox m_frequencyRange;
        private System.Windows.Forms.TextBox m_gain;
        private System.Windows.Forms.ListBox m_splitters;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.PictureBox m_splitterPicture;
    }
}
