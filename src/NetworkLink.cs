/*
 * Models a drawn link between two network sites. It computes the received signal in each direction
 * from site outputs, gains, free-space loss and rate-dependent power drops, grades the link into a
 * status, and draws it with an optional details box. UpdateLinkStatus is the central routine: it
 * picks primary or 2N hardware from each site's connection point, then checks frequency,
 * compatibility and site validity. When the checks pass, it fills the RSSI, loss, earth-curvature
 * and Fresnel fields that the drawing and dialog code read. Data rates are kept as an index into
 * DataRates, mapped to text by GetDataRate and back from dialog text by GetPartsDataRateIndex.
 * Loading from XML resolves site names, registers the link with both sites and then runs
 * UpdateLinkStatus.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Network design link between 2 sites.
    /// </summary>
    public class NetworkLink : NetworkItem
    {
        /// <summary>
        /// Public distance values of 15 miles and 25 kilometres, built once when the type loads.
        /// </summary>
        public static readonly PhysicalValue MAX_ENGLISH = new PhysicalValue(15.0, PhysicalValue.MILES);
        public static readonly PhysicalValue MAX_METRIC = new PhysicalValue(25.0, PhysicalValue.KILOMETERS);

        #region Public Data Structures

        /// <summary>
        /// Status of the network link
        /// </summary>
        public enum LinkStatus
        {
            /// <summary>
            /// Link have not been tested yet
            /// </summary>
            Not_tested = 0,
            /// <summary>
            /// Link is broken
            /// </summary>
            Broken,
            /// <summary>
            /// Link is poor
            /// </summary>
            Poor,
            /// <summary>
            /// Link is good
            /// </summary>
            Good,
            /// <summary>
            /// Link is excellent
            /// </summary>
            Excellent,
            /// <summary>
            /// Link have relevant data missing, or links to non-existant sites
            /// </summary>
            Mismatch,
            /// <summary>
            /// Number of link types
            /// </summary>
            Num_types
        }

        #endregion

        #region Constants

        /// <summary>
        /// HitTest uses this twice: as the diameter of the circle around the click and as the width
        /// the line is widened to. A click therefore hits when it lies within about 10 pixels of
        /// the line's centre, 5 from the circle plus 5 from the half-width.
        /// </summary>
        private const int LINK_CLICK_OFFSET = 10;
        private const int POINT_SIZE = 8;
        /// <summary>
        /// Both constructors assign this to base.ZOrder.
        /// </summary>
        public const int LINK_ZORDER = 6;
        public const int IHA_TRIGGER = 54;

        #endregion

        #region Static Data Members

        /// <summary>
        /// Indexed by the integer value of LinkStatus and filled in the static constructor, with
        /// Num_types giving the array length.
        /// </summary>
        private static Pen[] LINK_PENS;
        private static Pen SELECTED_LINK_PEN;
        /// <summary>
        /// Width of the erase pen in MoveItem; it matches the 2.0F width of the status pens, so
        /// erasing covers the line drawn before.
        /// </summary>
        public const int LINK_PEN_THICKNESS = 2;
        /// <summary>
        /// GetDataRate returns these rate strings for IHN links, and IHNPowerDrop compares its
        /// result against them. IHNPowerDrop also uses the literals "6" and "7", which equal MBPS_6
        /// and MCS_0_RATE.
        /// </summary>
        public const string MBPS_6 = "6";
        public const string MBPS_54 = "54";
        public const string MCS_0_RATE = "7";
        public const string MCS_4_RATE = "44";
        public const string MCS_7_RATE = "72";
        /// <summary>
        /// The _CB_ strings replace the plain ones in GetDataRate when channel bonding is on.
        /// </summary>
        public const string MCS_0_CB_RATE = "15";
        public const string MCS_4_CB_RATE = "90";
        public const string MCS_7_CB_RATE = "150";
        public const string MCS_8_RATE = "14";
        public const string MCS_12_RATE = "87";
        public const string MCS_15_RATE = "144";
        public const string MCS_8_CB_RATE = "30";
        public const string MCS_12_CB_RATE = "180";
        public const string MCS_15_CB_RATE = "300";
        private static Font LINK_FONT;

        #endregion

        #region Data members

        /// <summary>
        /// Display text of the rate chosen in the details dialog. GetPartsDataRateIndex parses it
        /// back into an index, so the index only changes when this holds a label that method
        /// recognises.
        /// </summary>
        private String m_dataRateText = "";

        /// <summary>
        /// Cached result of IHNPowerDrop. A call that matches no branch returns whatever the
        /// previous call stored, which starts at zero.
        /// </summary>
        private int m_IHNPowerDrop;
        /// <summary>
        /// Index into DataRates and into the hosts' signal-level tables; DefaultDataRateIndex
        /// treats -1 as not yet chosen.
        /// </summary>
        private int m_rateIndex;
        private double m_distance;
        private NetworkLink.LinkStatus m_status;
        private bool m_connectionValid;
        private String m_connectionProblem;

        /// <summary>
        /// Weaker of the two directional levels after a successful update; each failed check sets
        /// it to 0.0 instead.
        /// </summary>
        private double m_RSSI;
        /// <summary>
        /// Level received at the first site from the second site's transmission; m_secondRSSI is
        /// the reverse direction.
        /// </summary>
        private double m_firstRSSI;
        private double m_secondRSSI;
        /// <summary>
        /// Larger of the two directional losses, read through FreeSpaceLoss.
        /// </summary>
        private double m_freeSpaceLoss;
        private double m_earthCurvatureHeight;
        private double m_frenselZone;

        /// <summary>
        /// Loss in each direction, each keyed by that site's own average transmit frequency.
        /// </summary>
        private double m_firstFreeSpaceLoss;
        private double m_secondFreeSpaceLoss;

        /// <summary>
        /// The first/second order decides which connection point, mode and hardware each
        /// per-direction calculation reads. The combined results take the min or max of both
        /// directions.
        /// </summary>
        private NetworkSite m_first;
        /// <summary>
        /// True when the link attaches at connection point 3 or higher on that site.
        /// UpdateLinkStatus sets these flags, and the rate and mode code reads them to pick the 2N
        /// hardware and 2N mode.
        /// </summary>
        private bool m_isSecond2N;
        private bool m_isFirst2N;
        private NetworkSite m_second;
        /// <summary>
        /// Set by UpdateLinkStatus to each site's primary or 2N hardware. MinFreqHigh reads them,
        /// so they must be assigned before IHNPowerDrop runs.
        /// </summary>
        private ActiveComponent m_secondHardware;
        private ActiveComponent m_firstHardware;

        /// <summary>
        /// Coordinates of the last position drawn. PrepareToMove and MoveItem fill it so the next
        /// MoveItem can erase exactly what was drawn.
        /// </summary>
        private LinkDrawCoords m_saveCoords;

        /// <summary>
        /// Built lazily by the DataRates getter; null until it is first read or set explicitly.
        /// </summary>
        private double[] m_dataRates;
        private bool m_showDetailBox;

        /// <summary>
        /// Raises every GetStatus threshold by 4 and switches the IHN rate mappings to the bonded
        /// tables.
        /// </summary>
        private bool m_channelBonding;

        #endregion

        /// <summary>
        /// Link point info for quick redrawing
        /// </summary>
        public struct LinkDrawCoords
        {
            /// <summary>
            /// Line endpoints in view coordinates, with the origin offset already applied.
            /// </summary>
            public Point connect1;
            public Point connect2;
            /// <summary>
            /// Backdrop behind the three detail lines; HitTest also counts a click inside it as a
            /// hit.
            /// </summary>
            public RectangleF distanceRectangle;
            public PointF signalPosition;
            public PointF distancePosition;
            public PointF dataRatePosition;

            public LinkDrawCoords(Point p1, Point p2, RectangleF backdrop, PointF signalPos, PointF distancePos, PointF dataRatePos)
            {
                this.connect1 = p1;
                this.connect2 = p2;
                this.distanceRectangle = backdrop;
                this.signalPosition = signalPos;
                this.distancePosition = distancePos;
                this.dataRatePosition = dataRatePos;
            }
        }

        /// <summary>
        /// Static Member Constructor
        /// </summary>
        static NetworkLink()
        {
            // The array is sized by Num_types, so each real status has a slot; every slot is
            // assigned below.
            LINK_PENS = new Pen[(int)LinkStatus.Num_types];
            LINK_PENS[(int)LinkStatus.Broken] = new Pen(Brushes.Red, 2.0F);
            LINK_PENS[(int)LinkStatus.Poor] = new Pen(Brushes.Yellow, 2.0F);
            LINK_PENS[(int)LinkStatus.Good] = new Pen(Brushes.Lime, 2.0F);
            // Good and Excellent share the same lime pen, so the two statuses look alike on the
            // canvas.
            LINK_PENS[(int)LinkStatus.Excellent] = new Pen(Brushes.Lime, 2.0F);
            LINK_PENS[(int)LinkStatus.Not_tested] = new Pen(Brushes.Black, 2.0F);
            // Mismatch uses the same red as Broken but dashed, which tells the two apart.
            LINK_PENS[(int)LinkStatus.Mismatch] = new Pen(Brushes.Red, 2.0F);
            LINK_PENS[(int)LinkStatus.Mismatch].DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

            SELECTED_LINK_PEN = new Pen(Brushes.Blue, 2.0F);

            LINK_FONT = new Font(FontFamily.GenericSansSerif, 8.25F);
        } 
        
        /// <summary>
        /// Get pen used to draw the link given the status.
        /// </summary>
        /// <param name="penType">status to get the pen for.</param>
        /// <returns>pen to draw the status</returns>
        public static Pen GetLinkPen(NetworkLink.LinkStatus penType)
        {
            // penType must be below Num_types; Num_types itself indexes past the array and throws.
            return LINK_PENS[(int)penType];
        }

        /// <summary>
        /// Gets the pen used to draw a selected link.
        /// </summary>
        public static Pen SelectedLinkPen
        {
            get { return SELECTED_LINK_PEN; }
        }

        /// <summary>
        /// Gets the link between 2 sites, if exists.
        /// </summary>
        /// <param name="n1">first site.</param>
        /// <param name="n2">second site.</param>
        /// <returns>link that connects them, or null if not connected.</returns>
        public static NetworkLink GetLink(NetworkSite n1, NetworkSite n2)
        {
            // Walks n1's links and returns the first whose far end is n2. Other matches by
            // reference or by name, and it throws if a listed link does not end at n1.
            foreach (NetworkLink l in n1.Links)
                if (l.Other(n1) == n2)
                    return l;
            return null;
        }

        public string DataRateText
        {
            get { return m_dataRateText; }
            set { m_dataRateText = value; }
        }

        public ActiveComponent FirstHardware
        {
            get { return m_firstHardware; }
            set { m_firstHardware = value; }
        }

        public ActiveComponent SecondHardware
        {
            get { return m_secondHardware; }
            set { m_secondHardware = value; }
        }

        /// <summary>
        /// First network site.
        /// </summary>
        public NetworkSite First
        {
            get { return m_first; }
            set { m_first = value; }
        }

        /// <summary>
        /// Second network site.
        /// </summary>
        public NetworkSite Second
        {
            get { return m_second; }
            set { m_second = value; }
        }

        public bool IsFirst2N
        {
            get { return m_isFirst2N; }
            set { m_isFirst2N = value; }
        }

        public bool IsSecond2N
        {
            get { return m_isSecond2N; }
            set { m_isSecond2N = value; }
        }

        /// <summary>
        /// Distance unit used
        /// </summary>
        public override PhysicalValue.Unit PhysicalUnit
        {
            get
            {
                return base.PhysicalUnit;
            }
            set
            {
                // The conversion must read the old unit from the base before it is replaced below.
                // Reversing the order would convert from the new unit to itself and leave the
                // number unchanged.
                m_distance = PhysicalValue.GetDistance(m_distance, base.PhysicalUnit, value);
                // Rounded to 5 decimals, e.g. 1.234567891 becomes 1.23457, the same rounding the
                // other distance setters use.
                m_distance = Math.Round(m_distance, 5);
                base.PhysicalUnit = value;
            }
        }

        /// <summary>
        /// Stores the number as given in the current unit, with no conversion, only rounded to 5
        /// decimals.
        /// </summary>
        public void SetDistanceQuantity(double distance)
        {
            m_distance = Math.Round(distance, 5);
        }

        public void SetRateIndex(int rateIndex)
        {
            m_rateIndex = rateIndex;
        }

        public PhysicalValue Distance
        {
            // The getter builds a new PhysicalValue on each call. The setter adopts the value's
            // unit rather than converting the number into the current unit.
            get { return new PhysicalValue(m_distance, base.PhysicalUnit); }
            set
            {
                base.PhysicalUnit = value.UnitDetails;
                m_distance = Math.Round(value.Value, 5);
            }
        }

        public int DataRateIndex
        {
            get
            {
                return m_rateIndex;
            }
            set
            {
                m_rateIndex = value;
            }
        }

        public double SignalLevel
        {
            get
            {
                return m_RSSI;
            }
        }

        public double FirstRSSI
        {
            get { return m_firstRSSI; }
            set { m_firstRSSI = value; }
        }

        public double SecondRSSI
        {
            get { return m_secondRSSI; }
            set { m_secondRSSI = value; }
        }

        public double FreeSpaceLoss
        {
            // Rounded to 2 decimals only when read; the stored value keeps full precision.
            get { return Math.Round(m_freeSpaceLoss, 2); }
        }

        public double EarthCurvatureHeight
        {
            get { return m_earthCurvatureHeight; }
        }

        public double FrenselZone
        {
            get { return m_frenselZone; }
        }

        public LinkStatus SignalStatus
        {
            get
            {
                return m_status;
            }
        }

        public bool ShowDetailBox
        {
            get
            {
                return m_showDetailBox;
            }
            set
            {
                m_showDetailBox = value;
            }
        }

        /// <summary>
        /// Gets or sets the valid data rates for this link.
        /// </summary>
        public double[] DataRates
        {
            get
            {
                // The first read builds the array from the two sites' bands and clamps
                // m_rateIndex.
                if (m_dataRates == null)
                    InitDataRates();
                return m_dataRates;
            }
            set
            {
                // Setting does not clamp m_rateIndex; only InitDataRates and the status updates
                // call ValidateDateRate.
                m_dataRates = value;
            }
        }

        public bool ChannelBonding
        {
            get
            {
                return m_channelBonding;
            }
            set
            {
                m_channelBonding = value;
            }
        }


        /// <summary>
        /// Returns the drop that UpdateLinkStatus subtracts from both RSSI values. It is chosen
        /// from the current rate string and the lower of the two hardware upper frequencies.
        /// Example: an IHN link with a MinFreqHigh of 5800 at MCS_7_CB_RATE ("150") gives 7, while
        /// the same rate with a MinFreqHigh between 2400 and 5000 gives 6.
        /// </summary>
        public int IHNPowerDrop()
        {

            String dataRate = GetDataRate();
            // The unbraced if covers the whole band choice, so non-IHN links and frequencies below
            // 2400 leave the cached value untouched. Bands are tested from the highest down, so a
            // value of 5000 or more never reaches the 2400 table.
            if (IsIHNLink())

                if (MinFreqHigh() >= 5000)
                {
                    if (dataRate == "6") m_IHNPowerDrop = 0;
                    else if (dataRate == MBPS_54 || dataRate ==MCS_7_RATE  || dataRate == MCS_15_RATE) m_IHNPowerDrop = 6;
                    else if (dataRate == MCS_7_CB_RATE || dataRate == MCS_15_CB_RATE) m_IHNPowerDrop = 7;
                    else if (dataRate == "7" || dataRate == MCS_8_RATE) m_IHNPowerDrop = 2;
                    else if (dataRate == MCS_8_CB_RATE || dataRate == MCS_0_CB_RATE) m_IHNPowerDrop = 3;
                    else if (dataRate == MCS_4_RATE || dataRate == MCS_12_RATE) m_IHNPowerDrop = 3;
                    else if (dataRate == MCS_4_CB_RATE || dataRate == MCS_12_CB_RATE) m_IHNPowerDrop = 4;
                }
                else if (MinFreqHigh() >= 2400)
                {
                    // In this table the 54 and MCS4-type rates share a drop of 3, whereas the
                    // table above groups 54 with the MCS7 rates at 6.
                    if (dataRate == "6") m_IHNPowerDrop = 0;
                    else if (dataRate == MBPS_54 || dataRate == MCS_4_RATE || dataRate == MCS_12_RATE) m_IHNPowerDrop = 3;
                    else if (dataRate == MCS_4_CB_RATE || dataRate == MCS_12_CB_RATE) m_IHNPowerDrop = 4;
                    else if (dataRate == "7" || dataRate == MCS_8_RATE) m_IHNPowerDrop = 1;
                    else if (dataRate == MCS_8_CB_RATE || dataRate == MCS_0_CB_RATE) m_IHNPowerDrop = 2;
                    else if (dataRate == MCS_7_RATE || dataRate == MCS_15_RATE) m_IHNPowerDrop = 5;
                    else if (dataRate == MCS_7_CB_RATE || dataRate == MCS_15_CB_RATE) m_IHNPowerDrop = 6;
                }
            
            return m_IHNPowerDrop;
        }

        /// <summary>
        /// Both ends must report the IHN family; a single IHN end returns false.
        /// </summary>
        public bool IsIHNLink()
        {
            if (First.IsIHNFamily() && Second.IsIHNFamily())
                return true;
            return false;
        }

        /// <summary>
        /// Reads FirstHardware and SecondHardware, which stay null until UpdateLinkStatus assigns
        /// them, so it depends on that call having run.
        /// </summary>
        public double MinFreqHigh()
        {
            return Math.Min(FirstHardware.GetFrequencyRange().High, SecondHardware.GetFrequencyRange().High);
        }

        /// <summary>
        /// Link status from RSSI, host hardware, and data rate
        /// </summary>
        /// <param name="RSSI">RSSI</param>
        /// <param name="host">host hardware</param>
        /// <param name="rateIndex">data rate</param>
        /// <param name="channelBonding">whether channel bonding is used</param>
        /// <returns>link status</returns>
        public static NetworkLink.LinkStatus GetStatus(double RSSI, ActiveComponent host, int rateIndex, bool channelBonding)
        {
            // Thresholds come from the host's signal-level tables at rateIndex, so rateIndex must
            // lie within those arrays. The RSSI is rounded with .NET's default round-half-to-even.
            // Example: a goodSignal of -70 with bonding makes the Excellent bar -66. An RSSI of
            // -65.4 rounds to -65 and is Excellent; -66.4 rounds to -66, fails the strict test and
            // falls to the moderate test.
            int channelBondSignalBump = 0;
            if (channelBonding)
                channelBondSignalBump = 4;
            if (Math.Round(RSSI, 0) > host.GetSignalLevels().goodSignal[rateIndex] + channelBondSignalBump)
                return LinkStatus.Excellent;
            else if (Math.Round(RSSI, 0) >= host.GetSignalLevels().moderateSignal[rateIndex] + channelBondSignalBump)  
                return LinkStatus.Good;
            else if (Math.Round(RSSI, 0) > host.GetSignalLevels().weakSignal[rateIndex] + channelBondSignalBump)
                return LinkStatus.Poor;
            // Reached only below the weak threshold. An RSSI of exactly 0.0 here reports Mismatch
            // instead of Broken.
            if (RSSI == 0)
                return LinkStatus.Mismatch;
            return LinkStatus.Broken;
        }

        /// <summary>
        /// Create a new network link between 2 sites.
        /// </summary>
        /// <param name="first">first site</param>
        /// <param name="second">second site</param>
        /// <param name="showDetailBox">indicates if the link details box is shown</param>
        public NetworkLink(NetworkSite first, NetworkSite second, bool showDetailBox)
        {
            // validate input
            if (first == null || second == null)
                throw new ArgumentNullException("A NetworkSite passed into the NetworkLink constructor was null!");

            // set data members
            base.AdjustablePosition = true;
            base.AdjustableSize = false;
            base.GroupMove = true;
            m_status = LinkStatus.Not_tested;
            m_showDetailBox = showDetailBox;
            m_isFirst2N = false;
            m_isSecond2N = false;

            // Sites are only stored here. Unlike the XML constructor, this one registers the link
            // with neither site and computes no status, so it reads Not_tested until
            // UpdateLinkStatus runs.
            base.ZOrder = LINK_ZORDER;

            // assign site connections
            SetLinks(first, second);
        }

        /// <summary>
        /// Create a new network link from xml file.
        /// </summary>
        internal NetworkLink(XmlNode node, NetworkDocument doc, Dictionary<String, NetworkSite> sites, CultureInfo docCulture)
        {
            // set data members
            base.AdjustablePosition = true;
            base.AdjustableSize = false;
            base.GroupMove = true;
            m_status = LinkStatus.Not_tested;
            // Detail box visibility is taken from the document rather than from a parameter.
            m_showDetailBox = doc.ShowDetailBox;

            base.ZOrder = LINK_ZORDER;
            // Serialize resolves the sites, registers the link with them and runs
            // UpdateLinkStatus, so it must follow the field setup above.
            Serialize(node, doc, sites, docCulture);
        }

        /// <summary>
        /// Save the lower of the 2 site data rates.
        /// </summary>
        private void InitDataRates()
        {
            // Keeps the shorter band list: the first site's when the second's is strictly longer,
            // otherwise the second's. Equal lengths therefore take the second's, and lengths 12
            // and 8 keep the 8-entry list.
            if (m_second.Hardware.GetBand().dataRates.Length > m_first.Hardware.GetBand().dataRates.Length)
                DataRates = m_first.Hardware.GetBand().dataRates;
            else
                DataRates = m_second.Hardware.GetBand().dataRates;
            // Clamps m_rateIndex against both ends' signal-level tables, not against this array's
            // length.
            ValidateDateRate();
        }

        /// <summary>
        /// Set the connection between sites.
        /// based from a saved file
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        public void SetLinks(NetworkSite first, NetworkSite second)
        {
            // Only stores references; the sites' own link lists are updated separately through
            // AddLink in the XML path.
            m_first = first;
            m_second = second;
        }

        /// <summary>
        /// Determine if this site is connected to n2.
        /// </summary>
        /// <param name="n1"></param>
        /// <param name="n2"></param>
        /// <returns></returns>
        public bool ConnectedSites(NetworkSite n1, NetworkSite n2)
        {
            // Order-independent: (a, b) and (b, a) both match, and the comparison is by reference.
            return ((n1 == m_first && n2 == m_second) || (n1 == m_second && n2 == m_first));
        }

        /// <summary>
        /// Gets the site at the end of this link other than the provided site.
        /// </summary>
        /// <param name="site">site not wanted</param>
        /// <returns>other NetworkSite at the end of this link</returns>
        /// <exception cref="System.InvalidOperationException"></exception>
        public NetworkSite Other(NetworkSite site)
        {
            
            // A reference match is tried first. The name fallback lets a different object with the
            // same Name resolve to the far end.
            if (site == m_first)
                return m_second;
            if (site == m_second)
                return m_first;

            if (site.Name == m_first.Name)
                return m_second;
            if (site.Name == m_second.Name)
                return m_first;

            throw new InvalidOperationException("NetworkLink.Other() function called by an unconnected object.");
        }

        /// <summary>
        /// Checks whether the provided point is within this networklink's bounds.
        /// </summary>
        /// <param name="location">point to check</param>
        /// <returns>true if point is within network link's rendered area</returns>
        public override bool HitTest(Graphics g, Point location, Size originOffset)
        {
            // The backdrop is computed and tested even when ShowDetailBox is off, so that area
            // stays clickable.
            LinkDrawCoords c;
            try
            {
                this.GetLinkPoints(out c.connect1, out c.connect2, originOffset);
                this.GetDistanceDrawInfo(g, c.connect1, c.connect2, out c.distanceRectangle,
                    out c.signalPosition, out c.distancePosition, out c.dataRatePosition);
                if (c.distanceRectangle.Contains(location))
                    return true;


                // Example: a click at (100,100) gives the bounding square (95,95,10,10) for the
                // ellipse, which is then intersected with the widened line.
                Rectangle r = new Rectangle(location.X - NetworkLink.LINK_CLICK_OFFSET / 2, location.Y - NetworkLink.LINK_CLICK_OFFSET / 2, NetworkLink.LINK_CLICK_OFFSET, NetworkLink.LINK_CLICK_OFFSET);
                GraphicsPath gp = new GraphicsPath();
                gp.AddEllipse(r);

                GraphicsPath gp2 = new GraphicsPath();
                gp2.AddLine(c.connect1, c.connect2);
                gp2.Widen(new Pen(Color.Black, NetworkLink.LINK_CLICK_OFFSET));
                Region reg = new Region(gp2);

                reg.Intersect(gp);
                // IsEmpty takes the Graphics so the region is evaluated in its device space.
                return !reg.IsEmpty(g);
            }
            catch (OutOfMemoryException)
            {
                MessageBox.Show(PWDStringTable.OutOfMemory, PWDStringTable.OutOfMemoryCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return false;
        }


        /// <summary>
        /// Tells this network item to prepare to move.  This is called after the
        /// mouse was clicked down, but before it moves.
        /// </summary>
        /// <param name="g">graphics object that gets drawn to</param>
        /// <param name="location">location of click</param>
        /// <param name="originOffset">origin offset of the view</param>
        /// <param name="backColor">back color of the canvas</param>
        public override void PrepareToMove(Graphics g, Point location, Size originOffset, Color backColor, NetworkView view)
        {
            // Draws the link in the canvas back colour to blank its current image, then records
            // that position so MoveItem can erase it first.
            base.PrepareToMove(g, location, originOffset, backColor, view);

            SolidBrush b = new SolidBrush(backColor);
            DrawLink(g, new Pen(b, 2.0F), new Pen(b, 1.0F), b, b, originOffset);

            // These saved coordinates are the first thing MoveItem erases.
            this.GetLinkPoints(out m_saveCoords.connect1, out m_saveCoords.connect2, originOffset);
            GetDistanceDrawInfo(g, m_saveCoords.connect1, m_saveCoords.connect2, out m_saveCoords.distanceRectangle,
                out m_saveCoords.signalPosition, out m_saveCoords.distancePosition,
                out m_saveCoords.dataRatePosition);
        }

        /// <summary>
        /// Tells this network item to move.  The item is first to draw itself
        /// with the background color, then update its position, and draw itself
        /// with color indicating it is being moved (if this thing has multiple states).
        /// </summary>
        /// <param name="g">graphics object to draw with</param>
        /// <param name="location">current location of click</param>
        /// <param name="background">background bitmap equal to the canvas</param>
        /// <param name="backgroundBrush">a brush of the background to use with this item in moving</param>
        /// <param name="view">the view being moved on</param>
        public override void MoveItem(Graphics g, Point location, Bitmap background, TextureBrush backgroundBrush, NetworkView view)
        {
            // Erases the previous drawing using the saved coordinates and the background texture,
            // so PrepareToMove must fill m_saveCoords before the first call.
            Pen pBack = new Pen(backgroundBrush, NetworkLink.LINK_PEN_THICKNESS);
            Pen pRectOutBack = new Pen(backgroundBrush, 1.0F);
            DrawLink(g, m_saveCoords, pBack, pRectOutBack, backgroundBrush, backgroundBrush);
            pBack.Dispose();
            pRectOutBack.Dispose();

            // Redraws with the selection pen at m_currentOriginOffset, inherited state, rather
            // than at the location argument.
            DrawLink(g, NetworkLink.SELECTED_LINK_PEN, Pens.Black, Brushes.White, Brushes.Black, m_currentOriginOffset);

            // The saved coordinates now describe this drawing, ready for the next call to erase.
            this.GetLinkPoints(out m_saveCoords.connect1, out m_saveCoords.connect2, m_currentOriginOffset);
            GetDistanceDrawInfo(g, m_saveCoords.connect1, m_saveCoords.connect2, out m_saveCoords.distanceRectangle,
                out m_saveCoords.signalPosition, out m_saveCoords.distancePosition,
                out m_saveCoords.dataRatePosition);
        }

        /// <summary>
        /// Draws the network link on the provided graphics context with the provided offset.
        /// </summary>
        /// <param name="g">graphics to draw with</param>
        /// <param name="originOffset">offset calculated from display configuration</param>
        public override void Paint(Graphics g, Size originOffset, bool selected)
        {
            // A selected link uses the blue pen whatever its status.
            if (selected)
            {
                DrawLink(g, NetworkLink.SELECTED_LINK_PEN, Pens.Black, Brushes.White, Brushes.Black, originOffset);
            }
            else
            {
                DrawLink(g, NetworkLink.GetLinkPen(m_status), Pens.Black, Brushes.White, Brushes.Black, originOffset);
            }
        }

        /// <summary>
        /// Gets the default data rate index for this link.
        /// </summary>
        /// <returns>data rate index</returns>
        public int DefaultDataRateIndex()
        {
            // Any index other than -1 is returned unchanged.
            if (m_rateIndex != -1)
                return m_rateIndex;
            // When the first site's part number contains "IH", picks the first rate whose default
            // ToString contains "24"; e.g. rates {6, 12, 24, 54} give index 2. That index is
            // returned without being stored, and when no rate matches, the index is still -1.
            if (m_first.Hardware.Details.PartNumber.Contains("IH"))
            {
                for (int rateItr = 0; rateItr < this.DataRates.Length; rateItr++)
                {
                    if (this.DataRates[rateItr].ToString().Contains("24"))
                    {
                        return rateItr;
                    }
                }
            }
            else
            {
                // Other hardware starts at the first rate, and that choice is stored.
                m_rateIndex = 0;
            }
            return m_rateIndex;
        }

        /// <summary>
        /// Opens the network link's details showing a dialog for the end user.
        /// If the user selected OK, the area is updated to the latest region it covers.
        /// If the results are cancelled, they are not saved as part of the network link.
        /// </summary>
        /// <returns>true if user selected OK, false if cancelled</returns>
        public override bool DisplayDetails(NetworkDocument doc, out Rectangle refresh)
        {
            // Fills the dialog from the current link state; d.Link gives the dialog direct access
            // to this link.
            LinkPropertiesDlg d = new LinkPropertiesDlg();
            d.Units = doc.Units;
            d.IsOutDoorApplication = doc.OutdoorApplication;
            d.Status = m_status;
            d.Distance = m_distance;
            d.DataRate = DataRates;
            d.SignalStrength = m_first.Hardware.GetSignalLevels();
            d.RSSI = m_RSSI;
            d.Link = this;
            d.RefreshChannelBonding();

            // The parts-file default is set first, then replaced by the dialog's GetSelectedIndex
            // result.
            d.PartsFileRateIndex = DefaultDataRateIndex();
            d.DataRateIndex = d.PartsFileRateIndex;
            d.DataRateIndex = d.GetSelectedIndex();

            d.EnableDistance = !this.HasGlobalPosition;

            d.ShowDataRates(false);
            // Kept so that a changed rate after OK can be detected.
            int originalSelectedRate = d.DataRateIndex;
            // An index past the populated list falls back to the first entry, e.g. index 6 with 5
            // items selects 0.
            if (d.m_dataRate.Items.Count <= d.DataRateIndex)
                d.m_dataRate.SelectedIndex = 0;
            else
                d.m_dataRate.SelectedIndex = d.DataRateIndex;

            // Captured before the UpdateLinkStatus call below, which parses this text through
            // GetPartsDataRateIndex to choose the index.
            m_dataRateText = d.m_dataRate.SelectedItem.ToString();

            if (m_connectionValid)
            {
                d.SetSignalLevel();
                d.SetSiteDetails(this.First.Name, m_firstRSSI, this.Second.Name, m_secondRSSI);
            }
            else d.SetSignalProblem(m_connectionProblem);

            // Each end's antenna index is looked up by the other site's name.
            UpdateLinkStatus(this.First.GetAntennaIndex(this.Second.Name), this.Second.GetAntennaIndex(this.First.Name));
            d.ShowPathStudyMsg();

            if (d.ShowDialog() == DialogResult.OK)
            {
                // Only a changed distance or rate triggers a recompute; otherwise the status from
                // the update before the dialog stands.
                if (d.Distance != m_distance || d.DataRateIndex != originalSelectedRate)
                {
                    m_distance = d.Distance;
                    UpdateLinkStatus(this.First.GetAntennaIndex(this.Second.Name), this.Second.GetAntennaIndex(this.First.Name));
                }


                m_dataRateText = d.DataRateText;
                // The refresh area is the endpoints' bounding box without any view offset.
                refresh = this.Area;

                return true;
            }
            else
            {
                refresh = Rectangle.Empty;
                return false;
            }
        }

        /// <summary>
        /// Whether or not this network link has a position of global coordinates.
        /// </summary>
        public override bool HasGlobalPosition
        {
            get
            {
                // Both endpoints must be globally placed; DisplayDetails disables distance editing
                // in that case.
                return m_first.HasGlobalPosition && m_second.HasGlobalPosition;
            }
        }

        /// <summary>
        /// Deletes the network item.
        /// </summary>
        /// <returns>list of affected NetworkItems after this one was deleted</returns>
        public override List<NetworkItem> Delete()
        {
            // Unhooks the link from each site's list, keyed by the opposite site's name, before
            // the base deletion runs.
            m_first.RemoveLink(this, m_second.Name);
            m_second.RemoveLink(this, m_first.Name);
            return base.Delete();
        }

        /// <summary>
        /// Network links can't be duplicated; this always throws.
        /// </summary>
        /// <returns>never returns</returns>
        public override NetworkItem Duplicate()
        {
            throw new Exception("NetworkLink items can't be duplicated.");
        }

        /// <summary>
        /// Determines the position of the viewing rectangle occupied by the networklink.
        /// </summary>
        public override int X
        {
            get
            {
                // Each geometry property recomputes the endpoints with no origin offset. The
                // values therefore follow site moves without any cache.
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return Math.Min(p.X, p2.X);
            }
        }

        /// <summary>
        /// Determines the position of the viewing rectangle occupied by the networklink.
        /// </summary>
        public override int Y
        {
            get
            {
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return Math.Min(p.Y, p2.Y);
            }
        }

        /// <summary>
        /// Determines the position of the viewing rectangle occupied by the network site.
        /// </summary>
        public override Point Position
        {
            get
            {
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return new Point(Math.Min(p.X, p2.X), Math.Min(p.Y, p2.Y));
            }
        }

        /// <summary>
        /// Determines the size of the viewing rectangle occupied by the network network link.
        /// </summary>
        public override int Width
        {
            get
            {
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                // A vertical link has Width 0, and likewise Height for a horizontal one.
                return Math.Abs(p.X - p2.X);
            }
        }

        /// <summary>
        /// Determines the size of the viewing rectangle occupied by the network network link.
        /// </summary>
        public override int Height
        {
            get
            {
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return Math.Abs(p.Y - p2.Y);
            }
        }

        /// <summary>
        /// Determines the control size of the viewing rectangle occupied by the network link.
        /// </summary>
        public override Size ControlSize
        {
            get
            {
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return new Size(Math.Abs(p.X - p2.X), Math.Abs(p.Y - p2.Y));
            }
        }

        /// <summary>
        /// Gets the view coordinates for this item.
        /// </summary>
        public override Rectangle Area
        {
            get
            {
                // Bounding box of the two endpoints, e.g. (10,50) and (40,20) give X 10, Y 20,
                // width 30, height 30.
                Point p, p2;
                GetLinkPoints(out p, out p2, Size.Empty);
                return new Rectangle(Math.Min(p.X, p2.X), Math.Min(p.Y, p2.Y),
                    Math.Abs(p.X - p2.X), Math.Abs(p.Y - p2.Y));
            }
        }

        /// <summary>
        /// Draws the networklink from one site to another.
        /// </summary>
        private void DrawLink(Graphics g, Pen line, Pen rectOut, Brush rectFill, Brush str, Size originOffset)
        {
            // Computes fresh coordinates for the given offset and hands them to the overload that
            // paints from stored coordinates; MoveItem calls that overload directly with saved
            // ones.
            Point connect1, connect2;
            this.GetLinkPoints(out connect1, out connect2, originOffset);

            RectangleF rect;
            PointF signal, distance, dataRate;
            GetDistanceDrawInfo(g, connect1, connect2, out rect, out signal,
                out distance, out dataRate);


            NetworkLink.LinkDrawCoords drawCoords = new NetworkLink.LinkDrawCoords(connect1, connect2, rect, signal, distance, dataRate);
            DrawLink(g, drawCoords, line, rectOut, rectFill, str);
        }

        /// <summary>
        /// Draws the network link from the provided saved draw coords - 
        /// used to move the link around.
        /// </summary>
        /// <param name="g">graphics to draw with.</param>
        /// <param name="coords">link variables.</param>
        /// <param name="line">pen for link.</param>
        /// <param name="rectOut">pen for data rate backdrop.</param>
        /// <param name="rectFill">brush for data rate background.</param>
        /// <param name="str">brush for data rate text.</param>
        private void DrawLink(Graphics g, NetworkLink.LinkDrawCoords coords, Pen line, Pen rectOut, Brush rectFill, Brush str)
        {
            // The line is always drawn; the text box only when ShowDetailBox is set.
            g.DrawLine(line, coords.connect1, coords.connect2);
            if (ShowDetailBox)
            {
                String dataRateString = GetDataRate();

                // Trims the two-decimal form used for non-IHN rates, e.g. "54.00" becomes "54",
                // while "5.50" stays as it is.
                dataRateString = dataRateString.Replace(".00", "");
                g.FillRectangle(rectFill, coords.distanceRectangle);
                g.DrawRectangle(rectOut, coords.distanceRectangle.X, coords.distanceRectangle.Y,
                    coords.distanceRectangle.Width, coords.distanceRectangle.Height);
                // A mismatched link shows NA in place of a level.
                if (this.SignalStatus == LinkStatus.Mismatch)
                    g.DrawString("  NA   ", NetworkLink.LINK_FONT, str, coords.signalPosition);
                else g.DrawString(m_RSSI.ToString("F0") + "dBm", NetworkLink.LINK_FONT, str, coords.signalPosition);
                // Distance uses the default ToString, so it shows up to the 5 decimals the setters
                // keep.
                g.DrawString(m_distance.ToString() + PhysicalValue.GetMathimaticalAbbreviation(this.PhysicalUnit), NetworkLink.LINK_FONT, str, coords.distancePosition);
                // A zero rate, e.g. "0.00" trimmed to "0", prints NA.
                if (dataRateString == "0")
                    g.DrawString("  NA   ", NetworkLink.LINK_FONT, str, coords.dataRatePosition);
                else g.DrawString(dataRateString + " Mbps", NetworkLink.LINK_FONT, str, coords.dataRatePosition);
            }           
        }

        public int GetIHNMaxDataRateIndex()
        {
            // Uses each site's 2N mode when the link attaches on that site's 2N side, as recorded
            // by UpdateLinkStatus.
            NetworkSite.SiteMode m1 = First.Mode;
            NetworkSite.SiteMode m2 = Second.Mode;
            if (IsFirst2N)
                m1 = First.Mode2N;
            if (IsSecond2N)
                m2 = Second.Mode2N;


            // One INDEPENDENT end caps the index at 5, or 3 with channel bonding; otherwise the
            // cap is 8, or 6 bonded. A pair that is not both IHN returns 0.
            if (First.IsIHNFamily() && Second.IsIHNFamily())
            {
                if (m1 == NetworkSite.SiteMode.INDEPENDENT || m2 == NetworkSite.SiteMode.INDEPENDENT)
                {
                    if (m_channelBonding)
                        return 3;
                    else
                        return 5;
                }
                else
                {
                    if (m_channelBonding)
                        return 6;
                    else
                        return 8;
                }
            }
            return 0;
        }

        public String GetDataRate()
        {
            // Mode selection works as in GetIHNMaxDataRateIndex, using the 2N mode on a 2N
            // attachment.
            NetworkSite.SiteMode m1 = First.Mode;
            NetworkSite.SiteMode m2 = Second.Mode;
            if (IsFirst2N)
                m1 = First.Mode2N;
            if (IsSecond2N)
                m2 = Second.Mode2N;

            String dataRate;

            // The IHN test reads the Radio family of each site's primary hardware, even when the
            // link attaches on the 2N side.
            if ((First.Hardware.Details as Radio).Family.Contains("IHN") &&
    (Second.Hardware.Details as Radio).Family.Contains("IHN"))
            {
                if (m1 == NetworkSite.SiteMode.INDEPENDENT || m2 == NetworkSite.SiteMode.INDEPENDENT)
                {
                    // Bonded independent links map indices 2, 4 and 5 to bonded strings. Any other
                    // index, e.g. 3, falls through to the DataRates value with no decimals.
                    if (m_channelBonding)
                    {
                        if (m_rateIndex == 2)
                            return MCS_0_CB_RATE;
                        else if (m_rateIndex == 4)
                            return MCS_4_CB_RATE;
                        else if (m_rateIndex == 5)
                            return MCS_7_CB_RATE;
                        return DataRates[m_rateIndex].ToString("F0");
                    }
                    else
                    {
                        // Unbonded independent links name indices 0, 1, 2, 4 and 5; index 3 again
                        // falls through to DataRates.
                        if (m_rateIndex == 0)
                            return ("6");
                        else if (m_rateIndex == 1)
                            return (MBPS_54);
                        else if (m_rateIndex == 2)
                            return (MCS_0_RATE);
                        else if (m_rateIndex == 4)
                            return (MCS_4_RATE);
                        else if (m_rateIndex == 5)
                            return (MCS_7_RATE);
                        return DataRates[m_rateIndex].ToString("F0");
                    }
                }
                else
                {
                    // Bonded links in the other mode map indices 2 through 7; indices 0 and 1 fall
                    // through to DataRates.
                    if (m_channelBonding)
                    {
                        if (m_rateIndex == 2)
                            return MCS_0_CB_RATE;
                        else if (m_rateIndex == 3)
                            return MCS_8_CB_RATE;
                        else if (m_rateIndex == 4)
                            return MCS_4_CB_RATE;
                        else if (m_rateIndex == 5)
                            return MCS_7_CB_RATE;
                        else if (m_rateIndex == 6)
                            return MCS_12_CB_RATE;
                        else if (m_rateIndex == 7)
                            return MCS_15_CB_RATE;

                        return DataRates[m_rateIndex].ToString("F0");
                    }
                    else
                    {
                        // Here indices 7 and 8 both return MCS_15_RATE.
                        if (m_rateIndex == 0)
                            return ("6");
                        else if (m_rateIndex == 1)
                            return (MBPS_54);
                        else if (m_rateIndex == 2)
                            return (MCS_0_RATE);
                        else if (m_rateIndex == 3)
                            return (MCS_8_RATE);
                        else if (m_rateIndex == 4)
                            return (MCS_4_RATE);
                        else if (m_rateIndex == 5)
                            return (MCS_7_RATE);
                        else if (m_rateIndex == 6)
                            return (MCS_12_RATE);
                        else if (m_rateIndex == 7)
                            return (MCS_15_RATE);
                        else if (m_rateIndex == 8)
                            return (MCS_15_RATE);
                        return DataRates[m_rateIndex].ToString("F0");
                    }
                }
            }
            else
            {
                // Non-IHN links get two decimals, e.g. 54 becomes "54.00", which the drawing code
                // trims and the label measuring code re-renders.
                return DataRates[m_rateIndex].ToString("F2") ;
            }
        }

        /// <summary>
        /// Determines the coordinates of the connection, detecting when it changes to away or from away for drawing.
        /// </summary>
        /// <param name="p1">connection location of the first site</param>
        /// <param name="p2">connection location of the second site</param>
        private void GetLinkPoints(out Point p1, out Point p2, Size originOffset)
        {
            // get site coordinates
            Size offset1 = new Size(originOffset.Width, originOffset.Height);
            Size offset2 = new Size(originOffset.Width, originOffset.Height);
            // Connection points 0 to 2 use the site's primary Mode and points 3 and up its Mode2N
            // in the checks below.
            int con1PointMode = m_first.GetConnectionPoint(m_second.Name);
            int con2PointMode = m_second.GetConnectionPoint(m_first.Name);
            // On IH2N hardware, an INDEPENDENT radio shifts that endpoint's offset by -4 in both
            // axes, e.g. (100,50) becomes (96,46).
            if (m_first.Radio.PartNumber.Contains("IH2N"))
                if ((m_first.Mode == NetworkSite.SiteMode.INDEPENDENT && con1PointMode < 3) || (m_first.Mode2N == NetworkSite.SiteMode.INDEPENDENT && con1PointMode >= 3))
                {
                    offset1.Height -= 4;
                    offset1.Width -= 4;
                }
            if (m_second.Radio.PartNumber.Contains("IH2N"))
                if ((m_second.Mode == NetworkSite.SiteMode.INDEPENDENT && con2PointMode < 3) || (m_second.Mode2N == NetworkSite.SiteMode.INDEPENDENT && con2PointMode >= 3))
                {
                    offset2.Height -= 4;
                    offset2.Width -= 4;
                }
            // The site turns its connection point, keyed by the far site's name, into view
            // coordinates.
            p1 = m_first.GetConPointCoord(m_second.Name, offset1);
            p2 = m_second.GetConPointCoord(m_first.Name, offset2);
        }

        /// <summary>
        /// Calculates the mid-point of the site's bounding rectangle.
        /// </summary>
        /// <param name="site">network site of interest</param>
        /// <returns>mid-point of the network site's view region</returns>
        private Point CenterSite(NetworkSite site)
        {
            // Integer division truncates, e.g. X 10 and Width 25 give 22.
            return new Point(site.X + (site.Width / 2), site.Y + (site.Height / 2));
        }

        /// <summary>
        /// Gets the coordinate of the text labeling the distance between the 2 sites, as well as the
        /// dimensions of the backdrop behind the data.
        /// </summary>
        /// <param name="g">graphics used to measure text bounds</param>
        /// <param name="p1">first site point</param>
        /// <param name="p2">second site point</param>
        /// <param name="backdrop">background for the link details string</param>
        /// <param name="signalPos">signal strength label position</param>
        /// <param name="distancePos">distance traveled label position</param>
        /// <param name="dataRatePos">data rate label position</param>
        private void GetDistanceDrawInfo(Graphics g, Point p1, Point p2,
            out RectangleF backdrop, out PointF signalPos, out PointF distancePos, out PointF dataRatePos)
        {
            // Rebuilds the three labels to measure them. The rate is measured without the space
            // used when drawing, and a rate ending in ".00" is re-rendered from DataRates with no
            // decimals.
            string distance = m_distance.ToString() + PhysicalValue.GetMathimaticalAbbreviation(this.PhysicalUnit);
            string signalStrength = m_RSSI.ToString("F0") + "dBm";
            string dataRate = String.Format("{0}Mbps", GetDataRate());
            if (dataRate.Contains(".00"))
            {
                dataRate = String.Format("{0}Mbps", DataRates[m_rateIndex].ToString("F0"));
            }

            // Half the absolute span plus the smaller coordinate, e.g. (10,50) and (40,20) give
            // (25,35).
            Point midPoint = new Point(Math.Abs(p1.X - p2.X) / 2, Math.Abs(p1.Y - p2.Y) / 2);
            midPoint.X += Math.Min(p1.X, p2.X);
            midPoint.Y += Math.Min(p1.Y, p2.Y);

            // determine draw locations, starting with the signal level, then the distance, then the data rate
            SizeF signalSize = g.MeasureString(signalStrength, NetworkLink.LINK_FONT);
            SizeF distanceSize = g.MeasureString(distance, NetworkLink.LINK_FONT);
            SizeF dataRateSize = g.MeasureString(dataRate, NetworkLink.LINK_FONT);

            // Width is the widest label plus 4. Height is the three label heights plus 6, covering
            // the 2-pixel gap above each line.
            float backWidth = Math.Max(Math.Max(signalSize.Width, distanceSize.Width), dataRateSize.Width) + 4.0F;
            float backHeight = signalSize.Height + distanceSize.Height + dataRateSize.Height + 6.0F;

            // The backdrop and each label are centred on the midpoint horizontally, with the
            // labels stacked from the top.
            backdrop = new RectangleF(midPoint.X - backWidth / 2.0F, midPoint.Y - backHeight / 2.0F, backWidth, backHeight);
            signalPos = new PointF(midPoint.X - signalSize.Width / 2.0F, backdrop.Y + 2.0F);
            distancePos = new PointF(midPoint.X - distanceSize.Width / 2.0F, signalPos.Y + signalSize.Height + 2.0F);
            dataRatePos = new PointF(midPoint.X - dataRateSize.Width / 2.0F, distancePos.Y + distanceSize.Height + 2.0F);
        }

        public void ChangeSiteName(String oldSiteName, String newSiteName)
        {

            // Renames the site objects themselves, so both ends are checked and each one that
            // matches is renamed.
            if (m_first.Name == oldSiteName)
            {
                m_first.Name = newSiteName;
            }
            if (m_second.Name == oldSiteName)
            {
                m_second.Name = newSiteName;
            }
        }

        /// <summary>
        /// Updates this network link's data rate compatibilities from network site properties.
        /// </summary>
        public void UpdateLinkStatus(int firstAntIndex, int secondAntIndex)
        {
            // Connection points above 2 mark a 2N attachment. The flags and hardware set here are
            // read later by IHNPowerDrop, ValidateDateRate and the rate mappings.
            int firstCon = First.GetConnectionPoint(Second.Name);
            int secondCon = Second.GetConnectionPoint(First.Name);
            IsFirst2N = firstCon > 2;
            IsSecond2N = secondCon > 2;
            FirstHardware = m_first.Hardware;
            if (IsFirst2N)
                FirstHardware = m_first.Hardware2N;
            SecondHardware = m_second.Hardware;
            if (IsSecond2N)
                SecondHardware = m_second.Hardware2N;

            // A 2N attachment on either end hands off to UpdateLinkStatus2N with the connection
            // points, not the antenna index arguments; that method subtracts 3 on each 2N end.
            if (IsFirst2N || IsSecond2N)
            {
                UpdateLinkStatus2N(firstCon, IsFirst2N, secondCon, IsSecond2N);
                return;
            }
                FrequencyRange f1 = First.GetTransmitFrequency();
                FrequencyRange f2 = Second.GetTransmitFrequency();

            // An index past either antenna list resets both indices to 0, even if only one was out
            // of range.
            if (First.Antennas.Count <= firstAntIndex || Second.Antennas.Count <= secondAntIndex)
            {
                firstAntIndex = 0;
                secondAntIndex = 0;
            }
            Antenna firstAntenna = new Antenna(1);
            Antenna secondAntenna = new Antenna(2);
            // If reading the antenna list throws, the site's GetAntenna lookup is used instead.
            try
            {

                firstAntenna = First.Antennas[firstAntIndex].Details as Antenna;
                secondAntenna = Second.Antennas[secondAntIndex].Details as Antenna;
            }
            catch (Exception)
            {
                firstAntenna = First.GetAntenna(firstAntIndex).Details as Antenna;
                secondAntenna = Second.GetAntenna(secondAntIndex).Details as Antenna;
            }

            // Each antenna must cover its own site's transmit frequency range.
            bool compatible = firstAntenna.RequiredFrequency.ContainsFrequency(f1);
            bool compatible2 = secondAntenna.RequiredFrequency.ContainsFrequency(f2);

            // Every failure path zeroes m_RSSI, marks the connection invalid, sets Mismatch and
            // records a message. The first failing check wins, and the loss, curvature and
            // directional RSSI fields keep their earlier values.
            if (!compatible || !compatible2)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = PWDStringTable.LnkPrb_FreqMismatch;
                return;
            }


            // check this connection
            if (!m_first.Compatible(m_second))
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                // This path reports the combined frequency-or-types text, while the parameterless
                // overload reports the types text alone.
                m_connectionProblem = "Frequency Mismatch or " + PWDStringTable.LnkPrb_BadTypes;
                return;
            }

            // check the first network site - if it's not valid, we cant do anything
            if (!m_first.Valid)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_first.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // check the second network site - if it's not valid, we cant do anything
            if (!m_second.Valid)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_second.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // at this point, link is part of a valid design and can be energized
            m_connectionValid = true;
            // Clearing the problem makes DisplayDetails show signal levels instead of a problem
            // message.
            m_connectionProblem = null;
            // start by taking the highest gain out and of the lowest gain in and ensure we use the same Distance.
            // initialize link status to lowest status possible and find better status as required.


            m_rateIndex = GetPartsDataRateIndex();

            // Level at the first site: the second site's output toward it, plus the first site's
            // net gain, plus the smaller extra MIMO gain of the two ends, minus the IHN drop and
            // the loss at the second site's frequency. With made-up values, 20 + 15 + 0 - 3 -
            // 104.2 gives -72.2.
            m_firstRSSI = m_second.GetSignalOutput(m_first.Name, secondAntIndex) + m_first.GetNetGain(m_second.Name, firstAntIndex) + Math.Min(m_first.GetExtraMimoGain(), m_second.GetExtraMimoGain()) - IHNPowerDrop() - CalculateFreeSpaceLoss(m_second.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            // Reverse direction: the first site's output and frequency with the second site's
            // gain.
            m_secondRSSI = m_first.GetSignalOutput(m_second.Name, firstAntIndex) + m_second.GetNetGain(m_first.Name, secondAntIndex) + Math.Min(m_first.GetExtraMimoGain(), m_second.GetExtraMimoGain()) - IHNPowerDrop() - CalculateFreeSpaceLoss(m_first.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);

            // These two losses use each site's own transmit frequency, the reverse pairing from
            // the RSSI lines; only their maximum is kept.
            m_firstFreeSpaceLoss = CalculateFreeSpaceLoss(m_first.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            m_secondFreeSpaceLoss = CalculateFreeSpaceLoss(m_second.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            
            // The index is clamped only here, after the RSSI lines above have read DataRates with
            // it; the status below uses the clamped index.
            ValidateDateRate();
            // The lower enum value wins, e.g. Good and Poor give Poor. Mismatch has the highest
            // value of the grades GetStatus returns, so it survives only when both directions
            // report it.
            m_status = (LinkStatus)System.Math.Min((int)GetStatus(m_firstRSSI, m_first.Hardware, m_rateIndex, m_channelBonding), (int)GetStatus(m_secondRSSI, m_second.Hardware, m_rateIndex,  m_channelBonding));


            m_earthCurvatureHeight = CalculateEarthCurvature();
            m_freeSpaceLoss = Math.Max(m_firstFreeSpaceLoss, m_secondFreeSpaceLoss);
            // The Fresnel zone is computed from the first site's frequency only.
            m_frenselZone = CalculateFrenselZone(m_first.GetTransmitFrequency().GetAverageFrequency());
            // The link's headline level is the weaker direction.
            m_RSSI = Math.Min(m_firstRSSI, m_secondRSSI);
        }

        public void UpdateLinkStatus2N(int firstAntIndex, bool isFirst2N, int secondAntIndex, bool isSecond2N)
        {
            // Starts from primary frequencies, antennas and hardware, then switches each 2N end to
            // its 2N counterparts.
            FrequencyRange f1 = First.GetTransmitFrequency();
            FrequencyRange f2 = Second.GetTransmitFrequency();
            List<PassiveComponent> firstAntennaList = First.Antennas;
            List<PassiveComponent> secondAntennaList = Second.Antennas;
            // The index parameters here are connection points; on a non-2N end that number goes to
            // GetAntenna unchanged.
            Antenna firstAntenna = First.GetAntenna(firstAntIndex).Details as Antenna;
            Antenna secondAntenna = Second.GetAntenna(secondAntIndex).Details as Antenna;
            FirstHardware = m_first.Hardware;
            SecondHardware = m_second.Hardware;
            if ( isFirst2N)
            {
                f1 = First.GetTransmitFrequency2N();
                firstAntennaList = First.Antennas2N;
                // Converts the connection point to a 2N antenna index, e.g. point 4 becomes
                // antenna 1.
                firstAntIndex = firstAntIndex - 3;
                firstAntenna = First.GetAntenna2N(firstAntIndex).Details as Antenna;
                FirstHardware = m_first.Hardware2N;
            }
            if (isSecond2N)
            {
                f2 = Second.GetTransmitFrequency2N();
                secondAntennaList = Second.Antennas2N;
                secondAntIndex = secondAntIndex - 3;
                secondAntenna = Second.GetAntenna2N(secondAntIndex).Details as Antenna;
                SecondHardware = m_second.Hardware2N;
            }
            // The antenna objects are fetched before this reset, so the reset only affects the
            // later output and gain calls.
            if (firstAntennaList.Count <= firstAntIndex || secondAntennaList.Count <= secondAntIndex)
            {
                firstAntIndex = 0;
                secondAntIndex = 0;
            }
            bool compatible = firstAntenna.RequiredFrequency.ContainsFrequency(f1);
            bool compatible2 = secondAntenna.RequiredFrequency.ContainsFrequency(f2);

            if (!compatible || !compatible2)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = PWDStringTable.LnkPrb_FreqMismatch;
                return;
            }


            // check this connection
            if (!m_first.Compatible(m_second, isFirst2N, IsSecond2N))
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = PWDStringTable.LnkPrb_BadTypes;
                return;
            }

            // check the first network site - if it's not valid, we cant do anything
            if (!m_first.ValidSite(IsFirst2N))
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_first.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // check the second network site - if it's not valid, we cant do anything
            if (!m_second.ValidSite(IsSecond2N))
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_second.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // at this point, link is part of a valid design and can be energized
            m_connectionValid = true;
            m_connectionProblem = null;
            // start by taking the highest gain out and of the lowest gain in and ensure we use the same Distance.
            // initialize link status to lowest status possible and find better status as required.


            m_rateIndex = GetPartsDataRateIndex();

            // Same formula as the primary path, but output, gain and MIMO gain take the 2N flags,
            // and the loss uses the 2N-aware frequencies f1 and f2 from above.
            m_firstRSSI = m_second.GetSignalOutput(m_first.Name, secondAntIndex, IsSecond2N) + m_first.GetNetGain(m_second.Name, firstAntIndex, IsFirst2N) + Math.Min(m_first.GetExtraMimoGain(IsFirst2N), m_second.GetExtraMimoGain(IsSecond2N)) - IHNPowerDrop() - CalculateFreeSpaceLoss(f2.GetAverageFrequency(), DataRates[m_rateIndex]);
            m_secondRSSI = m_first.GetSignalOutput(m_second.Name, firstAntIndex, IsFirst2N) + m_second.GetNetGain(m_first.Name, secondAntIndex, IsSecond2N) + Math.Min(m_first.GetExtraMimoGain(IsFirst2N), m_second.GetExtraMimoGain(IsSecond2N)) - IHNPowerDrop() - CalculateFreeSpaceLoss(f1.GetAverageFrequency(), DataRates[m_rateIndex]);

            m_firstFreeSpaceLoss = CalculateFreeSpaceLoss(f1.GetAverageFrequency(), DataRates[m_rateIndex]);
            m_secondFreeSpaceLoss = CalculateFreeSpaceLoss(f2.GetAverageFrequency(), DataRates[m_rateIndex]);

            ValidateDateRate();
            // Status is graded against the hardware chosen for each end, including 2N hardware
            // where it applies.
            m_status = (LinkStatus)Math.Min((int)GetStatus(m_firstRSSI, FirstHardware, m_rateIndex, m_channelBonding), (int)GetStatus(m_secondRSSI, SecondHardware, m_rateIndex, m_channelBonding));


            m_earthCurvatureHeight = CalculateEarthCurvature();
            m_freeSpaceLoss = Math.Max(m_firstFreeSpaceLoss, m_secondFreeSpaceLoss);
            m_frenselZone = CalculateFrenselZone(f1.GetAverageFrequency());
            m_RSSI = Math.Min(m_firstRSSI, m_secondRSSI);
        }

        private int GetPartsDataRateIndex()
        {
            // Turns the dialog's rate text back into an index. The two fixed rates need an exact
            // match, MCS labels match as substrings, and unmatched text keeps the current index.
            // Unlike GetDataRate, it reads each site's primary Mode, not its 2N mode.
            if ((First.Hardware.Details as Radio).Family.Contains("IHN") &&
                (Second.Hardware.Details as Radio).Family.Contains("IHN"))
            {
                if (First.Mode == NetworkSite.SiteMode.INDEPENDENT || Second.Mode == NetworkSite.SiteMode.INDEPENDENT)
                {
                    if (m_channelBonding)
                    {

                        if (DataRateText.Contains("MCS0")) return 2;
                        else if (DataRateText.Contains("MCS4")) return 4;
                        else if (DataRateText.Contains("MCS7")) return 5;
                        else
                            return m_rateIndex;
                    }
                    else
                    {
                        // "6 Mbps" and "54 Mbps" must match exactly, so text with other spacing
                        // keeps the current index.
                        if (DataRateText == "6 Mbps") return 0;
                        else if (DataRateText == "54 Mbps") return 1;
                        else if (DataRateText.Contains("MCS0")) return 2;
                        else if (DataRateText.Contains("MCS4")) return 4;
                        else if (DataRateText.Contains("MCS7")) return 5;
                        else
                            return m_rateIndex;
                    }
                }
                else
                {
                    if (m_channelBonding)
                    {

                        // Checks run in order, so text containing several labels takes the first
                        // match. Bonded text containing "MCS12" returns 6, which GetDataRate maps
                        // back to MCS_12_CB_RATE.
                        if (DataRateText.Contains("MCS0")) return 2;
                        else if (DataRateText.Contains("MCS8")) return 3;
                        else if (DataRateText.Contains("MCS4")) return 4;
                        else if (DataRateText.Contains("MCS7")) return 5;
                        else if (DataRateText.Contains("MCS12")) return 6;
                        else if (DataRateText.Contains("MCS15")) return 7;
                        else
                            return m_rateIndex;
                    }
                    else
                    {

                        if (DataRateText == "6 Mbps") return 0;
                        else if (DataRateText == "54 Mbps") return 1;
                        else if (DataRateText.Contains("MCS0")) return 2;
                        else if (DataRateText.Contains("MCS8")) return 3;
                        else if (DataRateText.Contains("MCS4")) return 4;
                        else if (DataRateText.Contains("MCS7")) return 5;
                        else if (DataRateText.Contains("MCS12")) return 6;
                        else if (DataRateText.Contains("MCS15")) return 7;
                        else
                            return m_rateIndex;
                    }
                }
            }
            else return m_rateIndex;
        }

        public void UpdateLinkStatus()
        {
            // A 2N attachment on either end goes through the indexed overload with the connection
            // points as arguments, and that overload then hands off to UpdateLinkStatus2N.
            if (this.First.GetConnectionPoint(Second.Name) > 2 || Second.GetConnectionPoint(First.Name) > 2)
            {
                this.UpdateLinkStatus(First.GetConnectionPoint(Second.Name), Second.GetConnectionPoint(First.Name));
                return;
            }
            FrequencyRange f1 = First.GetTransmitFrequency();
            FrequencyRange f2 = Second.GetTransmitFrequency();
            // This path always checks antenna 0 on both ends.
            Antenna firstAntenna = First.GetAntenna(0).Details as Antenna;
            Antenna secondAntenna = Second.GetAntenna(0).Details as Antenna;
            bool compatible = firstAntenna.RequiredFrequency.ContainsFrequency(f1);
            bool compatible2 = secondAntenna.RequiredFrequency.ContainsFrequency(f2);

            if (!compatible || !compatible2)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = PWDStringTable.LnkPrb_FreqMismatch;
                return;
            }


            // check this connection
            if (!m_first.Compatible(m_second))
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = PWDStringTable.LnkPrb_BadTypes;
                return;
            }

            // check the first network site - if it's not valid, we cant do anything
            if (!m_first.Valid)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_first.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // check the second network site - if it's not valid, we cant do anything
            if (!m_second.Valid)
            {
                m_RSSI = 0.0;
                m_connectionValid = false;
                m_status = NetworkLink.LinkStatus.Mismatch;
                m_connectionProblem = "\"" + m_second.Name + "\"" + PWDStringTable.LnkPrb_Site;
                return;
            }

            // at this point, link is part of a valid design and can be energized
            m_connectionValid = true;
            m_connectionProblem = null;
            // start by taking the highest gain out and of the lowest gain in and ensure we use the same Distance.
            // initialize link status to lowest status possible and find better status as required.

            m_rateIndex = GetPartsDataRateIndex();


            // Uses the site methods without antenna indices; otherwise the formula matches the
            // indexed version.
            m_firstRSSI = m_second.GetSignalOutput(m_first.Name) + m_first.GetNetGain(m_second.Name) + Math.Min(m_first.GetExtraMimoGain(), m_second.GetExtraMimoGain()) - IHNPowerDrop() - CalculateFreeSpaceLoss(m_second.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            m_secondRSSI = m_first.GetSignalOutput(m_second.Name) + m_second.GetNetGain(m_first.Name) + Math.Min(m_first.GetExtraMimoGain(), m_second.GetExtraMimoGain()) - IHNPowerDrop() - CalculateFreeSpaceLoss(m_first.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);

            m_firstFreeSpaceLoss = CalculateFreeSpaceLoss(m_first.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            m_secondFreeSpaceLoss = CalculateFreeSpaceLoss(m_second.GetTransmitFrequency().GetAverageFrequency(), DataRates[m_rateIndex]);
            
            ValidateDateRate();
            m_status = (LinkStatus)System.Math.Min((int)GetStatus(m_firstRSSI, m_first.Hardware, m_rateIndex, m_channelBonding), (int)GetStatus(m_secondRSSI, m_second.Hardware, m_rateIndex, m_channelBonding));


            m_earthCurvatureHeight = CalculateEarthCurvature();
            m_freeSpaceLoss = Math.Max(m_firstFreeSpaceLoss, m_secondFreeSpaceLoss);
            m_frenselZone = CalculateFrenselZone(m_first.GetTransmitFrequency().GetAverageFrequency());
            m_RSSI = Math.Min(m_firstRSSI, m_secondRSSI);
        }

        private void ValidateDateRate()
        {
            // The highest usable index is the smaller last index of the two goodSignal tables,
            // using 2N hardware on a 2N end. Lengths 8 and 6 give 5, so an index of 7 drops to 5.
            // Indices at or below the limit, including -1, are left as they are.
            int firstSize = m_first.Hardware.GetSignalLevels().goodSignal.Length-1;
            int secondSize = m_second.Hardware.GetSignalLevels().goodSignal.Length - 1;
            if (IsFirst2N)
                firstSize = m_first.Hardware2N.GetSignalLevels().goodSignal.Length - 1;
            if (IsSecond2N)
                secondSize = m_second.Hardware2N.GetSignalLevels().goodSignal.Length - 1;

            int maxSize = 0;

            if (firstSize >= secondSize)
            {
                maxSize = secondSize;
            }

            else
                maxSize = firstSize;

            if (m_rateIndex > maxSize)
            {
                m_rateIndex = maxSize;
            }
        }

        public void SetToMaxDataRate()
        {
            // Same limits as ValidateDateRate, except that IHN sites substitute
            // GetIHNMaxDataRateIndex, and the result is always assigned rather than used as a cap.
            int firstSize = m_first.Hardware.GetSignalLevels().goodSignal.Length - 1;
            int secondSize = m_second.Hardware.GetSignalLevels().goodSignal.Length - 1;
            if (IsFirst2N)
                firstSize = m_first.Hardware2N.GetSignalLevels().goodSignal.Length - 1;
            if (IsSecond2N)
                secondSize = m_second.Hardware2N.GetSignalLevels().goodSignal.Length - 1;

            int maxSize = 0;
            // GetIHNMaxDataRateIndex returns 0 unless both ends are IHN, so a single IHN end sets
            // the index to 0.
            if (m_first.IsIHNFamily())
                firstSize = GetIHNMaxDataRateIndex();
            if (m_second.IsIHNFamily())
                secondSize = GetIHNMaxDataRateIndex();

            if (firstSize >= secondSize)
                maxSize = secondSize;
            else
                maxSize = firstSize;

            m_rateIndex = maxSize;
        }

        /// <summary>
        /// Free-space path loss with the distance in miles: 20 log10(f) + 20 log10(d) + 36.6.
        /// Example: f 2400 and d 1 gives about 67.6 + 0 + 36.6 = 104.2. A zero distance makes Log10
        /// return negative infinity, and the loss with it.
        /// </summary>
        public double CalculateFreeSpaceLoss(double frequency)
        {
            double distance = PhysicalValue.GetDistance(m_distance, this.PhysicalUnit, PhysicalValue.MILES);

            return (20.0 * Math.Log10(frequency) + 20.0 * Math.Log10(distance) + 36.6);
        }

        public double CalculateFreeSpaceLoss(double frequency, double dataRate)
        {
            double distance = PhysicalValue.GetDistance(m_distance, this.PhysicalUnit, PhysicalValue.MILES);
            int dataRatePowerDrop = 0;
            // A rate of 54 adds 2 to the loss, but only on non-IHN links; IHN links get their rate
            // penalty from IHNPowerDrop instead.
            if (dataRate == 54 && !IsIHNLink())
                dataRatePowerDrop = 2;
            return (20.0 * Math.Log10(frequency) + 20.0 * Math.Log10(distance) + 36.6 + dataRatePowerDrop);
        }

        public double CalculateFrenselZone(double frequencyMhz)
        {
            // The frequency is divided by 1000 and the distance converted to kilometres. The
            // result in metres is then converted to the unit built from the link's unit system
            // with 1. Example: 4 km at 2400 gives 10.38 × sqrt(4 / 9.6), about 6.70 metres.
            double frequency = frequencyMhz / 1000.0;
            PhysicalValue.Unit feetUnit = new PhysicalValue.Unit(base.PhysicalUnit.unit, 1);
            double distance = PhysicalValue.GetDistance(m_distance, this.PhysicalUnit, PhysicalValue.KILOMETERS);

            PhysicalValue pv = new PhysicalValue(PhysicalValue.GetDistance(10.38 * Math.Sqrt(distance / (4.0 * frequency)), PhysicalValue.METERS, feetUnit), feetUnit);
            return pv.Value;
        }

        public double CalculateEarthCurvature()
        {
            PhysicalValue.Unit feetUnit = new PhysicalValue.Unit(base.PhysicalUnit.unit, 1);

            // Squares the distance in miles, divides by 8 and treats the result as feet before
            // converting, e.g. 4 miles gives 16 / 8 = 2 feet.
            return PhysicalValue.GetDistance(Math.Pow(PhysicalValue.GetDistance(m_distance, this.PhysicalUnit, PhysicalValue.MILES), 2.0) / 8.0, PhysicalValue.FEET, feetUnit);
        }

        public void Serialize(XmlNode node, NetworkDocument doc, Dictionary<String, NetworkSite> sites, CultureInfo docCulture)
        {
            // Sites are resolved by name from the already-loaded sites; a missing name throws
            // InvalidOperationException and aborts the load.
            base.Serialize(node);

            // first save the name, and swap out for the object when we read from xml
            XmlAttributeCollection attrs = node.Attributes;
            NetworkSite ns;
            String firstName = attrs.GetNamedItem("first").Value;
            if (sites.TryGetValue(firstName, out ns)) m_first = ns;
            else throw new InvalidOperationException("Link points to non-existant site ('" + firstName + "')... saved file must be corrupted!");

            String secondName = attrs.GetNamedItem("second").Value;
            if (sites.TryGetValue(secondName, out ns)) m_second = ns;
            else throw new InvalidOperationException("Link points to non-existant site ('" + secondName + "')... saved file must be corrupted!");

            // make the connections from the sites
            XmlNode firstPoint = attrs.GetNamedItem("first_point");
            XmlNode secondPoint = attrs.GetNamedItem("second_point");
            int firstCon = 0;
            int secondCon = 0;
            bool hasPoints = false;

            // there are 2 files like this, 1 version that doesnt save the connection points, and 1 that does,
            // if we're an old version from file, calculate a good in/out configration from in/out flags
            if (firstPoint != null && secondPoint != null)
            {
                // Both points must be present and parse with the document culture; otherwise the
                // fallback below decides.
                try
                {
                    firstCon = Int32.Parse(firstPoint.Value, docCulture.NumberFormat);
                    secondCon = Int32.Parse(secondPoint.Value, docCulture.NumberFormat);
                    hasPoints = true;
                }
                catch (FormatException)
                {
                    // fall back to the computed connection points below
                }
            }
            // Fallback from site positions: the first site at the same or larger X gets point 0
            // and the second point 1. First X 300 and second X 100 give 0 and 1.
            if (!hasPoints)
                if (m_first.X >= m_second.X)
                {
                    firstCon = 0;
                    secondCon = 1;
                }
                else
                {
                    firstCon = 1;
                    secondCon = 0;
                }

            // make the connections from the frist site
            m_first.AddLink(this, m_second.Name, firstCon);
            // Registration on both sites must come before the UpdateLinkStatus below, which looks
            // up connection points and antenna indices by site name.
            m_second.AddLink(this, m_first.Name, secondCon);

            // deserialize members
            XmlNode distanceNode = node.SelectSingleNode("child::Distance");
            // The text is normalised to the document culture first, so a value written in en-US
            // style can still parse.
            String distance = VerifyNumberFormat(distanceNode.InnerText, docCulture);
            this.m_distance = Double.Parse(distance, docCulture.NumberFormat);

            XmlNode dataRateNode = node.SelectSingleNode("child::DataRateIndex");
            // A missing DataRateIndex element leaves the index at 0; a missing ChannelBonding
            // element leaves bonding off.
            this.m_rateIndex = 0;
            if (dataRateNode != null) this.m_rateIndex = Int32.Parse(dataRateNode.InnerText, docCulture.NumberFormat);

            XmlNode CBNode = node.SelectSingleNode("child::ChannelBonding");
            // Boolean.Parse ignores case, so it accepts the lowercase true and false that
            // XmlWriter.WriteValue writes.
            if (CBNode != null) this.m_channelBonding = Boolean.Parse(CBNode.InnerText);

            UpdateLinkStatus(m_first.GetAntennaIndex(m_second.Name), m_second.GetAntennaIndex(m_first.Name));
        }

        /// <summary>
        /// Serialize these results to an xml file.
        /// </summary>
        public override void Serialize(XmlWriter writer)
        {
            // Writes a Link element whose attribute and child names are the ones the XmlNode
            // overload reads back.
            writer.WriteStartElement("Link");
            base.Serialize(writer);

            writer.WriteAttributeString("first", m_first.Name);
            // Saving the connection points lets a reload skip the X-position fallback.
            writer.WriteAttributeString("first_point", m_first.GetConnectionPoint(m_second.Name).ToString());
            writer.WriteAttributeString("second", m_second.Name);
            writer.WriteAttributeString("second_point", m_second.GetConnectionPoint(m_first.Name).ToString());

            writer.WriteStartElement("Distance");
            // Written with the first site's document culture so the loader can parse it with a
            // matching culture.
            writer.WriteValue(m_distance.ToString(First.DocCulture.NumberFormat));
            writer.WriteEndElement();

            writer.WriteStartElement("DataRateIndex");
            writer.WriteValue(this.m_rateIndex);
            writer.WriteEndElement();

            writer.WriteStartElement("ChannelBonding");
            writer.WriteValue(this.m_channelBonding);
            writer.WriteEndElement();

            writer.WriteEndElement();
        }

        /// <summary>
        /// Takes in a number string and converts to a number, handling
        /// bad number formatiing.
        /// </summary>
        /// <param name="numericString"></param>
        /// <returns></returns>
        public string VerifyNumberFormat(string numericString, CultureInfo docCulture)
        {
            // Parses with the document culture and falls back to en-US when that throws. The
            // number is returned in the document culture, so a later Parse with that culture
            // succeeds. If both parses fail, the second exception propagates.
            double d;
            try
            {
                d = double.Parse(numericString, docCulture.NumberFormat);
            }
            catch
            {
                NumberFormatInfo nfi = new CultureInfo("en-US").NumberFormat;
                d = double.Parse(numericString, nfi);
            }
            return d.ToString(docCulture.NumberFormat);
        }
    }
}
