/*
 * Copies the network name and its indoor or outdoor use into the shared wizard parameters as they
 * are edited.
 */
using System;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// First wizard page: the network's name and whether it is used outdoors.
    /// </summary>
    public class ucNetworkName : ucWizardPage
    {
        private Label m_nameLabel;
        private TextBox m_name;
        private Label m_useLabel;
        private RadioButton m_outdoors;
        private RadioButton m_indoors;

        public ucNetworkName(WizardParams Params)
            : base(Params)
        {
            InitializeComponent();
        }

        private void m_name_TextChanged(object sender, EventArgs e)
        {
            m_params.NetworkName = m_name.Text;
            ctrlDirty(this, e);
        }

        /// <summary>
        /// Only Outdoors has a handler; checking Indoors unchecks Outdoors, so this runs for either
        /// choice.
        /// </summary>
        private void m_outdoors_CheckedChanged(object sender, EventArgs e)
        {
            m_params.IsOutdoors = m_outdoors.Checked;
            ctrlDirty(this, e);
        }

        /// <summary>
        /// Controls take their starting values from m_params before their handlers are attached, so
        /// filling them in neither writes back nor calls ctrlDirty.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_nameLabel = new System.Windows.Forms.Label();
            this.m_name = new System.Windows.Forms.TextBox();
            this.m_useLabel = new System.Windows.Forms.Label();
            this.m_outdoors = new System.Windows.Forms.RadioButton();
            this.m_indoors = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // m_nameLabel
            // 
            this.m_nameLabel.AutoSize = true;
            this.m_nameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_nameLabel.Location = new System.Drawing.Point(9, 3);
            this.m_nameLabel.Name = "m_nameLabel";
            this.m_nameLabel.TabIndex = 0;
            this.m_nameLabel.Text = "Network name:";
            // 
            // m_name
            // 
            this.m_name.Location = new System.Drawing.Point(12, 26);
            this.m_name.Name = "m_name";
            this.m_name.Size = new System.Drawing.Size(300, 20);
            this.m_name.TabIndex = 1;
            this.m_name.Text = m_params.NetworkName;
            this.m_name.TextChanged += new System.EventHandler(this.m_name_TextChanged);
            // 
            // m_useLabel
            // 
            this.m_useLabel.AutoSize = true;
            this.m_useLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_useLabel.Location = new System.Drawing.Point(9, 66);
            this.m_useLabel.Name = "m_useLabel";
            this.m_useLabel.TabIndex = 2;
            this.m_useLabel.Text = "Where will the network be used?";
            // 
            // m_outdoors
            // 
            this.m_outdoors.AutoSize = true;
            this.m_outdoors.Checked = m_params.IsOutdoors;
            this.m_outdoors.Location = new System.Drawing.Point(12, 89);
            this.m_outdoors.Name = "m_outdoors";
            this.m_outdoors.TabIndex = 3;
            this.m_outdoors.Text = "Outdoors";
            this.m_outdoors.CheckedChanged += new System.EventHandler(this.m_outdoors_CheckedChanged);
            // 
            // m_indoors
            // 
            this.m_indoors.AutoSize = true;
            this.m_indoors.Checked = !m_params.IsOutdoors;
            this.m_indoors.Location = new System.Drawing.Point(12, 112);
            this.m_indoors.Name = "m_indoors";
            this.m_indoors.TabIndex = 4;
            this.m_indoors.Text = "Indoors";
            // 
            // ucNetworkName
            // 
            this.Controls.Add(this.m_nameLabel);
            this.Controls.Add(this.m_name);
            this.Controls.Add(this.m_useLabel);
            this.Controls.Add(this.m_outdoors);
            this.Controls.Add(this.m_indoors);
            this.Name = "ucNetworkName";
            this.Size = new System.Drawing.Size(415, 314);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
