/*
 * Builds and refreshes the site properties dialog for one radio. It draws clickable picture boxes
 * for each antenna side's cabling, switches the layout between one and two antenna sides, and
 * fills the part-number buttons and the loss or gain labels for cables, lightning protectors,
 * splitters and antennas. RefreshDialog refreshes one side: it calls SaveConnectionParts before
 * the drawing and row methods, which read the m_site* arrays. Radios whose Family is exactly
 * "RLX2-IHNF" take a separate path that walks every output and maps indices 0 to 2 onto their own
 * controls. Side 0 is drawn at fixed left-hand points and any other side is mirrored onto the
 * right edge, with pictures tracked per side in m_pictures so HideSecond can remove them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BelveVik.WirelessDesigner.Common;
using CyteNix.Utilities;


namespace BelveVik.WirelessDesigner
{
	public partial class SitePropertiesDlg : Form
	{
        #region Implement Graphic and Formatting Interface and drawing methods.
        #region Graphics
        /// <summary>
        /// Adds the conversion cable, lightning protector jack, casement and extension cable
        /// pictures for one side. A cable picture appears only when it is requested or when it is
        /// invalid, so an invalid cable is always shown with its invalid image. The jack and
        /// casement are always added. Side 0 uses the fixed *_LOCATION points. Any other index
        /// mirrors each point to the right edge as Width - pictureWidth - X - 6 and flips the
        /// image; for example, a form 800 wide, a 40-wide picture and X = 20 give 800 - 40 - 20 - 6
        /// = 734.
        /// </summary>
        private void DrawConvLpExt(int index, bool draw1, bool conValid, bool draw2, bool extValid)
        {
            bool isOne = index == 0; // For verification and use by other method for drawing the connections. 
            if (draw1 || !conValid) // For drawing selectiblity on the pictures. 
            {
                PictureBox conPicture = new PictureBox();
                conPicture.Name = "ConversionCable";
                conPicture.SizeMode = PictureBoxSizeMode.AutoSize;
                conPicture.TabStop = false; // Remove from tab order
                if (conValid) 
                {
                    conPicture.Image = Properties.Resources.Cable1;
                }
                else
                {
                    conPicture.Image = Properties.Resources.InvalidCable1;
                }
                if (isOne)
                {
                    conPicture.Location = CON_LOCATION;
                    conPicture.Click += new EventHandler(this.OnChangeConversionCable1);
                }
                else
                {
                    // AutoSize has already sized the box to the image set above, so Width here is
                    // the image width used in the mirror calculation; the image must be assigned
                    // before this line.
                    conPicture.Location = new Point(this.Width - conPicture.Width - CON_LOCATION.X - 6, CON_LOCATION.Y);
                    conPicture.Click += new EventHandler(this.OnChangeConversionCable2);
                    Image image = conPicture.Image;
                    image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    conPicture.Image = image;
                }
                // Each picture is recorded per side as well as added to Controls, because
                // HideSecond removes from the form only the pictures listed in m_pictures[1].
                m_pictures[index].Add(conPicture);
                Controls.Add(conPicture);
            }
            // The jack has no validity flag and is always drawn with the same image.
            PictureBox lpPicture = new PictureBox();
            lpPicture.Image = Properties.Resources.LP_Jack;
            lpPicture.Name = "LightningProtector";
            lpPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            lpPicture.TabStop = false; // Remove from tab order
            m_pictures[index].Add(lpPicture);
            Controls.Add(lpPicture);
            // Always draw the casement. 
            PictureBox casePic = new PictureBox();
            casePic.Image = Properties.Resources.Casement;
            casePic.Name = "Casement";
            casePic.SizeMode = PictureBoxSizeMode.AutoSize;
            casePic.TabStop = false; // Remove from tab order
            m_pictures[index].Add(casePic);
            Controls.Add(casePic);

            // Only the jack gets a click handler; the casement is positioned but registers no
            // handler here.
            if (isOne)
            {
                lpPicture.Location = LIGHTNING_LOCATION;
                lpPicture.Click += new EventHandler(this.OnChangeLightning1);
                casePic.Location = CASEMENT_LOCATION;
            }
            else
            {
                lpPicture.Location = new Point(this.Width - lpPicture.Width - LIGHTNING_LOCATION.X - 6, LIGHTNING_LOCATION.Y);
                lpPicture.Click += new EventHandler(this.OnChangeLightning2);
                Image image = lpPicture.Image;
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                lpPicture.Image = image;
                casePic.Location = new Point(this.Width - casePic.Width - CASEMENT_LOCATION.X - 6, CASEMENT_LOCATION.Y);
            }

            // The extension cable follows the same rule as the conversion cable: it is drawn when
            // draw2 is set or when extValid is false.
            if (draw2 || !extValid)
            {
                PictureBox extPicture = new PictureBox();
                extPicture.Name = "ExtensionCable";
                extPicture.SizeMode = PictureBoxSizeMode.AutoSize;
                extPicture.TabStop = false; // Remove from tab order
                if (extValid)
                {
                    extPicture.Image = Properties.Resources.Cable2;
                }
                else
                {
                    extPicture.Image = Properties.Resources.InvalidCable2;
                }
                if (isOne)
                {
                    extPicture.Location = EXT_LOCATION;
                    extPicture.Click += new EventHandler(this.OnChangeExtensionCable1);
                }
                else
                {
                    extPicture.Location = new Point(this.Width - extPicture.Width - EXT_LOCATION.X - 6, EXT_LOCATION.Y);
                    extPicture.Click += new EventHandler(this.OnChangeExtensionCable2);
                    Image image = extPicture.Image;
                    image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                    extPicture.Image = image;
                }
                m_pictures[index].Add(extPicture);
                Controls.Add(extPicture);
            }
        }
        /// <summary>
        /// Adds the adapter cable and lightning protector plug pictures for one side. Location and
        /// image are both chosen from valid and the Length of m_siteExtCables[index]. If valid and
        /// Length is 0, it uses ADAPTER_LP_LOCATION with ZL_Cable. If valid and Length is above 0,
        /// it uses EXT_LOCATION with LPLoneExtCable. Every other case, including valid being false
        /// or a negative Length, uses EXT_LP_LOCATION with the invalid image.
        /// </summary>
        private void DrawAdapterLp(int index, bool valid)
        {
            bool isOne = index == 0; // For verification and use by other method for drawing the connections. 
            PictureBox adapPicture = new PictureBox();
            adapPicture.Name = "ZLCable";
            adapPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            adapPicture.TabStop = false; // Remove from tab order
            // Side 0 wires its click handlers here and side 1 wires its own inside the mirror
            // block below, so each picture gets one handler.
            if (isOne)
                adapPicture.Click += new EventHandler(this.OnChangeExtensionCable1);
            // These location branches and the image branches below test the same conditions and
            // must stay in step, so that each location matches its image.
            if (valid && m_siteExtCables[index].Length == 0)
            {
                adapPicture.Location = ADAPTER_LP_LOCATION;
            }
            else if (valid && m_siteExtCables[index].Length > 0)
            {
                adapPicture.Location = EXT_LOCATION;
            }
            else
            {
                adapPicture.Location = EXT_LP_LOCATION;
            }
            if (valid && m_siteExtCables[index].Length == 0) // Standard
            {
                adapPicture.Image = Properties.Resources.ZL_Cable;
            }
            else if (valid && m_siteExtCables[index].Length > 0) // Extended - Valid.
            {
                adapPicture.Image = Properties.Resources.LPLoneExtCable;
            }
            else // Extended - Invalid.
            {
                adapPicture.Image = Properties.Resources.InvalidLPLoneExtCable;
            }

            PictureBox lpPicture = new PictureBox();
            lpPicture.Name = "LightningProtector";
            lpPicture.SizeMode = PictureBoxSizeMode.AutoSize;
            lpPicture.TabStop = false; // Remove from tab order
            lpPicture.Location = LP_PLUG_LOCATION; 
            lpPicture.Image = Properties.Resources.LP_Plug;
            if (isOne)
                lpPicture.Click += new EventHandler(this.OnChangeLightning1);
            if (!isOne)
            {
                // The mirror starts from whichever of the three left-hand points was picked above,
                // so the location must be assigned first. The image is already set, so Width is
                // the image width, and a horizontal flip does not change it.
                adapPicture.Location = new Point(this.Width - adapPicture.Width - adapPicture.Location.X - 6, adapPicture.Location.Y);
                adapPicture.Click += new EventHandler(this.OnChangeExtensionCable2);
                Image image = adapPicture.Image;
                image.RotateFlip(RotateFlipType.RotateNoneFlipX);
                adapPicture.Image = image;
                lpPicture.Location = new Point(this.Width - lpPicture.Width - LP_PLUG_LOCATION.X - 6, LP_PLUG_LOCATION.Y);
                lpPicture.Click += new EventHandler(this.OnChangeLightning2);
            }
            m_pictures[index].Add(adapPicture);
            m_pictures[index].Add(lpPicture);
            // The plug is added before the adapter, so it sits above the adapter in z-order
            // wherever the two pictures overlap.
            this.Controls.Add(lpPicture);
            this.Controls.Add(adapPicture);
         }
        #endregion
        #region Transmission Layout
        /// <summary>
        /// Toggles the second antenna output. With exactly one radio connection, it builds a new
        /// antenna chain on radio output 1, grows both distance arrays and rebuilds the dialog.
        /// With any other count, it detaches output 1, shrinks the arrays and rebuilds. Adding
        /// stops without any change when the radio has fewer than two outputs.
        /// </summary>
        private void AddRemoveAntenna()
        {
            if (m_radioConns.Length == 1) // If there is one antenna...
            {
                // If we don't have enough out for another antenna, leave.
                if (m_siteRadio.NumOutputs < 2)
                    return;
                // Extend is given the first side's distance, and m_distanceVals[1] is read right
                // after, so both arrays must hold two entries once these calls return; the
                // original and current distances are changed together so they keep the same
                // length.
                m_originalDistances = m_originalDistances.Extend<double>(1, m_originalDistances[0]);
                m_distanceVals = m_distanceVals.Extend<double>(1, m_distanceVals[0]);
                Connection conn;
                PassiveComponent newAntenna; // Need an antenna possibility
                PhysicalValue convLength = m_docRef.DefaultConversionLength;
                // A direct antenna is chosen when the new distance is zero or below, or when it is
                // 5 or less and the radio part number contains either listed string. For example,
                // distance 3 with "RLXIC" in the part number gives a direct antenna, while
                // distance 3 on other radios, or distance 6 on any radio, gives the cabled
                // default.
                if (((m_distanceVals[1] <= 0.0) || (m_distanceVals[1] <= 5 && (m_siteRadio.Details.PartNumber.Contains("RLXIC") ||
                     m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))))) // Special case for direct antennas. 
                         {
                    newAntenna = new PassiveComponent((PassivePart)m_docRef.DefaultDirectAntenna);
                    // The zero length is for this antenna's conversion cable (connB below) alone;
                    // the document's default stays.
                    convLength = new PhysicalValue(0.0, PhysicalValue.FEET); // No discrepency allowed  
                }
                else
                {
                    newAntenna = new PassiveComponent((PassivePart)m_docRef.DefaultCabledAntenna);
                }
                newAntenna.Type = HardwareComponent.ANTENNA;
                // connA always ends at the new antenna. Its updates stay suspended while its
                // units, length, type and cable count are set, and each branch below calls
                // ResumeUpdates on it.
                Connection connA = new Connection(m_docRef);
                connA.SuspendUpdates();
                connA.LengthUnits = m_docRef.Units.unit;
                connA.Length = new PhysicalValue(m_distanceVals[1], m_units);
                newAntenna.JoinInput(connA);
                // A second lightning protector is added only when side 0 has one. The chain then
                // runs radio, connB conversion cable, protector, connA extension cable, antenna,
                // with each connection limited to one cable.
                if (m_siteLPs[0] != null) // We have to attach a LP. 
                {
                    PassiveComponent newLP = new PassiveComponent((PassivePart)m_docRef.DefaultLightningProtector);
                    newLP.Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    connA.Type = HardwareComponent.EXTENSION_CABLE;
                    connA.DesiredMaxCableCount = 1;
                    connA.ResumeUpdates();
                    newLP.JoinOutput(0, connA);
                    Connection connB = new Connection(m_docRef);
                    connB.Type = HardwareComponent.CONVERSION_CABLE;
                    connB.LengthUnits = m_docRef.Units.unit;
                    connB.SuspendUpdates();
                    connB.Length = convLength;
                    connB.DesiredMaxCableCount = 1;
                    connB.ResumeUpdates();
                    newLP.JoinInput(connB);
                    // The cable nearest the radio is the one joined to radio output 1 below.
                    conn = connB;
                    m_lightning2.Text = newLP.Details.PartNumber;
                }
                else
                {
                    // Without a protector, a single connection runs straight from radio to
                    // antenna, typed as combined extension and conversion cables and allowed up to
                    // two cables.
                    conn = connA;
                    conn.Type = HardwareComponent.EXT_CON_CABLES;
                    conn.DesiredMaxCableCount = 2;
                    conn.ResumeUpdates();
                }
                m_siteRadio.JoinOutput(1, conn);
                InitConfiguration(); // Perform a complete refresh for raw array operations above.
            }
            else
            {
                m_siteRadio.DetachOutput(1);
                m_originalDistances = m_originalDistances.Shrink(1);
                m_distanceVals = m_distanceVals.Shrink(1);
                InitConfiguration(); // Actually work changes here.  
            }
        }
        /// <summary>
        /// Collapses the dialog to one side when there is one antenna, or when the radio Type
        /// contains "IHN" or "ICN" whatever the antenna count; otherwise it shows the second side.
        /// </summary>
        private void AdjustDialog(int numAntennas)
        {
            if (numAntennas == 1 || this.SiteRadio.Type.Contains("IHN") || 
                this.SiteRadio.Type.Contains("ICN"))
            {
                HideSecond();
            }
            else
            {
                ShowSecond();
            }
        }
        /// <summary>
        /// Widens the form to TWO_ANT_WIDTH and makes the second-side controls and the antenna
        /// toggle visible; this method creates no pictures.
        /// </summary>
        private void ShowSecond()
        {
            Width = TWO_ANT_WIDTH;
            m_2EIRPBox.Show();
            m_parts2Panel.Show();
            m_antennaPictureBox2.Show();
            m_tabControl2.Show();
            m_mainLabel2.Show();
            m_header1.Show();
            m_header2.Show();
            m_header2.Show();
            m_ant2Label.Show();
            m_antenna2.Show();
            m_antennaGain2.Show();
            m_ext2Label.Show();
            m_extensionCable2.Show();
            m_extensionLoss2.Show();
            m_lp2Label.Show();
            m_lightning2.Show();
            m_LPLoss2.Show();
            m_con2Label.Show();
            m_conversionCable2.Show();
            m_conversionLoss2.Show();
            m_distanceLabel2.Show();
            m_distance2.Show();
            m_toggleAnt.Show(); // Make visable...
        }
        /// <summary>
        /// Removes side 1's pictures from the form and empties their list before narrowing to
        /// ONE_ANT_WIDTH and hiding the second-side controls. The guard skips the picture step when
        /// m_pictures is null or holds only one side, so this can run before any pictures exist.
        /// </summary>
        private void HideSecond()
        {
            if (m_pictures != null && m_pictures.Length > 1)
            {
                foreach (Control control in m_pictures[1])
                {
                    Controls.Remove(control);
                }
                m_pictures[1].Clear();
            }
            this.Width = ONE_ANT_WIDTH;
            m_2EIRPBox.Hide();
            m_parts2Panel.Hide();
            m_antennaPictureBox2.Hide();
            m_tabControl2.Hide();
            m_mainLabel2.Hide();
            m_header1.Hide();
            m_header2.Hide();
            m_header2.Hide();
            m_ant2Label.Hide();
            m_antenna2.Hide();
            m_antennaGain2.Hide();
            m_ext2Label.Hide();
            m_extensionCable2.Hide();
            m_extensionLoss2.Hide();
            m_lp2Label.Hide();
            m_lightning2.Hide();
            m_LPLoss2.Hide();
            m_con2Label.Hide();
            m_conversionCable2.Hide();
            m_conversionLoss2.Hide();
            m_distanceLabel2.Hide();
            m_distance2.Hide();
            m_toggleAnt.Hide(); // Make visable...
        }
        #endregion

        /// <summary>
        /// For the exact family "RLX2-IHNF", control goes to RefreshIHNDialog, which ignores index
        /// and refreshes all outputs. Otherwise, the splitter cable and splitter antenna rows are
        /// refreshed only when there is a splitter. RefreshSplitterRow always runs and shows None
        /// itself when no splitter part is set.
        /// </summary>
        private void RefreshDialog(int index)
        {
            if (this.SiteRadio.Family == "RLX2-IHNF") 
            {
                RefreshIHNDialog();
            }
            else
            {
                SaveConnectionParts(index)  ;
                DrawConfig(index);
                RefreshConvCableRow(index);
                RefreshLPRow(index);
                RefreshExtCableRow(index);
                if (this.HasSplitter())
                {
                    RefreshExtSplitterCablesRow();
                    RefreshSplitterAntennas();
                }
                RefreshSplitterRow();
                RefreshNControls();
                RefreshAntennaRow(index);
                RefreshGain(index);
            }
        }

        /// <summary>
        /// Refreshes every output of an "RLX2-IHNF" radio. GetRadioConnections runs first. Antenna
        /// rows and gains then run once per output from AntOutCount, and the cable and protector
        /// rows run once per entry of their own arrays, so those arrays may differ in length.
        /// Distances and drawings run only for the sides in use.
        /// </summary>
        private void RefreshIHNDialog()
        {
            GetRadioConnections(); // Extra Information we need for this situation. 
            int numAnts = this.AntOutCount();
            for (int i = 0; i < numAnts; i++)
            {
                SaveConnectionParts(i);
                RefreshAntennaRow(i);
                RefreshGain(i);
            }
            for (int i = 0; i < m_siteConCables.Length; i++)
            {
                RefreshConvCableRow(i);
            }
            for (int i = 0; i < m_siteLPs.Length; i++)
            {
                RefreshLPRow(i);
            }
            for (int i = 0; i < m_siteExtCables.Length; i++)
            {
                RefreshExtCableRow(i);
            }
            for (int i = 0; i < this.numSidesUsed(); i++)
            {
                RefreshDistanceToAntenna(i);
                DrawConfig(i);
            }
            if (this.HasSplitter())
            {
                RefreshExtSplitterCablesRow();
            }
            RefreshSplitterRow();
            RefreshNControls();
        }

        /// <summary>
        /// Shows the stored distance for a side and sets its apply button. For "RLX2-IHNF" radios,
        /// side is forced to 0 and the button is enabled only when two non-null entries of
        /// m_siteExtCables differ in Length; for example, lengths 10, 10 and 25 differ at pair (0,
        /// 2). For other families, invalidConfig stays false, so the button is disabled.
        /// </summary>
        public void RefreshDistanceToAntenna(int side) 
        {
            bool invalidConfig = false;
            if (this.SiteRadio.Family == "RLX2-IHNF")
            {
                side = 0; // We don't want to populate more than the one side. (for reference purposes) 
                if (m_siteExtCables != null)
                {
                    for (int i = 0; i < m_siteExtCables.Length; i++) 
                    {
                        for (int j = 0; j < m_siteExtCables.Length; j++)
                        {
                            if (m_siteExtCables[i] != null && m_siteExtCables[j] != null && m_siteExtCables[i].Length != m_siteExtCables[j].Length)  
                            {
                                   invalidConfig = true; 
                            }
                        }
                    }
                }
            }
            System.Windows.Forms.TextBox distBox = side == 0 ? m_distance : m_distance2;
            System.Windows.Forms.Button  btnBox  = side == 0 ? m_applyDistance1 : m_applyDistance2;
            // When no distance is stored for that side, the text box keeps its previous text.
            if (m_distanceVals.Length > side)
            {
                distBox.Text = m_distanceVals[side].ToString();
            }
            btnBox.Enabled = invalidConfig;
        }
        /// <summary>
        /// Shows the radio image, found by the resource name in SiteRadio.Image, along with the
        /// part number and band list, then always refreshes the power list. Bands are added in band
        /// order, so CurrentBandSetting is used directly as the list index. For example, Low 100
        /// and High 200 appear as "100 - 200 MHz".
        /// </summary>
        public void RefreshRadioFreqPower()
        {
            m_frequencies.Items.Clear();
            if (m_siteRadio != null)
            {
                m_radioImage.Image = (Image)Properties.Resources.ResourceManager.GetObject(SiteRadio.Image);
                m_radio.Text = m_siteRadio.Details.PartNumber;
                // Red text flags a part whose Utility is zero or below; the part buttons below use
                // the same test.
                if (m_siteRadio.Details.Utility <= 0)
                    m_radio.ForeColor = Color.Red;
                else
                    m_radio.ForeColor = Color.Black;
                Radio radioDetails = SiteRadio;
                for (int i = 0; i < radioDetails.NumBands(); i++)
                {
                    Band aBand = radioDetails.GetBand(i);
                    m_frequencies.Items.Add(aBand.frequencyRange.Low + " - " + aBand.frequencyRange.High + " MHz");
                }
                m_frequencies.SelectedIndex = m_siteRadio.CurrentBandSetting;
            }
            else
            {
                m_radioImage.Image = (Image)Properties.Resources.NoRadio;
                m_radio.Text = PWDStringTable.None;
                m_radio.ForeColor = Color.Black;
            }
            RefreshPowerLevels();
        }

        /// <summary>
        /// Fills the power list with one dBm string per level, in level order, so the list index
        /// equals the level number. A current level of -1, or one above the top index, is reset to
        /// the highest level in both the list and the radio. For example, with 4 levels and a
        /// current level of 7, index 3 is selected and written back. Other negative values go to
        /// SelectedIndex unchanged.
        /// </summary>
        public void RefreshPowerLevels()
        {
            m_radioPower.Items.Clear();
            for (int i = 0; i < m_siteRadio.NumTransmissionLevels; i++)
            {
                m_radioPower.Items.Add(GlobalFormater.Double2dBm(m_siteRadio.GetTranmitSignalChange(i)));
            }
            
            if (m_siteRadio.CurrentTransmissionLevel > m_siteRadio.NumTransmissionLevels - 1
                || m_siteRadio.CurrentTransmissionLevel == -1 )// Select the max power on no-setting
            {
                m_radioPower.SelectedIndex = m_siteRadio.NumTransmissionLevels - 1;
                m_siteRadio.CurrentTransmissionLevel = m_siteRadio.NumTransmissionLevels - 1;
            }
            else
            {
               m_radioPower.SelectedIndex = m_siteRadio.CurrentTransmissionLevel;
            }
        }

        /// <summary>
        /// Fills one conversion cable row. For "RLX2-IHNF" radios, indices 0, 1 and 2 map to their
        /// own button and label, and any other index keeps the side 0 defaults because the switch
        /// has no default case. For other families, index 0 is side 0 and any other index is side
        /// 1. The loss at Frequency.GetAverageFrequency() is shown negated with one decimal, so
        /// 2.34 becomes "-2.3dB".
        /// </summary>
        public void RefreshConvCableRow(int antIndex)
        {
            System.Windows.Forms.Button addConvCableButton = m_conversionCable; /* Default values */
            System.Windows.Forms.Label convCableLossLabel = m_conversionLoss;
            if (this.SiteRadio.Family == "RLX2-IHNF")
            {
                switch (antIndex)
                {
                    case 0: addConvCableButton = m_conversionCable; convCableLossLabel = m_conversionLoss; break; 
                    case 1: addConvCableButton = m_conversionCable1B; convCableLossLabel = m_conversionLoss1B; break;
                    case 2: addConvCableButton = m_conversionCable1C; convCableLossLabel = m_conversionLoss1C; break;  
                }
            }
            else
            {
                addConvCableButton = antIndex == 0 ? m_conversionCable : m_conversionCable2;
                convCableLossLabel = antIndex == 0 ? m_conversionLoss : m_conversionLoss2;
            }
            if (m_siteConCables[antIndex] != null)
            {
                addConvCableButton.Text = m_siteConCables[antIndex].PartNumber;
                convCableLossLabel.Text = "-" + m_siteConCables[antIndex].GetCableLoss(
                    Frequency.GetAverageFrequency(), false, 0.0).ToString("F1") + "dB";
                if (m_siteConCables[antIndex].Utility <= 0)
                    addConvCableButton.ForeColor = Color.Red;
                else 
                    addConvCableButton.ForeColor = Color.Black;
            }
            else  
            {
                addConvCableButton.Text = PWDStringTable.None;
                addConvCableButton.ForeColor = Color.Black;
                convCableLossLabel.Text = "0.0dB";
            }
        }

        /// <summary>
        /// Fills one lightning protector row using the same index mapping as the conversion cable
        /// row. The label shows GetGain at the current frequency with no sign added, unlike the
        /// cable rows that prefix "-", so the sign comes from the value itself.
        /// </summary>
        public void RefreshLPRow(int antIndex)
        {
            System.Windows.Forms.Button addLPButton = m_lightning; /* Default values */
            System.Windows.Forms.Label lpLossLabel = m_LPLoss;
            if (this.SiteRadio.Family == "RLX2-IHNF")
            {
                switch (antIndex)
                {
                    case 0: addLPButton = m_lightning; lpLossLabel = m_LPLoss; break; 
                    case 1: addLPButton = m_lightning1B; lpLossLabel = m_LPLoss1B; break;
                    case 2: addLPButton = m_lightning1C; lpLossLabel = m_LPLoss1C; break;  
                }
            }
            else
            {
                addLPButton = antIndex == 0 ? m_lightning : m_lightning2;
                lpLossLabel = antIndex == 0 ? m_LPLoss : m_LPLoss2;
            }
            if (m_siteLPs[antIndex] != null)
            {
                addLPButton.Text = m_siteLPs[antIndex].Details.PartNumber;
                lpLossLabel.Text = m_siteLPs[antIndex].Details.GetGain(this.Frequency).ToString("F1") + "dB";
                if (m_siteLPs[antIndex].Details.Utility <= 0)
                {
                    addLPButton.ForeColor = Color.Red;
                    this.Controls.SetChildIndex(addLPButton, 0); // Draw on top of picture box.
                }
                else
                    addLPButton.ForeColor = Color.Black;
            }
            else
            {
                addLPButton.Text = PWDStringTable.None;
                addLPButton.ForeColor = Color.Black;
                lpLossLabel.Text = "0.0dB";
            }
        }
        /// <summary>
        /// Uses the same index mapping and loss format as the conversion cable row. A red button is
        /// also moved to child index 0, the top of the z-order.
        /// </summary>
        public void RefreshExtCableRow(int antIndex)
        {
            System.Windows.Forms.Button addExtCableButton = m_extensionCable; /* Default values */
            System.Windows.Forms.Label extCableLossLabel = m_extensionLoss;
            if (this.SiteRadio.Family == "RLX2-IHNF")
            {
                switch (antIndex)
                {
                    case 0: addExtCableButton = m_extensionCable; extCableLossLabel = m_extensionLoss; break; 
                    case 1: addExtCableButton = m_extensionCable1B; extCableLossLabel = m_extensionLoss1B; break;
                    case 2: addExtCableButton = m_extensionCable1C; extCableLossLabel = m_extensionLoss1C; break;  
                }
            }
            else
            {
                addExtCableButton = antIndex == 0 ? m_extensionCable : m_extensionCable2;
                extCableLossLabel = antIndex == 0 ? m_extensionLoss : m_extensionLoss2;
            }
            if (m_siteExtCables[antIndex] != null)
            {
                addExtCableButton.Text = m_siteExtCables[antIndex].PartNumber;
                extCableLossLabel.Text = "-" + m_siteExtCables[antIndex].GetCableLoss(Frequency.GetAverageFrequency(), 
                    false, 0.0).ToString("F1") + "dB";
                if (m_siteExtCables[antIndex].Utility <= 0)
                {
                    addExtCableButton.ForeColor = Color.Red;
                    this.Controls.SetChildIndex(addExtCableButton, 0);
                }
                else  
                    addExtCableButton.ForeColor = Color.Black;
            }
            else
            {
                addExtCableButton.Text = PWDStringTable.None;
                addExtCableButton.ForeColor = Color.Black;
                extCableLossLabel.Text = "0.0dB";
            }            
        }
        /// <summary>
        /// Fills the splitter extension cable rows when m_siteExtSprCables is set. Indices 0 and 1
        /// have their own controls and every index from 2 up shares the third set, so with more
        /// than three entries the last one processed is what remains shown.
        /// </summary>
        public void RefreshExtSplitterCablesRow()
        {
            if (m_siteExtSprCables != null)
            {
                System.Windows.Forms.Button addExtCableButton = new Button();
                System.Windows.Forms.Label extCableLossLabel = new Label();
                for (int i = 0; i < m_siteExtSprCables.Length; i++)
                {
                    switch (i)
                    {
                        case 0: addExtCableButton = m_splitterExtCable1; extCableLossLabel = m_splitterExtCableLoss1; break;
                        case 1: addExtCableButton = m_splitterExtCable2; extCableLossLabel = m_splitterExtCableLoss2; break;
                        default: addExtCableButton = m_splitterExtCable3; extCableLossLabel = m_splitterExtCableLoss3; break;
                    }

                    if (m_siteExtSprCables[i] != null)
                    {
                        addExtCableButton.Text = m_siteExtSprCables[i].PartNumber;
                        extCableLossLabel.Text = "-" + m_siteExtSprCables[i].GetCableLoss(Frequency.GetAverageFrequency(),
                            false, 0.0).ToString("F1") + "dB";
                        if (m_siteExtSprCables[i].Utility <= 0)
                            addExtCableButton.ForeColor = Color.Red;
                        else  
                            addExtCableButton.ForeColor = Color.Black;
                    }
                    else
                    {
                        addExtCableButton.Text = PWDStringTable.None;
                        addExtCableButton.ForeColor = Color.Black;
                        extCableLossLabel.Text = "0.0dB";
                    }
                }
            }
        }

        /// <summary>
        /// A splitter is flagged red and brought to the front when its Utility is zero or below, or
        /// when its required frequency range does not contain the current frequency; otherwise it
        /// is sent to the back. The label shows GetGain at the current frequency, so -3.04 appears
        /// as "-3.0dB".
        /// </summary>
        public void RefreshSplitterRow()
         {
            if (m_siteSpr != null)
            {
                m_splitter.Text = m_siteSpr.PartNumber;
                if (m_siteSpr.Utility <= 0 || !m_siteSpr.RequiredFrequency.ContainsFrequency(Frequency))
                    {
                        m_splitter.BringToFront();
                        m_splitter.ForeColor = Color.Red;
                    }
                else  
                {
                    m_splitter.SendToBack();
                    m_splitter.ForeColor = Color.Black;
                }
                m_splitterLoss.Text = m_siteSpr.GetGain(Frequency).ToString("F1") + "dB";
            }
            else
            {
                m_splitter.Text = PWDStringTable.None;
                m_splitter.ForeColor = Color.Black;
                m_splitterLoss.Text = "0.0dB";
            }
        }

        /// <summary>
        /// Fills one antenna row. When the radio is "RLX2-IHNF" or has a splitter, index 0 uses the
        /// main controls, 1 the second splitter antenna and any higher index the third. Otherwise,
        /// 0 is side 0 and any other index is side 1. The length check sends an index past the end
        /// of m_siteAntennas to the None branch.
        /// </summary>
        public void RefreshAntennaRow(int antIndex)
        {
            System.Windows.Forms.PictureBox antennaImage = m_antennaPictureBox;
            System.Windows.Forms.Button addAntButton = m_antenna;
            System.Windows.Forms.Label antennaGainLabel = m_antennaGain;
            // ICN patch so we can use index to find correct gui element. 
            if (this.SiteRadio.Family == "RLX2-IHNF" || this.HasSplitter())
            {
                switch (antIndex)
                {
                    case 0: antennaImage = m_antennaPictureBox;      addAntButton = m_antenna;    antennaGainLabel = m_antennaGain; break; 
                    case 1: antennaImage = m_splitterAntennaPictureBox2; addAntButton = m_antennaSp2; antennaGainLabel = m_antennaSpGain2; break;
                    default: antennaImage = m_splitterAntennaPictureBox3; addAntButton = m_antennaSp3; antennaGainLabel = m_antennaSpGain3; break;  
                }
            }
            else
            {
                antennaImage = antIndex == 0 ? m_antennaPictureBox : m_antennaPictureBox2;
                addAntButton = antIndex == 0 ? m_antenna     : m_antenna2;
                antennaGainLabel = antIndex == 0 ? m_antennaGain  : m_antennaGain2;
            }
            if (m_siteAntennas.Length > antIndex && m_siteAntennas[antIndex] != null)
            {
                antennaImage.Image = m_siteAntennas[antIndex].Details.Picture;
                addAntButton.Text = m_siteAntennas[antIndex].Details.PartNumber;
                Antenna ant = (Antenna)m_siteAntennas[antIndex].Details;
                if (ant.Utility <= 0 || !ant.RequiredFrequency.ContainsFrequency(Frequency))
                   {
                        addAntButton.BringToFront();
                        addAntButton.ForeColor = Color.Red;
                        // antennaButtonRed is a single field, so it reflects whichever antenna row
                        // was refreshed last; the None branch leaves it unchanged.
                        antennaButtonRed = true;
                   }
                else
                    {
                        addAntButton.ForeColor = Color.Black;
                        antennaButtonRed = false;
                    }
                // Gain is prefixed with "+", so 5.04 shows as "+5.0dB".
                antennaGainLabel.Text = "+" + m_siteAntennas[antIndex].Details.GetGain(Frequency).ToString("F1") + "dB";
            }
            else
            {
                antennaImage.Image = (Image)Properties.Resources.NoAntenna;
                addAntButton.Text = PWDStringTable.None;
                addAntButton.ForeColor = Color.Black;
                antennaGainLabel.Text = "0.0dB";
            }
        }
        /// <summary>
        /// Each splitter antenna is updated only when m_siteAntennas has that index and the entry
        /// is non-null; RefreshAntennaRow then sets the same picture through its own mapping.
        /// </summary>
        public void RefreshSplitterAntennas()
        {
            if (HasSplitter())
            {
                if (m_siteAntennas.Length >= 2 && m_siteAntennas[1] != null)
                {
                    m_splitterAntennaPictureBox2.Image = m_siteAntennas[1].Details.Picture;
                    RefreshAntennaRow(1);
                }
                if (m_siteAntennas.Length >= 3 && m_siteAntennas[2] != null)
                {
                    m_splitterAntennaPictureBox3.Image = m_siteAntennas[2].Details.Picture;
                    RefreshAntennaRow(2);
                }
            }
        }
        /// <summary>
        /// With a splitter, adds any missing splitter antenna tab pages, sets splitter visibility
        /// and refreshes side 0's connections and dialog. An ImageName containing "Three" is
        /// treated as three-way. Indices 1 and 2 of m_siteAntennas are read without a length check,
        /// so those antennas must exist when their pages are added. Tab pages are added here but
        /// never removed.
        /// </summary>
        public void RefreshSplitterParts()
        {
            if (this.HasSplitter())
            {
                if (!m_tabControl1.TabPages.Contains(tpAnt2))
                {
                    m_tabControl1.TabPages.Add(tpAnt2);
                    m_splitterAntennaPictureBox2.Image = m_siteAntennas[1].Details.Picture;
                }
                if (m_siteSpr.ImageName.Contains("Three"))
                {
                    // It is assumed if the type changes from a 2 to 3 way a third antenna is created. 
                    if (!m_tabControl1.TabPages.Contains(tpAnt3))
                    {
                        m_tabControl1.TabPages.Add(tpAnt3);
                        m_splitterAntennaPictureBox3.Image = m_siteAntennas[2].Details.Picture;
                    }
                    this.RefreshSplitterInfo(true, true); // Both ways. 
                }
                else
                {
                    this.RefreshSplitterInfo(true, false); // Send to back the 3 way.
                }
                RefreshConnections(0);
                RefreshDialog(0); 
                
            }
            else
            {
                this.RefreshSplitterInfo(false, false); // Send to back both "+" ways.
            }
        }

        /// <summary>
        /// Sets visibility and z-order for the splitter controls. The splitter row, the first and
        /// second splitter cable rows and the second splitter antenna follow twoWayVisiblity; the
        /// third antenna and third cable follow threeWayVisiblity. The splitter antennas are
        /// handled only when the family does not contain "IHN".
        /// </summary>
        private void RefreshSplitterInfo(bool twoWayVisiblity, bool threeWayVisiblity)
        {
            // These antennas have the same position for 2 AND 3 way antenna configurations
            if (twoWayVisiblity)
            {
                m_splitterLabel.BringToFront();
                m_splitter.BringToFront();
                m_splitterLoss.BringToFront();
            }
            else
            {
                m_splitterLabel.SendToBack();
                m_splitter.SendToBack();
                m_splitterLoss.SendToBack();
            }
            m_splitterLabel.Visible = twoWayVisiblity;
            m_splitter.Visible = twoWayVisiblity;
            m_splitterLoss.Visible = twoWayVisiblity;
            
            // Splitter Cable 1
            if (twoWayVisiblity)
            {
                m_splitterExtCableLabel1.BringToFront();
                m_splitterExtCable1.BringToFront();
                m_splitterExtCableLoss1.BringToFront();
            }
            else
            {
                m_splitterExtCableLabel1.SendToBack();
                m_splitterExtCable1.SendToBack();
                m_splitterExtCableLoss1.SendToBack();
            }
            m_splitterExtCableLabel1.Visible = twoWayVisiblity;
            m_splitterExtCable1.Visible = twoWayVisiblity;
            m_splitterExtCableLoss1.Visible = twoWayVisiblity;
            if (!this.SiteRadio.Family.Contains("IHN"))
            {
                // The 2nd antenna, This is the same for the 3-way
                m_antennaSp2.Visible = twoWayVisiblity;
                m_antennaSpGain2.Visible = twoWayVisiblity;
                m_antennaSp2Label.Visible = twoWayVisiblity;
                if (twoWayVisiblity)
                {
                    m_antennaSp2.BringToFront();
                    m_antennaSpGain2.BringToFront();
                    m_antennaSp2Label.BringToFront();
                }
                else
                {
                    m_antennaSp2.SendToBack();
                    m_antennaSpGain2.SendToBack();
                    m_antennaSp2Label.SendToBack();
                }
            }
            // The 2nd Extension Cable. This is the same for 3-way
            if (twoWayVisiblity)
            {
                m_splitterExtCableLabel2.BringToFront();
                m_splitterExtCable2.BringToFront();
                m_splitterExtCableLoss2.BringToFront();
            }
            else
            {
                m_splitterExtCableLabel2.BringToFront();
                m_splitterExtCable2.BringToFront();
                m_splitterExtCableLoss2.BringToFront();
            }
            m_splitterExtCableLabel2.Visible = twoWayVisiblity;
            m_splitterExtCable2.Visible = twoWayVisiblity;
            m_splitterExtCableLoss2.Visible = twoWayVisiblity;

            // The third configuration, position changes depending on the result of the above operations.
            if (!this.SiteRadio.Family.Contains("IHN"))
            {
                // For example, if m_splitterExtCable2.Bottom is 220, the third antenna row's
                // controls get Top 219 and overlap the row above by one pixel.
                int beneth = m_splitterExtCable2.Bottom - 1;
                if (threeWayVisiblity)
                {
                    m_antennaSp3Label.BringToFront();
                    m_antennaSpGain3.BringToFront();
                    m_antennaSp3.BringToFront();
                }
                else
                {
                    m_antennaSp3Label.SendToBack();
                    m_antennaSpGain3.SendToBack();
                    m_antennaSp3.SendToBack();
                }
                m_antennaSp3Label.Top = beneth;
                m_antennaSp3Label.Visible = threeWayVisiblity;
                m_antennaSp3.Top = beneth;
                m_antennaSp3.Visible = threeWayVisiblity;
                m_antennaSpGain3.Top = beneth;
                m_antennaSpGain3.Visible = threeWayVisiblity;
            }
            // This is read after any move above; for example, Top 219 with height 23 gives Bottom
            // 242, so the third cable row gets Top 241. For "IHN" families the third antenna is
            // not moved, so its existing position is used.
            int beneth2 = m_antennaSp3.Bottom - 1;
            if (threeWayVisiblity)
            {
                m_splitterExtCableLabel3.BringToFront();
                m_splitterExtCable3.BringToFront();
                m_splitterExtCableLoss3.BringToFront();
            }
            else
            {
                m_splitterExtCableLabel3.SendToBack();
                m_splitterExtCable3.SendToBack();
                m_splitterExtCableLoss3.SendToBack();
            }
            m_splitterExtCableLabel3.Top = beneth2;
            m_splitterExtCableLabel3.Visible = threeWayVisiblity;
            m_splitterExtCable3.Top = beneth2;
            m_splitterExtCable3.Visible = threeWayVisiblity;           
            m_splitterExtCableLoss3.Top = beneth2;
            m_splitterExtCableLoss3.Visible = threeWayVisiblity;

            // The add and remove splitter buttons are never shown together: both are hidden for
            // "IHN" families, add is shown when neither way is visible, and remove is shown
            // otherwise.
            if (((Radio)m_siteRadio.Details).Family.Contains("IHN")) // Hide +/- always
            {
                m_removeSplitterButton.Visible = false;
                m_addSplitterButton.Visible = false;
            }
            else if (threeWayVisiblity == false && twoWayVisiblity == false) 
            {
                m_removeSplitterButton.Visible = false;
                m_addSplitterButton.Visible = true;
            }
            else
            {
                m_removeSplitterButton.Visible = true;
                m_addSplitterButton.Visible = false;
            }
        }
#endregion
    }
}
