/*
 * Builds the on-screen cable diagram and the underlying cable connections for a site whose radio
 * feeds up to three antenna paths, directly or through lightning protectors. DrawIHNW creates
 * clickable picture boxes for each path's top, bottom and middle cable pieces. It picks valid or
 * invalid images and shifts pieces when output 0 has a lightning protector, then registers every
 * box in both m_pictures[0] and the form's Controls. RefreshIHNConnections rebuilds, for each
 * radio output, the chain from radio to antenna, reusing stored cables when they still validate
 * and otherwise asking the connection for new ones. It keeps the per-output arrays
 * m_siteConCables, m_siteExtCables, their validity flags, m_siteLPs and m_radioConns in step. Both
 * methods read path distance only from m_distanceVals[0] and decide MIMO from the first antenna.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesDlg : Form
    {
        /// <summary>
        /// Draws up to three cable paths; the first path's top piece is the control named
        /// "CableCTop" and the third path's is named "CableATop", with images chosen to match. The
        /// valid flag starts as the caller's value and is cleared at the first invalid top
        /// connection, so every later piece in the drawing uses its invalid image and one warning
        /// is shown at the end.
        /// </summary>
        private void DrawIHNW(bool valid)
        {
            // When the first antenna's Type contains "MIMO", all three paths are read from input
            // ports 0, 1 and 2 of that single antenna; otherwise each path reads its own antenna.
            // The cast assumes Details holds an Antenna.
            bool hasMIMO = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");
            PictureBox cableCTop;
            PictureBox cableABottom;

            // Top piece of the first path; its click opens the same extension-cable handler as the
            // bottom and middle pieces of this path.
            cableCTop = new PictureBox
            {
                Name = "CableCTop",
                SizeMode = PictureBoxSizeMode.AutoSize,
                TabStop = false,
                Location = CABLE_C_TOP_LOCATION

            };
            cableCTop.Click += new EventHandler(OnChangeExtensionCable1);

            // MIMO reads InputPorts[0].connection, non-MIMO reads InputPort.connection; either way
            // the incoming valid flag must also be true. A failure clears valid here, which also
            // turns the bottom, middle and all later paths red.
            if ((hasMIMO && m_siteAntennas[0].InputPorts[0].connection.Valid || !hasMIMO && m_siteAntennas[0].InputPort.connection.Valid) && valid)
            {
                //Connector is valid
                cableCTop.Image = Properties.Resources.CableATopIH2NW;
            }
            else
            {
                //Connection is invalid
                valid = false;
                cableCTop.Image = Properties.Resources.CableATopIH2NWInvalid;
            }

            // Location is left unset here because it depends on whether output 0 has a lightning
            // protector.
            cableABottom = new PictureBox
            {
                Name = "CableABottom",
                SizeMode = PictureBoxSizeMode.AutoSize,
                TabStop = false,
            };

            cableABottom.Click += new EventHandler(OnChangeExtensionCable1);

            // With a lightning protector on output 0, each bottom piece is placed 40 pixels left
            // of its constant's X with the same Y, leaving room for the protector plug.
            if (HasLP(0))
            {
                cableABottom.Location = new Point(CABLE_A_BOTTOM_LOCATION_IH2NW.X - 40, CABLE_A_BOTTOM_LOCATION_IH2NW.Y);
            }
            else
            {
                cableABottom.Location = CABLE_A_BOTTOM_LOCATION_IH2NW;
            }

            // Uses valid after the top check, so a bad top connection also marks this bottom piece
            // invalid.
            if (valid)
            {
                cableABottom.Image = Properties.Resources.IHN_W_Bottom;
            }
            else
            {
                cableABottom.Image = Properties.Resources.HalfCableLeftInvalid;
            }

            // Each box goes into m_pictures[0] as well as the form's Controls; every piece created
            // below follows the same pattern.
            m_pictures[0].Add(cableCTop);
            this.Controls.Add(cableCTop);
            m_pictures[0].Add(cableABottom);
            this.Controls.Add(cableABottom);

            // Second path is drawn for a MIMO antenna or when a second antenna exists; the length
            // test runs first so Antennas[1] is never indexed past the end.
            if (hasMIMO || Antennas.Length >= 2 && Antennas[1] != null)
            {
                PictureBox cableBTop = new PictureBox
                {
                    Name = "CableBTop",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                    Location = CABLE_B_TOP_LOCATION
                };

                cableBTop.Click += new EventHandler(OnChangeExtensionCable1B);

                // In the non-MIMO case this path reads m_siteAntennas[1].InputConnection rather
                // than an input port, unlike the first path.
                if ((hasMIMO && m_siteAntennas[0].InputPorts[1].connection.Valid || !hasMIMO && m_siteAntennas[1].InputConnection.Valid) && valid)
                {
                    cableBTop.Image = Properties.Resources.CableBTopIH2NW;
                }
                else
                {
                    valid = false;
                    cableBTop.Image = Properties.Resources.CableBTopIH2NWInvalid;
                }

                PictureBox cableBBottom = new PictureBox
                {
                    Name = "CableBBottom",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                };

                // This location is overwritten by the branch just below.
                cableBBottom.Location = CABLE_B_BOTTOM_LOCATION_IH2NW;
                cableBBottom.Click += new EventHandler(OnChangeExtensionCable1B);

                if (HasLP(0))
                {
                    cableBBottom.Location = new Point(CABLE_B_BOTTOM_LOCATION_IH2NW.X - 40, CABLE_B_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableBBottom.Location = CABLE_B_BOTTOM_LOCATION_IH2NW;
                }

                // At this point valid reflects both the first and second top checks.
                if (valid)
                {
                    cableBBottom.Image = Properties.Resources.IHN_W_Bottom;
                }
                else
                {
                    cableBBottom.Image = Properties.Resources.HalfCableLeftInvalid;
                }

                m_pictures[0].Add(cableBTop);
                m_pictures[0].Add(cableBBottom);
                this.Controls.Add(cableBTop);
                this.Controls.Add(cableBBottom);

                // With a lightning protector, the bottom piece gets a second click handler for the
                // conversion cable on top of the extension handler added earlier, so one click
                // raises both.
                if (HasLP(0))
                {
                    cableBBottom.Click += new EventHandler(OnChangeConversionCable1B);

                    // Plug image at a fixed position; its click goes to the same lightning handler
                    // as the other paths' plugs.
                    PictureBox lightningProtectorB1 = new PictureBox
                    {
                        Image = Properties.Resources.LP_Plug_Horizontal,
                        Name = "LightningProtectorB1",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = LIGHTNING_LOCATION_B1_IH2NW,
                    };
                    lightningProtectorB1.Click += new System.EventHandler(OnChangeLightning1);  // do same action as clicking on arrow

                    m_pictures[0].Add(lightningProtectorB1);

                    this.Controls.Add(lightningProtectorB1);

                    // Middle piece between the protector and the top cable, opening the
                    // extension-cable handler for this path.
                    PictureBox cableBMiddle = new PictureBox
                    {
                        Name = "CableBMiddle",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = CABLE_B_MIDDLE_LOCATION_IH2NW
                    };

                    cableBMiddle.Click += new EventHandler(OnChangeExtensionCable1B);

                    if (valid)
                    {
                        //Connector is valid
                        cableBMiddle.Image = Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        //Connection is invalid
                        //Change image to alert user
                        cableBMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                    }

                    m_pictures[0].Add(cableBMiddle);
                    this.Controls.Add(cableBMiddle);
                    cableBMiddle.SendToBack();  // keep out of the way of the lightning protectors
                }
            }

            // Third path, drawn for a MIMO antenna or when a third antenna exists, using input
            // port 2 or m_siteAntennas[2].
            if (hasMIMO || Antennas.Length >= 3 && Antennas[2] != null)
            {
                PictureBox cableATop = new PictureBox
                {
                    Name = "CableATop",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                    Location = CABLE_A_TOP_LOCATION
                };
                cableATop.Click += new EventHandler(OnChangeExtensionCable1C);

                // Same rule as the other paths: a failure here clears valid for the bottom and
                // middle pieces that follow.
                if ((hasMIMO && m_siteAntennas[0].InputPorts[2].connection.Valid || !hasMIMO && m_siteAntennas[2].InputConnection.Valid) && valid)
                {
                    //Connector is valid
                    cableATop.Image = Properties.Resources.CableCTopIH2NW;
                }
                else
                {
                    //Connection is invalid
                    valid = false;
                    cableATop.Image = Properties.Resources.CableCTopIH2NWInvalid;
                }

                PictureBox cableCBottom = new PictureBox
                {
                    Name = "CableCBottom",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                    Location = CABLE_C_BOTTOM_LOCATION_IH2NW
                };
                cableCBottom.Click += new EventHandler(OnChangeExtensionCable1C);

                // Same 40-pixel left shift as the other bottom pieces when output 0 has a
                // protector.
                if (HasLP(0))
                {
                    cableCBottom.Location = new Point(CABLE_C_BOTTOM_LOCATION_IH2NW.X - 40, CABLE_C_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableCBottom.Location = CABLE_C_BOTTOM_LOCATION_IH2NW;
                }

                if (valid)
                {
                    cableCBottom.Image = Properties.Resources.IHN_W_Bottom;
                }
                else
                {
                    cableCBottom.Image = Properties.Resources.HalfCableLeftInvalid;
                }

                m_pictures[0].Add(cableATop);
                m_pictures[0].Add(cableCBottom);
                this.Controls.Add(cableATop);
                this.Controls.Add(cableCBottom);

                // Protector plug and middle piece for the third path, handled the same way as for
                // the second.
                if (HasLP(0))
                {
                    cableCBottom.Click += new EventHandler(OnChangeConversionCable1C);

                    PictureBox LightningProtectorC1 = new PictureBox
                    {
                        Image = Properties.Resources.LP_Plug_Horizontal,
                        Name = "LightningProtectorC1",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = LIGHTNING_LOCATION_C1_IH2NW,
                    };
                    LightningProtectorC1.Click += new System.EventHandler(OnChangeLightning1);  // do same action as clicking on arrow

                    m_pictures[0].Add(LightningProtectorC1);

                    this.Controls.Add(LightningProtectorC1);

                    PictureBox cableCMiddle = new PictureBox
                    {
                        Name = "CableCMiddle",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = CABLE_C_MIDDLE_LOCATION_IH2NW
                    };

                    cableCMiddle.Click += new EventHandler(OnChangeExtensionCable1C);

                    if (valid)
                    {
                        //Connector is valid
                        cableCMiddle.Image = Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        //Connection is invalid
                        //Change image to alert user
                        cableCMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                    }

                    m_pictures[0].Add(cableCMiddle);
                    this.Controls.Add(cableCMiddle);
                    cableCMiddle.SendToBack();
                }
            }

            // The first path's protector pieces are drawn last, after the other paths. Its bottom
            // piece gains the conversion-cable handler as well.
            if (HasLP(0))
            {
                cableABottom.Click += new EventHandler(OnChangeConversionCable1);

                PictureBox LightningProtectorA1 = new PictureBox
                {
                    Image = Properties.Resources.LP_Plug_Horizontal,
                    Name = "LightningProtectorA1",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                    Location = LIGHTNING_LOCATION_A1_IH2NW,
                };
                LightningProtectorA1.Click += new EventHandler(OnChangeLightning1);  // do same action as clicking on arrow

                m_pictures[0].Add(LightningProtectorA1);

                this.Controls.Add(LightningProtectorA1);

                PictureBox cableAMiddle = new PictureBox
                {
                    Name = "CableAMiddle",
                    SizeMode = PictureBoxSizeMode.AutoSize,
                    TabStop = false,
                    Location = CABLE_A_MIDDLE_LOCATION_IH2NW
                };

                cableAMiddle.Click += new EventHandler(OnChangeExtensionCable1);

                if (valid)
                {
                    //Connector is valid
                    cableAMiddle.Image = Properties.Resources.FullCableMiddle;
                }
                else
                {
                    //Connection is invalid
                    //Change image to alert user
                    cableAMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                }

                m_pictures[0].Add(cableAMiddle);
                this.Controls.Add(cableAMiddle);
                // Sent behind the other controls like the other paths' middle pieces.
                cableAMiddle.SendToBack();
            }
            else
            {
                // Without a protector the middle of each path depends on whether a conversion
                // cable is stored for it. With none, it is one full piece opening the extension
                // dialog. With one, it is split into a right half for the conversion cable and a
                // left half for the extension cable. The Length test guards the index.
                if (m_siteConCables.Length == 0 || m_siteConCables[0] == null)
                {
                    PictureBox cableAMiddle = new PictureBox
                    {
                        Name = "CableAMiddle",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = CABLE_A_MIDDLE_LOCATION_IH2NW
                    };

                    cableAMiddle.Click += new EventHandler(OnChangeExtensionCable1);

                    if (valid)
                    {
                        //Connector is valid
                        cableAMiddle.Image = Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        //Connection is invalid
                        //Change image to alert user
                        cableAMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                    }
                    m_pictures[0].Add(cableAMiddle);
                    this.Controls.Add(cableAMiddle);
                }
                else
                {
                    // Right half stands for the conversion cable and opens the conversion-cable
                    // handler.
                    PictureBox cableARight = new PictureBox
                    {
                        Name = "CableARight",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW
                    };

                    cableARight.Click += new EventHandler(OnChangeConversionCable1);

                    if (valid)
                    {
                        cableARight.Image = Properties.Resources.HalfNonLPConvRight;
                    }
                    else
                    {
                        cableARight.Image = Properties.Resources.HalfNonLPConvRightInvalid;
                    }

                    m_pictures[0].Add(cableARight);
                    this.Controls.Add(cableARight);

                    // Left half stands for the extension cable on the same path.
                    PictureBox cableALeft = new PictureBox
                    {
                        Name = "CableALeft",
                        SizeMode = PictureBoxSizeMode.AutoSize,
                        TabStop = false,
                        Location = CABLE_A_LEFT_LOCATION_IH2NW
                    };

                    cableALeft.Click += new EventHandler(OnChangeExtensionCable1);

                    if (valid)
                    {
                        cableALeft.Image = Properties.Resources.HalfCableLeft;
                    }
                    else
                    {
                        cableALeft.Image = Properties.Resources.HalfCableLeftInvalid;
                    }
                    m_pictures[0].Add(cableALeft);
                    this.Controls.Add(cableALeft);
                    // Keeps the left half drawn above the right half where they overlap.
                    cableALeft.BringToFront();
                }

                // This test and the one for the third path read Description on the first antenna,
                // not the Type used for hasMIMO.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 2 && Antennas[1] != null))
                {
                    // Length of at most 1 means no slot for index 1, so the full middle piece is
                    // used without indexing.
                    if (m_siteConCables.Length <= 1 || m_siteConCables[1] == null)
                    {
                        PictureBox cableBMiddle = new PictureBox
                        {
                            Name = "CableBMiddle",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_B_MIDDLE_LOCATION_IH2NW
                        };

                        cableBMiddle.Click += new EventHandler(OnChangeExtensionCable1B);

                        if (valid)
                        {
                            //Connector is valid
                            cableBMiddle.Image = Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            //Connection is invalid
                            //Change image to alert user
                            cableBMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                        }

                        m_pictures[0].Add(cableBMiddle);
                        this.Controls.Add(cableBMiddle);
                    }
                    else
                    {
                        // Split middle for the second path when a conversion cable is stored for
                        // output 1.
                        PictureBox cableBRight = new PictureBox
                        {
                            Name = "CableBRight",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW
                        };

                        cableBRight.Click += new EventHandler(OnChangeConversionCable1B);

                        if (valid)
                        {
                            cableBRight.Image = Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            cableBRight.Image = Properties.Resources.HalfNonLPConvRightInvalid;
                        }

                        m_pictures[0].Add(cableBRight);
                        this.Controls.Add(cableBRight);

                        PictureBox cableBLeft = new PictureBox
                        {
                            Name = "CableBLeft",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_B_LEFT_LOCATION_IH2NW
                        };

                        cableBLeft.Click += new EventHandler(OnChangeExtensionCable1B);

                        if (valid)
                        {
                            cableBLeft.Image = Properties.Resources.HalfCableLeft;
                        }
                        else
                        {
                            cableBLeft.Image = Properties.Resources.HalfCableLeftInvalid;
                        }

                        m_pictures[0].Add(cableBLeft);
                        this.Controls.Add(cableBLeft);
                        // Same layering as the first path's left half.
                        cableBLeft.BringToFront();
                    }
                }

                // Third path without a protector, same full-or-split choice keyed on
                // m_siteConCables[2].
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 3 && Antennas[2] != null))
                {
                    if (m_siteConCables.Length <= 2 || m_siteConCables[2] == null)
                    {
                        PictureBox cableCMiddle = new PictureBox
                        {
                            Name = "CableCMiddle",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_C_MIDDLE_LOCATION_IH2NW
                        };

                        cableCMiddle.Click += new EventHandler(OnChangeExtensionCable1C);

                        if (valid)
                        {
                            //Connector is valid
                            cableCMiddle.Image = Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            //Connection is invalid
                            //Change image to alert user
                            cableCMiddle.Image = Properties.Resources.FullCableMiddleInvalid;
                        }

                        m_pictures[0].Add(cableCMiddle);
                        this.Controls.Add(cableCMiddle);
                    }
                    else
                    {
                        // Split middle for the third path when a conversion cable is stored for
                        // output 2.
                        PictureBox cableCRight = new PictureBox
                        {
                            Name = "CableCRight",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW
                        };

                        cableCRight.Click += new EventHandler(OnChangeConversionCable1C);

                        if (valid)
                        {
                            cableCRight.Image = Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            cableCRight.Image = Properties.Resources.HalfNonLPConvRightInvalid;
                        }

                        m_pictures[0].Add(cableCRight);
                        this.Controls.Add(cableCRight);

                        PictureBox cableCLeft = new PictureBox
                        {
                            Name = "CableCLeft",
                            SizeMode = PictureBoxSizeMode.AutoSize,
                            TabStop = false,
                            Location = CABLE_C_LEFT_LOCATION_IH2NW
                        };

                        cableCLeft.Click += new EventHandler(OnChangeExtensionCable1C);

                        if (valid)
                        {
                            cableCLeft.Image = Properties.Resources.HalfCableLeft;
                        }
                        else
                        {
                            cableCLeft.Image = Properties.Resources.HalfCableLeftInvalid;
                        }

                        m_pictures[0].Add(cableCLeft);
                        this.Controls.Add(cableCLeft);
                        cableCLeft.BringToFront();
                    }
                }
            }

            // One modal warning for the whole drawing, shown after all boxes are added, if the
            // caller passed false or any top connection failed.
            if (!valid)
            {
                MessageBox.Show(PWDStringTable.SitePropDlg_InvalidConn,
                    PWDStringTable.SitePropDlg_InvalidConnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Rewires every radio output from scratch. The arrays are resized first, every radio
        /// output is detached and m_radioConns cleared. Then each output gets a conversion-cable
        /// and an extension-cable connection. Stored cables are reused when they validate and new
        /// ones are picked otherwise.
        /// </summary>
        private void RefreshIHNConnections()
        {
            // Local MIMO flag from the first antenna's Type; the no-protector branch below calls
            // HasMIMO() instead.
            bool hasMIMO = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");
            // Number of outputs to wire; all per-output arrays are sized or trimmed to it.
            int newAntCount = AntOutCount();
            // Growing resizes all five per-output arrays together. Shrinking keeps their lengths
            // and only clears the surplus slots. For example, length 3 with a new count of 1
            // clears slots 2 and 1 and keeps slot 0.
            if (newAntCount > m_siteConCables.Length)
            {
                Array.Resize(ref m_siteConCables, newAntCount);
                Array.Resize(ref m_siteConCablesValid, newAntCount);
                Array.Resize(ref m_siteExtCables, newAntCount);
                Array.Resize(ref m_siteExtCablesValid, newAntCount);
                Array.Resize(ref m_siteLPs, newAntCount);
            }
            else if (newAntCount < m_siteConCables.Length)
            {
                for (int i = m_siteConCables.Length - 1; i > newAntCount - 1; i--)
                {
                    m_siteConCables[i] = null;
                    m_siteConCablesValid[i] = false;

                    m_siteExtCables[i] = null;
                    m_siteExtCablesValid[i] = false;

                    m_siteLPs[i] = null;
                }
            }

            // Detaching every radio output and clearing m_radioConns ensures no connection from a
            // previous layout survives the rebuild.
            for (int i = 0; i < m_siteRadio.NumOutputs; i++)
            {
                m_siteRadio.DetachOutput(i);
            }

            for (int i = 0; i < m_radioConns.Length; i++)
            {
                m_radioConns[i] = null;
            }

            for (int i = 0; i < newAntCount; i++)
            {
                //  radio-->ConvCable-->LP-->ExtCable-->Ant
                Connection conCableCon = new Connection(m_docRef)
                {
                    Type = HardwareComponent.CONVERSION_CABLE
                };

                // Updates stay suspended while this connection is configured; the only
                // ResumeUpdates call is in the protector branch when a new conversion cable is
                // picked.
                conCableCon.SuspendUpdates();

                // Defaults to no conversion cable; NeedConvCable raises the limit to one.
                conCableCon.DesiredMaxCableCount = 0;
                conCableCon.CableNeeded = false;
                conCableCon.Cables = null;

                if (NeedConvCable())
                {
                    conCableCon.CableNeeded = true;
                    conCableCon.LengthUnits = m_docRef.Units.unit;
                    conCableCon.DesiredMaxCableCount = 1; // no user settable outdoor conversion cables yet
                }

                // Every output uses the same distance, m_distanceVals[0], as the extension length.
                Connection extCableCon = new Connection(m_docRef) { Type = HardwareComponent.EXTENSION_CABLE };
                extCableCon.LengthUnits = m_docRef.Units.unit;
                extCableCon.LengthQuantity = m_distanceVals[0];

                // A zero distance allows no extension cable; any other distance allows one.
                if (m_distanceVals[0] == 0)
                {
                    extCableCon.DesiredMaxCableCount = 0;
                }
                else
                {
                    extCableCon.DesiredMaxCableCount = 1;
                }
                extCableCon.SuspendUpdates();
                //  LP
                PopulateLP(i);
                // Protector path: radio, then conversion connection, then protector, then
                // extension connection, then antenna.
                if (HasLP(i))
                {
                    // Swaps in the document's default protector only when the radio's default
                    // protector is that part and the current one differs.
                    if (m_siteLPs[i].Details.PartNumber != m_docRef.DefaultLightningProtector.PartNumber &&
                        m_site.Radio.DefaultLP == m_docRef.DefaultLightningProtector.PartNumber)
                    {
                        m_siteLPs[i].Details = m_docRef.DefaultLightningProtector;
                    }
                    // The conversion connection is joined to both the protector input and radio
                    // output i.
                    m_siteLPs[i].JoinInput(conCableCon);
                    m_siteRadio.JoinOutput(i, conCableCon);
                    // The validity arrays can be shorter than i + 1 when the resize at the top did
                    // not run, so they are grown here before indexing.
                    if (m_siteConCablesValid.Length <= i)
                    {
                        Array.Resize(ref m_siteConCablesValid, i + 1);
                        Array.Resize(ref m_siteExtCablesValid, i + 1);
                    }
                    // A stored conversion cable is reused first: its length is copied in and the
                    // cable is checked with Update, and its validity recorded.
                    if (m_siteConCables[i] != null)
                    {
                        conCableCon.LengthQuantity = m_siteConCables[i].Length;
                        conCableCon.Update(new Cable[] { m_siteConCables[i] });
                        m_siteConCablesValid[i] = conCableCon.Valid;
                    }

                    // With no stored cable, or one that failed, a new cable is requested by count.
                    // Slot 0 of the result is stored and its validity recorded.
                    if (m_siteConCables[i] == null || !conCableCon.Valid)
                    {
                        if (NeedConvCable())
                        {
                            conCableCon.DesiredMaxCableCount = 1;
                        }
                        else
                        {
                            conCableCon.DesiredMaxCableCount = 0;
                        }

                        conCableCon.Update(conCableCon.DesiredMaxCableCount);
                        conCableCon.ResumeUpdates();
                        m_siteConCables[i] = conCableCon.GetCable(0);
                        m_siteConCablesValid[i] = conCableCon.Valid;
                    }

                    // When m_radioConns is shorter than i + 1, the assignment throws and the array
                    // is grown by exactly one slot. For example, length 1 and i = 1 grows it to 2.
                    try
                    {
                        m_radioConns[i] = conCableCon;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Array.Resize(ref m_radioConns, i + 1);
                        m_radioConns[i] = conCableCon;
                    }

                    // For MIMO, every output feeds a port of antenna 0 and that antenna's single
                    // InputConnection is cleared. Otherwise output i feeds antenna i.
                    if (hasMIMO)
                    {
                        m_siteAntennas[0].JoinInput(i, extCableCon);
                        m_siteLPs[i].JoinOutput(0, extCableCon);    // ExtCableCon
                        m_siteAntennas[0].InputConnection = null;
                    }
                    else
                    {
                        m_siteAntennas[i].JoinInput(extCableCon);
                    }

                    // Also stores the connection on the MIMO antenna's port list so per-port
                    // reads, such as those in DrawIHNW, find it.
                    if (hasMIMO)
                    {
                        m_siteAntennas[0].InputPorts[i].connection = extCableCon;
                        m_siteAntennas[0].SetInputConnections(i, extCableCon);                        
                    }

                    // Protector output 0 carries the extension connection toward the antenna.
                    m_siteLPs[i].JoinOutput(0, extCableCon);    // ExtCableCon
                    // A stored extension cable is reused only if it is at least as long as the
                    // distance. For example, distance 30 with a stored 25-length cable skips reuse
                    // and asks for a new 30-length cable.
                    if (m_siteExtCables[i] != null && m_distanceVals[0] <= m_siteExtCables[i].Length)
                    {
                        extCableCon.Update(new Cable[] { m_siteExtCables[i] });
                    }

                    if (m_siteExtCables[i] == null || !extCableCon.Valid || m_distanceVals[0] > m_siteExtCables[i].Length)
                    {
                        extCableCon.LengthQuantity = m_distanceVals[0];
                        // Update returns whether a cable was found. On failure the user is asked:
                        // Yes clears the stored cable, No keeps the old one.
                        if (extCableCon.Update(1))
                        {
                            m_siteExtCables[i] = extCableCon.GetCable(0);
                        }
                        else
                        {
                            if (DialogResult.Yes == MessageBox.Show(PWDStringTable.RadSelDlg_NoConMsg, PWDStringTable.RadSelDlg_NoConCap, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            {
                                m_siteExtCables[i] = null;
                            }
                        }
                    }
                    // Recorded from the connection's last state, whether a cable was reused, newly
                    // picked or none was found.
                    m_siteExtCablesValid[i] = extCableCon.Valid;
                }
                else
                {
                    //  no LP.  Just use cables.  Ext and Conv possibly.
                    if (NeedConvCable())
                    {
                        // Without a protector one connection of type EXT_CON_CABLES carries both
                        // cables, so two are allowed when a conversion cable is needed.
                        extCableCon.DesiredMaxCableCount = 2;
                    }
                    else
                    {
                        extCableCon.DesiredMaxCableCount = 1;
                    }

                    extCableCon.Type = HardwareComponent.EXT_CON_CABLES;
                    // Zero distance: only an SMA radio connector triggers per-antenna handling;
                    // any other connector gets one cable of the document's default conversion
                    // length.
                    if (m_distanceVals[0] == 0)
                    {
                        if (m_siteRadio.GetOutputConnector(0).Name.Contains("SMA"))
                        {
                            m_siteExtCables[i] = null;
                            m_siteConCables[i] = null;

                            // MIMO uses the connector of antenna 0 for every output; otherwise
                            // antenna i is inspected.
                            int adjustIndex = 0;
                            if (!HasMIMO()) { adjustIndex = i; }

                            // Inside an enclosure, one default-length cable is the baseline.
                            // N_F_jack instead stores two fixed part numbers from the document and
                            // allows two cables. RP_SMA_plug on the listed antenna part needs no
                            // cable.
                            if (UseEnclosure)
                            {
                                extCableCon.CableNeeded = true;
                                extCableCon.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                extCableCon.DesiredMaxCableCount = 1;

                                switch (m_siteAntennas[adjustIndex].InputConnector.Name)
                                {
                                    case "N_F_BH_jack":
                                        break;
                                    case "N_F_jack":
                                        m_siteExtCables[i] = m_docRef.GetCable("RLX-AD40-40");
                                        m_siteConCables[i] = m_docRef.GetCable("C19M10-80-002");
                                        extCableCon.DesiredMaxCableCount = 2;
                                        break;
                                    case "RP_SMA_plug":
                                        if (m_siteAntennas[adjustIndex].Details.PartNumber.Contains("A5003S-OBH"))
                                        {
                                            m_siteExtCables[i] = null;
                                            m_siteConCables[i] = null;
                                            extCableCon.CableNeeded = false;
                                            extCableCon.LengthQuantity = 0;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Without an enclosure, either N-type jack needs one
                                // default-length cable; RP_SMA_plug and any other connector need
                                // none.
                                switch (m_siteAntennas[adjustIndex].InputConnector.Name)
                                {
                                    case "N_F_BH_jack":
                                        extCableCon.DesiredMaxCableCount = 1;
                                        extCableCon.CableNeeded = true;
                                        extCableCon.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                        break;
                                    case "N_F_jack":
                                        extCableCon.DesiredMaxCableCount = 1;
                                        extCableCon.CableNeeded = true;
                                        extCableCon.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                        break;
                                    case "RP_SMA_plug":
                                        extCableCon.DesiredMaxCableCount = 0;
                                        extCableCon.CableNeeded = false;
                                        extCableCon.LengthQuantity = 0;
                                        break;
                                    default:
                                        extCableCon.DesiredMaxCableCount = 0;
                                        extCableCon.CableNeeded = false;
                                        extCableCon.LengthQuantity = 0;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            extCableCon.CableNeeded = true;
                            extCableCon.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                            extCableCon.DesiredMaxCableCount = 1;
                        }
                    }
                    else
                    {
                        extCableCon.CableNeeded = true;
                        // Nonzero distance: length is distance plus the default conversion length.
                        // For example, 20 plus 2 gives 22.
                        extCableCon.LengthQuantity = m_distanceVals[0] + m_docRef.DefaultConversionLength.Value;
                    }

                    // No protector: the radio output and the antenna input are joined to the same
                    // connection, and that connection becomes the antenna's input.
                    if (HasMIMO())
                    {
                        m_siteAntennas[0].JoinInput(i, extCableCon);
                        m_siteRadio.JoinOutput(i, extCableCon);
                        m_siteAntennas[0].InputConnection = extCableCon;
                    }
                    else
                    {
                        m_siteAntennas[i].JoinInput(extCableCon);
                        m_siteRadio.JoinOutput(i, extCableCon);
                        m_siteAntennas[i].InputConnection = extCableCon;
                    }

                    // Stored cables are validated together when both exist, sharing one validity
                    // result, or alone when only one exists. With neither stored, nothing is
                    // checked here.
                    if (m_siteConCables[i] != null && m_siteExtCables[i] != null)
                    {
                        extCableCon.Update(new Cable[] { m_siteConCables[i], m_siteExtCables[i] });
                        m_siteConCablesValid[i] = extCableCon.Valid;
                        m_siteExtCablesValid[i] = extCableCon.Valid;

                    }
                    else if (m_siteExtCables[i] != null)
                    {
                        extCableCon.Update(new Cable[] { m_siteExtCables[i] });
                        m_siteExtCablesValid[i] = extCableCon.Valid;
                    }
                    else if (m_siteConCables[i] != null)
                    {
                        extCableCon.Update(new Cable[] { m_siteConCables[i] });
                        m_siteConCablesValid[i] = extCableCon.Valid;
                    }

                    // A new selection runs when nothing is stored but a distance is set, or when
                    // the connection is not valid. The zero-distance, no-cable cases above skip it
                    // unless the connection is invalid.
                    if ((m_siteConCables[i] == null && m_siteExtCables[i] == null && m_distanceVals[0] != 0) || !extCableCon.Valid)
                    {
                        extCableCon.LengthQuantity = m_distanceVals[0] + m_docRef.DefaultConversionLength.Value;
                        extCableCon.Type = HardwareComponent.EXT_CON_CABLES;

                        // Both stored asks for exactly two. If a conversion cable is needed and
                        // the limit is not 1, two are tried before one. Otherwise one is tried
                        // before two.
                        if (m_siteConCables[i] != null && m_siteExtCables[i] != null)
                        {
                            extCableCon.DesiredMaxCableCount = 2;
                            extCableCon.Update(2);
                        }
                        else if (NeedConvCable() && extCableCon.DesiredMaxCableCount != 1)
                        {
                            if (!extCableCon.Update(2))
                            {
                                extCableCon.Update(1);
                            }
                        }
                        else
                        {
                            if (!extCableCon.Update(1))
                            {
                                extCableCon.Update(2);
                            }
                        }

                        // The result is split back into the arrays. One cable is the extension,
                        // with the conversion cleared. Two means the first is the conversion and
                        // the second the extension. Any other count leaves the arrays unchanged.
                        if (extCableCon.Cables != null)
                        {
                            if (extCableCon.Cables.Length == 1)
                            {

                                m_siteExtCables[i] = (Cable)extCableCon.GetCable(0);
                                m_siteConCables[i] = null;
                                if (m_siteExtCablesValid.Length <= i)
                                {
                                    Array.Resize(ref m_siteConCablesValid, i + 1);
                                    Array.Resize(ref m_siteExtCablesValid, i + 1);
                                }
                                m_siteExtCablesValid[i] = extCableCon.Valid;
                                m_siteConCablesValid[i] = false;
                            }
                            else if (extCableCon.Cables.Length == 2)
                            {
                                m_siteConCables[i] = (Cable)extCableCon.GetCable(0);
                                m_siteExtCables[i] = (Cable)extCableCon.GetCable(1);
                                if (m_siteConCablesValid.Length <= i)
                                {
                                    Array.Resize(ref m_siteConCablesValid, i + 1);
                                    Array.Resize(ref m_siteExtCablesValid, i + 1);
                                }
                                m_siteConCablesValid[i] = extCableCon.Valid;
                                m_siteExtCablesValid[i] = extCableCon.Valid;
                            }
                        }
                    }
                    // Same grow-on-demand as the protector branch; this one catches any exception.
                    try
                    {
                        m_radioConns[i] = extCableCon;
                    }
                    catch (Exception)
                    {
                        Array.Resize(ref m_radioConns, i + 1);
                        m_radioConns[i] = extCableCon;
                    }
                }

                // When no conversion cable is needed, both conversion buttons show "N/A" and this
                // output's stored conversion cable is cleared after its validity was already
                // recorded.
                if (!NeedConvCable())
                {
                    m_conversionCable.Text = "N/A"; //Get rid of ConversionCable Button
                    m_conversionCable2.Text = "N/A";
                    m_siteConCables[i] = null;
                }

                // Runs once per output inside the loop, after that output's cables are settled.
                RefreshNControls();
            }

            // Runs once after all outputs have been rewired.
            PigTailAdjustment();
        }
    }
}
