/*
 * Mirrors a radio site's signal chain into per-connection arrays that the dialog edits. The chain
 * runs from the radio, through an optional lightning protector or splitter, to antennas, with
 * conversion and extension cables along the way. GetRadioConnections rebuilds m_radioConns from
 * the radio's outputs. SaveConnectionParts and SaveIHNConnectionParts then walk those connections,
 * filling m_siteAntennas, m_siteLPs, m_siteConCables, m_siteExtCables and their validity flags by
 * connection index. Radios of family "RLX2-IHNF" take a separate path with their own mode list,
 * save routine and InitIHNConfiguration. The shared arrays are grown with Array.Resize whenever a
 * connection or antenna count outgrows them.
 */
using BelveVik.WirelessDesigner.Common;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesDlg : Form
    {
        /// <summary>
        /// Split antennas.
        /// </summary>
        /// <param name="toIndex"></param>
        private void CopySplitterParts(int toIndex)
        {
            // Both arrays are resized to exactly toIndex + 1 entries, keeping existing entries
            // that still fit; for example, toIndex 2 gives length 3 with slots 0 to 2.
            Array.Resize<Cable>(ref m_siteExtSprCables, (toIndex + 1));
            Array.Resize<PassiveComponent>(ref m_siteAntennas, (toIndex + 1));
            // The new antenna is a Clone of antenna 0, while the splitter extension cable is
            // assigned from slot 0 directly rather than cloned.
            m_siteAntennas[toIndex] = (PassiveComponent)m_siteAntennas[0].Clone();
            m_siteExtSprCables[toIndex] = m_siteExtSprCables[0];

            // Only indexes 1 and 2 have a picture box and part-number label; for any other index
            // the arrays are still resized and filled, but no control changes.
            switch (toIndex)
            {
                case 2:
                    m_splitterAntennaPictureBox3.Image = m_siteAntennas[toIndex].Details.Picture;
                    m_antennaSp3.Text = m_siteAntennas[toIndex].Details.PartNumber;
                    break;
                case 1:
                    m_splitterAntennaPictureBox2.Image = m_siteAntennas[toIndex].Details.Picture;
                    m_antennaSp2.Text = m_siteAntennas[toIndex].Details.PartNumber;
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// Sets the <c>m_antennaModes</c> combobox with different options based on the antennas available.
        /// </summary>
        public void UpdateAntennaModes()
        {
            // The list is rebuilt from empty on each call, so repeated calls never duplicate
            // entries; item order matters because GetAntModeSelectedIndex turns a mode into a
            // position in this list.
            m_antennaModes.Items.Clear();

            // IHNF radios offer exactly MIMO and independent, and any other stored site mode is
            // coerced to MIMO through SetAntennaMode.
            if (SiteRadio.Family == "RLX2-IHNF")
            {
                m_antennaModes.Items.Add((string)PWDStringTable.SiteMode_MIMO);
                m_antennaModes.Items.Add((string)PWDStringTable.SiteMode_Indp);

                if (Site.Mode != NetworkSite.SiteMode.MIMO && Site.Mode != NetworkSite.SiteMode.INDEPENDENT)
                {
                    SetAntennaMode = NetworkSite.SiteMode.MIMO;
                }
                else
                {
                    SetAntennaMode = Site.Mode;
                }
            }
            else
            {
                // Options accumulate by output count: 1 output gives single only, and 2 or more
                // add diversity. Forward/reverse also needs more than one non-aux output, so
                // NumOutputs 2 with NumNonAuxOutputs 1 yields two items.
                if (m_siteRadio.NumOutputs >= 1)
                {
                    m_antennaModes.Items.Add((string)PWDStringTable.SiteMode_Single);
                }
                if (m_siteRadio.NumOutputs > 1)
                {
                    m_antennaModes.Items.Add((string)PWDStringTable.SiteMode_Diversity);
                    if (m_siteRadio.NumNonAuxOutputs > 1)
                    {
                        m_antennaModes.Items.Add((string)PWDStringTable.SiteMode_FwdRev);
                    }
                }
            }

            // The selection comes from m_siteMode, not Site.Mode; if the mapped index is not valid
            // for the items just added, the setter throws and the catch falls back to the first
            // item and single-antenna mode.
            try
            {
                m_antennaModes.SelectedIndex = GetAntModeSelectedIndex((int)m_siteMode);
            }
            catch (Exception)
            {
                m_antennaModes.SelectedIndex = 0;
                m_siteMode = NetworkSite.SiteMode.SINGLE_ANTENNA;
            }
        }


        /// <summary>
        /// Sets the specified connection's output and cables.
        /// </summary>
        /// <param name="index"></param>
        private void SaveConnectionParts(int index)
        {
            // IHNF sites ignore index and save every connection in one pass.
            if (SiteRadio.Family == "RLX2-IHNF")
            {
                SaveIHNConnectionParts();
                return;
            }

            // Refreshing first keeps index consistent with the current dense connection list built
            // by GetRadioConnections.
            GetRadioConnections(); // Refresh the connection count

            // Set up the antenna, cables, and lightning protector if applicable.
            if (m_radioConns[index].Output.Details is Antenna)
            {
                // Clearing removes any lightning protector and splitter state before the direct
                // antenna is recorded at this index.
                ClearConnectionParts(index);
                m_siteAntennas[index] = m_radioConns[index].Output;
                if (m_radioConns[index].Valid)
                {
                    // With two cables, the first is the conversion cable and the second the
                    // extension cable; a single cable is treated as extension only. Any other
                    // cable count leaves both slots unchanged.
                    if (m_radioConns[index].NumCables == 2)
                    {
                        m_siteConCables[index] = m_radioConns[index].GetCable(0);
                        m_siteConCablesValid[index] = m_radioConns[index].Valid;
                        m_siteExtCables[index] = m_radioConns[index].GetCable(1);
                        m_siteExtCablesValid[index] = m_radioConns[index].Valid;
                    }
                    else if (m_radioConns[index].NumCables == 1)
                    {
                        m_siteExtCables[index] = m_radioConns[index].GetCable(0);
                        m_siteExtCablesValid[index] = m_radioConns[index].Valid;
                        m_siteConCables[index] = null;
                        m_siteConCablesValid[index] = false;
                    }
                }
                else
                {
                    // An invalid connection empties both cable slots and their flags, even though
                    // the antenna is still recorded.
                    m_siteConCables[index] = null;
                    m_siteConCablesValid[index] = false;
                    m_siteExtCables[index] = null;
                    m_siteExtCablesValid[index] = false;
                }

                m_antennaModes.Show();
                m_antennaModeLabel.Show();
            }
            else if (m_radioConns[index].Output.Details is LightningProtector)
            {
                // Existing lightning protector and cable entries are kept, and only null slots are
                // filled from the connection, so values already chosen in the dialog survive a
                // re-save.
                if (m_siteLPs[index] == null)
                {
                    m_siteLPs[index] = m_radioConns[index].Output;
                }
                if (m_siteConCables[index] == null)
                {
                    m_siteConCables[index] = m_radioConns[index].NumCables > 0 ? m_radioConns[index].GetCable(0) : null;
                    m_siteConCablesValid[index] = m_radioConns[index].Valid;
                }
                var outConn = m_siteLPs[index].GetOutputConnection(0);
                if (m_siteExtCables[index] == null)
                {
                    // The protector's output length is set from this index's distance before
                    // validity is read; only a valid output supplies the extension cable,
                    // otherwise Update(1) is called and the slot stays null.
                    outConn.LengthQuantity = m_distanceVals[index];
                    if (outConn.Valid)
                    {
                        m_siteExtCables[index] =  outConn.NumCables > 0 ? outConn.GetCable(0) : null;
                        m_siteExtCablesValid[index] = outConn.Valid;
                    }
                    else
                    {
                        outConn.Update(1);
                    }
                }

                // Check for splitter, hide controls accordingly
                if (m_siteLPs[index].GetOutputConnection(0).Output.Details is Splitter)
                {
                    // A splitter behind the protector hides the antenna-mode controls, because the
                    // splitter's outputs determine the antennas through SetSplitterParts.
                    m_antennaModes.Hide();
                    m_antennaModeLabel.Hide();
                    SplitterComponent = m_siteLPs[index].GetOutputConnection(0).Output;
                    SetSplitterParts();
                }
                else
                {
                    m_antennaModes.Show();
                    m_antennaModeLabel.Show();
                    m_siteAntennas[index] = outConn.Output;
                }
            }
            else
            {
                // Splitter directly connected to the radio
                m_siteSprComp = m_radioConns[index].Output;
                // Any output that is neither an antenna nor a protector is taken as a splitter,
                // and its outputs populate the antennas.
                m_antennaModes.Hide();
                m_antennaModeLabel.Hide();
                SetSplitterParts();
            }
        }

        /// <summary>
        /// Grabs the information from the splitter component and populates the splitter cables and antennas based upon
        /// {SiteSprComp}'s outputs.
        /// </summary>
        private void SetSplitterParts()
        {
            // With no splitter, nothing changes. For each splitter output, a null connection is
            // detached and skipped, the extension cable is filled only when its slot is empty, and
            // the antenna slot is always overwritten.
            if (m_siteSprComp != null)
            {
                for (int i = 0; i < m_siteSprComp.NumOutputs; i++)
                {
                    var outConn = m_siteSprComp.GetOutputConnection(i);
                    if (outConn == null)
                    {
                        m_siteSprComp.DetachOutput(i);
                        continue; // No work to do here
                    }
                    if (m_siteExtSprCables[i] == null)
                    {
                        m_siteExtSprCables[i] = outConn.NumCables > 0 ? outConn.GetCable(0) : null;
                    }
                    try
                    {
                        m_siteAntennas[i] = outConn.Output;
                    }
                    catch (IndexOutOfRangeException) // Happens when there was a split of 4 and the 4 antenna mode is selected.
                    {
                        // The antenna array grows by one slot per overflow, which is enough
                        // because the loop index advances one step at a time.
                        Array.Resize(ref m_siteAntennas, m_siteAntennas.Length + 1);
                        m_siteAntennas[i] = outConn.Output;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the values of the connection at the designated {index}
        /// </summary>
        /// <param name="index"></param>
        private void ClearConnectionParts(int index)
        {
            // Make sure we're not where we shouldn't be.
            if (m_siteLPs.Length > index)
            {
                // The guard skips m_siteLPs when it is shorter than index. The splitter fields are
                // cleared regardless, so clearing any one connection discards the site's splitter
                // state, and m_siteExtSprCables becomes null rather than empty.
                m_siteLPs[index] = null;
            }
            m_siteSpr = null;
            m_siteSprComp = null;
            m_siteExtSprCables = null;
        }

        /// <summary>
        /// Determines the site's multipoint state.
        /// </summary>
        /// <param name="index">The index of the link to check.</param>
        private bool IsMultipoint(int index)
        {
            // In forward/reverse mode each link is judged on its own count; other modes sum all
            // counts. With m_linkCounts {1, 1}, FWD_REV at index 0 returns false, while any other
            // mode totals 2 and returns true.
            switch(m_siteMode)
            {
                case NetworkSite.SiteMode.FWD_REV_ANTENNAS:
                    return (m_linkCounts[index] > 1);
                default:
                    int total = 0;
                    for (int i = 0; i < m_linkCounts.Length; i++)
                    {
                        total += m_linkCounts[i];
                    }
                    return (total > 1);
            }
        }

        /// <summary>
        /// Get the default lightning protector.
        /// </summary>
        /// <returns></returns>
        private LightningProtector LpLookup()
        {
            // The first region wizard whose part number matches the radio decides which protector
            // part is fetched; with no match, the document's default protector is returned.
            foreach (var r in m_docRef.AllRegionWizards)
            {
                if (r.PartNumber == m_siteRadio.Details.PartNumber)
                {
                    return m_docRef.GetLightningProtector(r.LightningProtector);
                }
            }
            return m_docRef.DefaultLightningProtector;
        }

        /// <summary>
        /// Loops through through the region wizards of {DbRef}, compares {RegionWizard}.{PartNumber} with {SiteRadio}.{Details}.{PartNumber},
        /// and returns the associated cabled antenna, or directly looks up and returns the default antenna.
        /// </summary>
        /// <returns>The associated cabled antenna, or the radio's default antenna.</returns>
        private Antenna AntennaLookup()
        {
            // The fallback reads the part number of antenna 0, so m_siteAntennas must be non-empty
            // with a non-null first entry.
            foreach (var r in m_docRef.AllRegionWizards)
            {
                if (r.PartNumber == m_siteRadio.Details.PartNumber)
                {
                    return m_docRef.GetAntenna(r.CabledAntenna);
                }
            }
            return m_docRef.GetAntenna(m_siteAntennas[0].Details.PartNumber);
        }

        /// <summary>
        /// Sets the radio connections.
        /// </summary>
        private void GetRadioConnections()
        {
            // The result is dense: empty outputs and connections without an Input are dropped, so
            // positions can differ from the radio's output numbers. If outputs 0 and 2 are
            // attached and 1 is empty, m_radioConns has 2 entries and entry 1 is output 2.
            List<Connection> rConnsTemp = new List<Connection>();
            for (int i = 0; i < m_siteRadio.NumOutputs; i++)
            {
                var conn = m_siteRadio.GetOutputConnection(i);
                if (conn != null && conn.Input == null) // WISM Case
                {
                    conn = null;
                }
                if (conn != null)
                {
                    rConnsTemp.Add(conn);
                }
            }
            m_radioConns = rConnsTemp.ToArray();
        }

        /// <summary>
        /// Returns the count of the antennas possible depending on the connection counts.
        /// </summary>
        /// <returns></returns>
        private int AntOutCount()
        {
            // A null array falls back to the site's saved antenna count.
            if (m_siteAntennas == null)
                return Site.Antennas.Count;
            
            if (m_siteAntennas.Length == 0)
                return 0;

            // A MIMO first antenna always means 3 antennas, whatever the array length; the cast
            // assumes slot 0 is non-null and holds Antenna details.
            if (((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO"))
                return 3;
            return m_siteAntennas.Length;
        }

        #region Independent Mode
        /// <summary>
        /// Initializes the independent mode configuration.
        /// </summary>
        private void InitIHNConfiguration()
        {
            // Picture controls from an earlier initialisation are removed from the form first, so
            // re-initialising does not stack duplicate controls.
            try
            {
                if (m_pictures != null)
                {
                    foreach (List<Control> pics in m_pictures)
                    {
                        if (pics != null)
                        {
                            foreach (Control pic in pics)
                            {
                                Controls.Remove(pic);
                            }
                        }
                    }
                }
                GetRadioConnections();
                int connCount = m_radioConns.Length;
                AdjustDialog(connCount);

                m_pictures = new List<Control>[3];
                // The cable, protector and link fields are assigned from Site's properties, while
                // antennas are copied into a new array by ToArray.
                m_siteConCables = Site.ConvCables;
                m_siteConCablesValid = Site.ConvCablesValid;
                m_siteLPs = Site.LPs;
                m_siteExtCables = Site.ExtCables;
                m_siteExtCablesValid = Site.ExtCablesValid;
                m_links = Site.Links;
                m_siteExtSprCables = Site.SplitterExtCables;
                m_siteAntennas = Site.Antennas.ToArray();

                // A fresh one-way splitter over the current frequency band replaces any previous
                // m_siteSpr.
                var sprFreq = new FrequencyRange(Frequency.Low, Frequency.High);
                m_siteSpr = new Splitter(1, sprFreq);

                // Slot 0 is skipped so that only the first slot can hold a MIMO antenna; MIMO
                // entries in later slots are nulled.
                for (int i = 1; i < m_siteAntennas.Length; i++)
                {
                    if (m_siteAntennas[i] != null && ((Antenna)m_siteAntennas[i].Details).Type.Contains("MIMO"))
                    {
                        m_siteAntennas[i] = null;
                    }
                }

                // The count is taken after nulling, and it fixes how many rows are refreshed
                // below; a MIMO antenna in slot 0 gives 3 rows.
                int antCount = AntOutCount();

                for (int i = 0; i < m_pictures.Length; i++)
                {
                    m_pictures[i] = new List<Control>();
                }

                // The save runs both before and after RefreshIHNConnections, so the arrays reflect
                // the connections as they stand after the refresh.
                SaveIHNConnectionParts();
                RefreshIHNConnections();
                SaveIHNConnectionParts();

                for (int i = 0; i < antCount; i++)
                {
                    RefreshConvCableRow(i);
                    RefreshLPRow(i);
                    RefreshExtCableRow(i);
                    RefreshAntennaRow(i);
                    RefreshGain(i);
                }

                // Distance and the configuration drawing are refreshed only for index 0.
                RefreshDistanceToAntenna(0);

                DrawConfig(0);
                RefreshSplitterRow();
                RefreshNControls();
                RefreshRadioFreqPower();

                m_originalName = m_name.Text;
            }
            catch (InvalidOperationException e)
            {
                // Only InvalidOperationException is caught and logged; the dialog may then be
                // partly initialised, and any other exception propagates.
                WirelessDesignerApp.WriteEvent("An invalid site exists. The site does not have anticipated outputs! Details: {0}", e.ToString());
            }
        }

        /// <summary>
        /// Saves the connection parts of an IHNF Type Site.
        /// </summary>
        private void SaveIHNConnectionParts()
        {
            // antCount is read before the connections are refreshed. The cable arrays only ever
            // grow to antCount, so a single connection with a MIMO antenna still gets 3 cable
            // slots.
            int antCount = AntOutCount();
            GetRadioConnections(); // Refresh the connection count
            for (int connIndex = 0; connIndex < m_radioConns.Length; ++connIndex)
            {
                if (antCount > m_siteConCables.Length)
                {
                    Array.Resize<Cable>(ref m_siteConCables, antCount);
                    Array.Resize<bool>(ref m_siteConCablesValid, antCount);
                    Array.Resize<Cable>(ref m_siteExtCables, antCount);
                    Array.Resize<bool>(ref m_siteExtCablesValid, antCount);
                }
                // Set up the antenna, cables, and lightning protector if applicable.
                if (m_radioConns[connIndex].Output.Details is Antenna)
                {
                    ClearConnectionParts(connIndex);
                    // Connection 0 may store any antenna type, while later connections store only
                    // non-MIMO antennas, matching the nulling in InitIHNConfiguration.
                    if (connIndex == 0 || !((Antenna)m_radioConns[connIndex].Output.Details).Type.Contains("MIMO"))
                    {
                        m_siteAntennas[connIndex] = m_radioConns[connIndex].Output;
                    }

                    // Set up the cables.
                    if (m_radioConns[connIndex].Valid)
                    {
                        if (m_radioConns[connIndex].NumCables == 2)
                        {
                            m_siteConCables[connIndex] = m_radioConns[connIndex].GetCable(0);
                            m_siteConCablesValid[connIndex] = m_radioConns[connIndex].Valid;
                            m_siteExtCables[connIndex] = m_radioConns[connIndex].GetCable(1);
                            m_siteExtCablesValid[connIndex] = m_radioConns[connIndex].Valid;
                        }
                        else if (m_radioConns[connIndex].NumCables == 1)
                        {
                            m_siteExtCables[connIndex] = m_radioConns[connIndex].GetCable(0);
                            m_siteExtCablesValid[connIndex] = m_radioConns[connIndex].Valid;
                            m_siteConCables[connIndex] = null;
                            m_siteConCablesValid[connIndex] = false;
                        }
                    }
                    else
                    {
                        m_siteConCables[connIndex] = null;
                        m_siteConCablesValid[connIndex] = false;
                        m_siteExtCables[connIndex] = null;
                        m_siteExtCablesValid[connIndex] = false;
                    }

                    m_antennaModes.Show();
                    m_antennaModeLabel.Show();
                }
                else if (m_radioConns[connIndex].Output.Details is LightningProtector)
                {
                    if (m_siteLPs[connIndex] == null)
                    {
                        m_siteLPs[connIndex] = m_radioConns[connIndex].Output;
                    }
                    // The conversion cable is filled only when its slot is empty and NeedConvCable
                    // allows it; the validity array is grown first if it is shorter than the cable
                    // array.
                    if (m_siteConCables[connIndex] == null && NeedConvCable())
                    {
                        m_siteConCables[connIndex] = m_radioConns[connIndex].NumCables > 0 ? m_radioConns[connIndex].GetCable(0) : null;

                        if (m_siteConCables.Length > m_siteConCablesValid.Length)
                        {
                            Array.Resize<bool>(ref m_siteConCablesValid, m_siteConCables.Length);
                        }

                        m_siteConCablesValid[connIndex] = m_radioConns[connIndex].Valid;
                    }
                    var outConn = m_siteLPs[connIndex].GetOutputConnection(0);
                    if (outConn == null || m_siteExtCables[connIndex] == null)
                    {
                        // A missing protector output gets a new Connection whose length comes from
                        // distance 0 rather than this connection's index. Update(1) is tried when
                        // it is invalid, and the cable is filled only if the connection is valid
                        // afterwards.
                        if (outConn == null)
                            outConn = new Connection(m_docRef);

                        outConn.LengthQuantity = m_distanceVals[0];
                        if (!outConn.Valid)
                        {
                            outConn.Update(1);
                        }
                        if (outConn.Valid)
                        {
                            m_siteExtCables[connIndex] = outConn.NumCables > 0 ? outConn.GetCable(0) : null;

                            if (m_siteExtCables.Length > m_siteExtCablesValid.Length)
                            {
                                Array.Resize<bool>(ref m_siteExtCablesValid, m_siteExtCables.Length);
                            }

                            m_siteExtCablesValid[connIndex] = outConn.Valid;
                        }
                    }

                    m_antennaModes.Show();
                    m_antennaModeLabel.Show();
                    // An output-less connection leaves the antenna untouched; otherwise the
                    // antenna is stored only in an empty, in-range slot, and the cast assumes the
                    // output's details are an Antenna.
                    if (outConn.Output != null)
                    {
                        if (connIndex == 0 || !((Antenna)outConn.Output.Details).Type.Contains("MIMO"))
                        {
                            if (connIndex < m_siteAntennas.Length && m_siteAntennas[connIndex] == null)
                                m_siteAntennas[connIndex] = outConn.Output;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
