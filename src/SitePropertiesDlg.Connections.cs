/*
 * Keeps a site's signal chain wired and displayed while the properties dialog is open: radio
 * outputs feed optional lightning protectors, an optional splitter and one or more antennas,
 * joined by Connection objects that choose cables. The parts are held in parallel arrays indexed
 * by radio output or antenna slot, such as m_siteAntennas, m_siteLPs, m_siteConCables,
 * m_siteExtCables, their validity flags, m_distanceVals and m_radioConns. Handlers for radio,
 * mode, band and power changes update that state, rebuild each slot with RefreshConnections, then
 * redraw gain or table rows. Stored cables are tried first, and new ones are chosen only when none
 * is stored or the stored ones fail.
 */
namespace BelveVik.WirelessDesigner {
	using CyteNix.Utilities;
	using BelveVik.WirelessDesigner.Common;
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;


	///<summary>
	///Describes all of the properties used in a CSite. Any changes made within
	///this dialog are kept within the document.
	///</summary>
	public partial class SitePropertiesDlg : Form {

		///<summary>
		///Refreshes the gain/EIRP values.
		///</summary>
		private void RefreshGain(int antIn) {
			TextBox mEIRPtxtBox;
			TextBox mNetGaintxt;
			TextBox mMaxEIRPTxtBox;
			int k;
			double eirp;
			double netgain;
			double maxEIRP;
			double maxEIRPVal;
			double rvalue;
			// With a splitter or an IHN-family radio, every populated antenna slot gets its own
			// set of boxes. In this case antIn only matters for MIMO antennas, and the branch
			// returns so the single-output path below never runs.
			if (this.HasSplitter() || this.SiteRadio.Family.Contains("IHN")) {
				    mEIRPtxtBox = new TextBox();
				    mNetGaintxt = new TextBox();
				    mMaxEIRPTxtBox = new TextBox();
				    // Slot 0 and slot 1 map to the first two antenna tabs. Every slot from 2 up
				    // writes to the splitter-3 boxes.
				    for (k = 0; k < this.m_siteAntennas.Length; ++k) {
					    if ((this.m_siteAntennas[k] != null)) {
						    switch (k) {
						        case 0:
						            mEIRPtxtBox = this.m_EIRPTextBox;
						            mNetGaintxt = this.m_netGainTextBox;
						            mMaxEIRPTxtBox = this.m_maxEIRPTextBox;
						            break;
						        case 1:
						            mEIRPtxtBox = this.m_ant2EIRPTextBox;
						            mNetGaintxt = this.m_ant2NetGainTextBox;
						            mMaxEIRPTxtBox = this.m_ant2MaxEIRPTextBox;
						            break;
						        default:
						            mEIRPtxtBox = this.m_splitter3EIRP;
						            mNetGaintxt = this.m_splitter3NetGain;
						            mMaxEIRPTxtBox = this.m_splitter3MaxEIRP;
						            break;
						    }
						    eirp = 0.0;
						    netgain = 0.0;
						    // The MIMO test looks only at antenna 0. For a MIMO antenna every slot
						    // shows antenna 0's output and gain for antIn; otherwise each slot
						    // uses its own antenna.
						    if (((Antenna)(this.m_siteAntennas[0].Details)).Type.Contains("MIMO")) {
						        rvalue = this.m_siteAntennas[0].GetSignalOutput(antIn);
						        eirp = double.Parse(rvalue.ToString(), System.Globalization.CultureInfo.CurrentCulture);
						        rvalue = this.m_siteAntennas[0].GetNetGain(antIn);
						        netgain = double.Parse(rvalue.ToString(), System.Globalization.CultureInfo.CurrentCulture);
						    }
						    else {
						        rvalue = this.m_siteAntennas[k].GetSignalOutput();
						        eirp = double.Parse(rvalue.ToString(), System.Globalization.CultureInfo.CurrentCulture);
						        rvalue = this.m_siteAntennas[k].GetNetGain();
						        netgain = double.Parse(rvalue.ToString(), System.Globalization.CultureInfo.CurrentCulture);
						    }
						    mEIRPtxtBox.Text = (eirp.ToString("F0") + "dBm");
						    // Both values are rounded before comparing, so the warning follows the
						    // displayed whole numbers. With a limit of 36, an EIRP of 36.4 shows
						    // 36 in black, while 36.6 shows 37 in red.
						    maxEIRPVal = System.Math.Round(this.GetMaxEIRP(k));
						    maxEIRP = double.Parse(maxEIRPVal.ToString(), System.Globalization.CultureInfo.CurrentCulture);
						    if ((System.Math.Round(eirp) > maxEIRP)) {
						        mEIRPtxtBox.ForeColor = Color.Red;
						    }
						    else {
						        mEIRPtxtBox.ForeColor = Color.Black;
						    }
						    mMaxEIRPTxtBox.Text = (maxEIRP + "dBm");
						    mNetGaintxt.Text = (netgain.ToString("F0") + "dB");
					    }
				    }
				    return;
				}
			// Without a splitter or IHN radio, output 0 uses the first set of boxes and any other
			// output uses the second set.
			TextBox mEIRPBox = ((antIn == 0) ? this.m_EIRPTextBox : this.m_EIRP2TextBox);
			TextBox mNetGainBox = ((antIn == 0) ? this.m_netGainTextBox : this.m_netGain2TextBox);
			TextBox mMaxEIRPBox = ((antIn == 0) ? this.m_maxEIRPTextBox : this.m_maxEIRP2TextBox);
			double signalOut;
			// Only output 0 gets an EIRP figure and limit; any other output shows N/A in black in
			// both boxes.
			if ((antIn == 0)) {
						signalOut = this.m_siteAntennas[antIn].GetSignalOutput();
						mEIRPBox.Text = (signalOut.ToString("F0") + "dBm");
						double result = System.Math.Round(this.GetMaxEIRP(antIn));
						if (System.Math.Round(signalOut) > result)
				mEIRPBox.ForeColor = Color.Red;
						else
				mEIRPBox.ForeColor = Color.Black;
						mMaxEIRPBox.Text = (result + "dBm");
					}
					else {
						mEIRPBox.Text = "N/A";
						mEIRPBox.ForeColor = Color.Black;
						mMaxEIRPBox.Text = "N/A";
						mMaxEIRPBox.ForeColor = Color.Black;
					}
			// Net gain is written for every output, so m_siteAntennas must hold an antenna at
			// antIn even on the N/A path.
			double netGain = this.m_siteAntennas[antIn].GetNetGain();
			mNetGainBox.Text = (netGain.ToString("F0") + "dB");
		}

