namespace BelveVik.WirelessDesigner
{
    partial class StartDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button m_new;
        private System.Windows.Forms.Button m_open;
        private System.Windows.Forms.Button m_close;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btNew;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btOpen;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartDialog));
            this.m_new = new System.Windows.Forms.Button();
            this.m_open = new System.Windows.Forms.Button();
            this.m_close = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btNew = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btOpen = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_new
            // 
            this.m_new.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_new.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.m_new, "m_new");
            this.m_new.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(4)))), ((int)(((byte)(43)))));
            this.m_new.Name = "m_new";
            this.m_new.UseVisualStyleBackColor = false;
            this.m_new.Click += new System.EventHandler(this.OnClickNew);
            // 
            // m_open
            // 
            this.m_open.BackColor = System.Drawing.SystemColors.ControlText;
            this.m_open.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.m_open, "m_open");
            this.m_open.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(4)))), ((int)(((byte)(43)))));
            this.m_open.Name = "m_open";
            this.m_open.UseVisualStyleBackColor = false;
            this.m_open.Click += new System.EventHandler(this.OnClickOpen);
            // 
            // m_close
            // 
            this.m_close.BackColor = System.Drawing.Color.Transparent;
            this.m_close.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_close, "m_close");
            this.m_close.ForeColor = System.Drawing.Color.White;
            this.m_close.Name = "m_close";
            this.m_close.UseVisualStyleBackColor = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // btNew
            // 
            this.btNew.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btNew, "btNew");
            this.btNew.ForeColor = System.Drawing.Color.Black;
            this.btNew.Name = "btNew";
            this.btNew.UseVisualStyleBackColor = false;
            this.btNew.Click += new System.EventHandler(this.OnClickNew);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.ForeColor = System.Drawing.Color.Black;
            this.btClose.Name = "btClose";
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.Click += new System.EventHandler(this.OnClickExit);
            // 
            // btOpen
            // 
            this.btOpen.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btOpen, "btOpen");
            this.btOpen.ForeColor = System.Drawing.Color.Black;
            this.btOpen.Name = "btOpen";
            this.btOpen.UseVisualStyleBackColor = false;
            this.btOpen.Click += new System.EventHandler(this.OnClickOpen);
            // 
            // StartDialog
            // 
            this.AcceptButton = this.m_new;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_close;
            this.Controls.Add(this.btOpen);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btNew);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_close);
            this.Controls.Add(this.m_open);
            this.Controls.Add(this.m_new);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
