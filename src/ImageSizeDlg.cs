/*
 * A fixed-size modal dialog that lets the user pick one of three radio icon sizes and turns that
 * choice into an icon name. The caller sets Doc, can set RadioType, and can assign SiteImage to
 * preselect a button from an existing icon name, then shows the dialog. Reading SiteImage
 * afterwards looks up the base icon key for the radio type, records the chosen size on the
 * document and returns the sized name. Both help hooks open the same help topic.
 */
using System;
using System.Drawing;
using BelveVik.WirelessDesigner.Common;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Summary description for ImageSizeDlg.
	/// </summary>
	public class ImageSizeDlg : System.Windows.Forms.Form
	{
        private BelveVik.WirelessDesigner.NetworkDocument m_docRef;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_OK;
		private System.Windows.Forms.Button m_cancel;
		private System.Windows.Forms.RadioButton m_small;
		private System.Windows.Forms.RadioButton m_medium;
		private System.Windows.Forms.RadioButton m_large;

        /// <summary>
        /// Key into Doc.RadioIcons that SiteImage looks up; it keeps this default until RadioType
        /// is assigned.
        /// </summary>
        private string m_radioType = "RLX_IHW";

		public ImageSizeDlg()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        
        public string RadioType
        {
            get { return m_radioType; }
            set { m_radioType = value; }
        }

        public NetworkDocument Doc
        {
            get { return m_docRef; }
            set { m_docRef = value; }
        }

        public String SiteImage
        {
            get
            {
                // Reading this property also writes Doc.IconSize, so each read changes the
                // document; Doc must be set first or the lookup throws.
                string NormalImgKey = "RadioSmall";
                // Because the key is passed as an out argument, the call always replaces the
                // initial string with whatever RadioIcons yields for m_radioType.
                Doc.RadioIcons.TryGetValue(m_radioType, out NormalImgKey);
                if (m_small.Checked)
                {
                    Doc.IconSize = "Smallest";
                    NormalImgKey = NetworkDocument.GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmallest, NormalImgKey);
                    return NormalImgKey;
                }
                if (m_medium.Checked)
                {
                    Doc.IconSize = "Smaller";
                    NormalImgKey = NetworkDocument.GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmaller, NormalImgKey);
                    return NormalImgKey;
                }
                // When the large button is checked, or no button is checked, the base key is
                // returned unchanged and the size is recorded as Small.
                Doc.IconSize = "Small";
                return NormalImgKey;
            }
            set
            {
                // Only the size words in the name matter: Smallest checks the small button,
                // Smaller checks the medium one, and anything else checks the large one. A null
                // value throws.
                if (value.Contains("Smallest"))
                {
                    m_small.Checked = true;
                }
                else if (value.Contains("Smaller"))
                {
                    m_medium.Checked = true;
                }
                else
                {
                    m_large.Checked = true;
                }
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100202");
        }

        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100202");
            // Cancelling stops the form from entering its context-help mode, since the topic has
            // already been shown.
            e.Cancel = true;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSizeDlg));
			this.m_OK = new System.Windows.Forms.Button();
			this.m_cancel = new System.Windows.Forms.Button();
			this.m_large = new System.Windows.Forms.RadioButton();
			this.m_medium = new System.Windows.Forms.RadioButton();
			this.m_small = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// OKBtn
			// 
			this.m_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.m_OK, "m_OK");
			this.m_OK.Name = "m_OK";
			this.m_OK.UseVisualStyleBackColor = true;
		
			// 
			// CancelBtn
			// 
			this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.m_cancel, "m_cancel");
			this.m_cancel.Name = "m_cancel";
			this.m_cancel.UseVisualStyleBackColor = true;
			// 
			// LargeRadio
			// 
			resources.ApplyResources(this.m_large, "m_large");
			this.m_large.Image = global::BelveVik.WirelessDesigner.Properties.Resources.CellularSmall;
			this.m_large.Name = "m_large";
			this.m_large.TabStop = true;
			this.m_large.UseVisualStyleBackColor = true;
			// 
			// MediumRadio
			// 
			resources.ApplyResources(this.m_medium, "m_medium");
			this.m_medium.Image = global::BelveVik.WirelessDesigner.Properties.Resources.CellularSmaller;
			this.m_medium.Name = "m_medium";
			this.m_medium.TabStop = true;
			this.m_medium.UseVisualStyleBackColor = true;
			// 
			// SmallRadio
			// 
			resources.ApplyResources(this.m_small, "m_small");
			this.m_small.Image = global::BelveVik.WirelessDesigner.Properties.Resources.CellularSmallest;
			this.m_small.Name = "m_small";
			this.m_small.TabStop = true;
			this.m_small.UseVisualStyleBackColor = true;
			// 
			// ImageSizeDlg
			// 
			this.AcceptButton = this.m_OK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_cancel;
			this.Controls.Add(this.m_large);
			this.Controls.Add(this.m_medium);
			this.Controls.Add(this.m_small);
			this.Controls.Add(this.m_cancel);
			this.Controls.Add(this.m_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageSizeDlg";
			this.ShowInTaskbar = false;
			HelpButtonClicked += new CancelEventHandler(OnHelpButton);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
