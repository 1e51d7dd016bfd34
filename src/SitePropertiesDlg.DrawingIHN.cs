/*
 * Builds the picture of an IHN-connected antenna's cabling on the site properties form. Each cable
 * segment, half cable and lightning protector jack is a PictureBox showing a normal or invalid
 * image, and clicking it opens the matching extension, conversion or lightning editor. Every piece
 * is recorded in m_pictures[index] and also added to the form's Controls. One validity flag is
 * passed through the drawing in a fixed order: cable A's top and bottom, then B, then C, then
 * either the protector pieces for A or the middle pieces for A, B and C. Once any connection check
 * fails, every later piece is drawn invalid, and one warning box appears at the end.
 */
namespace BelveVik.WirelessDesigner
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A form which can be used to change site properties.
    /// </summary>
    public partial class SitePropertiesDlg : Form
    {
        /// <summary>
        /// Draws a IHN-connected antenna.
        /// </summary>
        /// <param name="index">The index of the antenna to be drawn.</param>
        /// <param name="valid">Whether or not the connection is valid.</param>
        private void DrawIHN(int index, bool valid)
        {
            // Only the first site antenna's type is checked. A MIMO antenna carries all three
            // feeds on its own InputPorts array, while otherwise each feed belongs to a separate
            // antenna, so every connection test below chooses its source from this flag.
            bool isMimo = ((Antenna)m_siteAntennas[0].Details).Type.Contains("MIMO");

            // This is the top segment of cable A. Its image depends on the first feed's connection
            // and also on the incoming flag, so a false argument makes it invalid even when the
            // connection itself is valid.
            PictureBox cableATop = new PictureBox();
            cableATop.Name = "CableA_IHNTop";
            cableATop.SizeMode = PictureBoxSizeMode.AutoSize;
            cableATop.TabStop = false;
            cableATop.Location = this.CABLE_A_TOP_LOCATION;
            cableATop.Click += OnChangeExtensionCable1;
            // && binds tighter than ||, so this reads as (MIMO and port 0 valid) or (not MIMO and
            // the single InputPort valid), and the result is then ANDed with valid. For example, a
            // non-MIMO antenna with a valid InputPort connection and valid true gets the normal
            // image; if either fails it gets the invalid one.
            if ((isMimo && m_siteAntennas[0].InputPorts[0].connection.Valid || !isMimo
                && m_siteAntennas[0].InputPort.connection.Valid) && valid)
            {
                cableATop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableA_IHNTop;
            }
            else
            {
                // Clearing the flag here carries the failure forward, so every piece created after
                // this point sees false and uses its invalid image.
                valid = false;
                cableATop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableA_IHNTopInvalid;
            }

            // The bottom segment of cable A has no connection test of its own and follows the flag
            // left by the top segment, so both parts of the cable show the same state. It gets a
            // second click handler further down when a lightning protector is present.
            PictureBox cableABottom = new PictureBox();
            cableABottom.Name = "CableABottom";
            cableABottom.SizeMode = PictureBoxSizeMode.AutoSize;
            cableABottom.TabStop = false;
            cableABottom.Location = this.CABLE_A_BOTTOM_LOCATION;
            cableABottom.Click += OnChangeExtensionCable1;

            // Because the flag is cleared on failure above, this check reflects both the caller's
            // argument and cable A's connection.
            if (valid)
            {
                cableABottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableA_IHNBottom;
            }
            else
            {
                cableABottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableA_IHNBottomInvalid;
            }

            // the other antenna
            if (isMimo || (Antennas.Length >= 2 && Antennas[1] != null))
            {
                // Cable B is drawn for a MIMO antenna, which has a second port, or when Antennas
                // holds a non-null second entry. The Length test keeps the index in range when the
                // array is shorter.
                PictureBox cableBTop = new PictureBox();
                cableBTop.Name = "CableBTop";
                cableBTop.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBTop.TabStop = false;
                cableBTop.Location = this.CABLE_B_TOP_LOCATION;
                cableBTop.Click += OnChangeExtensionCable1B;
                // Feed B comes from port 1 of the first antenna in the MIMO case, and otherwise
                // from the second antenna's InputConnection. Because valid is also required, a
                // failure on cable A already makes B invalid.
                if ((isMimo && m_siteAntennas[0].InputPorts[1].connection.Valid || !isMimo &&
                    m_siteAntennas[1].InputConnection.Valid) && valid)
                {
                    cableBTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBTop;
                }
                else
                {
                    valid = false;
                    cableBTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBTopInvalid;
                }

                PictureBox cableBBottom = new PictureBox();
                cableBBottom.Name = "CableBBottom";
                cableBBottom.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBBottom.TabStop = false;
                cableBBottom.Location = this.CABLE_B_BOTTOM_LOCATION;
                cableBBottom.Click += OnChangeExtensionCable1B;
                // B's bottom segment matches B's top: it is invalid if B's connection or anything
                // checked before it failed.
                if (valid)
                {
                    cableBBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBBottom;
                }
                else
                {
                    cableBBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableBBottomInvalid;
                }

                // With a lightning protector on this antenna, the bottom segment also opens the
                // conversion cable editor. The feed gains a jack image, plus a left half cable on
                // the extension side and a right half cable on the conversion side.
                if (HasLP(index))
                {
                    cableBBottom.Click += OnChangeConversionCable1B;

                    // The jack image has no invalid variant. The protector jacks for A, B and C
                    // all open the same lightning editor.
                    PictureBox lightningLeftB = new PictureBox();
                    lightningLeftB.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
                    lightningLeftB.Name = "LightningProtectorB1";
                    lightningLeftB.SizeMode = PictureBoxSizeMode.AutoSize;
                    lightningLeftB.TabStop = false;
                    lightningLeftB.Location = this.LIGHTNING_LOCATION_B1;
                    lightningLeftB.Click += OnChangeLightning1;

                    PictureBox cableBLeft = new PictureBox();
                    cableBLeft.Name = "cableBLeftHalf";
                    cableBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableBLeft.TabStop = false;
                    cableBLeft.Location = this.CABLE_B_LEFT_LOCATION;
                    cableBLeft.Click += OnChangeExtensionCable1B;
                    // This repeats the test used for B's top segment, so the left half shows the
                    // same result. It clears the flag again so the right half and later pieces
                    // agree.
                    if ((isMimo && m_siteAntennas[0].InputPorts[1].connection.Valid || !isMimo &&
                        m_siteAntennas[1].InputConnection.Valid) && valid)
                    {
                        cableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                    }
                    else
                    {
                        cableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                        valid = false;
                    }

                    // The right half takes only the flag, in the same way that bottom segments
                    // follow top segments.
                    PictureBox cableBRight = new PictureBox();
                    cableBRight.Name = "cableBRightHalf";
                    cableBRight.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableBRight.TabStop = false;
                    cableBRight.Location = this.CABLE_B_RIGHT_LOCATION;
                    cableBRight.Click += OnChangeConversionCable1B;
                    if (valid)
                    {
                        cableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
                    }
                    else
                    {
                        cableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
                    }

                    // Each piece goes into this antenna's list in m_pictures and onto the form.
                    // The list at index must already exist before this method runs, because Add is
                    // called on it directly.
                    m_pictures[index].Add(lightningLeftB);
                    m_pictures[index].Add(cableBLeft);
                    m_pictures[index].Add(cableBRight);

                    // Adding a control places it at the back of the form's z-order. Where pieces
                    // overlap, those added earlier lie on top of those added later.
                    this.Controls.Add(lightningLeftB);
                    this.Controls.Add(cableBLeft);
                    this.Controls.Add(cableBRight);
                }

                // B's top and bottom segments are added after its protector pieces, so they sit
                // behind the jack and the half cables.
                m_pictures[index].Add(cableBTop);
                m_pictures[index].Add(cableBBottom);

                this.Controls.Add(cableBTop);
                this.Controls.Add(cableBBottom);
            }

            // Cable C follows the same rule as B, one step further: it needs the MIMO antenna's
            // third port or a non-null third entry in Antennas.
            if (isMimo || (Antennas.Length >= 3 && Antennas[2] != null))
            {
                PictureBox cableCTop = new PictureBox();
                cableCTop.Name = "CableC_IHNTop";
                cableCTop.SizeMode = PictureBoxSizeMode.AutoSize;
                cableCTop.TabStop = false;
                cableCTop.Location = this.CABLE_C_TOP_LOCATION;
                cableCTop.Click += OnChangeExtensionCable1C;
                // Feed C comes from port 2 of the MIMO antenna, or from the third antenna's
                // InputConnection. Any earlier failure on A or B has already cleared valid, so C
                // is drawn invalid in that case too.
                if ((isMimo && m_siteAntennas[0].InputPorts[2].connection.Valid || !isMimo &&
                    m_siteAntennas[2].InputConnection.Valid) && valid)
                {
                    cableCTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableC_IHNTop;
                }
                else
                {
                    valid = false;
                    cableCTop.Image = BelveVik.WirelessDesigner.Properties.Resources.CableC_IHNTopInvalid;
                }

                PictureBox cableCBottom = new PictureBox();
                cableCBottom.Name = "CableC_IHNBottom";
                cableCBottom.SizeMode = PictureBoxSizeMode.AutoSize;
                cableCBottom.TabStop = false;
                cableCBottom.Location = this.CABLE_C_BOTTOM_LOCATION;
                cableCBottom.Click += OnChangeExtensionCable1C;
                if (valid)
                {
                    cableCBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableC_IHNBottom;
                }
                else
                {
                    cableCBottom.Image = BelveVik.WirelessDesigner.Properties.Resources.CableC_IHNBottomInvalid;
                }

                // This uses the same protector layout as B, with C's locations and editors; the
                // jack again opens OnChangeLightning1.
                if (HasLP(index))
                {
                    cableCBottom.Click += OnChangeConversionCable1C;

                    PictureBox lightningLeftC = new PictureBox();
                    lightningLeftC.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
                    lightningLeftC.Name = "LightningProtectorC1";
                    lightningLeftC.SizeMode = PictureBoxSizeMode.AutoSize;
                    lightningLeftC.TabStop = false;
                    lightningLeftC.Location = this.LIGHTNING_LOCATION_C1;
                    lightningLeftC.Click += OnChangeLightning1;

                    PictureBox cableCLeft = new PictureBox();
                    cableCLeft.Name = "cableCLeftHalf";
                    cableCLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableCLeft.TabStop = false;
                    cableCLeft.Location = this.CABLE_C_LEFT_LOCATION;
                    cableCLeft.Click += OnChangeExtensionCable1C;
                    if ((isMimo && m_siteAntennas[0].InputPorts[2].connection.Valid || !isMimo &&
                        m_siteAntennas[2].InputConnection.Valid) && valid)
                    {
                        cableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                    }
                    else
                    {
                        valid = false;
                        cableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                    }

                    // Like B's, C's right half follows the flag only and opens the conversion
                    // editor for C.
                    PictureBox cableCRight = new PictureBox();
                    cableCRight.Name = "cableCRightHalf";
                    cableCRight.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableCRight.TabStop = false;
                    cableCRight.Location = this.CABLE_C_RIGHT_LOCATION;
                    cableCRight.Click += OnChangeConversionCable1C;
                    if (valid)
                    {
                        cableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
                    }
                    else
                    {
                        cableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
                    }

                    m_pictures[index].Add(lightningLeftC);
                    m_pictures[index].Add(cableCLeft);
                    m_pictures[index].Add(cableCRight);

                    this.Controls.Add(lightningLeftC);
                    this.Controls.Add(cableCLeft);
                    this.Controls.Add(cableCRight);
                }

                // As with B, C's top and bottom are added after its protector pieces and so lie
                // behind them.
                m_pictures[index].Add(cableCTop);
                m_pictures[index].Add(cableCBottom);

                this.Controls.Add(cableCTop);
                this.Controls.Add(cableCBottom);
            }

            // The lower part of cable A is drawn last because its layout depends on the protector.
            // With one, it is split around a jack like B and C. Without one, it becomes either a
            // full middle cable or a split extension and conversion pair, and B and C get their
            // middle pieces here as well.
            if (HasLP(index))
            {
                // Add lightning protectors
                cableABottom.Click += this.OnChangeConversionCable1;

                PictureBox lightningLeftA = new PictureBox();
                lightningLeftA.Image = BelveVik.WirelessDesigner.Properties.Resources.LP_Jack;
                lightningLeftA.Name = "LightningProtectorA1";
                lightningLeftA.SizeMode = PictureBoxSizeMode.AutoSize;
                lightningLeftA.TabStop = false;
                lightningLeftA.Location = this.LIGHTNING_LOCATION_A1;
                lightningLeftA.Click += OnChangeLightning1;

                PictureBox cableALeft = new PictureBox();
                cableALeft.Name = "cableALeftHalf";
                cableALeft.SizeMode = PictureBoxSizeMode.AutoSize;
                cableALeft.TabStop = false;
                cableALeft.Location = this.CABLE_A_LEFT_LOCATION;
                cableALeft.Click += OnChangeExtensionCable1;
                // This test checks MIMO port 0, or else the first antenna's InputPort connection
                // after a null check; the second branch does not test the MIMO flag. By this point
                // valid also reflects B and C, so a failure there makes A's halves invalid even
                // though A's top and bottom were already set from their own result.
                if ((isMimo && m_siteAntennas[0].InputPorts[0].connection.Valid || (m_siteAntennas[0].InputPort.connection != null
                    && m_siteAntennas[0].InputPort.connection.Valid)) && valid)
                {
                    cableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeft;
                }
                else
                {
                    valid = false;
                    cableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableLeftInvalid;
                }

                // A's right half opens the conversion editor for cable A, the same handler that
                // was just added to the bottom segment.
                PictureBox cableARight = new PictureBox();
                cableARight.Name = "cableARightHalf";
                cableARight.SizeMode = PictureBoxSizeMode.AutoSize;
                cableARight.TabStop = false;
                cableARight.Location = this.CABLE_A_RIGHT_LOCATION;
                cableARight.Click += OnChangeConversionCable1;
                if (valid)
                {
                    cableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRight;
                }
                else
                {
                    cableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfCableRightInvalid;
                }

                // The jack and both halves of A are recorded before A's top and bottom, so they
                // end up in front of them on the form.
                m_pictures[index].Add(lightningLeftA);
                m_pictures[index].Add(cableALeft);
                m_pictures[index].Add(cableARight);

                this.Controls.Add(lightningLeftA);
                this.Controls.Add(cableALeft);
                this.Controls.Add(cableARight);
            }
            else
            {
                // Without a protector, m_siteConCables decides the middle of cable A. If the array
                // is empty or its first slot is null, one full middle segment is drawn that opens
                // the extension editor. Otherwise the middle is split into a right half for the
                // conversion cable and a left half for the extension cable.
                if (m_siteConCables.Length == 0 || m_siteConCables[0] == null)
                {
                    PictureBox cableAMiddle = new PictureBox();
                    cableAMiddle.Name = "CableAMiddle";
                    cableAMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableAMiddle.TabStop = false;
                    cableAMiddle.Location = this.CABLE_A_MIDDLE_LOCATION;
                    cableAMiddle.Click += OnChangeExtensionCable1;
                    // valid here already includes the results for B and C, because those were
                    // drawn first.
                    if (valid)
                    {
                        cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                    }
                    else
                    {
                        cableAMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                    }

                    m_pictures[index].Add(cableAMiddle);

                    this.Controls.Add(cableAMiddle);
                }
                else
                {
                    // The right half uses the non-protector location and opens the conversion
                    // cable editor for A.
                    PictureBox CableARight = new PictureBox();
                    CableARight.Name = "CableARight";
                    CableARight.SizeMode = PictureBoxSizeMode.AutoSize;
                    CableARight.TabStop = false;
                    CableARight.Location = this.CABLE_A_NO_LP_RIGHT_LOCATION;
                    CableARight.Click += OnChangeConversionCable1;
                    if (valid)
                    {
                        CableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                    }
                    else
                    {
                        CableARight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                    }

                    m_pictures[index].Add(CableARight);

                    this.Controls.Add(CableARight);

                    // The left half reuses CABLE_A_LEFT_LOCATION from the protector layout but
                    // shows the non-protector extension image.
                    PictureBox CableALeft = new PictureBox();
                    CableALeft.Name = "CableALeft";
                    CableALeft.SizeMode = PictureBoxSizeMode.AutoSize;
                    CableALeft.TabStop = false;
                    CableALeft.Location = this.CABLE_A_LEFT_LOCATION;
                    CableALeft.Click += OnChangeExtensionCable1;
                    if (valid)
                    {
                        CableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
                    }
                    else
                    {
                        CableALeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
                    }

                    m_pictures[index].Add(CableALeft);

                    this.Controls.Add(CableALeft);

                    // The left half was added after the right half and would sit behind it.
                    // BringToFront moves it on top where the two images overlap.
                    CableALeft.BringToFront();
                }

                // In this layout, B's presence is decided from Antennas[0].Details.Description
                // rather than from isMimo, combined with the same second-entry test.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 2 && Antennas[1] != null))
                {
                    // Slot 1 of m_siteConCables decides B's layout. Length <= 1 means the slot
                    // does not exist and is treated like null, so an array of length 1 gives B a
                    // full middle cable.
                    if (m_siteConCables.Length <= 1 || m_siteConCables[1] == null)
                    {
                        // This is a full middle segment for B; clicking it opens only B's
                        // extension editor.
                        PictureBox cableBMiddle = new PictureBox();
                        cableBMiddle.Name = "CableBMiddle";
                        cableBMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBMiddle.TabStop = false;
                        cableBMiddle.Location = this.CABLE_B_MIDDLE_LOCATION;
                        cableBMiddle.Click += OnChangeExtensionCable1B;
                        if (valid)
                        {
                            cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableBMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                        }

                        m_pictures[index].Add(cableBMiddle);

                        this.Controls.Add(cableBMiddle);
                    }
                    else
                    {
                        // When B has a conversion cable, the split follows A's layout: the right
                        // half opens the conversion editor and the left half opens the extension
                        // editor.
                        PictureBox CableBRight = new PictureBox();
                        CableBRight.Name = "CableBRight";
                        CableBRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        CableBRight.TabStop = false;
                        CableBRight.Location = this.CABLE_B_NO_LP_RIGHT_LOCATION;
                        CableBRight.Click += OnChangeConversionCable1B;
                        if (valid)
                        {
                            CableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            CableBRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                        }

                        m_pictures[index].Add(CableBRight);

                        this.Controls.Add(CableBRight);

                        PictureBox CableBLeft = new PictureBox();
                        CableBLeft.Name = "CableBLeft";
                        CableBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        CableBLeft.TabStop = false;
                        CableBLeft.Location = this.CABLE_B_LEFT_LOCATION;
                        CableBLeft.Click += OnChangeExtensionCable1B;
                        if (valid)
                        {
                            CableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
                        }
                        else
                        {
                            CableBLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
                        }

                        m_pictures[index].Add(CableBLeft);

                        this.Controls.Add(CableBLeft);

                        // As for A, the left half is brought in front of the right half it may
                        // overlap.
                        CableBLeft.BringToFront();
                    }
                }

                // C uses the same Description-based MIMO test together with a non-null third entry
                // in Antennas.
                if (Antennas[0].Details.Description.Contains("MIMO") || (Antennas.Length >= 3 && Antennas[2] != null))
                {
                    // If m_siteConCables has two entries or fewer, or a null third slot, C gets a
                    // single full middle cable instead of the split pair.
                    if (m_siteConCables.Length <= 2 || m_siteConCables[2] == null)
                    {
                        PictureBox cableCMiddle = new PictureBox();
                        cableCMiddle.Name = "CableCMiddle";
                        cableCMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCMiddle.TabStop = false;
                        cableCMiddle.Location = this.CABLE_C_MIDDLE_LOCATION;
                        cableCMiddle.Click += OnChangeExtensionCable1C;
                        if (valid)
                        {
                            cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableCMiddle.Image = BelveVik.WirelessDesigner.Properties.Resources.FullCableMiddleInvalid;
                        }

                        m_pictures[index].Add(cableCMiddle);

                        this.Controls.Add(cableCMiddle);
                    }
                    else
                    {
                        // When C's conversion slot is filled, C gets the same split layout as A
                        // and B, with its own editors.
                        PictureBox CableCRight = new PictureBox();
                        CableCRight.Name = "CableCRight";
                        CableCRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        CableCRight.TabStop = false;
                        CableCRight.Location = this.CABLE_C_NO_LP_RIGHT_LOCATION;
                        CableCRight.Click += OnChangeConversionCable1C;
                        if (valid)
                        {
                            CableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRight;
                        }
                        else
                        {
                            CableCRight.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPConvRightInvalid;
                        }

                        m_pictures[index].Add(CableCRight);

                        this.Controls.Add(CableCRight);

                        PictureBox CableCLeft = new PictureBox();
                        CableCLeft.Name = "CableCLeft";
                        CableCLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        CableCLeft.TabStop = false;
                        CableCLeft.Location = this.CABLE_C_LEFT_LOCATION;
                        CableCLeft.Click += OnChangeExtensionCable1C;
                        if (valid)
                        {
                            CableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeft;
                        }
                        else
                        {
                            CableCLeft.Image = BelveVik.WirelessDesigner.Properties.Resources.HalfNonLPExtLeftInvalid;
                        }

                        m_pictures[index].Add(CableCLeft);

                        this.Controls.Add(CableCLeft);

                        // Bringing C's left half forward keeps it visible over C's right half, as
                        // for A and B.
                        CableCLeft.BringToFront();
                    }
                }
            }

            // Cable A's top and bottom are recorded and added last of all, so they sit behind
            // every other piece. Their images were set at the start and are not changed by later
            // failures.
            m_pictures[index].Add(cableATop);
            this.Controls.Add(cableATop);

            m_pictures[index].Add(cableABottom);
            this.Controls.Add(cableABottom);

            // One warning covers every failed connection. The flag is false if the caller passed
            // false or if any test above failed.
            if (!valid)
            {
                // The message text and caption come from PWDStringTable, and the box blocks until
                // the user presses OK.
                MessageBox.Show(PWDStringTable.SitePropDlg_InvalidConn, PWDStringTable.SitePropDlg_InvalidConnCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
