using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Resources;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	///  This class is used to represent a Site Properties dialog for IH2N/IHN radios in the designer
	/// </summary>
	public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
	{


		private void RefreshIHNConnections2N()
		{
			// added 03/15/08 for bug fix #P0000051
			// check the number of antennas and add/subtract the number of connections accordingly
			// build the first array of connections

			bool hasMIMO = ((Antenna)m_siteAntennas2N[0].Details).Type.Contains("MIMO");

			// set the size of the cable arrays to be correspondent to
			//the number of antennas
			int tempantcount = AntOutCount2N();
			// This is true whenever the count differs, so afterwards these five arrays are exactly
			// tempantcount long. Array.Resize keeps the leading entries. Shrinking drops the
			// trailing cables and lightning protectors, and growing adds null cables and false
			// validity flags. The antenna array itself is not resized here.
			if (tempantcount > m_siteConCables2N.Length || tempantcount < m_siteConCables2N.Length)
			{
				Array.Resize<Cable>(ref m_siteConCables2N, tempantcount);
				Array.Resize<bool>(ref m_siteConCablesValid2N, tempantcount);
				Array.Resize<Cable>(ref m_siteExtCables2N, tempantcount);
				Array.Resize<bool>(ref m_siteExtCablesValid2N, tempantcount);
				Array.Resize<PassiveComponent>(ref m_siteLPs2N, tempantcount);
			}
			else
			{
				if (tempantcount < m_siteConCables2N.Length) // decreasing the size of array to 1
				{
					for (int i = m_siteConCables2N.Length - 1; i > tempantcount - 1; i--)
					{
						m_siteConCables2N[i] = null;
						m_siteConCablesValid2N[i] = false;
						m_siteExtCables2N[i] = null;
						m_siteExtCablesValid2N[i] = false;
						m_siteLPs2N[i] = null;
					}

				}
			}
			// connect up the site parts so we can get a count of cables needed pls

			for (int i = 0; i < m_siteRadio2N.NumOutputs; i++)
			{
				m_siteRadio2N.DetachOutput(i);// added 05/08/08 for bug fix # P0000181
				// in case the outputs are already connected update doesnt run
			}

			// The slots are cleared but the array keeps its length. RefreshNControls chooses which
			// detail panels to show from that length, not from how many slots are filled. In this
			// method the array only grows, one slot at a time, in the catch blocks below.
			for (int i = 0; i < m_radioConns2N.Length; i++) // added 05/08/08 for bug fix # P0000181
			{
				m_radioConns2N[i] = null; // nullify the array itself
			}
			for (int i = 0; i < tempantcount; i++)
			{
				// added 05/08/08 for bug fix # P0000181
				// Radio Connectors
				Connection rt_conn = new Connection(m_docRef);
				rt_conn.Type = HardwareComponent.CONVERSION_CABLE;
				rt_conn.SuspendUpdates();

				// original code setting up the radio and its cables in the easiest way
				// we don't want the adpater cables
				// set the connection cable at the radio
				rt_conn.DesiredMaxCableCount = 0;
				// By default the radio side has no conversion cable. One is allowed only when
				// NeedConvCable is true.
				rt_conn.CableNeeded = false;
				rt_conn.Cables = null;
				// determine what cables will be needed looking at the radio output connector compared
				// to the selected antenna in the loop
				if (NeedConvCable())
				{
					rt_conn.CableNeeded = true;
					rt_conn.LengthUnits = m_docRef.Units.unit;
					rt_conn.DesiredMaxCableCount = 1;
				}
				// Extension cables connections
				Connection temp_conn = new Connection(m_docRef);
				temp_conn.Type = HardwareComponent.EXTENSION_CABLE;
				temp_conn.LengthUnits = m_docRef.Units.unit;
				temp_conn.LengthQuantity = m_desiredDistanceLeft2N;
				// added to fix bug #P0000100
				if (m_desiredDistanceLeft2N == 0)
				{
					temp_conn.DesiredMaxCableCount = 0;
				}
				else
				{
					temp_conn.DesiredMaxCableCount = 1;
				}

				temp_conn.SuspendUpdates();
				// lightning protector code
				PopulateLP2N(i);
				/* when choosing new items */
				if (HasLP2N(i))
				{
					// The protector is reset only when the radio's default LP matches the document
					// default and the stored part differs. If the radio's default is some other
					// part, the stored protector is kept as it is.
					if (m_siteLPs2N[i].Details.PartNumber != m_docRef.DefaultLightningProtector.PartNumber
						&& m_site.Radio2N.DefaultLP == m_docRef.DefaultLightningProtector.PartNumber)
					{
						m_siteLPs2N[i].Details = m_docRef.DefaultLightningProtector;
					}
					m_siteLPs2N[i].JoinInput(rt_conn);
					// modification to work for 2n
					m_siteRadio2N.JoinOutput(i, rt_conn);
					if (m_siteConCablesValid2N.Length <= i)// to ensure a valid array, safeguarding
					{
						Array.Resize<bool>(ref m_siteConCablesValid2N, i + 1);
						Array.Resize<bool>(ref m_siteExtCablesValid2N, i + 1);
					}
					// set the previously selected cable to the connection, if it's valid
					if (m_siteConCables2N[i] != null)
					{
						rt_conn.LengthQuantity = m_siteConCables2N[i].Length;
						rt_conn.Update(new Cable[] { m_siteConCables2N[i] });
						m_siteConCablesValid2N[i] = rt_conn.Valid;
					}
					// update the connection
					if (m_siteConCables2N[i] == null || rt_conn.Valid == false || !NeedConvCable())
					{
						if (NeedConvCable())
						{
							rt_conn.DesiredMaxCableCount = 1;
						}
						else //don't need to add a cable
						{
							rt_conn.DesiredMaxCableCount = 0;
						}
						rt_conn.Update(rt_conn.DesiredMaxCableCount);
						rt_conn.ResumeUpdates();
						// find the selected cable to store it in array
						m_siteConCables2N[i] = rt_conn.GetCable(0);

						// find the validity of the radio connection
						m_siteConCablesValid2N[i] = rt_conn.Valid;
					}

					// added try catch to handle the new mimo options
					// fix bug # P0000014
					try
					{
						// The loop fills the slots in ascending order of i, so growing to i + 1
						// adds exactly the one missing slot.
						m_radioConns2N[i] = rt_conn; // do this manually to make sure no crashes occur during subsequent tabtypes are selected
					}
					catch (IndexOutOfRangeException)
					{

						Array.Resize<Connection>(ref m_radioConns2N, i + 1);
						m_radioConns2N[i] = rt_conn;
					}

					// set the connections one way if MIMO or the other if not MIMO
					if (hasMIMO)
					{
						// created to solve bug # P0000038 in regards to MIMO 
						m_siteAntennas2N[0].JoinInput(i, temp_conn);
						m_siteLPs2N[i].JoinOutput(0, temp_conn);
						// added to clear the inputconnection of the antennapassive
						// does not cause a null ptr exception
						// important to avoid confusion of input connections
						// inputconnection is the stuff before lightning prot
						m_siteAntennas2N[0].InputConnection = null;
					}
					else
					{
						m_siteAntennas2N[i].JoinInput(temp_conn);
					}
					// end new

					// added to PROPERLY set the connections
					// side effect of having the line above in hasMIMO.. part
					if (hasMIMO)
					{
						// Port i is assigned explicitly, in addition to JoinInput.
						m_siteAntennas2N[0].InputPorts[i].connection = temp_conn;
						m_siteAntennas2N[0].SetInputConnections(i, temp_conn);
					}
					// same stuff as in 1A with the lighning protector 
					m_siteLPs2N[i].JoinOutput(0, temp_conn);

					// set selected cable to connection
					// don't set data if it's a new extension cable
					if (m_siteExtCables2N[i] != null && m_desiredDistanceRight2N <= m_siteExtCables2N[i].Length) //added to fix is bug #P0000005
					{
						temp_conn.Update(new Cable[] { m_siteExtCables2N[i] });
					}
					// update the connection
					if (m_siteExtCables2N[i] == null || temp_conn.Valid == false || m_desiredDistanceRight2N > m_siteExtCables2N[i].Length)
					{
						temp_conn.LengthQuantity = m_desiredDistanceRight2N; // set distance to default length of a cable
						// Update returns false when no single cable fits. The user then decides:
						// Yes clears the stored extension cable, and No keeps the previous one.
						// Validity is recorded from the connection either way.
						if (temp_conn.Update(1)) //adding only one cable, should always be enough to connect the radio to the site
						{
							m_siteExtCables2N[i] = temp_conn.GetCable(0);
						}
						else if (DialogResult.Yes == MessageBox.Show(PWDStringTable.RadSelDlg_NoConMsg,
							PWDStringTable.RadSelDlg_NoConCap,
							MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
						{
							m_siteExtCables2N[i] = null;
						}

						// store found cable
					}
					// find the validity of the connection
					m_siteExtCablesValid2N[i] = temp_conn.Valid;
				}
				else // code added to allow for radio to be screwed together with low loss cable
				{// just add a connection wtihout a lp
					// added to fix bug # P0000150
					temp_conn.DesiredMaxCableCount = 2;
					temp_conn.Type = HardwareComponent.EXT_CON_CABLES; // added 080508
																	   // from here to the end of the method this is bug fix P0000143
																	   // always get the length right
																	   // default configuration is either with or without adapater cable
					if (m_desiredDistanceRight2N == 0)
					{
						if (m_siteRadio2N.GetOutputConnector(0).Name.Contains("SMA"))
						{
							m_siteExtCables2N[i] = null;
							m_siteConCables2N[i] = null;
							// added to fix bug # P0000150
							int itemIndex = 0;
							// MIMO chains all end at antenna 0, so its input connector decides.
							// Otherwise antenna i's own connector decides.
							if (!HasMIMO2N())
							{
								itemIndex = i;
							}
							else
							{
								itemIndex = 0;
							}
							// With an enclosure the default is one cable of the default conversion
							// length. N_F_BH_jack keeps that default.
							if (UseEnclosure)
							{
								temp_conn.CableNeeded = true;
								temp_conn.LengthQuantity = m_docRef.DefaultConversionLength.Value;
								temp_conn.DesiredMaxCableCount = 1;
								switch (m_siteAntennas2N[itemIndex].InputConnector.Name)
								{
									case "N_F_BH_jack":
										break;
									case "N_F_jack":
										// created for bug 
										// #P0000181
										// for marine we have to use
										// an adapter cable if we
										// have female omni
										m_siteExtCables2N[i] = m_docRef.GetCable("RLX-AD40-40");
										m_siteConCables2N[i] = m_docRef.GetCable("C19M10-80-002");
										temp_conn.DesiredMaxCableCount = 2;
										// since updates are suspended
										// we don't get output ports until
										// ResumeUpdates, which happens only under
										// certain conditions
										// so we create the maximum number of cables
										// allowed, either one or two, in this case
										// 2 then we resize to make it work properly
										break;
									case "RP_SMA_plug":
										// added for milestone bug fix of ANT395
										if (m_siteAntennas2N[itemIndex].Details.PartNumber.Contains("A5003S-OBH"))
										{
											m_siteExtCables2N[i] = null;
											m_siteConCables2N[i] = null;
											temp_conn.CableNeeded = false;
											temp_conn.LengthQuantity = 0;
										}
										break;
									default:
										break;
								}
							}
							else
							{
								// Without an enclosure only the two N female connectors get a
								// cable. RP_SMA_plug and any other connector get none.
								switch (m_siteAntennas2N[itemIndex].InputConnector.Name)
								{
									case "N_F_BH_jack":
										temp_conn.DesiredMaxCableCount = 1;
										// since updates are suspended
										// we don't get output ports until
										// ResumeUpdates, which happens only under
										// certain conditions
										temp_conn.CableNeeded = true;
										temp_conn.LengthQuantity = m_docRef.DefaultConversionLength.Value;
										break;
									case "N_F_jack":
										temp_conn.DesiredMaxCableCount = 1;
										temp_conn.CableNeeded = true;
										temp_conn.LengthQuantity = m_docRef.DefaultConversionLength.Value;
										break;
									case "RP_SMA_plug":
										// added for milestone bug fix of ANT395
										temp_conn.DesiredMaxCableCount = 0;
										temp_conn.CableNeeded = false;
										temp_conn.LengthQuantity = 0;
										break;
									default:
										temp_conn.DesiredMaxCableCount = 0;
										temp_conn.CableNeeded = false;
										temp_conn.LengthQuantity = 0;
										break;
								}
							}
						}
						else
						{
							// At zero distance, a radio output that is not SMA always gets one
							// cable of the default conversion length.
							temp_conn.CableNeeded = true;
							temp_conn.LengthQuantity = m_docRef.DefaultConversionLength.Value;
							temp_conn.DesiredMaxCableCount = 1;
						}
					}
					else // if length is changed code from bug #P00000143
					{
						temp_conn.CableNeeded = true;
						// added to fix bug # P0000104
						// size calculation applies to all other cases
						// fix for TNC to N F Jack
						temp_conn.LengthQuantity = m_desiredDistanceRight2N + m_docRef.DefaultConversionLength.Value;
					}
					// added to fix bug # P0000150
					if (((Antenna)m_siteAntennas2N[0].Details).Type.Contains("MIMO"))
					{
						// first antenna passive, ith cable
						m_siteAntennas2N[0].JoinInput(i, temp_conn);
						m_siteRadio2N.JoinOutput(i, temp_conn);
						m_siteAntennas2N[0].InputConnection = temp_conn;

					}
					else
					{
						m_siteAntennas2N[i].JoinInput(temp_conn);
						m_siteRadio2N.JoinOutput(i, temp_conn);
						m_siteAntennas2N[i].InputConnection = temp_conn;
					}
					// for bug #P0000143
					// set it to the required cables
					if (m_siteConCables2N[i] != null && m_siteExtCables2N[i] != null)
					{
						temp_conn.Update(new Cable[] { m_siteConCables2N[i], m_siteExtCables2N[i] });
						m_siteConCablesValid2N[i] = temp_conn.Valid;
						m_siteExtCablesValid2N[i] = temp_conn.Valid;
					}
					else if (m_siteExtCables2N[i] != null)
					{
						temp_conn.Update(new Cable[] { m_siteExtCables2N[i] });
						m_siteExtCablesValid2N[i] = temp_conn.Valid;
					}
					else if (m_siteConCables2N[i] != null) //added this condition else null exc 05.06.08
					{
						temp_conn.Update(new Cable[] { m_siteConCables2N[i] });
						m_siteConCablesValid2N[i] = temp_conn.Valid;
					}
					// update the connection
					// modified the below because for 2mimo setup we end up with built in a cable.
					if ((m_siteConCables2N[i] == null
						&& m_siteExtCables2N[i] == null
						&& m_desiredDistanceRight2N != 0)
						|| temp_conn.Valid == false)
					{

						temp_conn.LengthQuantity =
							m_desiredDistanceRight2N + m_docRef.DefaultConversionLength.Value;
						// added to fix bug # P0000150
						temp_conn.Type = HardwareComponent.EXT_CON_CABLES;
						// Two stored cables mean the previous result was a pair, so a pair is
						// searched for again.
						if (m_siteConCables2N[i] != null
							&& m_siteExtCables2N[i] != null)
						{
							temp_conn.DesiredMaxCableCount = 2;
							temp_conn.Update(2);
						}
						// in fi version we don't allow to add two cables if only one is necessary, like a one stager with sma neg or sma pos to classic radio, next condition fixes it
						else if (NeedConvCable() && temp_conn.DesiredMaxCableCount != 1) // by manipulating the cable count we t can save some processing	
						{
							if (!temp_conn.Update(2)) // try adding exactly two cables (adapter and cable)
							{
								temp_conn.Update(1);// try adding exactly one cable
							}
						}
						else
						{
							if (!temp_conn.Update(1)) // try adding exactly one cable
							{
								temp_conn.Update(2);// try adding exactly two cables (adapter and cable)
							}
						}

						// Only results of one or two cables are mapped back. A single cable is
						// stored as the extension cable and the conversion slot is cleared. If no
						// cables come back, the stored choices stay as they were.
						if (temp_conn.Cables != null)
						{
							if (temp_conn.Cables.Length == 1)
							{
								m_siteExtCables2N[i] = temp_conn.GetCable(0);
								m_siteConCables2N[i] = null;
								if (m_siteExtCablesValid2N.Length <= i)// to ensure a valid array, safeguarding
								{
									Array.Resize<bool>(ref m_siteConCablesValid2N, i + 1);
									Array.Resize<bool>(ref m_siteExtCablesValid2N, i + 1);
								}
								m_siteExtCablesValid2N[i] = temp_conn.Valid;
								m_siteConCablesValid2N[i] = false;
							}
							else if (temp_conn.Cables.Length == 2)
							{
								m_siteConCables2N[i] = temp_conn.GetCable(0);
								m_siteExtCables2N[i] = temp_conn.GetCable(1);
								if (m_siteConCablesValid2N.Length <= i)// to ensure a valid array, safeguarding
								{
									Array.Resize<bool>(ref m_siteConCablesValid2N, i + 1);
									Array.Resize<bool>(ref m_siteExtCablesValid2N, i + 1);
								}
								m_siteConCablesValid2N[i] = temp_conn.Valid;
								m_siteExtCablesValid2N[i] = temp_conn.Valid;
							}
						}

					}
					// added try catch to handle mimo settings
					// fix bug # P0000150
					try
					{
						m_radioConns2N[i] = temp_conn;
					}
					catch (Exception)
					{
						Array.Resize<Connection>(ref m_radioConns2N, i + 1);
						m_radioConns2N[i] = temp_conn;
					}


				}

				// This runs for both paths. When no conversion cable is needed, any stored one is
				// dropped.
				if (!NeedConvCable())
				{
					m_conversionButton2A.Text = "N/A";
					m_siteConCables2N[i] = null;
				}

				// This is called once per antenna and refreshes the controls of both sides each
				// time.
				RefreshNControls();


			}
			// This is called after the loop, so it sees every chain with its final cables.
			PigTailAdjustment2N();

		}

		/// <summary>
		/// this subroutine refreshes the controls on this dialog when it gets
		/// several new anetnnas
		/// </summary>
		private void RefreshNControls()
		{
			// added 03/15/08 for bug fix #P0000051
			RefreshMaxDataRateBar();
			RefreshMaxDataRateBar2N();
			// reset the tabpages to their original form
			m_1EIRPBox.Text = PWDStringTable.SitePropDlg_Ant1A;
			m_1ERIPBoxB.Text = PWDStringTable.SitePropDlg_Ant1B;
			m_antB1Close.Visible = true;
			m_1ERIPBoxC.Text = PWDStringTable.SitePropDlg_Ant1C;
			m_antC1Close.Visible = true;

			// The add-antenna tab comes back when it is missing and two or fewer pages remain. It
			// is removed once the side has three antennas.
			if (!m_tabControl1.TabPages.ContainsKey("tabAddAntenna")
				 && m_tabControl1.TabPages.Count <= 2)
			{
				m_tabControl1.TabPages.Add(tabAddAntenna);
			}
			else if (m_tabControl1.TabPages.ContainsKey("tabAddAntenna")
				&& m_siteAntennas.Length == 3)
			{
				m_tabControl1.TabPages.RemoveByKey("tabAddAntenna");
			}

			// One connection shows only the A details. Two connections also show B, and three show
			// B and C.
			if (m_radioConns.Length > 1)
			{
				Show1BDetails(true);
				if (m_radioConns.Length > 2)
				{
					Show1CDetails(true);
				}
				else
				{
					Show1CDetails(false);
				}
			}
			else
			{
				Show1BDetails(false);
				Show1CDetails(false);
			}


			m_2EIRPBox.Text = PWDStringTable.SitePropDlg_Ant2A;
			tabAntenna2A.Text = PWDStringTable.SitePropDlg_Ant2A;

			m_2EIRPBoxB.Text = PWDStringTable.SitePropDlg_Ant2B;
			tabAntenna2B.Text = PWDStringTable.SitePropDlg_Ant2B;

			m_2CEIRPBox.Text = PWDStringTable.SitePropDlg_Ant2C;
			tabAntenna2C.Text = PWDStringTable.SitePropDlg_Ant2C;
			if (!m_tabControl2.TabPages.ContainsKey("tabAddAntenna2")
				 && m_tabControl2.TabPages.Count <= 2)
			{
				m_tabControl2.TabPages.Add(tabAddAntenna2);
			}
			else if (m_tabControl2.TabPages.ContainsKey("tabAddAntenna2")
				&& m_siteAntennas2N.Length == 3)
			{
				m_tabControl2.TabPages.RemoveByKey("tabAddAntenna2");
			}

			// Same rule for the second side, driven by the length of m_radioConns2N.
			if (m_radioConns2N.Length > 1)
			{
				Show2BDetails(true);
				if (m_radioConns2N.Length > 2)
				{
					Show2CDetails(true);
				}
				else
				{
					Show2CDetails(false);
				}
			}
			else
			{
				Show2BDetails(false);
				Show2CDetails(false);
			}
		}

		/// <summary>
		/// this method is used to set the datarate control of the dlg to
		/// represent what the combination of radio/antennas is going to be.
		/// 6/10/2008 Fix for bug # P0000530
		/// </summary>
		private void RefreshMaxDataRateBar()
		{
			if (m_siteAntennas != null)
			{
				// The maximum is set first, so the largest value, 300, is always within range. In
				// independent mode the value is 75 at 2400 and 150 from 5000 up; MIMO doubles
				// both. Any other low frequency, or any other mode, leaves the previous value in
				// place.
				m_maxDataRateBar1.Maximum = 300;
				if (AntennaMode == NetworkSite.SiteMode.INDEPENDENT)
				{
					if (this.Frequency.Low == 2400)
					{
						m_maxDataRateBar1.Value = 75;
					}
					else if (this.Frequency.Low >= 5000)
					{
						m_maxDataRateBar1.Value = 150;
					}
				}
				else if (AntennaMode == NetworkSite.SiteMode.MIMO)
				{
					if (this.Frequency.Low == 2400)
					{
						m_maxDataRateBar1.Value = 150;
					}
					else if (this.Frequency.Low >= 5000)
					{
						m_maxDataRateBar1.Value = 300;
					}
				}
			}
		}

		/// <summary>
		/// this method is used to set the datarate control of the dlg to
		/// represent what the combination of radio/antennas is going to be.
		/// 6/10/2008 Fix for bug # P0000530
		/// </summary>
		private void RefreshMaxDataRateBar2N()
		{
			if (m_siteAntennas2N != null)
			{
				// Same table as the first side, using the second side's mode and frequency.
				m_maxDataRateBar2.Maximum = 300;
				if (AntennaMode2N == NetworkSite.SiteMode.INDEPENDENT)
				{
					if (this.Frequency2N.Low == 2400)
					{
						m_maxDataRateBar2.Value = 75;
					}
					else if (this.Frequency2N.Low >= 5000)
					{
						m_maxDataRateBar2.Value = 150;
					}
				}
				else if (AntennaMode2N == NetworkSite.SiteMode.MIMO)
				{
					if (this.Frequency2N.Low == 2400)
					{
						m_maxDataRateBar2.Value = 150;
					}
					else if (this.Frequency2N.Low >= 5000)
					{
						m_maxDataRateBar2.Value = 300;
					}
				}
			}
		}
		/// <summary>
		/// This method will toggle the display box from being visible or hidden
		/// </summary>
		/// <param name="shO">Whether to show the details</param>
		private void Show1CDetails(bool shO)
		{

			m_antennaLabel1C.Visible = shO;
			m_antennaButton1C.Visible = shO;
			m_antennaGain1C.Visible = shO;
			m_extensionLabel1C.Visible = shO;
			m_extensionButton1C.Visible = shO;
			m_extensionLoss1C.Visible = shO;
			m_lightningLabel1C.Visible = shO;
			m_lightningButton1C.Visible = shO;
			m_lightningLoss1C.Visible = shO;
			m_conversionLabel1C.Visible = shO;
			m_conversionButton1C.Visible = shO;
			m_conversionLoss1C.Visible = shO;
			// When shown, these controls are raised above any controls that overlap them.
			if (shO)
			{
				m_antennaLabel1C.BringToFront();
				m_antennaButton1C.BringToFront();
				m_antennaGain1C.BringToFront();
				m_extensionLabel1C.BringToFront();
				m_extensionButton1C.BringToFront();
				m_extensionLoss1C.BringToFront();
				m_lightningLabel1C.BringToFront();
				m_lightningButton1C.BringToFront();
				m_lightningLoss1C.BringToFront();
				m_conversionLabel1C.BringToFront();
				m_conversionButton1C.BringToFront();
				m_conversionLoss1C.BringToFront();
			}
		}

		/// <summary>
		/// This method will toggle the display box from being visible or hidden
		/// </summary>
		/// <param name="shO">Whether to show the details</param>
		private void Show1BDetails(bool shO)
		{

			m_antennaLabel1B.Visible = shO;
			m_antennaButton1B.Visible = shO;
			m_antennaGain1B.Visible = shO;
			m_extensionLabel1B.Visible = shO;
			m_extensionButton1B.Visible = shO;
			m_extensionLoss1B.Visible = shO;
			m_lightningLabel1B.Visible = shO;
			m_lightningButton1B.Visible = shO;
			m_lightningLoss1B.Visible = shO;
			m_conversionLabel1B.Visible = shO;
			m_conversionButton1B.Visible = shO;
			m_conversionLoss1B.Visible = shO;
			if (shO)
			{
				m_antennaLabel1B.BringToFront();
				m_antennaButton1B.BringToFront();
				m_antennaGain1B.BringToFront();
				m_extensionLabel1B.BringToFront();
				m_extensionButton1B.BringToFront();
				m_extensionLoss1B.BringToFront();
				m_lightningLabel1B.BringToFront();
				m_lightningButton1B.BringToFront();
				m_lightningLoss1B.BringToFront();
				m_conversionLabel1B.BringToFront();
				m_conversionButton1B.BringToFront();
				m_conversionLoss1B.BringToFront();
			}
		}


		/// <summary>
		/// This method will toggle the display box from being visible or hidden
		/// </summary>
		/// <param name="shO">Whether to show the details</param>
		private void Show2BDetails(bool shO)
		{

			m_antennaLabel2B.Visible = shO;
			m_antennaButton2B.Visible = shO;
			m_antennaGain2B.Visible = shO;
			m_extensionLabel2B.Visible = shO;
			m_extensionButton2B.Visible = shO;
			m_extensionLoss2B.Visible = shO;
			m_lightningLabel2B.Visible = shO;
			m_lightningButton2B.Visible = shO;
			m_lightningLoss2B.Visible = shO;
			m_conversionLabel2B.Visible = shO;
			m_conversionButton2B.Visible = shO;
			m_conversionLoss2B.Visible = shO;
		}

		/// <summary>
		/// This method will toggle the display box from being visible or hidden
		/// </summary>
		/// <param name="shO">Whether to show the details</param>
		private void Show2CDetails(bool shO)
		{

			m_antennaLabel2C.Visible = shO;
			m_antennaButton2C.Visible = shO;
			m_antennaGain2C.Visible = shO;
			m_extensionLabel2C.Visible = shO;
			m_extensionButton2C.Visible = shO;
			m_extensionLoss2C.Visible = shO;
			m_lightningLabel2C.Visible = shO;
			m_lightningButton2C.Visible = shO;
			m_lightningLoss2C.Visible = shO;
			m_conversionLabel2C.Visible = shO;
			m_conversionButton2C.Visible = shO;
			m_conversionLoss2C.Visible = shO;
		}


		/// <summary>
		/// handler for when add another antenna button is clicked
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">Event Args</param>
		private void OnAddAntenna(object sender, EventArgs e)
		{
			// added 03/15/08 to fix bug # P0000014
			// when adding antenna in the ant1 tab the tabpages get messed up
			// fix with new tab switcher
			if (((Antenna)this.m_siteAntennas[0].Details as Antenna).Type.Contains("MIMO"))
			{
				// A MIMO first antenna takes every chain on its own ports, so adding is refused
				// and the first tab is selected again.
				MessageBox.Show(PWDStringTable.SitePropDlg_MultiAntMIMO,
				PWDStringTable.SitePropDlg_MultiAntMIMOCap,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_tabControl1.SelectedIndex = 0;
				return;
			}
			// Two pages mean [A, add] and three mean [A, B, add]. B is inserted before the add tab
			// and C after B. At four pages the add tab sits last at index 3 and is removed, so a
			// side holds at most three antennas.
			if (m_tabControl1.TabPages.Count == 2)
			{
				this.m_tabControl1.TabPages.Insert(1, tpAnt1B);
				m_tabControl1.SelectedIndex = 1;
				CopyAntennaParts(1);
			}
			else if (m_tabControl1.TabPages.Count == 3 && !m_tabControl1.TabPages.Contains(tabAntenna1C))
			{
				this.m_tabControl1.TabPages.Insert(2, tpAnt1C);
				m_tabControl1.SelectedIndex = 2;
				CopyAntennaParts(2);
			}
			if (m_tabControl1.TabPages.Count == 4)
				m_tabControl1.TabPages.RemoveAt(3);

			RefreshIHNConnections();
			RefreshDialog(0);
		}


		/// <summary>
		/// handler for when add another antenna button is clicked
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">Event Args</param>
		private void OnAddAntenna2N(object sender, EventArgs e)
		{
			// added 03/15/08 to fix bug # P0000014
			// when adding antenna in the ant1 tab the tabpages get messed up
			// fix with new tab switcher
			if (((Antenna)this.m_siteAntennas2N[0].Details as Antenna).Type.Contains("MIMO"))
			{
				MessageBox.Show(PWDStringTable.SitePropDlg_MultiAntMIMO,
				PWDStringTable.SitePropDlg_MultiAntMIMOCap,
				MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_tabControl2.SelectedIndex = 0;
				return;
			}
			if (m_tabControl2.TabPages.Count == 2)
			{
				this.m_tabControl2.TabPages.Insert(1, tpAnt2B);
				m_tabControl2.SelectedIndex = 1;
				CopyAntennaParts2N(1);
			}
			else if (m_tabControl2.TabPages.Count == 3 && !m_tabControl2.TabPages.Contains(tabAntenna2C))
			{
				this.m_tabControl2.TabPages.Insert(2, tpAnt2C);
				m_tabControl2.SelectedIndex = 2;
				CopyAntennaParts2N(2);
			}
			if (m_tabControl2.TabPages.Count == 4)
				m_tabControl2.TabPages.RemoveAt(3);

			RefreshIHNConnections2N();
			RefreshDialog(0);
		}

		private void OnAnt2BClose(object sender, EventArgs e)
		{
			OnAnt2BClose();
		}

		private void OnAnt2BClose()
		{
			// added to fix bug #P0000144
			// called when 2a close clicked
			// using cloning to make copy of passives in C
			// cleaning arrays accordingly
			int nsize = 0;
			// When C exists, its parts move into slot 1 and the C tab is removed, so the remaining
			// second tab shows the former C. The antenna is cloned, while the cables and the
			// protector move by reference.
			if (this.m_tabControl2.TabPages.Contains(this.tabAntenna2C))
			{
				this.m_siteAntennas2N[1] = (PassiveComponent)this.m_siteAntennas2N[2].Clone();
				this.m_siteExtCables2N[1] = this.m_siteExtCables2N[2];
				this.m_siteConCables2N[1] = this.m_siteConCables2N[2];
				this.m_siteLPs2N[1] = this.m_siteLPs2N[2];
				nsize = 2;
				this.m_tabControl2.TabPages.RemoveByKey("tabAntenna2C");
			}
			else
			{
				nsize = 1;
				this.m_tabControl2.TabPages.RemoveByKey("tabAntenna2B");
			}
			// The arrays shrink to 2 when C moved down, or to 1 when only A is left. Array.Resize
			// drops the trailing entries.
			Array.Resize<Cable>(ref m_siteExtCables2N, nsize);
			Array.Resize<Cable>(ref m_siteConCables2N, nsize);
			Array.Resize<bool>(ref m_siteExtCablesValid2N, nsize);
			Array.Resize<bool>(ref m_siteConCablesValid2N, nsize);
			Array.Resize<PassiveComponent>(ref m_siteAntennas2N, nsize);
			Array.Resize<PassiveComponent>(ref m_siteLPs2N, nsize);
			if (!this.m_tabControl2.TabPages.Contains(this.tabAddAntenna2))
			{
				this.m_tabControl2.TabPages.Add(this.tabAddAntenna2);
			}
			// added to fix bug # P0000144
			m_siteRadio2N.DetachOutput(1);
			m_siteRadio2N.Outputs[1].connection = null;
			RefreshIHNConnections2N();
			RefreshDialog(0);
		}

		private void OnAntB1Close(object sender, EventArgs e)
		{
			OnAntB1Close();
		}

		private void OnAntB1Close()
		{
			int nsize = 0;
			if (this.m_tabControl1.TabPages.Contains(this.tabAntenna1C))
			{
				this.m_siteAntennas[1] = (PassiveComponent)this.m_siteAntennas[2].Clone();
				this.m_siteExtCables[1] = this.m_siteExtCables[2];
				this.m_siteConCables[1] = this.m_siteConCables[2];
				this.m_siteLPs[1] = this.m_siteLPs[2];
				nsize = 2;
				this.m_tabControl1.TabPages.RemoveByKey("tabAntenna1C");
			}
			else
			{
				nsize = 1;
				this.m_tabControl1.TabPages.RemoveByKey("tabAntenna1B");
			}
			Array.Resize<Cable>(ref m_siteExtCables, nsize);
			Array.Resize<Cable>(ref m_siteConCables, nsize);
			Array.Resize<bool>(ref m_siteExtCablesValid, nsize);
			Array.Resize<bool>(ref m_siteConCablesValid, nsize);
			Array.Resize<PassiveComponent>(ref m_siteAntennas, nsize);
			Array.Resize<PassiveComponent>(ref m_siteLPs, nsize);
			if (!this.m_tabControl1.TabPages.Contains(this.tabAddAntenna))
			{
				this.m_tabControl1.TabPages.Add(this.tabAddAntenna);
			}
			m_siteRadio.DetachOutput(1); // fix Bug #P0000143
			m_siteRadio.Outputs[1].connection = null;
			RefreshIHNConnections();
			RefreshDialog(0);
		}

		private void OnAntC1Close(object sender, EventArgs e)
		{
			OnAntC1Close(); // changed to fix bug #P0000143
		}

		private void OnAntC1Close()
		{
			// Closing C trims the arrays to two entries and releases radio output 2. The
			// connections are not rebuilt.
			m_tabControl1.TabPages.RemoveByKey("tabAntenna1C");
			Array.Resize<Cable>(ref m_siteExtCables, 2);
			Array.Resize<Cable>(ref m_siteConCables, 2);
			Array.Resize<PassiveComponent>(ref m_siteAntennas, 2);
			Array.Resize<PassiveComponent>(ref m_siteLPs, 2);
			if (!m_tabControl1.TabPages.Contains(tabAddAntenna))
			{
				m_tabControl1.TabPages.Add(tabAddAntenna);
			}
			m_siteRadio.DetachOutput(2); // fix Bug #P0000143
			m_siteRadio.Outputs[2].connection = null;
			RefreshDialog(0); // no more refreshn's needed in this version for not mimo
		}

		private void OnAnt2CClose(object sender, EventArgs e)
		{
			OnAnt2CClose(); // changed to fix bug #P0000143
		}

		private void OnAnt2CClose()
		{
			m_tabControl2.TabPages.RemoveByKey("tabAntenna2C");
			Array.Resize<Cable>(ref m_siteExtCables2N, 2);
			Array.Resize<Cable>(ref m_siteConCables2N, 2);
			Array.Resize<PassiveComponent>(ref m_siteAntennas2N, 2);
			Array.Resize<PassiveComponent>(ref m_siteLPs2N, 2);
			if (!m_tabControl2.TabPages.Contains(tabAddAntenna2))
			{
				m_tabControl2.TabPages.Add(tabAddAntenna2);
			}
			m_siteRadio2N.DetachOutput(2); // fix Bug #P0000143
			m_siteRadio2N.Outputs[2].connection = null;
			RefreshDialog(0); // no more refreshn's needed in this version for not mimo
		}


		/// <summary>
		/// This method will correctly update all of the site parts
		/// within this class after a new antenna is added.
		/// </summary>
		/// <param name="toIndex">The entry to copy the parts to</param>
		private void CopyAntennaParts(int toIndex)
		{
			// always does a resize out by one
			// do a resize first if we're trying to index a bad value
			if (toIndex >= m_siteAntennas.Length)
			{
				int size = m_siteAntennas.Length + 1;
				Array.Resize<PassiveComponent>(ref m_siteAntennas, size);
			}
			if (toIndex >= m_siteExtCables.Length || toIndex >= m_siteLPs.Length || toIndex >= m_siteConCables.Length)
			{
				int size = m_siteExtCables.Length + 1;
				Array.Resize<Cable>(ref m_siteExtCables, size);
				Array.Resize<Cable>(ref m_siteConCables, size);
				Array.Resize<bool>(ref m_siteExtCablesValid, size);
				Array.Resize<bool>(ref m_siteConCablesValid, size);
				Array.Resize<PassiveComponent>(ref m_siteLPs, size);
			}

			// A filled slot at toIndex is first moved up one place, so the arrays must already
			// have a slot at toIndex + 1 here. The moved antenna is cloned and gets a fresh
			// default protector, and the C picture takes the B picture.
			if (m_siteAntennas[toIndex] != null)
			{
				m_siteAntennas[toIndex + 1] = (PassiveComponent)m_siteAntennas[toIndex].Clone();
				m_siteExtCables[toIndex + 1] = m_siteExtCables[toIndex];
				m_siteConCables[toIndex + 1] = m_siteConCables[toIndex];
				m_siteLPs[toIndex + 1] = new PassiveComponent((PassivePart)m_docRef.DefaultLightningProtector);
				// added to fix bug #P0000146
				m_antennaPictureBox1C.Image = m_antennaPictureBox1B.Image;
			}
			// The new antenna is a clone of antenna 0, so its settings can change on their own.
			// The cables are shared references to antenna 0's choices.
			m_siteAntennas[toIndex] = (PassiveComponent)m_siteAntennas[0].Clone();

			m_siteExtCables[toIndex] = m_siteExtCables[0];
			m_siteConCables[toIndex] = m_siteConCables[0];


			// always add lighting protector
			if (m_siteLPs[0] != null)
			{
				m_siteLPs[toIndex] = new PassiveComponent((PassivePart)m_docRef.DefaultLightningProtector);
				m_siteLPs[toIndex].Type = HardwareComponent.LIGHTNING_PROTECTOR;
			}
			if (toIndex == 2)
				m_antennaPictureBox1C.Image = m_siteAntennas[toIndex].Details.Picture;
			else if (toIndex == 1)
				m_antennaPictureBox1B.Image = m_siteAntennas[toIndex].Details.Picture;
		}

		/// <summary>
		/// This method will correctly update all of the site parts
		/// within this class after a new antenna is added.
		/// </summary>
		/// <param name="toIndex">The entry to copy the parts to</param>
		private void CopyAntennaParts2N(int toIndex)
		{
			// always does a resize out by one
			// do a resize first if we're trying to index a bad value
			if (toIndex >= m_siteAntennas2N.Length)
			{
				int size = m_siteAntennas2N.Length + 1;
				Array.Resize<PassiveComponent>(ref m_siteAntennas2N, size);
			}
			if (toIndex >= m_siteExtCables2N.Length || toIndex >= m_siteLPs2N.Length || toIndex >= m_siteConCables2N.Length)
			{
				int size = m_siteExtCables2N.Length + 1;
				Array.Resize<Cable>(ref m_siteExtCables2N, size);
				Array.Resize<Cable>(ref m_siteConCables2N, size);
				Array.Resize<bool>(ref m_siteExtCablesValid2N, size);
				Array.Resize<bool>(ref m_siteConCablesValid2N, size);
				Array.Resize<PassiveComponent>(ref m_siteLPs2N, size);
			}

			// Same shifting rule as in CopyAntennaParts, applied to the second side's arrays.
			if (m_siteAntennas2N[toIndex] != null)
			{
				m_siteAntennas2N[toIndex + 1] = (PassiveComponent)m_siteAntennas2N[toIndex].Clone();
				m_siteExtCables2N[toIndex + 1] = m_siteExtCables2N[toIndex];
				m_siteConCables2N[toIndex + 1] = m_siteConCables2N[toIndex];
				m_siteLPs2N[toIndex + 1] = new PassiveComponent((PassivePart)m_docRef.DefaultLightningProtector);
				// added to fix bug #P0000146
				m_antennaPictureBox2C.Image = m_antennaPictureBox2B.Image;
			}
			m_siteAntennas2N[toIndex] = (PassiveComponent)m_siteAntennas2N[0].Clone();

			m_siteExtCables2N[toIndex] = m_siteExtCables2N[0];
			m_siteConCables2N[toIndex] = m_siteConCables2N[0];


			// always add lighting protector
			if (m_siteLPs2N[0] != null)
			{
				m_siteLPs2N[toIndex] = new PassiveComponent((PassivePart)m_docRef.DefaultLightningProtector);
				m_siteLPs2N[toIndex].Type = HardwareComponent.LIGHTNING_PROTECTOR;
			}
			if (toIndex == 2)
				m_antennaPictureBox2C.Image = m_siteAntennas2N[toIndex].Details.Picture;
			else if (toIndex == 1)
				m_antennaPictureBox2B.Image = m_siteAntennas2N[toIndex].Details.Picture;
		}

		/// <summary>
		/// convert a valid antenna choice to an anteana combobox index
		/// </summary>
		/// <param name="antMode">antenna mode</param>
		/// <returns></returns>
		private int GetAntModeSelectedIndex(int antMode)
		{
			// The mapping is 0→0, 1→1, 2→2 and 3→0. Mode 4 maps to 1 for radios whose family
			// contains IHN and to 0 otherwise. Any other value maps to 0. The family is read from
			// the first side's radio.
			switch (antMode)
			{
				case 0:
					return 0;
				case 1:
					return 1;
				case 2:
					return 2;
				case 3:
					return 0;
				case 4:
					if (!((Radio)m_siteRadio.Details).Family.Contains("IHN"))
					{
						return 0;
					}
					else
					{
						return 1;
					}
				default:
					return 0;
			}
		}

		/// <summary>
		/// Handler for the help button over the site properties dialog
		/// </summary>
		/// <param name="sender">Unused</param>
		/// <param name="hlpevent">Help Event Arguments</param>
		void OnHelpRequested(object sender, HelpEventArgs hlpevent)
		{
			System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100114");

		}

		private void OnHelpButton(object sender, CancelEventArgs e)
		{
			System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100114");
			// Setting Cancel stops Windows Forms from entering its default context-help mode after
			// the topic opens.
			e.Cancel = true;
		}
	}
}
