using System;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page offering a list of choices; the selected one is kept in one field of the
    /// wizard's choices (RadioType unless a page overrides Choice), and no selection keeps the
    /// page's "nothing chosen" value.
    /// </summary>
    public class ucChoiceList : ucWizardPage
    {
        private Label m_caption;
        private ListView m_list;
        private string m_none;

        /// <param name="Params">The wizard's choices.</param>
        /// <param name="caption">The text above the list.</param>
        /// <param name="none">The value kept while nothing is selected.</param>
        /// <param name="choices">Triples of kept value, shown text and description.</param>
        protected ucChoiceList(WizardParams Params, string caption, string none, params string[] choices)
            : base(Params)
        {
            m_none = none;
            InitializeComponent();
            m_caption.Text = caption;
            for (int i = 0; i + 2 < choices.Length; i += 3)
            {
                ListViewItem item = new ListViewItem(new string[] { choices[i + 1], choices[i + 2] });
                item.Tag = choices[i];
                m_list.Items.Add(item);
            }
        }

        /// <summary>
        /// The field of the wizard's choices this page sets.
        /// </summary>
        protected virtual string Choice
        {
            get { return m_params.RadioType; }
            set { m_params.RadioType = value; }
        }

        /// <summary>
        /// Selects the item of the current choice, or none.
        /// </summary>
        public void RefreshControls()
        {
            // Deselecting an item resets Choice, so it is read first.
            string choice = Choice;
            foreach (ListViewItem item in m_list.Items)
            {
                item.Selected = ((string)item.Tag == choice);
            }
            m_list.Focus();
        }

        private void m_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            Choice = (m_list.SelectedItems.Count > 0) ? (string)m_list.SelectedItems[0].Tag : m_none;
            ctrlDirty(this, e);
        }

        private void ucChoiceList_VisibleChanged(object sender, EventArgs e)
        {
            // The wizard resets the choice on Back while the page is hidden.
            if (Visible)
            {
                RefreshControls();
            }
        }

        private void InitializeComponent()
        {
            this.m_caption = new System.Windows.Forms.Label();
            this.m_list = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // m_caption
            // 
            this.m_caption.AutoSize = true;
            this.m_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_caption.Location = new System.Drawing.Point(9, 3);
            this.m_caption.Name = "m_caption";
            this.m_caption.TabIndex = 1;
            // 
            // m_list
            // 
            this.m_list.Columns.Add("", 130);
            this.m_list.Columns.Add("", 265);
            this.m_list.FullRowSelect = true;
            this.m_list.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_list.HideSelection = false;
            this.m_list.Location = new System.Drawing.Point(12, 22);
            this.m_list.MultiSelect = false;
            this.m_list.Name = "m_list";
            this.m_list.Size = new System.Drawing.Size(400, 289);
            this.m_list.TabIndex = 0;
            this.m_list.View = System.Windows.Forms.View.Details;
            this.m_list.SelectedIndexChanged += new System.EventHandler(this.m_list_SelectedIndexChanged);
            // 
            // ucChoiceList
            // 
            this.Controls.Add(this.m_list);
            this.Controls.Add(this.m_caption);
            this.Name = "ucChoiceList";
            this.Size = new System.Drawing.Size(415, 314);
            this.VisibleChanged += new System.EventHandler(this.ucChoiceList_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
