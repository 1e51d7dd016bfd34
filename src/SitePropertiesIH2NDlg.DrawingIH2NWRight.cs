/*
 * Draws the right side of a site wiring diagram as PictureBox controls: up to three cable runs (A,
 * B, C), optional lightning-protector plugs, and either full middle cables or split
 * conversion/extension halves. Every image is mirrored horizontally and placed relative to the
 * form's right edge. One validity flag runs through the whole method. It starts from the caller
 * and is cleared as soon as a checked antenna input connection is invalid, so every cable drawn
 * after that uses its "Invalid" artwork. HasMIMO2N, Antennas2N, HasLP2N(0) and m_siteConCables2N
 * decide which pieces appear. Each piece gets a click handler, goes into m_pictures or
 * m_pictures2N and into Controls, and one warning box closes the method if anything was invalid.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using BelveVik.WirelessDesigner.Properties;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesIH2NDlg : Form
    {
        /// <summary>
        /// Draws in a fixed order: A top and bottom, then all of B, then all of C, then the A
        /// middle section together with the non-LP B and C middles. valid is only ever set to false
        /// and is read by later steps. A failure found at A therefore makes the B and C cables
        /// invalid too, and the pieces drawn in the last section reflect the checks of every run
        /// before them. Calling with valid false draws every cable with its invalid image and still
        /// ends with the warning box.
        /// </summary>
        private void DrawIH2NWRight(int index, bool valid)
        {
            // MIMO decides how connections are looked up. In MIMO mode all runs are ports of the
            // single antenna m_siteAntennas2N[0]; otherwise each run is its own antenna entry.
            // MIMO mode also forces runs B and C to be drawn.
            bool MIMO = HasMIMO2N();

            //Create new cable from antennas to IH
            var cableTop = new PictureBox();
            cableTop.Name = "CableATop";
            cableTop.SizeMode = PictureBoxSizeMode.AutoSize;
            cableTop.TabStop = false;
            cableTop.Click += OnChangeExtensionCable2A;
            PictureBox cableBottom;
            // Checks InputPorts[0] in MIMO mode or the single InputPort otherwise, then ANDs with
            // the caller's flag. A call that arrives invalid stays invalid even when this
            // connection is fine.
            if (((MIMO && m_siteAntennas2N[0].InputPorts[0].connection.Valid) || (!MIMO && m_siteAntennas2N[0].InputPort.connection.Valid)) && valid)
            {
                var tmpImage = Resources.CableATopIH2NW;
                // The stored artwork is mirrored with RotateNoneFlipX before it is assigned, so
                // the images face the right side. A horizontal flip keeps the image size, so
                // AutoSize gives the same width either way.
                tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                cableTop.Image = tmpImage;
            }
            else
            {
                // Clearing the flag here carries forward: every later cable image in this method,
                // and the closing message box, depend on it.
                valid = false;
                var tmpImage = Resources.CableATopIH2NWInvalid;
                tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                cableTop.Image = tmpImage;
            }
            // With AutoSize the control already has the image's width, so the position can only be
            // computed after Image is set. The formula puts the image's right edge at Width - X +
            // 2, measuring X from the form's right edge. Example: Width 800, image width 60, X 120
            // gives Location.X 800 - (60 + 118) = 622, with the right edge at 682.
            cableTop.Location = new Point(Width - (cableTop.Width + CABLE_A_TOP_LOCATION.X - 2), CABLE_A_TOP_LOCATION.Y);
            cableBottom = new PictureBox();
            cableBottom.Name = "CableABottom";
            cableBottom.SizeMode = PictureBoxSizeMode.AutoSize;
            cableBottom.TabStop = false;
            cableBottom.BringToFront();
            cableBottom.Click += OnChangeConversionCable2A;
            // The bottom piece only tests the flag, which by now already includes run A's
            // connection check.
            if (valid)
            {
                Image tmpImage = Resources.HalfCableLeft;
                tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                cableBottom.Image = tmpImage;
            }
            else
            {
                Image tmpImage = Resources.HalfCableLeftInvalid;
                tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                cableBottom.Image = tmpImage;
            }
            // With a protector the bottom cable is offset by 40 instead of 1, so it ends 39 pixels
            // further right. Example: Width 800, image width 60, X 120 gives 800 - (60 + 80) = 660
            // with a protector, against 800 - (60 + 119) = 621 without.
            if (HasLP2N(0))
            {
                cableBottom.Location = new Point(Width - (cableBottom.Width + CABLE_A_BOTTOM_LOCATION_IH2NW.X - 40), CABLE_A_BOTTOM_LOCATION_IH2NW.Y);
            }
            else
            {
                cableBottom.Location = new Point(Width - (cableBottom.Width + CABLE_A_BOTTOM_LOCATION_IH2NW.X - 1), CABLE_A_BOTTOM_LOCATION_IH2NW.Y);
            }
            // Run A's top and bottom are recorded in m_pictures, while B's and C's tops and
            // bottoms are recorded in m_pictures2N.
            m_pictures.Add(cableTop);
            Controls.Add(cableTop);
            m_pictures.Add(cableBottom);
            Controls.Add(cableBottom);
            // Raising the bottom piece after it joins Controls puts it above the top cable where
            // the two overlap.
            cableBottom.BringToFront();

            #region Cable 2B
            // Run B is drawn in MIMO mode or when Antennas2N holds a non-null second entry. The
            // Length test comes first, so index 1 is only read when it exists.
            if ((MIMO) || ((((Antennas2N.Length >= 2) && (Antennas2N[1] != null)))))
            {
                #region LP B
                var cableTopB = new PictureBox();
                cableTopB.Name = "CableBTop";
                cableTopB.SizeMode = PictureBoxSizeMode.AutoSize;
                cableTopB.TabStop = false;
                cableTopB.Click += OnChangeExtensionCable2B;
                PictureBox cableBottomB;
                // For B, the MIMO check reads port 1 of antenna 0. The non-MIMO check reads
                // InputConnection of antenna 1, not InputPort as run A did.
                if (((MIMO && m_siteAntennas2N[0].InputPorts[1].connection.Valid) || (!MIMO && m_siteAntennas2N[1].InputConnection.Valid)) && valid)
                {
                    var tmpImage = Resources.CableBTopIH2NW;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableTopB.Image = tmpImage;
                }
                else
                {
                    // Clearing the flag here also marks run C and the closing middle pieces
                    // invalid, even when run A passed.
                    valid = false;
                    var tmpImage = Resources.CableBTopIH2NWInvalid;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableTopB.Image = tmpImage;
                }
                // Same right-edge placement as A's top cable, using the B anchor.
                cableTopB.Location = new Point(Width - (cableTopB.Width + CABLE_B_TOP_LOCATION.X - 2), CABLE_B_TOP_LOCATION.Y);
                cableBottomB = new PictureBox();
                cableBottomB.Name = "CableBBottom";
                cableBottomB.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBottomB.TabStop = false;
                cableBottomB.BringToFront();
                cableBottomB.Click += OnChangeConversionCable2B;
                // Reads the flag after B's own check, so this half is invalid if either A or B
                // failed.
                if (valid)
                {
                    Image tmpImage = Resources.HalfCableLeft;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableBottomB.Image = tmpImage;
                }
                else
                {
                    Image tmpImage = Resources.HalfCableLeftInvalid;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableBottomB.Image = tmpImage;
                }
                // Protector presence is always tested on entry 0, for runs B and C as well as A.
                if (HasLP2N(0))
                {
                    cableBottomB.Location = new Point(Width - (cableBottomB.Width + CABLE_B_BOTTOM_LOCATION_IH2NW.X - 40), CABLE_B_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableBottomB.Location = new Point(Width - (cableBottomB.Width + CABLE_B_BOTTOM_LOCATION_IH2NW.X - 1), CABLE_B_BOTTOM_LOCATION_IH2NW.Y);
                }
                // Both B halves are added to Controls only after their locations are set.
                m_pictures2N.Add(cableTopB);
                m_pictures2N.Add(cableBottomB);
                Controls.Add(cableTopB);
                Controls.Add(cableBottomB);
                // With protectors, run B gets its plug and middle extension here. Without them,
                // its middle is drawn near the end, based on the conversion-cable entries.
                if (HasLP2N(0))
                {
                    #region Lighteing B
                    var lightingProtectorB2 = new PictureBox();
                    lightingProtectorB2.SizeMode = PictureBoxSizeMode.AutoSize;
                    // The plug uses the same image whatever the validity flag says.
                    lightingProtectorB2.Image = (Image)Resources.LP_Plug_Horizontal;
                    // There is no -2 adjustment here, so the plug's right edge sits exactly at
                    // Width - X.
                    lightingProtectorB2.Location = new Point(Width - (lightingProtectorB2.Width + LIGHTNING_LOCATION_B1_IH2NW.X), LIGHTNING_LOCATION_B1_IH2NW.Y);
                    lightingProtectorB2.Name = "LightningProtectorB2";
                    lightingProtectorB2.TabStop = false;
                    lightingProtectorB2.Click += OnChangeLightning2N;
                    // The image is read back from the control and flipped after Location was set.
                    // The flip keeps the width, so the position still holds.
                    var tmpImage = lightingProtectorB2.Image;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    lightingProtectorB2.Image = tmpImage;
                    m_pictures2N.Add(lightingProtectorB2);
                    Controls.Add(lightingProtectorB2);
                    lightingProtectorB2.BringToFront();
                    #endregion
                    #region Extension Cable B
                    var cableBMiddle = new PictureBox();
                    cableBMiddle.Name = "CableBMiddle";
                    cableBMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableBMiddle.TabStop = false;
                    cableBMiddle.Click += OnChangeExtensionCable2B;
                    // B's middle extension; at this point the flag combines A's and B's checks.
                    if (valid)
                    {
                        Image middleImage = Resources.FullCableMiddle;
                        middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableBMiddle.Image = middleImage;
                    }
                    else
                    {
                        Image middleImage = Resources.FullCableMiddleInvalid;
                        middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableBMiddle.Image = middleImage;
                    }
                    cableBMiddle.Location = new Point(Width - (cableBMiddle.Width + CABLE_B_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_B_MIDDLE_LOCATION_IH2NW.Y);
                    // This middle extension goes into m_pictures, unlike B's other pieces, which
                    // go into m_pictures2N.
                    m_pictures.Add(cableBMiddle);
                    Controls.Add(cableBMiddle);
                    // Sent to the back so the plug and half cables are drawn over it where they
                    // overlap.
                    cableBMiddle.SendToBack();
                    #endregion
                }
                #endregion LP B
            }
            #endregion Cable 2B

            #region Cable 2C
            // Run C follows run B's pattern with index 2: it is drawn in MIMO mode or when there
            // is a non-null third antenna entry, and the Length test guards the index.
            if ((MIMO) || ((((Antennas2N.Length >= 3) && (Antennas2N[2] != null)))))
            {
                #region LP C
                var cableTopC = new PictureBox();
                cableTopC.Name = "CableCTop";
                cableTopC.SizeMode = PictureBoxSizeMode.AutoSize;
                cableTopC.TabStop = false;
                cableTopC.Click += OnChangeExtensionCable2C;
                PictureBox cableBottomC;
                // The MIMO check reads port 2 of antenna 0; otherwise it reads antenna 2's
                // InputConnection.
                if (((MIMO && m_siteAntennas2N[0].InputPorts[2].connection.Valid) || (!MIMO && m_siteAntennas2N[2].InputConnection.Valid)) && valid)
                {
                    var tmpImage = Resources.CableCTopIH2NW;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableTopC.Image = tmpImage;
                }
                else
                {
                    // From here on every cable drawn is invalid, including run A's middle section
                    // below.
                    valid = false;
                    var tmpImage = Resources.CableCTopIH2NWInvalid;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableTopC.Image = tmpImage;
                }
                cableTopC.Location = new Point(Width - (cableTopC.Width + CABLE_C_TOP_LOCATION.X - 2), CABLE_C_TOP_LOCATION.Y);
                cableBottomC = new PictureBox();
                cableBottomC.Name = "CableCBottom";
                cableBottomC.SizeMode = PictureBoxSizeMode.AutoSize;
                cableBottomC.TabStop = false;
                cableBottomC.BringToFront();
                cableBottomC.Click += OnChangeConversionCable2C;
                if (valid)
                {
                    Image tmpImage = Resources.HalfCableLeft;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableBottomC.Image = tmpImage;
                }
                else
                {
                    Image tmpImage = Resources.HalfCableLeftInvalid;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableBottomC.Image = tmpImage;
                }
                // Same choice between an offset of 40 and of 1 as for runs A and B.
                if (HasLP2N(0))
                {
                    cableBottomC.Location = new Point(Width - (cableBottomC.Width + CABLE_C_BOTTOM_LOCATION_IH2NW.X - 40), CABLE_C_BOTTOM_LOCATION_IH2NW.Y);
                }
                else
                {
                    cableBottomC.Location = new Point(Width - (cableBottomC.Width + CABLE_C_BOTTOM_LOCATION_IH2NW.X - 1), CABLE_C_BOTTOM_LOCATION_IH2NW.Y);
                }
                m_pictures2N.Add(cableTopC);
                m_pictures2N.Add(cableBottomC);
                Controls.Add(cableTopC);
                Controls.Add(cableBottomC);
                // C's bottom half is raised above its top cable once both are in Controls.
                cableBottomC.BringToFront();
                // Plug and middle extension for C, drawn only when protectors are present.
                if (HasLP2N(0))
                {
                    #region LP top C
                    var lightingProtectorC2 = new PictureBox();
                    lightingProtectorC2.SizeMode = PictureBoxSizeMode.AutoSize;
                    lightingProtectorC2.Image = (Image)Resources.LP_Plug_Horizontal;
                    lightingProtectorC2.Location = new Point(Width - (lightingProtectorC2.Width + LIGHTNING_LOCATION_C1_IH2NW.X), LIGHTNING_LOCATION_C1_IH2NW.Y);
                    lightingProtectorC2.Name = "LightningProtectorC2";
                    lightingProtectorC2.TabStop = false;
                    lightingProtectorC2.Click += OnChangeLightning2N;
                    var tmpImage = lightingProtectorC2.Image;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    lightingProtectorC2.Image = tmpImage;
                    m_pictures2N.Add(lightingProtectorC2);
                    Controls.Add(lightingProtectorC2);
                    lightingProtectorC2.BringToFront();
                    #endregion
                    #region Extension Cable
                    var cableCMiddle = new PictureBox();
                    cableCMiddle.Name = "CableCMiddle";
                    cableCMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableCMiddle.TabStop = false;
                    cableCMiddle.Click += OnChangeExtensionCable2C;
                    // The flag at this point combines the checks of A, B and C.
                    if (valid)
                    {
                        Image middleImage = Resources.FullCableMiddle;
                        middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableCMiddle.Image = middleImage;
                    }
                    else
                    {
                        Image middleImage = Resources.FullCableMiddleInvalid;
                        middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableCMiddle.Image = middleImage;
                    }
                    cableCMiddle.Location = new Point(Width - (cableCMiddle.Width + CABLE_C_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_C_MIDDLE_LOCATION_IH2NW.Y);
                    m_pictures.Add(cableCMiddle);
                    Controls.Add(cableCMiddle);
                    // Kept behind the plug and the other C pieces.
                    cableCMiddle.SendToBack();
                    #endregion
                }
                #endregion LP C
            }
            #endregion Cable 2C

            #region Cable 2A
            // Run A's middle section is drawn last, so it uses the flag after all three checks.
            // With protectors it is a plug plus a full extension; otherwise the layout depends on
            // m_siteConCables2N.
            if (HasLP2N(0))
            {
                #region 2A lp
                var lightingProtectorA2 = new PictureBox();
                lightingProtectorA2.SizeMode = PictureBoxSizeMode.AutoSize;
                lightingProtectorA2.Image = (Image)Resources.LP_Plug_Horizontal;
                lightingProtectorA2.Location = new Point(Width - (lightingProtectorA2.Width + LIGHTNING_LOCATION_A1_IH2NW.X), LIGHTNING_LOCATION_A1_IH2NW.Y);
                lightingProtectorA2.Name = "LightningProtectorA2";
                lightingProtectorA2.TabStop = false;
                lightingProtectorA2.Click += OnChangeLightning2N;
                var tmpImage = lightingProtectorA2.Image;
                tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                lightingProtectorA2.Image = tmpImage;
                m_pictures2N.Add(lightingProtectorA2);
                Controls.Add(lightingProtectorA2);
                lightingProtectorA2.BringToFront();
                #endregion
                #region Extension Cable A
                var cableAMiddle = new PictureBox();
                cableAMiddle.Name = "CableAMiddle";
                cableAMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                cableAMiddle.TabStop = false;
                cableAMiddle.SendToBack();
                cableAMiddle.Click += OnChangeExtensionCable2A;
                if (valid)
                {
                    Image middleImage = Resources.FullCableMiddle;
                    middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableAMiddle.Image = middleImage;
                }
                else
                {
                    Image middleImage = Resources.FullCableMiddleInvalid;
                    middleImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableAMiddle.Image = middleImage;
                }
                // The middle cable's right edge sits at Width - X + 2, the same rule as the top
                // cables.
                cableAMiddle.Location = new Point(Width - (cableAMiddle.Width + CABLE_A_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_A_MIDDLE_LOCATION_IH2NW.Y);
                m_pictures.Add(cableAMiddle);
                Controls.Add(cableAMiddle);
                cableAMiddle.SendToBack();
                #endregion
            }
            else
            {
                // No conversion cable for A means an empty array or a null first entry. The Length
                // test runs first, so index 0 is only read when it exists.
                if ((m_siteConCables2N.Length == 0) || (m_siteConCables2N[0] == null))
                {
                    // One full middle cable spans the gap. The control is named CableAMiddle and
                    // sends clicks to A's extension handler.
                    var cableBMiddle = new PictureBox();
                    if (valid)
                    {
                        cableBMiddle.Image = (Image)Resources.FullCableMiddle;
                    }
                    else
                    {
                        cableBMiddle.Image = (Image)Resources.FullCableMiddleInvalid;
                    }
                    cableBMiddle.Name = "CableAMiddle";
                    cableBMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableBMiddle.TabStop = false;
                    cableBMiddle.Click += OnChangeExtensionCable2A;
                    // Location is computed from the unflipped image. The width AutoSize took from
                    // it stays correct after the flip, because a horizontal flip keeps the size.
                    cableBMiddle.Location = new Point(Width - (cableBMiddle.Width + CABLE_A_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_A_MIDDLE_LOCATION_IH2NW.Y);
                    // The flipped image is assigned back so the control shows the mirrored
                    // version.
                    var tmpImage = cableBMiddle.Image;
                    tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    cableBMiddle.Image = tmpImage;
                    m_pictures2N.Add(cableBMiddle);
                    Controls.Add(cableBMiddle);
                    cableBMiddle.SendToBack();
                }
                else
                {
                    // A conversion cable exists, so the middle is split in two. The right half
                    // opens the conversion-cable handler and the left half opens the extension
                    // handler.
                    var cableARight = new PictureBox();
                    cableARight.Name = "CableARight";
                    cableARight.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableARight.TabStop = false;
                    cableARight.Click += OnChangeConversionCable2A;
                    if (valid)
                    {
                        Image tmpImage = Resources.HalfNonLPConvRight;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableARight.Image = tmpImage;
                    }
                    else
                    {
                        Image tmpImage = Resources.HalfNonLPConvRightInvalid;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableARight.Image = tmpImage;
                    }
                    // Placed from A's no-protector right anchor with the usual +2 right-edge rule.
                    cableARight.Location = new Point(Width - (cableARight.Width + CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW.X - 2), CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW.Y);
                    m_pictures2N.Add(cableARight);
                    Controls.Add(cableARight);
                    var cableALeft = new PictureBox();
                    cableALeft.Name = "cableALeft";
                    cableALeft.SizeMode = PictureBoxSizeMode.AutoSize;
                    cableALeft.TabStop = false;
                    cableALeft.Click += OnChangeExtensionCable2A;
                    if (valid)
                    {
                        Image tmpImage = Resources.HalfCableLeft;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableALeft.Image = tmpImage;
                    }
                    else
                    {
                        Image tmpImage = Resources.HalfCableLeftInvalid;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableALeft.Image = tmpImage;
                    }
                    // The left half has its own anchor and is raised above the right half where
                    // they meet.
                    cableALeft.Location = new Point(Width - (cableALeft.Width + CABLE_A_LEFT_LOCATION_IH2NW.X - 2), CABLE_A_LEFT_LOCATION_IH2NW.Y);
                    m_pictures2N.Add(cableALeft);
                    Controls.Add(cableALeft);
                    cableALeft.BringToFront();
                }
                // This B test reads the first antenna's description for "MIMO" rather than calling
                // HasMIMO2N. Reaching it without an exception therefore requires Antennas2N[0] and
                // its Details to be non-null. Contains is case-sensitive here.
                if ((Antennas2N[0].Details.Description.Contains("MIMO")) || ((((Antennas2N.Length >= 2) && (Antennas2N[1] != null)))))
                {
                    // Length <= 1 means there is no slot for B's conversion cable, and a null
                    // entry means none is set. Either way a full middle cable is drawn.
                    if ((m_siteConCables2N.Length <= 1) || (m_siteConCables2N[1] == null))
                    {
                        var cableCMiddle = new PictureBox();
                        if (valid)
                        {
                            cableCMiddle.Image = (Image)Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableCMiddle.Image = (Image)Resources.FullCableMiddleInvalid;
                        }
                        cableCMiddle.Name = "CableBMiddle";
                        cableCMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCMiddle.TabStop = false;
                        cableCMiddle.Click += OnChangeExtensionCable2B;
                        cableCMiddle.Location = new Point(Width - (cableCMiddle.Width + CABLE_B_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_B_MIDDLE_LOCATION_IH2NW.Y);
                        var tmpImage = cableCMiddle.Image;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableCMiddle.Image = tmpImage;
                        m_pictures2N.Add(cableCMiddle);
                        Controls.Add(cableCMiddle);
                    }
                    else
                    {
                        // With a conversion cable on B, the middle is split like run A's: a right
                        // conversion half and a left extension half.
                        var cableBRight = new PictureBox();
                        cableBRight.Name = "CableBRight";
                        cableBRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBRight.TabStop = false;
                        cableBRight.Click += OnChangeConversionCable2B;
                        if (valid)
                        {
                            Image tmpImage = Resources.HalfNonLPConvRight;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableBRight.Image = tmpImage;
                        }
                        else
                        {
                            Image tmpImage = Resources.HalfNonLPConvRightInvalid;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableBRight.Image = tmpImage;
                        }
                        cableBRight.Location = new Point(Width - (cableBRight.Width + CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW.X - 2), CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW.Y);
                        m_pictures2N.Add(cableBRight);
                        Controls.Add(cableBRight);
                        var cableBLeft = new PictureBox();
                        cableBLeft.Name = "CableBLeft";
                        cableBLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableBLeft.TabStop = false;
                        cableBLeft.Click += OnChangeExtensionCable2B;
                        if (valid)
                        {
                            Image tmpImage = Resources.HalfCableLeft;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableBLeft.Image = tmpImage;
                        }
                        else
                        {
                            Image tmpImage = Resources.HalfCableLeftInvalid;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableBLeft.Image = tmpImage;
                        }
                        cableBLeft.Location = new Point(Width - (cableBLeft.Width + CABLE_B_LEFT_LOCATION_IH2NW.X - 2), CABLE_B_LEFT_LOCATION_IH2NW.Y);
                        m_pictures2N.Add(cableBLeft);
                        Controls.Add(cableBLeft);
                        cableBLeft.BringToFront();
                    }
                }
                // Same test for C, using the third antenna entry.
                if ((Antennas2N[0].Details.Description.Contains("MIMO")) || ((((Antennas2N.Length >= 3) && (Antennas2N[2] != null)))))
                {
                    // No slot at index 2, or a null entry there, gives a full C middle cable.
                    if ((m_siteConCables2N.Length <= 2) || (m_siteConCables2N[2] == null))
                    {
                        var cableDMiddle = new PictureBox();
                        if (valid)
                        {
                            cableDMiddle.Image = (Image)Resources.FullCableMiddle;
                        }
                        else
                        {
                            cableDMiddle.Image = (Image)Resources.FullCableMiddleInvalid;
                        }
                        cableDMiddle.Name = "CableCMiddle";
                        cableDMiddle.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableDMiddle.TabStop = false;
                        cableDMiddle.Click += OnChangeExtensionCable2C;
                        cableDMiddle.Location = new Point(Width - (cableDMiddle.Width + CABLE_C_MIDDLE_LOCATION_IH2NW.X - 2), CABLE_C_MIDDLE_LOCATION_IH2NW.Y);
                        var tmpImage = cableDMiddle.Image;
                        tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                        cableDMiddle.Image = tmpImage;
                        m_pictures2N.Add(cableDMiddle);
                        Controls.Add(cableDMiddle);
                        cableDMiddle.SendToBack();
                    }
                    else
                    {
                        // A conversion cable on C gives a right conversion half and a left
                        // extension half.
                        var cableCRight = new PictureBox();
                        cableCRight.Name = "CableCRight";
                        cableCRight.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCRight.TabStop = false;
                        cableCRight.Click += OnChangeConversionCable2C;
                        if (valid)
                        {
                            Image tmpImage = Resources.HalfNonLPConvRight;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableCRight.Image = tmpImage;
                        }
                        else
                        {
                            Image tmpImage = Resources.HalfNonLPConvRightInvalid;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableCRight.Image = tmpImage;
                        }
                        cableCRight.Location = new Point(Width - (cableCRight.Width + CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW.X - 2), CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW.Y);
                        m_pictures2N.Add(cableCRight);
                        Controls.Add(cableCRight);
                        var cableCLeft = new PictureBox();
                        cableCLeft.Name = "CableCLeft";
                        cableCLeft.SizeMode = PictureBoxSizeMode.AutoSize;
                        cableCLeft.TabStop = false;
                        cableCLeft.Click += OnChangeExtensionCable2C;
                        if (valid)
                        {
                            Image tmpImage = Resources.HalfCableLeft;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableCLeft.Image = tmpImage;
                        }
                        else
                        {
                            Image tmpImage = Resources.HalfCableLeftInvalid;
                            tmpImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
                            cableCLeft.Image = tmpImage;
                        }
                        cableCLeft.Location = new Point(Width - (cableCLeft.Width + CABLE_C_LEFT_LOCATION_IH2NW.X - 2), CABLE_C_LEFT_LOCATION_IH2NW.Y);
                        m_pictures2N.Add(cableCLeft);
                        Controls.Add(cableCLeft);
                        cableCLeft.BringToFront();
                    }
                }
            }
            #endregion
            // The warning appears only after every piece is on the form, and only once, however
            // many runs failed.
            if (!valid)
            {
                // MessageBox.Show is modal, so the method returns only after the user closes the
                // box.
                MessageBox.Show(PWDStringTable.SitePropDlg_InvalidConn, PWDStringTable.SitePropDlg_InvalidConnCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
