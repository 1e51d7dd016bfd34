/*
 * Dialog form that shows and edits a network site laid out as two parallel output chains, a main
 * set and a "2N" set, each with a radio, conversion cables, LPs, extension cables, antennas and
 * links. InitConfiguration copies the chain arrays out of Site into fields, clears MIMO-type
 * antennas after the first slot, runs the save and refresh passes, and redraws each output row.
 * Most public properties read or replace these fields, or the state of a checkbox or textbox,
 * directly. Callers therefore work on the same array objects the dialog holds.
 * SetRadioAntennaDistances fixes the distance unit and starting values that
 * DesiredPVDistanceRight2N later wraps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;

namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixed pixel positions in form client coordinates used to place chain images; being
        /// readonly instance fields, they are built once per dialog and cannot be reassigned after
        /// construction.
        /// </summary>
        private readonly Point EXT_LOCATION = new Point(23, 163);
        private readonly Point EXT_SPLITTER_TO_LP_LOCATION = new Point(51, 227);
        private readonly Point SPLITTER_3W_EXT_LOCATION = new Point(29, 163);
        private readonly Point SPLITTER_3W_EXT_LOCATION1 = new Point(47, 163);
        private readonly Point SPLITTER_3W_EXT_LOCATION2 = new Point(65, 163);
        private readonly Point SPLITTER_3W_LOCATION = new Point(23, 203);
        private readonly Point SPLITTER_2W_LOCATION = new Point(32, 203);
        private readonly Point SPLITTER_2W_EXT_LOCATION = new Point(38, 163);
        private readonly Point SPLITTER_2W_EXT_LOCATION1 = new Point(56, 163);
        private readonly Point CON_LOCATION = new Point(208, 242);
        private readonly Point CON_ALONE_LOCATION = new Point(161, 242);
        private readonly Point CASEMENT_LOCATION = new Point(155, 206);
        private readonly Point LIGHTNING_LOCATION = new Point(161, 240);
        private readonly int RADIO_REGULAR_TOP = 291;

        /// <summary>
        /// Positions with an IH2NW suffix form a second layout alongside the plain ones; the two
        /// sets differ only in coordinates, so code choosing between them must use matching A, B
        /// and C members from the same set.
        /// </summary>
        private readonly Point ADAPTER_LP_LOCATION = new Point(324, 213);
        private readonly Point ADAPTER_ALONE_LOCATION = new Point(324, 260);
        private readonly Point LP_PLUG_LOCATION = new Point(324, 244);
        private readonly Point EXT_LP_LOCATION = new Point(23, 163);
        /// <summary>
        /// Unlike the readonly Points above, these const values are compile-time constants shared
        /// by every instance.
        /// </summary>
        private const int ONE_ANT_WIDTH = 490;
        private const int TWO_ANT_WIDTH = 730;
        private const int N_M_PLUG = 50;
        private const int OFFSET = 2;
        private const int CLOSE_INDEX = 1;
        private const int ADD_INDEX = 0;
        private readonly int IH2NW_TOP = 212;
        private readonly int IH2NW_LEFT = 356;
        private readonly Point IH2NW_B_LOCATION = new Point(41,163);
        private readonly Point EXT_B_LOCATION = new Point(60, 163);
        private readonly int RADIO_IH2NW_TOP = 235;
        /// <summary>
        /// Default length value kept as an integer constant; any unit it is measured in is not
        /// stated here.
        /// </summary>
        private const int DEFAULT_EXT_SPLITTER_CABLE_LENGTH = 5;

        /// <summary>
        /// The top cable points share y = 163 and step x by 30 per output, e.g. A at 22, B at 52, C
        /// at 82.
        /// </summary>
        private readonly Point CABLE_A_TOP_LOCATION = new Point(22, 163);
        private readonly Point CABLE_B_TOP_LOCATION = new Point(52, 163);
        private readonly Point CABLE_C_TOP_LOCATION = new Point(82, 163);

        /// <summary>
        /// Bottom points step diagonally: each output moves 30 right and 30 up, so A (323,255)
        /// becomes B (353,225) and then C (383,195).
        /// </summary>
        private readonly Point CABLE_A_BOTTOM_LOCATION = new Point(323, 255);
        private readonly Point CABLE_B_BOTTOM_LOCATION = new Point(353, 225);
        private readonly Point CABLE_C_BOTTOM_LOCATION = new Point(383, 195);

        /// <summary>
        /// In the IH2NW bottom set, x stays at 236 while y rises by 23 or 24 per output: 287, 264,
        /// 240.
        /// </summary>
        private readonly Point CABLE_A_BOTTOM_LOCATION_IH2NW = new Point(236, 287);
        private readonly Point CABLE_B_BOTTOM_LOCATION_IH2NW = new Point(236, 264);
        private readonly Point CABLE_C_BOTTOM_LOCATION_IH2NW = new Point(236, 240);

        private readonly Point CABLE_A_MIDDLE_LOCATION_IH2NW = new Point(37, 290);
        private readonly Point CABLE_B_MIDDLE_LOCATION_IH2NW = new Point(67, 267);
        private readonly Point CABLE_C_MIDDLE_LOCATION_IH2NW = new Point(97, 243);

        /// <summary>
        /// The middle, left and right triples repeat the same diagonal step as the bottom set, +30
        /// in x and -30 in y, e.g. (37,255), (67,225), (97,195).
        /// </summary>
        private readonly Point CABLE_A_MIDDLE_LOCATION = new Point(37, 255);
        private readonly Point CABLE_B_MIDDLE_LOCATION = new Point(67, 225);
        private readonly Point CABLE_C_MIDDLE_LOCATION = new Point(97, 195);

        private readonly Point CABLE_A_LEFT_LOCATION = new Point(37, 252);
        private readonly Point CABLE_B_LEFT_LOCATION = new Point(67, 222);
        private readonly Point CABLE_C_LEFT_LOCATION = new Point(97, 192);

        private readonly Point CABLE_A_LEFT_LOCATION_IH2NW = new Point(37, 287);
        private readonly Point CABLE_B_LEFT_LOCATION_IH2NW = new Point(67, 264);
        private readonly Point CABLE_C_LEFT_LOCATION_IH2NW = new Point(97, 240);

        private readonly Point CABLE_A_NO_LP_RIGHT_LOCATION = new Point(180, 252);
        private readonly Point CABLE_B_NO_LP_RIGHT_LOCATION = new Point(210, 222);
        private readonly Point CABLE_C_NO_LP_RIGHT_LOCATION = new Point(240, 192);

        private readonly Point CABLE_A_NO_LP_RIGHT_LOCATION_IH2NW = new Point(156, 287);
        private readonly Point CABLE_B_NO_LP_RIGHT_LOCATION_IH2NW = new Point(186, 264);
        private readonly Point CABLE_C_NO_LP_RIGHT_LOCATION_IH2NW = new Point(216, 240);

        private readonly Point CABLE_A_RIGHT_LOCATION = new Point(204, 252);
        private readonly Point CABLE_B_RIGHT_LOCATION = new Point(234, 222);
        private readonly Point CABLE_C_RIGHT_LOCATION = new Point(264, 192);

        /// <summary>
        /// These right-side IH2NW points share x = 276 and step only in y by 30: 252, 222, 192.
        /// </summary>
        private readonly Point CABLE_A_RIGHT_LOCATION_IH2NW = new Point(276, 252);
        private readonly Point CABLE_B_RIGHT_LOCATION_IH2NW = new Point(276, 222);
        private readonly Point CABLE_C_RIGHT_LOCATION_IH2NW = new Point(276, 192);

        private readonly Point LIGHTNING_LOCATION_A1 = new Point(157, 252);
        private readonly Point LIGHTNING_LOCATION_B1 = new Point(187, 222);
        private readonly Point LIGHTNING_LOCATION_C1 = new Point(217, 192);

        /// <summary>
        /// IH2NW lightning points share x = 316 and follow the same y spacing as the other IH2NW
        /// rows, each sitting one pixel above: 286, 263, 239.
        /// </summary>
        private readonly Point LIGHTNING_LOCATION_A1_IH2NW = new Point(316, 286);
        private readonly Point LIGHTNING_LOCATION_B1_IH2NW = new Point(316, 263);
        private readonly Point LIGHTNING_LOCATION_C1_IH2NW = new Point(316, 239);

        /// <summary>
        /// A fresh Cable per dialog instance.
        /// </summary>
        private Cable m_defaultSplitterCable = new Cable();
        /// <summary>
        /// Three-slot arrays exist until InitConfiguration replaces them with the arrays held by
        /// Site, so their initial empty slots are only seen before that call.
        /// </summary>
        private PassiveComponent[] m_siteLPs = new PassiveComponent[3];
        private PassiveComponent[] m_siteLPs2N = new PassiveComponent[3];

        /// <summary>
        /// Rates are kept as strings, so arithmetic or numeric comparison needs parsing; each CB
        /// rate is a bit over twice its plain partner (7 to 15, 72 to 150, 144 to 300).
        /// </summary>
        public const string MBPS_6 = "6";
        public const string MBPS_54 = "54";
        public const string MCS_0_RATE = "7"; //in mbps
        public const string MCS_4_RATE = "44"; //in mbps
        public const string MCS_7_RATE = "72"; //in mbps
        public const string MCS_0_CB_RATE = "15"; //in mbps
        public const string MCS_4_CB_RATE = "90"; //in mbps
        public const string MCS_7_CB_RATE = "150"; //in mbps
        /// <summary>
        /// These rates roughly double the MCS 0, 4 and 7 values above (7 to 14, 44 to 87, 72 to
        /// 144).
        /// </summary>
        public const string MCS_8_RATE = "14";
        public const string MCS_12_RATE = "87";
        public const string MCS_15_RATE = "144";
        public const string MCS_8_CB_RATE = "30";
        public const string MCS_12_CB_RATE = "180";
        public const string MCS_15_CB_RATE = "300";

        /// <summary>
        /// Starts false for every new dialog.
        /// </summary>
        private bool m_saved = false;

        /// <summary>
        /// Both start as new NetworkSite objects; the Site property setter replaces m_site, and
        /// InitConfiguration reads from whatever object it holds when called.
        /// </summary>
        private NetworkSite m_site = new NetworkSite();
        private NetworkSite m_loadedSite = new NetworkSite();

        //site values
        private double m_desiredDistanceLeft2N;
        /// <summary>
        /// Set together with the left value by SetRadioAntennaDistances; the public properties can
        /// overwrite them afterwards without any range check.
        /// </summary>
        private double m_desiredDistanceRight2N;
        private double m_originalDesiredDistanceLeft2N;
        private double m_originalDesiredDistanceRight2N;
        /// <summary>
        /// Distances after conversion into m_units, kept so labels can be updated when distances
        /// are applied.
        /// </summary>
        private double m_originalDistanceLeft;
        private double m_originalDistanceRight;
        /// <summary>
        /// Default struct value until SetRadioAntennaDistances assigns it, so
        /// DesiredPVDistanceRight2N relies on that call having run first.
        /// </summary>
        private BelveVik.WirelessDesigner.Common.PhysicalValue.Unit m_units;

        private bool m_posInit;
        private GlobalPosition m_pos;

        //needed to store the original state to reset if cancel is pressed
        private GlobalPosition m_originalGlobalPos;
        /// <summary>
        /// Paired with m_originalGlobalPos above as state to restore on cancel; the Left and Right
        /// entries mirror the two chains.
        /// </summary>
        private bool m_originalUseLatLong;
        private NetworkSite.SiteMode m_originalSiteModeLeft;
        private NetworkSite.SiteMode m_originalSiteModeRight;
        private int m_originalAntennaModeIndexLeft;
        private int m_originalAntennaModeIndexRight;
        private bool m_originalUseAntennaPigTail;
        private bool m_originalUseEnclosure;

        //references to site values
        private NetworkDocument m_docRef;
        /// <summary>
        /// Each field in this block has a 2N twin, and InitConfiguration fills the main and 2N
        /// members in matched pairs.
        /// </summary>
        private ActiveComponent m_siteRadio;
        private ActiveComponent m_siteRadio2N;
        private Cable[] m_siteConCables;
        private Cable[] m_siteConCables2N;
        private Cable[] m_siteExtCables;
        private Cable[] m_siteExtCables2N;
        /// <summary>
        /// Flag arrays parallel to the cable arrays: index i of a Valid array belongs to index i of
        /// its cable array.
        /// </summary>
        private bool[] m_siteExtCablesValid;
        private bool[] m_siteExtCablesValid2N;
        private bool[] m_siteConCablesValid;
        private bool[] m_siteConCablesValid2N;
        private PassiveComponent[] m_siteAntennas;
        private PassiveComponent[] m_siteAntennas2N;
        /// <summary>
        /// Per-side link counts, kept as separate arrays for the main and 2N chains.
        /// </summary>
        private int[] m_linkCounts;
        private int[] m_linkCounts2N;
        private Connection[] m_radioConns;
        private Connection[] m_radioConns2N;
        /// <summary>
        /// Controls added to the form for the current drawing; InitConfiguration removes every
        /// control in these lists from the form before rebuilding, so a control only gets removed
        /// on re-init if it was recorded here.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Control> m_pictures;
        private List<Control> m_pictures2N;
        private NetworkSite.SiteMode m_siteMode;
        private NetworkSite.SiteMode m_siteMode2N;
        /// <summary>
        /// One flag for which side the main chain occupies.
        /// </summary>
        private bool m_mainOnRight;

        /// <summary>
        /// Stays null until InitConfiguration completes, since it is captured as its last step.
        /// </summary>
        private string m_originalName;

        private List<NetworkLink> m_links;
        private List<NetworkLink> m_links2N;

        /// <summary>
        /// Exposed unchanged through IHNPowerDrop and IHNPowerDrop2N, with no validation on set.
        /// </summary>
        private int m_IHNPowerDrop;
        private int m_IHNPowerDrop2N;
        /// <summary>
        /// Public field starting at 0, writable by any caller.
        /// </summary>
        public  int NumRadioOutsOriginal = 0;

        /// <summary>
        /// These tab pages are created eagerly at construction, so they exist even before anything
        /// attaches them to a tab control.
        /// </summary>
        private System.Windows.Forms.TabPage tpAnt1B = new TabPage();
        private System.Windows.Forms.TabPage tpAnt1C = new TabPage();
        private System.Windows.Forms.TabPage tpAnt2B = new TabPage();
        private System.Windows.Forms.TabPage tpAnt2C = new TabPage();
        private bool antennaButtonRed;
        /// <summary>
        /// Container for disposable components in the standard Windows Forms pattern.
        /// </summary>
        private IContainer components;
        private GroupBox m_grpBoxSiteDetails;
        private Label label43;
        private Label label46;
        private CheckBox m_globPos;
        private ProgressBar m_maxDataRateBar2;
        private TextBox m_name;
        private Label label44;
        private Button m_location;
        private ProgressBar m_maxDataRateBar1;
        private Label m_maxDataRateLabel;
        private Label label1;
        private Label label40;
        private Label label41;
        private Label label45;
        private TabControl m_tabControl2;
        public TabPage tabAntenna2A;
        private GroupBox m_2EIRPBox;
        private Label label8;
        private Label label11;
        private TextBox m_maxEIRP2A;
        private TextBox m_EIRP2A;
        private Label label12;
        private TextBox m_netGain2A;
        private PictureBox m_antennaPictureBox2A;
        public TabPage tabAntenna2B;
        public GroupBox m_2EIRPBoxB;
        private Button m_antB2Close;
        private Label label34;
        private Label label35;
        private TextBox m_maxEIRP2B;
        private TextBox m_EIRP2B;
        private Label label36;
        private TextBox m_netGain2B;
        private PictureBox m_antennaPictureBox2B;
        public TabPage tabAntenna2C;
        private GroupBox m_2CEIRPBox;
        private Button button1;
        private Label label37;
        private Label label38;
        private TextBox m_maxEIRP2C;
        private TextBox m_EIRP2C;
        private Label label39;
        private TextBox m_netGain2C;
        private PictureBox m_antennaPictureBox2C;
        public TabPage tabAddAntenna2;
        private Label m_header1;
        private Label m_header3;
        private Label m_header2;
        private Panel m_parts2Panel;
        private Button m_conversionButton2C;
        private Button m_antennaButton2C;
        private Label m_conversionLoss2C;
        private Button m_antennaButton2B;
        private Button m_conversionLabel2C;
        private Label m_antennaGain2C;
        private Button m_lightningButton2C;
        private Label m_lightningLoss2C;
        private Button m_antennaLabel2C;
        private Button m_lightningLabel2C;
        private Label m_antennaGain2B;
        private Button m_conversionButton2A;
        private Button m_antennaLabel2B;
        private Button m_lightningButton2A;
        private Button m_extensionButton2A;
        private Button m_antennaButton2A;
        private Label m_extensionLoss2A;
        private Button m_extensionButton2C;
        private Label m_lightningLoss2A;
        private Label m_extensionLoss2C;
        private Label m_antennaGain2A;
        private Button m_extensionLabel2C;
        private Label m_conversionLoss2A;
        private Button m_antennaLabel2A;
        private Button m_conversionButton2B;
        private Button m_extensionLabel2A;
        private Label m_conversionLoss2B;
        private Button m_lightningLabel2A;
        private Button m_conversionLabel2B;
        private Button m_conversionLabel2A;
        private Button m_lightningButton2B;
        private Label m_lightningLoss2B;
        private Button m_extensionLabel2B;
        private Button m_lightningLabel2B;
        private Label m_extensionLoss2B;
        private Button m_extensionButton2B;
        private Label m_gainHeader;
        private Label m_partNumHeader;
        private Panel m_parts1Panel;
        private Label m_lightningLoss1C;
        private Button m_conversionButton1B;
        private Button m_conversionButton1C;
        private Label m_conversionLoss1B;
        private Button m_lightningButton1C;
        private Button m_lightningButton1B;
        private Label m_conversionLoss1C;
        private Button m_conversionLabel1B;
        private Button m_conversionLabel1C;
        private Button m_extensionButton1A;
        private Button m_lightningLabel1C;
        private Label m_lightningLoss1B;
        private Button m_extensionButton1C;
        private Label m_extensionLoss1C;
        private Button m_antennaButton1A;
        private Button m_extensionLabel1C;
        private Button m_lightningLabel1B;
        private Button m_extensionButton1B;
        private Label m_extensionLoss1B;
        private Button m_antennaButton1C;
        private Button m_extensionLabel1B;
        private Button m_antennaButton1B;
        private Button m_conversionButton1A;
        private Button m_lightningButton1A;
        private Button m_antennaLabel1C;
        private Button m_antennaLabel1B;
        private Label m_antennaGain1C;
        private Label m_antennaGain1B;
        private Label m_extensionLoss1A;
        private Label m_lightningLoss1A;
        private Label m_antennaGain1A;
        private Label m_conversionLoss1A;
        private Button m_conversionLabel1A;
        private Button m_applyDistance1;
        private TextBox m_distance;
        private Label m_distanceLabel;
        private Label m_mainLabel;
        private TabControl m_tabControl1;
        public TabPage tabAntenna1A;
        private PictureBox m_antennaPictureBox1A;
        private GroupBox m_1EIRPBox;
        private Label label2;
        private TextBox m_maxEIRP1A;
        private TextBox m_EIRP1A;
        private Label label4;
        private Label label3;
        private TextBox m_netGain1A;
        public TabPage tabAntenna1B;
        private PictureBox m_antennaPictureBox1B;
        public GroupBox m_1ERIPBoxB;
        private Button m_antB1Close;
        private Label label15;
        private TextBox m_maxEIRP1B;
        private TextBox m_EIRP1B;
        private Label label16;
        private Label label17;
        private TextBox m_netGain1B;
        public TabPage tabAntenna1C;
        private PictureBox m_antennaPictureBox1C;
        private GroupBox m_1ERIPBoxC;
        private Button m_antC1Close;
        private Label label18;
        private TextBox m_maxEIRP1C;
        private TextBox m_EIRP1C;
        private Label label19;
        private Label label24;
        private TextBox m_netGain1C;
        public TabPage tabAddAntenna;
        private Button m_radio;
        private Label m_mainLabel2;
        private Button m_applyDistance2;
        private Label m_distanceLabel2;
        private TextBox m_distance2;
        private ComboBox m_frequencies;
        private Label m_antennaModeLabel;
        private ComboBox m_radioPower;
        private ComboBox m_antennaModes;
        private PictureBox m_radioImage;
        private Button m_cancel;
        private Button m_OK;
        private ComboBox m_radioPower2N;
        private ComboBox m_frequencies2N;
        private ComboBox m_antennaModes2N;
        private ImageList imageList1;
        private Label m_dualAntLabel;
        private Button m_reset;
        private CheckBox m_useAntennaPigTail;
        private CheckBox m_useEnclosure;
        /// <summary>
        /// The text assignments come after InitializeComponent, which in the Windows Forms pattern
        /// creates the controls being written to; only the A tabs of both chains get zero values
        /// here.
        /// </summary>
        public SitePropertiesIH2NDlg(NetworkDocument doc)
        {
            InitializeComponent();
            // The closing handler is subscribed once per instance in the constructor, so repeated
            // InitConfiguration calls do not add more subscriptions.
            this.FormClosing += new FormClosingEventHandler(SitePropertiesIH2NDlg_FormClosing);
            m_docRef = doc;

            m_EIRP1A.Text = "0dBm";
            m_netGain1A.Text = "0dB";
            m_maxEIRP1A.Text = "0dBm";

            m_EIRP2A.Text = "0dBm";
            m_netGain2A.Text = "0dB";
            m_maxEIRP2A.Text = "0dBm";
        }

        /// <summary>
        /// Sets all of the properties to what the values are for the current Site.
        /// </summary>
        public void InitConfiguration()
        {
            // Only InvalidOperationException is caught and logged; any other exception propagates
            // to the caller, and a caught one leaves every step after the throw undone.
            try
            {

                // On the first call both lists are null and nothing is removed; on later calls the
                // previously drawn controls are taken off the form before being drawn again.
                if (m_pictures != null)
                {
                    foreach(Control c in m_pictures)
                    {
                        this.Controls.Remove(c);
                    }
                }

                if (m_pictures2N != null)
                {
                    foreach (Control c2N in m_pictures2N)
                    {
                        this.Controls.Remove(c2N);
                    }
                }

                // These must run before the Length reads below, which throw NullReferenceException
                // if the connection arrays are left null, and that exception is not caught here.
                GetRadioConnections();
                GetRadioConnections2N();

                int radioConnCount = m_radioConns.Length;
                int radioConnCount2N = m_radioConns2N.Length;

                m_pictures = new List<Control>();
                m_pictures2N = new List<Control>();

                // Arrays are assigned by reference, so the dialog's properties hand out the site's
                // own arrays and element changes through them are seen by the site.
                m_siteConCables = Site.ConvCables;
                m_siteConCables2N = Site.ConvCables2N;
                m_siteConCablesValid = Site.ConvCablesValid;
                m_siteConCablesValid2N = Site.ConvCablesValid2N;
                m_siteLPs = Site.LPs;
                m_siteLPs2N = Site.LPs2N;
                m_siteExtCables = Site.ExtCables;
                m_siteExtCables2N = Site.ExtCables2N;
                m_siteExtCablesValid = Site.ExtCablesValid;
                m_siteExtCablesValid2N = Site.ExtCablesValid2N;
                m_links = Site.Links;
                m_links2N = Site.Links2N;
                // The antenna arrays come from ToArray, and the MIMO clearing below is applied to
                // these returned arrays.
                m_siteAntennas = Site.Antennas.ToArray();
                m_siteAntennas2N = Site.Antennas2N.ToArray();

                // The loop starts at index 1, so slot 0 keeps its antenna even if it is MIMO; e.g.
                // types [MIMO, MIMO, panel] become [MIMO, null, panel]. Contains is
                // case-sensitive, and a Details object that is not an Antenna throws
                // InvalidCastException.
                for (int i = 1; i < m_siteAntennas.Length; i++)
                {
                    if (m_siteAntennas[i] != null)
                    {
                        if (((Antenna)m_siteAntennas[i].Details).Type.Contains("MIMO"))
                        {
                            m_siteAntennas[i] = null;
                        }
                    }
                }
                for (int i = 1; i < m_siteAntennas2N.Length; i++)
                {
                    if (m_siteAntennas2N[i] != null)
                    {
                        if (((Antenna)m_siteAntennas2N[i].Details).Type.Contains("MIMO"))
                        {
                            m_siteAntennas2N[i] = null;
                        }
                    }
                }

                // Counted after the MIMO slots are cleared; these values bound the per-row refresh
                // loops below.
                int antOutCount = AntOutCount();
                int antOutCount2N = AntOutCount2N();

                m_pictures = new List<Control>();
                m_pictures2N = new List<Control>();

                // Saving runs both before and after the refresh pair, so whatever the refresh
                // changes is saved again before the rows are redrawn.
                SaveIHNConnectionParts();
                SaveIHNConnectionParts2N();
                // Call the refresh
                RefreshIHNConnections();
                RefreshIHNConnections2N();

                SaveIHNConnectionParts();
                SaveIHNConnectionParts2N();

                // Update the images
                for (int i = 0; i < antOutCount; i = i + 1)
                {
                    RefreshConvCableRow(i);
                    RefreshLPRow(i);
                    RefreshExtCableRow(i);
                    RefreshAntennaRow(i);
                    RefreshGain(i);
                }

                // Same row sequence for the 2N chain, bounded by its own count, so the two sides
                // can have different numbers of rows.
                for (int i = 0; i < antOutCount2N; i = i + 1)
                {
                    RefreshConvCableRow2N(i);
                    RefreshLPRow2N(i);
                    RefreshExtCableRow2N(i);
                    RefreshAntennaRow2N(i);
                    RefreshGain2N(i);
                }

                // Distance labels are refreshed after both chains' rows, followed by the
                // configuration redraw and radio settings.
                RefreshDistanceToAntennaLeft();
                RefreshDistanceToAntennaRight();

                // Hide Components
                DrawConfig(0);
                RefreshNControls();
               
                RefreshRadioFreqPower();
                RefreshRadioFreqPower2N();

                // Captured at the end, so it reflects the name text after everything above has
                // run; OriginalName returns null before this point.
                m_originalName = m_name.Text;
            }
            catch (InvalidOperationException ex)
            {
                // The exception details are passed as one element of the argument array for the
                // {0} placeholder.
                WirelessDesignerApp.WriteEvent("An invalid site exists. " +
                                "The site does not have anticipated outputs! " +
                                "Details: {0}", new object[] {ex.ToString()});
            }
        }

        /// <summary>
        /// Backed directly by the checkbox state rather than by a field, so the value read always
        /// matches what the user sees.
        /// </summary>
        public bool UseAntennaPigTail
        {
            get { return m_useAntennaPigTail.Checked; }
            set { m_useAntennaPigTail.Checked = value; }
        }

        public bool UseEnclosure
        {
            get { return m_useEnclosure.Checked; }
            set { m_useEnclosure.Checked = value; }
        }

        /// <summary>
        /// Plain field access; SetRadioAntennaDistances also writes these fields, so whichever runs
        /// last wins.
        /// </summary>
        public double DesiredDistanceLeft2N
        {
            get { return m_desiredDistanceLeft2N; }
            set { m_desiredDistanceLeft2N = value; }
        }

        public double DesiredDistanceRight2N
        {
            get { return m_desiredDistanceRight2N; }
            set { m_desiredDistanceRight2N = value; }
        }

        public int IHNPowerDrop
        {
            get { return m_IHNPowerDrop; }
            set { m_IHNPowerDrop = value; }
        }

        public int IHNPowerDrop2N
        {
            get { return m_IHNPowerDrop2N; }
            set { m_IHNPowerDrop2N = value; }
        }

        /// <summary>
        /// Replacing Site does not refresh the dialog; the new site's data is only read on the next
        /// InitConfiguration.
        /// </summary>
        public NetworkSite Site
        {
            get { return m_site; }
            set { m_site = value; }
        }

        /// <summary>
        /// The setter replaces only the dialog's field, not the list held by Site.
        /// </summary>
        public List<NetworkLink> Links
        {
            get { return m_links; }
            set { m_links = value; }
        }
        public List<NetworkLink> Links2N
        {
            get { return m_links2N; }
            set { m_links2N = value; }
        }

        public PassiveComponent[] LPs
        {
            get { return m_siteLPs; }
            set { m_siteLPs = value; }
        }

        public PassiveComponent[] LPs2N
        {
            get { return m_siteLPs2N; }
            set { m_siteLPs2N = value; }
        }

        /// <summary>
        /// Getters return the array object itself, so callers can change elements in place; setters
        /// swap the reference without copying or length checks.
        /// </summary>
        public Cable[] ExtCables
        {
            get { return m_siteExtCables; }
            set 
            {
                m_siteExtCables = value; 
            }
        }
        public Cable[] ExtCables2N
        {
            get { return m_siteExtCables2N; }
            set
            {
                m_siteExtCables2N = value;
            }
        }

        public bool[] ExtCablesValid
        {
            get { return m_siteExtCablesValid; }
            set { m_siteExtCablesValid = value; }
        }

        public bool[] ExtCablesValid2N
        {
            get { return m_siteExtCablesValid2N; }
            set { m_siteExtCablesValid2N = value; }
        }

        public Cable[] ConvCables
        {
            get { return m_siteConCables; }
            set { m_siteConCables = value; }
        }

        public Cable[] ConvCables2N
        {
            get { return m_siteConCables2N; }
            set { m_siteConCables2N = value; }
        }

        public bool[] ConvCablesValid
        {
            get { return m_siteConCablesValid; }
            set { m_siteConCablesValid = value; }
        }

        public bool[] ConvCablesValid2N
        {
            get { return m_siteConCablesValid2N; }
            set { m_siteConCablesValid2N = value; }
        }

        public PassiveComponent[] Antennas
        {
            get { return m_siteAntennas; }
            set { m_siteAntennas = value; }
        }

        public PassiveComponent[] Antennas2N
        {
            get { return m_siteAntennas2N; }
            set { m_siteAntennas2N = value; }
        }

        /// <summary>
        /// A new list is built on each access with one entry per array slot, including null slots
        /// cleared for MIMO; it throws NullReferenceException if read before InitConfiguration sets
        /// the array.
        /// </summary>
        public List<PassiveComponent> AntennasAsList
        {
            get
            {
                List<PassiveComponent> ant = new List<PassiveComponent>(m_siteAntennas.Length);
                for (int i = 0; i < m_siteAntennas.Length; i++)
                {
                    ant.Add(m_siteAntennas[i]);
                }
                return ant;
            }
        }

        /// <summary>
        /// Same as AntennasAsList but for the 2N array, with the same null-slot and before-init
        /// behaviour.
        /// </summary>
        public List<PassiveComponent> AntennasAsList2N
        {
            get
            {
                List<PassiveComponent> ant = new List<PassiveComponent>(m_siteAntennas2N.Length);
                for (int i = 0; i < m_siteAntennas2N.Length; i++)
                {
                    ant.Add(m_siteAntennas2N[i]);
                }
                return ant;
            }
        }

        /// <summary>
        /// Sets the ActiveComponent radio model that the site will use
        /// </summary>
        public ActiveComponent RadioComponent
        {
            // Get and set only touch the field; nothing here rereads or redraws when the radio
            // changes.
            get { return m_siteRadio; }
            set { m_siteRadio = value; }
        }

        public ActiveComponent RadioComponent2N
        {
            get { return m_siteRadio2N; }
            set { m_siteRadio2N = value; }
        }

        /// <summary>
        /// Reads and writes the name textbox directly, so the value is whatever the user has typed
        /// at the time.
        /// </summary>
        public string SiteName
        {
            get { return m_name.Text; }
            set { m_name.Text = value; }
        }

        //Keep track of the default name given for the site.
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
        /// Initializes the distance values.
        /// </summary>
        public void SetRadioAntennaDistances(BelveVik.WirelessDesigner.Common.PhysicalValue.Unit distanceUnit, double distanceLeft, double distanceRight)
        {
            // Only the unit kind is taken from distanceUnit, with a factor of 1, so values are
            // shown in that unit's plain scale.
            m_units = new BelveVik.WirelessDesigner.Common.PhysicalValue.Unit(distanceUnit.unit, 1);
            // The placeholder text is replaced on the first call only; after that the labels no
            // longer contain "UNITS", so later calls leave them as they were.
            m_distanceLabel.Text = m_distanceLabel.Text.Replace("UNITS", BelveVik.WirelessDesigner.Common.PhysicalValue.GetUnitName(m_units).ToLower());
            m_distanceLabel2.Text = m_distanceLabel2.Text.Replace("UNITS", BelveVik.WirelessDesigner.Common.PhysicalValue.GetUnitName(m_units).ToLower());
            // Inputs are converted from the caller's unit into m_units before being stored.
            double converted_distanceLeft = BelveVik.WirelessDesigner.Common.PhysicalValue.GetDistance(distanceLeft, distanceUnit, m_units);
            double converted_distanceRight = BelveVik.WirelessDesigner.Common.PhysicalValue.GetDistance(distanceRight, distanceUnit, m_units);

            //store these values to update the labels if distances are applied
            m_originalDistanceLeft = converted_distanceLeft;
            m_originalDistanceRight = converted_distanceRight;

            // Desired values start equal to the original distances until the properties change
            // them.
            m_desiredDistanceLeft2N = converted_distanceLeft;
            m_desiredDistanceRight2N = converted_distanceRight;

        }

        public BelveVik.WirelessDesigner.Common.PhysicalValue DesiredPVDistanceRight2N()
        {
            // Wraps the current desired right distance in m_units; the first allocation is
            // replaced on the next line before use.
            BelveVik.WirelessDesigner.Common.PhysicalValue distance = new BelveVik.WirelessDesigner.Common.PhysicalValue();
            distance = new BelveVik.WirelessDesigner.Common.PhysicalValue(m_desiredDistanceRight2N, m_units);
            return distance;
        }
    }
}
