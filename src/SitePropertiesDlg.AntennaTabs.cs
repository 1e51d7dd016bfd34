using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BelveVik.WirelessDesigner.Common;
using System.Linq;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Summary description for SitePropertiesDlg.
	/// </summary>
	public partial class SitePropertiesDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Updates editing controls for site radio.
		/// Refreshes all data fields and controls
		/// </summary>
		private void RefreshIHNWConnections()
		{
            //Use this to catch when the wrong data has entered the spreadsheet.
            if (m_siteRadio.Details.PartNumber.Contains("IHN-W") == false)
            {
                //we really shouldn't be in this method.  So stop execution to keep the extra code from running.
                RefreshConnections(0);
                // Non-IHN-W radios are wired by RefreshConnections, and returning keeps the IHN-W
                // wiring below from also running.
                return;
            }

            // update the antenna cables arrays
            bool isMIMO = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");

         
            // Every per-output array below is indexed by k up to this count, so they must all be
            // kept this long.
            int cableCount = AntOutCount();
            // Check to see if we need to resize the arrays and if so make sure the arrays grow the correct size
            if (cableCount > m_siteConCables.Length || cableCount < m_siteConCables.Length)
            {
                // All five per-output arrays are resized together so index k means the same output
                // in each. Growing pads with null or false, and shrinking drops the trailing
                // entries.
                Array.Resize<Cable>(ref m_siteConCables, cableCount);
                Array.Resize<bool>(ref m_siteConCablesValid, cableCount);
                Array.Resize<Cable>(ref m_siteExtCables, cableCount);
                Array.Resize<bool>(ref m_siteExtCablesValid, cableCount);
                Array.Resize<PassiveComponent>(ref m_siteLPs, cableCount);
            }
            else if (cableCount < m_siteConCables.Length)
            {

                for (int k = m_siteConCables.Length - 1; k > (cableCount - 1); --k)
                {
                    m_siteConCables[k] = null;
                    m_siteConCablesValid[k] = false;
                    m_siteExtCables[k] = null;
                    m_siteExtCablesValid[k] = false;
                    m_siteLPs[k] = null;

                }


            }

            //Detach the existing connections.
            //Then regenerate the connections.

            for (int k = 0; k < m_siteRadio.NumOutputs; ++k)
            {
                // All outputs are detached before the joins below, so a connection from an earlier
                // refresh is never left on the radio.
                m_siteRadio.DetachOutput(k);
            }


            //Reset the Radio Connections
            for (int k = 0; k < m_radioConns.Length; ++k)
            {
                // Entries past cableCount stay null after this loop, since only 0 to cableCount-1
                // are filled again.
                m_radioConns[k] = null;
            }

            for (int k = 0; k < cableCount; ++k)
            {

                //First let us see if we need to add in the conversion cable. Just because the connection is made doesn't mean a conversion cable is part of that connection.
                //Other components might satisfy the connection first, and end it before we even get to the conversion cable. Then adding a conversion cable would be incorrect.
                Connection conConn = new Connection(m_docRef);
                conConn.Type = HardwareComponent.CONVERSION_CABLE;
                conConn.SuspendUpdates();
                conConn.DesiredMaxCableCount = 0;
                conConn.CableNeeded = false;
                conConn.Cables = null;
                if (NeedConvCable() == true)
                {
                    conConn.CableNeeded = true;
                    conConn.LengthUnits = m_docRef.Units.unit;
                    conConn.DesiredMaxCableCount = 1;
                }

                // Create an antenna connection which let's us plug conversion cables and extension cables with components in-between.
                Connection antCon = new Connection(m_docRef);
                antCon.Type = HardwareComponent.EXTENSION_CABLE;
                antCon.LengthUnits = m_docRef.Units.unit;
                antCon.LengthQuantity = m_distanceVals[0];
                // A zero distance asks for no extension cable.
                if (m_distanceVals[0] == 0.0)
                {
                    antCon.DesiredMaxCableCount = 0;
                }
                else
                {
                    antCon.DesiredMaxCableCount = 1;
                }
                antCon.SuspendUpdates();

                // PopulateLP must run before HasLP, which reads the LP slot it fills.
                PopulateLP(k);


                if (HasLP(k) == true)
                {

                    // The LP is swapped for the document default only when the radio's own default
                    // LP is the document default and this LP differs from it. An LP on a radio
                    // whose default differs is kept as chosen.
                    if (m_siteLPs[k].Details.PartNumber != m_docRef.DefaultLightningProtector.PartNumber &&
                         m_site.Radio.DefaultLP == m_docRef.DefaultLightningProtector.PartNumber)
                    {
                        m_siteLPs[k].Details = m_docRef.DefaultLightningProtector;
                    }

                    // The conversion connection spans radio output k to the LP input. The LP
                    // output then feeds the antenna connection.
                    m_siteLPs[k].JoinInput(conConn);
                    m_siteRadio.JoinOutput(k, conConn);

                    // Check to make sure the conversion connection arrays are the same size as the cable count.  If it's not resize it to fit.
                    // This has to be done before the actual conversion connections are made.
                    if(m_siteConCablesValid.Length <= k)
                    {
                        // The validity arrays can be shorter than the cable arrays, so they grow
                        // to hold index k before it is written.
                        Array.Resize<bool>(ref m_siteConCablesValid, k + 1);
                        Array.Resize<bool>(ref m_siteExtCablesValid, k + 1);
                    }
                    // A stored conversion cable is tried first with its own length, so a user's
                    // choice survives the refresh if it still fits.
                    if (m_siteConCables[k] != null)
                    {
                        conConn.LengthQuantity = m_siteConCables[k].Length;
                        conConn.Update(new Cable[] { m_siteConCables[k] });
                        // set back to valid so that we don't accidentally replace it later if need be.
                        m_siteConCablesValid[k] = conConn.Valid;
                    }
                    // A new conversion cable is picked when none is stored or the stored one
                    // failed to make a valid connection.
                    if (m_siteConCables[k] == null || conConn.Valid == false)
                    {
                        if (NeedConvCable() == true)
                        {
                            conConn.DesiredMaxCableCount = 1;
                        }
                        else
                        {
                            conConn.DesiredMaxCableCount = 0;
                        }
                        conConn.Update(conConn.DesiredMaxCableCount);
                        conConn.ResumeUpdates();
                        m_siteConCables[k] = conConn.GetCable(0);
                        m_siteConCablesValid[k] = conConn.Valid;
                    }
                    // m_radioConns can be shorter than the output count, so it grows by one slot
                    // when k runs past its end.
                    try
                    {
                        m_radioConns[k] = conConn;
                    }
                    catch (System.IndexOutOfRangeException)
                    {
                        Array.Resize(ref m_radioConns, k + 1);
                        m_radioConns[k] = conConn;
                    }
                    // A MIMO antenna is one antenna with one input port per radio output, so every
                    // output joins antenna 0 at port k.
                    if (isMIMO)
                    {
                        m_siteAntennas[0].JoinInput(k, antCon);
                        // We need to make sure our LP is what we expect it to be, otherwise for folks going from an IHN radio with an attached LP, to an IHN-W radio (without an LP), we end up joining our antcon to the PREVIOUS LP. bad stuff.
                        m_siteLPs[k].JoinOutput(0, antCon);

                        // MIMO antennas carry their connections per port, so the single input
                        // connection is cleared.
                        m_siteAntennas[0].InputConnection = null;
                    }
                    else
                    {
                        m_siteAntennas[k].JoinInput(antCon);

                    }
                    if (isMIMO)
                    {
                        m_siteAntennas[0].InputPorts[k].connection = antCon;
                        m_siteAntennas[0].SetInputConnections(k, antCon);

                    }
                    m_siteLPs[k].JoinOutput(0, antCon);

                    // A stored extension cable is reused only when it is at least as long as the
                    // site distance.
                    if (m_siteExtCables[k] != null)
                    {
                        if (m_distanceVals[0] <= m_siteExtCables[k].Length)
                        {
                            antCon.Update(new Cable[] { m_siteExtCables[k] });

                        }
                    }
                    // The extension cable is replaced when none is stored, the stored one is not
                    // valid, or it is shorter than the distance.
                    if (m_siteExtCables[k] == null || antCon.Valid == false || m_distanceVals[0] > m_siteExtCables[k].Length)
                    {

                        antCon.LengthQuantity = m_distanceVals[0];
                        if (antCon.Update(1))
                        {
                            m_siteExtCables[k] = antCon.GetCable(0);
                        }
                        else
                        {
                            //Ask if the user wants to go to site properties.  if yes, don't do anything (let the user do his thing), if no, remove the cable on this site.
                            if (DialogResult.Yes == System.Windows.Forms.MessageBox.Show(PWDStringTable.RadSelDlg_NoConMsg, PWDStringTable.RadSelDlg_NoConCap, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning))
                            {
                                //Remove the cables.
                                m_siteExtCables[k] = null;
                            }
                        }
                    }
                    m_siteExtCablesValid[k] = antCon.Valid;
                }
                else
                {
                    // Doesn't have an LP. We need to make sure the EXT CON CABLES finds the best solution possible.
                    antCon.DesiredMaxCableCount = 2;
                    // Without an LP, the conversion and extension cables form one radio-to-antenna
                    // connection of up to two cables.
                    antCon.Type = HardwareComponent.EXT_CON_CABLES;
                    // Update the antenna cables on the edit control so that any selected cables are used.
                    if (((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO"))
                    {
                        m_siteAntennas[0].JoinInput(k, antCon);
                        m_siteRadio.JoinOutput(k, antCon);
                        m_siteAntennas[0].InputConnection = antCon;
                    }
                    else
                    {
                        m_siteAntennas[k].JoinInput(antCon);
                        m_siteRadio.JoinOutput(k, antCon);
                        m_siteAntennas[k].InputConnection = antCon;
                    }

                    // Stored cables are tried in the same slots they were chosen for: both as a
                    // pair, or the one that exists on its own.
                    if (m_siteConCables[k] != null && m_siteExtCables[k] != null)
                    {
                        antCon.Update(new Cable[2] { m_siteConCables[k], m_siteExtCables[k] });
                        // set back to valid so that we don't accidentally replace it later if need be.
                        m_siteConCablesValid[k] = antCon.Valid;
                        m_siteExtCablesValid[k] = antCon.Valid;
                    }
                    else if (m_siteExtCables[k] != null)
                    {
                        antCon.Update(new Cable[1] { m_siteExtCables[k] });
                        // set back to valid so that we don't accidentally replace it later if need be.
                        m_siteExtCablesValid[k] = antCon.Valid;
                    }
                    else if (m_siteConCables[k] != null)
                    {
                        antCon.Update(new Cable[1] { m_siteConCables[k] });
                        m_siteConCablesValid[k] = antCon.Valid;
                    }
                    // A new search runs when nothing is stored and a distance is set, or when the
                    // stored cables no longer make a valid run. With no cables and a zero
                    // distance, no search is made.
                    if ((m_siteConCables[k] == null && m_siteExtCables[k] == null && m_distanceVals[0] != 0) || antCon.Valid == false)
                    {
                        // The search length adds the document's default conversion length to the
                        // site distance, because here one run covers both cables; for example, 50
                        // plus a default of 2 asks for 52.
                        antCon.LengthQuantity = m_distanceVals[0] + m_docRef.DefaultConversionLength.Value;
                        antCon.Type = HardwareComponent.EXT_CON_CABLES;
                        if (m_siteConCables[k] != null && m_siteExtCables[k] != null)
                        {
                            antCon.DesiredMaxCableCount = 2;
                            antCon.Update(2);
                        }
                        else
                        {
                            // Two cables are tried first. If no pair satisfies the run, one cable
                            // covering the whole length is tried.
                            if (antCon.Update(2) == false)
                            {
                                antCon.Update(1);
                            }
                        }
                        if (antCon.Cables != null)
                        {
                            // A single-cable result is treated as the extension cable. The
                            // conversion slot is cleared and marked not valid so an old conversion
                            // cable is not kept beside it.
                            if (antCon.Cables.Length == 1)
                            {
                                m_siteExtCables[k] = antCon.GetCable(0);
                                m_siteConCables[k] = null;
                                if(m_siteExtCablesValid.Length <= k)
                                {
                                    Array.Resize<bool>(ref m_siteConCablesValid, k + 1);
                                    Array.Resize<bool>(ref m_siteExtCablesValid, k + 1);
                                }
                                m_siteExtCablesValid[k] = antCon.Valid;
                                m_siteConCablesValid[k] = false;


                            }
                            else if(antCon.Cables.Length == 2)
                            {
                                // With two cables the first is stored as the conversion cable and
                                // the second as the extension, the same order used when both are
                                // passed to Update above.
                                m_siteConCables[k] = antCon.GetCable(0);
                                m_siteExtCables[k] = antCon.GetCable(1);
                                if (m_siteConCablesValid.Length <= k)
                                {
                                    Array.Resize<bool>(ref m_siteConCablesValid, k + 1);
                                    Array.Resize<bool>(ref m_siteExtCablesValid, k + 1);
                                }
                                m_siteConCablesValid[k] = antCon.Valid;
                                m_siteExtCablesValid[k] = antCon.Valid;
                            }
                            
                        }
                    }


                    try
                    {
                        m_radioConns[k] = antCon;
                    }
                    catch (Exception)
                    {

                        Array.Resize<Connection>(ref m_radioConns, k + 1);
                        m_radioConns[k] = antCon;
                    }
                }
                // This runs after either branch, so when no conversion cable is needed the stored
                // one for this output is dropped, even one just picked from a two-cable result.
                if (NeedConvCable() == false)
                {
                    m_conversionCable.Text = "N/A";
                    m_conversionCable2.Text = "N/A";
                    m_siteConCables[k] = null;
                }
                
                // The tab and row layout is refreshed on every pass, so it reflects the outputs
                // wired so far.
                RefreshNControls();
            }
            // The pigtail check reads each antenna's input connection, so it runs only after every
            // output has been wired.
            PigTailAdjustment();
		}

        private void RefreshNControls()
        {
            
            
            RefreshMaxDataRateBar();
            if (SiteRadio.Family == "RLX2-IHNF") {
                m_maxDataRateLabel.Visible = true;
                tabAntenna1.Text = PWDStringTable.SitePropDlg_Ant1A;
                m_1EIRPBox.Text = PWDStringTable.SitePropDlg_Ant1A;
                tabAntenna2.Text = PWDStringTable.SitePropDlg_Ant1B;
                m_1ERIPBoxB.Text = PWDStringTable.SitePropDlg_Ant1B;
                m_antB1Close.Visible = true;
                tabAntenna3.Text = PWDStringTable.SitePropDlg_Ant1C;
                m_1ERIPBoxC.Text = PWDStringTable.SitePropDlg_Ant1C;
                m_antC1Close.Visible = true;
              
                // The Add Antenna tab is offered only while at most two tabs show, and it is taken
                // away once three antennas exist.
                if (!m_tabControl1.TabPages.ContainsKey("tabAddAntenna") && m_tabControl1.TabPages.Count <= 2)
                {
                    m_tabControl1.TabPages.Add(tabAddAntenna);
                }
                else if (m_tabControl1.TabPages.ContainsKey("tabAddAntenna") && m_siteAntennas.Length ==3)
                {
                    m_tabControl1.TabPages.RemoveByKey("tabAddAntenna");
                }
                m_2EIRPBox.Text = PWDStringTable.SitePropDlg_Ant2A;
                tabAntenna2A.Text = PWDStringTable.SitePropDlg_Ant2A;
                
                

                // The number of radio connections decides whether the B and C rows show: one hides
                // both, two shows B, three shows both.
                if (m_radioConns.Length > 1) {
                    Show1BDetails(true);
                    if (m_radioConns.Length > 2) {
                        Show1CDetails(true);
                    } else {
                        Show1CDetails(false);
                    }
                } else {
                    Show1BDetails(false);
                    Show1CDetails(false);
                }
                // Part numbers containing IH2N show the second data-rate bar as well.
                if (SiteRadio.PartNumber.Contains("IH2N")) {
           
                    ShowMaxDataRate(true, true);
                } else {
             
                    ShowMaxDataRate(true, false);
                }
                m_addSplitterButton.Visible = false;
            } else {
                m_maxDataRateLabel.Visible = false;
                
                // Sets all of the tab names back to splitter status
                tabAntenna1.Text = PWDStringTable.SitePropDlg_Ant1;
                m_1EIRPBox.Text = PWDStringTable.SitePropDlg_MainAnt1;
                tabAntenna2.Text = PWDStringTable.SitePropDlg_Ant2;
                m_1ERIPBoxB.Text = PWDStringTable.SitePropDlg_MainAnt2;
                m_antB1Close.Visible = false;
                tabAntenna3.Text = PWDStringTable.SitePropDlg_Ant3;
                m_1ERIPBoxC.Text = PWDStringTable.SitePropDlg_MainAnt3;
                m_antC1Close.Visible = false;
                m_2EIRPBox.Text = PWDStringTable.SitePropDlg_AuxAnt;
                tabAntenna2A.Text = PWDStringTable.SitePropDlg_Ant2;
                // Make sure page ordering remains consistent. User must click addsplitter to see this tab
                if (!HasSplitter())
                {
                    // Before we hide the tabs, let's make sure the the tabs contain the indexes before we try to get the index. 
                    // Otherwise we end up saving off a null page.  ( in the event we add a non modular to an IHN-W radio. )
                    if (m_tabControl1.TabPages["tabAntenna2"] != null)
                    {
                        // A page is saved only if present, so a page saved earlier is not
                        // overwritten with null; OnAddAntenna and ResetAntennaTabs reinsert these
                        // saved pages.
                        tpAnt2 = m_tabControl1.TabPages["tabAntenna2"];
                    }
                    if (m_tabControl1.TabPages["tabAntenna3"] != null)
                    {
                        tpAnt3 = m_tabControl1.TabPages["tabAntenna3"];
                    }
   
                    m_tabControl1.TabPages.RemoveByKey("tabAntenna2");
                    m_tabControl1.TabPages.RemoveByKey("tabAntenna3");
                    Show1BDetails(false);
                    Show1CDetails(false);
                }
                else
                {
                    // An image name containing "Three" turns on the second flag of the splitter
                    // info.
                    if (m_siteSpr.ImageName.Contains("Three")) {
                        RefreshSplitterInfo(true,true);
                    } else {
                        RefreshSplitterInfo(true, false);
                    }
                    ShowIHNTableDetails(false);
                }
                // keep the antenna table hidden normally
                m_tabControl1.TabPages.RemoveByKey("tabAddAntenna");
                m_tabControl2.TabPages.RemoveByKey("tabAddAntenna2");
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2B");
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2C");
                Show2BDetails(false);
                Show2CDetails(false);
                ShowMaxDataRate(false, false);
                m_addSplitterButton.Visible = true;
            }
        }


        private void ShowMaxDataRate(bool visible1, bool visible2)
        {
            m_maxDataRateBar1.Visible = visible1;
            label43.Visible = visible1;
            label44.Visible = visible1;
            label45.Visible = visible1;
            m_maxDataRateBar2.Visible = visible2;
            label43.Visible = visible2;
            label44.Visible = visible2;
            label45.Visible = visible2;
            if(!visible2 && !visible1) {
                // The group box shrinks when neither data-rate bar is shown and grows to fit them
                // otherwise.
                m_grpBoxSiteDetails.Height = 121;
            } else {
                m_grpBoxSiteDetails.Height = 162;
            }
        }

        private void ShowIHNTableDetails(bool visible)
        {
                m_lp1BLabel.Visible = false;
                m_lightning1B.Visible = false;
                m_LPLoss1B.Visible = false;

                m_ext1BLabel.Visible = false;
                m_extensionCable1B.Visible = false;
                m_extensionLoss1B.Visible = false;

                m_con1BLabel.Visible = false;
                m_conversionCable1B.Visible = false;
                m_conversionLoss1B.Visible = false;



                m_ext1CLabel.Visible = false;
                m_extensionCable1C.Visible = false;
                m_extensionLoss1C.Visible = false;

                m_lp1CLabel.Visible = false;
                m_lightning1C.Visible = false;
                m_LPLoss1C.Visible = false;

                m_con1CLabel.Visible = false;
                m_conversionCable1C.Visible = false;
                m_conversionLoss1C.Visible = false;
        }

        private void RefreshMaxDataRateBar()
        {
            if (m_siteAntennas != null)
            {
                // A MIMO antenna mode doubles the independent rate. At 2400 that is 75 versus 150,
                // and at 5000 or above 150 versus 300. Any other low frequency leaves the bar
                // value as it was.
                m_maxDataRateBar1.Maximum = 300;
                if(AntennaMode == NetworkSite.SiteMode.INDEPENDENT)
                {
                    if(Frequency.Low == 2400)
                    {
                        m_maxDataRateBar1.Value = 75;
                    }
                    else if (Frequency.Low >= 5000)
                    {
                        m_maxDataRateBar1.Value = 150;
                    }
                }
                else if (AntennaMode == NetworkSite.SiteMode.MIMO)
                {
                    if (Frequency.Low == 2400)
                    {
                        m_maxDataRateBar1.Value = 150;
                    }
                    else if (Frequency.Low >= 5000)
                    {
                        m_maxDataRateBar1.Value = 300;
                    }
                }
            }
        }

        private void Show1CDetails(bool visible)
        {
            m_antennaSp3Label.Visible = visible;
            m_antennaSp3.Visible = visible;
            m_antennaSpGain3.Visible = visible;

            m_ext1CLabel.Visible = visible;
            m_extensionCable1C.Visible = visible;
            m_extensionLoss1C.Visible = visible;

            m_lp1CLabel.Visible = visible;
            m_lightning1C.Visible = visible;
            m_LPLoss1C.Visible = visible;

            m_con1CLabel.Visible = visible;
            m_conversionCable1C.Visible = visible;
            m_conversionLoss1C.Visible = visible;

            // Z-order is only changed once the form is shown.
            if (this.Visible)
            {
                m_antennaSp3Label.BringToFront();
                m_antennaSp3.BringToFront();
                m_antennaSpGain3.BringToFront();

                m_ext1CLabel.BringToFront();
                m_extensionCable1C.BringToFront();
                m_extensionLoss1C.BringToFront();

                m_lp1CLabel.BringToFront();
                m_lightning1C.BringToFront();
                m_LPLoss1C.BringToFront();

                m_con1CLabel.BringToFront();
                m_conversionCable1C.BringToFront();
                m_conversionLoss1C.BringToFront();
            }
        }

        private void Show1BDetails(bool visible)
        {
            m_antennaSp2Label.Visible = visible;
            m_antennaSp2.Visible = visible;
            m_antennaSpGain2.Visible = visible;

            m_ext1BLabel.Visible = visible;
            m_extensionCable1B.Visible = visible;
            m_extensionLoss1B.Visible = visible;

            m_lp1BLabel.Visible = visible;
            m_lightning1B.Visible = visible;
            m_LPLoss1B.Visible = visible;

            m_con1BLabel.Visible = visible;
            m_conversionCable1B.Visible = visible;
            m_conversionLoss1B.Visible = visible;

            if (this.Visible)
            {
                m_antennaSp2Label.BringToFront();
                m_antennaSp2.BringToFront();
                m_antennaSpGain2.BringToFront();

                m_ext1BLabel.BringToFront();
                m_extensionCable1B.BringToFront();
                m_extensionLoss1B.BringToFront();

                m_lp1BLabel.BringToFront();
                m_lightning1B.BringToFront();
                m_LPLoss1B.BringToFront();

                m_con1BLabel.BringToFront();
                m_conversionCable1B.BringToFront();
                m_conversionLoss1B.BringToFront();
            }
        }

        private void Show2BDetails(bool visible)
        {
            m_ant2BLabel.Visible = visible;
            m_antenna2B.Visible = visible;
            m_antennaGain2B.Visible = visible;

            m_ext2BLabel.Visible = visible;
            m_extensionCable2B.Visible = visible;
            m_extensionLoss2B.Visible = visible;

            m_lp2BLabel.Visible = visible;
            m_lightning2B.Visible = visible;
            m_LPLoss2B.Visible = visible;

            m_con2BLabel.Visible = visible;
            m_conversionCable2B.Visible = visible;
            m_conversionLoss2B.Visible = visible;
        }

        private void Show2CDetails(bool visible)
        {
            m_ant2CLabel.Visible = visible;
            m_antenna2C.Visible = visible;
            m_antennaGain2C.Visible = visible;

            m_ext2CLabel.Visible = visible;
            m_extensionCable2C.Visible = visible;
            m_extensionLoss2C.Visible = visible;

            m_lp2CLabel.Visible = visible;
            m_lightning2C.Visible = visible;
            m_LPLoss2C.Visible = visible;

            m_con2CLabel.Visible = visible;
            m_conversionCable2C.Visible = visible;
            m_conversionLoss2C.Visible = visible;
        }
		/// <summary>
		/// Refreshes dialog in case antennas have multiple antennas added.
		/// Also sets the default antennas to the first available listing.
		/// </summary>
		private void OnAddAntenna(object sender, System.EventArgs e)
		{
			// if the antenna is a MIMO style antenna, we can't do multiple antennas.
			// If we have a MIMO antenna and this gets called, raise an error message, and then reset our tabs
			// to the first tab.
			if(((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO"))
			{
				// A MIMO antenna already serves every output, so a second antenna is refused and
				// the first tab is selected again.
				MessageBox.Show(PWDStringTable.SitePropDlg_MultiAntMIMO, PWDStringTable.SitePropDlg_MultiAntMIMOCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_tabControl1.SelectedIndex = 0;
				return;
			}
			// Once the first Antenna has been populated, this allows the user to get the other antennas populated.
			// For the first time the tab has 2 tabs and "Add Antenna" tab, this will allow them to display
			// 3 tabs and hide the "Add Antenna" tab
			if (m_tabControl1.TabPages.Count == 2)
			{
				// Two pages means antenna 1 plus the Add Antenna tab, so the second antenna tab
				// goes in before the Add tab.
				m_tabControl1.TabPages.Insert(1, tpAnt2);
				m_tabControl1.SelectedIndex = 1;
				CopyAntennaParts(1);
			}
			// For the second and final time users press add button,
			// this will display all antenna tabs and hide the add button.
			else if (m_tabControl1.TabPages.Count == 3 && !m_tabControl1.TabPages.Contains(tabAntenna3))
			{
				// Three pages without the third antenna tab means two antennas plus the Add tab,
				// so the third antenna tab goes in at index 2.
				m_tabControl1.TabPages.Insert(2, tpAnt3);
				m_tabControl1.SelectedIndex = 2;
				CopyAntennaParts(2);
			}
			// if we are on the Add Antenna Tab, move us to the last tab possible.
			if (m_tabControl1.TabPages.Count == 4)
			{
				// Four pages means three antennas plus the Add tab at the end, and no further
				// antenna can be added.
				m_tabControl1.TabPages.RemoveAt(3);
			}
			RefreshConnections(0);
			RefreshDialog(0);
		}

		/// <summary>
		/// Closes Secondary antenna connection details.
		/// Moves third antenna details over to second tab.
		/// </summary>
		private void OnAntB1Close(object sender, System.EventArgs e)
		{
			OnAntB1Close();
		}

		private void OnAntB1Close()
		{
			int length;
			// If we have 3 tabs, move the tab3 information into tab 2
			// and hide tab 3
			if (m_tabControl1.TabPages.Contains(tabAntenna3))
			{
				// With a third antenna present, its parts move down into slot 1 before the arrays
				// are cut to two. The antenna is cloned, while the cables and LP are moved by
				// reference.
				m_siteAntennas[1] = (PassiveComponent)m_siteAntennas[2].Clone();
                m_siteExtCables[1] = m_siteExtCables[2];
                m_siteConCables[1] = m_siteConCables[2];
                m_siteLPs[1] = m_siteLPs[2];

				length = 2;
				m_tabControl1.TabPages.RemoveByKey("tabAntenna3");
			}
			else
			{
				// Otherwise, we are done at the two antenna mark, so remove that tab too,
				// and go to 1 plain antenna.
				length = 1;
				m_tabControl1.TabPages.RemoveByKey("tabAntenna2");
			}
			// Resizing drops every entry past the new length, so any shifting must happen first.
			Array.Resize(ref m_siteExtCables, length);
			Array.Resize(ref m_siteConCables, length);
            Array.Resize(ref m_siteExtCablesValid, length);
            Array.Resize(ref m_siteConCablesValid, length);
			Array.Resize(ref m_siteAntennas, length);
            Array.Resize(ref m_siteLPs, length);

            // now "reactivate" the add antenna button.
            if (!m_tabControl1.TabPages.Contains(tabAddAntenna))
            {
                m_tabControl1.TabPages.Add(tabAddAntenna);
            }
            // Radio output 1 is detached and its connection cleared so the refresh rebuilds it
            // from the arrays.
            m_siteRadio.DetachOutput(1);
            m_siteRadio.Outputs[1].connection = null;

            RefreshConnections(0);
			RefreshDialog(0);
		}

        /// <summary>
        /// Closes Tertiary antenna connection details.
        /// Doesn't move anything around since it is the end antenna.
        /// </summary>
        private void OnAntC1Close(object sender, System.EventArgs e)
        {
            OnAntC1Close();
        }

        private void OnAntC1Close()
        {
            
                // Remove the third antenna tab and go back to two antennas.
            m_tabControl1.TabPages.RemoveByKey("tabAntenna3");
       
            Array.Resize(ref m_siteExtCables, 2);
            Array.Resize(ref m_siteConCables, 2);
            Array.Resize(ref m_siteAntennas, 2);

            Array.Resize(ref m_siteLPs, 2);

            // now "reactivate" the add antenna button.
            if (!m_tabControl1.TabPages.Contains(tabAddAntenna))
            {
                m_tabControl1.TabPages.Add(tabAddAntenna);
            }
            m_siteRadio.DetachOutput(2);
            m_siteRadio.Outputs[2].connection = null;
            RefreshDialog(0);
        }
		/// <summary>
		/// Copies the antenna information for all but the antenna information from the current tab.
		/// We do this so users don't have to specify information they already entered for the first
		/// antenna.
		/// </summary>
		/// <param name="toIndex"></param>
		private void CopyAntennaParts(int toIndex)
		{
			// if the to index region isn't defined, add it onto our array.
			if(toIndex >= m_siteAntennas.Length)
			{
				// The arrays grow by one slot only, so toIndex may be at most one past their
				// current end.
				int length = m_siteAntennas.Length + 1;
				Array.Resize(ref m_siteAntennas, length);
			}
			// if the to index region isn't defined, add it onto our arrays.
			if(toIndex >= m_siteExtCables.Length || toIndex >= m_siteLPs.Length || toIndex >= m_siteConCables.Length)
			{
				int length = m_siteExtCables.Length + 1;
				Array.Resize(ref m_siteExtCables, length);
				Array.Resize(ref m_siteConCables, length);
                Array.Resize(ref m_siteExtCablesValid, length);
                Array.Resize(ref m_siteConCablesValid, length);

                Array.Resize(ref m_siteLPs, length);
			}

            // An antenna already in toIndex is shifted up one slot to make room for the copy of
            // antenna 0, and the shifted slot gets a fresh default LP.
            if (m_siteAntennas[toIndex] != null)
            {
                    m_siteAntennas[toIndex + 1] = (PassiveComponent)m_siteAntennas[toIndex].Clone();
                    m_siteExtCables[toIndex + 1] = m_siteExtCables[toIndex];
                    m_siteConCables[toIndex + 1] = m_siteConCables[toIndex];
                    m_siteLPs[toIndex + 1] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                    m_splitterAntennaPictureBox3.Image = m_splitterAntennaPictureBox2.Image;
            }
            // Antenna 0 is cloned so edits on the new tab leave it unchanged; the cables are
            // shared by reference.
            m_siteAntennas[toIndex] = (PassiveComponent)m_siteAntennas[0].Clone();
            m_siteExtCables[toIndex] = m_siteExtCables[0];
            m_siteConCables[toIndex] = m_siteConCables[0];
            // We need to check if we have an LP, because we could have a radio that doesn't have an LP and then it would crash.
            if (m_siteLPs[0] != null)
            {
                m_siteLPs[toIndex] = new PassiveComponent(m_docRef.DefaultLightningProtector);
                m_siteLPs[toIndex].Type = HardwareComponent.LIGHTNING_PROTECTOR;
            }
            if (toIndex == 2)
            {
                m_splitterAntennaPictureBox3.Image = m_siteAntennas[toIndex].Details.Picture;
            }
            else if (toIndex == 1)
            {
                m_splitterAntennaPictureBox2.Image = m_siteAntennas[toIndex].Details.Picture;
            }
		}

		/// <summary>
		/// Returns the appropriate index value to select in the combobox based on
		/// available antenna output ports and the selected antenna mode.
		/// antMode == 0: 1A on both, array = 1
		/// antMode == 1: rad array/other = 2, other only = 1
		/// antMode == 2: rad array/other = 3, other only = 2	(NOT USED)
		/// antMode == 3: 2A/2B on both, array = 1
		/// antMode == 4: rad array/other = 2, other only = 2
		/// </summary>
		/// <param name="antMode"></param>
		/// <returns></returns>
		private int GetAntModeSelectedIndex(int antMode)
		{
			switch (antMode)
			{
				case 1:
					return 1;
				case 2:
					return 2;
				case 4:
					// In mode 4, IHN-family radios select index 1 and all others index 0. Modes 0,
					// 3 and any unlisted mode select index 0.
					return (((Radio)m_siteRadio.Details).Family.Contains("IHN") == true) ? 1 : 0;
				default:
					return 0;
			}
		}

		// self explanatory
		private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100114");
		}

		private void OnHelpButton(object sender, CancelEventArgs e)
		{
			Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100114");
			// Cancelling stops the form's default help-button mode, since the help topic is
			// already shown.
			e.Cancel = true;
		}

		/// <summary>
		/// Resets all display entries to the way they were loaded.
		/// </summary>
		private void m_reset_Click(object sender, EventArgs e)
		{

			// Answering No keeps every edit.
			if (MessageBox.Show(PWDStringTable.SitePropDlg_ResetChanges, PWDStringTable.SitePropDlg_ResetChangesCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
			{
				return;
			}
			// Let those changes be thrown away!
			// revert back to pointing to the loaded site's antenna information
			m_siteAntennas = (PassiveComponent[])m_loadedSite.Antennas.ToArray().Clone();
			m_siteConCables = (Cable[])m_loadedSite.ConvCables.Clone();
            m_siteConCablesValid = (bool[])m_loadedSite.ConvCablesValid.Clone();
			m_siteLPs = (PassiveComponent[])m_loadedSite.LPs.Clone();
			m_siteExtCables = (Cable[])m_loadedSite.ExtCables.Clone();
            m_siteExtCablesValid = (bool[])m_loadedSite.ExtCablesValid.Clone();
			m_siteExtSprCables = (m_loadedSite.SplitterExtCables == null) ? null : (Cable[])m_loadedSite.SplitterExtCables.Clone();
			SplitterComponent = (m_loadedSite.HasSplitter()) ? (PassiveComponent)m_loadedSite.SplitterComponent.Clone() : null;
			SplitterExtCables = (m_loadedSite.SplitterExtCables != null) ? (Cable[])m_loadedSite.SplitterExtCables.Clone() : null;
			// The restored arrays are trimmed to the current output count and trailing empty
			// antennas.
			ResizePartsArrays();
			// revert back to pointing to the loaded site's radio/power combo
			// doing this seems to be the best way to "reset" all data,
			// and no harm can come from copying the hardware/module port connections,
			// we are just duplicating them.  When the user updates hardware properties
			// from this dialog through the program, it calls Duplicate which calls DeepCopy
			// of the module ports and connections data
			m_siteRadio = m_loadedSite.Hardware.Duplicate();
			// The distances are copied so later edits do not change the saved originals.
			m_distanceVals = (double[])m_originalDistances.Clone();
			

			SiteName = OriginalName;
			LocationEnabled = m_originalLocationEnabled;
			GlobalPos = m_originalGlobalPos;
			UseLatitudeLongitude = m_originalUseLatLong;

			// The mode list is rebuilt before the original index is selected, so that index refers
			// to the restored list.
			UpdateAntennaModes();
			m_antennaModes.SelectedIndex = m_originalAntennaModeIndex;

			UseAntennaPigTail = m_originalUseAntennaPigTail;
			// Reset the CB Enc, since this field can change on you.
			UseEnclosure = m_originalUseEnclosure;
            // Radio connections are read again before the tabs and dialog refresh, which depend on
            // them.
            GetRadioConnections();
			// Need to reselect the original antenna tab, since the user might have switched tabs
			// Also need to make sure if 3 antenna tabs are available, that all 3 tabs are shown
			ResetAntennaTabs();

			RefreshConnections(0);
			RefreshRadioFreqPower();
            // IHN-family radios get one IHN refresh, while the others refresh each radio
            // connection in turn.
            if (((Radio)m_siteRadio.Details).Family.Contains("IHN") == true)
            {
                RefreshIHNDialog();
            }
            else
            {

                for (int k = 0; k < m_radioConns.Length; ++k)
                {
                    RefreshDistanceToAntenna(k);
                    RefreshDialog(k);
                }
            }
		}

        /// <summary>
        /// Reresets the Antenna Tabs on this control.
        /// This keeps things clean.  Not really that important, but nesseary when doing work to keep things from confusing the user.
        /// </summary>
        private void ResetAntennaTabs()
        {
            //Remove fields.
            if (m_tabControl1.TabPages.ContainsKey("tabAntenna2") == true)
            {
                m_tabControl1.TabPages.RemoveByKey("tabAntenna2");
            }
            if (m_tabControl1.TabPages.ContainsKey("tabAntenna3") == true)
            {
                m_tabControl1.TabPages.RemoveByKey("tabAntenna3");
            }

            if (m_tabControl2.TabPages.ContainsKey("tabAntenna2B") == true)
            {
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2B");
            }

            if (m_tabControl2.TabPages.ContainsKey("tabAntenna2C") == true)
            {
                m_tabControl2.TabPages.RemoveByKey("tabAntenna2C");
            }

            //Add the other fields here.


            for(int i = 0;  i<m_siteAntennas.Length; ++i)
            {
                //Check to see if it's not null.  If it's not null add it in.
                if (m_siteAntennas[i] != null)
                {
                    //Check to see if it's tab page 1 or 2.  If it's 1 we can only add a 3rd tab.  If it's 2, we can only add a 4th tab.
                    if (i == 1)
                    {
                        // Antenna 1 uses the saved second page at index 1 and antenna 2 the saved
                        // third page at index 2. Ascending order makes index 1 exist before index
                        // 2 is used.
                        m_tabControl1.TabPages.Insert(1, tpAnt2);
                        m_tabControl1.SelectedIndex = 1;
                    }
                    else if (i == 2)
                    {
                        m_tabControl1.TabPages.Insert(2, tpAnt3);
                        m_tabControl1.SelectedIndex = 2;
                    }
                }
                //Otherwise we are done.
            }

            // Resets the Anitena Tab Index based on the Number of Tabpages.
            if (m_tabControl1.TabPages.Count == 4)
            {
                // With three antenna tabs the trailing Add Antenna tab is removed, as in
                // OnAddAntenna.
                m_tabControl1.TabPages.RemoveAt(3);
            }


            m_tabControl2.Refresh();
            m_tabControl1.Refresh();

        }

		/// <summary>
		/// This method resizes all arrays to the correct amount so things will save nicely.
		/// Also counts down for control of the dialog.
		/// </summary>
		private void ResizePartsArrays()
		{
			int outCount = AntOutCount();
			int antLength = m_siteAntennas.Length;
			// Trailing empty antenna slots are trimmed, but slot 0 is always kept; [A, B, null]
			// becomes length 2, and [A, null, null] or [null, null, null] become length 1.
			for (int k = m_siteAntennas.Length - 1; k > 0; --k)
			{
				if (m_siteAntennas[k] != null)
				{
					break;
				}
				--antLength;
			}
			Array.Resize(ref m_siteAntennas, antLength);
			// Part arrays follow the radio output count, not the antenna count, because cables and
			// LPs are indexed per output.
			Array.Resize(ref m_siteConCables, outCount);
            Array.Resize(ref m_siteConCablesValid, outCount);
			Array.Resize(ref m_siteLPs, outCount);
			Array.Resize(ref m_siteExtCables, outCount);
            Array.Resize(ref m_siteExtCablesValid, outCount);
			if (m_siteExtSprCables != null)
			{
				Array.Resize(ref m_siteExtSprCables, outCount);
			}
		}

		/// <summary>
		/// Checks to see if there needs to be pigtail cable used
		/// </summary>
		private void PigTailAdjustment() 
		{
			// MIMO sites are handled by a separate check, and none of the per-antenna loop below
			// runs for them.
			if(HasMIMO()) 
			{ 
				PigTailAdjustmentMIMO();
				return;
			}
			// Antennas behind a splitter hang off its outputs, not off radio output k or LP k.
			if (HasSplitter())
				return;
			// For each antenna, we need to see how many cables are needed in between each antenna, and see if
			// there is a support pigtail that is valid for the cables needed in the middle.
			for (int k = 0; k < m_siteAntennas.Length; ++k)
			{
				// If any antenna is null, we have a problem, and need to exit out.
				if (m_siteAntennas[k] == null)
				{
					// Checking stops at the first empty antenna slot, and later slots are skipped.
					break;
				}

				Connection startAntConn = m_siteAntennas[k].InputConnection;
				// The pigtail length comes from the antenna at the connection's output and is
				// taken in feet.
				double pigTail = ((Antenna)startAntConn.Output.Details).PigTailLength;
				// in some cases (StaticCaseData), the start ant conn is null until after this part so
				// we need a null cable count
				int cableCount = (startAntConn.Cables == null) ? 0 : startAntConn.Cables.Length;
				PhysicalValue pig = new PhysicalValue(pigTail, PhysicalValue.FEET);
			
				// If the pigtail length is 0, there is no pigtail cable supported
				// Otherwise, the pigtail must be larger than the length requested
				if (pigTail > 0)
				{
					PhysicalValue len = new PhysicalValue(m_distanceVals[0], m_units);
                    // The pigtail must reach at least the site distance; a 10 ft pigtail qualifies
                    // for a 6 ft distance but not for a 12 ft one.
                    if (pig >= len)
                    {
                        // The antenna would plug directly into the LP output when this output has
                        // an LP, otherwise into the radio output.
                        Connector antPort1 = m_siteAntennas[k].InputConnector;
                        Connector antPort2 = new Connector();
                        if (m_siteLPs.Length > k && m_siteLPs[k] != null)
                        {
                            antPort2 = m_siteLPs[k].GetOutputConnector(0);
                        }
                        else
                        {
                            antPort2 = m_siteRadio.GetOutputConnector(k);
                        }
                        // Stop checking once the ports can't be joined directly.
                        if (antPort1.Fit(antPort2) == false)
                        {
                            // The break ends the whole loop, so antennas after the first one that
                            // cannot fit directly are not checked.
                            break;
                        }
                        if (UseAntennaPigTail == true)
                        {
                            // Zero cables and zero length make this a direct joint, with the
                            // pigtail carrying the run.
                            startAntConn.DesiredMaxCableCount = 0;
                            startAntConn.Length = new PhysicalValue(0, m_units);
                            startAntConn.Cables = null;
                            m_siteAntennas[k].JoinInput(0, startAntConn);
                            if (m_siteLPs.Length > k && m_siteLPs[k] != null)
                            {
                                m_siteLPs[k].JoinOutput(0, startAntConn);
                            }
                            else
                            {
                                m_siteRadio.JoinOutput(k, startAntConn);
                            }
                            // recalc cable count after setting max cable to 0 and updating
                            // this will allow for stable third antenna tab
                            // if connection fails and cable count is 0, remove any cables in case they are still there
                            if (startAntConn.Valid == true && startAntConn.Cables == null)
                            {
                                // cableCount was taken before the direct join. One cable means
                                // only an extension cable was used, and two means a conversion
                                // cable as well. Each slot is cleared and marked valid because no
                                // cable is needed now.
                                if (cableCount >= 1 && m_siteExtCables[k] != null)
                                {
                                    m_siteExtCables[k] = null;
                                    m_siteExtCablesValid[k] = true;
                                }
                                if (cableCount == 2 && m_siteConCables[k] != null)
                                {
                                    m_siteConCables[k] = null;
                                    m_siteConCablesValid[k] = true;
                                }
                            }
                        }
                    }
				}
			}
		}
	}
}
