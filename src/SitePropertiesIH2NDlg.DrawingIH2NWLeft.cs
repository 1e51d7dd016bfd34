/*
 * Draws the left side of the IH-2N-W cabling picture and rebuilds the radio, lightning protector
 * and antenna connections behind it. DrawIH2NWLeft creates PictureBox pieces for cables A, B and
 * C, plus lightning protector plugs when output 0 has one. Each piece is added to m_pictures and
 * to the form's Controls. A single validity flag chooses between normal and "Invalid" images, and
 * once it turns false it stays false for every later piece. RefreshIHNConnections resizes the
 * per-output cable, validity and LP arrays to AntOutCount() and detaches every radio output. For
 * each output it then builds new Connection objects, picks or re-validates cables, and records
 * them in m_siteConCables, m_siteExtCables, their validity arrays and m_radioConns. The drawing
 * code reads m_siteConCables to choose between a whole middle piece and split halves, so it
 * reflects whatever the last refresh stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// This class creates a dialog that shows and edits the cabling of an IH-2N site
    /// </summary>
    public partial class SitePropertiesIH2NDlg : Form
    {
        #region IH-2N-W Methods

        /// <summary>
        /// For IH-2N-W only, sets left side of picture box
        /// for cables A to C of the gateway
        /// This is the default picture box set for IH-2N-WD
        /// </summary>
        private void DrawIH2NWLeft(bool valid)
        {
            //If MIMO
            bool ih2nMimo = (m_siteAntennas[0].Details as Antenna).Type.Contains("MIMO");

            //Create picturebox for conversion cable pictures
            PictureBox cableATop = new PictureBox();
            cableATop.Name = "CableATop";
            // AutoSize sizes each box to its image, so only the location constants decide the
            // layout.
            cableATop.SizeMode = PictureBoxSizeMode.AutoSize;
            cableATop.TabStop = false;
            cableATop.Location = this.CABLE_A_TOP_LOCATION;
            // Every piece of cable A, whether top, bottom, middle or left, is wired to this same
            // extension handler, so a click anywhere on the cable behaves the same.
            cableATop.Click += new EventHandler(OnChangeExtensionCable1A);

            // A MIMO antenna exposes one input port per cable on antenna 0, and cable A uses port
            // 0. Other antennas use antenna 0's single InputPort. The incoming flag must also be
            // true. For example, with valid true and port 0 invalid, the invalid image is chosen
            // and the flag drops to false.
            if (((ih2nMimo && m_siteAntennas[0].InputPorts[0].connection.Valid) || (!ih2nMimo && m_siteAntennas[0].InputPort.connection.Valid)) && valid)
            {
                cableATop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableATopIH2NW;
            }
            else
            {
                // Clearing the flag here means the bottom of A and every piece of B and C drawn
                // later also use invalid images, and the warning at the end is shown.
                valid = false;
                cableATop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableATopIH2NWInvalid;
            }

            PictureBox cableABottom = new PictureBox();
            cableABottom.Name = "CableABottom";
            cableABottom.SizeMode = PictureBoxSizeMode.AutoSize;
            cableABottom.TabStop = false;
            cableABottom.Click += new EventHandler(OnChangeExtensionCable1A);

            // Only output 0 is checked for a lightning protector, and that result positions all
            // three cables. With an LP, the bottom piece moves 40 pixels left to make room for the
            // plug, so a constant X of 200 becomes 160.
            if (HasLP(0) == true)
            {
                cableABottom.Location = new Point(this.CABLE_A_BOTTOM_LOCATION_IH2NW.X - 40, this.CABLE_A_BOTTOM_LOCATION_IH2NW.Y);
            }
            else
            {
                cableABottom.Location = this.CABLE_A_BOTTOM_LOCATION_IH2NW;
            }
            // The bottom piece uses the flag as it stands after the top-of-A check, so it goes
            // invalid together with the top.
            if (valid == true)
            {
                cableABottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
            }
            else
            {
                cableABottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
            }

            // Each piece is recorded in m_pictures as well as added to Controls, so both
            // collections hold the same set of boxes.
            this.m_pictures.Add(cableATop);
            this.Controls.Add(cableATop);
            this.m_pictures.Add(cableABottom);
            this.Controls.Add(cableABottom);

            // Cable B is drawn whenever the antenna is MIMO, since its ports come from antenna 0,
            // or when a second antenna exists. The length test stops Antennas[1] from being read
            // past the array end.
            if (ih2nMimo || (Antennas.Length >= 2 && Antennas[1] != null))
            {
                PictureBox cableBTop = new PictureBox();
                cableBTop.Name = "CableBTop";
                cableBTop.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBTop.TabStop = false;
                cableBTop.Location = this.CABLE_B_TOP_LOCATION;
                cableBTop.Click += new EventHandler(OnChangeExtensionCable1B);

                // For a non-MIMO site, B's state comes from the second antenna's InputConnection
                // rather than from an input port of antenna 0.
                if (((ih2nMimo && m_siteAntennas[0].InputPorts[1].connection.Valid) || (!ih2nMimo && m_siteAntennas[1].InputConnection.Valid)) && valid)
                {
                    cableBTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBTopIH2NW;
                }
                else
                {
                    valid = false;
                    cableBTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBTopIH2NWInvalid;
                }

                PictureBox cableBBottom = new PictureBox();
                cableBBottom.Name = "CableBBottom";
                cableBBottom.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBBottom.TabStop = false;
                // This location is replaced by one of the two assignments just below, which apply
                // the same 40-pixel LP shift as cable A.
                cableBBottom.Location = this.CABLE_B_BOTTOM_LOCATION_IH2NW;
                cableBBottom.Click += new EventHandler(OnChangeExtensionCable1B);

                if (HasLP(0) == true)
                {
                    cableBBottom.Location = new Point(this.CABLE_B_BOTTOM_LOCATION_IH2NW.X - 40, this.CABLE_B_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableBBottom.Location = this.CABLE_B_BOTTOM_LOCATION_IH2NW;
                }

                if (valid == true)
                {
                    cableBBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                }
                else
                {
                    cableBBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                }

                this.m_pictures.Add(cableBTop);
                this.m_pictures.Add(cableBBottom);
                this.Controls.Add(cableBTop);
                this.Controls.Add(cableBBottom);

                // With an LP, the bottom of B gets a second click handler, so a click there runs
                // both the extension and the conversion handlers in the order they were added.
                if (HasLP(0) == true)
                {
                    cableBBottom.Click += new EventHandler(OnChangeConversionCable1B);

                    PictureBox lpB1 = new PictureBox();
                    // The plug image is the same for all three cables; only the name and location
                    // differ.
                    lpB1.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Plug_Horizontal;
                    lpB1.Name = "LightningProtectorB1";
                    lpB1.SizeMode = PictureBoxSizeMode.AutoSize;
                    lpB1.TabStop = false;
                    lpB1.Location = LIGHTNING_LOCATION_B1_IH2NW;
                    // The LP plugs for A, B and C all share OnChangeLightning1.
                    lpB1.Click += new EventHandler(OnChangeLightning1);
                    this.m_pictures.Add(lpB1);
                    this.Controls.Add(lpB1);

                    PictureBox cableBMiddle = new PictureBox();
                    cableBMiddle.Name = "CableBMiddle";
                    cableBMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableBMiddle.TabStop = false;
                    cableBMiddle.Location = this.CABLE_B_MIDDLE_LOCATION_IH2NW;
                    cableBMiddle.Click += new EventHandler(OnChangeExtensionCable1B);

                    // The middle piece uses the flag after B's top check, so an invalid A or B top
                    // shows it invalid.
                    if (valid == true)
                    {
                        cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                    }

                    this.m_pictures.Add(cableBMiddle);
                    this.Controls.Add(cableBMiddle);
                    // SendToBack puts the middle piece behind the other controls, so the top,
                    // bottom and plug pieces that overlap it are drawn over it.
                    cableBMiddle.SendToBack();
                }
            }

            // Cable C follows the same rule as B: it is always drawn for MIMO, otherwise only when
            // a third antenna is present.
            if (ih2nMimo || (Antennas.Length >= 3 && Antennas[2] != null))
            {
                PictureBox cableCTop = new PictureBox();
                cableCTop.Name = "CableCTop";
                cableCTop.SizeMode = PictureBoxSizeMode.AutoSize;
                cableCTop.TabStop = false;
                cableCTop.Location = this.CABLE_C_TOP_LOCATION;
                cableCTop.Click += new EventHandler(OnChangeExtensionCable1C);

                // Port 2 of antenna 0 for MIMO, otherwise the third antenna's InputConnection.
                // This check also sees any failure already found on A or B through the flag.
                if (((ih2nMimo && m_siteAntennas[0].InputPorts[2].connection.Valid) || (!ih2nMimo && m_siteAntennas[2].InputConnection.Valid)) && valid)
                {
                    cableCTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableCTopIH2NW;
                }
                else
                {
                    valid = false;
                    cableCTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableCTopIH2NWInvalid;
                }


                PictureBox cableCBottom = new PictureBox();
                cableCBottom.Name = "CableCBottom";
                cableCBottom.SizeMode = PictureBoxSizeMode.AutoSize;
                cableCBottom.TabStop = false;
                // As with B, this location is overwritten by the LP or no-LP choice right below.
                cableCBottom.Location = this.CABLE_C_BOTTOM_LOCATION_IH2NW;
                cableCBottom.Click += new EventHandler(OnChangeExtensionCable1C);

                if (HasLP(0) == true)
                {
                    cableCBottom.Location = new Point(this.CABLE_C_BOTTOM_LOCATION_IH2NW.X - 40, this.CABLE_C_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableCBottom.Location = this.CABLE_C_BOTTOM_LOCATION_IH2NW;
                }

                if (valid == true)
                {
                    cableCBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                }
                else
                {
                    cableCBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                }

                this.m_pictures.Add(cableCTop);
                this.m_pictures.Add(cableCBottom);
                this.Controls.Add(cableCTop);
                this.Controls.Add(cableCBottom);

                if (HasLP(0) == true)
                {
                    // With an LP, C's bottom piece also gets the conversion handler, just like A
                    // and B.
                    cableCBottom.Click += new EventHandler(OnChangeConversionCable1C);

                    PictureBox lpC1 = new PictureBox();
                    lpC1.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Plug_Horizontal;
                    lpC1.Name = "LightningProtectorC1";
                    lpC1.SizeMode = PictureBoxSizeMode.AutoSize;
                    lpC1.TabStop = false;
                    lpC1.Location = LIGHTNING_LOCATION_C1_IH2NW;
                    lpC1.Click += new EventHandler(OnChangeLightning1);
                    this.m_pictures.Add(lpC1);
                    this.Controls.Add(lpC1);

                    PictureBox cableCMiddle = new PictureBox();
                    cableCMiddle.Name = "CableCMiddle";
                    cableCMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableCMiddle.TabStop = false;
                    cableCMiddle.Location = this.CABLE_C_MIDDLE_LOCATION_IH2NW;
                    cableCMiddle.Click += new EventHandler(OnChangeExtensionCable1C);

                    // By this point the flag carries the results for A, B and C, so any one
                    // failure makes this middle piece invalid.
                    if (valid == true)
                    {
                        cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                    }
                    this.m_pictures.Add(cableCMiddle);
                    this.Controls.Add(cableCMiddle);
                    // Sent back for the same overlap reason as B's middle piece.
                    cableCMiddle.SendToBack();
                }
            }


            // Cable A's LP pieces are built only after B and C, so A's middle image reflects the
            // flag after all three checks. For example, a failed C top makes A's middle piece
            // invalid too.
            if (HasLP(0) == true)
            {
                // With an LP, the bottom of A also opens the conversion handler in addition to the
                // extension handler added when it was created.
                cableABottom.Click += new EventHandler(OnChangeConversionCable1A);

                PictureBox lpA1 = new PictureBox();
                lpA1.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Plug_Horizontal;
                lpA1.Name = "LightningProtectorA1";
                lpA1.SizeMode = PictureBoxSizeMode.AutoSize;
                lpA1.TabStop = false;
                lpA1.Location = LIGHTNING_LOCATION_A1_IH2NW;
                lpA1.Click += new EventHandler(OnChangeLightning1);
                this.m_pictures.Add(lpA1);
                this.Controls.Add(lpA1);

                PictureBox cableAMiddle = new PictureBox();
                cableAMiddle.Name = "CableAMiddle";
                cableAMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                cableAMiddle.TabStop = false;
                cableAMiddle.Location = this.CABLE_A_MIDDLE_LOCATION_IH2NW;
                // The middle piece of A stays tied to the extension handler even when an LP is
                // present.
                cableAMiddle.Click += new EventHandler(OnChangeExtensionCable1A);

                if (valid == true)
                {
                    cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                }
                else
                {
                    cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                }

                this.m_pictures.Add(cableAMiddle);
                this.Controls.Add(cableAMiddle);
                cableAMiddle.SendToBack();
            }
            else
            {
                // Without an LP, no stored conversion cable for output 0 (an empty array or a null
                // entry) means one full middle piece. Otherwise the span is split into a right
                // half for the conversion cable and a left half for the extension cable.
                if (m_siteConCables.Length == 0 || m_siteConCables[0] == null)
                {
                    //Create middle cable 1 picture
                    PictureBox cableAMiddle = new PictureBox();
                    cableAMiddle.Name = "CableAMiddle";
                    cableAMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableAMiddle.TabStop = false;
                    cableAMiddle.Location = this.CABLE_A_MIDDLE_LOCATION_IH2NW;
                    // The single middle piece stands for the whole run, so it opens the extension
                    // handler.
                    cableAMiddle.Click += new EventHandler(OnChangeExtensionCable1A);

                    if (valid == true)
                    {
                        cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                    }

                    //Add to display
                    this.m_pictures.Add(cableAMiddle);
                    // Unlike the LP path, this piece is not sent to the back.
                    this.Controls.Add(cableAMiddle);

                }
                else
                {
                    //Create right cable 1 pictures
                    PictureBox cableARight = new PictureBox();
                    cableARight.Name = "CableARight";
                    cableARight.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableARight.TabStop = false;
                    // The right half sits at a position used only when there is no LP, and its
                    // click opens the conversion handler rather than the extension one.
                    cableARight.Location = this.CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW;
                    cableARight.Click += new EventHandler(OnChangeConversionCable1A);

                    if (valid == true)
                    {
                        // The right half has its own no-LP conversion image, while the left half
                        // reuses the same left-half image as the bottom pieces.
                        cableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                    }
                    else
                    {
                        cableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                    }

                    //Create left cable 1 picture
                    PictureBox cableALeft = new PictureBox();
                    cableALeft.Name = "CableALeft";
                    cableALeft.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableALeft.TabStop = false;
                    cableALeft.Location = this.CABLE_A_LEFT_LOCATION_IH2NW;
                    cableALeft.Click += new EventHandler(OnChangeExtensionCable1A);

                    if (valid == true)
                    {
                        cableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                    }
                    else
                    {
                        cableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                    }

                    //Display Pictures
                    this.m_pictures.Add(cableARight);
                    this.m_pictures.Add(cableALeft);
                    this.Controls.Add(cableARight);
                    this.Controls.Add(cableALeft);
                    // BringToFront puts the left half above the right half where the two overlap.
                    cableALeft.BringToFront();
                }


                // This MIMO test reads the Description of Antennas[0].Details, not the Type that
                // set ih2nMimo above, so the two tests can give different answers for the same
                // antenna.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 2 && Antennas[1] != null))
                {
                    // A length of 1 or less has no slot for index 1. The short-circuit avoids
                    // reading past the end and treats the missing slot like a null conversion
                    // cable.
                    if (m_siteConCables.Length <= 1 || m_siteConCables[1] == null)
                    {
                        //Create middle cable 2 picture
                        PictureBox cableBMiddle = new PictureBox();
                        cableBMiddle.Name = "CableBMiddle";
                        cableBMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBMiddle.TabStop = false;
                        cableBMiddle.Location = this.CABLE_B_MIDDLE_LOCATION_IH2NW;
                        cableBMiddle.Click += new EventHandler(OnChangeExtensionCable1B);

                        if (valid == true)
                        {
                            cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                        }

                        //Display Picture
                        this.m_pictures.Add(cableBMiddle);
                        this.Controls.Add(cableBMiddle);

                    }
                    else
                    {
                        //Create right cable 2 pictures
                        PictureBox cableBRight = new PictureBox();
                        cableBRight.Name = "CableBRight";
                        cableBRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBRight.TabStop = false;
                        cableBRight.Location = this.CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW;
                        // As with A, the right half of B opens the conversion handler and the left
                        // half opens the extension handler.
                        cableBRight.Click += new EventHandler(OnChangeConversionCable1B);

                        if (valid == true)
                        {
                            cableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            cableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                        }


                        //Create left cable 2 pictures
                        PictureBox cableBLeft = new PictureBox();
                        cableBLeft.Name = "CableBLeft";
                        cableBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBLeft.TabStop = false;
                        cableBLeft.Location = this.CABLE_B_LEFT_LOCATION_IH2NW;
                        cableBLeft.Click += new EventHandler(OnChangeExtensionCable1B);

                        if (valid == true)
                        {
                            cableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                        }
                        else
                        {
                            cableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                        }

                        //Display pictures
                        this.m_pictures.Add(cableBRight);
                        this.m_pictures.Add(cableBLeft);
                        this.Controls.Add(cableBRight);
                        this.Controls.Add(cableBLeft);
                        // Keeps B's left half in front of its right half.
                        cableBLeft.BringToFront();
                    }
                }

                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 3 && Antennas[2] != null))
                {
                    // The same split rule for C, using index 2 of the conversion array.
                    if (m_siteConCables.Length <= 2 || m_siteConCables[2] == null)
                    {
                        //Create middle cable 3 picture
                        PictureBox cableCMiddle = new PictureBox();
                        cableCMiddle.Name = "CableCMiddle";
                        cableCMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCMiddle.TabStop = false;
                        cableCMiddle.Location = this.CABLE_C_MIDDLE_LOCATION_IH2NW;
                        cableCMiddle.Click += new EventHandler(OnChangeExtensionCable1C);

                        if (valid == true)
                        {
                            cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                        }

                        //Display Picture 
                        this.m_pictures.Add(cableCMiddle);
                        this.Controls.Add(cableCMiddle);
                    }
                    else
                    {
                        //Create right cable 3 pictures
                        PictureBox cableCRight = new PictureBox();
                        cableCRight.Name = "CableCRight";
                        cableCRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCRight.TabStop = false;
                        cableCRight.Location = this.CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW;
                        // The right half of C opens the conversion handler.
                        cableCRight.Click += new EventHandler(OnChangeConversionCable1C);

                        if (valid == true)
                        {
                            cableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            cableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                        }

                        //Create left cable pictures
                        PictureBox cableCLeft = new PictureBox();
                        cableCLeft.Name = "CableCLeft";
                        cableCLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCLeft.TabStop = false;
                        cableCLeft.Location = this.CABLE_C_LEFT_LOCATION_IH2NW;
                        cableCLeft.Click += new EventHandler(OnChangeExtensionCable1C);

                        if (valid == true)
                        {
                            cableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                        }
                        else
                        {
                            cableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                        }

                        //Display Pictures
                        this.m_pictures.Add(cableCRight);
                        this.m_pictures.Add(cableCLeft);
                        this.Controls.Add(cableCRight);
                        this.Controls.Add(cableCLeft);
                        cableCLeft.BringToFront();
                    }
                }
            }
            // Only one warning is shown, however many cables failed, because all checks feed the
            // same flag.
            if (valid == false)
            {
                MessageBox.Show(BelveVik.WirelessDesigner.PWDStringTable.SitePropDlg_InvalidConn, BelveVik.WirelessDesigner.PWDStringTable.SitePropDlg_InvalidConnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Refreshes the Site with the current I/O Ports
        /// </summary>
        void RefreshIHNConnections()
        {
            //If MIMO
            bool ih2nMimo = (m_siteAntennas[0].Details as Antenna).Type.Contains("MIMO");

            //Resize to accomodate all connections required, and initilize
            int numOfCons = AntOutCount();
            // Any size difference resizes all five per-output arrays to numOfCons. Array.Resize
            // drops trailing entries when shrinking and adds null cables and false flags when
            // growing. For example, going from 3 outputs to 2 discards index 2 of every array.
            if (numOfCons > m_siteConCables.Length || numOfCons < m_siteConCables.Length)
            {
                Array.Resize<Cable>(ref m_siteConCables, numOfCons);
                Array.Resize<bool>(ref m_siteConCablesValid, numOfCons);
                Array.Resize<Cable>(ref m_siteExtCables, numOfCons);
                Array.Resize<bool>(ref m_siteExtCablesValid, numOfCons);
                Array.Resize<PassiveComponent>(ref m_siteLPs, numOfCons);
            }
            else if (numOfCons < m_siteConCables.Length)
            {
                for (int i = m_siteConCables.Length - 1; i > numOfCons - 1; i--)
                {
                    m_siteConCables[i] = null;
                    m_siteConCablesValid[i] = false;
                    m_siteExtCables[i] = null;
                    m_siteExtCablesValid[i] = false;
                    m_siteLPs[i] = null;
                }
            }

            // Every radio output is detached before the loop rejoins outputs, so no connection
            // from an earlier refresh stays attached.
            for (int i = 0; i < m_siteRadio.NumOutputs; i++)
            {
                m_siteRadio.DetachOutput(i);
            }

            // Only the entries are cleared; the array keeps its length and is grown later by the
            // try/catch blocks if it is too short.
            for (int i = 0; i < m_radioConns.Length; i++)
            {
                m_radioConns[i] = null;
            }
            // Each output i gets a new conversion Connection and a new extension Connection. The
            // LP test then decides which of them is actually joined.
            for (int i = 0; i < numOfCons; i++)
            {
                // new conversion cable - from Radio to LP
                Connection conCable = new Connection(m_docRef);
                conCable.Type = HardwareComponent.CONVERSION_CABLE;

                // provide defaults in case 1) not using an enclosure AND 2) NOT using LP
                conCable.SuspendUpdates();
                conCable.DesiredMaxCableCount = 0;
                conCable.CableNeeded = false;
                conCable.Cables = null;
                // A conversion cable is asked for, with one cable in the document's units, only
                // when NeedConvCable() says one is needed. Otherwise it keeps zero cables and
                // CableNeeded false.
                if (NeedConvCable())
                {
                    conCable.CableNeeded = true;
                    conCable.LengthUnits = m_docRef.Units.unit;
                    conCable.DesiredMaxCableCount = 1;
                }

                // new extension cable - from LP to Antenna
                Connection extCable = new Connection(m_docRef);
                extCable.Type = HardwareComponent.EXTENSION_CABLE;
                extCable.LengthUnits = m_docRef.Units.unit;
                // The extension cable's length is the desired distance for the left side.
                extCable.LengthQuantity = m_desiredDistanceLeft2N;

                // A zero distance asks for no extension cable; any other value asks for one.
                if (m_desiredDistanceLeft2N == 0.0)
                    extCable.DesiredMaxCableCount = 0;
                else
                    extCable.DesiredMaxCableCount = 1;
                // Updates are suspended only after the extension properties are set, and this
                // method never resumes them.
                extCable.SuspendUpdates();

                // does this site NEED the LP??
                PopulateLP(i);

                // PopulateLP(i) runs first, so HasLP(i) sees this output's current LP.
                if (HasLP(i) == true)
                {
                    // The LP's details are replaced by the document default only when they differ
                    // from it and the radio's own default LP part number equals that document
                    // default.
                    if (((m_siteLPs[i].Details.PartNumber != m_docRef.DefaultLightningProtector.PartNumber)) && (m_site.Radio.DefaultLP == m_docRef.DefaultLightningProtector.PartNumber))
                        m_siteLPs[i].Details = m_docRef.DefaultLightningProtector;

                    // Builds the chain radio output i, then conversion cable, then LP input.
                    m_siteLPs[i].JoinInput(conCable);
                    m_siteRadio.JoinOutput(i, conCable);
                    // If the validity arrays are shorter than i+1, only they are grown here, not
                    // the cable or LP arrays.
                    if (m_siteConCablesValid.Length <= i)
                    {
                        Array.Resize<bool>(ref m_siteConCablesValid, i + 1);
                        Array.Resize<bool>(ref m_siteExtCablesValid, i + 1);
                    }


                    // A stored conversion cable is tried first: its length becomes the requested
                    // length and its validity is recorded.
                    if (m_siteConCables[i] != null)
                    {
                        conCable.LengthQuantity = m_siteConCables[i].Length;
                        conCable.Update(new Cable[] { m_siteConCables[i] });
                        m_siteConCablesValid[i] = conCable.Valid;
                    }

                    // A cable is reselected when none is stored, when the stored one failed
                    // validation, or when no conversion cable is needed. In that last case the
                    // count becomes 0.
                    if (m_siteConCables[i] == null || !conCable.Valid || !NeedConvCable())
                    {
                        if (NeedConvCable())
                        {
                            conCable.DesiredMaxCableCount = 1;
                        }
                        else conCable.DesiredMaxCableCount = 0;

                        // Update with the desired count selects a cable, and the first result
                        // replaces the stored one along with its validity.
                        conCable.Update(conCable.DesiredMaxCableCount);
                        conCable.ResumeUpdates();
                        m_siteConCables[i] = conCable.GetCable(0);
                        m_siteConCablesValid[i] = conCable.Valid;
                    }

                    // If m_radioConns is shorter than i+1, the index error is caught and the array
                    // is grown to exactly i+1 before the connection is stored.
                    try
                    {
                        m_radioConns[i] = conCable;
                    }
                    catch (IndexOutOfRangeException)
                    {
                        Array.Resize<Connection>(ref m_radioConns, i + 1);
                        m_radioConns[i] = conCable;
                    }
                    // How many antennas do we have, what type are they
                    if (ih2nMimo)
                    {
                        // For MIMO, every output's extension cable joins antenna 0 at input port i
                        // and leaves LP i on output 0. Antenna 0's single InputConnection is
                        // cleared because the ports carry the connections.
                        m_siteAntennas[0].JoinInput(i, extCable);
                        m_siteLPs[i].JoinOutput(0, extCable);
                        m_siteAntennas[0].InputConnection = null;
                    }
                    else
                    {
                        // For non-MIMO, each output feeds its own antenna, so m_siteAntennas needs
                        // at least numOfCons entries.
                        m_siteAntennas[i].JoinInput(extCable);
                    }
                    if (ih2nMimo)
                    {
                        // The MIMO port record is set directly and through SetInputConnections, so
                        // both hold extCable for port i.
                        m_siteAntennas[0].InputPorts[i].connection = extCable;
                        m_siteAntennas[0].SetInputConnections(i, extCable);
                    }

                    // Runs for MIMO and non-MIMO alike, so in the MIMO case it repeats the join
                    // made in the branch above.
                    m_siteLPs[i].JoinOutput(0, extCable);

                    // A stored extension cable is reused only if it is at least as long as the
                    // desired distance. For example, a distance of 10 with a stored length of 8
                    // skips reuse and falls through to reselection.
                    if (m_siteExtCables[i] != null && m_desiredDistanceLeft2N <= m_siteExtCables[i].Length)
                    {
                        extCable.Update(new Cable[] { m_siteExtCables[i] });
                    }

                    // On reselection, a successful Update(1) stores the new cable. If no cable is
                    // found, the user is asked; Yes clears the stored cable, No keeps the old one.
                    if (m_siteExtCables[i] == null || !extCable.Valid || m_desiredDistanceLeft2N > m_siteExtCables[i].Length)
                    {
                        extCable.LengthQuantity = m_desiredDistanceLeft2N;
                        if (extCable.Update(1))
                            m_siteExtCables[i] = extCable.GetCable(0);
                        else if (DialogResult.Yes == MessageBox.Show(PWDStringTable.RadSelDlg_NoConMsg, PWDStringTable.RadSelDlg_NoConCap, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
                            m_siteExtCables[i] = null;
                    }
                    // The validity flag is taken from extCable whichever branch ran, so a kept
                    // short or invalid cable is still recorded as invalid.
                    m_siteExtCablesValid[i] = extCable.Valid;
                }
                else // no LP
                {
                    // connect the radio directly to the antenna
                    extCable.DesiredMaxCableCount = 2;
                    // Without an LP, one connection of type EXT_CON_CABLES runs from the radio to
                    // the antenna and can hold up to two cables. When it holds two, the first is
                    // treated as the conversion cable and the second as the extension cable.
                    extCable.Type = HardwareComponent.EXT_CON_CABLES;

                    // A zero distance means defaults chosen from the radio output connector and
                    // the antenna input connector.
                    if (m_desiredDistanceLeft2N == 0.0)
                    {
                        //set default for below enclosure
                        if (m_siteRadio.GetOutputConnector(0).Name.Contains("SMA"))
                        {
                            // Both stored cables are cleared first, so only the cases below that
                            // set them explicitly leave cables behind.
                            m_siteExtCables[i] = null;
                            m_siteConCables[i] = null;
                            // j picks the antenna whose connector decides the case: always antenna
                            // 0 for MIMO, otherwise antenna i.
                            int j = 0;

                            if (!HasMIMO())
                            {
                                j = i;
                            }

                            // With an enclosure, the default is one cable of the document's
                            // default conversion length. The connector cases below adjust that
                            // default.
                            if (UseEnclosure)
                            {
                                extCable.CableNeeded = true;
                                extCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                extCable.DesiredMaxCableCount = 1;

                                switch (m_siteAntennas[j].InputConnector.Name)
                                {
                                    // A bulkhead N jack keeps the enclosure default of one cable.
                                    case "N_F_BH_jack":
                                        break;
                                    case "N_F_jack": // 700-799 --- needs RLX_AD-40-40 extension, C19M10-80-002
                                        // A plain N jack gets two specific cables looked up by
                                        // part number, and the count rises to two to hold both.
                                        m_siteExtCables[i] = m_docRef.GetCable("RLX-AD40-40");
                                        m_siteConCables[i] = m_docRef.GetCable("C19M10-80-002");
                                        extCable.DesiredMaxCableCount = 2;
                                        break;
                                    case "RP_SMA_plug":
                                        // An RP-SMA plug on that antenna part needs no cable: both
                                        // are cleared and the length is set to 0.
                                        if (m_siteAntennas[j].Details.PartNumber.Contains("A5003S-OBH"))
                                        {
                                            m_siteExtCables[i] = null;
                                            m_siteConCables[i] = null;
                                            extCable.CableNeeded = false;
                                            extCable.LengthQuantity = 0;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            else
                            {
                                // Without an enclosure, both N jack types get one default-length
                                // cable. RP-SMA and any other connector get no cable.
                                switch (m_siteAntennas[j].InputConnector.Name)
                                {
                                    case "N_F_BH_jack":
                                        extCable.DesiredMaxCableCount = 1;
                                        extCable.CableNeeded = true;
                                        extCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                        break;
                                    case "N_F_jack": //no to 2.2 but to 700-799
                                        extCable.DesiredMaxCableCount = 1;
                                        extCable.CableNeeded = true;
                                        extCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                                        break;
                                    case "RP_SMA_plug":
                                        extCable.DesiredMaxCableCount = 0;
                                        extCable.CableNeeded = false;
                                        extCable.LengthQuantity = 0;
                                        break;
                                    default:
                                        extCable.DesiredMaxCableCount = 0;
                                        extCable.CableNeeded = false;
                                        extCable.LengthQuantity = 0;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // When radio output 0 is not SMA, one default-length cable is
                            // requested at zero distance.
                            extCable.CableNeeded = true;
                            extCable.LengthQuantity = m_docRef.DefaultConversionLength.Value;
                            extCable.DesiredMaxCableCount = 1;
                        }
                    }
                    else
                    {
                        extCable.CableNeeded = true;
                        // A nonzero distance adds the default conversion length to it, for example
                        // a distance of 20 with a default of 1 requests 21 in document units. The
                        // count stays at 2.
                        extCable.LengthQuantity = m_desiredDistanceLeft2N + m_docRef.DefaultConversionLength.Value;
                    }
                    // How many antennas do we have, what type are they
                    if ((m_siteAntennas[0].Details as Antenna).Type.Contains("MIMO"))
                    {
                        // For MIMO, radio output i and antenna 0's port i share this connection,
                        // and antenna 0's InputConnection ends up holding the last output's cable.
                        m_siteAntennas[0].JoinInput(i, extCable);
                        m_siteRadio.JoinOutput(i, extCable);
                        m_siteAntennas[0].InputConnection = extCable;
                    }
                    else
                    {
                        // For non-MIMO, radio output i goes straight to antenna i.
                        m_siteAntennas[i].JoinInput(extCable);
                        m_siteRadio.JoinOutput(i, extCable);
                        m_siteAntennas[i].InputConnection = extCable;
                    }

                    // Stored cables are validated together when both exist, and both flags get the
                    // same result. Otherwise only the one present is validated and only its flag
                    // is set.
                    if (m_siteConCables[i] != null && m_siteExtCables[i] != null)
                    {
                        extCable.Update(new Cable[] { m_siteConCables[i], m_siteExtCables[i] });
                        m_siteConCablesValid[i] = extCable.Valid;
                        m_siteExtCablesValid[i] = extCable.Valid;
                    }
                    else if (m_siteExtCables[i] != null)
                    {
                        extCable.Update(new Cable[] { m_siteExtCables[i] });
                        m_siteExtCablesValid[i] = extCable.Valid;
                    }
                    else if (m_siteConCables[i] != null)
                    {
                        extCable.Update(new Cable[] { m_siteConCables[i] });
                        m_siteConCablesValid[i] = extCable.Valid;
                    }

                    // Cables are reselected when nothing is stored and the distance is nonzero, or
                    // when the last validation failed. With zero distance and nothing stored, no
                    // cables are picked here.
                    if ((m_siteConCables[i] == null && m_siteExtCables[i] == null && m_desiredDistanceLeft2N != 0.0) || (!extCable.Valid))
                    {
                        extCable.LengthQuantity = m_desiredDistanceLeft2N + m_docRef.DefaultConversionLength.Value;
                        extCable.Type = HardwareComponent.EXT_CON_CABLES;
                        // With two stored cables, only a two-cable selection is tried.
                        if (m_siteConCables[i] != null && m_siteExtCables[i] != null)
                        {
                            extCable.DesiredMaxCableCount = 2;
                            extCable.Update(2);
                        }
                        else if (NeedConvCable() && extCable.DesiredMaxCableCount != 1)
                        {
                            if (!extCable.Update(2))
                            {
                                extCable.Update(1);
                            }
                        }
                        else
                        {
                            if (!extCable.Update(1))
                            {
                                extCable.Update(2);
                            }
                        }

                        // The number of cables returned decides how they are stored: one becomes
                        // the extension cable and the conversion slot is cleared, while two are
                        // stored as conversion then extension. Any other count leaves the arrays
                        // as they were.
                        if (extCable.Cables != null)
                        {
                            if (extCable.Cables.Length == 1)
                            {
                                m_siteExtCables[i] = extCable.GetCable(0);
                                m_siteConCables[i] = null;

                                if (m_siteExtCablesValid.Length <= i)
                                {
                                    Array.Resize<bool>(ref m_siteConCablesValid, i + 1);
                                    Array.Resize<bool>(ref m_siteExtCablesValid, i + 1);
                                }
                                m_siteExtCablesValid[i] = extCable.Valid;
                                m_siteConCablesValid[i] = false;
                            }
                            else if (extCable.Cables.Length == 2)
                            {
                                m_siteConCables[i] = extCable.GetCable(0);
                                m_siteExtCables[i] = extCable.GetCable(1);
                                if (m_siteConCablesValid.Length <= i)
                                {
                                    Array.Resize<bool>(ref m_siteConCablesValid, i + 1);
                                    Array.Resize<bool>(ref m_siteExtCablesValid, i + 1);
                                }
                                m_siteConCablesValid[i] = extCable.Valid;
                                m_siteExtCablesValid[i] = extCable.Valid;
                            }
                        }
                    }

                    // Same growth as the LP path, but any exception triggers the resize here.
                    try
                    {
                        m_radioConns[i] = extCable;
                    }
                    catch (Exception)
                    {
                        Array.Resize<Connection>(ref m_radioConns, i + 1);
                        m_radioConns[i] = extCable;
                    }
                }

                // When no conversion cable is needed, the stored conversion cable for this output
                // is cleared and the buttons for 1A and 2A show "N/A" on every pass.
                if (!NeedConvCable())
                {
                    m_conversionButton1A.Text = "N/A";
                    m_conversionButton2A.Text = "N/A";
                    m_siteConCables[i] = null;
                }

                // RefreshNControls runs once per output inside the loop, after that output's
                // cables are stored.
                RefreshNControls();
            }
            // PigTailAdjustment runs once, after every output has been rebuilt.
            this.PigTailAdjustment();
        }
        #endregion
    }
}