        ///<summary>
        ///Refreshes the connection objects and description strings.
        ///</summary>
        private void RefreshConnections(int index) {
            // RLX2-IHNF radios are wired by RefreshIHNConnections and skip all of the logic below.
            if (SiteRadio.Family == "RLX2-IHNF") {
                RefreshIHNConnections();
                return;
            }

            // The conversion cable starts with updates suspended, marked as not needed and with no
            // cables. It becomes a one-cable conversion request only when NeedConvCable says so,
            // and it is attached below only when the slot has a lightning protector.
            Connection conversionCable = new Connection(m_docRef);
            conversionCable.SuspendUpdates();

            conversionCable.DesiredMaxCableCount = 0;
            conversionCable.CableNeeded = false;
            conversionCable.Cables = null;

            if (NeedConvCable()) {
                conversionCable.CableNeeded = true;
                conversionCable.LengthUnits = m_docRef.Units.unit;
                conversionCable.Type = HardwareComponent.CONVERSION_CABLE;
                conversionCable.DesiredMaxCableCount = 1;
            }

            // The extension cable's length comes from this slot's distance. A distance of 0 sets
            // its desired cable count to 0; any other distance sets it to 1.
            Connection extensionCable = new Connection(m_docRef);
            extensionCable.Type = HardwareComponent.EXTENSION_CABLE;
            extensionCable.LengthUnits = m_docRef.Units.unit;

            // With no distance entry for this slot, m_radioConns is cut to index entries and
            // nothing is connected, so this slot and any after it are dropped from that array.
            if (this.m_distanceVals.Length <= index) //shouldn't happen
            {
                Array.Resize(ref this.m_radioConns, index);
                return;
            }
            extensionCable.LengthQuantity = this.m_distanceVals[index];

            if (this.m_distanceVals[index] == 0d) {
                extensionCable.DesiredMaxCableCount = 0;
            } else {
                extensionCable.DesiredMaxCableCount = 1;
            }

            extensionCable.SuspendUpdates();
            //if we have a lp
            if (this.HasLP(index)) {
                // An LP is swapped for the document default only when its part differs from that
                // default and the radio's own default LP is the document default. An LP on a radio
                // with another default is kept.
                if (this.m_siteLPs[index].Details.PartNumber != this.m_docRef.DefaultLightningProtector.PartNumber &&
                    this.m_site.Radio.DefaultLP == this.m_docRef.DefaultLightningProtector.PartNumber) {
                    this.m_siteLPs[index].Details = this.m_docRef.DefaultLightningProtector;
                }
                // The conversion cable runs from radio output index to the LP input. Whatever that
                // radio output held is detached before the conversion cable is joined.
                this.m_siteLPs[index].JoinInput(conversionCable);

                this.m_siteRadio.DetachOutput(index);
                this.m_siteRadio.JoinOutput(index, conversionCable);


                // A stored conversion cable is tried first at its own length, and its validity is
                // recorded.
                if (this.m_siteConCables[index] != null) {
                    conversionCable.LengthQuantity = this.m_siteConCables[index].Length;

                    conversionCable.Update(new Cable[] { this.m_siteConCables[index] });
                    this.m_siteConCablesValid[index] = conversionCable.Valid;
                }

                //if we successfully update the cable, we're on the winning path
                if ((this.m_siteConCables[index] == null) || !conversionCable.Valid) {
                    if (NeedConvCable()) {
                        conversionCable.DesiredMaxCableCount = 1;
                    } else {
                        conversionCable.DesiredMaxCableCount = 0;
                    }
                    conversionCable.Update(conversionCable.DesiredMaxCableCount);
                    conversionCable.ResumeUpdates();
                    this.m_siteConCables[index] = conversionCable.GetCable(0);
                    this.m_siteConCablesValid[index] = conversionCable.Valid;
                }
                // For LP slots m_radioConns holds the conversion cable, while the layouts without
                // an LP store the extension cable there instead.
                this.m_radioConns[index] = conversionCable;

            }

            //a lp and a splitter
            if (this.HasSplitter() && this.HasLP(index)) {
                // Each antenna gets its own splitter-output cable, measured in feet whatever the
                // document's units. It is 5 feet when no stored cable with a positive length
                // exists.
                for (int k = 0; k < this.m_siteAntennas.Length; ++k) {
                    Connection temp = new Connection(m_docRef);
                    temp.Type = HardwareComponent.EXTENSION_CABLE;
                    temp.LengthUnits = PhysicalValue.FEET.unit;
                    if (this.m_siteExtSprCables != null && this.m_siteExtSprCables[k] != null && this.m_siteExtSprCables[k].Length > 0) {
                        temp.LengthQuantity = this.m_siteExtSprCables[k].Length;
                    } else {
                        temp.LengthQuantity = 5.0;
                    }
                    temp.DesiredMaxCableCount = 1;

                    this.m_siteAntennas[k].JoinInput(temp);
                    this.m_siteSprComp.JoinOutput(k, temp);

                    // A stored splitter cable is reused if it stays valid; otherwise one new cable
                    // is chosen and stored in its place.
                    if (this.m_siteExtSprCables[k] != null) {
                        temp.Update(new Cable[] { this.m_siteExtSprCables[k] });
                    }
                    if (this.m_siteExtSprCables[k] == null || !(temp.Valid)) {
                        temp.Update(1);
                        m_siteExtSprCables[k] = temp.GetCable(0);
                    }
                    this.m_siteSprComp.JoinInput(extensionCable);
                    this.m_siteLPs[index].JoinOutput(0, extensionCable);
                }
                // LP output 0 feeds the splitter input through the single extension cable. Its
                // stored cable is reused, or replaced by one chosen at the slot's distance when
                // missing or invalid.
                this.m_siteSprComp.JoinInput(extensionCable);
                this.m_siteLPs[index].JoinOutput(0, extensionCable);

                if (this.m_siteExtCables[index] != null) {
                    extensionCable.Update(new Cable[] { this.m_siteExtCables[index] });


                }

                if (this.m_siteExtCables[index] == null || !extensionCable.Valid) {
                    extensionCable.LengthQuantity = this.m_distanceVals[index];
                    extensionCable.Update(1);
                    this.m_siteExtCables[index] = extensionCable.GetCable(0);
                }
                this.m_siteExtCablesValid[index] = extensionCable.Valid;

            }
            //is just an LP
            else if (this.HasLP(index)) {
                // With only an LP, the extension cable runs from LP output 0 straight to this
                // slot's antenna.
                this.m_siteAntennas[index].JoinInput(extensionCable);
                this.m_siteLPs[index].JoinOutput(0, extensionCable);


                if (this.m_siteExtCables[index] != null) {
                    extensionCable.Update(new Cable[] { this.m_siteExtCables[index] });
                }
                if (this.m_siteExtCables[index] == null || !extensionCable.Valid) {
                    extensionCable.LengthQuantity = this.m_distanceVals[index];

                    // If no single cable fits, the stored extension cable becomes null, and the
                    // validity flag records the failure.
                    if (extensionCable.Update(1)) {
                        this.m_siteExtCables[index] = extensionCable.GetCable(0);
                    } else {
                        this.m_siteExtCables[index] = null;
                    }

                }
                this.m_siteExtCablesValid[index] = extensionCable.Valid;

            }
            else if (this.HasSplitter()){ //just a splitter
                // With only a splitter, the radio-to-splitter run always uses the distance and
                // stored cables of slot 0, whatever index is being refreshed.
                extensionCable.LengthQuantity = this.m_distanceVals[0]; //set to first because it is only one being calc on this slot
                m_siteSprComp.JoinInput(extensionCable);
                m_siteSprComp.Type = HardwareComponent.SPLITTER;
                m_siteRadio.DetachOutput(index);
                m_siteRadio.JoinOutput(index, extensionCable);

                // Stored cables are tried as a conversion-plus-extension pair, or singly when only
                // one is stored.
                if (m_siteConCables[index] != null && m_siteExtCables[0] != null) {
                    extensionCable.Update(new Cable[] {m_siteConCables[0], m_siteExtCables[0]});
                } else if (m_siteExtCables[0] != null) {
                    extensionCable.Update(new Cable[]{this.m_siteExtCables[0]});
                } else if (m_siteConCables[0] != null) {
                    extensionCable.Update(new Cable[] { m_siteConCables[0] });
                }

                // When nothing usable is stored, one cable is tried first and two if that fails. A
                // connection still invalid after both attempts raises InvalidOperationException,
                // so callers get an exception rather than a partial layout.
                if ((this.m_siteConCables[index] == null && this.m_siteExtCables[0] == null)
                    || !extensionCable.Valid) {
                    extensionCable.ResumeUpdates();
                    if (!extensionCable.Update(1)) { //nope
                        extensionCable.Update(2); //split into 2 required
                    }

                    if (!extensionCable.Valid) {
                        throw new InvalidOperationException("Invalid Radio to Splitter connection!");
                    }

                    // One cable is stored as the extension cable with no conversion cable. Two are
                    // stored as conversion then extension, the same order as the pair tried above.
                    if (extensionCable.Cables.Length == 1) {
                        this.m_siteExtCables[0] = extensionCable.GetCable(0);
                        this.m_siteConCables[0] = null;
                    }
                    if (extensionCable.Cables.Length > 1) {
                        this.m_siteConCables[0] = extensionCable.GetCable(0);
                        this.m_siteExtCables[0] = extensionCable.GetCable(1);
                    }
                }
                m_siteExtCablesValid[index] = extensionCable.Valid;
                m_radioConns[index] = extensionCable;

                //second splitter connection
                for (int i = 0; i < m_siteAntennas.Length; ++i) {
                    Connection temp = new Connection(m_docRef);
                    temp.Type = HardwareComponent.EXTENSION_CABLE;
                    temp.LengthUnits = PhysicalValue.FEET.unit;
                    if (this.m_siteExtSprCables != null && this.m_siteExtSprCables[i] != null && this.m_siteExtSprCables[i].Length > 0) {
                        temp.LengthQuantity = this.m_siteExtSprCables[i].Length;
                    } else { //Set to 5 feet by default
                        temp.LengthQuantity = 5.0;
                    }
                    temp.DesiredMaxCableCount = 1;

                    this.m_siteAntennas[i].JoinInput(temp);
                    this.m_siteSprComp.JoinOutput(i, temp);

                    if (this.m_siteExtSprCables[i] != null) {
                        temp.Update(new Cable[] { this.m_siteExtSprCables[i] });
                    }
                    if (this.m_siteExtSprCables[i] == null || !(temp.Valid)) {
                        temp.Update(1);
                        m_siteExtSprCables[i] = temp.GetCable(0);
                    }
                }
            } else {
                // With neither LP nor splitter, any connection already on this radio output is
                // reused and reconfigured rather than replaced.
                if (m_siteRadio.GetOutputConnection(index) != null) {
                    extensionCable = m_siteRadio.GetOutputConnection(index);
                }

                // At zero distance the cable need depends on the radio and antenna connectors. An
                // SMA radio output first clears both stored cables.
                if (this.m_distanceVals[index] == 0.0)
                {
                    if ((m_siteRadio.GetOutputConnector(index)).Name.Contains("SMA"))
                    {
                        m_siteExtCables[index] = null;
                        m_siteConCables[index] = null;
                        // With an enclosure, the starting point is one cable of the default
                        // conversion length. An N_F_BH_jack antenna keeps it, and an N_F_jack
                        // antenna is preset to two named cables with a count of 2. An RP_SMA_plug
                        // antenna needs no cable only for the A5003S-OBH part.
                        if (UseEnclosure) {
                            extensionCable.CableNeeded = true;
                            extensionCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                            extensionCable.DesiredMaxCableCount = 1;

                            switch (m_siteAntennas[index].InputConnector.Name) {
                                case "N_F_BH_jack":
                                    break;
                                case "N_F_jack":
                                    m_siteExtCables[index] = m_docRef.GetCable("RLX-AD40-40"); //AD40 (40cm)
                                    m_siteConCables[index] = m_docRef.GetCable("C19M10-80-002"); //CS80 (1m)
                                    extensionCable.DesiredMaxCableCount = 2;
                                    break;
                                case "RP_SMA_plug":
                                    if (m_siteAntennas[index].Details.PartNumber.Contains("A5003S-OBH")) //M4->80 is specific
                                    {
                                        m_siteExtCables[index] = null;
                                        m_siteConCables[index] = null;
                                        extensionCable.CableNeeded = false;
                                        extensionCable.LengthQuantity = 0.0;
                                    }
                                    break;
                            }
                        } else
                        {
                            // Without an enclosure, N_F_BH_jack and N_F_jack antennas need one
                            // cable of the default conversion length, while RP_SMA_plug and every
                            // other connector need none.
                            switch (m_siteAntennas[index].InputConnector.Name) {
                                case "N_F_BH_jack":
                                    extensionCable.DesiredMaxCableCount = 1;
                                    extensionCable.CableNeeded = true;
                                    extensionCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                    break;
                                case "N_F_jack":
                                    extensionCable.DesiredMaxCableCount = 1;
                                    extensionCable.CableNeeded = true;
                                    extensionCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                    break;
                                case "RP_SMA_plug":
                                    extensionCable.DesiredMaxCableCount = 0;
                                    extensionCable.CableNeeded = false;
                                    extensionCable.LengthQuantity = 0.0;
                                    break;
                                default:
                                    extensionCable.DesiredMaxCableCount = 0;
                                    extensionCable.CableNeeded = false;
                                    extensionCable.LengthQuantity = 0.0;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // A zero distance from a non-SMA radio output still needs one cable of the
                        // default conversion length.
                        extensionCable.CableNeeded = true;
                        extensionCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                        extensionCable.DesiredMaxCableCount = 1;
                    }

                } else {
                    extensionCable.CableNeeded = true;
                    // Otherwise the run is the distance plus the default conversion length, for
                    // example 30 + 3 = 33. The desired cable count is left as it was.
                    extensionCable.LengthQuantity = this.m_distanceVals[index] + this.m_docRef.DefaultConversionLength.Value;
                }


                // Both ends are joined here, including when the connection was reused from this
                // radio output.
                this.m_siteAntennas[index].JoinInput(extensionCable);
                this.m_siteRadio.JoinOutput(index, extensionCable);

                // Stored cables are tried first. A pair sets both validity flags, while a single
                // cable sets only its own flag.
                if (this.m_siteConCables[index] != null && this.m_siteExtCables[index] != null) {
                    extensionCable.Update(new Cable[] {this.m_siteConCables[index],this.m_siteExtCables[index]});
                    m_siteConCablesValid[index] = extensionCable.Valid;
                    m_siteExtCablesValid[index] = extensionCable.Valid;
                } else if (m_siteExtCables[index] != null) {
                    extensionCable.Update(new Cable[] { this.m_siteExtCables[index] });
                    m_siteExtCablesValid[index] = extensionCable.Valid;
                } else if (this.m_siteConCables[index] != null) {
                    extensionCable.Update(new Cable[] { this.m_siteConCables[index] });
                    m_siteConCablesValid[index] = extensionCable.Valid;
                }


                // New cables are chosen when the connection is invalid, or when nothing is stored
                // and the distance is nonzero. A zero-distance slot with nothing stored keeps the
                // setup above unless that setup is invalid.
                if ((this.m_siteConCables[index] == null && this.m_siteExtCables[index] == null && this.m_distanceVals[index] != 0.0)
                    || !extensionCable.Valid)
                {
                    extensionCable.LengthQuantity = this.m_distanceVals[index] + this.m_docRef.DefaultConversionLength.Value;
                    extensionCable.DesiredMaxCableCount = 2;

                    // Two cables are tried first. If that fails, one is tried, and the stored
                    // cables and flags are rebuilt from that attempt.
                    if (!extensionCable.Update(2)) {//nope
                        extensionCable.Update(1);
                        m_siteExtCables[index] = null;
                        m_siteConCables[index] = null;
                        m_siteExtCablesValid[index] = extensionCable.Valid;
                        m_siteConCablesValid[index] = extensionCable.Valid;
                        if (extensionCable.Valid) {
                            if (extensionCable.Cables.Length == 1) {
                                this.m_siteExtCables[index] = extensionCable.GetCable(0);
                                this.m_siteConCables[index] = null;
                            } else if (extensionCable.Cables.Length == 2) {
                                this.m_siteConCables[index] = extensionCable.GetCable(0);
                                this.m_siteExtCables[index] = extensionCable.GetCable(1);
                            }
                        }
                    }

                    // The chosen cables are then copied back from the connection. One cable
                    // becomes the extension cable, with the conversion slot cleared and its flag
                    // false; two become conversion then extension.
                    if (extensionCable.Cables != null) {
                        if (extensionCable.Cables.Length == 1) {
                            this.m_siteExtCables[index] = extensionCable.GetCable(0);
                            this.m_siteExtCablesValid[index] = extensionCable.Valid;
                            this.m_siteConCables[index] = null;
                            this.m_siteConCablesValid[index] = false;
                        } else if (extensionCable.Cables.Length == 2) {
                            this.m_siteConCables[index] = extensionCable.GetCable(0);
                            this.m_siteExtCables[index] = extensionCable.GetCable(1);
                            this.m_siteConCablesValid[index] = extensionCable.Valid;
                            this.m_siteExtCablesValid[index] = extensionCable.Valid;
                        }
                    }
                }

                // In the direct layout the extension cable is this slot's radio connection.
                this.m_radioConns[index] = extensionCable;
            }

            // This runs after every layout. When no conversion cable is needed, this slot's stored
            // conversion cable is dropped even if a branch above stored one, and both conversion
            // cable boxes read N/A.
            if (!NeedConvCable()) {
                m_conversionCable.Text = "N/A";
                m_conversionCable2.Text = "N/A";
                m_siteConCables[index] = null;
            }
            PigTailAdjustment();
        }

		///<summary>
		///Removes the splitter parts.
		///</summary>
		private void DisconnectSplitter() {
			// Both the splitter input and every splitter output are detached before the arrays
			// shrink.
			this.m_siteSprComp.DetachInput();

			for (int i = 0; i < this.m_siteSprComp.NumOutputs; ++i) {
				this.m_siteSprComp.DetachOutput(i);
			}
			// Only the first antenna is kept, and the splitter cable array becomes an empty array
			// rather than null.
			System.Array.Resize(ref this.m_siteAntennas, 1);
			System.Array.Resize(ref this.m_siteExtSprCables, 0);
		}

        ///<summary>
        ///Used to remove the splitter and everything between.
        ///</summary>
        private void ReconnectMainAntenna() {
            // Builds a fresh extension cable at slot 0's distance and wires antenna 0 either to LP
            // 0's output or directly to radio output 0.
            Connection extensionCable = new Connection(m_docRef);

            extensionCable.Type = HardwareComponent.EXTENSION_CABLE;
            extensionCable.LengthUnits = m_docRef.Units.unit;
            extensionCable.DesiredMaxCableCount = 1;

            extensionCable.LengthQuantity = this.m_distanceVals[0];

            this.m_siteAntennas[0].JoinInput(extensionCable);
            if (this.m_siteLPs[0] != null) {

                // With an LP, one cable is chosen and stored as the extension cable.
                this.m_siteLPs[0].DetachOutput(0);
                this.m_siteLPs[0].JoinOutput(0, extensionCable);
                extensionCable.Update(1);
                this.m_siteExtCables[0] = extensionCable.GetCable(0);
            } else {
                this.m_siteRadio.DetachOutput(0);
                this.m_siteRadio.JoinOutput(0, extensionCable);

                // Without an LP, one cable is tried first. If none fits, the type switches to
                // EXT_CON_CABLES with two cables, stored as conversion then extension.
                if (!extensionCable.Update(1)) {
                    extensionCable.Type = HardwareComponent.EXT_CON_CABLES;
                    extensionCable.DesiredMaxCableCount = 2;
                    extensionCable.Update(2);
                    this.m_siteConCables[0] = extensionCable.GetCable(0);
                    this.m_siteExtCables[0] = extensionCable.GetCable(1);
                } else {
                    this.m_siteExtCables[0] = extensionCable.GetCable(0);
                }
            }
        }

		///<summary>
		///Loads the information about this site.
		///</summary>
		private void SitePropertiesDlg_Load(object sender, EventArgs e) {
			// A clone of the site is taken on load, and the location, antenna mode, pigtail and
			// enclosure settings are recorded as they were when the dialog opened.
			this.m_loadedSite = (NetworkSite)m_site.Clone();

			this.m_originalLocationEnabled = this.LocationEnabled;
			this.m_originalGlobalPos = this.GlobalPos;
			this.m_originalUseLatLong = this.UseLatitudeLongitude;

			this.m_originalSiteMode = this.SetAntennaMode;
			this.m_originalAntennaModeIndex = this.m_antennaModes.SelectedIndex;


			this.m_originalUseAntennaPigTail = this.UseAntennaPigTail;
			this.m_originalUseEnclosure = this.UseEnclosure;

			// The extra antenna tabs are handled only when both exist. References to them are kept
			// in tpAnt2 and tpAnt3 before either is removed.
			if ((this.m_tabControl1.TabPages["tabAntenna2"] != null)
						&& (this.m_tabControl1.TabPages["tabAntenna3"] != null)) {
				this.tpAnt2 = this.m_tabControl1.TabPages["tabAntenna2"];
				this.tpAnt3 = this.m_tabControl1.TabPages["tabAntenna3"];

				// Both tabs are removed for non-IHN radios or sites with fewer than two antennas.
				// An IHN site with exactly two antennas loses only the third tab.
				if (this.Site.Antennas.Count < 2 || !Site.Radio.Family.Contains("IHN")) {
					this.m_tabControl1.TabPages.Remove(this.m_tabControl1.TabPages["tabAntenna2"]);
					this.m_tabControl1.TabPages.Remove(this.m_tabControl1.TabPages["tabAntenna3"]);
				} else if (Site.Antennas.Count < 3 && this.tpAnt3 != null) {
					this.m_tabControl1.TabPages.Remove(this.m_tabControl1.TabPages["tabAntenna3"]);
				}

			}

			this.RefreshSplitterParts();
			this.m_cancel.Visible = false;

		}

		///<summary>
		///Invoked when the user changes the radio selection.
		///</summary>
		private void OnChangeRadio(object sender, EventArgs e) {
			// The change goes ahead without asking when warnings are disabled in settings;
			// otherwise only a Yes answer continues.
			bool result = true;

			if (!Properties.Settings.Default.DisableWarnings) {
				result = (MessageBox.Show(PWDStringTable.SitePropDlg_RadWarnMsg,
					PWDStringTable.SitePropDlg_RadWarnCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
					== DialogResult.Yes);
			}

			if (result) {
				// The current radio is cloned so it can be put back if the new choice is refused
				// or the selector is cancelled.
				ActiveComponent oldRadio = (ActiveComponent)this.m_siteRadio.Clone();

				RadioSelectorDlg dlg = new RadioSelectorDlg((RadioSelector)m_docRef, this.m_siteRadio);
				// The selector starts from the current band, power level and splitter use, and
				// from whether the mode text mentions Diversity.
				dlg.SetRadio(this.SiteRadio, m_frequencies.SelectedIndex, m_radioPower.SelectedIndex, HasSplitter(), m_antennaModes.Text.Contains("Diversity"));
				DialogResult ret = dlg.ShowDialog();

				if (ret == DialogResult.OK) {
					// Moving from a non-IHN radio to an IHN radio is accepted only when both part
					// numbers contain IHN-W. Any other such move shows a message, restores the old
					// radio and ends the change.
					if (!((Radio)oldRadio.Details).Family.Contains("IHN") && dlg.SelectedRadio.Family.Contains("IHN")) {
						if (((Radio)oldRadio.Details).PartNumber.Contains("IHN-W") && dlg.SelectedRadio.PartNumber.Contains("IHN-W")) {
							//Fine we want to continue
						} else {
							MessageBox.Show(PWDStringTable.SitePropDlg_UseSiteTool, PWDStringTable.SitePropDlg_UseSiteToolCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
							this.m_siteRadio = oldRadio;
							this.Site.Hardware = oldRadio;
							return;
						}
					}

					// Default parts are updated for the chosen part number before the dialog's
					// radio is replaced by the selector's result.
					m_docRef.UpdateDefaultParts(dlg.SelectedRadio.PartNumber);

					this.m_siteRadio = dlg.Parent;

					// Leaving the IHN family resets the layout. Every per-slot array is cleared,
					// all radio outputs are detached, and the LP, connection and antenna arrays
					// shrink to one slot. A new antenna, plus an LP when the document uses
					// lightning protection, is then looked up before slot 0 is rebuilt.
					if (((Radio)oldRadio.Details).Family.Contains("IHN") && !((Radio)m_siteRadio.Details).Family.Contains("IHN")) {
						Array.Clear(this.m_siteConCables, 0, this.m_siteConCables.Length);
						Array.Clear(this.m_siteConCablesValid, 0, this.m_siteConCablesValid.Length);
						Array.Clear(this.m_siteLPs, 0, this.m_siteLPs.Length);
						Array.Clear(this.m_siteExtCables, 0, this.m_siteExtCables.Length);
						Array.Clear(this.m_siteExtCablesValid, 0, this.m_siteExtCablesValid.Length);
						Array.Clear(this.m_radioConns, 0, this.m_radioConns.Length);

						for (int k = 0; k < this.m_siteRadio.NumOutputs; ++k)
							this.m_siteRadio.DetachOutput(k);
						Array.Resize(ref this.m_siteLPs, 1);
						Array.Resize(ref this.m_radioConns, 1);
						Array.Resize(ref this.m_siteAntennas, 1);
						if (m_docRef.LightningProtection) {
							this.m_siteLPs[0] = new PassiveComponent(this.LpLookup());
						}
						this.m_siteAntennas[0] = new PassiveComponent(this.AntennaLookup());
						RefreshConnections(0);
					} else {
						// Otherwise each existing connection is rebuilt against the new radio.
						for (int i = 0; i < this.m_radioConns.Length; ++i) //gets updated for every connection
							this.RefreshConnections(i);
					}
					this.SiteConfiguration = dlg.Parent;
				} else if (ret == DialogResult.Cancel) {
					// On Cancel the old radio is put back only if the part number changed. Either
					// way, nothing below runs.
					if (m_siteRadio.Details.PartNumber != oldRadio.Details.PartNumber) {
						this.m_siteRadio = oldRadio;
						this.Site.Hardware = oldRadio;
					}
					return;
				}


				// Both LP boxes show the document's default LP part, or are blanked when lightning
				// protection is off.
				if (m_docRef.LightningProtection) {
					m_lightning.Text = m_docRef.DefaultLightningProtector.PartNumber; ;
					m_lightning2.Text = m_docRef.DefaultLightningProtector.PartNumber;
				} else {
					m_lightning.Text = "";
					m_lightning2.Text = "";
				}

				this.UpdateAntennaModes();

				//Change the lp too
				for (int i = 0; i < this.m_radioConns.Length; ++i) {
					if (m_siteLPs[i] != null) {
						m_siteConCables[i] = null;
						m_siteExtCables[i] = null;
						m_siteLPs[i] = new PassiveComponent(this.LpLookup());
					}
				}

				// An IHN radio rebuilds only connection 0 before refreshing the IHN layout; other
				// radios rebuild and redraw every slot.
				if (((Radio)m_siteRadio.Details).Family.Contains("IHN")) {
					this.RefreshConnections(0);
					RefreshIHNDialog();
				} else {
					for (int i = 0; i < this.m_radioConns.Length; ++i) //gets updated for every connection
					{
						this.RefreshConnections(i);
						this.RefreshDialog(i);
					}
				}
				this.RefreshRadioFreqPower();

				m_docRef.ReloadAllIcons();
			}
		}

        ///<summary>
        ///Invoked when the user changes the antenna mode.
        ///</summary>
        private void OnChangeAntennaMode(object sender, EventArgs e) {
            //this is the new mode
            NetworkSite.SiteMode newMode = (NetworkSite.SiteMode)
                Enum.Parse(typeof(NetworkSite.SiteMode),
                this.m_antennaModes.SelectedItem.ToString().ToUpper().Replace(' ', '_').Replace('/', '_'));

            //check if not MIMO antenna
            if (this.m_siteAntennas != null) {
                // The mode comes from the selected text in upper case, with spaces and slashes
                // turned to underscores, so a text of "Diversity Antennas" parses as
                // DIVERSITY_ANTENNAS. A MIMO antenna in slot 0 forces MIMO mode: any other choice
                // shows an error and sets the mode back.
                if (((Antenna)this.m_siteAntennas[0].Details).Type.Contains("MIMO")
                    && newMode != NetworkSite.SiteMode.MIMO) {

                    MessageBox.Show(PWDStringTable.SitePropDlg_IndpNoMimo,
                        PWDStringTable.SitePropDlg_IndpNoMimoCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.SetAntennaMode = NetworkSite.SiteMode.MIMO;
                    return;
                } else if ((newMode == NetworkSite.SiteMode.MIMO)
                    && (m_siteAntennas.Length >= 2)) {
                    // For MIMO with two or more antennas, every pair of part numbers must match.
                    // The first mismatch shows an error and switches to INDEPENDENT mode.
                    for (int k = 0; k < m_siteAntennas.Length; ++k) {
                        for (int t = 0; t < m_siteAntennas.Length; ++t) {
                            if (this.m_siteAntennas[k].Details.PartNumber != this.m_siteAntennas[t].Details.PartNumber) {
                                if (MessageBox.Show(PWDStringTable.SitePropDlg_MimoAntMatch,
                                    PWDStringTable.SitePropDlg_MimoAntMatchCap, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK) {
                                    this.SetAntennaMode = NetworkSite.SiteMode.INDEPENDENT;
                                    return;
                                }
                            }
                        }
                    }
                }
            }

            // Work is done only on an actual change. Entering or leaving DIVERSITY_ANTENNAS calls
            // AddRemoveAntenna before the new mode is stored, and gains are then redrawn for each
            // connection.
            if (newMode != this.m_siteMode)
            {
                if ((this.m_siteMode == NetworkSite.SiteMode.DIVERSITY_ANTENNAS)
                    || (newMode == NetworkSite.SiteMode.DIVERSITY_ANTENNAS))
                {
                    if (this.m_radioConns != null) {
                            this.AddRemoveAntenna();
                    }
                }
                this.m_siteMode = newMode;

                if (this.m_radioConns != null) {
                    for (int i = 0; i < this.m_radioConns.Length; i++) {
                        RefreshGain(i);
                    }
                }
            }
            // The data-rate bar is redrawn even when the mode did not change.
            RefreshMaxDataRateBar();
        }

        ///<summary>
        ///Toggles the antennas.
        ///</summary>
        private void OnToggleAntennas(object sender, EventArgs e) {
            // Slots 0 and 1 trade original distances, distances, antennas and connections, then
            // both connections are rebuilt. Every swapped array needs at least two entries.
            ArrayUtilities.Swap(this.m_originalDistances, 0, 1);
            ArrayUtilities.Swap(this.m_distanceVals, 0, 1);
            ArrayUtilities.Swap(this.m_siteAntennas, 0, 1);
            ArrayUtilities.Swap(this.m_radioConns, 0, 1);
            this.RefreshConnections(0);
            this.RefreshConnections(1);
            this.InitConfiguration();
        }

		///<summary>
		///Checks to see if the user selected a band that is not supported by radio.
		///</summary>
		private void OnBandSelect(object sender, EventArgs e) {
			// The pattern matches any run of four digits starting with 5 anywhere in the band
			// text, such as 5800, but not 2400.
			Regex fiveRegex = new Regex("[5]\\d\\d\\d");

			// A 5 GHz band with a VXL cable in the layout is refused, and the list is set back to
			// the radio's current band. Otherwise the radio takes the new band.
			if (fiveRegex.IsMatch(this.m_frequencies.Text) && this.HasVXLCable()) {
				MessageBox.Show(PWDStringTable.SitePropDlg_5GHzCVX, PWDStringTable.SitePropDlg_5GHzCVXCap,
						MessageBoxButtons.OK, MessageBoxIcon.Error);

				if (m_siteRadio != null) {
					this.m_frequencies.SelectedIndex = m_siteRadio.CurrentBandSetting;
				}
				return;
			} else {
				if (m_siteRadio != null) {
					m_siteRadio.CurrentBandSetting = m_frequencies.SelectedIndex;
				}

			}

			RefreshPowerLevels();

			RefreshMaxDataRateBar();
			// Each slot's rows are redrawn for the new band. The splitter rows do not depend on
			// the slot and are redrawn on every pass.
			for (int i = 0; i < this.m_radioConns.Length; i++) {
				this.RefreshConvCableRow(i);
				this.RefreshLPRow(i);
				this.RefreshExtCableRow(i);
				this.RefreshExtSplitterCablesRow();
				this.RefreshSplitterRow();
				this.RefreshAntennaRow(i);
			}
		}

		///<summary>
		///Updates the EIRP textboxes.
		///</summary>
		private void OnPowerSelect(object sender, EventArgs e) {
			// The radio takes the new power level before connections and gains are refreshed.
			if (m_siteRadio != null) {
				m_siteRadio.CurrentTransmissionLevel = m_radioPower.SelectedIndex;
			}

			for (int i = 0; i < this.m_radioConns.Length; ++i) {
				//reset the connections
				if (SiteRadio.Family == "RLX2-IHNF") {
					//Should do Nothing

				} else {
					// RLX2-IHNF radios keep their connections here; every other radio rebuilds
					// each slot before its gain is redrawn.
					this.RefreshConnections(i);
				}

				this.RefreshGain(i);
			}
		}

		///<summary>
		///Invoked when the user clicks on the conversion cable(s).
		///</summary>
		private void OnChangeConversionCable1(object sender, System.EventArgs e) {
			// The conversion cable handlers map buttons to slots: 1 goes to slot 0, 2 and 1B go to
			// slot 1, and 1C goes to slot 2, with the event arguments passed through.
			this.OnChangeConversionCable(0, e);
		}

		///<summary>
		///Invoked when the user clicks on the conversion cable(s).
		///</summary>
		private void OnChangeConversionCable2(object sender, System.EventArgs e) {
			this.OnChangeConversionCable(1, e);
		}

		///<summary>
		///Invoked when the user clicks on the conversion cable(s).
		///</summary>
		private void OnChangeConversionCable1C(object sender, System.EventArgs e) {
			this.OnChangeConversionCable(2, e);
		}

		///<summary>
		///Invoked when the user clicks on the conversion cable(s).
		///</summary>
		private void OnChangeConversionCable1B(object sender, System.EventArgs e) {
			// Shares slot 1 with OnChangeConversionCable2.
			this.OnChangeConversionCable(1, e);
		}
	}
}
