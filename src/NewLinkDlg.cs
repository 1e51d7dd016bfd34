/*
 * Implements a modal dialog that asks for the distance of a new link and validates it before
 * closing with OK. The caller sets Units, which fills in the label and the unit of the stored
 * value, and RadioFamily, which decides whether a maximum length applies. After the dialog returns
 * OK, the caller reads Distance.
 */
using System;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
	public class NewLinkDlg : Form
	{
		PhysicalValue m_value = new PhysicalValue();
	    string m_radioFamily = string.Empty;
		private System.ComponentModel.IContainer components;

		public NewLinkDlg()
		{
			InitializeComponent();
		}


		public PhysicalValue.Unit Units
		{
			// Replaces the UNITS placeholder in the label; once it is replaced, later calls cannot
			// change the label text.
			set 
			{
				m_distanceLabel.Text = m_distanceLabel.Text.Replace("UNITS", PhysicalValue.GetUnitName(value));
				m_value.UnitDetails = value;
			}
		}

		public double Distance
		{
			get 
			{
				return m_value.Value;
			}
		}

	    public string RadioFamily
	    {
	        set
	        {
	            m_radioFamily = value;
	        }
	    }

		private void OnOK(object sender, EventArgs e)
		{
		    bool good = true;
			double d = 0;
			// When parsing fails, d stays 0, so the non-positive check below also fails and shows
			// its own message.
			if(!double.TryParse(m_distance.Text, out d)) 
			{
				MessageBox.Show(this,PWDStringTable.NewLnkDlg_NoDistMsg,PWDStringTable.NewLnkDlg_NoDistCap);
				good = false;
			}
			m_value.Value = d;

		    if (d <= 0)
		    {
				MessageBox.Show(this,PWDStringTable.NewLnkDlg_NegDistMsg,PWDStringTable.Invalid_Dist_Cap,MessageBoxButtons.OK,MessageBoxIcon.Warning);
                good = false;
            }
            else if (m_radioFamily == "RLX_FH")
			{
                if (m_value.UnitGroup == PhysicalValue.UnitType.EnglishDistance && m_value > NetworkLink.MAX_ENGLISH)
			{
                    MessageBox.Show(this, PWDStringTable.NewLnkDlg_MxDistMsg + " " + NetworkLink.MAX_ENGLISH.Value + " " + PhysicalValue.GetUnitName(NetworkLink.MAX_ENGLISH.UnitDetails), "Distance Too Large", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				    good = false;
			    }
                else if (m_value.UnitGroup == PhysicalValue.UnitType.MetricDistance && m_value > NetworkLink.MAX_METRIC)
                {
                    MessageBox.Show(this, PWDStringTable.NewLnkDlg_MxDistMsg + " " + NetworkLink.MAX_METRIC.Value + " " + PhysicalValue.GetUnitName(NetworkLink.MAX_METRIC.UnitDetails), "Distance Too Large", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    good = false;
                }
            }

			if(good) 
			{
				DialogResult = DialogResult.OK;
				Close();
			} 
			else 
			{
				// Focuses and selects the rejected text so the user can type over it straight
				// away.
				m_distance.Select();
				m_distance.SelectAll();
			}
		}

		private void OnHelpRequested(object sender, HelpEventArgs hlpevent) 
		{
			Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100109");
		}

		private void OnHelpButton(object sender, System.ComponentModel.CancelEventArgs e) 
		{
			Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100109");
			// Cancelling stops the form from entering its default context-help mode after the help
			// topic opens.
			e.Cancel = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
	    private Button m_cancel;
	    private Button m_OK;
	    private TextBox m_distance;
	    private Label m_distanceLabel;
	    private PictureBox pictureBox1;

	    private void InitializeComponent()
		{
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLinkDlg));
	        this.m_cancel = new System.Windows.Forms.Button();
	        this.m_OK = new System.Windows.Forms.Button();
	        this.m_distance = new System.Windows.Forms.TextBox();
	        this.m_distanceLabel = new System.Windows.Forms.Label();
	        this.pictureBox1 = new System.Windows.Forms.PictureBox();
	        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
	        this.SuspendLayout();
	        // 
	        // m_cancel
	        // 
	        this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
	        resources.ApplyResources(this.m_cancel, "m_cancel");
	        this.m_cancel.Name = "m_cancel";
	        this.m_cancel.UseVisualStyleBackColor = true;
	        // 
	        // m_OK
	        // 
	        resources.ApplyResources(this.m_OK, "m_OK");
	        this.m_OK.Name = "m_OK";
	        this.m_OK.UseVisualStyleBackColor = true;
	        this.m_OK.Click += new System.EventHandler(this.OnOK);
	        // 
	        // m_distance
	        // 
	        resources.ApplyResources(this.m_distance, "m_distance");
	        this.m_distance.Name = "m_distance";
	        // 
	        // m_distanceLabel
	        // 
	        resources.ApplyResources(this.m_distanceLabel, "m_distanceLabel");
	        this.m_distanceLabel.Name = "m_distanceLabel";
	        // 
	        // pictureBox1
	        // 
	        resources.ApplyResources(this.pictureBox1, "pictureBox1");
	        this.pictureBox1.Name = "pictureBox1";
	        this.pictureBox1.TabStop = false;
	        // 
	        // NewLinkDlg
	        // 
	        this.AcceptButton = this.m_OK;
	        resources.ApplyResources(this, "$this");
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.CancelButton = this.m_cancel;
	        this.Controls.Add(this.m_distanceLabel);
	        this.Controls.Add(this.m_distance);
	        this.Controls.Add(this.m_OK);
	        this.Controls.Add(this.m_cancel);
	        this.Controls.Add(this.pictureBox1);
	        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
	        this.HelpButton = true;
	        this.MaximizeBox = false;
	        this.MinimizeBox = false;
	        this.Name = "NewLinkDlg";
	        this.ShowIcon = false;
	        this.ShowInTaskbar = false;
	        this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
	        this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
	        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
	        this.ResumeLayout(false);
	        this.PerformLayout();

	    }
	    #endregion
	}
}
