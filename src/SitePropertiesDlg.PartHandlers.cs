/*
 * Handles the part-selection events of the site properties dialog. Each button handler maps to a
 * port index and calls a shared routine that picks or creates a conversion cable, extension cable,
 * lightning protector, antenna or splitter. Those routines change the Connection objects held by
 * the radio, antennas and splitter, and mirror the results into per-port arrays such as
 * m_siteConCables, m_siteExtCables, m_siteLPs and m_distanceVals. Every successful change ends
 * with RefreshConnections followed by RefreshDialog, which rebuild the chain and the controls from
 * that state. Closing runs OnOKWarningCheckResult and, unless it vetoes, OnOKSave, which writes
 * the radio back into the site and marks the document modified.
 */
namespace BelveVik.WirelessDesigner
{
    using System;
    using System.Windows.Forms;
    using BelveVik.WirelessDesigner.Properties;

    public partial class SitePropertiesDlg : Form
    {
        /// <summary>
        /// Picks or creates the conversion cable on radio output index. When the output leads to an
        /// Antenna, its cable list holds the conversion cable first and then the extension cable;
        /// otherwise the connection holds only the conversion cable. A successful selection, or a
        /// newly created cable, updates the cable and distance arrays and refreshes the dialog for
        /// index.
        /// </summary>
        private void OnChangeConversionCable(int index, EventArgs e)
        {
            // The connector check always reads output 0, even when index is 1, so both ports share
            // one decision and both text boxes are set to N/A in the else branch.
            if (m_siteRadio.GetOutputConnector(0).Code != N_M_PLUG)
            {
                // newCable lets the refresh block below run even when DoSelect reports no change,
                // because adding the default cable is itself a change.
                bool newCable = false;
                // antennaCable records that the radio output already ends in an antenna, which
                // changes how the selected cable is stored and how the distance is derived below.
                bool antennaCable = false;

                Connection c = m_radioConns[index];

                if (m_radioConns[index].Output.Details is Antenna)
                {
                    antennaCable = true;

                    // With no cables at all there is nothing to convert, so control passes to the
                    // extension cable routine for the same index.
                    if (m_radioConns[index].NumCables <= 0)
                    {
                        // CHG2018.02.21 For some radios, there is no conversion cable.
                        //   For this type of radio, select an antenna and do not try to select a conversion cable.

                        OnChangeExtensionCable(index);
                        return;
                    }

                    // A single cable and no stored conversion cable means the conversion cable is
                    // missing. After confirmation, or at once when warnings are disabled,
                    // Update(2) asks the connection to add it.
                    if (m_radioConns[index].NumCables == 1 && m_siteConCables[index] == null)
                    {
                        // When DisableWarnings is set the question is skipped and the cable is
                        // added at once; otherwise any answer but Yes leaves everything unchanged.
                        if (!Settings.Default.DisableWarnings
                            && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg,
                            PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        if (!m_radioConns[index].Update(
                            2))
                        {
                            // On failure the user is told and the method returns before DoSelect,
                            // so none of the dialog arrays are touched.
                            MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg,
                                PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return;
                        }

                        newCable = true;
                    }
                }
                else
                {
                    // A non-antenna output with no cable gets a default conversion cable sized
                    // from the document's DefaultConversionLength.
                    if (m_radioConns[index].NumCables <= 0)
                    {
                        // CHG[1.3.0]: Change update behavior such that a default conversion cable
                        // will be added when required.
                        if (!Settings.Default.DisableWarnings
                            && MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabMsg,
                            PWDStringTable.SitePropDlg_AddCabCap, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        // The length is assigned inside a SuspendUpdates/ResumeWithNoUpdate pair,
                        // and the rebuild is then requested explicitly by the Update call that
                        // follows.
                        m_radioConns[index].SuspendUpdates();
                        m_radioConns[index].Length = m_docRef.DefaultConversionLength;
                        m_radioConns[index].ResumeWithNoUpdate();
                        if (!m_radioConns[index].Update(
                            1))
                        {
                            MessageBox.Show(this, PWDStringTable.SitePropDlg_AddConCabFailMsg,
                                PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                            return;
                        }

                        newCable = true;
                    }
                }

                // DoSelect(0) offers the first cable, the conversion cable, for selection; the
                // block runs if it reports a change or if a cable was just created.
                if (m_radioConns[index].DoSelect(0) || newCable)
                {
                    if (antennaCable)
                    {
                        // For radio families containing IHN, the first cable is stored as the
                        // conversion cable together with the connection's validity; other families
                        // clear both here.
                        if (SiteRadio.Family.Contains("IHN"))
                        {
                            m_siteConCables[index] = (Cable)m_radioConns[index].GetCable(0);
                            m_siteConCablesValid[index] = m_radioConns[index].Valid;
                        }
                        else
                        {
                            m_siteConCables[index] = null;
                            m_siteConCablesValid[index] = false;
                        }

                        // IHN families keep one shared distance in entry 0, so idx redirects the
                        // write there; for example, index 1 on an IHN radio updates
                        // m_distanceVals[0].
                        int idx = index;
                        if (SiteRadio.Family.Contains("IHN"))
                        {
                            idx = 0;
                        }

                        // The distance becomes the connection's total length only when it is valid
                        // and has cables; otherwise it is reset to 0.
                        if (m_radioConns[index].Valid && m_radioConns[index].NumCables > 0)
                        {
                            m_distanceVals[idx] = m_radioConns[index].LengthQuantity;
                        }
                        else
                        {
                            m_distanceVals[idx] = 0;
                        }

                        RefreshDistanceToAntenna(index);

                        // After the distance refresh, the stored conversion cable is recomputed
                        // from the cable count. With two or more cables the first is kept; with a
                        // single cable the entry is cleared, overriding the IHN assignment made
                        // above.
                        if (m_radioConns[index].NumCables > 1)
                        {
                            m_siteConCables[index] = (Cable)m_radioConns[index].GetCable(0);
                        }
                        else
                        {
                            m_siteConCables[index] = null;
                        }
                    }
                    else
                    {
                        // Without an antenna at the end, the connection's first cable is the
                        // conversion cable.
                        m_siteConCables[index] = (Cable)m_radioConns[index].GetCable(0);
                    }

                    // For non-antenna outputs, the radio's output connection length is set to the
                    // conversion cable's length so the two agree.
                    if (m_siteConCables[index] != null && !antennaCable)
                    {
                        m_siteRadio.GetOutputConnection(index).LengthQuantity = m_siteConCables[index].Length;
                    }

                    // With a MIMO antenna, every empty port slot gets the same conversion cable as
                    // index; occupied slots are left as they are.
                    if (HasMIMO())
                    {
                        for (int i = 0; i < m_siteConCables.Length; i++)
                        {
                            if (m_siteConCables[i] == null)
                            {
                                m_siteConCables[i] = (Cable)m_siteConCables[index];
                            }
                        }
                    }
                    // Connections are rebuilt from the arrays first and the controls are redrawn
                    // afterwards; the same pair ends every successful handler in this class.
                    RefreshConnections(index);
                    RefreshDialog(index);
                }
            }
            else
            {
                m_conversionCable.Text = "N/A";
                m_conversionCable2.Text = "N/A";
                // Shown when the radio's first output connector is N_M_PLUG, a case in which this
                // dialog does not add a conversion cable.
                MessageBox.Show(this, PWDStringTable.SitePropDlg_AddAntConCableFailMsg,
                    PWDStringTable.SitePropDlg_CabSugCap, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Thin wrappers that map each lightning button to its port index.
        /// </summary>
        private void OnChangeLightning1(object sender, EventArgs e)
        {
            OnChangeLightning(0);
        }

        private void OnChangeLightning2(object sender, EventArgs e)
        {
            OnChangeLightning(1);
        }

        /// <summary>
        /// Toggles the lightning protector through LPSelectorDlg, which is seeded with whether port
        /// index already has one. Only a real change acts: enabling where none exists adds
        /// protectors built from the document default, and disabling where one exists removes them.
        /// Both branches also set the document-wide LightningProtection flag, so one port's toggle
        /// changes the flag for the whole document.
        /// </summary>
        private void OnChangeLightning(int index)
        {
            LPSelectorDlg dlg = new LPSelectorDlg();
            dlg.LPEnabled = m_siteLPs[index] != null;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (dlg.LPEnabled && m_siteLPs[index] == null)
                {
                    m_docRef.LightningProtection = true;

                    // For RLX2-IHNF radios the protector is applied to every antenna output at
                    // once, up to three, regardless of index; for example, an AntOutCount of 2
                    // fills slots 0 and 1 and their two text boxes.
                    if (SiteRadio.Family.Contains("RLX2-IHNF"))
                    {
                        int outCount = AntOutCount();

                        if (outCount >= 1)
                        {
                            m_lightning.Text =  m_docRef.DefaultLightningProtector.PartNumber;    
                            m_siteLPs[0] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                            m_siteLPs[0].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                        if (outCount >= 2)
                        {
                            m_lightning1B.Text = m_docRef.DefaultLightningProtector.PartNumber;
                            m_siteLPs[1] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                            m_siteLPs[1].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                        if (outCount >= 3)
                        {
                            m_lightning1C.Text = m_docRef.DefaultLightningProtector.PartNumber;
                            m_siteLPs[2] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                            m_siteLPs[2].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                        }
                    }
                    else
                    {
                        // Other radios write the default part number into both text boxes but
                        // create a protector only for index.
                        m_lightning.Text = m_docRef.DefaultLightningProtector.PartNumber;
                        m_lightning2.Text = m_docRef.DefaultLightningProtector.PartNumber;
                        m_siteLPs[index] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                        m_siteLPs[index].Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    }
                }
                else if (!dlg.LPEnabled && m_siteLPs[index] != null)
                {
                    m_docRef.LightningProtection = false;

                    // RLX2-IHNF removal clears every port: each protector, radio output,
                    // conversion cable and extension cable is dropped, and both validity flags are
                    // set to false.
                    if (SiteRadio.Family.Contains("RLX2-IHNF"))
                    {
                        for (int i = 0; i < m_siteLPs.Length; i++)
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
                        m_siteLPs[index] = null;
                        m_siteRadio.DetachOutput(index);
                    }
                }

                // Runs whenever the selector returns OK, even if the protector state did not
                // change.
                RefreshConnections(index);
                RefreshDialog(index);
            }
        }

        /// <summary>
        /// Extension cable wrappers. The 2 and 1B buttons both map to port 1, and 1C maps to port
        /// 2.
        /// </summary>
        private void OnChangeExtensionCable1(object sender, EventArgs e)
        {
            OnChangeExtensionCable(0);
        }
        private void OnChangeExtensionCable2(object sender, EventArgs e)
        {
            OnChangeExtensionCable(1);
        }
        private void OnChangeExtensionCable1C(object sender, EventArgs e)
        {
            OnChangeExtensionCable(2);
        }

        private void OnChangeExtensionCable1B(object sender, EventArgs e)
        {
            OnChangeExtensionCable(1);
        }

        // CHG[1.4.1]: (#912) Before selecting the cable to update, we need to create the default cable if needed.
        //             The update needs to set the Cables and Connections arrays correctly.
        private void OnChangeExtensionCable(int index)
        {
            // Chooses the Connection that carries the extension cable. For a non-MIMO first
            // antenna it is the antenna's input connection, replaced by the splitter's input
            // connection when a splitter component is connected. For a MIMO antenna it is the
            // connection on input port index of antenna 0. A default cable is created if needed,
            // the last cable is offered for selection, and the result is mirrored into
            // m_siteExtCables and m_distanceVals.
            bool newCable = false;
            Connection c = new Connection(m_docRef);

            // Only antenna 0's type decides MIMO handling here, as in HasMIMO.
            bool checkMimo = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");

            if (!checkMimo)
            {
                c = m_siteAntennas[index].InputConnection;
                if (m_siteSprComp != null && m_siteSprComp.InputConnection != null)
                {
                    c = m_siteSprComp.InputConnection;
                }
            }
            else
            {
                c = m_siteAntennas[0].InputPorts[index].connection;
            }

            // An empty connection gets the same ask-then-add treatment as the conversion path,
            // governed by the DisableWarnings setting.
            if (c.NumCables <= 0)
            {
                // CHG[1.3.0]: Do not add the default cable if it is not required.
                if (!Settings.Default.DisableWarnings && MessageBox.Show(this,
                    PWDStringTable.SitePropDlg_AddExtCabMsg, PWDStringTable.SitePropDlg_AddCabCap,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The default length comes from the original distances, and an index past that
                // array falls back to entry 0. Update then tries one cable first and falls
                // back to two only if it fails. If both fail, the user is told and
                // nothing is stored.
                if (index >= m_originalDistances.Length)
                {
                    c.LengthQuantity = m_originalDistances[0];
                }
                else
                {
                    c.LengthQuantity = m_originalDistances[index];
                }

                // Create a default connection between radio/antenna:
                // CHG[1.4.0]: Enhance the cable update process.
                if (!c.Update(1)
                    && !c.Update(2))
                {
                    MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabFailMsg,
                        PWDStringTable.SitePropDlg_AddCabFailCap, MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                    return;
                }
                newCable = true;
            }

            // beforeCount is compared after selection to detect a cable that DoSelect removed.
            int beforeCount = c.NumCables;

            // CHG[1.4.1]: (#912) c.NumCables is checked below, DoSelect doesn't handle the limits.
            bool result = c.DoSelect(c.NumCables - 1);

            // Any VXL cable in the chain blocks the change when the low frequency is 5000 or more.
            // The handler then returns before updating the dialog arrays or refreshing the dialog.
            for (int i = 0; i < c.NumCables; i++)
            {
                // CHG2018.11.08: Fix(#1018) Disable VXL cable for applications operating at 5GHz.
                if (c.Cables[i].Type.Contains("VXL") && Frequency.Low >= 5000)
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_CVX5GHz,
                        PWDStringTable.SitePropDlg_CVX5GHzCap, MessageBoxButtons.OK,
                        MessageBoxIcon.Stop);
                    return;
                }
            }

            if (beforeCount > c.NumCables)
            {
                // The c.Cables[] index has been removed, reset to null:
                m_siteConCables[index] = null;
            }

            if (result || newCable)
            {
                // MIMO handling applies when the antenna type or the site mode is MIMO. The
                // measured length goes into the shared entry 0, and the last cable in the chain is
                // stored as this port's extension cable.
                if (checkMimo || AntennaMode == NetworkSite.SiteMode.MIMO)
                {
                    if (c.Valid && c.NumCables > 0)
                    {
                        m_distanceVals[0] = c.LengthQuantity;
                        m_siteExtCables[index] = c.Cables[c.NumCables - 1];
                    }
                    else
                    {
                        // If index lies past m_distanceVals, the write throws and the catch resets
                        // entry 0 instead.
                        try
                        {
                            m_distanceVals[index] = 0;
                        }
                        catch (Exception distVals)
                        {
                            m_distanceVals[0] = 0;
                        }
                    }
                }
                else
                {
                    // Non-MIMO: the length goes to the port's own entry. If writing
                    // m_distanceVals[index] throws, the same values go to entry 0 instead; for
                    // example, index 2 with a two-entry array writes m_distanceVals[0].
                    try
                    {
                        if (c.Valid && c.NumCables > 0)
                        {
                            m_distanceVals[index] = c.LengthQuantity;
                            m_siteExtCables[index] = c.Cables[c.NumCables - 1];
                        }
                        else
                        {
                            m_distanceVals[index] = 0;
                        }
                    }
                    catch (Exception distVals)
                    {
                        if (c.Valid && c.NumCables > 0)
                        {
                            m_distanceVals[0] = c.LengthQuantity;
                            m_siteExtCables[index] = c.Cables[c.NumCables - 1];
                        }
                        else
                        {
                            m_distanceVals[0] = 0;
                        }
                    }
                }
                if (c.NumCables == 0)
                {
                    // CHG[1.3.1]: Fix(#884): Cable update in the antenna ports should be synchronized.
                    m_siteExtCables[index] = null;
                }

                // For IHN radios the shared distance in entry 0 is capped at the shortest stored
                // extension cable, and any cap enables the first Apply button; for example, a
                // distance of 30 with cables of 25 and 20 ends at 20.
                if (SiteRadio.Family.Contains("IHN"))
                {
                    for (int i = 0; i < m_siteExtCables.Length; i++)
                    {
                        // CHG[1.3.1]: Fix(#885): in MIMO Site with no conversion cable, and selecting as separate antenna (not MIMO) consider minimum length cable
                        if (m_siteExtCables[i] != null && m_distanceVals[0] > m_siteExtCables[i].Length)
                        {
                            m_distanceVals[0] = m_siteExtCables[i].Length;
                            m_applyDistance1.Enabled = true;
                        }
                    }
                }

                // CHG[1.4.0]: Keep external cables in sync for the antenna mode.
                if (checkMimo)
                {
                    // With a MIMO antenna, empty extension slots copy the cable chosen for index,
                    // so all ports match.
                    for (int i = 0; i < m_siteExtCables.Length; i++)
                    {
                        if (m_siteExtCables[i] == null)
                        {
                            m_siteExtCables[i] = m_siteExtCables[index];
                        }
                    }
                }


                // Diversity mode refreshes only the changed port; every other mode rebuilds from
                // port 0.
                if (m_siteMode.Equals(NetworkSite.SiteMode.DIVERSITY_ANTENNAS))
                {
                    RefreshConnections(index);
                    RefreshDialog(index);
                }
                else
                {
                    RefreshConnections(0);
                    RefreshDialog(0);
                }
            }
        }

        /// <summary>
        /// Antenna button wrappers for ports 0 and 1.
        /// </summary>
        private void OnChangeAntenna1(object sender, EventArgs e)
        {
            OnChangeAntenna(0);
        }

        private void OnChangeAntenna2(object sender, EventArgs e)
        {
            OnChangeAntenna(1);
        }


        /// <summary>
        /// The selector runs on the result of Duplicate, and m_siteAntennas[index] is replaced only
        /// when DoSelect returns non-null and the type checks pass. A MIMO antenna is allowed only
        /// on port 0, where choosing one first closes the extra antenna tabs. On any other port a
        /// MIMO choice is rejected with a warning.
        /// </summary>
        private void OnChangeAntenna(int index)
        {
            PassiveComponent antennaSite = new PassiveComponent();
            antennaSite = m_siteAntennas[index].Duplicate();
            if (antennaSite.DoSelect(m_docRef, m_siteRadio.Details.PartNumber, Frequency) != null)
            {
                if (index == 0 && ((Antenna)antennaSite.Details).Type.Contains("MIMO"))
                {
                    // With three antennas OnAntC1Close is called, and the array length is read
                    // again before the two-antenna check that calls OnAntB1Close.
                    if (m_siteAntennas.Length == 3)
                    {
                        OnAntC1Close();
                    }
                    if (m_siteAntennas.Length == 2)
                    {
                        OnAntB1Close();
                    }
                }
                else if (index > 0 && ((Antenna)antennaSite.Details).Type.Contains("MIMO"))
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq,
                       PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                    return;
                }
                m_siteAntennas[index] = antennaSite;

                RefreshConnections(index);
                RefreshDialog(index);
            }
        }


        /// <summary>
        /// Splitter antenna wrappers exist only for ports 1 and 2.
        /// </summary>
        private void OnChangeSplitterAntenna2(object sender, EventArgs e)
        {
            OnChangeSplitterAntenna(1);
        }

        private void OnChangeSplitterAntenna3(object sender, EventArgs e)
        {
            OnChangeSplitterAntenna(2);
        }

        /// <summary>
        /// Selects the antenna on a splitter output port, ignoring an index past the antenna array.
        /// In MIMO mode with two or more antennas, a part number that differs from any current
        /// antenna offers to switch the site to INDEPENDENT. Cancel aborts, while OK switches the
        /// mode and stops scanning at the first mismatch. A MIMO antenna is still refused on ports
        /// above 0, and the refresh always starts at port 0.
        /// </summary>
        private void OnChangeSplitterAntenna(int index)
        {
            if (m_siteAntennas.Length <= index)
            {
                return;
            }
            PassiveComponent antennaSite = new PassiveComponent();
            antennaSite = m_siteAntennas[index].Duplicate();
            if (antennaSite.DoSelect(m_docRef, m_siteRadio.Details.PartNumber, Frequency) != null)
            {
                if (AntennaMode == NetworkSite.SiteMode.MIMO && m_siteAntennas.Length >= 2)
                {
                    for (int i = 0; i < m_siteAntennas.Length; i++)
                    {
                        if (antennaSite.Details.PartNumber != m_siteAntennas[i].Details.PartNumber)
                        {
                            if ((MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch + "\r\n\r\n"
                               + PWDStringTable.SitePropDlg_MimoAntMatch2 + "\r\n"
                               + PWDStringTable.SitePropDlg_MimoAntMatch3,
                               PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OKCancel,
                               MessageBoxIcon.Stop)) == DialogResult.OK)
                            {
                                SetAntennaMode = NetworkSite.SiteMode.INDEPENDENT;
                            }
                            else
                            {
                                return;
                            }
                            break;
                        }
                    }
                }

                if (((Antenna)antennaSite.Details).Type.Contains("MIMO") && index > 0)
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_NonMimoReq,
                     PWDStringTable.SitePropDlg_NonMimoCap, MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);
                    return;
                }
                m_siteAntennas[index] = antennaSite;

                RefreshConnections(0);
                RefreshDialog(0);
            }
        }

        /// <summary>
        /// Splitter output cable wrappers for ports 0 to 2.
        /// </summary>
        private void OnChangeExtSplitterCable1(object sender, EventArgs e)
        {
            OnChangeExtSplitterCable(0);
        }
        private void OnChangeExtSplitterCable2(object sender, EventArgs e)
        {
            OnChangeExtSplitterCable(1);
        }
        private void OnChangeExtSplitterCable3(object sender, EventArgs e)
        {
            OnChangeExtSplitterCable(2);
        }

        /// <summary>
        /// Edits the cable on splitter output index and needs m_siteSprComp to be set, as it is
        /// after OnAddSplitter. An empty connection first gets a default cable with a
        /// LengthQuantity of 5. DoSelect is offered the last cable, but the cable stored for
        /// distance is GetCable(0). If the connection ends invalid or empty, the stored cable is
        /// cleared and the antenna on the same index loses its input connection.
        /// </summary>
        private void OnChangeExtSplitterCable(int index)
        {
            bool newCable = false;
            Connection c = null;

            c = m_siteSprComp.GetOutputConnection(index);

            if (c.NumCables <= 0)
            {
                // CHG[1.3.0]: Do not add the default cable if it is not required.
                if (!Settings.Default.DisableWarnings && MessageBox.Show(this,
                    PWDStringTable.SitePropDlg_AddExtCabMsg,
                    PWDStringTable.SitePropDlg_AddCabCap,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                c.LengthQuantity = 5;

                // Create a default connection between radio/antenna:
                // CHG[1.4.0]: Enhance the cable update process.
                if (!c.Update(1)
                    && !c.Update(2))
                {
                    MessageBox.Show(this, PWDStringTable.SitePropDlg_AddExtCabFailMsg,
                        PWDStringTable.SitePropDlg_AddCabFailCap,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                newCable = true;
            }

            if (c.DoSelect(c.NumCables - 1) || newCable)
            {
                if (c.Valid && c.NumCables > 0)
                {
                    // CHG[1.4.0]: The cable below the external splitter is used to measure distance.
                    m_siteExtSprCables[index] = c.GetCable(0);
                }
                else
                {
                    m_siteExtSprCables[index] = null;
                    m_siteAntennas[index].InputConnection = null;
                }

                RefreshConnections(0);
                RefreshDialog(0);
            }
        }

        /// <summary>
        /// Apply button wrappers for the two distance boxes.
        /// </summary>
        private void OnApplyDistance1(object sender, EventArgs e)
        {
            OnApplyDistance(0);
        }

        private void OnApplyDistance2(object sender, EventArgs e)
        {
            OnApplyDistance(1);
        }

        /// <summary>
        /// Applies the typed distance; index 0 uses the first box and button, and any other index
        /// uses the second. The button is disabled first. On a parse failure, Retry leaves the text
        /// for editing and Cancel restores the last stored value; either way the box is focused
        /// with its text selected. A valid number replaces the stored distance and clears the
        /// stored cables before the refresh.
        /// </summary>
        private void OnApplyDistance(int index)
        {
            TextBox dist = (index == 0) ? m_distance : m_distance2;

            Button but = (index == 0) ? m_applyDistance1 : m_applyDistance2;
            but.Enabled = false;

            double parsed;
            // double.TryParse follows the current culture's number format.
            if (!double.TryParse(dist.Text, out parsed))
            {
                if (MessageBox.Show(PWDStringTable.Invalid_Dist_Msg, PWDStringTable.Invalid_Dist_Cap,
                  MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                {
                    dist.Text = m_distanceVals[index].ToString();
                }
                dist.Select();
                dist.SelectAll();
                return;
            }
            m_distanceVals[index] = parsed;

            // IHN radios have every cable slot nulled and every validity flag set to false by
            // Array.Clear. Other radios null only this port's two cables and set their flags to
            // true.
            if (SiteRadio.Family.Contains("IHN"))
            {
                Array.Clear(m_siteExtCables, 0, m_siteExtCables.Length);
                Array.Clear(m_siteExtCablesValid, 0, m_siteExtCablesValid.Length);
                Array.Clear(m_siteConCables, 0, m_siteConCables.Length);
                Array.Clear(m_siteConCablesValid, 0, m_siteConCablesValid.Length);
            }
            else
            {
                m_siteExtCables[index] = null;
                m_siteExtCablesValid[index] = true;
                m_siteConCables[index] = null;
                m_siteConCablesValid[index] = true;
            }

            RefreshConnections(index);
            RefreshDialog(index);
        }

        /// <summary>
        /// Any key press in a distance box re-enables its Apply button; the value itself is checked
        /// only when it is applied.
        /// </summary>
        private void OnDistanceChanged1(object sender, KeyPressEventArgs e)
        {
            this.m_applyDistance1.Enabled = true;
        }

        private void OnDistanceChanged2(object sender, KeyPressEventArgs e)
        {
            this.m_applyDistance2.Enabled = true;
        }

        /// <summary>
        /// Adds or changes the splitter, only for radios that pass SplitterCapable and only when
        /// the antenna mode text contains Single. m_siteSpr starts as a three-way splitter if none
        /// exists, and its DoSelect reports the chosen part through selPart. A null selPart means
        /// nothing was chosen.
        /// </summary>
        private void OnAddSplitter(object sender, EventArgs e)
        {
            if (SplitterCapable())
            {
                if (m_antennaModes.Text.Contains("Single"))
                {
                    BelveVik.WirelessDesigner.Common.FrequencyRange freq = new BelveVik.WirelessDesigner.Common.FrequencyRange(Frequency.Low, Frequency.High);

                    Part selPart = new Part();
                                     
                    //Allow selecting 3-way or 2-way-spliter for ILXT-H and IHN-H types
                    Splitter selSplitter = new Splitter(2, freq);
                    if (m_siteSpr == null)     
                    {
                        m_siteSpr = new Splitter(3, freq);
                    }

                    m_siteSpr.DoSelect(m_docRef, freq, m_siteSprComp, out selPart);
                    
                    
                    if (selPart != null)
                    {
                        Splitter selectedSplitter = (Splitter)selPart;    

                        // Each new tab is filled by CopySplitterParts for its port right after it
                        // is added; tab 2 is added only when the chosen part's image name contains
                        // Three.
                        if (!this.m_tabControl1.TabPages.Contains(tpAnt2))
                        {
                            this.m_tabControl1.TabPages.Add(tpAnt2);
                            this.CopySplitterParts(1);
                        }
                        if (selectedSplitter.ImageName.Contains("Three"))
                        {
                            if (!this.m_tabControl1.TabPages.Contains(tpAnt3))
                            {
                                this.m_tabControl1.TabPages.Add(tpAnt3);
                                this.CopySplitterParts(2);
                            }
                            RefreshSplitterInfo(true, true);
                        }
                        else
                        {
                            // Switching to a two-way splitter while three tabs are open removes
                            // the third tab and trims the antenna and splitter cable arrays to
                            // two. If any link reports connection point 2, the switch is refused
                            // with a warning and nothing changes.
                            if (this.m_tabControl1.TabPages.Count == 3)
                            {
                                for (int i = 0; i < m_links.Count; i++)
                                {
                                    if (m_links[i].First.GetConnectionPoint(m_links[i].Second.Name) == 2)
                                    {

                                        MessageBox.Show(PWDStringTable.SitePropDlg_DelAnt3_OnChange,
                                        PWDStringTable.SitePropDlg_DelAnt3Cap, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                        return;
                                    }
                                }
                                this.m_tabControl1.TabPages.RemoveAt(2);                 
                                Array.Resize(ref m_siteAntennas, 2);
                                Array.Resize(ref m_siteExtSprCables, 2);
                            }
                            RefreshSplitterInfo(true, false);
                        }

                        // The chosen splitter replaces m_siteSpr, and a new PassiveComponent wraps
                        // it on every change.
                        m_siteSpr = (Splitter)selectedSplitter;
                        m_siteSprComp = new PassiveComponent(m_siteSpr);
                        m_siteSprComp.Type = HardwareComponent.SPLITTER;        // Specifies that this piece of hardware is a splitter

                        //Hide antenna mode combo box
                        m_antennaModes.Hide();
                        m_antennaModeLabel.Hide();

                        RefreshConnections(0);
                        RefreshDialog(0);
                    }
                }
                else
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_SplitReqSingleAnt, PWDStringTable.SitePropDlg_SplitReqSingleAntCap,
                       MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void OnRemoveSplitter(object sender, EventArgs e)
        {
            OnRemoveSplitter();
        }

        /// <summary>
        /// Removes the splitter. It warns for each link where either end reports connection point
        /// 2, but does not stop. It then strips all tabs except the first, drops the splitter
        /// component, keeps only the first antenna, empties the splitter cable array and shows the
        /// antenna mode selector again. m_siteSpr is kept, so a later OnAddSplitter starts its
        /// selector from the last chosen splitter.
        /// </summary>
        private void OnRemoveSplitter()
        {
            int other = 0;
            for (int i = 0; i < m_links.Count; i++)
            {
                //Warning if there are antennas attached to 3rd port of the splitter
                int firstPort = m_links[i].First.GetConnectionPoint(m_links[i].Second.Name);
                other = m_links[i].Second.GetConnectionPoint(m_links[i].First.Name);
                // The warning can appear once per matching link, because the loop does not break.
                if (Math.Max(firstPort, other) == 2)
                {
                    MessageBox.Show(PWDStringTable.SitePropDlg_DelAnt3_OnRemove,
                       PWDStringTable.SitePropDlg_DelAnt3Cap, MessageBoxButtons.OK,
                       MessageBoxIcon.Warning);
                }
            }
            // Tabs are removed from the end until only the first remains.
            while (this.m_tabControl1.TabPages.Count > 1)
            {
                this.m_tabControl1.TabPages.RemoveAt(this.m_tabControl1.TabPages.Count - 1);
            }
            
            m_siteSprComp = null;
            Array.Resize(ref m_siteAntennas, 1);
            Array.Resize(ref m_siteExtSprCables, 0);

            RefreshConnections(0);
            RefreshDialog(0);
            RefreshSplitterInfo(false, false);

            //Show antenna mode selection
            m_antennaModes.Show();
            m_antennaModeLabel.Show();
            
        }
        /// <summary>
        /// Returns false to keep the dialog open, and skips every check when DisableWarnings is
        /// set. Otherwise it refuses a new name already used by a NetworkSite in the document, then
        /// walks the antennas and stops at the first null after antenna 0. It asks at most once
        /// about EIRP and at most once about a directional antenna on a multipoint site without a
        /// splitter, and a No answer aborts. A red antenna button finally asks for confirmation,
        /// and Cancel aborts.
        /// </summary>
        private bool OnOKWarningCheckResult()
        {
            if (Settings.Default.DisableWarnings == false)
            {
                NetworkSite oldSite = new NetworkSite();

                // CHG2018.10: Warning if the site name is changed and a site with the new name
                //   is already in the document. 
                bool found;
                // The name check fires only when SiteName differs from OriginalName, so keeping
                // the site's own name never matches itself.
                for (int i = 0; i < m_docRef.GetItems().Length; i++)
                {
                    if (m_docRef.GetItem(i) is NetworkSite && (m_docRef.GetItem(i) as NetworkSite).Name == SiteName && SiteName != OriginalName)
                    {
                        MessageBox.Show(PWDStringTable.Doc_NodeExistsMsg, PWDStringTable.Doc_NodeExistsCap,
                          MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }

                found = false;
                bool found2 = false;
                for (int antIndex = 0; antIndex < m_siteAntennas.Length; antIndex++)
                {
                    if (antIndex > 0 && m_siteAntennas[antIndex] == null)
                    {
                        break;
                    }
                    // Warn if EIRP exceeds the maximum:
                    if (!found && !m_siteAntennas[antIndex].IsAuxiliary()
                        && Math.Round(m_siteAntennas[antIndex].GetSignalOutput()) > Math.Round(GetMaxEIRP(antIndex)))
                    {
                        // Reached when a non-auxiliary antenna's rounded signal output exceeds its
                        // rounded maximum EIRP; for example, 36.4 against 36.0 rounds to 36 and
                        // 36, so no question is asked. A Yes answer sets found, so later antennas
                        // are not checked.
                        if (MessageBox.Show(this, PWDStringTable.SitePropDlg_RedEIRPMsg,
                            PWDStringTable.SitePropDlg_RedEIRPCap,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        found = true;
                    }
                    // Warning if site is multipoint and antenna is directional (and no splitter is present):
                    if (!found2 && IsMultipoint(antIndex) && !((Antenna)m_siteAntennas[antIndex].Details).Type.Contains("Omni")
                      && !HasSplitter())
                    {
                        // A Yes answer sets found2, which suppresses this question for the
                        // remaining antennas.
                        if (MessageBox.Show(this, PWDStringTable.SitePropDlg_MutliAntMsg,
                            PWDStringTable.SitePropDlg_MutliAntCap, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.No)
                        {
                            return false;
                        }
                        found2 = true;
                    }
                }

                if (antennaButtonRed)
                {
                    if (MessageBox.Show(this,
                    PWDStringTable.SitePropDlg_AntennaCheckMsg,
                    PWDStringTable.SitePropDlg_AntennaCheckCap,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) ==
                    DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Commits the dialog. m_saved is set first so the FormClosing handler does not save a
        /// second time. The method then normalises the antenna mode, rebuilds every radio
        /// connection, stores the radio as the site's hardware and marks the document modified.
        /// </summary>
        private void OnOKSave()
        {
            m_saved = true;
            //if the radio is IHN-F
            if (this.SiteRadio.Family.Contains("IHN") && !this.HasMIMO() && m_siteAntennas.Length <= 1)
            {
                this.AntennaMode = NetworkSite.SiteMode.INDEPENDENT;
            }

            //Switch to MIMO if necessary
            if (HasMIMO())
            {
                AntennaMode = NetworkSite.SiteMode.MIMO;
            }
            for (int i = 0; i < m_radioConns.Length; i++)
            { 
                RefreshConnections(i); 
            }

            Site.Hardware = m_siteRadio;
            this.DialogResult = DialogResult.OK;
            //Set the modify property to true in order to save the change.
            m_docRef.Modified = true;
        }
        /// <summary>
        /// The checks and the save run before Close, so the FormClosing handler sees m_saved set
        /// and does not repeat them.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            //Confirm OK 
            if (OnOKWarningCheckResult() == false)
            {
                return;
            }

            OnOKSave();

            this.Close();
        }

        private void m_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            // In diversity mode with an output count different from the original, the last radio
            // output is detached, the connection array is resized to NumRadioOutsOriginal and the
            // dialog layout is adjusted to match.
            if (this.AntennaMode == NetworkSite.SiteMode.DIVERSITY_ANTENNAS && NumRadioOutsOriginal != m_radioConns.Length)
            {
                m_siteRadio.DetachOutput(m_radioConns.Length - 1);
                Array.Resize(ref m_radioConns, NumRadioOutsOriginal);
                this.AdjustDialog(NumRadioOutsOriginal);
            }

            //Close down and close without saving
            this.Close();
        }

        /// <summary>
        /// Any close not preceded by OnOKSave runs the warning checks. A false result cancels the
        /// close; otherwise the site is saved.
        /// </summary>
        private void SitePropertiesDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_saved)
            {
                //Confirm OK
                if (OnOKWarningCheckResult() == false)
                {
                    e.Cancel = true;
                    return;
                }
                OnOKSave();
            }
        }

        private void OnShowLocation(object sender, EventArgs e)
        {
            ShowPosition();
        }

        /// <summary>
        /// Opens LocationDlg, seeded with the stored position only once one has been set. OK stores
        /// the coordinates, marks the position as set, ticks the global position box and returns
        /// true; any other result returns false and changes nothing.
        /// </summary>
        private bool ShowPosition()
        {
            LocationDlg dlg = new LocationDlg();
            if (m_posInit)
            {
                dlg.Latitude = m_pos.latitude;
                dlg.Longitude = m_pos.longitude;
            }
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_posInit = true;
                m_globPos.Checked = true;
                m_pos.latitude = dlg.Latitude;
                m_pos.longitude = dlg.Longitude;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Ticking the box before any position exists opens the picker, and dismissing it unticks
        /// the box again. ShowPosition sets m_posInit before ticking the box, so if that tick
        /// raises this handler again, the picker does not reopen.
        /// </summary>
        private void OnGlobPosChanged(object sender, EventArgs e)
        {
            if (!m_posInit && !ShowPosition())
            {
                m_globPos.Checked = false;
            }
        }

        /// <summary>
        /// Returns false only for radios whose part number contains IHW-66, IH2N-W or IHN-W.
        /// </summary>
        private bool NeedConvCable()
        {
            if (m_siteRadio.Details.PartNumber.Contains("IHW-66") ||
                m_siteRadio.Details.PartNumber.Contains("IH2N-W") ||
                m_siteRadio.Details.PartNumber.Contains("IHN-W"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True if any stored conversion or extension cable has VXL in its type; null slots are
        /// skipped.
        /// </summary>
        private bool HasVXLCable()
        {
            for (int i = 0; i < m_siteConCables.Length; i++)
            {
                if (m_siteConCables[i] != null && m_siteConCables[i].Type.Contains("VXL"))
                {
                    return true;
                }
            }

            for (int i = 0; i < m_siteExtCables.Length; i++)
            {
                if (m_siteExtCables[i] != null && m_siteExtCables[i].Type.Contains("VXL"))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Reports whether the splitter component holds a part that has a part number. As a side
        /// effect, it points m_siteSpr at that part.
        /// </summary>
        private bool HasSplitter()
        {
            if (m_siteSprComp == null || m_siteSprComp.Details == null || m_siteSprComp.Details.PartNumber == null)
            {
                return false;
            }
            m_siteSpr = (Splitter)m_siteSprComp.Details;
            return true;
        }

        /// <summary>
        /// Returns true exactly when m_siteLPs exists and holds a protector at index; index must
        /// lie within the array.
        /// </summary>
        private bool HasLP(int index)
        {
            if (m_siteLPs == null || m_siteLPs[index] == null)
            {
                return false;
            }

            if (m_siteLPs[index] != null)
            {
                return true;
            }
            else if (m_docRef.LightningProtection &&
            !m_siteRadio.Details.PartNumber.Contains("RLXIC") &&
            !m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
            {
                m_siteLPs[index] = new PassiveComponent(LpLookup());
                m_siteLPs[index].Type = HardwareComponent.LIGHTNING_PROTECTOR;

                return true;
            }
            return false;
        }

        /// <summary>
        /// For ports above 0 on a MIMO site with lightning protection on, an empty slot is given
        /// the same protector object as port 0.
        /// </summary>
        private void PopulateLP(int index)
        {
            if (index == 0)
            {
                return;
            }

            if (m_docRef.LightningProtection && HasMIMO() && m_siteLPs[index] == null && m_siteLPs[0] != null)
            {
                m_siteLPs[index] = m_siteLPs[0];
            }
        }

        /// <summary>
        /// MIMO is decided by antenna 0 alone, which must exist and have an Antenna as its Details.
        /// </summary>
        private bool HasMIMO()
        {
            return ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");
        }

        /// <summary>
        /// Refuses splitters for part numbers containing RLXIC, ICX30-HWC or ILX, and shows the
        /// refusal message itself, so callers only need to check the result.
        /// </summary>
        private bool SplitterCapable()
        {
            if (m_siteRadio.Details.PartNumber.Contains("RLXIC") ||
                m_siteRadio.Details.PartNumber.Contains("ICX30-HWC") || m_siteRadio.Details.PartNumber.Contains("ILX"))
            {
                MessageBox.Show(m_siteRadio.Details.PartNumber + PWDStringTable.SitePropDlg_NoSprSupport,
                    PWDStringTable.SitePropDlg_NoSprSupportCap, MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }
    }
}
