/*
 * Handles the control events of a site-properties dialog that edits two radio ends side by side.
 * Members without a suffix work on the left end (m_siteRadio, m_siteAntennas, m_radioConns,
 * m_tabControl1), and members ending in 2N work on the right end through parallel fields. On load
 * it snapshots the site and hides antenna tabs for antennas the site does not have. Each handler
 * checks the new choice and shows a message box, then reverts or returns, when the choice is
 * rejected. Otherwise it writes the choice into the radio, connection or site object and calls the
 * Refresh methods so the gain, cable and data-rate displays match it. The cable and lightning
 * handlers keep the per-index arrays of cables, validity flags and protectors in step with the
 * radio's output connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Globalization;
using BelveVik.WirelessDesigner;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Dialog class for iH & N Site Properties that simulate single radio link
    /// </summary>
    public partial class SitePropertiesIH2NDlg : Form
    {
        /// <summary>
        /// Rewrites the EIRP, net gain and max EIRP boxes for every right-side antenna on each
        /// call, whatever antIn is. antIn only matters when antenna 0 is a MIMO type. Callers loop
        /// over m_radioConns2N, so one refresh of the gains runs this method once per connection.
        /// </summary>
        private void RefreshGain2N(int antIn)
        {

            TextBox maxEIRP;
            TextBox netGain;
            TextBox EIRP;

            // A null slot leaves that antenna's boxes as they were. Index 0 maps to the 2A boxes,
            // 1 to 2B, and any higher index to 2C.
            for (int i = 0; i < m_siteAntennas2N.Length; i++)
            {
                if (m_siteAntennas2N[i] != null)
                {
                    if (i == 0)
                    {
                        EIRP = m_EIRP2A;
                        netGain = m_netGain2A;
                        maxEIRP = m_maxEIRP2A;
                    }
                    else if (i == 1)
                    {
                        EIRP = m_EIRP2B;
                        netGain = m_netGain2B;
                        maxEIRP = m_maxEIRP2B;
                    }
                    else
                    {
                        EIRP = m_EIRP2C;
                        netGain = m_netGain2C;
                        maxEIRP = m_maxEIRP2C;
                    }
                    double shortoutput = 0;
                    double shortnetgain = 0;
                    // Only antenna 0's Type is tested. With a MIMO antenna, every slot shows
                    // antenna 0's output and gain for input antIn, so all rows show the same
                    // figures.
                    if (((Antenna)(m_siteAntennas2N[0].Details)).Type.Contains("MIMO"))
                    {
                        // The values go through ToString and back through double.Parse under the
                        // current culture, so the decimal separator written is the one that is
                        // read.
                        shortoutput = double.Parse(m_siteAntennas2N[0].GetSignalOutput(antIn).ToString(), CultureInfo.CurrentCulture);
                        shortnetgain = double.Parse(m_siteAntennas2N[0].GetNetGain(antIn).ToString(), CultureInfo.CurrentCulture);
                    }
                    else
                    {
                        shortoutput = double.Parse(m_siteAntennas2N[i].GetSignalOutput().ToString(), CultureInfo.CurrentCulture);
                        shortnetgain = double.Parse(m_siteAntennas2N[i].GetNetGain().ToString(), CultureInfo.CurrentCulture);
                    }


                    // "F0" rounds for display, so an output of 36.4 shows as "36dBm".
                    EIRP.Text = shortoutput.ToString("F0") + "dBm";

                    // The limit is rounded before the comparison below, and so is the output.
                    // Math.Round rounds halves to even by default, so 36.5 becomes 36.
                    double getMaxEIRP = Math.Round(GetMaxEIRP2N(i));
                    double testMaxEIRP = double.Parse(getMaxEIRP.ToString(), CultureInfo.CurrentCulture);
                    // Worked case: with a max of 36, an output of 36.4 rounds to 36, is not above
                    // the limit and stays black. An output of 36.6 rounds to 37 and turns red.
                    if (Math.Round(shortoutput) > testMaxEIRP)
                    {
                        EIRP.ForeColor = Color.Red;
                    }
                    else
                    {
                        EIRP.ForeColor = Color.Black;
                    }
                    maxEIRP.Text = testMaxEIRP + "dBm";
                    netGain.Text = shortnetgain.ToString("F0") + "dB";
                }
            }
        }

        /// <summary>
        /// index is not used. Both sides' connection displays are rebuilt on every call.
        /// </summary>
        private void RefreshConnections(int index)
        {
            RefreshIHNConnections();
            RefreshIHNConnections2N();
        }
        /// <summary>
        /// Snapshots the site (as a clone), position, coordinate mode, both antenna modes and combo
        /// indexes, desired distances and the pigtail and enclosure flags before the user changes
        /// anything. The cancel button is hidden.
        /// </summary>
        private void SitePropertiesIH2NDlg_Load(System.Object sender, System.EventArgs e)
        {
            m_loadedSite = (NetworkSite)this.m_site.Clone();
            m_originalGlobalPos = GlobalPos;
            m_originalUseLatLong = UseLatitudeLongitude;
            m_originalSiteModeLeft = SetAntennaMode;
            m_originalSiteModeRight = SetAntennaMode2N;
            m_originalAntennaModeIndexLeft = m_antennaModes.SelectedIndex;
            m_originalAntennaModeIndexRight = m_antennaModes2N.SelectedIndex;
            m_originalDesiredDistanceLeft2N = m_desiredDistanceLeft2N;
            m_originalDesiredDistanceRight2N = m_desiredDistanceRight2N;
            m_originalUseAntennaPigTail = UseAntennaPigTail;
            m_originalUseEnclosure = UseEnclosure;
            m_cancel.Visible = false;

            // The tabs are trimmed only when both the B and C pages are still in the control. The
            // page references are stored in fields first, so they stay reachable after Remove
            // takes them off the control.
            if (m_tabControl1.TabPages["tabAntenna1B"] != null && m_tabControl1.TabPages["tabAntenna1C"] != null)
            {
                this.tpAnt1B = m_tabControl1.TabPages["tabAntenna1B"];
                this.tpAnt1C = m_tabControl1.TabPages["tabAntenna1C"];
                // With one antenna (or none), both the B and C tabs go. With exactly two antennas,
                // only C goes.
                if (this.Site.Antennas.Count < 2)
                {
                    m_tabControl1.TabPages.Remove(m_tabControl1.TabPages["tabAntenna1B"]);
                    m_tabControl1.TabPages.Remove(m_tabControl1.TabPages["tabAntenna1C"]);
                }
                else if (this.Site.Antennas.Count < 3 && this.tpAnt1C != null)
                {
                    m_tabControl1.TabPages.Remove(m_tabControl1.TabPages["tabAntenna1C"]);
                }
            }
            // Same trimming for the right side, driven by Site.Antennas2N.
            if (m_tabControl2.TabPages["tabAntenna2B"] != null && m_tabControl2.TabPages["tabAntenna2C"] != null)
            {
                this.tpAnt2B = m_tabControl2.TabPages["tabAntenna2B"];
                this.tpAnt2C = m_tabControl2.TabPages["tabAntenna2C"];
                if (this.Site.Antennas2N.Count < 2)
                {
                    m_tabControl2.TabPages.Remove(m_tabControl2.TabPages["tabAntenna2B"]);
                    m_tabControl2.TabPages.Remove(m_tabControl2.TabPages["tabAntenna2C"]);
                }
                else if (this.Site.Antennas2N.Count < 3 && this.tpAnt2C != null)
                {
                    m_tabControl2.TabPages.Remove(m_tabControl2.TabPages["tabAntenna2C"]);
                }
            }
            // The antenna tabs are refreshed only after trimming, so they are built against the
            // pages that remain.
            RefreshAntennaTabsAndTables();
            RefreshDualAntenna();
        }

        /// <summary>
        /// Converts the combo text to the enum by upper-casing it and turning spaces into
        /// underscores. For example, "Mimo" becomes MIMO. Text that names no SiteMode makes
        /// Enum.Parse throw.
        /// </summary>
        private void OnChangeAntennaMode(System.Object sender, System.EventArgs e)
        {
            NetworkSite.SiteMode newMode = (NetworkSite.SiteMode)Enum.Parse(typeof(NetworkSite.SiteMode), m_antennaModes.SelectedItem.ToString().ToUpper().Replace(' ', '_'));

            // With no antennas, neither rule below applies and any mode is accepted.
            if (m_siteAntennas != null)
            {
                // A MIMO-type antenna in slot 0 cannot leave MIMO mode. The user is told, the
                // combo is pushed back to MIMO, and nothing else is stored.
                if (((Antenna)(m_siteAntennas[0].Details)).Type.Contains("MIMO") && newMode != NetworkSite.SiteMode.MIMO)
                {

                    MessageBox.Show(PWDStringTable.SitePropDlg_IndpNoMimo, PWDStringTable.SitePropDlg_IndpNoMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    SetAntennaMode = NetworkSite.SiteMode.MIMO;
                    return;
                }
                else if (newMode == NetworkSite.SiteMode.MIMO && m_siteAntennas.Length >= 2)
                {
                    for (int i = 0; i < m_siteAntennas.Length; i++)
                    {
                        for (int j = 0; j < m_siteAntennas.Length; j++)
                        {
                            if (m_siteAntennas[i].Details.PartNumber != m_siteAntennas[j].Details.PartNumber)
                            {
                                if (MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch, PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OK, MessageBoxIcon.Stop) == DialogResult.OK)
                                {
                                    SetAntennaMode = NetworkSite.SiteMode.INDEPENDENT;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // The site and the cached m_siteMode are updated only on a real change. The gains are
            // recomputed only then, but the data-rate bar is refreshed every time.
            if (newMode != m_siteMode)
            {
                m_siteMode = newMode;
                this.Site.Mode = newMode;
                if (m_radioConns != null)
                {
                    for (int i = 0; i < m_radioConns.Length; i++)
                    {
                        RefreshGain(i);
                    }
                }
            }

            RefreshMaxDataRateBar();
        }
        /// <summary>
        /// Right-side copy of OnChangeAntennaMode. It reads m_antennaModes2N, checks
        /// m_siteAntennas2N, and writes m_siteMode2N and Site.Mode2N.
        /// </summary>
        private void OnChangeAntennaMode2N(System.Object sender, System.EventArgs e)
        {
            NetworkSite.SiteMode newMode = (NetworkSite.SiteMode)Enum.Parse(typeof(NetworkSite.SiteMode), m_antennaModes2N.SelectedItem.ToString().ToUpper().Replace(' ', '_'));

            // Same two rules as the left side: a MIMO-type antenna 0 forces MIMO, and MIMO needs
            // matching part numbers on all right-side antennas.
            if (m_siteAntennas2N != null)
            {
                if (((Antenna)(m_siteAntennas2N[0].Details)).Type.Contains("MIMO") && newMode != NetworkSite.SiteMode.MIMO)
                {

                    MessageBox.Show(PWDStringTable.SitePropDlg_IndpNoMimo, PWDStringTable.SitePropDlg_IndpNoMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    SetAntennaMode2N = NetworkSite.SiteMode.MIMO;
                    return;
                }
                else if (newMode == NetworkSite.SiteMode.MIMO && m_siteAntennas2N.Length >= 2)
                {
                    for (int i = 0; i < m_siteAntennas2N.Length; i++)
                    {
                        for (int j = 0; j < m_siteAntennas2N.Length; j++)
                        {
                            if (m_siteAntennas2N[i].Details.PartNumber != m_siteAntennas2N[j].Details.PartNumber)
                            {
                                if (MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch, PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OK, MessageBoxIcon.Stop) == DialogResult.OK)
                                {
                                    SetAntennaMode2N = NetworkSite.SiteMode.INDEPENDENT;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            // Gains are refreshed through RefreshGain2N once per right-side connection. Each call
            // rewrites all three antenna rows.
            if (newMode != m_siteMode2N)
            {
                m_siteMode2N = newMode;
                this.Site.Mode2N = newMode;
                if (m_radioConns2N != null)
                {
                    for (int i = 0; i < m_radioConns2N.Length; i++)
                    {
                        RefreshGain2N(i);
                    }
                }
            }


            RefreshMaxDataRateBar2N();
        }

        /// <summary>
        /// Applies a new left-side band. A rejected band leaves m_siteRadio.CurrentBandSetting
        /// unchanged.
        /// </summary>
        private void OnBandSelect(System.Object sender, System.EventArgs e)
        {
            // For a dual-band antenna, the two sides must sit in different bands (see
            // IsDualFreqValid). Otherwise the user is warned and the handler stops. This branch
            // does not move the combo back.
            if (((Antenna)(m_siteAntennas[0].Details)).Type.ToString().Contains("Dual") == true)
            {
                if (!IsDualFreqValid())
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_DualWarn, PWDStringTable.SitePropDlg_DualWarnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Warn against using 5 GHz band with CVX
            Regex regex = new Regex(@"[5]\d\d\d");

            // The pattern matches any four-digit run starting with 5 in the band text, such as
            // "5150" or "5725". Combined with a VXL cable on this side, the band is refused.
            if (regex.IsMatch(m_frequencies.Text) && HasVXLCable())
            {
                MessageBox.Show(PWDStringTable.SitePropDlg_5GHzCVX, PWDStringTable.SitePropDlg_5GHzCVXCap, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                if (m_siteRadio != null)
                {
                    // Puts the combo back on the band the radio still holds. The stored band is
                    // not touched.
                    m_frequencies.SelectedIndex = m_siteRadio.CurrentBandSetting;
                }

                return;
            }

            if (m_siteRadio != null)
            {
                // The radio keeps the combo index, not the text. This index is what the revert
                // above relies on.
                m_siteRadio.CurrentBandSetting = m_frequencies.SelectedIndex;
            }

            RefreshPowerLevels();
            RefreshMaxDataRateBar();

            // Every connection's conversion cable, lightning, extension cable and antenna rows are
            // redrawn, because cable loss depends on the band.
            for (int i = 0; i < m_radioConns.Length; i++)
            {
                RefreshConvCableRow(i);
                RefreshLPRow(i);
                RefreshExtCableRow(i);
                RefreshAntennaRow(i);
            }
        }

        /// <summary>
        /// True when one side's band text contains 5150 or 5725 and the other side's contains 2400.
        /// For example, left "2400-2483" and right "5725-5850" gives true, while both at 2400 gives
        /// false. The text is compared as substrings.
        /// </summary>
        private bool IsDualFreqValid()
        {
            // && binds tighter than ||, so this reads as (right is 5 GHz and left is 2400) or
            // (left is 5 GHz and right is 2400).
            if ((m_frequencies2N.Text.Contains("5150") || m_frequencies2N.Text.Contains("5725")) && m_frequencies.Text.Contains("2400")
                    || (m_frequencies.Text.Contains("5150") || m_frequencies.Text.Contains("5725")) && m_frequencies2N.Text.Contains("2400"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Right-side copy of OnBandSelect. It uses m_frequencies2N, HasVXLCable2N, m_siteRadio2N
        /// and the 2N row refreshers. The dual check still tests only this side's antenna 0.
        /// </summary>
        private void OnBandSelect2N(System.Object sender, System.EventArgs e)
        {
            if (((Antenna)(m_siteAntennas2N[0].Details)).Type.ToString().Contains("Dual") == true)
            {
                if (!IsDualFreqValid())
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_DualWarn, PWDStringTable.SitePropDlg_DualWarnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Warn against using 5 GHz band with CVX
            Regex regex = new Regex(@"[5]\d\d\d");

            if (regex.IsMatch(m_frequencies2N.Text) && HasVXLCable2N())
            {
                MessageBox.Show(PWDStringTable.SitePropDlg_5GHzCVX, PWDStringTable.SitePropDlg_5GHzCVXCap, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                if (m_siteRadio2N != null)
                {
                    m_frequencies2N.SelectedIndex = m_siteRadio2N.CurrentBandSetting;
                }

                return;
            }

            if (m_siteRadio2N != null)
            {
                m_siteRadio2N.CurrentBandSetting = m_frequencies2N.SelectedIndex;
            }

            RefreshPowerLevels2N();
            RefreshMaxDataRateBar2N();

            for (int i = 0; i < m_radioConns2N.Length; i++)
            {
                RefreshConvCableRow2N(i);
                RefreshLPRow2N(i);
                RefreshExtCableRow2N(i);
                RefreshAntennaRow2N(i);
            }
        }

        /// <summary>
        /// Stores the chosen power index in the radio. Then EIRP and gain are recomputed for each
        /// connection.
        /// </summary>
        private void OnPowerSelect(System.Object sender, System.EventArgs e)
        {
            if (m_siteRadio != null)
            {
                m_siteRadio.CurrentTransmissionLevel = m_radioPower.SelectedIndex;
            }

            for (int i = 0; i < m_radioConns.Length; ++i)
            {
                RefreshGain(i);
            }
        }

        /// <summary>
        /// Right-side copy, storing into m_siteRadio2N and refreshing through RefreshGain2N.
        /// </summary>
        private void OnPowerSelect2N(System.Object sender, System.EventArgs e)
        {
            if (m_siteRadio2N != null)
            {
                m_siteRadio2N.CurrentTransmissionLevel = m_radioPower2N.SelectedIndex;
            }

            for (int i = 0; i < m_radioConns2N.Length; ++i)
            {
                RefreshGain2N(i);
            }
        }

        /// <summary>
        /// The button letter sets the connection index: A is 0, B is 1 and C is 2. Buttons 1x go to
        /// the left side and 2x to the right.
        /// </summary>
        private void OnChangeConversionCable1A(System.Object sender, System.EventArgs e)
        {
            OnChangeConversionCable(0, e);
        }

        private void OnChangeConversionCable2A(System.Object sender, System.EventArgs e)
        {

            OnChangeConversionCable2N(0, e);
        }
        private void OnChangeConversionCable2B(System.Object sender, System.EventArgs e)
        {

            OnChangeConversionCable2N(1, e);
        }

        private void OnChangeConversionCable2C(System.Object sender, System.EventArgs e)
        {

            OnChangeConversionCable2N(2, e);
        }


        private void OnChangeConversionCable1C(System.Object sender, System.EventArgs e)
        {
            OnChangeConversionCable(2, e);
        }

        private void OnChangeConversionCable1B(System.Object sender, System.EventArgs e)
        {
            OnChangeConversionCable(1, e);
        }

        /// <summary>
        /// Adds or changes the conversion cable on left connection index. This works only when the
        /// radio's first output connector is not an N_M_PLUG. Otherwise the conversion buttons read
        /// "N/A" and a message is shown.
        /// </summary>
        private void OnChangeConversionCable(int index, System.EventArgs e)
        {
            if (m_siteRadio.GetOutputConnector(0).Code != N_M_PLUG)
            {
                bool addedcon = false;
                bool antenna = false;
                // When the connection ends at an antenna, three cases apply. No cables at all
                // makes this an extension cable choice. One cable with no recorded conversion
                // cable offers to add one. Any other count goes straight to selection.
                if (m_radioConns[index].Output.Details is Antenna)
                {
                    antenna = true;
                    if (m_radioConns[index].NumCables <= 0)
                    {
                        OnChangeExtensionCable(index);
                        return;
                    }
                    else if (m_radioConns[index].NumCables == 1 && m_siteConCables[index] == null)
                    {
                        // Setting DisableWarnings skips the Yes/No question. Any answer other than
                        // Yes leaves the connection untouched.
                        if (!Properties.Settings.Default.DisableWarnings && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        // A false result from Update(2) means the connection could not take the
                        // extra cable. The user is told and nothing is recorded.
                        if (!m_radioConns[index].Update(2))
                        {
                            MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        addedcon = true;
                    }
                }
                else if (m_radioConns[index].NumCables <= 0)
                {
                    if (!Properties.Settings.Default.DisableWarnings && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }

                    // Length is set inside a SuspendUpdates/ResumeWithNoUpdate pair. Update(1) is
                    // then called explicitly, and its result decides whether the cable counts as
                    // added.
                    m_radioConns[index].SuspendUpdates();
                    m_radioConns[index].Length = m_docRef.DefaultConversionLength;
                    m_radioConns[index].ResumeWithNoUpdate();

                    if (!m_radioConns[index].Update(1))
                    {
                        MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    addedcon = true;
                }

                // DoSelect(0) is the left operand, so it runs even when a cable was just added.
                // The block runs if the selection succeeded or a cable was added.
                if (m_radioConns[index].DoSelect(0) || addedcon)
                {
                    if (antenna)
                    {
                        // For an antenna run, cable 0 and the validity flag are recorded first, so
                        // the desired distance can be taken from the connection's length.
                        m_siteConCables[index] = m_radioConns[index].GetCable(0);
                        m_siteConCablesValid[index] = m_radioConns[index].Valid;

                        if (m_radioConns[index].Valid && m_radioConns[index].NumCables > 0)
                        {
                            // The left desired distance follows the run's LengthQuantity only
                            // while the connection is valid and has cables. Otherwise it drops to
                            // 0.
                            m_desiredDistanceLeft2N = m_radioConns[index].LengthQuantity;
                        }
                        else
                        {
                            m_desiredDistanceLeft2N = 0;
                        }
                        RefreshDistanceToAntennaLeft();
                        // After the distance is refreshed, the conversion cable is kept only when
                        // the run has more than one cable. A single-cable run records no
                        // conversion cable.
                        if (m_radioConns[index].NumCables > 1)
                        {
                            m_siteConCables[index] = m_radioConns[index].GetCable(0);
                        }
                        else
                        {
                            m_siteConCables[index] = null;
                        }

                    }
                    else
                    {
                        m_siteConCables[index] = m_radioConns[index].GetCable(0);
                    }
                    // Only a run that does not end at an antenna copies the cable length back into
                    // the radio's output connection at the same index.
                    if ((m_siteConCables[index] != null) && (!antenna))
                    {
                        m_siteRadio.GetOutputConnection(index).LengthQuantity = m_siteConCables[index].Length;
                    }

                    // With MIMO, every slot that has no cable gets this index's cable object.
                    // Slots that already hold a cable keep it.
                    if (HasMIMO())
                    {
                        for (int i = 0; i < m_siteConCables.Length; i++)
                        {
                            if (m_siteConCables[i] == null)
                            {
                                m_siteConCables[i] = m_siteConCables[index];
                            }
                        }
                    }
                    // Only the left connections are rebuilt here before the dialog refresh for
                    // this index.
                    RefreshIHNConnections();
                    RefreshDialog(index);
                }
            }
            else
            {
                m_conversionButton1A.Text = "N/A";
                m_conversionButton2A.Text = "N/A";
                MessageBox.Show(this, PWDStringTable.SitePropDlg_AddAntConCableFailMsg, PWDStringTable.SitePropDlg_CabSugCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Right-side copy of OnChangeConversionCable. It uses m_siteRadio2N, m_radioConns2N,
        /// m_siteConCables2N, m_desiredDistanceRight2N and HasMIMO2N.
        /// </summary>
        private void OnChangeConversionCable2N(int index, System.EventArgs e)
        {
            if (m_siteRadio2N.GetOutputConnector(0).Code != N_M_PLUG)
            {
                bool addedcon = false;
                bool antenna = false;
                if (m_radioConns2N[index].Output.Details is Antenna)
                {
                    antenna = true;
                    if (m_radioConns2N[index].NumCables <= 0)
                    {
                        OnChangeExtensionCable2N(index);
                        return;
                    }
                    else if (m_radioConns2N[index].NumCables == 1 && m_siteConCables2N[index] == null)
                    {
                        if (!Properties.Settings.Default.DisableWarnings && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }
                        if (!m_radioConns2N[index].Update(2))
                        {
                            MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }
                        addedcon = true;
                    }

                }
                else if (m_radioConns2N[index].NumCables <= 0)
                {
                    if (!Properties.Settings.Default.DisableWarnings && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg, PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        return;
                    }
                    m_radioConns2N[index].SuspendUpdates();
                    m_radioConns2N[index].Length = m_docRef.DefaultConversionLength;
                    m_radioConns2N[index].ResumeWithNoUpdate();

                    if (!m_radioConns2N[index].Update(1))
                    {
                        MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg, PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    addedcon = true;
                }

                // As on the left, DoSelect(0) always runs, and its result or a fresh addition lets
                // the cable be recorded.
                if (m_radioConns2N[index].DoSelect(0) || addedcon)
                {
                    if (antenna)
                    {
                        m_siteConCables2N[index] = m_radioConns2N[index].GetCable(0);
                        m_siteConCablesValid2N[index] = m_radioConns2N[index].Valid;

                        if (m_radioConns2N[index].Valid && m_radioConns2N[index].NumCables > 0)
                        {
                            // The right desired distance follows the run's length only while the
                            // connection is valid and has cables. Otherwise it is 0.
                            m_desiredDistanceRight2N = m_radioConns2N[index].LengthQuantity;
                        }
                        else
                        {
                            m_desiredDistanceRight2N = 0;
                        }
                        RefreshDistanceToAntennaRight();
                        if (m_radioConns2N[index].NumCables > 1)
                        {
                            m_siteConCables2N[index] = m_radioConns2N[index].GetCable(0);
                        }
                        else
                        {
                            m_siteConCables2N[index] = null;
                        }

                    }
                    else
                    {
                        m_siteConCables2N[index] = m_radioConns2N[index].GetCable(0);
                    }
                    if ((m_siteConCables2N[index] != null) && (!antenna))
                    {
                        m_siteRadio2N.GetOutputConnection(index).LengthQuantity = m_siteConCables2N[index].Length;
                    }

                    if (HasMIMO2N())
                    {
                        for (int i = 0; i < m_siteConCables2N.Length; i++)
                        {
                            if (m_siteConCables2N[i] == null)
                            {
                                m_siteConCables2N[i] = m_siteConCables2N[index];
                            }
                        }
                    }
                    RefreshIHNConnections2N();
                    RefreshDialog(index);
                }
            }
            else
            {
                // The "N/A" branch writes to the same 1A and 2A buttons as the left-side method.
                m_conversionButton1A.Text = "N/A";
                m_conversionButton2A.Text = "N/A";
                MessageBox.Show(this, PWDStringTable.SitePropDlg_AddAntConCableFailMsg, PWDStringTable.SitePropDlg_CabSugCap, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Left lightning button. The left side is always handled at index 0.
        /// </summary>
        private void OnChangeLightning1(System.Object sender, System.EventArgs e)
        {
            OnChangeLightning(0);
        }

        /// <summary>
        /// Right lightning button, also at index 0. It calls the int overload with the same name.
        /// </summary>
        private void OnChangeLightning2N(System.Object sender, System.EventArgs e)
        {
            OnChangeLightning2N(0);
        }
        /// <summary>
        /// Raises the event change lightning2 n
        /// </summary>
        /// <param name="index">index</param>
        private void OnChangeLightning2N(int index)
        {
            LPSelectorDlg selDlg = new LPSelectorDlg();
            selDlg.LPEnabled = HasLP2N(index);
            if (selDlg.ShowDialog() == DialogResult.OK)
            {
                // Enabling sets the document-wide flag and creates one protector per right antenna
                // output, up to three. The array is then cut to the output count, so a count of 0
                // leaves an empty array.
                if ((selDlg.LPEnabled) && (m_siteLPs2N[index] == null))
                {
                    m_docRef.LightningProtection = true;
                    int AntCount = AntOutCount2N();
                    if (AntCount >= 1)
                    {
                        m_siteLPs2N[0] = new PassiveComponent(LpLookup());
                        m_lightningButton2A.Text = m_siteLPs2N[0].Details.PartNumber;
                        m_siteLPs2N[0].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    }
                    if (AntCount >= 2)
                    {
                        m_siteLPs2N[1] = new PassiveComponent(LpLookup());
                        m_lightningButton2B.Text = m_siteLPs2N[1].Details.PartNumber;
                        m_siteLPs2N[1].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    }
                    if (AntCount >= 3)
                    {
                        m_siteLPs2N[2] = new PassiveComponent(LpLookup());
                        m_lightningButton2C.Text = m_siteLPs2N[2].Details.PartNumber;
                        m_siteLPs2N[2].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    }
                    Array.Resize(ref m_siteLPs2N, AntCount);
                }
                else if ((selDlg.LPEnabled == false) && (m_siteLPs2N[index] != null))
                {
                    m_docRef.LightningProtection = false;
                    for (int i = 0; i < m_siteLPs2N.Length; ++i)
                    {
                        m_siteLPs2N[i] = null;
                        m_siteRadio2N.DetachOutput(i);
                        m_siteConCables2N[i] = null;
                        m_siteExtCables2N[i] = null;
                        // Length >= i is true at each step of the loop, so each pass resizes the
                        // flag arrays to i + 1. For three slots starting at length 3, the sizes go
                        // 1, 2 and 3, and every flag ends false.
                        if (m_siteConCablesValid2N.Length >= i)
                        {
                            Array.Resize(ref m_siteConCablesValid2N, i + 1);
                            Array.Resize(ref m_siteExtCablesValid2N, i + 1);
                        }
                        m_siteExtCablesValid2N[i] = false;
                        m_siteConCablesValid2N[i] = false;
                    }
                }


                RefreshIHNConnections2N();
                // This tests the left antenna 0's description for "Dual". Contains is
                // case-sensitive, and the left-side handler tests for "dual". A match opens a
                // second selector for the left side.
                if (m_siteAntennas[0].Details.Description.Contains("Dual"))
                {
                    OnChangeLightning(0);
                }
                RefreshDialog(index);
            }
        }
        /// <summary>
        /// Raises the event change lightning
        /// </summary>
        /// <param name="index">index</param>
        private void OnChangeLightning(int index)
        {
            LPSelectorDlg selDlg = new LPSelectorDlg();
            selDlg.LPEnabled = (m_siteLPs[index] != null);
            if (selDlg.ShowDialog() == DialogResult.OK)
            {
                if ((selDlg.LPEnabled) && (m_siteLPs[index] == null))
                {
                    m_docRef.LightningProtection = true;
                    // For a radio whose family contains "RLXIB_IHN", one protector is made per
                    // antenna output, up to three. These branches label the 2A, 2B and 2C buttons.
                    if (this.SiteRadio.Family.Contains("RLXIB_IHN"))
                    {
                        int AntCount = AntOutCount();
                        if (AntCount >= 1)
                        {
                            m_siteLPs[0] = new PassiveComponent(LpLookup());
                            m_lightningButton2A.Text = m_siteLPs[0].Details.PartNumber;
                            m_siteLPs[0].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                        if (AntCount >= 2)
                        {
                            m_siteLPs[1] = new PassiveComponent(LpLookup());
                            m_lightningButton2B.Text = m_siteLPs[1].Details.PartNumber;
                            m_siteLPs[1].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                        if (AntCount >= 3)
                        {
                            m_siteLPs[2] = new PassiveComponent(LpLookup());
                            m_lightningButton2C.Text = m_siteLPs[2].Details.PartNumber;
                            m_siteLPs[2].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                        // The protector array is cut to the left output count, as on the right
                        // side.
                        Array.Resize(ref m_siteLPs, AntCount);
                    }
                    else
                    {
                        // Other families get a single protector in slot index. Its part number is
                        // shown on both the 1A and 2A buttons.
                        m_siteLPs[index] = new PassiveComponent(LpLookup());
                        m_siteLPs[index].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        m_lightningButton1A.Text = m_siteLPs[index].Details.PartNumber;
                        m_lightningButton2A.Text = m_siteLPs[index].Details.PartNumber;
                    }
                }
                else if ((selDlg.LPEnabled == false) && (m_siteLPs[index] != null))
                {
                    m_docRef.LightningProtection = false;

                    // For RLXIB_IHN radios, removal clears every slot, detaches each output, and
                    // resets the cables and validity flags. The flag arrays grow back slot by slot
                    // to the protector count.
                    if (this.SiteRadio.Family.Contains("RLXIB_IHN"))
                    {
                        for (int i = 0; i < m_siteLPs.Length; ++i)
                        {
                            m_siteLPs[i] = null;
                            m_siteRadio.DetachOutput(i);
                            m_siteConCables[i] = null;
                            m_siteExtCables[i] = null;
                            if (m_siteConCablesValid.Length >= i)
                            {
                                Array.Resize(ref m_siteConCablesValid, i + 1);
                                Array.Resize(ref m_siteExtCablesValid, i + 1);
                            }
                            m_siteExtCablesValid[i] = false;
                            m_siteConCablesValid[i] = false;
                        }
                    }
                    else
                    {
                        // Other families only drop the one protector and detach that output. The
                        // cables are kept.
                        m_siteLPs[index] = null;
                        m_siteRadio.DetachOutput(index);
                    }
                }

                RefreshIHNConnections();

                // The lowercase "dual" test on the left antenna decides whether the right side's
                // selector is also shown.
                if (m_siteAntennas[0].Details.Description.Contains("dual"))
                {
                    OnChangeLightning2N(0);
                }
                RefreshDialog(index);
            }
        }

        /// <summary>
        /// Extension cable buttons map A, B and C to indexes 0, 1 and 2. Buttons 1x go to the left
        /// handler and 2x to the right.
        /// </summary>
        private void OnChangeExtensionCable1A(System.Object sender, System.EventArgs e)
        {
            OnChangeExtensionCable(0);
        }

        private void OnChangeExtensionCable2A(System.Object sender, System.EventArgs e)
        {

            OnChangeExtensionCable2N(0);
        }
        private void OnChangeExtensionCable2B(System.Object sender, System.EventArgs e)
        {

            OnChangeExtensionCable2N(1);
        }

        private void OnChangeExtensionCable2C(System.Object sender, System.EventArgs e)
        {

            OnChangeExtensionCable2N(2);
        }
        private void OnChangeExtensionCable1C(System.Object sender, System.EventArgs e)
        {
            OnChangeExtensionCable(2);
        }

        private void OnChangeExtensionCable1B(System.Object sender, System.EventArgs e)
        {
            OnChangeExtensionCable(1);
        }
    }
}
