/*
 * Builds the dialog's cable-run diagram out of PictureBox controls and gives callers access to the
 * site's radio, antenna mode and per-antenna cable parts. DrawConfig clears the pictures recorded
 * for an antenna index, then picks one Draw routine. The choice depends on the radio's part
 * number, whether a splitter is present, the document's lightning-protection flag, the code of the
 * radio's first output connector, and which cable or protector entries for that index are
 * non-null. Each Draw routine creates pictures, places them at fixed location constants and wires
 * their Click events to change handlers. It adds every picture both to Controls and to m_pictures,
 * so the next DrawConfig can remove them; the splitter routines record under index 0 whatever
 * index was passed in. Setting SiteConfiguration or AntennaMode pushes the new value into the list
 * box, Site and the gain display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Properties;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesDlg : Form
    {
        /// <summary>
        /// Assigning stores the new radio component first and only then runs UpdateAntennaModes and
        /// InitConfiguration, so both calls run after m_siteRadio already holds the new value.
        /// </summary>
        public ActiveComponent SiteConfiguration
        {
            get { return m_siteRadio; }
            set
            {
                m_siteRadio = value;
                UpdateAntennaModes();
                InitConfiguration();
            }
        }

        /// <summary>
        /// Runs the same steps as AntennaMode, except that RefreshGain is not called for the radio
        /// connections.
        /// </summary>
        public NetworkSite.SiteMode SetAntennaMode
        {
            get { return m_siteMode; }
            set
            {
                m_siteMode = value;

                // The enum is cast to int and translated by GetAntModeSelectedIndex rather than
                // used directly as the list position.
                m_antennaModes.SelectedIndex = GetAntModeSelectedIndex((int)m_siteMode);

                // The mode is also written to Site, so the site object and the list box selection
                // are set from the same value.
                Site.Mode = m_siteMode;
            }
        }

        public NetworkSite.SiteMode AntennaMode
        {
            get { return m_siteMode; }
            set
            {
                m_siteMode = value;

                m_antennaModes.SelectedIndex = GetAntModeSelectedIndex((int)m_siteMode);

                Site.Mode = m_siteMode;

                // One RefreshGain call per entry in m_radioConns, made after the mode is stored;
                // with two connections this calls RefreshGain(0) and then RefreshGain(1).
                for (int i = 0; i < m_radioConns.Length; i++)
                    RefreshGain(i);
            }
        }

        /// <summary>
        /// Chooses between the radio's GetPTMP_EIRP and GetPTP_EIRP by IsMultipoint(index); the
        /// index affects only which of the two values is returned.
        /// </summary>
        public double GetMaxEIRP(int index)
        {
            if (IsMultipoint(index))
                return m_siteRadio.GetPTMP_EIRP();
            return m_siteRadio.GetPTP_EIRP();
        }

        /// <summary>
        /// Read from the radio component on every access; nothing is cached in the dialog.
        /// </summary>
        public FrequencyRange Frequency { get { return m_siteRadio.GetFrequencyRange(); } }

        public Radio SiteRadio
        {
            // The as cast yields null instead of throwing when Details holds something other than
            // a Radio.
            get { return m_siteRadio.Details as Radio; }
        }

        /// <summary>
        /// The per-antenna getters index the arrays directly, so an antenna number outside the
        /// arrays throws IndexOutOfRangeException; entries can be null, as DrawConfig's null tests
        /// show.
        /// </summary>
        public Cable GetConversionCable(int antenna)
        {
            return m_siteConCables[antenna];
        }

        public LightningProtector GetLightningProtector(int antenna)
        {
            // This reads Details on the stored entry, so callers must ask only for antennas whose
            // m_siteLPs entry is set; the cable getters instead just return the stored entry, null
            // or not.
            return m_siteLPs[antenna].Details as LightningProtector;
        }

        public Cable GetExtensionCable(int antenna)
        {
            return m_siteExtCables[antenna];
        }

        public int[] AntennaLinks
        {
            // Write-only; the array reference is kept as given.
            set { m_linkCounts = value; }
        }

        public bool UseLatitudeLongitude
        {
            get { return m_globPos.Checked; }
            set
            {
                // While the checkbox is disabled the assignment is ignored, so reading the
                // property back can return a different value from the one assigned.
                if (m_globPos.Enabled)
                    m_globPos.Checked = value;
            }
        }

        public GlobalPosition GlobalPos
        {
            get { return m_pos; }
            set
            {
                m_pos = value;
                // Assigning also sets m_posInit to true, whatever value was assigned; nothing here
                // clears it again.
                m_posInit = true;
            }
        }

        public bool UseAntennaPigTail
        {
            get { return m_useAntennaPigTail.Checked; }
            // Writes go straight to the checkbox, so CheckedChanged is raised when the value
            // changes; UseEnclosure below works the same way.
            set { m_useAntennaPigTail.Checked = value;}
        }

        public bool UseEnclosure
        {
            get { return m_useEnclosure.Checked;}
            set { m_useEnclosure.Checked = value;}
        }

        private void DrawConfig(int index)
        {
            // For the "RLX2-IHNF" family all drawing is forced onto index 0, so the pictures
            // cleared and drawn are always those of the first antenna.
            if (SiteRadio.Family == "RLX2-IHNF")
                index = 0;

            // The old pictures for this index are taken off the form and the list emptied, so
            // repeated redraws do not stack duplicate controls.
            foreach (Control picture in m_pictures[index])
                Controls.Remove(picture);
            m_pictures[index].Clear();

            // The radio picture goes back to RADIO_REGULAR_TOP on every draw; only IHN-W part
            // numbers then move it to IHNW_TOP and IHNW_LEFT and switch it to AutoSize.
            m_radioImage.Top = RADIO_REGULAR_TOP;
            if (m_siteRadio.Details.PartNumber.Contains("IHN-W"))
            {
                m_radioImage.Top = IHNW_TOP;
                m_radioImage.SizeMode = PictureBoxSizeMode.AutoSize;
                m_radioImage.Left = IHNW_LEFT;
                DrawIHNW(true);
            }

            // Branch order matters. The splitter cases come first and are skipped for RLXIC and
            // ICX30-HWC part numbers; with lightning protection on, they split on whether output
            // connector 0 is N_M_PLUG. Then come the radio-family cases, and last the non-splitter
            // cases by which parts exist. For example, a splitter with protection on and connector
            // N_M_PLUG reaches DrawLpExtSplitter.
            if (HasSplitter() && m_docRef.LightningProtection && m_siteRadio.GetOutputConnector(0).Code != N_M_PLUG &&
                !m_siteRadio.Details.PartNumber.Contains("RLXIC") && !m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
                DrawConvLpExtSplitter();
            else if (HasSplitter() && m_docRef.LightningProtection && m_siteRadio.GetOutputConnector(0).Code == N_M_PLUG &&
                !m_siteRadio.Details.PartNumber.Contains("RLXIC") && !m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
                DrawLpExtSplitter();
            else if (HasSplitter() && !m_docRef.LightningProtection &&
                !m_siteRadio.Details.PartNumber.Contains("RLXIC") && !m_siteRadio.Details.PartNumber.Contains("ICX30-HWC"))
            {
                // Without lightning protection, a splitter with no conversion cable on this index
                // draws the bare splitter; with one, it draws the casement and conversion cable as
                // well.
                if (m_siteConCables[index] == null)
                    DrawSplitter();
                else
                    DrawConvExtSplitter();
            }
            else if (m_siteRadio.Details.PartNumber.Contains("IHN-W"))
                DrawIHNW(true);
            else if (m_siteRadio.Details.PartNumber.Contains("-IHN") || m_siteRadio.Details.PartNumber.Contains("RLXIB-ICN"))
                DrawIHN(0, true);
            else if (m_siteLPs[index] != null && m_siteRadio.GetOutputConnector(0).Code != N_M_PLUG)
                DrawConvLpExt(index, m_siteConCables[index] != null, m_siteConCablesValid[index],
                          m_siteExtCables[index] != null, m_siteExtCablesValid[index]);
            else if (m_siteLPs[index] != null && m_siteRadio.GetOutputConnector(0).Code == N_M_PLUG)
                DrawAdapterLp(index, m_siteExtCables[index] != null);
            else if (m_siteConCables[index] != null && m_siteExtCables[index] != null)
                DrawConvExt(index, m_siteConCablesValid[index]);
            else if (m_siteExtCables[index] != null ||
                     !m_siteExtCablesValid[index] && !m_radioConns[index].Valid)
                DrawExt(index, m_siteExtCablesValid[index]);
        }

        private void DrawLpExtSplitter()
        {
            // Only the validity of the first extension cable is used; this layout always records
            // its pictures under index 0.
            bool valid = m_siteExtCablesValid[0];

            PictureBox ext1 = new PictureBox();
            ext1.Name = "ZLCable";
            ext1.SizeMode = PictureBoxSizeMode.AutoSize;
            ext1.TabStop = false;
            ext1.Click += OnChangeExtensionCable1;
            // Length is read only when valid is true, because && stops early. Valid with length 0
            // gives ZL_Cable at ADAPTER_LP_LOCATION. Valid with length 5 gives
            // ExtCable_66LpToSplitter at EXT_SPLITTER_TO_LP_LOCATION. Invalid gives the invalid
            // image at EXT_SPLITTER_TO_LP_LOCATION.
            ext1.Location = (valid && m_siteExtCables[0].Length == 0) ? ADAPTER_LP_LOCATION : EXT_SPLITTER_TO_LP_LOCATION;
            if (valid && m_siteExtCables[0].Length == 0)
                ext1.Image = Resources.ZL_Cable;
            else if (valid && m_siteExtCables[0].Length > 0)
                ext1.Image = Resources.ExtCable_66LpToSplitter;
            else
                ext1.Image = Resources.InvalidExtCable_66LpToSplitter;

            PictureBox lp = new PictureBox();
            lp.Name = "LightningProtector";
            lp.SizeMode = PictureBoxSizeMode.AutoSize;
            lp.TabStop = false;
            lp.Location = LP_PLUG_LOCATION;
            lp.Image = Resources.LP_Plug;
            lp.Click += OnChangeLightning1;

            PictureBox BW = new PictureBox();
            BW.SizeMode = PictureBoxSizeMode.AutoSize;
            BW.TabStop = false;
            BW.Click += OnAddSplitter;
            // The splitter picture's Name and image both come from m_siteSpr.ImageName. The
            // resource lookup with as leaves Image null if that name does not resolve to a Bitmap.
            BW.Name = m_siteSpr.ImageName;
            BW.Image =
                Resources.ResourceManager.GetObject(m_siteSpr.ImageName) as
                Bitmap;

            PictureBox ext2 = new PictureBox();
            ext2.Name = "Splitter_Ext_Cable1";
            ext2.SizeMode = PictureBoxSizeMode.AutoSize;
            ext2.TabStop = false;
            ext2.Click += OnChangeExtSplitterCable1;
            ext2.Image = Resources.Splitter_Ext_Cable;

            PictureBox ext3 = new PictureBox();
            ext3.Name = "Splitter_Ext_Cable2";
            ext3.SizeMode = PictureBoxSizeMode.AutoSize;
            ext3.TabStop = false;
            ext3.Click += OnChangeExtSplitterCable2;
            ext3.Image = Resources.Splitter_Ext_Cable;

            // A "Three" substring in the splitter image name selects the three-port layout, which
            // adds a third port picture with its own click handler. Any other name uses the
            // two-port locations.
            if (m_siteSpr.ImageName.Contains("Three"))
            {
                // This is the 1st port of the 3-way splitter.
                ext2.Location = SPLITTER_3W_EXT_LOCATION;

                // This is the 2nd port of the 3-way splitter.
                ext3.Location = SPLITTER_3W_EXT_LOCATION1;

                // This is the 3-way splitter image.
                BW.Location = SPLITTER_3W_LOCATION;

                // This is the 3rd port of the 3-way splitter.
                PictureBox ext4 = new PictureBox();
                ext4.Name = "Splitter_Ext_Cable3";
                ext4.SizeMode = PictureBoxSizeMode.AutoSize;
                ext4.TabStop = false;
                ext4.Location = SPLITTER_3W_EXT_LOCATION2;
                ext4.Click += OnChangeExtSplitterCable3;
                ext4.Image = Resources.Splitter_Ext_Cable;

                // The third port picture exists only in this branch, so it is recorded and shown
                // here rather than with the others below.
                m_pictures[0].Add(ext4);
                Controls.Add(ext4);
            }
            else
            {
                ext2.Location = SPLITTER_2W_EXT_LOCATION;
                ext3.Location = SPLITTER_2W_EXT_LOCATION1;
                BW.Location = SPLITTER_2W_LOCATION;
            }

            // WinForms puts earlier-added controls in front in z-order, so where pictures overlap
            // the splitter sits above the port cables and the extension cable and protector sit
            // behind them.
            m_pictures[0].Add(BW);
            m_pictures[0].Add(ext2);
            m_pictures[0].Add(ext3);
            m_pictures[0].Add(ext1);
            m_pictures[0].Add(lp);

            Controls.Add(BW);
            Controls.Add(ext2);
            Controls.Add(ext3);
            Controls.Add(ext1);
            Controls.Add(lp);
        }

        /// <summary>
        /// Draws the splitter with a casement, an extension cable from the splitter and a
        /// conversion cable, without a lightning protector. Images here are fixed rather than
        /// chosen from the validity arrays.
        /// </summary>
        private void DrawConvExtSplitter()
        {
            PictureBox BW = new PictureBox();
            BW.SizeMode = PictureBoxSizeMode.AutoSize;
            BW.TabStop = false;
            BW.Click += OnAddSplitter;
            BW.Name = m_siteSpr.ImageName;
            BW.Image =
                Resources.ResourceManager.GetObject(m_siteSpr.ImageName) as
                Bitmap;

            PictureBox ext2 = new PictureBox();
            ext2.Name = "Splitter_Ext_Cable1";
            ext2.SizeMode = PictureBoxSizeMode.AutoSize;
            ext2.TabStop = false;
            ext2.Click += OnChangeExtSplitterCable1;
            ext2.Image = Resources.Splitter_Ext_Cable;

            PictureBox ext3 = new PictureBox();
            ext3.Name = "Splitter_Ext_Cable2";
            ext3.SizeMode = PictureBoxSizeMode.AutoSize;
            ext3.TabStop = false;
            ext3.Click += OnChangeExtSplitterCable2;
            ext3.Image = Resources.Splitter_Ext_Cable;

            if (m_siteSpr.ImageName.Contains("Three"))
            {
                // This is the 1st port of the 3-way splitter.
                ext2.Location = SPLITTER_3W_EXT_LOCATION;

                // This is the 2nd port of the 3-way splitter.
                ext3.Location = SPLITTER_3W_EXT_LOCATION1;

                // This is the 3-way splitter image.
                BW.Location = SPLITTER_3W_LOCATION;

                // This is the 3rd port of the 3-way splitter.
                PictureBox ext4 = new PictureBox();
                ext4.Name = "Splitter_Ext_Cable3";
                ext4.SizeMode = PictureBoxSizeMode.AutoSize;
                ext4.TabStop = false;
                ext4.Location = SPLITTER_3W_EXT_LOCATION2;
                ext4.Click += OnChangeExtSplitterCable3;
                ext4.Image = Resources.Splitter_Ext_Cable;

                m_pictures[0].Add(ext4);
                Controls.Add(ext4);
            }
            else
            {
                ext2.Location = SPLITTER_2W_EXT_LOCATION;
                ext3.Location = SPLITTER_2W_EXT_LOCATION1;
                BW.Location = SPLITTER_2W_LOCATION;
            }

            //This is the control that draws the casement image and the ExtensionCable and the conversion cable
            PictureBox casement = new PictureBox();
            casement.Image = Resources.Casement;
            casement.Name = "Casement";
            casement.SizeMode = PictureBoxSizeMode.AutoSize;
            casement.TabStop = false;
            casement.Location = CASEMENT_LOCATION;

            PictureBox ext1 = new PictureBox();
            ext1.Name = "ExtensionCable";
            ext1.SizeMode = PictureBoxSizeMode.StretchImage;
            // StretchImage with an explicit 104 by 28 size scales the bitmap into that box instead
            // of sizing the control to the image.
            ext1.Width = 104;
            ext1.Height = 28;
            ext1.TabStop = false;
            ext1.Image = Resources.ExtSplitterToLP;
            ext1.Location = EXT_SPLITTER_TO_LP_LOCATION;
            ext1.Click += OnChangeExtensionCable1;

            PictureBox con = new PictureBox();
            con.Name = "ConversionCable";
            con.SizeMode = PictureBoxSizeMode.AutoSize;
            con.TabStop = false;
            con.Image = Resources.Cable1NoLP;
            // CON_ALONE_LOCATION is used here; the protector layout below places the conversion
            // cable at CON_LOCATION instead.
            con.Location = CON_ALONE_LOCATION;
            con.Click += OnChangeConversionCable1;

            m_pictures[0].Add(con);
            m_pictures[0].Add(ext1);
            m_pictures[0].Add(casement);
            m_pictures[0].Add(BW);
            m_pictures[0].Add(ext2);
            m_pictures[0].Add(ext3);

            // Cables are added before the splitter and casement, so they end up in front of them
            // where they overlap.
            Controls.Add(ext1);
            Controls.Add(ext2);
            Controls.Add(ext3);
            Controls.Add(BW);
            Controls.Add(casement);
            Controls.Add(con);
        }

        /// <summary>
        /// Same splitter and casement layout as DrawConvExtSplitter, plus an LP_Jack protector
        /// picture. The extension and conversion images are picked from the validity of entry 0.
        /// </summary>
        private void DrawConvLpExtSplitter()
        {
            PictureBox BW = new PictureBox();
            BW.SizeMode = PictureBoxSizeMode.AutoSize;
            BW.TabStop = false;
            BW.Click += OnAddSplitter;
            BW.Name = m_siteSpr.ImageName;
            BW.Image =
                Resources.ResourceManager.GetObject(m_siteSpr.ImageName) as
                Bitmap;

            PictureBox ext2 = new PictureBox();
            ext2.Name = "Splitter_Ext_Cable1";
            ext2.SizeMode = PictureBoxSizeMode.AutoSize;
            ext2.TabStop = false;
            ext2.Click += OnChangeExtSplitterCable1;
            ext2.Image = Resources.Splitter_Ext_Cable;

            PictureBox ext3 = new PictureBox();
            ext3.Name = "Splitter_Ext_Cable2";
            ext3.SizeMode = PictureBoxSizeMode.AutoSize;
            ext3.TabStop = false;
            ext3.Click += OnChangeExtSplitterCable2;
            ext3.Image = Resources.Splitter_Ext_Cable;

            if (m_siteSpr.ImageName.Contains("Three"))
            {
                // This is the 1st port of the 3-way splitter.
                ext2.Location = SPLITTER_3W_EXT_LOCATION;

                // This is the 2nd port of the 3-way splitter.
                ext3.Location = SPLITTER_3W_EXT_LOCATION1;

                // This is the 3-way splitter image.
                BW.Location = SPLITTER_3W_LOCATION;

                // This is the 3rd port of the 3-way splitter.
                PictureBox ext4 = new PictureBox();
                ext4.Name = "Splitter_Ext_Cable3";
                ext4.SizeMode = PictureBoxSizeMode.AutoSize;
                ext4.TabStop = false;
                ext4.Location = SPLITTER_3W_EXT_LOCATION2;
                ext4.Click += OnChangeExtSplitterCable3;
                ext4.Image = Resources.Splitter_Ext_Cable;

                m_pictures[0].Add(ext4);
                Controls.Add(ext4);
            }
            else
            {
                ext2.Location = SPLITTER_2W_EXT_LOCATION;
                ext3.Location = SPLITTER_2W_EXT_LOCATION1;
                BW.Location = SPLITTER_2W_LOCATION;
            }

            PictureBox lightning = new PictureBox();
            lightning.Image = Resources.LP_Jack;
            lightning.Name = "LightningProtector";
            lightning.SizeMode = PictureBoxSizeMode.AutoSize;
            lightning.TabStop = false;
            lightning.Location = LIGHTNING_LOCATION;
            lightning.Click += OnChangeLightning1;

            PictureBox casement = new PictureBox();
            casement.Image = Resources.Casement;
            casement.Name = "Casement";
            casement.SizeMode = PictureBoxSizeMode.AutoSize;
            casement.TabStop = false;
            casement.Location = CASEMENT_LOCATION;

            PictureBox ext1 = new PictureBox();
            ext1.Name = "ExtensionCable";
            ext1.SizeMode = PictureBoxSizeMode.StretchImage;
            ext1.Width = 104;
            ext1.Height = 28;
            ext1.TabStop = false;
            ext1.Image = Resources.ExtSplitterToLP;
            ext1.Location = EXT_SPLITTER_TO_LP_LOCATION;
            ext1.Click += OnChangeExtensionCable1;

            // This overrides the image assigned a few lines above, so the picture shown depends
            // only on m_siteExtCablesValid[0].
            if (m_siteExtCablesValid[0])
                ext1.Image = Resources.ExtSplitterToLP;
            else
                ext1.Image = Resources.InvalidExtSplitterToLP;

            PictureBox con = new PictureBox();
            con.Name = "ConversionCable";
            con.SizeMode = PictureBoxSizeMode.AutoSize;
            con.TabStop = false;
            // With a protector present, the conversion cable is placed at CON_LOCATION rather than
            // CON_ALONE_LOCATION.
            con.Location = CON_LOCATION;
            con.Click += OnChangeConversionCable1;

            if (m_siteConCablesValid[0])
                con.Image = Resources.Cable1;
            else
                con.Image = Resources.InvalidCable1;

            m_pictures[0].Add(con);
            m_pictures[0].Add(ext1);
            m_pictures[0].Add(casement);
            m_pictures[0].Add(lightning);
            m_pictures[0].Add(BW);
            m_pictures[0].Add(ext2);
            m_pictures[0].Add(ext3);

            Controls.Add(ext1);
            Controls.Add(ext2);
            Controls.Add(ext3);
            Controls.Add(BW);
            Controls.Add(casement);
            Controls.Add(lightning);
            Controls.Add(con);
        }

        /// <summary>
        /// Draws the splitter fed by a single radio-to-splitter extension cable, with no casement,
        /// protector or conversion cable.
        /// </summary>
        private void DrawSplitter()
        {
            PictureBox BW = new PictureBox();
            BW.SizeMode = PictureBoxSizeMode.AutoSize;
            BW.TabStop = false;
            BW.Click += OnAddSplitter;
            BW.Name = m_siteSpr.ImageName;
            BW.Image =
                Resources.ResourceManager.GetObject(m_siteSpr.ImageName) as
                Bitmap;

            PictureBox ext2 = new PictureBox();
            ext2.Name = "Splitter_Ext_Cable1";
            ext2.SizeMode = PictureBoxSizeMode.AutoSize;
            ext2.TabStop = false;
            ext2.Click += OnChangeExtSplitterCable1;
            ext2.Image = Resources.Splitter_Ext_Cable;

            PictureBox ext3 = new PictureBox();
            ext3.Name = "Splitter_Ext_Cable2";
            ext3.SizeMode = PictureBoxSizeMode.AutoSize;
            ext3.TabStop = false;
            ext3.Click += OnChangeExtSplitterCable2;
            ext3.Image = Resources.Splitter_Ext_Cable;

            if (m_siteSpr.ImageName.Contains("Three"))
            {
                // This is the 1st port of the 3-way splitter.
                ext2.Location = SPLITTER_3W_EXT_LOCATION;

                // This is the 2nd port of the 3-way splitter.
                ext3.Location = SPLITTER_3W_EXT_LOCATION1;

                // This is the 3-way splitter image.
                BW.Location = SPLITTER_3W_LOCATION;

                // This is the 3rd port of the 3-way splitter.
                PictureBox ext4 = new PictureBox();
                ext4.Name = "Splitter_Ext_Cable3";
                ext4.SizeMode = PictureBoxSizeMode.AutoSize;
                ext4.TabStop = false;
                ext4.Location = SPLITTER_3W_EXT_LOCATION2;
                ext4.Click += OnChangeExtSplitterCable3;
                ext4.Image = Resources.Splitter_Ext_Cable;

                m_pictures[0].Add(ext4);
                Controls.Add(ext4);
            }
            else
            {
                ext2.Location = SPLITTER_2W_EXT_LOCATION;
                ext3.Location = SPLITTER_2W_EXT_LOCATION1;
                BW.Location = SPLITTER_2W_LOCATION;
            }

            PictureBox ext1 = new PictureBox();
            ext1.Name = "ExtensionCable";
            ext1.SizeMode = PictureBoxSizeMode.AutoSize;
            ext1.TabStop = false;
            ext1.Image = Resources.ExtCable_RadioToSplitter;
            ext1.Location = EXT_SPLITTER_TO_LP_LOCATION;
            ext1.Click += OnChangeExtensionCable1;

            m_pictures[0].Add(ext1);
            m_pictures[0].Add(BW);
            m_pictures[0].Add(ext2);
            m_pictures[0].Add(ext3);

            Controls.Add(ext1);
            Controls.Add(ext2);
            Controls.Add(ext3);
            Controls.Add(BW);
        }

        private void DrawExt(int index, bool valid)
        {
            // Index 0 is drawn on the left with the first-cable handler. Any other index is
            // mirrored to the right side and gets the second-cable handler.
            bool isFirstCable = (index == 0);

            PictureBox conv = new PictureBox();
            conv.Name = "LoneExtCable";
            conv.SizeMode = PictureBoxSizeMode.AutoSize;
            conv.TabStop = false;
            conv.Location = EXT_LOCATION;
            if (isFirstCable)
                conv.Click += OnChangeExtensionCable1;

            // When connector 0 is N_M_PLUG and this index's distance is 0, a valid cable is drawn
            // as ZL_Cable at ADAPTER_ALONE_LOCATION. An invalid one keeps EXT_LOCATION with the
            // invalid image.
            if (m_siteRadio.GetOutputConnector(0).Code == N_M_PLUG && m_distanceVals[index] == 0)
            {
                if (valid)
                {
                    conv.Image = Resources.ZL_Cable;
                    conv.Location = ADAPTER_ALONE_LOCATION;
                }
                else
                    conv.Image = Resources.InvalidLoneExtCable;
            }
            else if (valid)
                conv.Image = Resources.LoneExtCable;
            else if (!valid)
                conv.Image = Resources.InvalidLoneExtCable;

            if (!isFirstCable)
            {
                // The mirrored x is Width minus the picture width, its left x and 6. For example,
                // a form 800 wide with a 120-wide picture at x 20 gives 800 - (120 + 20 + 6) =
                // 654.
                conv.Location = new Point(Width - (conv.Width + conv.Location.X + 6), conv.Location.Y);
                conv.Click += OnChangeExtensionCable2;

                // RotateFlip changes the Image object in place. Assigning it back makes the
                // PictureBox show the mirrored bitmap.
                Image rot = conv.Image;
                rot.RotateFlip(RotateFlipType.RotateNoneFlipX);
                conv.Image = rot;
            }

            m_pictures[index].Add(conv);
            Controls.Add(conv);
        }

        /// <summary>
        /// Lays out exactly like DrawExt, with the same images, names and locations, but wires the
        /// conversion-cable click handlers instead of the extension-cable ones.
        /// </summary>
        private void DrawConv(int index, bool valid)
        {
            bool isFirstCable = (index == 0);

            PictureBox conv = new PictureBox();
            conv.Name = "LoneExtCable";
            conv.SizeMode = PictureBoxSizeMode.AutoSize;
            conv.TabStop = false;
            conv.Location = EXT_LOCATION;
            if (isFirstCable)
                conv.Click += OnChangeConversionCable1;

            if (m_siteRadio.GetOutputConnector(0).Code == N_M_PLUG && m_distanceVals[index] == 0)
            {
                if (valid)
                {
                    conv.Image = Resources.ZL_Cable;
                    conv.Location = ADAPTER_ALONE_LOCATION;
                }
                else
                    conv.Image = Resources.InvalidLoneExtCable;
            }
            else if (valid)
                conv.Image = Resources.LoneExtCable;
            else if (!valid)
                conv.Image = Resources.InvalidLoneExtCable;

            if (!isFirstCable)
            {
                // Mirroring uses the same formula as DrawExt: Width minus the picture width, its
                // current x and 6.
                conv.Location = new Point(Width - (conv.Width + conv.Location.X + 6), conv.Location.Y);
                conv.Click += OnChangeConversionCable2;

                Image rot = conv.Image;
                rot.RotateFlip(RotateFlipType.RotateNoneFlipX);
                conv.Image = rot;
            }

            m_pictures[index].Add(conv);
            Controls.Add(conv);
        }

        private void DrawConvExt(int index, bool valid)
        {
            bool isFirstCable = (index == 0);

            // An invalid conversion cable is shown through DrawExt with valid set to false, so
            // only the invalid lone-cable picture appears and no casement is drawn.
            if (!valid)
            {
                DrawExt(index, false);
                return;
            }

            PictureBox ext = new PictureBox();
            ext.Image = Resources.Cable2;
            ext.Name = "ExtensionCable";
            ext.SizeMode = PictureBoxSizeMode.AutoSize;
            ext.TabStop = false;
            
            PictureBox casement = new PictureBox();
            casement.Image = Resources.Casement;
            casement.Name = "Casement";
            casement.SizeMode = PictureBoxSizeMode.AutoSize;
            casement.TabStop = false;

            PictureBox con = new PictureBox();
            con.Image = Resources.Cable1NoLP;
            con.Name = "ConversionCable";
            con.SizeMode = PictureBoxSizeMode.AutoSize;
            con.TabStop = false;

            if (isFirstCable)
            {
                ext.Location = EXT_LOCATION;
                ext.Click += OnChangeExtensionCable1;

                casement.Location = CASEMENT_LOCATION;

                con.Location = CON_ALONE_LOCATION;
                con.Click += OnChangeConversionCable1;
            }
            else
            {
                // Unlike DrawExt, the mirrored positions use the location constants' X rather than
                // the pictures' current Location. With a form 800 wide, a 150-wide picture and
                // EXT_LOCATION.X of 20, x is 800 - 176 = 624.
                ext.Location = new Point(Width - (ext.Width + EXT_LOCATION.X + 6), EXT_LOCATION.Y);
                ext.Click += OnChangeExtensionCable2;
                Image rot = ext.Image;
                rot.RotateFlip(RotateFlipType.RotateNoneFlipX);
                ext.Image = rot;

                // The casement is moved but not flipped; only the two cable images are mirrored.
                casement.Location = new Point(Width - (casement.Width + CASEMENT_LOCATION.X + 6), CASEMENT_LOCATION.Y);

                con.Location = new Point(Width - (con.Width + CON_ALONE_LOCATION.X + 6), CON_ALONE_LOCATION.Y);
                con.Click += OnChangeConversionCable2;
                rot = con.Image;
                rot.RotateFlip(RotateFlipType.RotateNoneFlipX);
                con.Image = rot;
            }

            // Each picture is recorded under this index and added to Controls in conversion,
            // casement, extension order. That puts the conversion cable in front where the
            // pictures overlap.
            m_pictures[index].Add(con);
            Controls.Add(con);

            m_pictures[index].Add(casement);
            Controls.Add(casement);

            m_pictures[index].Add(ext);
            Controls.Add(ext);
        }
    }
}
