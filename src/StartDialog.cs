/*
 * Shows a start menu, records which of new, open or exit the user chose, and reports it through
 * DialogAction.
 */
using System;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    public partial class StartDialog : Form
    {
        MenuAction m_action;

        public StartDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the action the user picked in the dialog.
        /// </summary>
        public MenuAction DialogAction
        {
            get
            {
                return m_action;
            }
        }

        /// <summary>
        /// Each handler records its action before closing with OK, so exit also returns OK and
        /// callers must read DialogAction; closing through the Cancel button leaves the action
        /// unset.
        /// </summary>
        private void OnClickNew(object sender, EventArgs e)
        {
            m_action = MenuAction.NEW;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnClickOpen(object sender, EventArgs e)
        {
            m_action = MenuAction.OPEN;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnClickExit(object sender, EventArgs e)
        {
            m_action = MenuAction.EXIT;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
