/*
 * Fills a tree with radio categories and radio types from a flat list, shows the selected entry's
 * title, features and specifications, and writes the chosen radio type back into the shared
 * WizardParams object. PopulateControls builds the tree once, and each node's Tag holds its
 * WizardRadioType row. After selection or double-click, the handlers update Params and then call
 * the delegate registered through OnDirty, so OnDirty needs to be called before the user interacts
 * with the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public partial class ucAllRadios : UserControl
    {
        public CtrlDirty ctrlDirty;
        public WizardParams Params
        {
            get { return m_params; }
            set { m_params = value; }
        }

        private WizardParams m_params;
        public ucAllRadios(WizardParams Params, List<WizardRadioType> AllWizardRadioTypes)
        {
            InitializeComponent();
            this.PopulateControls(Params, AllWizardRadioTypes);
        }
        public void OnDirty(CtrlDirty mainFormMethod)
        {
            ctrlDirty = mainFormMethod;
        }

        public void PopulateControls(WizardParams Params, List<WizardRadioType> AllWizardRadioTypes)
        {

            m_params = Params;

            treeView1.BeginUpdate();
            // Starts at -1 so the first category row becomes node 0. Each radio row is added under
            // the most recent category, so the list must begin with a category. For example,
            // [Cellular, A, B, Frequency Hopping, C] puts A and B under node 0 and C under node 1.
            int categoryIndex = -1;

            //load the tree view from data
            foreach (WizardRadioType wrt in AllWizardRadioTypes)
            {

                // A row with an empty Category is a radio entry, not a category header.
                if (wrt.Category != "")
                {

                    TreeNode categoryNode = new TreeNode(wrt.Category);
                    categoryNode.Tag = wrt;
                    treeView1.Nodes.Add(categoryNode);
                    categoryIndex++;

                }
                else
                {
                    TreeNode radioNode = new TreeNode(wrt.RadioType);
                    radioNode.Tag = wrt;
                    treeView1.Nodes[categoryIndex].Nodes.Add(radioNode);
                }
            }

            treeView1.Focus();
            treeView1.Refresh();

            treeView1.EndUpdate();
        }

        public void RefreshControls()
        {
            treeView1.Focus();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            
            WizardRadioType wrtNode= new WizardRadioType();
            // Category nodes and radio nodes both carry a WizardRadioType in Tag, so this cast
            // works for either.
            wrtNode = (WizardRadioType)treeView1.SelectedNode.Tag;

            lblTitle.Text = wrtNode.Title;

            txtFeatures.Text = "";

            if (wrtNode.Features == "")
            {
                lblFeatures.Visible = false;
            }
            else
            {
                lblFeatures.Visible = true;
                // Features are separated by semicolons, so "a;b" is shown as "- a\r\n- b\r\n".
                string[] temp = wrtNode.Features.Split(';');
                for (int i = 0; i < temp.Length; i++)
                {
                    txtFeatures.Text = txtFeatures.Text + "- " + temp[i] + "\r\n";

                }
            }

            // Specifications are hidden only when both Band and Power are empty. If either one is
            // present, all four fields are shown.
            if ((wrtNode.Band == "") && (wrtNode.Power == ""))
            {
                txtSpecs.Text = "";
                lblSpecs.Visible = false;
            }
            else
            { 
                txtSpecs.Text = "Band:\t      " + wrtNode.Band + "\r\nPower:\t      " + wrtNode.Power + "\r\nTemperature: " + wrtNode.Temperature + "\r\nEnvironment:  " + wrtNode.Environment;
                lblSpecs.Visible = true;
            }

            // Hyphens in the node text are stored as underscores, so "RLX-IH" becomes "RLX_IH". A
            // single selection clears Approved, while a double-click sets it to "DblClick".
            m_params.RadioType = treeView1.SelectedNode.Text.Replace('-', '_');
            m_params.Approved = "";
            ctrlDirty(this, e);
        }

        private void ucAllRadios_VisibleChanged(object sender, EventArgs e)
        {

            ctrlDirty(this, e);
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A double-click changes Params only when the selected node's text contains a hyphen.
            if (treeView1.SelectedNode.Text.Contains("-"))
            {
                m_params.RadioType = treeView1.SelectedNode.Text.Replace('-', '_');
                m_params.Approved = "DblClick";
                ctrlDirty(this, e);
            }
        }

        /// <summary>
        /// The host passes a method with this signature to OnDirty, and it is invoked after each
        /// change to Params.
        /// </summary>
        public delegate void CtrlDirty(object sender, EventArgs e);
    }
}
