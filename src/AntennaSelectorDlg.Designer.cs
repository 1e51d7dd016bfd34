namespace BelveVik.WirelessDesigner
{
    partial class AntennaSelectorDlg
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
            this.m_antennaPicture = new System.Windows.Forms.PictureBox();
            this.m_types = new System.Windows.Forms.ComboBox();
            this.m_antennas = new System.Windows.Forms.ListBox();
            this.m_gain = new System.Windows.Forms.TextBox();
            this.m_frequencyRange = new System.Windows.Forms.TextBox();
            this.m_connector = new System.Windows.Forms.TextBox();
            this.m_description = new System.Windows.Forms.TextBox();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(141, 12);
            label1.Name = "label1";
            label1.Text = "Type:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(273, 12);
            label2.Name = "label2";
            label2.Text = "Part #:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(141, 57);
            label3.Name = "label3";
            label3.Text = "Gain:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(141, 102);
            label4.Name = "label4";
            label4.Text = "Frequency range:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 102);
            label5.Name = "label5";
            label5.Text = "Connector:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(10, 147);
            label6.Name = "label6";
            label6.Text = "Description:";
            // 
            // m_antennaPicture
            // 
            this.m_antennaPicture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaPicture.Location = new System.Drawing.Point(12, 12);
            this.m_antennaPicture.Name = "m_antennaPicture";
            this.m_antennaPicture.Size = new System.Drawing.Size(120, 78);
            this.m_antennaPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_antennaPicture.TabStop = false;
            // 
            // m_types
            // 
            this.m_types.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_types.Location = new System.Drawing.Point(144, 28);
            this.m_types.Name = "m_types";
            this.m_types.Size = new System.Drawing.Size(120, 21);
            this.m_types.TabIndex = 0;
            this.m_types.SelectedIndexChanged += new System.EventHandler(this.OnSelectType);
            // 
            // m_antennas
            // 
            this.m_antennas.Location = new System.Drawing.Point(276, 28);
            this.m_antennas.Name = "m_antennas";
            this.m_antennas.Size = new System.Drawing.Size(112, 173);
            this.m_antennas.TabIndex = 1;
            this.m_antennas.SelectedIndexChanged += new System.EventHandler(this.OnSelectAntenna);
            this.m_antennas.DoubleClick += new System.EventHandler(this.OnDoubleClickItem);
            // 
            // m_gain
            // 
            this.m_gain.Location = new System.Drawing.Point(144, 73);
            this.m_gain.Name = "m_gain";
            this.m_gain.ReadOnly = true;
            this.m_gain.Size = new System.Drawing.Size(120, 20);
            this.m_gain.TabStop = false;
            // 
            // m_frequencyRange
            // 
            this.m_frequencyRange.Location = new System.Drawing.Point(144, 118);
            this.m_frequencyRange.Name = "m_frequencyRange";
            this.m_frequencyRange.ReadOnly = true;
            this.m_frequencyRange.Size = new System.Drawing.Size(120, 20);
            this.m_frequencyRange.TabStop = false;
            // 
            // m_connector
            // 
            this.m_connector.Location = new System.Drawing.Point(12, 118);
            this.m_connector.Name = "m_connector";
            this.m_connector.ReadOnly = true;
            this.m_connector.Size = new System.Drawing.Size(120, 20);
            this.m_connector.TabStop = false;
            // 
            // m_description
            // 
            this.m_description.Location = new System.Drawing.Point(12, 163);
            this.m_description.Multiline = true;
            this.m_description.Name = "m_description";
            this.m_description.ReadOnly = true;
            this.m_description.Size = new System.Drawing.Size(252, 38);
            this.m_description.TabStop = false;
            // 
            // m_OK
            // 
            this.m_OK.Location = new System.Drawing.Point(264, 211);
            this.m_OK.Name = "m_OK";
            this.m_OK.Size = new System.Drawing.Size(60, 23);
            this.m_OK.TabIndex = 2;
            this.m_OK.Text = "OK";
            this.m_OK.UseVisualStyleBackColor = true;
            this.m_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(330, 211);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(58, 23);
            this.m_cancel.TabIndex = 3;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // AntennaSelectorDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.ClientSize = new System.Drawing.Size(400, 246);
            this.Controls.Add(label1);
            this.Controls.Add(label2);
            this.Controls.Add(label3);
            this.Controls.Add(label4);
            this.Controls.Add(label5);
            this.Controls.Add(label6);
            this.Controls.Add(this.m_antennaPicture);
            this.Controls.Add(this.m_types);
            this.Controls.Add(this.m_antennas);
            this.Controls.Add(this.m_gain);
            this.Controls.Add(this.m_frequencyRange);
            this.Controls.Add(this.m_connector);
            this.Controls.Add(this.m_description);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AntennaSelectorDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Antenna Selection";
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox m_antennaPicture;
        private System.Windows.Forms.ComboBox m_types;
        private System.Windows.Forms.ListBox m_antennas;
        private System.Windows.Forms.TextBox m_gain;
        private System.Windows.Forms.TextBox m_frequencyRange;
        private System.Windows.Forms.TextBox m_connector;
        private System.Windows.Forms.TextBox m_description;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
    }
}
