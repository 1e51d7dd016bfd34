/*
 * A modal dialog whose one checkbox is read and set through LPEnabled. The checkbox image swaps
 * between two resource images as it toggles. Both F1 and the title-bar help button open the same
 * help topic, and the OK and Cancel buttons close the dialog with their DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public class LPSelectorDlg : Form
    {
        private IContainer components;
        private CheckBox m_enableLPs;
        private Button m_OK;
        private Button m_cancel;

        public LPSelectorDlg()
        {
            this.InitializeComponent();
        }

        public bool LPEnabled
        {
            get { return this.m_enableLPs.Checked; }
            // Setting a new value raises CheckedChanged, so the image follows the state set before
            // the dialog is shown.
            set { this.m_enableLPs.Checked = value; }
        }

        private void OnCheckChanged(object sender, EventArgs e)
        {
            if (m_enableLPs.Checked)
                m_enableLPs.Image = Properties.Resources.LP_Jack;
            else
                m_enableLPs.Image = Properties.Resources.RemoveLPJack;
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100203");
        }

        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100203");
            // Cancelling keeps the form out of its question-mark cursor mode once help has opened.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkbox starts checked with LP_Jack, the same image OnCheckChanged picks for the
        /// checked state.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LPSelectorDlg));
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_enableLPs = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // m_OK
            // 
            this.m_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_OK, "m_OK");
            this.m_OK.Name = "m_OK";
            this.m_OK.UseVisualStyleBackColor = true;
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // m_enableLPs
            // 
            resources.ApplyResources(this.m_enableLPs, "m_enableLPs");
            this.m_enableLPs.Checked = true;
            this.m_enableLPs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_enableLPs.Image = global::BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
            this.m_enableLPs.Name = "m_enableLPs";
            this.m_enableLPs.UseVisualStyleBackColor = true;
            this.m_enableLPs.CheckedChanged += new System.EventHandler(this.OnCheckChanged);
            // 
            // LPSelectorDlg
            // 
            this.AcceptButton = this.m_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_enableLPs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LPSelectorDlg";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);

        }
    }
}
