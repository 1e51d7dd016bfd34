/*
 * Modal Windows Forms dialog that asks for a network name in a single text box, which the caller
 * presets and reads back through NetworkName. Pressing OK or Cancel closes it with that
 * DialogResult, and Enter and Escape map to those buttons through AcceptButton and CancelButton.
 * Both F1 and the title-bar help button open help topic 100204.
 */
using System.ComponentModel ;
using System.Windows.Forms ;

// NetworkNameDlg

// This module defines the member functions of the class NetworkNameDlg. A NetworkNameDlg
// object prompts the user to enter the network name

namespace BelveVik.WirelessDesigner {
    //*********************************** CLASS DECLARATION *****************

    public class NetworkNameDlg : Form {
        //----------------------------------CONSTRUCTOR------------------------
        public NetworkNameDlg() {
            InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the text box directly, so it works only after the constructor has run
        /// InitializeComponent. It does no trimming or validation, so an empty box comes back as an
        /// empty string.
        /// </summary>
        public string NetworkName {
            get {
                return m_name.Text;
            }
            set {
                m_name.Text = value;
            }
        }

        //*****************************MEMBER FUNCTIONS****************************

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100204");
        }

        private void OnHelpButton(object sender, System.ComponentModel.CancelEventArgs e) {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100204");
            // Cancelling the event stops WinForms from switching to the question-mark context-help
            // cursor after the help file has already been shown.
            e.Cancel = true;
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox m_name;
        private System.Windows.Forms.Button m_ok;
        private System.Windows.Forms.Button m_cancel;
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkNameDlg));
            this.label1 = new System.Windows.Forms.Label();
            this.m_name = new System.Windows.Forms.TextBox();
            this.m_ok = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // m_name
            // 
            resources.ApplyResources(this.m_name, "m_name");
            this.m_name.Name = "m_name";
            // 
            // m_ok
            // 
            this.m_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_ok, "m_ok");
            this.m_ok.Name = "m_ok";
            this.m_ok.UseVisualStyleBackColor = true;
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // NetworkNameDlg
            // 
            this.AcceptButton = this.m_ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_ok);
            this.Controls.Add(this.m_name);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NetworkNameDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
