/*
 * Windows Forms dialog that edits one network site's radio, conversion cables, lightning
 * protectors, extension cables, splitter and antennas. The caller sets Site and the other
 * properties, converts distances with SetRadioAntennaDistances, and then calls InitConfiguration.
 * InitConfiguration reads the radio's connections and sizes the per-output arrays from that count.
 * It loads each output's parts from Site, refreshes that output's rows and draws them, and then
 * refreshes the splitter, frequency and power controls. Most arrays are indexed by radio output,
 * so index i in the cable, protector, picture and connection arrays all refer to the same port.
 * Results are read back through the properties and GetRadioAntennaDistances.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Collections.Generic;	//for List<>
using BelveVik.WirelessDesigner.Common;


namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// This dialog edits the properties of an NetworkSite
	/// </summary>
	public partial class SitePropertiesDlg : System.Windows.Forms.Form
	{
        private const int ONE_ANT_WIDTH = 490;
        private const int TWO_ANT_WIDTH = 730;
        private const int N_M_PLUG = 50;
        private const int OFFSET = 6;

        /// <summary>
        /// Control positions in form pixels, written as offsets from a base of (23, 163) so each
        /// part's offset from that base stays readable. For example, SPLITTER_3W_EXT_LOCATION2 is
        /// (23+6+18+18, 163) = (65, 163), two 18-pixel cable spacings right of the first three-way
        /// extension.
        /// </summary>
        private readonly Point EXT_LOCATION = new Point(23, 163);
        private readonly Point EXT_SPLITTER_TO_LP_LOCATION = new Point(23 + 28, 163 + 64);
        private readonly Point SPLITTER_3W_EXT_LOCATION = new Point(23 + 6, 163); // for 3W Cables, slightly different layout
        private readonly Point SPLITTER_3W_EXT_LOCATION1 = new Point(23 + 6 + 18, 163); // 18 is spacing between cables
        private readonly Point SPLITTER_3W_EXT_LOCATION2 = new Point(23 + 6 + 18 + 18, 163);
        
        /// <summary>
        /// The splitter body sits 40 pixels below the extension row. The two-way version is moved a
        /// further 9 pixels right, to (32, 203).
        /// </summary>
        private readonly Point SPLITTER_3W_LOCATION = new Point(23, 163 + 40);
        private readonly Point SPLITTER_2W_LOCATION = new Point(23 + 9, 163 + 40); // for 2W splitter only
        private readonly Point SPLITTER_2W_EXT_LOCATION = new Point(23+15, 163); //15 is horizontal offset to be a fraction of the way across the first cable
        private readonly Point SPLITTER_2W_EXT_LOCATION1 = new Point(23 + 15 + 18, 163); //18 is length of the connector on splitter
        
        /// <summary>
        /// Evaluates to (208, 242), 79 pixels below the base row. CON_ALONE_LOCATION sits 47 pixels
        /// further left at the same height.
        /// </summary>
        private readonly Point CON_LOCATION = new Point(159 + 31 + 18, 163 + 79);
        private readonly Point CON_ALONE_LOCATION = new Point(161, 163 + 79);
        private readonly Point CASEMENT_LOCATION = new Point(155, 206);
        private readonly Point LIGHTNING_LOCATION = new Point(161, 163 + 77);

        private readonly Point ADAPTER_LP_LOCATION = new Point(324, 163 + 50);
        private readonly Point ADAPTER_ALONE_LOCATION = new Point(324, 163 + 97);
        private readonly Point LP_PLUG_LOCATION = new Point(324, 163 + 81);
        
          private readonly Point EXT_LP_LOCATION =  new Point(23, 163);
        /// <summary>
        /// 291 is the sum 79 + 212, the same 79-pixel drop used by the conversion cable positions,
        /// added to IHNW_TOP.
        /// </summary>
        private readonly int RADIO_REGULAR_TOP = 291; // = 79 + 212
        
        private readonly Point IH2NW_B_LOCATION = new Point(41, 163);
        private readonly Point EXT_B_LOCATION = new Point(60, 163);

        private readonly int IHNW_TOP = 212;
        private readonly int IHNW_LEFT = 311;

        /// <summary>
        /// Top positions for the three cables step 30 pixels to the left from A to C: A at x 82, B
        /// at 52, C at 22.
        /// </summary>
        private readonly Point CABLE_A_TOP_LOCATION = new Point(82, 163);
        private readonly Point CABLE_B_TOP_LOCATION = new Point(52, 163);
        private readonly Point CABLE_C_TOP_LOCATION = new Point(22, 163);

        /// <summary>
        /// Bottom, middle, left and right positions step 30 pixels left and 30 pixels down from A
        /// to C. For example, the bottom positions go from A (383, 195) to B (353, 225) to C (323,
        /// 255).
        /// </summary>
        private readonly Point CABLE_A_BOTTOM_LOCATION = new Point(383, 195);
        private readonly Point CABLE_B_BOTTOM_LOCATION = new Point(353, 225);
        private readonly Point CABLE_C_BOTTOM_LOCATION = new Point(323, 255);

        private readonly Point CABLE_A_MIDDLE_LOCATION = new Point(97, 195);
        private readonly Point CABLE_B_MIDDLE_LOCATION = new Point(67, 225);
        private readonly Point CABLE_C_MIDDLE_LOCATION = new Point(37, 255);

        private readonly Point CABLE_A_LEFT_LOCATION = new Point(97, 192);
        private readonly Point CABLE_B_LEFT_LOCATION = new Point(67, 222);
        private readonly Point CABLE_C_LEFT_LOCATION = new Point(37, 252);
        private readonly Point CABLE_A_RIGHT_LOCATION = new Point(264, 192);
        /// <summary>
        /// The NO_LP right positions are 24 pixels left of the matching right positions (264
        /// against 240 for A), which closes the gap where a lightning protector would be drawn.
        /// </summary>
        private readonly Point CABLE_A_NO_LP_RIGHT_LOCATION = new Point(240, 192);

        private readonly Point CABLE_B_RIGHT_LOCATION = new Point(234, 222);
        private readonly Point CABLE_B_NO_LP_RIGHT_LOCATION = new Point(210, 222);

        private readonly Point CABLE_C_RIGHT_LOCATION = new Point(204, 252);
        private readonly Point CABLE_C_NO_LP_RIGHT_LOCATION = new Point(180, 252);

        private readonly Point LIGHTNING_LOCATION_A1 = new Point(217, 192);
        private readonly Point LIGHTNING_LOCATION_B1 = new Point(187, 222);
        private readonly Point LIGHTNING_LOCATION_C1 = new Point(157, 252);

        /// <summary>
        /// In the _IH2NW set the rows are stacked the other way: A is lowest (y 287) and C is
        /// highest (y 240), with steps of about 23 pixels instead of 30.
        /// </summary>
        private readonly Point CABLE_A_BOTTOM_LOCATION_IH2NW = new Point(251, 287);
        private readonly Point CABLE_B_BOTTOM_LOCATION_IH2NW = new Point(251, 264);
        private readonly Point CABLE_C_BOTTOM_LOCATION_IH2NW = new Point(251, 240);
        private readonly Point CABLE_A_MIDDLE_LOCATION_IH2NW = new Point(37, 290);
        private readonly Point CABLE_B_MIDDLE_LOCATION_IH2NW = new Point(67, 267);
        private readonly Point CABLE_C_MIDDLE_LOCATION_IH2NW = new Point(97, 243);
        private readonly Point CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW = new Point(156, 287);
        private readonly Point CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW = new Point(186, 264);
        private readonly Point CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW = new Point(216, 240);


        private readonly Point CABLE_A_RIGHT_LOCATION_IH2NW = new Point(231, 252);
        private readonly Point CABLE_B_RIGHT_LOCATION_IH2NW = new Point(231, 222);
        private readonly Point CABLE_C_RIGHT_LOCATION_IH2NW = new Point(231, 192);
        private readonly Point CABLE_A_LEFT_LOCATION_IH2NW = new Point(37, 287);
        private readonly Point CABLE_B_LEFT_LOCATION_IH2NW = new Point(67, 264);
        private readonly Point CABLE_C_LEFT_LOCATION_IH2NW = new Point(97, 240);

        private readonly Point LIGHTNING_LOCATION_A1_IH2NW = new Point(271, 286);
        private readonly Point LIGHTNING_LOCATION_B1_IH2NW = new Point(271, 263);
        private readonly Point LIGHTNING_LOCATION_C1_IH2NW = new Point(271, 239);


        private Cable m_defaultSplitterCable = new Cable(); // default cable for splitter at the start
        private const int DEFAULT_EXT_SPLITTER_CABLE_LENGTH = 5;
        /// <summary>
        /// Starts with three slots, but InitConfiguration replaces it with a fresh array sized to
        /// the radio's output count.
        /// </summary>
        private PassiveComponent[] m_siteLPs = new PassiveComponent[3];	//the siteLightning Protectors for each radio output
        
        private const int CLOSE_INDEX = 1;
        private const int ADD_INDEX = 0;
        private NetworkSite m_site = new NetworkSite();				//site that we don't need to refresh anything
        private NetworkSite m_loadedSite = new NetworkSite();			//site with what's displayed on the form UI (may not be modified)

        private bool m_saved;

        #region These Members hold the ORIGINAL values so that any changes can be monitored and the static radio strings can be updated
        private TabPage tpAnt2 = new TabPage();
        private TabPage tpAnt3 = new TabPage();
        /// <summary>
        /// Kept as a separate clone from m_distanceVals, so editing the working values never
        /// changes these reference values.
        /// </summary>
        private double[] m_originalDistances;			//to update and modify all the radios with distance
        private PassiveComponent m_siteSprComp = new PassiveComponent();	//the siteSplitter
        private bool m_originalLocationEnabled;
        private bool m_originalUseAntennaPigTail = false; // Keep track of user setting
        private bool m_originalUseEnclosure = false;
        #endregion

        /// <summary>
        /// Working distances, one per radio output, held in m_units.
        /// </summary>
        private double[] m_distanceVals;	//the values in the distance TextBoxes
        private PhysicalValue.Unit m_units;	//the meters or feets

        //these 4 variables exist purely to save the Global position coorindates and to allow the search to be done for them only once per site.
        private bool m_posInit;
        private GlobalPosition m_pos;
        private GlobalPosition m_originalGlobalPos;
        private bool m_originalUseLatLong;
        private NetworkSite.SiteMode m_originalSiteMode;
        private int m_originalAntennaModeIndex;


        private NetworkDocument m_docRef;		//so that we can access the list of available radios
        private ActiveComponent m_siteRadio;	//the siteRadio obviously
        private Cable[] m_siteConCables;		//the CDs of the siteRadio
        private bool[] m_siteConCablesValid;	// if CD is 0.6m, then invalid
        private Cable[] m_siteExtCables;		//the extensions plugged into the CD/LP
        private bool[] m_siteExtCablesValid;	// if CD/LP is plugged into nothing, invalid
        private Cable[] m_siteExtSprCables;		//the extensions for the splitter
        private PassiveComponent[] m_siteAntennas;	//the sites antennas
        private int[] m_linkCounts;				//the number of times an antenna appears in different links (we probably shouldn't allow deleting them)
        /// <summary>
        /// Filled by GetRadioConnections inside InitConfiguration. Its Length is the output count
        /// that sizes the other per-output arrays.
        /// </summary>
        private Connection[] m_radioConns;		//The radio Connections, used to quickly and easily identitfy radio outputs

        /// <summary>
        /// One list per radio output. On its next call, InitConfiguration removes every control in
        /// these lists from the form before rebuilding, so images from an earlier layout are not
        /// left behind.
        /// </summary>
        private List<Control>[] m_pictures;		// a list of picture controls to help keep track of all the images on the form at once
        private NetworkSite.SiteMode m_siteMode;	// a few different layouts
        private bool m_mainOnRight;				// the other 3 MRC (ABC) antennas besides the main one, go leftInPreference
        private string m_originalName;					//useful when working with global positioning
        private Splitter m_siteSpr;						//the siteSplitter
        private List<NetworkLink> m_links;				//needed to identify name changes for a given antenna

        private int m_IHNPowerDrop;

        private bool antennaButtonRed;

        /// <summary>
        /// Registers the closing handler and sets zero values, with their units, in the EIRP, net
        /// gain and max EIRP boxes, so they are not blank before a configuration is loaded.
        /// </summary>
        public SitePropertiesDlg(NetworkDocument doc)
        {
            InitializeComponent();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SitePropertiesDlg_FormClosing);
            m_docRef = doc;
            this.m_EIRPTextBox.Text = "0dBm";
            this.m_netGainTextBox.Text = "0dB";
            this.m_maxEIRPTextBox.Text = "0dBm";
        }

        public int IHNPowerDrop
        {
            get { return m_IHNPowerDrop; }
            set { m_IHNPowerDrop = value; }
        }

        /// <summary>
        /// 0 means not captured yet. InitConfiguration stores the output count here only while it
        /// is still 0, so later calls keep the first count unless a caller sets this field.
        /// </summary>
        public int NumRadioOutsOriginal = 0;

        /// <summary>
        /// InitConfiguration takes its cable arrays, validity flags, links and splitter extension
        /// cables straight from this site, so Site must be set before that call.
        /// </summary>
        public NetworkSite Site
        {
            get { return m_site; }
            set { m_site = value; }
        }

        public List<NetworkLink> Links
        {
            get { return m_links; }
            set { m_links = value; }
        }

        /// <summary>
        /// Only stores the value. It refreshes nothing, unlike SplitterComponent. InitConfiguration
        /// also replaces this splitter with a new one.
        /// </summary>
        public Splitter Splitter
        {
            get { return m_siteSpr; }
            set
            {
                m_siteSpr = value;
            }
        }

        /// <summary>
        /// A non-null value must carry a Splitter in Details, because it is cast directly. The
        /// three RefreshSplitterInfo calls cover three cases: no component, a splitter whose
        /// ImageName contains "Three", and any other splitter. Setting null leaves m_siteSpr at its
        /// previous value.
        /// </summary>
        public PassiveComponent SplitterComponent
        {
            get { return m_siteSprComp; }
            set
            {
                m_siteSprComp = value;
                if (value != null)
                {
                    m_siteSpr = (Splitter)m_siteSprComp.Details;
                }

                if (value == null)
                {
                    RefreshSplitterInfo(false, false);
                }
                else if (m_siteSpr.ImageName.Contains("Three"))
                {
                    RefreshSplitterInfo(true, true);
                }
                else
                {
                    RefreshSplitterInfo(true, false);
                }
            }
        }

        /// <summary>
        /// A value set here before InitConfiguration is discarded, because that method allocates a
        /// new empty protector array.
        /// </summary>
        public PassiveComponent[] LPs
        {
            get { return m_siteLPs; }
            set { m_siteLPs = value; }
        }

        public Cable[] SplitterExtCables
        {
            get { return m_siteExtSprCables; }
            set
            {
                m_siteExtSprCables = value;
            }
        }

        /// <summary>
        /// InitConfiguration overwrites this with Site.ExtCables, and overwrites the other cable
        /// and validity arrays below with Site's arrays in the same way.
        /// </summary>
        public Cable[] ExtCables
        {
            get { return m_siteExtCables; }
            set { m_siteExtCables = value; }
        }

        public bool[] ExtCablesValid
        {
            get { return m_siteExtCablesValid; }
            set { m_siteExtCablesValid = value; }
        }

        public Cable[] ConvCables
        {
            get { return m_siteConCables; }
            set { m_siteConCables = value; }
        }

        public bool[] ConvCablesValid
        {
            get { return m_siteConCablesValid; }
            set { m_siteConCablesValid = value; }
        }

        /// <summary>
        /// InitConfiguration replaces this with a new array, so the values must be set after it
        /// runs if they are to survive.
        /// </summary>
        public PassiveComponent[] Antennas
        {
            get { return m_siteAntennas; }
            set { m_siteAntennas = value; }
        }

        /// <summary>
        /// Builds a new list on each call, copying the slots in order, null slots included. It
        /// needs m_siteAntennas to be set first, either through Antennas or by InitConfiguration.
        /// </summary>
        public List<PassiveComponent> AntennasAsList
        {
            get
            {
                List<PassiveComponent> antennas = new List<PassiveComponent>(m_siteAntennas.Length);
                for (int i = 0; i < m_siteAntennas.Length; ++i)
                    antennas.Add(m_siteAntennas[i]);
                return antennas;
            }
        }

        public ActiveComponent RadioComponent
        {
            get { return m_siteRadio; }
            set { m_siteRadio = value; }
        }

        /// <summary>
        /// Reads and writes the name text box directly. InitConfiguration copies the text into
        /// m_originalName after loading.
        /// </summary>
        public string SiteName //a hack to let us know when to look at the site__ autogenerated name
        {
            get { return m_name.Text; }
            set { m_name.Text = value; }
        }

        /// <summary>
        /// Null until InitConfiguration has reached the end of its non-IHN path.
        /// </summary>
        public string OriginalName
        {
            get { return m_originalName; }
        }

        /// <summary>
        /// The getter reports only the checkbox, while the setter enables or disables both the
        /// checkbox and the location button together.
        /// </summary>
        public bool LocationEnabled
        {
            get
            {
                return m_globPos.Enabled;
            }

            set
            {
                m_globPos.Enabled = value;
                m_location.Enabled = value;
            }
        }


        /// <summary>
        /// Builds the display unit from the incoming unit's unit field with 1 as its second value,
        /// then converts every distance into it. The "UNITS" placeholder in both labels is replaced
        /// only on the first call, because the text no longer contains it afterwards. The converted
        /// values are cloned twice so that the original and working copies stay independent.
        /// </summary>
        public void SetRadioAntennaDistances(PhysicalValue.Unit distanceUnit, double[] distances)
        {
            m_units = new PhysicalValue.Unit(distanceUnit.unit, 1);

            //change the UNITS... right now
            m_distanceLabel.Text = m_distanceLabel.Text.Replace("UNITS", PhysicalValue.GetUnitName(m_units).ToLower());
            m_distanceLabel2.Text = m_distanceLabel2.Text.Replace("UNITS", PhysicalValue.GetUnitName(m_units).ToLower());

            //translate values into new units...
            double[] vals = new double[distances.Length];
            for (int i = 0; i < distances.Length; ++i)
            {
                vals[i] = PhysicalValue.GetDistance(distances[i], distanceUnit, m_units);
            }

            //remember the original distances (converted to new units)
            m_originalDistances = (double[])vals.Clone();

            //copy original (all connector) distances...
            m_distanceVals = (double[])vals.Clone();

        }

        /// <summary>
        /// Wraps each working distance in a PhysicalValue tagged with m_units.
        /// SetRadioAntennaDistances must have run first, or m_distanceVals is null.
        /// </summary>
        public PhysicalValue[] GetRadioAntennaDistances()
        {
            PhysicalValue[] physVals = new PhysicalValue[m_distanceVals.Length];
            for (int i = 0; i < m_distanceVals.Length; ++i)
            {
                physVals[i] = new PhysicalValue(m_distanceVals[i], m_units);
            }

            //return what we can..
            return physVals;
        }

        /// <summary>
        /// Returns the working array itself, not a copy, so a caller that writes into it changes
        /// the dialog's values.
        /// </summary>
        public double[] GetRadAntDistQuantities() => m_distanceVals;

        /// <summary>
        /// Stored inverted: true here means m_mainOnRight is false.
        /// </summary>
        public bool MainAntennaFirst
        {
            get { return !m_mainOnRight; }
            set { m_mainOnRight = !value; }
        }

        public const string MBPS_6 = "6";
        public const string MBPS_54 = "54";
        public const string MCS_0_RATE = "7";
        public const string MCS_4_RATE = "44";
        public const string MCS_7_RATE = "72";
        public const string MCS_0_CB_RATE = "15";
        public const string MCS_4_CB_RATE = "90";
        public const string MCS_7_CB_RATE = "150";
        public const string MCS_8_RATE = "14";
        public const string MCS_12_RATE = "87";
        public const string MCS_15_RATE = "144";
        public const string MCS_8_CB_RATE = "30";
        public const string MCS_12_CB_RATE = "180";
        public const string MCS_15_CB_RATE = "300";
        #region Component Designer generated code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox m_name;
		private System.Windows.Forms.Button m_OK, m_cancel;
		private System.Windows.Forms.PictureBox m_radioImage;
		private System.Windows.Forms.Button m_location;
		private System.Windows.Forms.Button m_conversionCable;
		private System.Windows.Forms.Button m_lightning;
		private System.Windows.Forms.Button m_extensionCable;
		private System.Windows.Forms.Button m_antenna;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox m_antennaPictureBox;
		private System.Windows.Forms.TextBox m_distance;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox m_EIRPTextBox;
		private System.Windows.Forms.TextBox m_netGainTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox m_maxEIRPTextBox;
		private System.Windows.Forms.Label m_extensionLoss;
		private System.Windows.Forms.Label m_LPLoss;
		private System.Windows.Forms.Label m_antennaGain;
		private System.Windows.Forms.Label m_conversionLoss;
		private System.Windows.Forms.ComboBox m_radioPower;
		private System.Windows.Forms.CheckBox m_globPos;
		private System.Windows.Forms.Button m_applyDistance1;
		private System.Windows.Forms.ComboBox m_frequencies;
        private System.Windows.Forms.GroupBox m_1EIRPBox;
		private System.Windows.Forms.GroupBox m_2EIRPBox;
		private System.Windows.Forms.PictureBox m_antennaPictureBox2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox m_EIRP2TextBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox m_netGain2TextBox;
		private System.Windows.Forms.Button m_applyDistance2;
		private System.Windows.Forms.TextBox m_distance2;
		private System.Windows.Forms.ComboBox m_antennaModes;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox m_maxEIRP2TextBox;
		private System.Windows.Forms.Button m_toggleAnt;
		private System.Windows.Forms.Label m_mainLabel2;
		private System.Windows.Forms.Label m_distanceLabel2;
		private System.Windows.Forms.Label m_distanceLabel;
		private System.Windows.Forms.Label m_mainLabel;
		private System.Windows.Forms.Button m_addSplitterButton;
		private System.Windows.Forms.TabControl m_tabControl1;
        private System.Windows.Forms.PictureBox m_splitterAntennaPictureBox2;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.TextBox m_ant2MaxEIRPTextBox;
		private System.Windows.Forms.TextBox m_ant2EIRPTextBox;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox m_ant2NetGainTextBox;
        
		private System.Windows.Forms.PictureBox m_splitterAntennaPictureBox3;
		private System.Windows.Forms.GroupBox m_1ERIPBoxC;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.TextBox m_splitter3MaxEIRP;
		private System.Windows.Forms.TextBox m_splitter3EIRP;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TextBox m_splitter3NetGain;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label13;
		
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Button m_removeSplitterButton;
		private System.Windows.Forms.Button m_radio;
		private System.Windows.Forms.Label m_gainHeader, m_partNumHeader;
		private System.Windows.Forms.Button m_splitter;
		private System.Windows.Forms.Label m_splitterLoss;
        
		private System.Windows.Forms.Button m_splitterExtCable1;
		private System.Windows.Forms.Label m_splitterExtCableLoss1;
		private System.Windows.Forms.Button m_splitterExtCable2;
		private System.Windows.Forms.Label m_splitterExtCableLoss2;
		private System.Windows.Forms.Button m_splitterExtCable3;
		private System.Windows.Forms.Label m_splitterExtCableLoss3;

		private System.Windows.Forms.Panel m_parts1Panel;
		private System.Windows.Forms.Button m_antennaSp2;
		private System.Windows.Forms.Label m_antennaSpGain2;
		private System.Windows.Forms.Button m_antennaSp3;
		private System.Windows.Forms.Label m_antennaSpGain3;
		private System.Windows.Forms.Button m_splitterLabel;
		private System.Windows.Forms.Button m_antennaSp2Label;
		private System.Windows.Forms.Button m_antennaSp3Label;
		private System.Windows.Forms.Button m_splitterExtCableLabel2;
		private System.Windows.Forms.Button m_splitterExtCableLabel1;
		private System.Windows.Forms.Button m_splitterExtCableLabel3;
		private System.Windows.Forms.Label m_antennaModeLabel;
		private System.Windows.Forms.Label m_header3;
		private System.Windows.Forms.Label m_header2;

		private System.Windows.Forms.Panel m_parts2Panel;
		private System.Windows.Forms.Button m_conversionCable2;
		private System.Windows.Forms.Button m_lightning2;
		private System.Windows.Forms.Button m_extensionCable2;
		private System.Windows.Forms.Button m_antenna2;
		private System.Windows.Forms.Label m_extensionLoss2;
		private System.Windows.Forms.Label m_LPLoss2;
		private System.Windows.Forms.Label m_antennaGain2;
		private System.Windows.Forms.Label m_conversionLoss2;

		private System.Windows.Forms.Label m_header1;
		private System.Windows.Forms.Button m_ant2Label;
		private System.Windows.Forms.Button m_ext2Label;
		private System.Windows.Forms.Button m_lp2Label;
		private System.Windows.Forms.Button m_con2Label;

		// MNC
		// ant1C
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.TextBox textBox5;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.TextBox textBox6;
		
		// ant2C
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox textBox7;
		private System.Windows.Forms.TextBox textBox8;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.TextBox textBox9;
		
		//tab ant3C
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.TextBox textBox10;
		private System.Windows.Forms.TextBox textBox11;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.TextBox textBox12;
		private System.Windows.Forms.TabControl m_tabControl2;





		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem addAntennaToolStripMenuItem;

		private System.Windows.Forms.Button m_antB1Close;
		private System.Windows.Forms.Button m_antC1Close;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.TextBox m_maxEIRP2BTextBox;
		private System.Windows.Forms.TextBox m_EIRP2BTextBox;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.TextBox m_netGain2BTextBox;
		private System.Windows.Forms.PictureBox m_antennaPictureBox2B;

		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.TextBox textBox13;
		private System.Windows.Forms.TextBox textBox14;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox textBox15;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.GroupBox m_2CEIRPBox;

		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TextBox m_maxEIRP2CTextBox;
		private System.Windows.Forms.TextBox m_EIRP2CTextBox;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.TextBox m_netGain2CTextBox;
		private System.Windows.Forms.PictureBox m_antennaPictureBox2C;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button m_antB2Close;
		public System.Windows.Forms.TabPage tabAntenna1;
		public System.Windows.Forms.TabPage tabAntenna2;
		public System.Windows.Forms.TabPage tabAntenna3;
		public System.Windows.Forms.TabPage tabAntenna2A;
		public System.Windows.Forms.TabPage tabAddAntenna;
		public System.Windows.Forms.TabPage tabAntenna2B;
		public System.Windows.Forms.TabPage tabAntenna2C;
		public System.Windows.Forms.TabPage tabAddAntenna2;
		public System.Windows.Forms.GroupBox m_1ERIPBoxB;
		public System.Windows.Forms.GroupBox m_2EIRPBoxB;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.ProgressBar m_maxDataRateBar2;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.ProgressBar m_maxDataRateBar1;
		private System.Windows.Forms.Label m_maxDataRateLabel;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Button m_extensionCable1B;
		private System.Windows.Forms.Label m_extensionLoss1B;
		private System.Windows.Forms.Button m_extensionCable1C;
		private System.Windows.Forms.Label m_extensionLoss1C;
		private System.Windows.Forms.Button m_lightning1B;
		private System.Windows.Forms.Label m_LPLoss1B;
		private System.Windows.Forms.Button m_conversionCable1B;
		private System.Windows.Forms.Label m_conversionLoss1B;
		private System.Windows.Forms.Button m_lightning1C;
		private System.Windows.Forms.Label m_LPLoss1C;
		private System.Windows.Forms.Button m_conversionCable1C;
		private System.Windows.Forms.Label m_conversionLoss1C;
		private System.Windows.Forms.Button m_extensionCable2B;
		private System.Windows.Forms.Label m_extensionLoss2B;
		private System.Windows.Forms.Button m_ext2BLabel;
		private System.Windows.Forms.Button m_lightning2B;
		private System.Windows.Forms.Label m_LPLoss2B;
		private System.Windows.Forms.Button m_lp2BLabel;
		private System.Windows.Forms.Button m_conversionCable2B;
		private System.Windows.Forms.Label m_conversionLoss2B;
		private System.Windows.Forms.Button m_con2BLabel;
		private System.Windows.Forms.Button m_conversionCable2C;
		private System.Windows.Forms.Label m_conversionLoss2C;
		private System.Windows.Forms.Button m_con2CLabel;
		private System.Windows.Forms.Button m_lightning2C;
		private System.Windows.Forms.Label m_LPLoss2C;
		private System.Windows.Forms.Button m_lp2CLabel;
		private System.Windows.Forms.Button m_extensionCable2C;
		private System.Windows.Forms.Label m_extensionLoss2C;
		private System.Windows.Forms.Button m_ext2CLabel;
		private System.Windows.Forms.Button m_antenna2B;
		private System.Windows.Forms.Label m_antennaGain2B;
		private System.Windows.Forms.Button m_ant2BLabel;
		private System.Windows.Forms.Button m_antenna2C;
		private System.Windows.Forms.Label m_antennaGain2C;
		private System.Windows.Forms.Button m_ant2CLabel;
		private System.Windows.Forms.Button m_ext1BLabel;
		private GroupBox m_grpBoxSiteDetails;
		private Button m_ext1CLabel;
		private Button m_lp1CLabel;
		private Button m_con1CLabel;
		private Button m_lp1BLabel;
		private Button m_con1Label;
		private Button m_con1BLabel;
		private Button m_reset;
		private CheckBox m_useAntennaPigTail;
		private CheckBox m_useEnclosure;
			private Label label6_PowerLevel;
		#endregion

		/// <summary>
		/// IHN-family radios take a separate path and return at once. They skip everything below,
		/// including the picture cleanup, the m_originalName snapshot and the power-level
		/// visibility switch.
		/// </summary>
		public void InitConfiguration()
		{
            if ((SiteRadio != null) && SiteRadio.Family.Contains("IHN"))
            {
                InitIHNConfiguration();
                return;
            }
                        
			// Only InvalidOperationException is caught and logged. Any arrays already rebuilt
			// before it was thrown stay in place, and other exception types propagate to the
			// caller.
			try{
				//clear the memory of the pictures for... memory. 
            if(this.m_pictures != null)
            {
                foreach (List<Control> ctrlList in this.m_pictures)
                {
                    if (ctrlList != null)
                    {
                        foreach (Control ctrl in ctrlList)
                        {
                            this.Controls.Remove(ctrl);
                        }    
                    }
                }
            }


            //get all the right references
            GetRadioConnections();			//the radio ports
            // The output count drives every per-output array size below, as well as the dialog
            // layout.
            int outputs = m_radioConns.Length;//how many connections we have/config we need

            if (this.NumRadioOutsOriginal == 0)	//this is first valid time
            {
                this.NumRadioOutsOriginal = outputs;
            }

            
            // The layout is adjusted for the new output count before any rows are refreshed or
            // drawn.
            AdjustDialog(outputs);


            m_pictures = new List<Control>[outputs];
            m_siteConCables = new Cable[outputs];
			
            // The working conversion cables and their validity flags come straight from Site.
            m_siteConCables = this.Site.ConvCables;
            
            m_siteConCablesValid = Site.ConvCablesValid;
            // Protectors start empty for every output, whatever the LPs property held before.
            m_siteLPs = new PassiveComponent[outputs];
            
            m_siteExtCables = Site.ExtCables;
            m_siteExtCablesValid = Site.ExtCablesValid;
            m_links = Site.Links;
            m_siteExtSprCables = Site.SplitterExtCables;

            // A new splitter is built with argument 1 over the current frequency's low and high
            // bounds. It replaces any splitter given earlier through the Splitter property.
            BelveVik.WirelessDesigner.Common.FrequencyRange frequency = new BelveVik.WirelessDesigner.Common.FrequencyRange(Frequency.Low, Frequency.High);
            m_siteSpr = new Splitter(1, frequency);

            // While the dialog has a splitter, the array is sized to the larger of the site's
            // antenna count and the output count, keeping every antenna the site already holds:
            // 1 output with 3 site antennas gives 3 slots. Without one it has a slot per output.
            int listSize = Site.Antennas.Count > outputs && HasSplitter() ? Site.Antennas.Count : outputs;//logically these should be the same (legacy?)
            m_siteAntennas = new PassiveComponent[listSize];

            //initialize the pictures lists
            for (int i = 0; i < m_pictures.Length; ++i)
            {
                // Each output starts with an empty list of picture controls, which the removal
                // loop at the top clears on the next call.
                m_pictures[i] = new List<Control>();
            }

            //Refresh / Load the site. Manuall click of the button...
            for (int i = 0; i < m_radioConns.Length; ++i)	//for each connection (radio output)
            {
                // For each output, SaveConnectionParts runs ahead of that output's row refreshes,
                // gain, distance and DrawConfig. Each output is fully processed before the next
                // one starts.
                SaveConnectionParts(i);

                RefreshConvCableRow(i);
                RefreshLPRow(i);
                RefreshExtCableRow(i);
                RefreshAntennaRow(i);
                RefreshGain(i);
                RefreshDistanceToAntenna(i);
                DrawConfig(i);
            }

            // Splitter extension cables are refreshed only when HasSplitter reports a splitter.
            // The splitter row and the frequency and power controls are refreshed in either case.
            if (this.HasSplitter())	//only the site needs to have it
            {
                RefreshExtSplitterCablesRow();
            }
            RefreshSplitterRow();
            RefreshRadioFreqPower();

            //reset ALL the radios
            RefreshNControls();
            // This second pass starts only after every output has been loaded, so each
            // RefreshDialog call sees all outputs' parts and the single RefreshNControls result.
            for (int i = 0; i < m_radioConns.Length; ++i)
             {
                RefreshDialog(i);
            }
            
            
            

                


            // The name is captured after loading, so OriginalName reflects the name as the dialog
            // first showed it.
            m_originalName = m_name.Text;

            // A radio whose Type contains "RLXIC", or equals "ICX30_HWC", hides the power label
            // and selector. Every other radio shows them again, which undoes a hide from an
            // earlier call.
            if (this.SiteRadio.Type.Contains("RLXIC") ||  this.SiteRadio.Type == "ICX30_HWC")
            {
                // for TVWS radios we need to hide the power level selection because it is not used.
                this.label6_PowerLevel.Visible = false;
                this.m_radioPower.Visible = false;
            }
            else
            {
                this.label6_PowerLevel.Visible = true;
                this.m_radioPower.Visible = true;
            }

        }
			catch(System.InvalidOperationException ex)
			{
                {
                    // Logs the full exception text. The dialog stays open with whatever state was
                    // built before the failure.
                    WirelessDesignerApp.WriteEvent("An invalid site exists. The site does not have anticipated outputs! Details: {0}", ex.ToString());
                }
			}
        }

        /// <summary>
        /// Counts the sides used. One connection or none gives 1. RLXIB_IHN and RLXIB_ICN give 1.
        /// RLXIB_IH2N and RLXIB_IH2N_W give 2 even with more connections; for example, 3
        /// connections on RLXIB_IH2N still give 2. Any other type with 3 connections gives 3.
        /// m_radioConns must already be filled.
        /// </summary>
        private int numSidesUsed()
        {
            if (this.m_radioConns.Length <= 1)
                return 1;

            // Reached only with more than one connection, so SiteRadio must be set for the type
            // checks below.
            if (this.SiteRadio.Type == "RLXIB_IHN" || this.SiteRadio.Type == "RLXIB_ICN")//only 1 connection anyway 
                return 1;

            if (this.SiteRadio.Type == "RLXIB_IH2N" || this.SiteRadio.Type == "RLXIB_IH2N_W")
                return 2;//outdoor version

            return this.m_radioConns.Length;	//indoor version
        }
    }
}
