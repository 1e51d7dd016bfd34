using System;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Base of the New Site Wizard pages that change the wizard's choices: a page tells the wizard
    /// of each change through the delegate given to OnDirty.
    /// </summary>
    public class ucWizardPage : UserControl
    {
        public CtrlDirty ctrlDirty;
        protected WizardParams m_params;

        protected ucWizardPage(WizardParams Params)
        {
            m_params = Params;
        }

        /// <summary>
        /// The wizard's choices, shared by all pages.
        /// </summary>
        public WizardParams Params
        {
            get { return m_params; }
            set { m_params = value; }
        }

        public void OnDirty(CtrlDirty mainFormMethod)
        {
            ctrlDirty = mainFormMethod;
        }

        public delegate void CtrlDirty(object sender, EventArgs e);
    }
}
