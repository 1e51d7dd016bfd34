/*
 * Restores the networked site dialog to the loaded site's values and shows or hides the antenna
 * tabs to match which antenna slots are filled. It also decides when an antenna's pigtail replaces
 * the cabled link to the radio. Each site has two parallel sets of state: unsuffixed fields for
 * the first side and fields ending in 2N for the second. The reset handler copies the arrays back
 * from m_loadedSite before ResetAntennaTabs reads them. The pigtail methods change the same cable
 * and validity arrays that the reset restores. Each pigtail method hands off to its MIMO variant
 * when the antenna uses several input ports.
 */
#region

using System;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;

#endregion

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Networked Site Properties Dialog
    /// </summary>
    public partial class SitePropertiesIH2NDlg : Form
    {
        /// <summary>
        /// Discards every edit made in the dialog and puts back the values loaded from
        /// m_loadedSite, on both sides. The dialog is then rebuilt from those restored fields.
        /// </summary>
        private void m_reset_Click(object sender, EventArgs e)
        {
            // Only an explicit No cancels; with a YesNo box, Yes is the only other result, so
            // nothing is reset unless the user confirms.
            if (MessageBox.Show(PWDStringTable.SitePropDlg_ResetChanges,
                    PWDStringTable.SitePropDlg_ResetChangesCap,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            // Array.Clone makes a shallow copy, so the dialog gets its own arrays to resize or
            // null out while the PassiveComponent objects stay shared with m_loadedSite.
            m_siteAntennas = (PassiveComponent[]) m_loadedSite.Antennas.ToArray().Clone();
            m_siteAntennas2N = (PassiveComponent[]) m_loadedSite.Antennas2N.ToArray().Clone();

            // Cable arrays are cloned the same shallow way, so setting a slot to null in the
            // pigtail methods leaves the loaded site's arrays untouched.
            m_siteConCables = (Cable[]) m_loadedSite.ConvCables.Clone();
            m_siteConCables2N = (Cable[]) m_loadedSite.ConvCables2N.Clone();

            // The validity flags are indexed in parallel with the matching cable arrays and are
            // cloned with them, so slot i of each still describes the same link.
            m_siteConCablesValid = (bool[]) m_loadedSite.ConvCablesValid.Clone();
            m_siteConCablesValid2N = (bool[]) m_loadedSite.ConvCablesValid2N.Clone();

            m_siteLPs = (PassiveComponent[]) m_loadedSite.LPs.Clone();
            m_siteLPs2N = (PassiveComponent[]) m_loadedSite.LPs2N.Clone();

            m_siteExtCables = (Cable[]) m_loadedSite.ExtCables.Clone();
            m_siteExtCables2N = (Cable[]) m_loadedSite.ExtCables2N.Clone();

            m_siteExtCablesValid = (bool[]) m_loadedSite.ExtCablesValid.Clone();
            m_siteExtCablesValid2N = (bool[]) m_loadedSite.ExtCablesValid2N.Clone();

            m_siteRadio = m_loadedSite.Hardware.Duplicate();
            m_siteRadio2N = m_loadedSite.Hardware2N.Duplicate();

            // Desired distances come from the values kept when the dialog opened, not from
            // m_loadedSite.
            m_desiredDistanceLeft2N = m_originalDesiredDistanceLeft2N;
            m_desiredDistanceRight2N = m_originalDesiredDistanceRight2N;

            SiteName = OriginalName;

            GlobalPos = m_originalGlobalPos;
            UseLatitudeLongitude = m_originalUseLatLong;

            UseAntennaPigTail = m_originalUseAntennaPigTail;
            UseEnclosure = m_originalUseEnclosure;

            // Connections are rebuilt from the restored radio and component fields before the tabs
            // and the connection display are refreshed.
            GetRadioConnections();
            GetRadioConnections2N();

            // ResetAntennaTabs must follow the array restore, because it chooses tabs from
            // m_siteAntennas and m_siteAntennas2N.
            ResetAntennaTabs();
            RefreshConnections(0);

            // The antenna mode lists go back to the indexes saved at load, after the tabs have
            // been rebuilt.
            m_antennaModes.SelectedIndex = m_originalAntennaModeIndexLeft;
            m_antennaModes2N.SelectedIndex = m_originalAntennaModeIndexRight;

            RefreshRadioFreqPower();
            RefreshRadioFreqPower2N();
            RefreshDialog(0);
        }

        //Based off the Antenna Selection for this dialog, show or hide extra tabs
        private void ResetAntennaTabs()
        {
            // The optional B and C pages are first removed from both tab controls so the inserts
            // below never add a duplicate, whatever state the dialog was in.
            if (m_tabControl1.TabPages.ContainsKey("tabAntenna1B"))
            {
                m_tabControl1.TabPages.RemoveByKey("tabAntenna1B");
            }
            if (m_tabControl1.TabPages.ContainsKey("tabAntenna1C"))
            {
                m_tabControl1.TabPages.RemoveByKey("tabAntenna1C");
            }
            if (m_tabControl2.TabPages.ContainsKey("tabAntenna2B"))
            {
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2B");
            }
            if (m_tabControl2.TabPages.ContainsKey("tabAntenna2C"))
            {
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2C");
            }

            // Slot 1 of m_siteAntennas adds the B page at position 1 and slot 2 adds the C page at
            // position 2; slot 0 adds nothing here. The selection moves to each page as it is
            // inserted, so the last filled slot ends up selected.
            for (int i = 0; i < m_siteAntennas.Length; ++i)
            {
                if (m_siteAntennas[i] != null)
                {
                    if (i == 1)
                    {
                        m_tabControl1.TabPages.Insert(1, tpAnt1B);
                        m_tabControl1.SelectedIndex = 1;
                    }
                    else if (i == 2)
                    {
                        m_tabControl1.TabPages.Insert(2, tpAnt1C);
                        m_tabControl1.SelectedIndex = 2;
                    }
                }
            }

            // If the inserts bring the page count to four, the page at index 3 is removed.
            if (m_tabControl1.TabPages.Count == 4)
            {
                m_tabControl1.TabPages.RemoveAt(3);
            }

            // Same tab rule for the second side, using m_siteAntennas2N and the second tab
            // control.
            for (int i = 0; i < m_siteAntennas2N.Length; ++i)
            {
                if (m_siteAntennas2N[i] != null)
                {
                    if (i == 1)
                    {
                        m_tabControl2.TabPages.Insert(1, tpAnt2B);
                        m_tabControl2.SelectedIndex = 1;
                    }
                    else if (i == 2)
                    {
                        m_tabControl2.TabPages.Insert(2, tpAnt2C);
                        m_tabControl2.SelectedIndex = 2;
                    }
                }
            }

            if (m_tabControl2.TabPages.Count == 4)
            {
                m_tabControl2.TabPages.RemoveAt(3);
            }

            //if the antenna selected is a Dual antenna then we want to make sure the user has selected two radios that can handle different frequency ranges and then display a message stating this 
            if (((Antenna) m_siteAntennas[0].Details).Type.Contains("Dual"))
            {
                // Reached only when the first side's slot 0 antenna type contains "Dual"; slot 0
                // must be non-null for the cast above. The dual case is offered only when the two
                // radios' Frequency.Low values fall in opposite bands: one at or below 2500 and
                // the other at or above 5000. For example, 2400 and 5150 match the first clause
                // and 5150 and 2400 match the second. Two values of 2400 match neither and lead to
                // the warning.
                if (((Frequency.Low <= 2500) && (Frequency2N.Low >= 5000)) ||
                    ((Frequency.Low >= 5000) && (Frequency2N.Low <= 2500)))
                {
                    if (
                        DialogResult.Yes ==
                        MessageBox.Show(PWDStringTable.SitePropDlg_ConfirmDual,
                            PWDStringTable.SitePropDlg_ConfirmDualCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        // On Yes the second side is cut to one antenna slot holding a new
                        // component built from the first side's Details. Any second-side B or C
                        // page inserted above stays, because tabs are not rebuilt after the
                        // resize.
                        Array.Resize(ref m_siteAntennas2N, 1);
                        m_siteAntennas2N[0] = new PassiveComponent(m_siteAntennas[0].Details);

                        m_antennaPictureBox2A.Hide();
                        m_dualAntLabel.Show();
                    }
                    else
                    {
                        // Declining keeps the second side's own antenna picture and returns early,
                        // which skips the final tab refresh.
                        m_antennaPictureBox2A.Show();
                        m_dualAntLabel.Hide();
                        return;
                    }
                }
                else
                {
                    // The radios are not split across the two bands, so the dual antenna is only
                    // warned about and nothing on the second side changes.
                    MessageBox.Show(PWDStringTable.SitePropDlg_DualMIMO, PWDStringTable.SitePropDlg_DualMIMOCap,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            else
            {
                // A non-dual antenna always shows the second side's own picture and hides the dual
                // label.
                m_antennaPictureBox2A.Show();
                m_dualAntLabel.Hide();
            }

            m_tabControl2.Refresh();
            m_tabControl1.Refresh();
        }

        /// <summary>
        /// Both check box handlers copy the new state into the property and then rebuild
        /// connections before redrawing. RefreshDialog therefore sees connections that already
        /// reflect the change.
        /// </summary>
        private void m_useAntennaPigTail_Click(object sender, EventArgs e)
        {
            UseAntennaPigTail = m_useAntennaPigTail.Checked;
            RefreshConnections(0);
            RefreshDialog(0);
        }

        private void m_useEnclosure_Click(object sender, EventArgs e)
        {
            UseEnclosure = m_useEnclosure.Checked;
            RefreshConnections(0);
            RefreshDialog(0);
        }

        /// <summary>
        /// Goes over the first side's antennas one by one. Where an antenna's pigtail reaches at
        /// least as far as the desired distance, its cabled connection is replaced by a direct
        /// join. Every entry of m_siteAntennas is dereferenced, so none may be null here.
        /// </summary>
        private void PigTailAdjustment()
        {
            // A MIMO antenna is handled per input port instead of per antenna slot.
            if (HasMIMO())
            {
                PigTailAdjustmentMIMO();
                return;
            }

            for (int i = 0; i < m_siteAntennas.Length; ++i)
            {
                Connection conn = m_siteAntennas[i].InputConnection;
                Antenna antenna = (Antenna)conn.Output.Details;
                // The cable count is taken before Cables is cleared below; it decides which cable
                // slots are emptied afterwards.
                int totalCableCount = conn.Cables == null ? 0 : conn.Cables.Length;

                // PigTailLength is read as feet, while the desired distance is built in the
                // dialog's current units m_units.
                PhysicalValue pigTailLen = new PhysicalValue(antenna.PigTailLength, PhysicalValue.FEET);

                // A zero or negative pigtail length never qualifies.
                if (antenna.PigTailLength > 0)
                {
                    PhysicalValue desiredDist = new PhysicalValue(m_desiredDistanceLeft2N, m_units);
                    // For example, in feet, a 6 pigtail with a desired distance of 5 qualifies,
                    // while a 3 pigtail does not.
                    if (pigTailLen >= desiredDist)
                    {
                        Connector aConnector = m_siteAntennas[i].InputConnector;
                        Connector rConnector = new Connector();

                        // The antenna joins the m_siteLPs entry at the same index when one exists,
                        // through that entry's output 0. Otherwise it joins the radio's output i.
                        if (m_siteLPs.Length > i
                            && m_siteLPs[i] != null)
                        {
                            rConnector = m_siteLPs[i].GetOutputConnector(0);
                        }
                        else
                        {
                            rConnector = m_siteRadio.GetOutputConnector(i);
                        }

                        // A connector mismatch ends the whole loop, not just this slot, so later
                        // antennas are not adjusted. This check runs even when UseAntennaPigTail
                        // is off.
                        if (!aConnector.Fit(rConnector))
                        {
                            break;
                        }

                        if (UseAntennaPigTail)
                        {
                            // Zero cables, zero length and a null cable list turn the link into a
                            // direct antenna-to-device join.
                            conn.DesiredMaxCableCount = 0;
                            conn.Length = new PhysicalValue(0, m_units);
                            conn.Cables = null;

                            // The emptied connection is joined at both ends so each component
                            // refers to the same Connection.
                            m_siteAntennas[i].JoinInput(0, conn);

                            if (m_siteLPs.Length > i
                                && m_siteLPs[i] != null)
                            {
                                m_siteLPs[i].JoinOutput(0, conn);
                            }
                            else
                            {
                                m_siteRadio.JoinOutput(i, conn);
                            }

                            // Slots are cleared only if the join left the connection valid and
                            // still cable-free. With a count of 1, only the extension cable slot
                            // is emptied. With a count of 2, both the extension and the connector
                            // cable slots are emptied. Cleared slots are marked valid.
                            if (conn.Valid && conn.Cables == null)
                            {
                                if (totalCableCount >= 1 && m_siteExtCables[i] != null)
                                {
                                    m_siteExtCables[i] = null;
                                    m_siteExtCablesValid[i] = true;
                                }
                                if (totalCableCount == 2 && m_siteConCables[i] != null)
                                {
                                    m_siteConCables[i] = null;
                                    m_siteConCablesValid[i] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MIMO form of PigTailAdjustment: the loop runs over the input ports of antenna slot 0
        /// rather than over antenna slots. Port i is matched with m_siteLPs[i] or radio output i.
        /// </summary>
        private void PigTailAdjustmentMIMO()
        {
            // The guard makes a direct call harmless for a non-MIMO antenna.
            if (!HasMIMO())
            {
                return;
            }

            // Each port carries its own connection, so cable count and pigtail check are worked
            // out per port.
            for (int i = 0; i < m_siteAntennas[0].InputPorts.Length; ++i)
            {
                Connection conn = m_siteAntennas[0].InputPorts[i].connection;
                Antenna antenna = (Antenna)conn.Output.Details;
                int totalCableCount = conn.Cables == null ? 0 : conn.Cables.Length;

                PhysicalValue pigTailLen = new PhysicalValue(antenna.PigTailLength, PhysicalValue.FEET);

                if (antenna.PigTailLength > 0)
                {
                    PhysicalValue desiredDist = new PhysicalValue(m_desiredDistanceLeft2N, m_units);
                    if (pigTailLen >= desiredDist)
                    {
                        // Every port is checked against slot 0's single InputConnector.
                        Connector aConnector = m_siteAntennas[0].InputConnector;
                        Connector rConnector = new Connector();
                        if (m_siteLPs.Length > i
                            && m_siteLPs[i] != null)
                        {
                            rConnector = m_siteLPs[i].GetOutputConnector(0);
                        }
                        else
                        {
                            rConnector = m_siteRadio.GetOutputConnector(i);
                        }

                        // As in the non-MIMO loop, one mismatch stops the remaining ports.
                        if (!aConnector.Fit(rConnector))
                        {
                            break;
                        }

                        if (UseAntennaPigTail)
                        {
                            conn.DesiredMaxCableCount = 0;
                            conn.Length = new PhysicalValue(0, m_units);
                            conn.Cables = null;

                            // The connection is joined at port i of the antenna rather than at
                            // input 0.
                            m_siteAntennas[0].JoinInput(i, conn);
                            if (m_siteLPs.Length > i
                                && m_siteLPs[i] != null)
                            {
                                m_siteLPs[i].JoinOutput(0, conn);
                            }
                            else
                            {
                                m_siteRadio.JoinOutput(i, conn);
                            }

                            if (conn.Valid && conn.Cables == null)
                            {
                                if (totalCableCount >= 1 && m_siteExtCables[i] != null)
                                {
                                    m_siteExtCables[i] = null;
                                    m_siteExtCablesValid[i] = true;
                                }
                                if (totalCableCount == 2 && m_siteConCables[i] != null)
                                {
                                    m_siteConCables[i] = null;
                                    m_siteConCablesValid[i] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second-side copy of PigTailAdjustment. It uses the 2N arrays, m_siteRadio2N and
        /// m_desiredDistanceRight2N, so the two sides are adjusted independently.
        /// </summary>
        private void PigTailAdjustment2N()
        {
            if (HasMIMO2N())
            {
                PigTailAdjustment2nMIMO();
                return;
            }

            for (int i = 0; i < m_siteAntennas2N.Length; ++i)
            {
                Connection conn = m_siteAntennas2N[i].InputConnection;
                Antenna antenna = (Antenna)conn.Output.Details;
                int totalCableCount = conn.Cables == null ? 0 : conn.Cables.Length;

                PhysicalValue pigTailLen = new PhysicalValue(antenna.PigTailLength, PhysicalValue.FEET);

                if (antenna.PigTailLength > 0)
                {
                    // The second side measures against its own desired distance, not the first
                    // side's.
                    PhysicalValue desiredDist = new PhysicalValue(m_desiredDistanceRight2N, m_units);
                    if (pigTailLen >= desiredDist)
                    {
                        Connector aConnector = m_siteAntennas2N[i].InputConnector;
                        Connector rConnector = new Connector();
                        if (m_siteLPs2N.Length > i
                            && m_siteLPs2N[i] != null)
                        {
                            rConnector = m_siteLPs2N[i].GetOutputConnector(0);
                        }
                        else
                        {
                            rConnector = m_siteRadio2N.GetOutputConnector(i);
                        }

                        if (!aConnector.Fit(rConnector))
                        {
                            break;
                        }

                        if (UseAntennaPigTail)
                        {
                            conn.DesiredMaxCableCount = 0;
                            conn.Length = new PhysicalValue(0, m_units);
                            conn.Cables = null;
                            // Cleared second-side slots land in m_siteExtCables2N and
                            // m_siteConCables2N, indexed the same way as the first side.
                            m_siteAntennas2N[i].JoinInput(0, conn);

                            if (m_siteLPs2N.Length > i
                                && m_siteLPs2N[i] != null)
                            {
                                m_siteLPs2N[i].JoinOutput(0, conn);
                            }
                            else
                            {
                                m_siteRadio2N.JoinOutput(i, conn);
                            }

                            if (conn.Valid && conn.Cables == null)
                            {
                                if (totalCableCount >= 1 && m_siteExtCables2N[i] != null)
                                {
                                    m_siteExtCables2N[i] = null;
                                    m_siteExtCablesValid2N[i] = true;
                                }
                                if (totalCableCount == 2 && m_siteConCables2N[i] != null)
                                {
                                    m_siteConCables2N[i] = null;
                                    m_siteConCablesValid2N[i] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second-side MIMO variant. It walks the input ports of m_siteAntennas2N slot 0 and joins
        /// each one to m_siteLPs2N[i] or radio output i of m_siteRadio2N.
        /// </summary>
        private void PigTailAdjustment2nMIMO()
        {
            if (!HasMIMO2N())
            {
                return;
            }

            for (int i = 0; i < m_siteAntennas2N[0].InputPorts.Length; ++i)
            {
                Connection conn = m_siteAntennas2N[0].InputPorts[i].connection;
                Antenna antenna = (Antenna)conn.Output.Details;
                int totalCableCount = conn.Cables == null ? 0 : conn.Cables.Length;

                PhysicalValue pigTailLen = new PhysicalValue(antenna.PigTailLength, PhysicalValue.FEET);

                if (antenna.PigTailLength > 0)
                {
                    PhysicalValue desiredDist = new PhysicalValue(m_desiredDistanceRight2N, m_units);
                    if (pigTailLen >= desiredDist)
                    {
                        Connector aConnector = m_siteAntennas2N[0].InputConnector;
                        Connector rConnector = new Connector();
                        if (m_siteLPs2N.Length > i
                            && m_siteLPs2N[i] != null)
                        {
                            rConnector = m_siteLPs2N[i].GetOutputConnector(0);
                        }
                        else
                        {
                            rConnector = m_siteRadio2N.GetOutputConnector(i);
                        }

                        // A mismatch on any port ends the loop for the remaining ports.
                        if (!aConnector.Fit(rConnector))
                        {
                            break;
                        }

                        if (UseAntennaPigTail)
                        {
                            conn.DesiredMaxCableCount = 0;
                            conn.Length = new PhysicalValue(0, m_units);
                            conn.Cables = null;

                            m_siteAntennas2N[0].JoinInput(i, conn);
                            if (m_siteLPs2N.Length > i
                                && m_siteLPs2N[i] != null)
                            {
                                m_siteLPs2N[i].JoinOutput(0, conn);
                            }
                            else
                            {
                                m_siteRadio2N.JoinOutput(i, conn);
                            }

                            if (conn.Valid && conn.Cables == null)
                            {
                                if (totalCableCount >= 1 && m_siteExtCables2N[i] != null)
                                {
                                    m_siteExtCables2N[i] = null;
                                    m_siteExtCablesValid2N[i] = true;
                                }
                                if (totalCableCount == 2 && m_siteConCables2N[i] != null)
                                {
                                    m_siteConCables2N[i] = null;
                                    m_siteConCablesValid2N[i] = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Standard Form disposal: the components container is disposed only on an explicit
        /// Dispose, not during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base Form is disposed in both cases so its window handle and child controls are
            // released.
            base.Dispose(disposing);
        }
    }
}
