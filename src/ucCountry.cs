/*
 * Lists the country and region entries for a radio and turns the user's pick into wizard
 * parameters. RefreshControls fills one row per entry and keeps the entry in that row's Tag. The
 * selection handler reads it back to set Country and RadioPartNumber and clears Approved. A
 * double-click on a selected row then sets Approved to "DblClick". Both handlers report through
 * ctrlDirty, and a new selection always clears an earlier confirmation.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the country of the chosen radio type. A selection sets Country and
    /// RadioPartNumber ("NA" where the radio is not approved there); a double-click confirms it.
    /// </summary>
    public class ucCountry : ucWizardPage
    {
        private Label m_caption;
        public ListView listView1;

        public ucCountry(WizardParams Params)
            : base(Params)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the given region entries, none selected.
        /// </summary>
        public void RefreshControls(List<RegionWizard> regionWizards)
        {
            // Rows from an earlier call are dropped, but values an earlier selection wrote into
            // m_params stay until a new row is picked.
            listView1.Items.Clear();
            foreach (RegionWizard rw in regionWizards)
            {
                ListViewItem item = new ListViewItem(new string[] { rw.Country, rw.Region, PartNumber(rw) });
                item.Tag = rw;
                listView1.Items.Add(item);
            }
            listView1.Focus();
        }

        /// <summary>
        /// The radio's part number for the entry's country, or "NA" where it is not approved.
        /// </summary>
        private static string PartNumber(RegionWizard rw)
        {
            // Approval needs an exact match on "Y"; "y", an empty value or null all give "NA".
            return (rw.Approved == "Y") ? rw.PartNumber : "NA";
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off, at most one row is selected; the event also fires when a row
            // is deselected, and then nothing is changed.
            if (listView1.SelectedItems.Count > 0)
            {
                RegionWizard rw = (RegionWizard)listView1.SelectedItems[0].Tag;
                m_params.Country = rw.Country;
                m_params.RadioPartNumber = PartNumber(rw);
                // Only a double-click confirms.
                m_params.Approved = "";
                ctrlDirty(this, e);
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // A double-click with no row selected does nothing, so Approved stays empty.
            if (listView1.SelectedItems.Count > 0)
            {
                m_params.Approved = "DblClick";
                ctrlDirty(this, e);
            }
        }

        private void InitializeComponent()
        {
            this.m_caption = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_caption
            // 
            this.m_caption.AutoSize = true;
            this.m_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_caption.Location = new System.Drawing.Point(9, 3);
            this.m_caption.Name = "m_caption";
            this.m_caption.TabIndex = 1;
            this.m_caption.Text = "Select a location:";
            // 
            // listView1
            // 
            this.listView1.Columns.Add("Country", 150);
            this.listView1.Columns.Add("Region", 120);
            this.listView1.Columns.Add("Part Number", 120);
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 22);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(400, 289);
            this.listView1.TabIndex = 0;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // 
            // ucCountry
            // 
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.m_caption);
            this.Name = "ucCountry";
            this.Size = new System.Drawing.Size(415, 314);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
