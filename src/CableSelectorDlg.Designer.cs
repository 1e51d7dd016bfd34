namespace BelveVik.WirelessDesigner
{
    partial class CableSelectorDlg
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
            this.m_connectorA = new System.Windows.Forms.ComboBox();
            this.m_connectorB = new System.Windows.Forms.ComboBox();
            this.m_types = new System.Windows.Forms.ComboBox();
            this.m_lengths = new System.Windows.Forms.ComboBox();
            this.m_partNumber = new System.Windows.Forms.TextBox();
            this.m_loss = new System.Windows.Forms.TextBox();
            this.m_description = new System.Windows.Forms.TextBox();
            this.m_remove = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 12);
            label1.Name = "label1";
            label1.Text = "Input end:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(205, 12);
            label2.Name = "label2";
            label2.Text = "Output end:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(10, 57);
            label3.Name = "label3";
            label3.Text = "Cable type:";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(205, 57);
            label4.Name = "label4";
            label4.Text = "Length:";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(10, 102);
            label5.Name = "label5";
            label5.Text = "Part #:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(205, 102);
            label6.Name = "label6";
            label6.Text = "Loss:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(10, 147);
            label7.Name = "label7";
            label7.Text = "Description:";
            // 
            // m_connectorA
            // 
            this.m_connectorA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_connectorA.Location = new System.Drawing.Point(12, 28);
            this.m_connectorA.Name = "m_connectorA";
            this.m_connectorA.Size = new System.Drawing.Size(180, 21);
            this.m_connectorA.TabIndex = 0;
            this.m_connectorA.SelectedIndexChanged += new System.EventHandler(this.OnChangeConnectors);
            // 
            // m_connectorB
            // 
            this.m_connectorB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_connectorB.Location = new System.Drawing.Point(208, 28);
            this.m_connectorB.Name = "m_connectorB";
            this.m_connectorB.Size = new System.Drawing.Size(180, 21);
            this.m_connectorB.TabIndex = 1;
            this.m_connectorB.SelectedIndexChanged += new System.EventHandler(this.OnChangeConnectors);
            // 
            // m_types
            // 
            this.m_types.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_types.Location = new System.Drawing.Point(12, 73);
            this.m_types.Name = "m_types";
            this.m_types.Size = new System.Drawing.Size(180, 21);
            this.m_types.TabIndex = 2;
            this.m_types.SelectedIndexChanged += new System.EventHandler(this.OnSelectType);
            // 
            // m_lengths
            // 
            this.m_lengths.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_lengths.Location = new System.Drawing.Point(208, 73);
            this.m_lengths.Name = "m_lengths";
            this.m_lengths.Size = new System.Drawing.Size(180, 21);
            this.m_lengths.TabIndex = 3;
            this.m_lengths.SelectedIndexChanged += new System.EventHandler(this.OnSelectLength);
            // 
            // m_partNumber
            // 
            this.m_partNumber.Location = new System.Drawing.Point(12, 118);
            this.m_partNumber.Name = "m_partNumber";
            this.m_partNumber.ReadOnly = true;
            this.m_partNumber.Size = new System.Drawing.Size(180, 20);
            this.m_partNumber.TabStop = false;
            // 
            // m_loss
            // 
            this.m_loss.Location = new System.Drawing.Point(208, 118);
            this.m_loss.Name = "m_loss";
            this.m_loss.ReadOnly = true;
            this.m_loss.Size = new System.Drawing.Size(180, 20);
            this.m_loss.TabStop = false;
            // 
            // m_description
            // 
            this.m_description.Location = new System.Drawing.Point(12, 163);
            this.m_description.Multiline = true;
            this.m_description.Name = "m_description";
            this.m_description.ReadOnly = true;
            this.m_description.Size = new System.Drawing.Size(376, 38);
            this.m_description.TabStop = false;
            // 
            // m_remove
            // 
            this.m_remove.Location = new System.Drawing.Point(12, 211);
            this.m_remove.Name = "m_remove";
            this.m_remove.Size = new System.Drawing.Size(75, 23);
            this.m_remove.TabIndex = 4;
            this.m_remove.Text = "Remove";
            this.m_remove.UseVisualStyleBackColor = true;
            this.m_remove.Click += new System.EventHandler(this.OnRemove);
            // 
            // m_OK
            // 
            this.m_OK.Location = new System.Drawing.Point(264, 211);
            this.m_OK.Name = "m_OK";
            this.m_OK.Size = new System.Drawing.Size(60, 23);
            this.m_OK.TabIndex = 5;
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
            this.m_cancel.TabIndex = 6;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // CableSelectorDlg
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
            this.Controls.Add(label7);
            this.Controls.Add(this.m_connectorA);
            this.Controls.Add(this.m_connectorB);
            this.Controls.Add(this.m_types);
            this.Controls.Add(this.m_lengths);
            this.Controls.Add(this.m_partNumber);
            this.Controls.Add(this.m_loss);
            this.Controls.Add(this.m_description);
            this.Controls.Add(this.m_remove);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CableSelectorDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cable Selection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox m_connectorA;
        private System.Windows.Forms.ComboBox m_connectorB;
        private System.Windows.Forms.ComboBox m_types;
        private System.Windows.Forms.ComboBox m_lengths;
        private System.Windows.Forms.TextBox m_partNumber;
        private System.Windows.Forms.TextBox m_loss;
        private System.Windows.Forms.TextBox m_description;
        private System.Windows.Forms.Button m_remove;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
    }
}
