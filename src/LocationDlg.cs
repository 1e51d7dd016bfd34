/*
 * Lets the user enter a latitude/longitude pair in one of three forms, each on its own tab:
 * decimal degrees, degrees plus decimal minutes, or degrees, minutes and seconds. The Latitude and
 * Longitude setters fill the boxes on all three tabs from one number and build a
 * degrees-minutes-seconds text. OnOK parses only the selected tab's boxes into the shared numeric
 * fields and sets the formatted strings. The Latitude and Longitude getters then rebuild numbers
 * from those fields according to the selected tab. So the getters should be read only after the
 * dialog closed with OK and the same tab is still selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public partial class LocationDlg : Form
    {


        public LocationDlg()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Filled by OnOK, and their meaning depends on the tab. On the decimal tab, m_dVal1 and
        /// m_dVal2 are latitude and longitude. On the DM tab, m_iVal1/m_dVal1 are latitude
        /// degrees/minutes and m_iVal2/m_dVal2 the longitude ones. On the DMS tab, m_iVal1, m_iVal2
        /// and m_dVal1 are latitude degrees, minutes and seconds, and m_iVal3, m_iVal4 and m_dVal2
        /// the longitude ones.
        /// </summary>
        private int m_iVal1, m_iVal2, m_iVal3, m_iVal4;
        private double m_dVal1, m_dVal2;
        /// <summary>
        /// Written either by the Latitude/Longitude setters in DMS form, or by OnOK from the text
        /// typed on the selected tab; they stay empty until one of these runs.
        /// </summary>
        private string m_strLatitude = "";
        private string m_strLongitude = "";

        public string FormatedLatitude
        {
            get
            {
                return m_strLatitude;
            }
            set
            {
                m_strLatitude = value;
            }
        }

        public string FormatedLongitude
        {
            get
            {
                return m_strLongitude;
            }
            set
            {
                m_strLongitude = value;
            }
        }

        public double Latitude
        {
            get
            {
                // Picks the conversion by the selected tab's name, so it must match the fields
                // OnOK parsed for that same tab.
                switch (m_latLong.SelectedTab.Name)
                {
                    case "DDPage": // dd.dddd
                        // Decimal degrees carry no sign in the box; the South button supplies it,
                        // e.g. 33.9 with South checked gives -33.9.
                        return m_DDSouth.Checked ? -m_dVal1 : m_dVal1;
                    case "DMPage": // dd° mm.mmmm'
                        return GlobalPosition.GlobalPosFromDMString(m_iVal1, m_dVal1, m_DMNorth.Checked);

                    case "DMSPage": // dd° mm' ss.ss"
                        return GlobalPosition.GlobalPosFromDMS(m_iVal1, m_iVal2, m_dVal1, m_DMSNorth.Checked);

                    // disable warning (return not neccessary as a exception will be thrown)
#pragma warning disable 526
                    default:
                        throw new InvalidOperationException("Either no page is selected in tab control or a non-existant page is selected!");
#pragma warning restore 526

                }
            }

            // A negative value checks South on all three tabs and then works on its magnitude. A
            // non-negative value leaves the radio buttons as they are.
            set
            {
                // check if negative
                if (value < 0)
                {
                    m_DDSouth.Checked = true;
                    m_DMSouth.Checked = true;
                    m_DMSSouth.Checked = true;
                    value = Math.Abs(value);
                }

                // set decimal
                m_DDLatitude.Text = value.ToString("F4");

                // get DM
                double deg = Math.Truncate(value);
                m_DMLatDeg.Text = deg.ToString();
                m_DMSLatDeg.Text = deg.ToString();

                // Example: 47.6062 gives deg 47 and min of about 36.372; below, minwhole is 36 and
                // secs about 22.32. The stored text is then 47° 36' 22.32".
                double min = (value - deg) * 60.0;
                // The minutes and seconds boxes get the unrounded double text, so they may show
                // many digits; only the formatted string is rounded.
                m_DMLatMin.Text = min.ToString();

                // get DMS from DM
                double minwhole = Math.Truncate(min);
                m_DMSLatMin.Text = minwhole.ToString();

                double secs = (min - minwhole) * 60.0;
                m_DMSLatSec.Text = secs.ToString();

                // get string
                secs = Math.Round(secs, 2);
                m_strLatitude = deg.ToString() + "° " + minwhole.ToString() + "' " + secs.ToString() + "\"";

            }
        }

        public double Longitude
        {
            get
            {
                switch (m_latLong.SelectedTab.Name)
                {
                    case "DDPage": // dd.dddd
                        return m_DDWest.Checked ? -m_dVal2 : m_dVal2;


                    case "DMPage": // dd° mm.mmmm'
                        return GlobalPosition.GlobalPosFromDMString(m_iVal2, m_dVal2, m_DMEast.Checked);

                    case "DMSPage": // dd° mm' ss.ss"
                        return GlobalPosition.GlobalPosFromDMS(m_iVal3, m_iVal4, m_dVal2, m_DMSEast.Checked);

                    // disable warning (return not neccessary as a exception will be thrown)
#pragma warning disable 526
                    default:
                        throw new InvalidOperationException("Either no page is selected in tab control or a non-existant page is selected!");
#pragma warning restore 526

                }
            }

            set
            {
                // check if east
                if (value > 0)
                {
                    m_DDEast.Checked = true;
                    m_DMEast.Checked = true;
                    m_DMSEast.Checked = true;
                }
                else
                {
                    value = Math.Abs(value);
                }
                // set decimal
                m_DDLongitude.Text = value.ToString("F4");

                // get DM
                double deg = Math.Truncate(value);
                m_DMLongDeg.Text = deg.ToString();
                m_DMSLongDeg.Text = deg.ToString();

                double min = (value - deg) * 60.0;
                m_DMLongMin.Text = min.ToString();

                // get DMS from DM
                double minwhole = Math.Truncate(min);
                m_DMSLongMin.Text = minwhole.ToString();

                double secs = (min - minwhole) * 60.0;
                m_DMSLongSec.Text = secs.ToString();

                // get string
                secs = Math.Round(secs, 2);
                m_strLongitude = deg.ToString() + "° " + minwhole.ToString() + "' " + secs.ToString() + "\"";

            }
        }


        // handle OK button
        private void OnOK(object sender, EventArgs e)
        {
            // Parses only the boxes of the selected tab, so values typed on other tabs are
            // ignored. The TryParse overloads used here follow the current culture's number
            // format.
            switch (m_latLong.SelectedTab.Name)
            {
                case "DDPage": // dd.dddd, we can check for parse error here
                    // The || chain stops at the first failed parse, so later fields keep older
                    // values; the dialog is not accepted in that case. Retry returns and leaves
                    // the dialog open for editing; Cancel closes it with a Cancel result.
                    if (!double.TryParse(m_DDLatitude.Text, out m_dVal1) || !double.TryParse(m_DDLongitude.Text, out m_dVal2))
                    {
                        if (MessageBox.Show(this, PWDStringTable.LocDlg_MissEntryMsg, PWDStringTable.LocDlg_MissEntryCap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                            return;

                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }

                    // On the decimal tab the formatted strings are the raw box text, with no
                    // degree sign or hemisphere.
                    FormatedLongitude = m_DDLongitude.Text;
                    FormatedLatitude = m_DDLatitude.Text;

                    break;

                case "DMPage": // dd° mm.mmmm'
                    if (!int.TryParse(m_DMLatDeg.Text, out m_iVal1) || !double.TryParse(m_DMLatMin.Text, out m_dVal1) ||
                        !int.TryParse(m_DMLongDeg.Text, out m_iVal2) || !double.TryParse(m_DMLongMin.Text, out m_dVal2))
                    {
                        if (MessageBox.Show(this, PWDStringTable.LocDlg_MissEntryMsg, PWDStringTable.LocDlg_MissEntryCap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                            return;

                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }

                    // Built from the typed text, not from the parsed numbers. For example, "47"
                    // and "36.372" give 47° 36.372' with a trailing space.
                    FormatedLongitude = m_DMLongDeg.Text + "° " + m_DMLongMin.Text + "' ";
                    FormatedLatitude = m_DMLatDeg.Text + "° " + m_DMLatMin.Text + "' ";

                    break;

                case "DMSPage": // dd° mm' ss.ss"
                    if (!int.TryParse(m_DMSLatDeg.Text, out m_iVal1) || !int.TryParse(m_DMSLatMin.Text, out m_iVal2) || !double.TryParse(m_DMSLatSec.Text, out m_dVal1) ||
                        !int.TryParse(m_DMSLongDeg.Text, out m_iVal3) || !int.TryParse(m_DMSLongMin.Text, out m_iVal4) || !double.TryParse(m_DMSLongSec.Text, out m_dVal2))
                    {
                        if (MessageBox.Show(this, PWDStringTable.LocDlg_MissEntryMsg, PWDStringTable.LocDlg_MissEntryCap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                            return;

                        DialogResult = DialogResult.Cancel;
                        Close();
                        return;
                    }

                    FormatedLongitude = m_DMSLongDeg.Text + "° " + m_DMSLongMin.Text + "' " + m_DMSLongSec.Text + "\"";
                    FormatedLatitude = m_DMSLatDeg.Text + "° " + m_DMSLatMin.Text + "' " + m_DMSLatSec.Text + "\"";

                    break;

                default:
                    // No known tab is selected, so the dialog stays open and no values are parsed.
                    MessageBox.Show(this, PWDStringTable.LocDlg_InvldStateMsg, PWDStringTable.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;

            }

            // Reached only after every box on the selected tab parsed; callers can then read the
            // formatted strings and the Latitude and Longitude getters.
            DialogResult = DialogResult.OK;
            Close();

        }


        private void DMLatDegKey(object sender, KeyEventArgs e)
        {
            // Space or Shift with the semicolon key jumps to the minutes box and selects its text.
            // SuppressKeyPress keeps that character out of the degrees box, so parsing is not
            // broken by it.
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                m_DMLatMin.Select();
                m_DMLatMin.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMLongDegKey(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))

            {
                m_DMLongMin.Select();
                m_DMLongMin.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMSLatDegKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                m_DMSLatMin.Select();
                m_DMSLatMin.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMSLongDegKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                m_DMSLongMin.Select();
                m_DMSLongMin.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMSLatMinKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                // In the DMS tab the chain runs lat degrees, lat minutes, lat seconds, long
                // degrees, long minutes, long seconds.
                m_DMSLatSec.Select();
                m_DMSLatSec.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMSLongMinKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                m_DMSLongSec.Select();
                m_DMSLongSec.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMSLatSecKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                // From latitude seconds the jump crosses to the longitude degrees box, continuing
                // the entry chain into the second panel.
                m_DMSLongDeg.Select();
                m_DMSLongDeg.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void DMLatMinKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space || (e.KeyCode == Keys.OemSemicolon && (e.Modifiers & Keys.Shift) == Keys.Shift))
            {
                // In the DM tab, latitude minutes hand focus on to longitude degrees, which in
                // turn hands on to longitude minutes.
                m_DMLongDeg.Select();
                m_DMLongDeg.SelectAll();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // F1 and the caption help button both open the same help topic.
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100108");
        }

        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100108");
            // Cancelling the event stops WinForms from entering its default click-for-help cursor
            // mode after the help file is shown.
            e.Cancel = true;
        }
    }
}
