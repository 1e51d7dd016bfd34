/*
 * Models one radio site on the network diagram. It holds a main hardware tree rooted at m_hardware
 * and an optional second tree rooted at m_hardware2N, and each tree has its own antennas, LP
 * slots, cable arrays, mode and links. Assigning a tree through Hardware or Hardware2N walks it to
 * rebuild the antenna list. That list, together with the map from other site names to connection
 * points in m_linkConPoints, decides which antenna supplies the signal, gain and EIRP figures for
 * each link. Drawing is lazy: a change to the name, font, picture or label offset only raises
 * m_updateSize, and the next Paint or MovePaint recomputes the size before placing the image, name
 * and connection dots. The properties dialogs work on a copy of the current state and apply
 * changes on OK, partly through undoable document actions and partly by direct assignment, then
 * recalculate link distances and statuses; Serialize and SerializeSite write and read the same XML
 * Site element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using static CyteNix.Utilities.Action;
using System.Xml;
using BelveVik.WirelessDesigner.Properties;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Connection points 0 to 2 belong to the main tree and 3 to 5 to the 2N tree. AddLink files a
    /// link into m_links or m_links2N on that split, and the 2N coordinate layouts put 0–2 in a
    /// left column and 3–5 in a right one. Almost every main-side member has a 2N twin that reads
    /// the matching 2N fields, so a change to one side usually needs the same change on the other.
    /// </summary>
    public class NetworkSite : NetworkItem
    {
        /// <summary>
        /// Assigned to ZOrder in the instance constructor; Duplicate and Clone copy ZOrder from the
        /// source site rather than reapplying this value.
        /// </summary>
        public const int SITE_ZORDER = 5;
        /// <summary>
        /// Pixel diameter of each drawn connection dot. It is also the unit for the hit-test
        /// square, which is three times this size, and for the padding UpdateDisplaySize adds to
        /// the width.
        /// </summary>
        public const int POINT_SIZE = 8;
        /// <summary>
        /// Half of POINT_SIZE. Painting shifts a dot's corner by this amount so the dot centres on
        /// its coordinate, and it pads the image and name downward from the top edge.
        /// </summary>
        public const int POINT_OFFSET = 4;
        /// <summary>
        /// Number of dots drawn in the plain-radio branch of PaintConnectionPoints.
        /// UpdateDisplaySize also multiplies it by POINT_SIZE to widen the site for those dots.
        /// </summary>
        public const int NUM_CON_POINTS = 2;
        /// <summary>
        /// GetConPointHit tests indices 0 up to this value minus one, which is the same range as
        /// the six-entry array from GetLinkCounts and the six cases of the 2N coordinate layouts.
        /// </summary>
        public const int MAX_CON_POINTS = 6;

        /// <summary>
        /// Modes are written to XML by member name and read back with Enum.Parse, so renaming a
        /// member stops older documents from loading that mode. SetMode casts any int without
        /// checking it, and the gain and signal methods throw for NUM_MODES or any other value they
        /// don't handle.
        /// </summary>
        public enum SiteMode : int
        {
            SINGLE_ANTENNA = 0,
            DIVERSITY_ANTENNAS = 1,
            FWD_REV_ANTENNAS = 2,
            MIMO = 3,
            INDEPENDENT = 4,
            NUM_MODES,
        }

        /// <summary>
        /// Display labels for the first and second antenna branch of a radio family. The export
        /// methods pick ant1 or ant2 depending on PrimaryAntennaFirst and the antenna count.
        /// </summary>
        public struct AntennaLabels
        {
            public string ant1;
            public string ant2;

            public AntennaLabels(string str1, string str2)
            {
                ant1 = str1;
                ant2 = str2;
            }
        }
        
        /// <summary>
        /// Both flags only pass between this object, the properties dialogs and the XML attributes;
        /// nothing else in this class reads them.
        /// </summary>
        private bool m_useAntennaPigTail;
        private bool m_useEnclosure;

        /// <summary>
        /// AddLink puts a link here when its connection point is below 3, and into m_links2N
        /// otherwise. Links and Links2N return copies of these lists, but their setters store the
        /// caller's list itself.
        /// </summary>
        private List<NetworkLink> m_links = new List<NetworkLink>();
        private List<NetworkLink> m_links2N = new List<NetworkLink>();
        /// <summary>
        /// Keyed by the other site's name, so a site can hold only one link to any given other
        /// site. AddLink uses Dictionary.Add, which throws ArgumentException when the name is
        /// already present.
        /// </summary>
        private Dictionary<string, int> m_linkConPoints = new Dictionary<string, int>();
        
        private string m_name;
        /// <summary>
        /// Only meaningful while m_isGlobPos is true; ClearSitePosition sets it to
        /// GlobalPosition.MinValue and SitePosition then reports (0, 0).
        /// </summary>
        private GlobalPosition m_globPos;
        private bool m_isGlobPos;

        private Font m_font = new Font(FontFamily.GenericSansSerif, 8.25f);
        private Font m_conPointFont = new Font(FontFamily.GenericSansSerif, 7.75f, FontStyle.Bold);
        /// <summary>
        /// Raised by the Name, Picture, LabelOffset and NameFont setters and cleared by
        /// UpdateDisplaySize. Paint and MovePaint check it first because the centring maths in
        /// PaintImage and PaintName reads Width.
        /// </summary>
        private bool m_updateSize = false;
        /// <summary>
        /// Vertical gap in pixels between the bottom of the image and the top of the name. It
        /// counts toward the height only when an image is present.
        /// </summary>
        private int m_offset = POINT_OFFSET;
        private string m_imageName;
        private System.Drawing.Image m_image;
        /// <summary>
        /// The area PrepareToMove cleared when a drag began. FinishMove invalidates it so the old
        /// position is repainted.
        /// </summary>
        private Rectangle m_redraw = Rectangle.Empty;
        /// <summary>
        /// Created at the first MoveItem of a drag from that drag's background brush, then disposed
        /// and nulled in FinishMove so the next drag builds a new one.
        /// </summary>
        private System.Drawing.Pen m_erasePen;

        /// <summary>
        /// Holds one entry per Distance element in the XML, in document order. The PhysicalUnit
        /// setter converts each entry and rounds it to two decimals, and Serialize writes them back
        /// in DocCulture format.
        /// </summary>
        private double[] m_desiredDistances;
        private double m_desiredDistanceLeft2N;    //Radio to Main Antenna distance
        private double m_desiredDistanceRight2N;    //Radio to Aux Antenna distance(only if site is IH2N)
        /// <summary>
        /// Main-tree mode, used by the signal and gain lookups, GetMaxEIRP, CountLinks and
        /// connection-point painting.
        /// </summary>
        private SiteMode m_mode;
        /// <summary>
        /// 2N-tree mode. The 2N signal and net gain methods that take only a site name accept just
        /// MIMO and INDEPENDENT and throw for anything else.
        /// </summary>
        private SiteMode m_mode2N;

        /// <summary>
        /// Culture used to format and parse numbers in the saved document. SerializeSite replaces
        /// it with the culture it is given.
        /// </summary>
        private CultureInfo m_docCulture = CultureInfo.CurrentCulture;

        // components
        PassiveComponent m_splitterComponent = new PassiveComponent();
        /// <summary>
        /// Root of the main hardware tree. It stays null until Hardware, SerializeSite or a dialog
        /// assigns it, and Radio, Valid, the EIRP properties and the export methods dereference it
        /// without a check.
        /// </summary>
        private ActiveComponent m_hardware;
        /// <summary>
        /// Root of the 2N tree. It may stay null: Serialize, Duplicate and GetCompAndCon check for
        /// null, but Radio2N, Valid2N and GetTransmitFrequency2N do not.
        /// </summary>
        private ActiveComponent m_hardware2N;
        /// <summary>
        /// Antennas found by walking m_hardware in ListAntennas. GetAntenna reorders access to it
        /// according to m_primaryAntFirst.
        /// </summary>
        private List<PassiveComponent> m_antennas;
        private List<PassiveComponent> m_antennas2N;
        /// <summary>
        /// Filled by ListAntennas, indexed by the output number of the component the LP hangs from.
        /// It is enlarged with Array.Resize when that output number is 3 or more.
        /// </summary>
        private PassiveComponent[] m_lps = new PassiveComponent[3];
        private PassiveComponent[] m_lps2N = new PassiveComponent[3];

        // cables
        private Cable[] m_convCables = new Cable[3];    //The last conversion cables
        /// <summary>
        /// 2N counterpart of the conversion cable array; PopulateCables2N fills it in
        /// first-free-slot order.
        /// </summary>
        private Cable[] m_convCables2N = new Cable[3];
        /// <summary>
        /// Each flag is set to true in the same slot where PopulateCables stores a cable in
        /// m_convCables.
        /// </summary>
        private bool[] m_convCablesValid = new bool[3];
        private bool[] m_convCablesValid2N = new bool[3];
        private Cable[] m_extCables = new Cable[3];     //The last extension cables
        /// <summary>
        /// Parallel to m_extCables: PopulateCables sets a flag at the same index where it stores an
        /// extension cable.
        /// </summary>
        private bool[] m_extCablesValid = new bool[3];
        private Cable[] m_extCables2N = new Cable[3];
        private bool[] m_extCablesValid2N = new bool[3];
        /// <summary>
        /// Only filled for cables that leave a component with more than one output whose part
        /// number contains "PD"; PopulateCables puts them in the first null slot.
        /// </summary>
        private Cable[] m_splitterExtCables = new Cable[3];

        /// <summary>
        /// When true, connector index n reaches antenna n. When false, GetAntenna counts from the
        /// end of the list and the export methods swap their two labels and their two radio
        /// outputs.
        /// </summary>
        private bool m_primaryAntFirst;

        /// <summary>
        /// Shared by every site and filled once by the static constructor with two families. Any
        /// lookup for another family falls back to the "RLX_IH" labels.
        /// </summary>
        public static Dictionary<string, AntennaLabels> antennaLabels;

        static NetworkSite()
        {
            antennaLabels = new Dictionary<string, AntennaLabels>();
            antennaLabels.Add("RLX_FH", new AntennaLabels(PWDStringTable.RLX_FH_Ant1, PWDStringTable.RLX_FH_Ant2));
            antennaLabels.Add("RLX_IH", new AntennaLabels(PWDStringTable.RLX_IH_Ant1, PWDStringTable.RLX_IH_Ant2));
        }

        /// <summary>
        /// Only the base item flags and the z-order are set here. m_hardware, m_antennas and
        /// m_desiredDistances stay null until SerializeSite, a dialog or the property setters fill
        /// them, and Duplicate, Clone, Serialize and painting all need them.
        /// </summary>
        public NetworkSite()
            : base()
        {
            AdjustablePosition = true;
            AdjustableSize = false;
            GroupMove = true;
            
            ZOrder = SITE_ZORDER;
        }

        public void ClearSitePosition()
        {
            // After this call SitePosition returns (0, 0) and HasGlobalPosition reports false
            // until a new position is assigned.
            m_globPos = GlobalPosition.MinValue;
            m_isGlobPos = false;
        }

        public bool UseAntennaPigTail
        {
            get { return m_useAntennaPigTail; }
            set { m_useAntennaPigTail = value; }
        }

        public bool UseEnclosure
        {
            get { return m_useEnclosure; }
            set { m_useEnclosure = value; }
        }

        public List<PassiveComponent> Antennas
        {
            get { return m_antennas; }
            set { m_antennas = value; }
        }

        public List<PassiveComponent> Antennas2N
        {
            get { return m_antennas2N; }
            set { m_antennas2N = value; }
        }

        public Cable[] ExtCables
        {
            get { return m_extCables; }
            set { m_extCables = value; }
        }

        public Cable[] ExtCables2N
        {
            get { return m_extCables2N; }
            set { m_extCables2N = value; }
        }

        public Cable[] ConvCables
        {
            get { return m_convCables; }
            set { m_convCables = value; }
        }

        public Cable[] ConvCables2N
        {
            get { return m_convCables2N; }
            set { m_convCables2N = value; }
        }

        public bool[] ExtCablesValid
        {
            get { return m_extCablesValid; }
            set { m_extCablesValid = value; }
        }

        public bool[] ExtCablesValid2N
        {
            get { return m_extCablesValid2N; }
            set { m_extCablesValid2N = value; }
        }

        public bool[] ConvCablesValid
        {
            get { return m_convCablesValid; }
            set { m_convCablesValid = value; }
        }

        public bool[] ConvCablesValid2N
        {
            get { return m_convCablesValid2N; }
            set { m_convCablesValid2N = value; }
        }

        public PassiveComponent[] LPs
        {
            get { return m_lps; }
            set { m_lps = value; }
        }

        public PassiveComponent[] LPs2N
        {
            get { return m_lps2N; }
            set { m_lps2N = value; }
        }

        public Radio Radio
        {
            get 
            {
                // Returns null when the hardware details are not a Radio. Callers such as
                // GetSiteLayout, PaintConnectionPoints and IsRadioTypesCompatible read Family or
                // PartNumber from the result straight away, so a site without a Radio would throw
                // there.
                if (m_hardware.Details is Radio)
                {
                    return (m_hardware.Details as Radio);
                }
                return null;
            }
        }

        public Radio Radio2N
        {
            get
            {
                if (m_hardware2N.Details is Radio)
                {
                    return (m_hardware2N.Details as Radio);
                }
                return null;
            }
        }

        public ActiveComponent Hardware
        {
            get { return m_hardware; }
            set
            {
                // Assigning here rebuilds m_antennas at once from the new tree. ListAntennas may
                // also overwrite entries of m_lps and replace m_splitterComponent, so values set
                // through LPs or SplitterComponent before this setter can change.
                m_hardware = value;
                UpdateAntennas();
            }
        }

        public ActiveComponent Hardware2N
        {
            get { return m_hardware2N; }
            set
            {
                // Same rebuild for the 2N tree; ListAntennas2N writes into m_lps2N as it walks.
                m_hardware2N = value;
                UpdateAntennas2N();
            }
        }
        
        public PassiveComponent GetAntenna(int connector)
        {
            // Traced for three antennas with the secondary first: connector 0 gives index 2,
            // connector 1 gives 1, and connector 2 gives 0 because the difference is not above
            // zero. With two antennas, 0 and 1 swap. Any connector past the end in this branch
            // falls back to index 0, while the primary-first branch indexes the list directly and
            // throws when out of range.
            int index = 0;
            if (m_primaryAntFirst)
            {
                return m_antennas[connector];
            }
            else if (m_antennas.Count - 1 - connector > 0)
            {
                index = m_antennas.Count - 1 - connector;
            }

            return m_antennas[index];
        }

        public PassiveComponent GetAntenna2N(int connector)
        {
            // Mirrors GetAntenna over m_antennas2N, still using the single m_primaryAntFirst flag
            // that the main side also reads.
            int index = 0;
            if (m_primaryAntFirst)
            {
                return m_antennas2N[connector];
            }
            else if (m_antennas2N.Count - 1 - connector > 0)
            {
                index = m_antennas2N.Count - 1 - connector;
            }

            return m_antennas2N[index];
        }

        public string Picture
        {
            get { return m_imageName; }
            set
            {
                // The resource is reloaded and the size marked stale only when the name changes.
                // If the resource lookup yields no Image, m_image is null and painting and sizing
                // leave the picture out.
                if (m_imageName != value)
                {
                    m_imageName = value;
                    m_image = Resources.ResourceManager.GetObject(m_imageName) as Image;
                    m_updateSize = true;
                }
            }
        }

        public CultureInfo DocCulture
        {
            get { return m_docCulture; }
            set { m_docCulture = value; }
        }

        public void SetName(string name)
        {
            // Exists as a method so SetStringAction can hold it as a delegate; undo and redo then
            // go through the Name setter and raise m_updateSize.
            Name = name;
        }

        public string Name
        {
            get { return m_name; }
            set 
            {
                // Comparing first means assigning the same name does not force a size
                // recalculation.
                if (m_name != value)
                {
                    m_name = value;
                    m_updateSize = true;
                }            
            }
        }

        public bool IsGloballyPositioned
        {
            get { return m_isGlobPos; }
        }

        public GlobalPosition SitePosition
        {
            get 
            {
                // An unpositioned site reports (0, 0) rather than the stored MinValue, so callers
                // should check IsGloballyPositioned or HasGlobalPosition before trusting the
                // value.
                if (m_isGlobPos)
                    return m_globPos;
                else
                    return new GlobalPosition(0, 0);
            }
            set
            {
                // Any assignment marks the site as positioned, including an assignment of (0, 0).
                m_globPos = value;
                m_isGlobPos = true;
            }
        }

        public void SetAntennaHeightQuantities(double[] quantities)
        {
            // Delegate target for SetDoubleArrayAction in DisplayDetails, so undoing a distance
            // change goes through the property setter below.
            AntennaHeightQuantities = quantities;
        }

        public double[] AntennaHeightQuantities
        {
            get { return m_desiredDistances; }
            set
            {
                // The array is kept by reference and both 2N distances are seeded from its first
                // entry: {3.5, 7.0} sets both to 3.5, and an empty array sets both to 0. A null
                // value throws at the length check after the field has already been assigned.
                m_desiredDistances = value;
                if (value.Length > 0)
                {
                    m_desiredDistanceLeft2N = value[0];
                    m_desiredDistanceRight2N = value[0];
                }
                else
                {
                    m_desiredDistanceLeft2N = 0;
                    m_desiredDistanceRight2N = 0;
                }

            }
        }

        public double DesiredDistanceLeft2N
        {
            get { return m_desiredDistanceLeft2N; }
            set
            {
                m_desiredDistanceLeft2N = value;
            }
        }

        public double DesiredDistanceRight2N
        {
            get { return m_desiredDistanceRight2N; }
            set
            {
                m_desiredDistanceRight2N = value;
            }
        }

        public void SetMode(int newMode)
        {
            // No range check is made; a value outside SiteMode reaches the default branch of the
            // gain and signal methods, which throw.
            Mode = (SiteMode)newMode;
        }

        public SiteMode Mode
        {
            get { return m_mode; }
            set
            {
                m_mode = value;
            }
        }

        public SiteMode Mode2N
        {
            get { return m_mode2N; }
            set
            {
                m_mode2N = value;
            }
        }

        public void SetPrimaryAntennaFirst(bool value)
        {
            // Delegate-friendly form of PrimaryAntennaFirst, mirroring SetName and SetMode.
            PrimaryAntennaFirst = value;
        }

        public bool PrimaryAntennaFirst
        {
            get { return m_primaryAntFirst; }
            set { m_primaryAntFirst = value; }
        }

        public override Common.PhysicalValue.Unit PhysicalUnit
        {
            set
            {
                // The target unit is rebuilt with a second argument of 1 from the incoming unit's
                // unit field, and that object, not value itself, becomes the base unit.
                Common.PhysicalValue.Unit transition = new Common.PhysicalValue.Unit(value.unit, 1);
                
                if (m_desiredDistances != null)
                {
                    // Each conversion reads this.PhysicalUnit as the source unit, so every
                    // distance must be converted before the base unit is replaced further down.
                    for (int i = 0; i < m_desiredDistances.Length; i++)
                    {
                        m_desiredDistances[i] =
                            Common.PhysicalValue.GetDistance(m_desiredDistances[i], this.PhysicalUnit, transition);
                        // Limit to the hundredth's even though the radio step will be slightly different.
                        // This will stop a bunch of numbers with lots of decimal places if converted consecutively
                        // from feet to meters and back.
                        m_desiredDistances[i] = Math.Round(m_desiredDistances[i], 2);
                    }
                }

                // The 2N distances get the same convert-then-round treatment as the array, for
                // example a converted 3.04799 is stored as 3.05.
                m_desiredDistanceLeft2N = Math.Round(
                    Common.PhysicalValue.GetDistance(m_desiredDistanceLeft2N, this.PhysicalUnit, transition), 2);
                m_desiredDistanceRight2N = Math.Round(
                    Common.PhysicalValue.GetDistance(m_desiredDistanceRight2N, this.PhysicalUnit, transition), 2);

                // Replaced only after all stored distances are converted, because until this point
                // this.PhysicalUnit still names the old unit.
                base.PhysicalUnit = transition;

                if (m_hardware != null)
                {
                    // Runs after the base unit is replaced, so every connection in the main tree
                    // picks up the new length unit. The 2N tree is visited below.
                    m_hardware.TraverseConnections(new Component.ConnectionOperation(UpdateUnits));
                }
                // The 2N tree may be absent, so it is only traversed when present.
                if (m_hardware2N != null)
                {
                    m_hardware2N.TraverseConnections(new Component.ConnectionOperation(UpdateUnits));
                }
            }
        }

        public int LabelOffset
        {
            get { return m_offset; }
            set
            {
                // Any assignment marks the size stale, even when the offset is unchanged.
                m_offset = value;
                m_updateSize = true;
            }
        }

        public bool SizeUpdatePending
        {
            // Lets callers see whether the next paint will recompute the display size.
            get { return m_updateSize; }
        }

        public Font NameFont
        {
            get { return m_font; }
            set
            {
                // A new font changes the measured name size, so the site must be resized on the
                // next paint.
                m_font = value;
                m_updateSize = true;
            }
        }

        public PassiveComponent SplitterComponent
        {
            get { return m_splitterComponent; }
            set
            {
                // UpdateAntennas replaces this component whenever it finds an output whose
                // description contains "Splitter", so a value set here can be overwritten by a
                // later Hardware assignment.
                m_splitterComponent = value;
            }
        }

        public Splitter Splitter
        {
            // Null when the component's details are not a Splitter. Both accessors throw when
            // m_splitterComponent is null.
            get { return m_splitterComponent.Details as Splitter; }
            set { m_splitterComponent.Details = value; }
        }

        public Cable[] SplitterExtCables
        {
            get { return m_splitterExtCables; }
            set { m_splitterExtCables = value; }
        }

        /// <summary>
        /// Returns a new list of the current links. Any changes to this list
        /// will not be reflected.
        /// </summary>
        public List<NetworkLink> Links
        {
            get
            {
                List<NetworkLink> allLinks = new List<NetworkLink>();
                foreach(NetworkLink link in m_links)
                {
                    allLinks.Add(link);
                }

                return allLinks;
            }
            // Stores the given list itself, so later changes by whoever supplied it show up in
            // this site; only the getter copies.
            set
            {
                m_links = value;
            }
        }

        public List<NetworkLink> Links2N
        {
            get
            {
                // Same copy-on-read behaviour as Links, over the 2N list.
                List<NetworkLink> allLinks = new List<NetworkLink>();
                foreach (NetworkLink link in m_links2N)
                {
                    allLinks.Add(link);
                }

                return allLinks;
            }
            set
            {
                m_links2N = value;
            }
        }

        public double MaxSinglePointGain
        {
            // Delegates to the main hardware only; the 2N tree never takes part in this value.
            get { return m_hardware.GetPTP_EIRP(); }
        }

        public double MaxMultipointGain
        {
            get { return m_hardware.GetPTMP_EIRP(); }
        }

        public bool Valid
        {
            get
            {
                // Checks only the main tree; ValidSite or Valid2N cover the 2N tree.
                return this.m_hardware.VerifyAllConnections();
            }
        }

        public bool ValidSite(bool is2N)
        {
            // Lets a caller that holds a side flag pick the matching tree without branching
            // itself.
            if (is2N)
            {
                return Valid2N;
            }
            return Valid;
        }

        public bool Valid2N
        {
            get
            {
                // Throws when there is no 2N hardware.
                return this.m_hardware2N.VerifyAllConnections();
            }
        }

        public override bool HasGlobalPosition
        {
            get { return m_isGlobPos; }
        }

        public double GetMaxEIRP(int checkPoint)
        {
            // Example: in FWD_REV_ANTENNAS with links on points {0, 0, 1}, checkPoint 0 counts 2
            // and returns the PTMP value, while checkPoint 1 counts 1 and returns PTP. In other
            // modes checkPoint is ignored and every main-side link counts; zero or one link gives
            // PTP.
            int count;
            if (m_mode == SiteMode.FWD_REV_ANTENNAS)
            {
                count = 0;
                foreach (int conPoint in m_linkConPoints.Values)
                {
                    if (conPoint == checkPoint)
                    {
                        count++;
                    }
                }
            }
            else
            {
                count = m_links.Count;
            }

            if (count <= 1)
            {
                return m_hardware.GetPTP_EIRP();
            }
            else
            {
                return m_hardware.GetPTMP_EIRP();
            }
        }

        public void ChangeSiteName(string oldSiteName, string newSiteName)
        {
            // The entry is re-keyed by adding the new name and then removing the old one. If
            // newSiteName is already a key, including when it equals oldSiteName, Dictionary.Add
            // throws and the old entry stays. An unknown old name leaves the map unchanged.
            if (m_linkConPoints.ContainsKey(oldSiteName))
            {
                int conPoint;
                m_linkConPoints.TryGetValue(oldSiteName, out conPoint);
                m_linkConPoints.Add(newSiteName, conPoint);
                m_linkConPoints.Remove(oldSiteName);
            }
        }

        public void UpdateUnits(Connection c)
        {
            // Used as a ConnectionOperation by the PhysicalUnit setter; it stamps the site's
            // current length unit onto each visited connection.
            c.LengthUnits = this.PhysicalUnit.unit;
        }

        /// <summary>
        /// Accepts a string representing a number and converts it to the
        /// format accepted by the given culture information.
        /// </summary>
        /// <param name="numericString">A string which represents a digit
        /// formatted for some culture info.
        /// </param>
        /// <param name="docCulture">The culture we want the string formatted
        /// for. This is expected to be that of the parent document.
        /// </param>
        /// <returns>Returns a string representing a number which is valid for 
        /// the given culture.
        /// </returns>
        /// <exception cref="FormatException">If the numericString parameter
        /// is not an object which represents a numeric value.
        /// </exception>
        public string VerifyNumberFormat(string numericString, CultureInfo docCulture)
        {
            double x;
            try
            {
                // The string is parsed in the document's culture first. Only if that throws is it
                // read as en-US, and if that also fails, the second exception reaches the caller.
                // In either case the result is re-rendered in docCulture, so the caller can parse
                // it again with docCulture.NumberFormat.
                x = Double.Parse(numericString, docCulture.NumberFormat);
            }
            catch
            {
                // compatability code for old documents that may get into a bad state
                NumberFormatInfo format = new CultureInfo("en-US").NumberFormat;
                x = Double.Parse(numericString, format);
            }
            return x.ToString(docCulture.NumberFormat);
        }

        public override NetworkItem Duplicate()
        {
            // Scalar settings and the distance array are copied. Lists and arrays such as links,
            // antennas, LPs and cable arrays are shared by reference, and only the hardware trees
            // are duplicated. The copy always starts unpositioned, and the pigtail and enclosure
            // flags are left at their defaults.
            NetworkSite newSite = new NetworkSite();
            newSite.AdjustableSize = this.AdjustableSize;
            newSite.AdjustablePosition = this.AdjustablePosition;
            newSite.GroupMove = this.GroupMove;
            newSite.ZOrder = this.ZOrder;
            newSite.Visible = this.Visible;
            newSite.m_physicalUnit = this.m_physicalUnit;

            newSite.m_size = this.m_size;
            newSite.m_position = this.m_position;
            newSite.m_font = this.m_font;
            newSite.m_imageName = this.m_imageName;
            newSite.m_image = this.m_image;
            newSite.m_offset = this.m_offset;
            newSite.m_erasePen = this.m_erasePen;
            newSite.m_name = this.m_name;
            newSite.m_mode = this.m_mode;
            newSite.m_primaryAntFirst = this.m_primaryAntFirst;
            newSite.m_isGlobPos = false;
            // This array is copied element by element so that unit conversion on the copy does not
            // change the source; it throws if the source has no distance array.
            newSite.m_desiredDistances = new double[this.m_desiredDistances.Length];
            Array.Copy(this.m_desiredDistances, newSite.m_desiredDistances, this.m_desiredDistances.Length);
            newSite.DesiredDistanceLeft2N = this.DesiredDistanceLeft2N;
            newSite.DesiredDistanceRight2N = this.DesiredDistanceRight2N;
            // Passes the source's own list, so both sites now hold the same m_links list object.
            newSite.Links = this.m_links;
            // Without a splitter component the copy gets a fresh one with Splitter(0); otherwise
            // it shares the source's component.
            if (m_splitterComponent == null)
            {
                newSite.SplitterComponent = new PassiveComponent();
                newSite.Splitter = new Splitter(0);
            }
            else
            {
                newSite.SplitterComponent = this.SplitterComponent;
                newSite.Splitter = Splitter;
            }
            newSite.LPs = this.LPs;
            newSite.SplitterExtCables = this.SplitterExtCables;
            newSite.ConvCables = this.ConvCables;
            newSite.ConvCablesValid = this.ConvCablesValid;
            newSite.ExtCables = this.ExtCables;
            newSite.ExtCablesValid = this.ExtCablesValid;
            // The Hardware setter walks the duplicated tree, rebuilding the copy's antenna list
            // and writing into its LPs array, which is the source's array assigned just above. The
            // assignment that follows then replaces that antenna list with the source's list.
            newSite.Hardware = m_hardware.Duplicate();
            newSite.Antennas = this.Antennas;

            newSite.Links2N = m_links2N;
            newSite.LPs2N = this.LPs2N;
            newSite.ConvCables2N = this.ConvCables2N;
            newSite.ConvCablesValid2N = this.ConvCablesValid2N;
            newSite.ExtCables2N = this.ExtCables2N;
            newSite.ExtCablesValid2N = this.ExtCablesValid2N;
            // The 2N tree is duplicated only when it exists; otherwise the copy keeps a null
            // m_hardware2N.
            if (m_hardware2N != null)
            {
                newSite.Hardware2N = m_hardware2N.Duplicate();
            }
            newSite.Antennas2N = this.Antennas2N;
            return newSite;
        }

        public NetworkItem Clone()
        {
            // Same as Duplicate except that the LP and cable arrays are shallow-cloned with
            // Array.Clone, so slots can be replaced independently while the Cable and component
            // objects stay shared. The pigtail and enclosure flags are also copied.
            NetworkSite newSite = new NetworkSite();
            newSite.AdjustableSize = this.AdjustableSize;
            newSite.AdjustablePosition = this.AdjustablePosition;
            newSite.GroupMove = this.GroupMove;
            newSite.ZOrder = this.ZOrder;
            newSite.Visible = this.Visible;
            newSite.m_physicalUnit = this.m_physicalUnit;

            newSite.m_size = this.m_size;
            newSite.m_position = this.m_position;
            newSite.m_font = this.m_font;
            newSite.m_imageName = this.m_imageName;
            newSite.m_image = this.m_image;
            newSite.m_offset = this.m_offset;
            newSite.m_erasePen = this.m_erasePen;
            newSite.m_name = this.m_name;
            newSite.m_mode = this.m_mode;
            newSite.m_primaryAntFirst = this.m_primaryAntFirst;
            newSite.m_isGlobPos = false;
            newSite.m_desiredDistances = new double[this.m_desiredDistances.Length];
            Array.Copy(this.m_desiredDistances, newSite.m_desiredDistances, this.m_desiredDistances.Length);
            newSite.DesiredDistanceLeft2N = this.DesiredDistanceLeft2N;
            newSite.DesiredDistanceRight2N = this.DesiredDistanceRight2N;
            // Links and antennas are still shared lists here, as in Duplicate.
            newSite.Links = this.m_links;
            if (m_splitterComponent == null)
            {
                newSite.SplitterComponent = new PassiveComponent();
                newSite.Splitter = new Splitter(0);
            }
            else
            {
                newSite.SplitterComponent = this.SplitterComponent;
                newSite.Splitter = Splitter;
            }
            newSite.LPs = (PassiveComponent[])this.LPs.Clone();
            // The splitter cable array is the only one checked for null before cloning; the other
            // Clone calls throw if their array is null.
            newSite.SplitterExtCables = SplitterExtCables == null ? null : (Cable[])this.SplitterExtCables.Clone();
            newSite.ConvCables = (Cable[])this.ConvCables.Clone();
            newSite.ConvCablesValid = (bool[])this.ConvCablesValid.Clone();
            newSite.ExtCables = (Cable[])this.ExtCables.Clone();
            newSite.ExtCablesValid = (bool[])this.ExtCablesValid.Clone();
            // As in Duplicate, the Hardware setter rebuilds the copy's antennas and writes into
            // the cloned LP array before the shared antenna list replaces them.
            newSite.Hardware = m_hardware.Duplicate();
            newSite.Antennas = this.Antennas;

            newSite.Links2N = m_links2N;
            newSite.LPs2N = (PassiveComponent[])this.LPs2N.Clone();
            newSite.ConvCables2N = (Cable[])this.ConvCables2N.Clone();
            newSite.ConvCablesValid2N = (bool[])this.ConvCablesValid2N.Clone();
            newSite.ExtCables2N = (Cable[])this.ExtCables2N.Clone();
            newSite.ExtCablesValid2N = (bool[])this.ExtCablesValid2N.Clone();
            newSite.UseAntennaPigTail = this.UseAntennaPigTail;
            newSite.UseEnclosure = this.UseEnclosure;

            if (m_hardware2N != null)
            {
                newSite.Hardware2N = m_hardware2N.Duplicate();
            }
            newSite.Antennas2N = this.Antennas2N;
            return newSite;
        }

        public string[][] GetSiteLayout()
        {
            // Radios whose family contains "IHN" use the IHN layout, which labels every branch the
            // same way.
            if (Radio.Family.Contains("IHN"))
            {
                return GetIHNSiteLayout();
            }
            List<string[]> returnDetails = new List<string[]>();
            AntennaLabels labels;
            // Families missing from the static table fall back to the "RLX_IH" labels.
            if (!antennaLabels.TryGetValue(Radio.Family, out labels))
            {
                antennaLabels.TryGetValue("RLX_IH", out labels);
            }
            ActiveComponent radio = Hardware;

            // The radio's own rows come first, followed by rows for each antenna branch.
            radio.GetExportDetails(returnDetails);

            Connection c1;
            Connection c2;
            string cat1;
            string cat2;
            // The labels swap only when the secondary antenna is first and there is more than one
            // antenna, so a single-antenna site always gets ant1.
            if (m_primaryAntFirst || m_antennas.Count <= 1)
            {
                cat1 = labels.ant1;
                cat2 = labels.ant2;
            }
            else
            {
                cat2 = labels.ant1;
                cat1 = labels.ant2;
            }

            // The same condition swaps which radio output is treated as the first branch, so
            // labels and branches stay matched.
            if (m_primaryAntFirst || m_antennas.Count <= 1)
            {
                c1 = radio.GetOutputConnection(0);
                c2 = radio.GetOutputConnection(1);
            }
            else
            {
                c2 = radio.GetOutputConnection(0);
                c1 = radio.GetOutputConnection(1);
            }


            if (c1 != null)
            {
                if (c2 != null)
                {
                    // When both branches start with components that have the same number of
                    // outputs, they are walked side by side by the paired AddDetails and every row
                    // is labelled with cat2. Otherwise each branch is exported on its own with its
                    // own label.
                    if (c1.Output.NumOutputs == c2.Output.NumOutputs)
                    {
                        c1.GetExportDetails(cat2, returnDetails, c2);
                        AddDetails(c1.Output, cat2, ref returnDetails, c2.Output);
                    }
                    else
                    {
                        c1.GetExportDetails(cat1, returnDetails);
                        AddDetails(c1.Output, cat1, returnDetails);
                        c2.GetExportDetails(cat2, returnDetails);
                        AddDetails(c2.Output, cat2, returnDetails);

                        // In here, we need to clear the gains since they can be different.
                        foreach (string[] strs in returnDetails)
                        {
                            // Every row gathered so far is blanked at index 4, including the radio
                            // rows, so each row must have at least five entries or this throws
                            // IndexOutOfRangeException.
                            strs[4] = "";
                        }
                    }
                }
                else
                {
                    // Only the first branch is present, so it is exported alone with its own
                    // label.
                    c1.GetExportDetails(cat1, returnDetails);
                    AddDetails(c1.Output, cat1, returnDetails);
                }
            }
            else if (c2 != null)
            {
                // Only the second branch is present.
                c2.GetExportDetails(cat2, returnDetails);
                AddDetails(c2.Output, cat2, returnDetails);
            }

            return returnDetails.ToArray();
        }

        public string[][] GetIHNSiteLayout()
        {
            List<string[]> returnDetails = new List<string[]>();
            AntennaLabels labels;
            if (!antennaLabels.TryGetValue(Radio.Family, out labels))
            {
                antennaLabels.TryGetValue("RLX_IH", out labels);
            }
            ActiveComponent radio = Hardware;

            radio.GetExportDetails(returnDetails);
            // All three branches carry the same category text, so the family labels looked up
            // above do not affect this layout.
            string c1 = "Main Antenna";
            string c2 = "Main Antenna";
            string c3 = "Main Antenna";
            Connection con0 = radio.GetOutputConnection(0);
            Connection con1 = radio.GetOutputConnection(1);
            Connection con2 = radio.GetOutputConnection(2);
            // A third radio output is exported only when the first two both exist; with just one
            // of the first two present, only that branch is walked.
            if (con0 != null)
            {
                if (con1 != null)
                {
                    con0.GetExportDetails(c1, returnDetails);
                    AddDetails(con0.Output, c1, returnDetails);
                    con1.GetExportDetails(c2, returnDetails);
                    AddDetails(con1.Output, c2, returnDetails);
                    if (con2 != null)
                    {
                        con2.GetExportDetails(c3, returnDetails);
                        AddDetails(con2.Output, c3, returnDetails);
                    }

                    for (int i = 0; i < returnDetails.Count; i++)
                    {
                        // The first six rows are never removed; after them, any row whose second
                        // column reads "Antenna" is removed.
                        if (i > 5 && returnDetails[i][1] == "Antenna")
                        {
                            returnDetails.RemoveAt(i);
                        }
                    }
                    
                    foreach (string[] strs in returnDetails)
                    {
                        // As in GetSiteLayout, column 4 is blanked for every row once more than
                        // one branch is exported.
                        strs[4] = "";
                    }
                }
                else
                {
                    con0.GetExportDetails(c1, returnDetails);
                    AddDetails(con0.Output, c1, returnDetails);
                }
            }
            else if (con1 != null)
            {
                con1.GetExportDetails(c2, returnDetails);
                AddDetails(con1.Output, c2, returnDetails);
            }

            return returnDetails.ToArray();
        }

        public string[][] GetSiteRows(string siteName)
        {
            List<string[]> returnDetails = new List<string[]>();
            // Rows here have two columns, label and value. Latitude and longitude are shown with
            // five decimals only when the site has a global position.
            returnDetails.Add(new string[] { "Site Name", siteName });
            if (HasGlobalPosition)
            {
                GlobalPosition pos = SitePosition;
                returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_Lat, pos.latitude.ToString("F5") });
                returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_Long, pos.longitude.ToString("F5") });
            }

            // Outside FWD_REV_ANTENNAS the whole site shares one antenna figure, so null is passed
            // as the other site's name; only the FWD_REV branch of those methods looks a name up.
            if (m_mode != SiteMode.FWD_REV_ANTENNAS)
            {
                returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_EIRP, GetSignalOutput(null).ToString("F0") + "dBm" });
                returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_NetGain, GetNetGain(null).ToString("F0") + "dBm" });
                returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_MxEIRP, GetMaxEIRP(0).ToString("F0") + "dBm" });
            }
            else
            {
                // In FWD_REV_ANTENNAS each antenna gets its own triple of rows. GetAntenna applies
                // the primary-first ordering, and GetMaxEIRP(i) counts only the links on
                // connection point i.
                for (int i = 0; i < m_antennas.Count; i++)
                {
                    PassiveComponent pc = GetAntenna(i);
                    if (pc != null)
                    {
                        returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_EIRP, pc.GetSignalOutput().ToString("F0") + "dBm" });
                        returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_NetGain, pc.GetNetGain().ToString("F0") + "dBm" });
                        returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_MxEIRP, GetMaxEIRP(i).ToString("F0") + "dBm" });
                    }
                }
            }
            return returnDetails.ToArray();
        }

        public string[][] GetExportDetails()
        {
            List<string[]> returnDetails = new List<string[]>();
            AntennaLabels labels;
            if (!antennaLabels.TryGetValue(Radio.Family, out labels))
            {
                antennaLabels.TryGetValue("RLX_IH", out labels);
            }
            // Rows here have three columns: a category heading that later rows leave blank, a
            // label, and a value. The position uses default ToString formatting rather than the
            // five-decimal format of GetSiteRows.
            returnDetails.Add(new string[] { PWDStringTable.SiteDtlVw_SiteDtl, PWDStringTable.SiteDtlVw_Name, m_name });

            if (HasGlobalPosition)
            {
                GlobalPosition pos = SitePosition;
                returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_Lat, pos.latitude.ToString() });
                returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_Long, pos.longitude.ToString() });
            }

            if (m_mode != SiteMode.FWD_REV_ANTENNAS)
            {
                returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_EIRP, GetSignalOutput(null).ToString("F0") + "dBm" });
                returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_NetGain, GetNetGain(null).ToString("F0") + "dBm" });
                returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_MxEIRP, GetMaxEIRP(0).ToString("F0") + "dBm" });
            }
            else
            {
                for (int i = 0; i < m_antennas.Count; i++)
                {
                    // Only the first antenna gets ant1; the second and any later antennas are all
                    // headed ant2.
                    string category = i == 0 ? labels.ant1 : labels.ant2;
                    PassiveComponent pc = GetAntenna(i);

                    returnDetails.Add(new string[] { category + ":", PWDStringTable.SiteDtlVw_EIRP, pc.GetSignalOutput().ToString("F0") + "dBm" });
                    returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_NetGain, pc.GetNetGain().ToString("F0") + "dBm" });
                    returnDetails.Add(new string[] { "", PWDStringTable.SiteDtlVw_MxEIRP, GetMaxEIRP(i).ToString("F0") + "dBm" });
                }
            }

            // After the site summary, the radio rows and each antenna branch follow, using the
            // same swap rules as GetSiteLayout.
            ActiveComponent radio = Hardware;
            radio.GetExportDetails(returnDetails);

            Connection c1;
            Connection c2;
            string cat1;
            string cat2;
            if (m_primaryAntFirst || m_antennas.Count <= 1)
            {
                cat1 = labels.ant1;
                cat2 = labels.ant2;
            }
            else
            {
                cat2 = labels.ant1;
                cat1 = labels.ant2;
            }

            if (m_primaryAntFirst || m_antennas.Count <= 1)
            {
                c1 = radio.GetOutputConnection(0);
                c2 = radio.GetOutputConnection(1);
            }
            else
            {
                c2 = radio.GetOutputConnection(0);
                c1 = radio.GetOutputConnection(1);
            }

            
            // Unlike GetSiteLayout, the two branches are always exported separately and column 4
            // is left intact.
            if (c1 != null)
            {
                c1.GetExportDetails(cat1, returnDetails);
                AddDetails(c1.Output, cat1, returnDetails);
            }
            if (c2 != null)
            {
                c2.GetExportDetails(cat2, returnDetails);
                AddDetails(c2.Output, cat2, returnDetails);
            }
            return returnDetails.ToArray();
        }

        private void AddDetails(PassiveComponent component, string categoryHead,
            List<string[]> lines)
        {
            // Rows come out level by level under each component: the component, then all its
            // output connections, then the subtree of each output. For example, a splitter feeding
            // antennas A and B produces splitter, connection 1, connection 2, A, B.
            component.GetExportDetails(categoryHead, lines);
            for (int i = 0; i < component.NumOutputs; i++)
            {
                Connection c = component.GetOutputConnection(i);
                if (c != null)
                {
                    c.GetExportDetails(categoryHead, lines);
                }
            }
            // A second pass over the outputs is needed because all connection rows at this level
            // must be written before descending into any child.
            for (int i = 0; i < component.NumOutputs; i++)
            {
                Connection c = component.GetOutputConnection(i);
                if (c != null)
                {
                    if (c.Output != null)
                    {
                        AddDetails(c.Output, categoryHead, lines);
                    }
                }
            }
        }

        private void AddDetails(PassiveComponent component, string categoryHead, 
            ref List<string[]> lines, PassiveComponent component2)
        {
            // Walks two branches in step so matching components and connections are listed
            // together. Every output index below a component's NumOutputs must have a connection,
            // because the loop calls GetExportDetails on it without a null check.
            component.GetExportDetails(categoryHead, lines);
            component2.GetExportDetails(categoryHead, lines);
            Connection c1 = null;
            Connection c2 = null;

            bool nullOut1 = false;
            bool nullOut2 = false;
            // The loop runs to the larger output count. Example: component with 2 outputs and
            // component2 with 1. At i = 0 both outputs are paired; at i = 1 component2 has run
            // out, so c2 falls back once to its InputConnection and the pair recursion continues
            // with that connection's Output.
            for (int i = 0; i < component.NumOutputs || i < component2.NumOutputs; i++)
            {
                c1 = null;
                c2 = null;
                if (component.NumOutputs > i)
                {
                    c1 = component.GetOutputConnection(i);
                    c1.GetExportDetails(categoryHead, lines);
                }
                else if (!nullOut1)
                {
                    nullOut1 = true;
                    c1 = component.InputConnection;
                }
                
                if (component2.NumOutputs > i)
                {
                    c2 = component2.GetOutputConnection(i);
                    c2.GetExportDetails(categoryHead, lines);
                }
                else if(!nullOut2)
                {
                    nullOut2 = true;
                    c2 = component2.InputConnection;
                }

                // When only one side still has a connection, the rest of that branch is exported
                // alone with the single-tree overload.
                if (c1 != null && c2 != null)
                {
                    AddDetails(c1.Output, categoryHead, ref lines, c2.Output);
                }
                else if (c1 == null && c2 != null)
                {
                    AddDetails(c2.Output, categoryHead, lines);
                }
                else if (c2 == null && c1 != null)
                {
                    AddDetails(c1.Output, categoryHead, lines);
                }

                // Once either side has run out, columns 0 and 4 of every row collected so far are
                // blanked, which also affects rows added before this call.
                if (nullOut1 || nullOut2)
                {
                    foreach (string[] strs in lines)
                    {
                        strs[4] = "";
                        strs[0] = "";
                    }
                }
            }
        }

        public override void Paint(Graphics g, Size originOffset, bool selected)
        {
            Point location = GetViewPosition(originOffset);

            // The size must be current before painting, because PaintImage, PaintName, GetViewArea
            // and the connection-point coordinates all read Width or Height.
            if (m_updateSize)
            {
                UpdateDisplaySize(g);
            }

            if (m_image != null)
            {
                PaintImage(g, location);
            }

            if (m_name != null && m_name != String.Empty)
            {
                PaintName(g, location);
            }

            if (selected)
            {
                g.DrawRectangle(NetworkDiagramView.SelectPen, GetViewArea(originOffset));
            }

            // Dots are drawn last so they sit on top of the image and name.
            PaintConnectionPoints(g, originOffset);
        }

        private void PaintImage(Graphics g, Point location)
        {
            Point imageLoc = new Point(location.X, location.Y);
            // Dropped by POINT_OFFSET to match the padding UpdateDisplaySize adds to the height.
            imageLoc.Y += POINT_OFFSET;
            if (m_image.Width < this.Width)
            {
                // Centres horizontally: width 92 with a 48-pixel image moves it 22 pixels right.
                // An image at least as wide as the site stays left-aligned.
                imageLoc.X += (this.Width - m_image.Width) / 2;
            }
            g.DrawImage(m_image, imageLoc);
        }

        private void PaintName(Graphics g, Point location)
        {
            SizeF nameSize = g.MeasureString(m_name, m_font);

            // Rounded up so the centring uses the same whole-pixel size that UpdateDisplaySize
            // used for the site.
            Size roundNameSize = Size.Ceiling(nameSize);
            Point nameOrigin = new Point(location.X, location.Y);
            nameOrigin.Y += POINT_OFFSET;
            if (m_image != null)
            {
                // The name sits below the image, separated by m_offset, which matches the height
                // sum in UpdateDisplaySize.
                nameOrigin.Y += m_image.Height + m_offset;
            }
            if (roundNameSize.Width < this.Width)
            {
                // Example: width 92 and a 60-pixel name gives a 16-pixel shift.
                nameOrigin.X += (this.Width - roundNameSize.Width) / 2;
            }

            g.DrawString(m_name, m_font, Brushes.Black, nameOrigin);
        }

        public bool HasSplitter()
        {
            // A splitter counts only when the component, its details and its part number are all
            // set; a component created with empty details reports false. PaintConnectionPoints
            // repeats the same test.
            if (m_splitterComponent != null)
            {
                if (m_splitterComponent.Details != null)
                {
                    if (m_splitterComponent.Details.PartNumber != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        private void PaintConnectionPoints(Graphics g, Size offset)
        {
            // Four layouts are tried in order: a site with a splitter, an "IH2N" radio, an
            // "RLXIB_IHN" radio in INDEPENDENT mode with at least two antennas, and the plain
            // default. The first match wins, so a splitter takes priority over the radio type.
            if (m_splitterComponent != null && m_splitterComponent.Details != null && m_splitterComponent.Details.PartNumber != null)
            {
                for (int i = 0; i < m_antennas.Count; i++)
                {
                    Point conPoint = GetConPointCoord(i, offset);
                    // The corner is moved up and left by half a dot so the dot centres on its
                    // coordinate.
                    conPoint.Offset(-POINT_OFFSET, -POINT_OFFSET);
                    g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                    int labelNum = i + 1;
                    conPoint.Y -= 3;
                    // Point 3, at GetConPointCoord index 2, is the top-centre point, so its number
                    // goes to the right. Numbers 1 and 2 sit at the side points and go above the
                    // dot.
                    if (labelNum == 3)
                    {
                        conPoint.X += 7;
                    }
                    else
                    {
                        conPoint.Y -= 9;
                    }
                    g.DrawString("" + labelNum, m_conPointFont, Brushes.Black, conPoint);
                }
            }
            else if (Radio.PartNumber.Contains("IH2N"))
            {
                // The left column gets one lettered dot per main antenna in INDEPENDENT mode; any
                // other mode draws a single unlabelled dot at point 0.
                if (Mode == SiteMode.INDEPENDENT)
                {
                    for (int i = 0; i < m_antennas.Count; i++)
                    {
                        Point conPoint = GetConPointCoord(i, offset);
                        // These dots are drawn with the coordinate as their top-left corner,
                        // without the half-dot shift used in the other branches.
                        g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                        conPoint.X += 5;
                        conPoint.Y -= 3;
                        String labelNum = "";
                        switch (i)
                        {
                            case 0:
                                labelNum = "A";
                                break;
                            case 1:
                                labelNum = "B";
                                break;
                            case 2:
                                labelNum = "C";
                                break;
                        }
                        g.DrawString(labelNum, m_conPointFont, Brushes.Black, conPoint);
                    }
                }
                else
                {
                    Point conPoint = GetConPointCoord(0, offset);
                    conPoint.Offset(-2, -POINT_OFFSET);
                    g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                    String labelNum = ""; 
                    g.DrawString(labelNum, m_conPointFont, Brushes.Black, conPoint);
                }

                // The right column uses points 3 to 5, so the loop index starts at 3 and the
                // letters restart at A.
                if (Mode2N == SiteMode.INDEPENDENT)
                {
                    for (int i = 3; i < m_antennas2N.Count + 3; i++)
                    {
                        Point conPoint = GetConPointCoord(i, offset);
                        g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                        conPoint.X -= 10;
                        conPoint.Y -= 3;
                        String labelNum = "";
                        switch (i)
                        {
                            case 3:
                                labelNum = "A";
                                break;
                            case 4:
                                labelNum = "B";
                                break;
                            case 5:
                                labelNum = "C";
                                break;
                        }
                        g.DrawString(labelNum, m_conPointFont, Brushes.Black, conPoint);
                    }
                }
                else
                {
                    // A non-independent 2N side draws one dot at point 3, shifted left by 8 and up
                    // by POINT_OFFSET.
                    Point conPoint = GetConPointCoord(3, offset);
                    conPoint.Offset(-8, -POINT_OFFSET);
                    g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                    String labelNum = "";
                    g.DrawString(labelNum, m_conPointFont, Brushes.Black, conPoint);
                }

            }
            else if (Radio.Type.Contains("RLXIB_IHN") && m_antennas.Count >= 2 && Mode == SiteMode.INDEPENDENT)
            {
                for (int i = 0; i < m_antennas.Count; i++)
                {
                    Point conPoint = GetConPointCoord(i, offset);
                    conPoint.Offset(-POINT_OFFSET, -POINT_OFFSET);
                    g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                    int labelNum = i + 1;
                    conPoint.Y -= 3;
                    if (labelNum == 3)
                    {
                        conPoint.X += 7;
                        // "RLXIB_IHN_W" radios raise the third label 4 more pixels than other IHN
                        // radios.
                        if (Radio.Type.Contains("RLXIB_IHN_W"))
                        {
                            conPoint.Y -= 4;
                        }
                    }
                    else
                    {
                        conPoint.Y -= 9;
                    }
                    string num = "A";
                    switch (labelNum)
                    {
                        case 1:
                            num = "A";
                            break;
                        case 2:
                            num = "B";
                            break;
                        case 3:
                            num = "C";
                            break;
                    }
                    g.DrawString(num, m_conPointFont, Brushes.Black, conPoint);
                }
            }
            else
            {
                for (int i = 0; i < NUM_CON_POINTS; i++)
                {
                    // Breaking on the first pass means these families draw no dots at all.
                    if ((Radio.Family == "RLXIC" || Radio.Family == "ICX") )
                        break;

                    // Skipping index 1 means these radios draw only the first dot.
                    if ((Radio.Family == "ILX" || Radio.Type == "RLXIB_IESC" ||  Radio.Type == "RLXIB_ICN") && i == 1)
                        continue;
                    Point conPoint = GetConPointCoord(i, offset);
                    conPoint.Offset(-POINT_OFFSET, -POINT_OFFSET);
                    g.FillEllipse(Brushes.Black, new Rectangle(conPoint, new Size(POINT_SIZE, POINT_SIZE)));
                }
            }
        }

        public void UpdateDisplaySize(Graphics g)
        {
            // Example: a 48×48 image, a 60×13 name and offset 4 give a height of 48+4+13 = 65 and
            // a width of 60. Adding 16 for the dots and 16 for the borders makes the width 92, and
            // 8 more on the height makes it 73.
            Size newSize = new Size();
            if (m_image != null)
            {
                newSize.Width = m_image.Width;
                newSize.Height = m_image.Height;
            }

            if (m_name != null && m_name != String.Empty)
            {
                SizeF nameSize = g.MeasureString(m_name, m_font);
                Size roundNameSize = Size.Ceiling(nameSize);
                if (newSize.Height > 0)
                {
                    newSize.Height += m_offset;
                }
                newSize.Height += roundNameSize.Height;
                newSize.Width = Math.Max(newSize.Width, roundNameSize.Width);
            }

            // We widen it to fit the connection points.
            newSize.Width += POINT_SIZE * NUM_CON_POINTS;
            // And add borders to make sure to fit the connection points and the select rectangle.
            newSize.Width += POINT_SIZE * 2;
            // We adjust the height to help draw the select rectangle.
            newSize.Height += POINT_OFFSET * 2;

            // m_size is replaced outright and the pending flag cleared, so later paints reuse this
            // size until another setter raises the flag.
            m_size = newSize;
            m_updateSize = false;
        }

        public Point GetConPointCoord(string other, Size scroll)
        {
            int conPoint;
            // Throws when no link to that site is recorded, unlike GetConnectionPoint, which
            // returns -1.
            if (m_linkConPoints.TryGetValue(other, out conPoint))
            {
                return GetConPointCoord(conPoint, scroll);
            }
            else
            {
                throw new Exception(String.Format("No link from site \"{0}\" to \"{1}\" exists!", m_name, other));
            }
        }

        /// <summary>
        /// Gets the coordinates of the given connection point converted from using the view's origin
        /// to using the scroll bars's origin.
        /// </summary>
        /// <param name="conPoint">The connection point for which to get the coordinates.</param>
        /// <param name="scroll">The location of the scroll bars' origin relative to the view's origin.</param>
        /// <returns>The coordinates of the given connection point.</returns>
        public Point GetConPointCoord(int conPoint, Size scroll)
        {
            // Converts view coordinates into scrolled coordinates by subtracting the scroll
            // offset.
            return Point.Subtract(GetConPointCoord(conPoint), scroll);
        }

        /// <summary>
        /// Gets the coordinates of the given connection point relative to the upper left hand corner
        /// of the view's client.
        /// </summary>
        /// <param name="conPoint">The connection point for which to get the coordinates.</param>
        /// <returns>The coordinates of the given connection point.</returns>
        public Point GetConPointCoord(int conPoint)
        {
            // "IH2N-W" is tested before "IH2N" because every part number containing the first also
            // contains the second and would otherwise take the wrong layout.
            if (Radio.PartNumber.Contains("IH2N-W"))
            {
                return GetConPointCoord2NW(conPoint);
            }
            else if(Radio.PartNumber.Contains("IH2N"))
            {
                return GetConPointCoord2N(conPoint);
            }
            // Default layout, traced for X=100, Y=50, Width=92, Height=73. The base point is (104,
            // 86). Point 0 ends at (108, 86) on the left edge, point 1 at (184, 86) on the right
            // edge, and point 2 at (146, 50) at top centre. Any other index falls back to point
            // 0's position.
            Point retPoint = new Point(this.X + POINT_SIZE / 2, this.Y + this.Height / 2);

            if (conPoint == 1)
            {
                retPoint.X += this.Width - 2 * POINT_SIZE;
            }
            else if (conPoint == 2)
            {
                retPoint.X += this.Width / 2 - POINT_SIZE;
                retPoint.Y = this.Y;
            }

            retPoint.X += POINT_SIZE / 2;
            return retPoint;
        }

        /// <summary>
        /// Gets the coordinates of the given connection point relative to the upper left hand corner
        /// of the view's client specifically for IH2N devices.
        /// </summary>
        /// <param name="conPoint">The connection point for which to get the coordinates.</param>
        /// <returns>The coordinates of the given connection point.</returns>
        public Point GetConPointCoord2N(int conPoint)
        {
            Point retPoint = new Point();
            // Points 0–2 start from the middle of the left edge and 3–5 from the middle of the
            // right edge; the switch then spaces them vertically at -16, +4 and +24.
            if (conPoint < 3)
            {
                retPoint = new Point(this.X + POINT_SIZE / 2, this.Y + this.Height / 2);
            }
            else
            {
                retPoint = new Point(this.X + this.Width - POINT_SIZE / 2, this.Y + this.Height / 2);
            }

            switch (conPoint)
            {
                case 0:
                    retPoint.Y -= 16;
                    retPoint.X -= 4;
                    break;
                case 1:
                    retPoint.Y += 4;
                    retPoint.X -= 4;
                    break;
                case 2:
                    retPoint.Y += 24;
                    retPoint.X -= 4;
                    break;
                case 3:
                    retPoint.Y -= 16;
                    retPoint.X -= 2;
                    break;
                case 4:
                    retPoint.Y += 4;
                    retPoint.X -= 2;
                    break;
                case 5:
                    retPoint.Y += 24;
                    retPoint.X -= 2;
                    break;
                // An index outside 0–5 keeps the unadjusted edge midpoint.
                default: break;
            }

            return retPoint;
        }

        public Point GetConPointCoord2NW(int conPoint)
        {
            Point retPoint = new Point();
            // Same two-column layout as GetConPointCoord2N but higher, at -28, -8 and +12, with
            // different horizontal nudges.
            if (conPoint < 3)
            {
                retPoint = new Point(this.X + POINT_SIZE / 2, this.Y + this.Height / 2);
            }
            else
            {
                retPoint = new Point(this.X + this.Width - POINT_SIZE / 2, this.Y + this.Height / 2);
            }

            switch (conPoint)
            {
                case 0:
                    retPoint.Y -= 28;
                    retPoint.X -= 1;
                    break;
                case 1:
                    retPoint.Y -= 8;
                    retPoint.X -= 1;
                    break;
                case 2:
                    retPoint.Y += 12;
                    retPoint.X -= 1;
                    break;
                case 3:
                    retPoint.Y -= 28;
                    retPoint.X -= 3;
                    break;
                case 4:
                    retPoint.Y -= 8;
                    retPoint.X -= 3;
                    break;
                case 5:
                    retPoint.Y += 12;
                    retPoint.X -= 3;
                    break;
                default: break;
            }

            return retPoint;
        }

        /// <summary>
        /// Given a point in the client coordinates of the view and the scroll position, determine
        /// whether the point falls on one of this site's connection points.
        /// </summary>
        /// <param name="location">The point relative to the view's origin.</param>
        /// <param name="scrollPos">The position of the scroll bars relative to the view's origin.</param>
        /// <param name="conPoint">Returns the first connection point whose area contains the location.
        /// Returns -1 if no connection point is hit.
        /// </param>
        /// <returns>Whether the given point hits one of this site's connection points.</returns>
        public bool GetConPointHit(System.Drawing.Point location, System.Drawing.Size scrollPos, out int conPoint)
        {
            // Points are tested from 0 upward and the first hit wins. In the default layout,
            // indices 3 to 5 share point 0's position, so a click there reports 0. The out
            // parameter is left at -1 on a miss.
            for (conPoint = 0; conPoint < MAX_CON_POINTS; conPoint++)
            {
                if (this.HitConPoint(location, scrollPos, conPoint))
                {
                    return true;
                }
            }
            conPoint = -1;
            return false;
        }

        /// <summary>
        /// Given a click on the left mouse button at a given location, determine if
        /// the click falls within the area bounded by the given connection point.
        /// </summary>
        /// <param name="location">Location of the mouse click relative to upper left corner of view.</param>
        /// <param name="scrollPos">Position of the scrollbars in the parent view.</param>
        /// <param name="conPoint">The connection point for which to test for a hit.</param>
        /// <returns>True if mouse click falls within the connection point's area.</returns>
        public bool HitConPoint(System.Drawing.Point location, System.Drawing.Size scrollPos, int conPoint)
        {
            Point conPointLocation = GetConPointCoord(conPoint);
            conPointLocation = Point.Subtract(conPointLocation, scrollPos);
            // The inflation is 2×8−4 = 12 and the square is 24 pixels wide, so it covers 12 pixels
            // each way from the point. For example, point (108, 86) with no scroll tests the
            // rectangle (96, 74, 24, 24).
            int inflateSize = 2 * POINT_SIZE - POINT_OFFSET;
            conPointLocation.Offset(-inflateSize, -inflateSize);
            Rectangle conPointArea = new Rectangle(conPointLocation, new Size(3 * POINT_SIZE, 3 * POINT_SIZE));

            return conPointArea.Contains(location);
        }

        protected override void MovePaint(Graphics g, Size absoluteOffset)
        {
            // While dragging, only the image and name are drawn at the absolute offset; the
            // selection box and connection dots are left out.
            if (m_updateSize)
            {
                UpdateDisplaySize(g);
            }
            
            if (m_image != null)
            {
                PaintImage(g, new Point(absoluteOffset));
            }

            if (!String.IsNullOrEmpty(this.m_name))
            {
                PaintName(g, new Point(absoluteOffset));
            }
        }

        public override void PrepareToMove(Graphics g, Point location, Size originOffset, Color backColor, NetworkView view)
        {
            base.PrepareToMove(g, location, originOffset, backColor, view);

            
            Pen boxErase = new Pen(backColor, 2f);
            Pen fillPen = new Pen(backColor);
            // The area is grown by a pixel on each side and painted with the background colour, so
            // no outline is left behind when the site starts moving; FinishMove invalidates the
            // same rectangle.
            m_redraw = this.GetViewArea(originOffset);
            m_redraw.Inflate(1, 1);

            g.FillRectangle(fillPen.Brush, m_redraw);

            view.Cursor = Cursors.Hand;
        }

        public override void MoveItem(Graphics g, Point location, Bitmap background, TextureBrush backgroundBrush, NetworkView view)
        {
            // The erase pen is built once per drag from the current background. If building it
            // throws, this step returns before base.MoveItem and the item does not move for this
            // call.
            if (m_erasePen == null)
            {
                try
                {
                    m_erasePen = new Pen(backgroundBrush, 2f);
                }
                catch (Exception ) { return; }
            }

            base.MoveItem(g, location, background, backgroundBrush, view);
        }

        public override void FinishMove(Graphics g, Bitmap background, TextureBrush backgroundBrush, NetworkView view)
        {
            if (m_erasePen != null)
            {
                // Disposing and clearing the pen makes the next drag build a new one from its own
                // background brush.
                m_erasePen.Dispose();
                m_erasePen = null;
            }

            // Both the old position and the new one are invalidated so the view repaints the
            // vacated area and the site in its new place.
            view.Invalidate(m_redraw);

            view.Invalidate(this.GetViewArea(m_currentOriginOffset));

            view.Cursor = Cursors.Arrow;
        }

        public bool IsIHNFamily()
        {
            // All three substrings are needed: "IH2N" does not contain "IHN", so those parts match
            // only through the third test.
            string pnString = m_hardware.Details.PartNumber;
            if (pnString.Contains("IHN") || pnString.Contains("ICN") || (pnString.Contains("IH2N")))
            {
                return true;
            }
            return false;
        }

        public bool DisplayIH2NDetails(NetworkDocument doc, out Rectangle refresh)
        {
            // The dialog is loaded with copies or references of the current state. Modes are
            // normalised before it opens, and on OK the changes are applied through document
            // actions and direct assignments. Links are then recalculated and the rectangle to
            // repaint is returned through refresh.
            SitePropertiesIH2NDlg sitePropertiesDlg = new SitePropertiesIH2NDlg(doc);

            sitePropertiesDlg.SiteName = Name;
            sitePropertiesDlg.UseAntennaPigTail = m_useAntennaPigTail;
            sitePropertiesDlg.UseEnclosure = m_useEnclosure;

            sitePropertiesDlg.SetRadioAntennaDistances(PhysicalUnit, DesiredDistanceLeft2N, DesiredDistanceRight2N);

            sitePropertiesDlg.DesiredDistanceLeft2N = DesiredDistanceLeft2N;
            sitePropertiesDlg.DesiredDistanceRight2N = DesiredDistanceRight2N;

            sitePropertiesDlg.UseLatitudeLongitude = m_isGlobPos;
            sitePropertiesDlg.AntennaLinks = GetLinkCounts();

            sitePropertiesDlg.MainAntennaFirst = m_primaryAntFirst;
            // The dialog gets a Duplicate, which shares the links, antenna lists and cable arrays
            // with this site, so changes the dialog makes to those objects directly are visible
            // here.
            sitePropertiesDlg.Site = (NetworkSite)Duplicate();

            sitePropertiesDlg.RadioComponent = this.m_hardware;
            sitePropertiesDlg.RadioComponent2N = this.m_hardware2N;

            sitePropertiesDlg.UpdateAntennaModes();
            sitePropertiesDlg.UpdateAntennaModes2N();
            sitePropertiesDlg.InitConfiguration();
            // A main mode other than MIMO or INDEPENDENT becomes INDEPENDENT unless the first
            // antenna's type contains "MIMO", in which case it takes the dialog's mode. This
            // happens before the dialog opens, so it stays in effect even if the user cancels. The
            // cast requires at least one antenna with Antenna details.
            if (Mode != SiteMode.MIMO && Mode != SiteMode.INDEPENDENT)
            {
                if (!((Antenna)m_antennas[0].Details).Type.Contains("MIMO"))
                {
                    Mode = SiteMode.INDEPENDENT;
                    sitePropertiesDlg.AntennaMode = Mode;
                    sitePropertiesDlg.UpdateAntennaModes();

                }
                else
                {
                    Mode = sitePropertiesDlg.AntennaMode;
                }
            }
            else
            {
                sitePropertiesDlg.AntennaMode = Mode;
                
            }
            // On the 2N side a first antenna of "MIMO" type forces MIMO rather than adopting the
            // dialog's mode.
            if (Mode2N != SiteMode.MIMO && Mode2N != SiteMode.INDEPENDENT)
            {
                if (!((Antenna)m_antennas2N[0].Details).Type.Contains("MIMO"))
                {
                     Mode2N = SiteMode.INDEPENDENT;
                     sitePropertiesDlg.AntennaMode2N = Mode2N;
                     sitePropertiesDlg.UpdateAntennaModes2N();

                }
                else
                {
                     Mode2N = SiteMode.MIMO;
                     sitePropertiesDlg.AntennaMode2N = Mode2N;
                     sitePropertiesDlg.UpdateAntennaModes2N();
                }
            }
            else
            {
                sitePropertiesDlg.AntennaMode2N = Mode2N;
            }


            // The hardware and cable references are handed over again after the mode updates, so
            // the dialog works with this site's current objects.
            sitePropertiesDlg.RadioComponent = m_hardware;
            sitePropertiesDlg.RadioComponent2N = m_hardware2N;
            sitePropertiesDlg.ExtCables = ExtCables;
            sitePropertiesDlg.ExtCables2N = ExtCables2N;
            sitePropertiesDlg.LPs = LPs;
            sitePropertiesDlg.LPs2N = LPs2N;
            sitePropertiesDlg.ConvCables = ConvCables;
            sitePropertiesDlg.ConvCables2N = ConvCables2N;

            // Location input is offered for outdoor documents, or whenever the site already has a
            // position, so an existing position can still be removed indoors.
            sitePropertiesDlg.LocationEnabled = doc.OutdoorApplication || m_isGlobPos;
            if(m_isGlobPos)
            {
                sitePropertiesDlg.GlobalPos = m_globPos;
            }

            if (sitePropertiesDlg.ShowDialog() == DialogResult.OK)
            {
                refresh = Rectangle.Empty;
                // Name Change
                if (Name != sitePropertiesDlg.SiteName)
                {
                    // The old name is captured before the action runs, because SiteRename needs it
                    // to re-key the other sites' link maps.
                    string oldName = Name;
                    SetStringAction nameChangeAction = new SetStringAction(sitePropertiesDlg.SiteName, this.m_name,
                        new SetStringAction.SetStringSetting(SetName));
                    doc.PerformAction(nameChangeAction);
                    doc.SiteRename(oldName, sitePropertiesDlg.SiteName);
                    refresh = Area;
                    refresh.Inflate(1, 1);
                }

                // Both 2N distances are written directly, not through an undoable action.
                m_desiredDistanceRight2N = sitePropertiesDlg.DesiredDistanceRight2N;
                m_desiredDistanceLeft2N = sitePropertiesDlg.DesiredDistanceLeft2N;

                // Global Position
                SitePosAction sitePosAction = new SitePosAction();

                if (sitePropertiesDlg.UseLatitudeLongitude)
                {
                    sitePosAction.PrepSetGlobPos(sitePropertiesDlg.GlobalPos, this);
                }
                else
                {
                    sitePosAction.PrepClearGlobPos(this);
                }
                // The position change goes through an action so it can be undone; PrepClearGlobPos
                // is used when the dialog turns coordinates off.
                doc.PerformAction(sitePosAction);

                // Mode Change
                SetIntAction modeChangeAction = new SetIntAction((int)sitePropertiesDlg.AntennaMode,
                     (int)this.m_mode, new SetIntAction.SetIntSetting(SetMode));
                doc.PerformAction(modeChangeAction);

                // The primary-antenna choice is applied through its own action with the dialog's
                // value.
                ReverseAntAction primeChange = new ReverseAntAction(sitePropertiesDlg.MainAntennaFirst, this);
                doc.PerformAction(primeChange);

                DesiredDistanceLeft2N = sitePropertiesDlg.DesiredDistanceLeft2N;
                
                ConvCables = sitePropertiesDlg.ConvCables;
                ConvCablesValid = sitePropertiesDlg.ConvCablesValid;
                ExtCables = sitePropertiesDlg.ExtCables;
                ExtCablesValid = sitePropertiesDlg.ExtCablesValid;
                Antennas = sitePropertiesDlg.AntennasAsList;
                LPs = sitePropertiesDlg.LPs;
                Links = sitePropertiesDlg.Links;
                // The Hardware setter rebuilds m_antennas from the dialog's tree; the next line
                // then replaces it with the dialog's antenna list, so the dialog's list is what
                // remains.
                Hardware = sitePropertiesDlg.RadioComponent;

                Antennas = sitePropertiesDlg.AntennasAsList;
                // Assigned directly after the SetIntAction above, so the mode on the dialog's site
                // copy is the final value.
                Mode = sitePropertiesDlg.Site.Mode;
                DesiredDistanceRight2N = sitePropertiesDlg.DesiredDistanceRight2N;
                ConvCables2N = sitePropertiesDlg.ConvCables2N;
                ConvCablesValid2N = sitePropertiesDlg.ConvCablesValid2N;
                ExtCables2N = sitePropertiesDlg.ExtCables2N;
                ExtCablesValid2N = sitePropertiesDlg.ExtCablesValid2N;
                Antennas2N = sitePropertiesDlg.AntennasAsList2N;
                LPs2N = sitePropertiesDlg.LPs2N;
                Links2N = sitePropertiesDlg.Links2N;
                Hardware2N = sitePropertiesDlg.RadioComponent2N;
                Mode2N = sitePropertiesDlg.Site.Mode2N;
                UseAntennaPigTail = sitePropertiesDlg.UseAntennaPigTail;
                UseEnclosure = sitePropertiesDlg.UseEnclosure;

                // force a recalculation of the links
                foreach (NetworkLink link in m_links)
                {
                    // A link's distance is recomputed only when both ends have global positions.
                    // It goes through a SetDoubleAction so it can be undone, and ChangeState calls
                    // UpdateLinkStatus when the action fires.
                    if (link.First.HasGlobalPosition && link.Second.HasGlobalPosition)
                    {
                        SetDoubleAction updateDistance = new SetDoubleAction(GlobalPosition.GetDistance(link.Distance.UnitDetails,
                            link.First.SitePosition, link.Second.SitePosition), link.Distance.Value,
                            new SetDoubleAction.SetDoubleSetting(link.SetDistanceQuantity));
                        updateDistance.ChangeState += new NotifyActionFired(link.UpdateLinkStatus);
                        doc.PerformAction(updateDistance);
                    }
                    // Every link's area joins the repaint rectangle, whether or not its distance
                    // changed.
                    refresh = Rectangle.Union(refresh, link.Area);
                }

                foreach (NetworkLink link in m_links2N)
                {
                    if (link.First.HasGlobalPosition && link.Second.HasGlobalPosition)
                    {
                        SetDoubleAction updateDistance = new SetDoubleAction(GlobalPosition.GetDistance(link.Distance.UnitDetails,
                            link.First.SitePosition, link.Second.SitePosition), link.Distance.Value,
                            new SetDoubleAction.SetDoubleSetting(link.SetDistanceQuantity));
                        updateDistance.ChangeState += new NotifyActionFired(link.UpdateLinkStatus);
                        doc.PerformAction(updateDistance);
                    }
                    refresh = Rectangle.Union(refresh, link.Area);
                }


                // Statuses for both link lists are refreshed after all assignments, so the antenna
                // indices come from the new configuration.
                UpdateLinks();
                UpdateLinks2N();
                return true;
            }
            refresh = Rectangle.Empty;
            return false;
        }




        /// <summary>
        /// Determine details about this site via some dialog and update details pertaining to
        /// this site based upon that information.
        /// </summary>
        /// <param name="doc">The document to which any actions should be added.</param>
        /// <param name="refresh">The Rectangle to redraw if the user performs any relevant actions.</param>
        /// <returns>True if the user made any modifications to the site.</returns>
        public override bool DisplayDetails(NetworkDocument doc, out Rectangle refresh)
        {
            SitePropertiesDlg sitePropertiesDlg = new SitePropertiesDlg(doc);

            sitePropertiesDlg.SiteName = Name;
            sitePropertiesDlg.UseAntennaPigTail = m_useAntennaPigTail;
            sitePropertiesDlg.UseEnclosure = m_useEnclosure;
            // Unlike the 2N dialog, this one receives the whole distance array.
            sitePropertiesDlg.SetRadioAntennaDistances(PhysicalUnit, this.m_desiredDistances);

            sitePropertiesDlg.UseLatitudeLongitude = m_isGlobPos;
            sitePropertiesDlg.AntennaLinks = GetLinkCounts();
            
            sitePropertiesDlg.MainAntennaFirst = m_primaryAntFirst;
            sitePropertiesDlg.Site = (NetworkSite)this.Duplicate();


            sitePropertiesDlg.SiteConfiguration = this.m_hardware;

            // Mode normalisation applies only to IHN-family hardware; other radios pass their
            // current mode to the dialog unchanged.
            if (this.IsIHNFamily() && Mode != SiteMode.MIMO && Mode != SiteMode.INDEPENDENT)
            {
                if (!((Antenna)m_antennas[0].Details).Type.Contains("MIMO"))
                {
                    this.Mode = SiteMode.INDEPENDENT;
                    sitePropertiesDlg.AntennaMode = Mode;
                    sitePropertiesDlg.UpdateAntennaModes();
                   
                }
                else
                {
                    Mode = sitePropertiesDlg.AntennaMode;
                }
            }
            else
            {
                sitePropertiesDlg.AntennaMode = Mode;
            }

            sitePropertiesDlg.RadioComponent = m_hardware;

            sitePropertiesDlg.ExtCables = ExtCables;
            sitePropertiesDlg.LPs = LPs;
            sitePropertiesDlg.ConvCables = ConvCables;
            sitePropertiesDlg.SplitterExtCables = SplitterExtCables;
            sitePropertiesDlg.LocationEnabled = doc.OutdoorApplication || m_isGlobPos;
            if(m_isGlobPos)
            {
                sitePropertiesDlg.GlobalPos = m_globPos;
            }

            if (sitePropertiesDlg.ShowDialog() == DialogResult.OK)
            {
                refresh = Rectangle.Empty;

                // Name Change
                if (Name != sitePropertiesDlg.SiteName)
                {
                    string oldName = Name;
                    SetStringAction nameChangeAction = new SetStringAction(sitePropertiesDlg.SiteName, this.m_name,
                        new SetStringAction.SetStringSetting(SetName));
                    doc.PerformAction(nameChangeAction);
                    doc.SiteRename(oldName, sitePropertiesDlg.SiteName);
                    refresh = Area;
                    refresh.Inflate(1, 1);
                }

                // Distance Change (this action must always initiate so that if the units change, we reset the distances).
                SetDoubleArrayAction distanceChange = new SetDoubleArrayAction(sitePropertiesDlg.GetRadAntDistQuantities(), this.m_desiredDistances,
                    new SetDoubleArrayAction.SetDoubleArraySetting(SetAntennaHeightQuantities));
                // Runs even when the values are unchanged, as the comment above requires.
                doc.PerformAction(distanceChange);


                // Global Position
                SitePosAction sitePosAction = new SitePosAction();

                if (sitePropertiesDlg.UseLatitudeLongitude)
                {
                    sitePosAction.PrepSetGlobPos(sitePropertiesDlg.GlobalPos, this);
                }
                else
                {
                    sitePosAction.PrepClearGlobPos(this);
                }
                doc.PerformAction(sitePosAction);

                // Mode Change
                SetIntAction modeChangeAction = new SetIntAction((int)sitePropertiesDlg.AntennaMode,
                     (int)this.m_mode, new SetIntAction.SetIntSetting(SetMode));
                doc.PerformAction(modeChangeAction);

                ReverseAntAction primeChange = new ReverseAntAction(sitePropertiesDlg.MainAntennaFirst, this);
                doc.PerformAction(primeChange);
                // Configuration Change
                NewSiteConfigAction configChangeAction = new NewSiteConfigAction(sitePropertiesDlg.SiteConfiguration, this);
                doc.PerformAction(configChangeAction);

                // Splitter state comes from the dialog before the cable arrays, and the splitter
                // extension cables are assigned twice with the same value.
                SplitterComponent = sitePropertiesDlg.SplitterComponent;
                SplitterExtCables = sitePropertiesDlg.SplitterExtCables;

                ConvCables = sitePropertiesDlg.ConvCables;
                ConvCablesValid = sitePropertiesDlg.ConvCablesValid;
                ExtCables = sitePropertiesDlg.ExtCables;
                ExtCablesValid = sitePropertiesDlg.ExtCablesValid;

                SplitterExtCables = sitePropertiesDlg.SplitterExtCables;

                Antennas = sitePropertiesDlg.AntennasAsList;
                LPs = sitePropertiesDlg.LPs;
                Links = sitePropertiesDlg.Links;
                // Assigned to the field rather than through Hardware, so m_antennas keeps the
                // dialog's list set just before, and ListAntennas does not run or touch m_lps and
                // the splitter component.
                m_hardware = sitePropertiesDlg.RadioComponent;
                UseAntennaPigTail = sitePropertiesDlg.UseAntennaPigTail;
                UseEnclosure = sitePropertiesDlg.UseEnclosure;

                // force a recalculation of the links
                foreach (NetworkLink link in m_links)
                {
                    if (link.First.HasGlobalPosition && link.Second.HasGlobalPosition)
                    {
                        
                        SetDoubleAction updateDistance = new SetDoubleAction(GlobalPosition.GetDistance(link.Distance.UnitDetails,
                            link.First.SitePosition, link.Second.SitePosition), link.Distance.Value,
                            new SetDoubleAction.SetDoubleSetting(link.SetDistanceQuantity));
                        updateDistance.ChangeState += new NotifyActionFired(link.UpdateLinkStatus);
                        doc.PerformAction(updateDistance);
                    }
                    refresh = Rectangle.Union(refresh, link.Area);
                }
                // Only main-side links are updated here; this dialog does not handle 2N links.
                UpdateLinks();
                return true;
            }
            refresh = Rectangle.Empty;
            return false;
        }

        public int GetExtraMimoGain(bool is2N)
        {
            // Routes to the 2N or main calculation by side.
            if (is2N)
            {
                return GetExtraMimoGain2N();
            }
            return GetExtraMimoGain();
        }

        public int GetExtraMimoGain()
        {
            int extraGain = 0;
            // Extra gain applies only in MIMO mode. It is 5 when the first antenna's type contains
            // "MIMO", 5 when three antennas share one part number, 3 when two antennas share one,
            // and 0 otherwise. Example: two antennas with equal part numbers give 3, and three
            // with one differing give 0. The first antenna is indexed, so an empty list throws.
            if (this.Mode == SiteMode.MIMO)
            {

                if (((Antenna)m_antennas[0].Details).Type.Contains("MIMO"))
                {
                    extraGain = 5;
                }
                else if (m_antennas.Count == 3)
                {
                    if (m_antennas[0].Details.PartNumber == m_antennas[1].Details.PartNumber
                        && m_antennas[0].Details.PartNumber == m_antennas[2].Details.PartNumber)
                    {
                        extraGain = 5;
                    }
                }
                else if (m_antennas.Count == 2 && this.Mode == SiteMode.MIMO)
                {
                    if (m_antennas[0].Details.PartNumber == m_antennas[1].Details.PartNumber)
                    {
                        extraGain = 3;
                    }
                }
            }

            return extraGain;
        }

        public int GetExtraMimoGain2N()
        {
            int extraGain = 0;
            // Same rules as GetExtraMimoGain, applied to Mode2N and the 2N antenna list.
            if (this.Mode2N == SiteMode.MIMO)
            {

                if (((Antenna)m_antennas2N[0].Details).Type.Contains("MIMO"))
                {
                    extraGain = 5;
                }
                else if (m_antennas2N.Count == 3)
                {
                    if (m_antennas2N[0].Details.PartNumber == m_antennas2N[1].Details.PartNumber
                        && m_antennas2N[0].Details.PartNumber == m_antennas2N[2].Details.PartNumber)
                    {
                        extraGain = 5;
                    }
                }
                else if (m_antennas2N.Count == 2 && this.Mode2N == SiteMode.MIMO)
                {
                    if (m_antennas2N[0].Details.PartNumber == m_antennas2N[1].Details.PartNumber)
                    {
                        extraGain = 3;
                    }
                }
            }

            return extraGain;
        }

        /// <summary>
        /// Main-side links and links in m_links2N are returned as dependents to delete with the
        /// site.
        /// </summary>
        public override List<NetworkItem> Delete()
        {
            // The site's lists and link map are not cleared here; the caller receives the links
            // and decides what to do with them.
            List<NetworkItem> dependents = new List<NetworkItem>();

            foreach (NetworkLink link in m_links)
            {
                dependents.Add(link);
            }

            foreach (NetworkLink link in m_links2N)
            {
                dependents.Add(link);
            }

            return dependents;
        }

        public void GetCompAndCon(out List<Component> components, out List<Connection> connections)
        {
            // Call GetList on each; consolidate.
            components = new List<Component>();
            connections = new List<Connection>();

            // The 2N tree is collected into separate lists so entries can be removed before
            // merging.
            List<Component> components2N = new List<Component>();
            List<Connection> connections2N = new List<Connection>();

            // The main tree must exist; only the 2N tree is checked for null.
            GetCompAndCon(components, connections, m_hardware);

            if (Hardware2N != null)
            {
                GetCompAndCon(components2N, connections2N, m_hardware2N);
                // Each of the two passes removes the first part that is either a "Dual" antenna or
                // a radio and then stops, so at most two parts are dropped. Example: [radio,
                // cable, Dual antenna, …] loses the radio in the first pass and the Dual antenna
                // in the second. The break right after Remove keeps the enumeration valid.
                foreach (Component comp in components2N)
                {
                    if (comp.Type == HardwareComponent.ANTENNA && ((Antenna)comp.GetDetails()).Type.Contains("Dual"))
                    {
                        components2N.Remove(comp);
                        break;
                    }
                    else if (comp.Type == HardwareComponent.RADIO)
                    {
                        components2N.Remove(comp);
                        break;
                    }
                }

                foreach (Component comp in components2N)
                {
                    if (comp.Type == HardwareComponent.ANTENNA && ((Antenna)comp.GetDetails()).Type.Contains("Dual"))
                    {
                        components2N.Remove(comp);
                        break;
                    }
                    else if (comp.Type == HardwareComponent.RADIO)
                    {
                        components2N.Remove(comp);
                        break;
                    }
                }

                // Main-tree parts come first, followed by the remaining 2N parts and all 2N
                // connections.
                components.AddRange(components2N);
                connections.AddRange(connections2N);
            }
        }

        public void GetCompAndCon(out List<Component> components, out List<Connection> connections, 
            ActiveComponent hardware)
        {
            // Call GetList on each; consolidate.
            components = new List<Component>();
            connections = new List<Connection>();
            
            // Fills fresh lists from the given root alone, with no 2N filtering.
            GetCompAndCon(components, connections, hardware);
        }

        private void GetCompAndCon2N(List<Component> compList, List<Connection> conList, Component part)
        {
            //checks to see if component is already in the parts list. this works for multiple antennas.
            if (!(IsPartInList(compList, part) && part.Type == HardwareComponent.ANTENNA
                && ((Antenna)part.GetDetails()).Type.Contains("MIMO")))
            {
                if (!((Antenna)part.GetDetails()).Type.Contains("Dual"))
                {
                    part = DetermineHWType(part);
                    compList.Add(part);
                }
            }

            for (int i = 0; i < part.NumOutputs; i++)
            {
                Connection connection = part.GetOutputConnection(i);
                if (connection != null)
                {
                    // Connection types are assigned from the cables. No cables or more than one
                    // cable gives EXT_CON_CABLES; a single cable with matching connectors gives
                    // EXTENSION_CABLE; a single cable with different connectors gives
                    // CONVERSION_CABLE.
                    if (connection.Cables == null)
                    {
                        connection.Type = HardwareComponent.EXT_CON_CABLES;
                    }
                    else if (connection.Cables.Length > 1)
                    {
                        connection.Type = HardwareComponent.EXT_CON_CABLES;
                    }
                    else if (connection.Cables[0].Connector1 == connection.Cables[0].Connector2)
                    {
                        connection.Type = HardwareComponent.EXTENSION_CABLE;
                    }
                    else if (connection.Cables[0].Connector1 != connection.Cables[0].Connector2)
                    {
                        connection.Type = HardwareComponent.CONVERSION_CABLE;
                    }

                    conList.Add(connection);
                    if (connection.Output != null)
                    {
                        GetCompAndCon2N(compList, conList, connection.Output);
                    }
                }
            }
        }

        private void GetCompAndCon(List<Component> compList, List<Connection> conList, Component part)
        {
            // Depth-first pre-order: each part is typed and listed before its connections, and
            // each connection is listed before its subtree. The part's Type is changed in place.
            part = DetermineHWType(part);

            //checks to see if component is already in the parts list. this works for multiple antennas.
            if (!(IsPartInList(compList, part) && part.Type == HardwareComponent.ANTENNA
                && ((Antenna)part.GetDetails()).Type.Contains("MIMO")))
            {
                compList.Add(part);
            }

            for (int i = 0; i < part.NumOutputs; i++)
            {
                Connection connection = part.GetOutputConnection(i);
                if (connection != null)
                {
                    /* extra check to see if LP-25066 is being used in a 'F' configuration
                     * this is an exception because LP-25066 has 2 out connections
                     */
                    if (connection.Output != null && connection.Output.Details.PartNumber == "LP-25066")
                    {
                        // Clearing the cables changes the connection itself, so the tree no longer
                        // holds cables on it after this walk, and it is then typed as
                        // EXT_CON_CABLES.
                        connection.Cables = null;
                    }
                    if (connection.Cables == null)
                    {
                        connection.Type = HardwareComponent.EXT_CON_CABLES;
                    }
                    else if (connection.Cables.Length > 1)
                    {
                        connection.Type = HardwareComponent.EXT_CON_CABLES;
                    }
                    else if (connection.Cables[0].Connector1 == connection.Cables[0].Connector2)
                    {
                        connection.Type = HardwareComponent.EXTENSION_CABLE;
                    }
                    else if (connection.Cables[0].Connector1 != connection.Cables[0].Connector2)
                    {
                        connection.Type = HardwareComponent.CONVERSION_CABLE;
                    }

                    conList.Add(connection);
                    if (connection.Output != null)
                    {
                        GetCompAndCon(compList, conList, connection.Output);
                    }
                }
            }
        }

        private bool IsPartInList(List<Component> compList, Component part)
        {
            foreach (Component partInList in compList)
            {
                // Matches by part number only, so two distinct components with the same part
                // number count as one.
                if (partInList.GetDetails().PartNumber == part.GetDetails().PartNumber)
                {
                    return true;
                }
            }
            return false;
        }

        private Component DetermineHWType(Component part)
        {
            // The type comes from the first character of the part number, and the same instance is
            // returned after its Type is overwritten. An empty part number throws
            // IndexOutOfRangeException.
            char modelstart = part.GetDetails().PartNumber[0];

            switch (modelstart.ToString())
            {
                case "A":
                    //antenna
                    part.Type = HardwareComponent.ANTENNA;
                    break;
                case "C":
                    //cable
                    part.Type = HardwareComponent.EXTENSION_CABLE;
                    break;
                case "R":
                    //radio
                    part.Type = HardwareComponent.RADIO;
                    break;
                case "S":
                    //splitter
                    part.Type = HardwareComponent.SPLITTER;
                    break;
                case "L":
                    //Lightning Protector
                    part.Type = HardwareComponent.LIGHTNING_PROTECTOR;
                    break;
                default:
                    part.Type = HardwareComponent.MISC;
                    break;

            }
            return part;
        }

        public double GetSignalOutput(string other)
        {
            // Every mode except FWD_REV_ANTENNAS reports the first antenna. FWD_REV maps the other
            // site's connection point through GetAntenna, so the primary-first ordering applies. A
            // null name is safe only in the other modes, since TryGetValue throws on a null key.
            switch (m_mode)
            {
                case SiteMode.MIMO:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.INDEPENDENT:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.SINGLE_ANTENNA:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.DIVERSITY_ANTENNAS:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.FWD_REV_ANTENNAS:
                    int conPoint;
                    if (!m_linkConPoints.TryGetValue(other, out conPoint))
                    {
                        throw new Exception("Attempting to get signal for a link that is not connected to this site!");
                    }
                    return GetAntenna(conPoint).GetSignalOutput();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" is in an invalid mode!", this.m_name));
            }
        }

        public double GetSignalOutput2N(string other)
        {
            // Only MIMO and INDEPENDENT are accepted. A site read without a mode2N attribute
            // defaults to SINGLE_ANTENNA and would throw here.
            switch (m_mode2N)
            {
                case SiteMode.MIMO:
                    return m_antennas2N[0].GetSignalOutput();
                case SiteMode.INDEPENDENT:
                    return m_antennas2N[0].GetSignalOutput();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" (for IH2N right) is in an invalid mode!", this.m_name));
            }
        }

        public double GetSignalOutput(string other, int antIndex)
        {
            // An index past the end, or one naming a null slot, falls back to 0: with two
            // antennas, antIndex 5 reads antenna 0. A negative index still throws. MIMO and
            // DIVERSITY always use the first antenna whatever the index.
            if (antIndex >= m_antennas.Count || m_antennas[antIndex] == null)
            {
                antIndex = 0;   
            }
            switch (m_mode)
            {
                case SiteMode.MIMO:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.INDEPENDENT:
                    return m_antennas[antIndex].GetSignalOutput();
                case SiteMode.SINGLE_ANTENNA:
                    return m_antennas[antIndex].GetSignalOutput();
                case SiteMode.DIVERSITY_ANTENNAS:
                    return m_antennas[0].GetSignalOutput();
                case SiteMode.FWD_REV_ANTENNAS:
                    int conPoint;
                    if (!m_linkConPoints.TryGetValue(other, out conPoint))
                    {
                        throw new Exception("Attempting to get signal for a link that is not connected to this site!");
                    }
                    return GetAntenna(conPoint).GetSignalOutput();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" is in an invalid mode!", this.m_name));
            }
        }

        public double GetSignalOutput(string other, int antIndex, bool is2N)
        {
            // Dispatches by side; the 2N overload never throws for an unknown mode.
            if (is2N)
            {
                return GetSignalOutput2N(other, antIndex);
            }
            return GetSignalOutput(other, antIndex);
        }

        public double GetSignalOutput2N(string other, int antIndex)
        {
            if (antIndex >= m_antennas2N.Count || m_antennas2N[antIndex] == null)
            {
                antIndex = 0;
            }
            // Unlike the name-only 2N overload, an unlisted mode here returns the indexed antenna
            // instead of throwing.
            switch (m_mode2N)
            {
                case SiteMode.MIMO:
                    return this.m_antennas2N[0].GetSignalOutput();
                case SiteMode.INDEPENDENT:
                    return this.m_antennas2N[antIndex].GetSignalOutput();
                default:
                    return this.m_antennas2N[antIndex].GetSignalOutput();
            }
        }

        public double GetNetGain(string other)
        {
            switch (m_mode)
            {
                case SiteMode.MIMO:
                    return m_antennas[0].GetNetGain();
                case SiteMode.INDEPENDENT:
                    return m_antennas[0].GetNetGain();
                case SiteMode.SINGLE_ANTENNA:
                    return m_antennas[0].GetNetGain();
                case SiteMode.DIVERSITY_ANTENNAS:
                    // DIVERSITY reports the best net gain over all antennas, each measured at the
                    // first antenna's frequency range. The running maximum starts at 0, so gains
                    // of -2 and 4 give 4, while gains of -1 and -3 give 0.
                    double maxGain = 0;
                    FrequencyRange range = m_antennas[0].CalculateFrequency();
                    foreach (PassiveComponent antenna in m_antennas)
                    {
                        maxGain = Math.Max(maxGain, antenna.GetNetGain(range));
                    }
                    return maxGain;
                case SiteMode.FWD_REV_ANTENNAS:
                    int conPoint;
                    if (!m_linkConPoints.TryGetValue(other, out conPoint))
                    {
                        throw new Exception("Attempting to get signal for a link that is not connected to this site!");
                    }
                    return GetAntenna(conPoint).GetNetGain();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" is in an invalid mode!", this.m_name));
            }
        }

        public double GetNetGain2N(string other)
        {
            // Like GetSignalOutput2N, only MIMO and INDEPENDENT are valid here.
            switch (m_mode2N)
            {
                case SiteMode.MIMO:
                    return this.m_antennas2N[0].GetNetGain();
                case SiteMode.INDEPENDENT:
                    return this.m_antennas2N[0].GetNetGain();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" (for right side of IH2N) is in an invali mode!", this.m_name));
            }
        }

        public double GetNetGain2N(string other, int antIndex)
        {
            // Out-of-range or null-slot indices fall back to 0, and unlisted modes return the
            // indexed antenna.
            if (antIndex >= m_antennas2N.Count || m_antennas2N[antIndex] == null)
            {
                antIndex = 0;
            }
            switch (m_mode2N)
            {
                case SiteMode.MIMO:
                    return m_antennas2N[0].GetNetGain();
                case SiteMode.INDEPENDENT:
                    return m_antennas2N[antIndex].GetNetGain();
                default:
                    return m_antennas2N[antIndex].GetNetGain();
            }
        }

        public double GetNetGain(string other, int antIndex, bool is2N)
        {
            // Side dispatch mirroring GetSignalOutput with the side flag.
            if (is2N)
            {
                return GetNetGain2N(other, antIndex);
            }
            return GetNetGain(other, antIndex);
        }

        public double GetNetGain(string other, int antIndex)
        {
            // Same index fallback as the signal overload. DIVERSITY ignores the index and takes
            // the best antenna, as in GetNetGain(string).
            if (antIndex >= m_antennas.Count || m_antennas[antIndex] == null)
            {
                antIndex = 0;
            }
            switch (m_mode)
            {
                case SiteMode.MIMO:
                    return m_antennas[0].GetNetGain();
                case SiteMode.INDEPENDENT:
                    return m_antennas[antIndex].GetNetGain();
                case SiteMode.SINGLE_ANTENNA:
                    return m_antennas[antIndex].GetNetGain();
                case SiteMode.DIVERSITY_ANTENNAS:
                    double maxGain = 0;
                    FrequencyRange range = m_antennas[0].CalculateFrequency();
                    foreach (PassiveComponent antenna in m_antennas)
                    {
                        maxGain = Math.Max(maxGain, antenna.GetNetGain(range));
                    }
                    return maxGain;
                case SiteMode.FWD_REV_ANTENNAS:
                    int conPoint;
                    if (!m_linkConPoints.TryGetValue(other, out conPoint))
                    {
                        throw new Exception("Attempting to get signal for a link that is not connected to this site!");
                    }
                    return GetAntenna(conPoint).GetNetGain();
                default:
                    throw new Exception(String.Format("NetworkSite \"{0}\" is in an invalid mode!", this.m_name));
            }
        }

        /// <summary>
        /// Gets the transmission frequency for this site.
        /// </summary>
        /// <returns>A FrequencyRange containing the low and high frequencies.</returns>
        public FrequencyRange GetTransmitFrequency()
        {
            // Reads only the main tree; the 2N tree has its own method below.
            return m_hardware.GetFrequencyRange();
        }

        /// <summary>
        /// Gets the transmission frequency for this site for IH2N right side hardware.
        /// </summary>
        /// <returns>A FrequencyRange containing the low and high frequencies.</returns>
        public FrequencyRange GetTransmitFrequency2N()
        {
            // Throws when there is no 2N hardware.
            return m_hardware2N.GetFrequencyRange();
        }

        /// <summary>
        /// Gets the number of links attached to each connection point.
        /// </summary>
        /// <returns>The number of links on each connection point.</returns>
        public int[] GetLinkCounts()
        {
            // One slot per connection point 0–5. Example: links on points {0, 0, 3} give [2, 0, 0,
            // 1, 0, 0]. A point outside 0–5, including a negative one, is reported with a general
            // Exception instead of IndexOutOfRangeException.
            int[] counts = new int[6];
            Array.Clear(counts, 0, counts.Length);
            foreach (int conPoint in m_linkConPoints.Values)
            {
                try
                {
                    counts[conPoint]++;
                }
                catch (IndexOutOfRangeException)
                {
                    throw new Exception("A link is connected to an antenna that doesn't exist!");
                }
            }

            return counts;
        }

        /// <summary>
        /// This function returns a list of all the antennas that are connected to this site.
        /// Whether or not they are being used is not relevant, simply whether they are in the
        /// hardware configuration.
        /// </summary>
        /// <returns>A list of all the antennas in this site's configuration.</returns>
        public List<PassiveComponent> ListAntennas()
        {
            
            // Returns the site's own list, not a copy, so changes made by callers alter the site.
            return m_antennas;
        }

        /// <summary>
        /// This function returns a list of all the antennas that are connected to this site.
        /// Whether or not they are being used is not relevant, simply whether they are in the
        /// hardware configuration.
        /// </summary>
        /// <returns>A list of all the antennas in this site's configuration.</returns>
        public List<PassiveComponent> ListAntennas2N()
        {
            
            // Same as ListAntennas, for the 2N list.
            return m_antennas2N;
        }

        /// <summary>
        /// This function, when called on a Component, will return all the passive components that
        /// are descendents of that component.
        /// </summary>
        /// <param name="c">A Component which is contained in some group of connections.</param>
        /// <returns>A list of the passive components which are 'beneath' the given component.</returns>
        private List<PassiveComponent> ListAntennas(Component c)
        {
            List<PassiveComponent> returnList = new List<PassiveComponent>();

            // Any passive component with no outputs is treated as an antenna, and its details are
            // cast to Antenna to read the type.
            if (c is PassiveComponent && c.NumOutputs <= 0)
            {
                if (returnList.Count < 1 || !((Antenna)c.GetDetails()).Type.Contains("MIMO"))
                {
                    returnList.Add(c as PassiveComponent);
                }
            }
            else
            {
   
                for (int i = 0; i < c.NumOutputs; i++)
                {
                    Connection conn = c.GetOutputConnection(i);
                    if (conn != null && conn.Output != null)
                    {
                        if (conn.Output.NumOutputs <= 0)
                        {
                            if (returnList.Count < 1 || !((Antenna)conn.Output.GetDetails()).Type.Contains("MIMO"))
                            {
                                returnList.Add(conn.Output);
                            }
                        }
                        else if (conn.Output.Details.PartNumber.Contains("LP-"))
                        {
                            try
                            {
                                m_lps[i] = conn.Output;
                            }
                            catch (IndexOutOfRangeException)
                            {
                                Array.Resize(ref m_lps, i + 1);
                                m_lps[i] = conn.Output;
                            }
                            returnList.AddRange(this.ListAntennas(conn.Output));
                        }
                        else if (conn.Output.Details.Description.Contains("Splitter"))
                        {
                            // Only the main walk records a splitter. A later splitter overwrites
                            // an earlier one.
                            m_splitterComponent = conn.Output;
                            returnList.AddRange(this.ListAntennas(conn.Output));
                        }
                        else if (conn != null && conn.Output != null)
                        {
                            returnList.AddRange(this.ListAntennas(conn.Output));
                        }
                    }

                }
            }

            // If more than one antenna is found and the first is of "MIMO" type, the result
            // collapses to that single antenna, so a MIMO antenna reached through two outputs is
            // counted once.
            if (returnList.Count > 1)
            {
                if (((Antenna)returnList[0].Details).Type.Contains("MIMO"))
                {
                    List<PassiveComponent> return2List = new List<PassiveComponent>();
                    return2List.Add(returnList[0]);
                    return return2List;
                }
            }
            return returnList;
        }

        private List<PassiveComponent> ListAntennas2N(Component c)
        {

            List<PassiveComponent> returnList = new List<PassiveComponent>();

            int count = 0;

            // Same walk as ListAntennas without splitter handling; LPs go into m_lps2N.
            if (c is PassiveComponent && c.NumOutputs <= 0)
            {
                if (returnList.Count < 1 || !((Antenna)c.GetDetails()).Type.Contains("MIMO"))
                {
                    returnList.Add(c as PassiveComponent);
                }
            }
            else
            {
                count = c.NumOutputs; 

                for (int i = 0; i < count; i++)
                {
                    Connection conn = c.GetOutputConnection(i);

                    if (c is PassiveComponent)
                    {
                        conn = c.GetOutputConnection(i);
                    }

                    if (conn != null && conn.Output != null)
                    {

                        if (conn.Output.NumOutputs <= 0)
                        {
                            if (returnList.Count < 1 || !((Antenna)conn.Output.GetDetails()).Type.Contains("MIMO"))
                            {
                                returnList.Add(conn.Output);
                            }
                        }
                        else if (conn.Output.Details.PartNumber.Contains("LP-"))
                        {
                            try
                            {
                                m_lps2N[i] = conn.Output;
                            }
                            catch (IndexOutOfRangeException)
                            {
                                Array.Resize(ref m_lps2N, i + 1);
                                m_lps2N[i] = conn.Output;
                            }
                            returnList.AddRange(this.ListAntennas2N(conn.Output));
                        }
                        else if (conn != null && conn.Output != null)
                        {
                            returnList.AddRange(this.ListAntennas2N(conn.Output));
                        }
                    }
                }
            }

            // Same MIMO collapse as the main walk.
            if (returnList.Count > 1)
            {
                if (((Antenna)returnList[0].Details).Type.Contains("MIMO"))
                {
                    List<PassiveComponent> return2List = new List<PassiveComponent>();
                    return2List.Add(returnList[0]);
                    return return2List;
                }
            }
            return returnList;

        }

        public void UpdateAntennas()
        {
            // Requires m_hardware to be set; ListAntennas reads NumOutputs from the root without a
            // null check.
            m_antennas = ListAntennas(m_hardware);
        }

        public void UpdateAntennas2N()
        {
            // Requires a 2N tree; the Hardware2N setter calls this on every assignment, including
            // a null one.
            m_antennas2N = ListAntennas2N(m_hardware2N);
        }

        public bool HasOmni()
        {
            foreach (PassiveComponent antenna in m_antennas)
            {
                // Exact, case-sensitive match on "Omni"; parts whose details are not an Antenna
                // are skipped.
                if ( (antenna.Details is Antenna) && ((antenna.Details as Antenna).Type == "Omni"))
                {
                    return true;
                }
            }
            return false;
        }

        public bool HasOmni2N()
        {
            foreach (PassiveComponent antenna in m_antennas2N)
            {
                // Same test over the 2N antennas.
                if ((antenna.Details is Antenna) && ((antenna.Details as Antenna).Type == "Omni"))
                {
                    return true;
                }
            }
            return false;
        }

        public Rectangle UpdateLinks()
        {
            Rectangle refresh = Rectangle.Empty;

            foreach (NetworkLink link in m_links)
            {
                // Each end is asked which antenna faces the other end, and both indices go to the
                // link. The returned rectangle is the union of all link areas, for the caller to
                // repaint.
                link.UpdateLinkStatus(link.First.GetAntennaIndex(link.Second.Name),
                        link.Second.GetAntennaIndex(link.First.Name));
                refresh = Rectangle.Union(refresh, link.Area);
            }
                
            return refresh;
        }

        public Rectangle UpdateLinks2N()
        {
            Rectangle refresh = Rectangle.Empty;

            foreach (NetworkLink link in m_links2N)
            {
                // Same for the 2N links; GetAntennaIndex sends connection points above 2 to the 2N
                // side rules.
                link.UpdateLinkStatus(link.First.GetAntennaIndex(link.Second.Name),
                        link.Second.GetAntennaIndex(link.First.Name));
                refresh = Rectangle.Union(refresh, link.Area);
            }

            return refresh;
        }

        public int GetAntennaIndex(string otherSiteName)
        {
            // Starts from the recorded connection point, or -1 when there is no link.
            int cp = GetConnectionPoint(otherSiteName);

            // On an IH2N radio, points 3 and up are checked against Mode2N; everything else is
            // checked against Mode. MIMO on the relevant side always answers antenna 0.
            if (Radio.PartNumber.Contains("IH2N") && cp > 2)
            {
                if (Mode2N == SiteMode.MIMO)
                {
                    return 0;
                }
            }
            else
            {
                if (Mode == SiteMode.MIMO)
                {
                    return 0;
                }
            }
            // SINGLE_ANTENNA is read from the main Mode for either side. It steps the point down
            // until an antenna exists, so point 2 with one antenna gives 0. A -1 with no link
            // stays -1.
            if (Mode == SiteMode.SINGLE_ANTENNA)
            {
                while ( Antennas.Count <= cp )
                {
                    --cp;
                }
            }
            return cp;
        }

        /// <summary>
        /// Determines whether two sites can have a link connected between them.
        /// </summary>
        /// <param name="other">The other site with which to experience compatibility.</param>
        /// <returns>True if the two sites are of the same midrange.</returns>
        public bool Compatible(NetworkSite other)
        {
            // The band limits must match exactly at both ends before the radio types are compared.
            FrequencyRange range1 = this.Hardware.GetBand().frequencyRange;
            FrequencyRange range2 = other.Hardware.GetBand().frequencyRange;
            if ((range1.Low != range2.Low) || (range1.High != range2.High))
            {
                return false;
            }

            return IsRadioTypesCompatible(other);
        }

        public bool Compatible(NetworkSite other, bool isMine2N, bool isOther2N)
        {
            FrequencyRange range1 = this.Hardware.GetBand().frequencyRange;
            FrequencyRange range2 = other.Hardware.GetBand().frequencyRange;
            // The side flags choose which tree's band is compared, but IsRadioTypesCompatible
            // still reads the main Radio of each site.
            if (isMine2N)
            {
                range1 = this.Hardware2N.GetBand().frequencyRange;
            }
            if (isOther2N)
            {
                range2 = other.Hardware2N.GetBand().frequencyRange;
            }

            if ((range1.Low != range2.Low) || (range1.High != range2.High))
            {
                return false;
            }

            return IsRadioTypesCompatible(other);
        }

        public bool IsRadioTypesCompatible(NetworkSite other)
        {
            // A chain of rejection rules: the first rule that matches returns false, and a pair
            // passing them all is compatible. Example: two radios whose part numbers both contain
            // "ICN" are rejected at the ICN rule.
            if (this.Radio.Family == "RLXIC" || this.Radio.Family == "ICX" || other.Radio.Family == "RLXIC" || other.Radio.Family == "ICX")
            {
                return false;
            }

            if (this.Radio.PartNumber.Contains("ILX") && other.Radio.PartNumber.Contains("ILX"))
            {
                return false;
            }

            if (this.Radio.PartNumber.Contains("IESC") && other.Radio.PartNumber.Contains("IESC"))
            {
                return false;
            }

            if (this.Radio.PartNumber.Contains("ICN") && other.Radio.PartNumber.Contains("ICN"))
            {
                return false;
            }

            // && binds tighter than ||, so this is two alternatives: this side IHN without "RLX2"
            // facing an FH family, or the mirror of that.
            if (this.Radio.Family.Contains("IHN") && (!this.Radio.PartNumber.Contains("RLX2")) && other.Radio.Family.Contains("FH") ||
                this.Radio.Family.Contains("FH") && other.Radio.Family.Contains("IHN") && (!other.Radio.PartNumber.Contains("RLX2")))
            {
                return false;
            }

            // Rejects a non-RLX2, non-ICN IHN radio on this side paired with a non-RLX2, non-IESC
            // RLX_IH radio on the other.
            if (this.Radio.Family.Contains("IHN") && (!this.Radio.PartNumber.Contains("RLX2")) && !this.Radio.PartNumber.Contains("ICN") && 
                other.Radio.Family.Contains("RLX_IH") && (!other.Radio.PartNumber.Contains("RLX2")) && !other.Radio.PartNumber.Contains("IESC"))
            {
                return false;
            }

            // This mirrors the rule above with the two sides swapped.
            if (other.Radio.Family.Contains("IHN") && (!other.Radio.PartNumber.Contains("RLX2")) && !other.Radio.PartNumber.Contains("ICN") &&
                this.Radio.Family.Contains("RLX_IH") && (!this.Radio.PartNumber.Contains("RLX2")) && (!this.Radio.PartNumber.Contains("IESC")))
            {
                return false;
            }

            // ILX and ICN are refused in both directions by this rule and the next.
            if (this.Radio.PartNumber.Contains("ILX") && other.Radio.PartNumber.Contains("ICN"))
            {
                return false;
            }

            if (Radio.PartNumber.Contains("ICN") && other.Radio.PartNumber.Contains("ILX"))
            {
                return false;
            }

            // An ILX radio may only pair with RLX_IH or IHN families; the next rule checks the
            // same for the other site.
            if (this.Radio.PartNumber.Contains("ILX") && !(other.Radio.Family.Contains("RLX_IH") || other.Radio.Family.Contains("IHN")))
            {
                return false;
            }

            if (other.Radio.PartNumber.Contains("ILX") && !(this.Radio.Family.Contains("RLX_IH") || this.Radio.Family.Contains("IHN")))
            {
                return false;
            }

            return true;
        }

        public void AddLink(NetworkLink newLink, string otherSite, int conPoint)
        {
            // Points below 3 go to the main list and the rest to the 2N list. Dictionary.Add then
            // throws ArgumentException if otherSite is already mapped.
            if (conPoint < 3)
            {
                m_links.Add(newLink);
            }
            else
            {
                m_links2N.Add(newLink);
            }
            m_linkConPoints.Add(otherSite, conPoint);
        }

        public void RemoveLink(NetworkLink link, string otherSite)
        {
            // The main list is tried first, and the 2N list only when the link was not there. The
            // name mapping is removed in either case.
            if (!m_links.Remove(link))
            {
                m_links2N.Remove(link);
            }
            m_linkConPoints.Remove(otherSite);
        }

        /// <summary>
        /// Counts the number of links at a given connection point. This notion
        /// is used when calculating the gains and outputs
        /// </summary>
        /// <param name="connector">The connection point to check.</param>
        /// <returns>The number of connections which are at the given connection point.
        /// Unless this site has FWD_REV_ANTENNAS as its mode, all the links share the same
        /// connection point so this simply returns the total number of connections.
        /// Otherwise, it counts the number of connections on the given connection point.
        /// </returns>
        public int CountLinks(int connector)
        {
            // Outside FWD_REV_ANTENNAS this counts every recorded link, 2N links included, whereas
            // GetMaxEIRP counts only m_links.
            switch (m_mode)
            {
                case SiteMode.FWD_REV_ANTENNAS:
                    int count = 0;
                    foreach (int conPoint in m_linkConPoints.Values)
                    {
                        if (conPoint == connector)
                        {
                            count++;
                        }
                    }
                    return count;
                default:
                    return m_linkConPoints.Count;
            }
        }

        /// <summary>
        /// Gets the connection point at which we have a link to some other site.
        /// </summary>
        /// <param name="other">The name of the other site.</param>
        /// <returns>An integer specifying the connection point which is attached to the other site's name.
        /// An integer less than 0 if there is no link to the other site.</returns>
        public int GetConnectionPoint(string other)
        {
            int retValue;
            
            // Example: after AddLink(link, "B", 1), "B" gives 1 and an unknown name gives -1. A
            // null name throws from TryGetValue.
            if (m_linkConPoints.TryGetValue(other, out retValue))
            {
                return retValue;
            }

            return -1;
        }

        public string[] SerializeSite(XmlNode node, NetworkDocument doc, CultureInfo docCulture)
        {
            // Reads a Site element in fixed order: base data, attributes, Font, an optional
            // GlobalPosition, the Distance elements, the required HardwareConfiguration, and an
            // optional HardwareConfiguration2N. It returns the warnings from both trees. A missing
            // name, offset or image attribute throws on Value.
            base.Serialize(node);
            this.DocCulture = docCulture;

            XmlAttributeCollection attributes = node.Attributes;

            this.m_name = attributes.GetNamedItem("name").Value;
            this.m_offset = int.Parse(attributes.GetNamedItem("offset").Value, docCulture.NumberFormat);
            // Assigned through Picture so the image resource is loaded and the size marked stale.
            this.Picture = attributes.GetNamedItem("image").Value;
            XmlNode mode = attributes.GetNamedItem("mode");
            if (mode != null)
            {
                // A missing mode attribute defaults to SINGLE_ANTENNA, but an unknown name throws
                // here, unlike mode2N below, which falls back to MIMO on any parse failure.
                this.m_mode = (NetworkSite.SiteMode)Enum.Parse(typeof(NetworkSite.SiteMode), mode.Value);
            }
            else
            {
                m_mode = SiteMode.SINGLE_ANTENNA;
            }

            try
            {
                XmlNode mode2N = attributes.GetNamedItem("mode2N");
                if (mode2N != null)
                {
                    this.m_mode2N = (NetworkSite.SiteMode)Enum.Parse(typeof(NetworkSite.SiteMode), mode2N.Value);
                }
                else
                {
                    m_mode2N = SiteMode.SINGLE_ANTENNA;
                }
            }
            catch (Exception)
            {
                m_mode2N = SiteMode.MIMO;
            }

            XmlNode antFirst = attributes.GetNamedItem("primary_first");
            if (antFirst != null)
            {
                // Boolean.Parse accepts the "True"/"False" text that Serialize writes with
                // bool.ToString.
                m_primaryAntFirst = Boolean.Parse(antFirst.Value);
            }
            else
            {
                m_primaryAntFirst = false;
            }

            XmlNode usePigTail = attributes.GetNamedItem("useAntennaPigTail");
            if (usePigTail != null)
            {
                m_useAntennaPigTail = Boolean.Parse(usePigTail.Value);
            }
            else
            {
                m_useAntennaPigTail = false;
            }

            XmlNode useEnclosure = attributes.GetNamedItem("useEnclosure");
            if (useEnclosure != null)
            {
                m_useEnclosure = Boolean.Parse(useEnclosure.Value);
            }
            else
            {
                m_useEnclosure = false;
            }

            // The 2N distances are written only for sites with a 2N tree.
            XmlNode distanceLeft2N = attributes.GetNamedItem("distanceLeft2N");
            if (distanceLeft2N != null)
            {
                // Numbers go through VerifyNumberFormat first so text written in another culture
                // can still be read, then are parsed in the document culture.
                m_desiredDistanceLeft2N = double.Parse(VerifyNumberFormat(distanceLeft2N.Value, docCulture), docCulture.NumberFormat);
            }
            XmlNode distanceRight2N = attributes.GetNamedItem("distanceRight2N");
            if (distanceRight2N != null)
            {
                m_desiredDistanceRight2N = double.Parse(VerifyNumberFormat(distanceRight2N.Value, docCulture), docCulture.NumberFormat);
            }

            attributes = node.SelectSingleNode("child::Font").Attributes;

            string fontFamily = attributes.GetNamedItem("font_family").Value;
            // We need to parse this as a float because the culture in the XML doc is always invariant, 
            // which means it's always formatted with a '.' decimal point. We need to convert it to local 
            // format, so we parse it with the invariant culture and then adjust it where needed for
            // local format (for other double values too).
            float emSize = float.Parse(VerifyNumberFormat(attributes.GetNamedItem("size").Value, docCulture), 
                docCulture.NumberFormat);
            int fontSize = (int)emSize;
            FontStyle style = (FontStyle)int.Parse(VerifyNumberFormat(attributes.GetNamedItem("style").Value, docCulture),
                docCulture.NumberFormat);
            GraphicsUnit gunit = (GraphicsUnit)Enum.Parse(typeof(GraphicsUnit), attributes.GetNamedItem("unit").Value);
            byte gdiCharSet = byte.Parse(attributes.GetNamedItem("char_set").Value, docCulture.NumberFormat);
            bool gdiVerticalFont = bool.Parse(attributes.GetNamedItem("vertical_font").Value);
            // The font is rebuilt from all six saved attributes; any missing one throws on Value.
            m_font = new Font(fontFamily, emSize, style, gunit, gdiCharSet, gdiVerticalFont);

            XmlNode geo = node.SelectSingleNode("child::GlobalPosition");
            if (geo != null)
            {
                GlobalPosition pos = new GlobalPosition();
                attributes = geo.Attributes;
                try
                {
                    // If either coordinate fails, a message box is shown and the position is still
                    // set, with any coordinate not parsed left as new GlobalPosition() gave it.
                    pos.latitude = double.Parse(VerifyNumberFormat(attributes.GetNamedItem("latitude").Value, docCulture),
                        this.DocCulture.NumberFormat);
                    pos.longitude = double.Parse(VerifyNumberFormat(attributes.GetNamedItem("longitude").Value, docCulture),
                        docCulture.NumberFormat);
                }
                catch (Exception)
                {
                    MessageBox.Show(PWDStringTable.LatLong_CountryError, PWDStringTable.LatLong_CountryErrorCap,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SitePosition = pos;
            }

            XmlNodeList distNodes = node.SelectNodes("child::Distance");
            // The array is sized to the number of Distance elements, so a site with none gets an
            // empty array rather than null.
            m_desiredDistances = new double[distNodes.Count];
            for (int j = 0; j < distNodes.Count; j++)
            {
                string distanceString = VerifyNumberFormat(distNodes.Item(j).InnerText, docCulture);
                m_desiredDistances[j] = double.Parse(distanceString, docCulture.NumberFormat);
            }

            XmlNode hardConfig = node.SelectSingleNode("child::HardwareConfiguration");

            // The main hardware element is required; without it SelectSingleNode returns null and
            // the next call throws.
            hardConfig = hardConfig.SelectSingleNode("child::Component");
            ActiveComponent component = new ActiveComponent();
            string[] warnings = component.Serialize(hardConfig, doc, docCulture);
            // Hardware is set first, which rebuilds antennas and LP slots. PopulateCables then
            // walks the component that was just read to fill the cable arrays.
            Hardware = doc.ResetPowerLevel(component);
            PopulateCables(component);

            List<String> warningList = new List<string>();
            if (warnings != null)
            {
                foreach (String warning in warnings)
                {
                    warningList.Add(warning);
                }
            }

            XmlNode hardConfig2N = node.SelectSingleNode("child::HardwareConfiguration2N");
            // The 2N tree is read only when its element is present; otherwise m_hardware2N stays
            // as it was.
            if (hardConfig2N != null)
            {
                hardConfig2N = hardConfig2N.SelectSingleNode("child::Component");
                ActiveComponent component2 = new ActiveComponent();
                string[] warnings2 = component2.Serialize(hardConfig2N, doc, docCulture);
                Hardware2N = doc.ResetPowerLevel(component2);
                PopulateCables2N(component2);
                if (warnings2 != null)
                {
                    foreach (String warning in warnings2)
                    {
                        warningList.Add(warning);
                    }
                }
            }

            return warningList.ToArray();
        }

        public void PopulateCables(Component comp)
        {
            // Cables are spread recursively into the first null slot of each three-slot array, and
            // cables that find no free slot are not recorded. A component with several outputs and
            // "PD" in its part number sends all its cables to the splitter array.
            int extIndex = 1;
            int convIndex = 0;
            for (int i = 0; i < comp.NumOutputs; i++)
            {
                // Reset per connection. After a conversion cable it holds extIndex, which forces
                // the next cable on that connection into the extension array. Example:
                // [conversion, X] stores the conversion cable, then X as extension even if X's
                // connectors differ.
                int lastIndex = -1;
                Connection conn = comp.GetOutputConnection(i);
                if (conn != null)
                {
                    if (conn.Cables != null)
                    {
                        for (int j = 0; j < conn.Cables.Length; j++)
                        {
                            if (comp.NumOutputs > 1 && comp.GetDetails().PartNumber.Contains("PD"))
                            {
                                int cablePos = Array.IndexOf(m_splitterExtCables, null);
                                if (cablePos != -1)
                                {
                                    m_splitterExtCables[cablePos] = conn.Cables[j];
                                }
                            }
                            else if (lastIndex == extIndex || conn.Cables[j].Connector1 == conn.Cables[j].Connector2)
                            {
                                int extPos = Array.IndexOf(m_extCables, null);
                                if (extPos != -1)
                                {
                                    m_extCables[extPos] = conn.Cables[j];
                                    m_extCablesValid[extPos] = true;
                                }
                                lastIndex = convIndex;
                            }
                            else if (conn.Cables[j].Connector1 != conn.Cables[j].Connector2)
                            {
                                int convPos = Array.IndexOf(m_convCables, null);
                                if (convPos != -1)
                                {
                                    m_convCables[convPos] = conn.Cables[j];
                                    m_convCablesValid[convPos] = true;
                                }
                                lastIndex = extIndex;
                            }
                        }
                    }
                    else if (!conn.Valid && conn.NumCables == 0 && conn.Input.GetOutputConnector(i).Fit(conn.Output.InputConnector))
                    {
                        // If we don't have cables, try to fit with no cables. If we connect, 
                        // set all to as no cable needed regardless of port to connector types.
                        conn.CableNeeded = false;
                        // Marks the connection as needing no cable and updates it with zero
                        // cables.
                        conn.Update(0);
                    }

                    if (conn.Output != null)
                    {
                        // Descends into every output so cables deeper in the tree are collected
                        // too.
                        this.PopulateCables(conn.Output);
                    }
                }
            }
        }

        public void PopulateCables2N(Component comp)
        {
            // Same distribution for the 2N arrays, without the splitter branch or the cable-less
            // fitting step.
            int extIndex = 1;
            int convIndex = 0;
            for (int i = 0; i < comp.NumOutputs; i++)
            {
                int lastIndex = -1;
                Connection conn = comp.GetOutputConnection(i);
                if (conn != null)
                {
                    if (conn.Cables != null)
                    {
                        for (int j = 0; j < conn.Cables.Length; j++)
                        {
                            if (lastIndex == extIndex || conn.Cables[j].Connector1 == conn.Cables[j].Connector2)
                            {
                                int extPos = Array.IndexOf(m_extCables2N, null);
                                if (extPos != -1)
                                {
                                    m_extCables2N[extPos] = conn.Cables[j];
                                    m_extCablesValid2N[extPos] = true;
                                }
                                lastIndex = convIndex;
                            }
                            else if (conn.Cables[j].Connector1 != conn.Cables[j].Connector2)
                            {
                                int convPos = Array.IndexOf(m_convCables2N, null);
                                if (convPos != -1)
                                {
                                    m_convCables2N[convPos] = conn.Cables[j];
                                    m_convCablesValid2N[convPos] = true;
                                }
                                lastIndex = extIndex;
                            }
                        }
                    }

                    if (conn.Output != null)
                    {
                        this.PopulateCables2N(conn.Output);
                    }
                }
            }
        }

        
        public override void Serialize(XmlWriter writer)
        {
            
            
            // Writes the element that SerializeSite reads. Font size and coordinates use ToString
            // in the current thread culture while distances use DocCulture, and the reader passes
            // all of them through VerifyNumberFormat.
            writer.WriteStartElement("Site");
            
            base.Serialize(writer);

            writer.WriteAttributeString("name", this.m_name);
            writer.WriteAttributeString("offset", m_offset.ToString());
            writer.WriteAttributeString("image", m_imageName);
            writer.WriteAttributeString("mode", Enum.GetName(typeof(SiteMode), m_mode));
            writer.WriteAttributeString("mode2N", Enum.GetName(typeof(SiteMode), m_mode2N));
            writer.WriteAttributeString("primary_first", m_primaryAntFirst.ToString());
            writer.WriteAttributeString("useAntennaPigTail", m_useAntennaPigTail.ToString());
            writer.WriteAttributeString("useEnclosure", m_useEnclosure.ToString());
            // The 2N distances are written only for sites with a 2N tree, matching the optional
            // read in SerializeSite.
            if (m_hardware2N != null)
            {
                writer.WriteAttributeString("distanceLeft2N", m_desiredDistanceLeft2N.ToString(DocCulture.NumberFormat));
                writer.WriteAttributeString("distanceRight2N", m_desiredDistanceRight2N.ToString(DocCulture.NumberFormat));
            }

            writer.WriteStartElement("Font");
            writer.WriteAttributeString("font_family", m_font.FontFamily.Name);
            writer.WriteAttributeString("size", m_font.Size.ToString());
            writer.WriteAttributeString("style", ((int)m_font.Style).ToString());
            writer.WriteAttributeString("unit", Enum.GetName(typeof(GraphicsUnit), m_font.Unit));
            writer.WriteAttributeString("char_set", m_font.GdiCharSet.ToString());
            writer.WriteAttributeString("vertical_font", m_font.GdiVerticalFont.ToString());
            writer.WriteEndElement();

            if (m_isGlobPos)
            {
                writer.WriteComment("Global coordinates.");
                writer.WriteStartElement("GlobalPosition");
                writer.WriteAttributeString("latitude", m_globPos.latitude.ToString());
                writer.WriteAttributeString("longitude", m_globPos.longitude.ToString());
                writer.WriteEndElement();
            }

            writer.WriteComment("Desired distances between radio and antennas.");
            // Needs m_desiredDistances to be non-null; one Distance element is written per entry,
            // in order.
            for (int i = 0; i < m_desiredDistances.Length; i++)
            {
                writer.WriteStartElement("Distance");
                writer.WriteValue(m_desiredDistances[i].ToString(DocCulture.NumberFormat));
                writer.WriteEndElement();
            }

            writer.WriteStartElement("HardwareConfiguration");
            m_hardware.Serialize(writer);
            writer.WriteEndElement();

            // The 2N configuration element is written only when that tree exists.
            if (this.Hardware2N != null)
            {
                writer.WriteStartElement("HardwareConfiguration2N");
                m_hardware2N.Serialize(writer);
                writer.WriteEndElement();
            }

            writer.WriteEndElement();
        }

        public override bool HasParts()
        {
            // Only the main tree is considered; a site with just 2N hardware reports no parts.
            return m_hardware != null;
        }

        public override Part[] GetParts()
        {
            if (HasParts())
            {
                // Parts come from the main tree only; null is returned when no hardware is set.
                return m_hardware.GetParts().ToArray();
            }
            else
            {
                return null;
            }
        }

        public Component[] GetComponents()
        {
            List<Component> returnList = new List<Component>();
            // Lists the main tree in pre-order; the 2N tree is not included.
            this.GetComponents(returnList, this.m_hardware);
            return returnList.ToArray();
        }

        public Connection[] GetConnections()
        {
            List<Connection> returnList = new List<Connection>();
            // Lists main-tree connections in pre-order, including connections whose Output is
            // null.
            this.GetConnections(returnList, this.m_hardware);
            return returnList.ToArray();
        }

        private void GetComponents(List<Component> list, Component part)
        {
            // Each component is added before its children, and outputs are visited in index order.
            list.Add(part);
            for (int i = 0; i < part.NumOutputs; i++)
            {
                Connection conn = part.GetOutputConnection(i);
                if (conn != null && conn.Output != null)
                {
                    GetComponents(list, conn.Output);
                }
            }
        }

        private void GetConnections(List<Connection> list, Component part)
        {
            for (int i = 0; i < part.NumOutputs; i++)
            {
                Connection conn = part.GetOutputConnection(i);
                if (conn != null)
                {
                    // A connection is listed even when nothing hangs from it; the walk descends
                    // only when Output is set.
                    list.Add(conn);
                    if (conn.Output != null)
                    {
                        GetConnections(list, conn.Output);
                    }
                }
            }
        }
    }
}
