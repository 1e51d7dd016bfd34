using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using CyteNix.Utilities;
using BelveVik.WirelessDesigner.Common;
using Action = CyteNix.Utilities.Action;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Represents a network to the BelveVik Wireless Designer.
    /// </summary>
    public class NetworkDocument : AntennaSelector, CableSelector, RadioSelector, SplitterSelector
    {
        /// <summary>
        /// AddItem orders items by descending ZOrder, which puts links before sites in m_items.
        /// SiteRename tells sites from links by these values.
        /// </summary>
        public const int SITE_ZORDER = 5;
        public const int LINK_ZORDER = 6;
        public const string WEATHERPROOFING_PART = "RLX-WPK001";
        /// <summary>
        /// Written into every save. Load refuses files with a higher version.
        /// </summary>
        public const string DOCUMENT_VERSION = "4.6.009";
        /// <summary>
        /// Band-setting indices that UpdateDefaultParts assigns according to the radio's part
        /// number.
        /// </summary>
        public const int DEFAULT_IHA_FREQ = 1;
        public const int DEFAULT_IHN_FREQ = 4;
        public const int DEFAULT_IHN_E_FREQ = 1;
        public const int DEFAULT_IH2N_A_FREQ = 3;
        public const int DEFAULT_IH2N_E_FREQ = 1;

        // The network choices as "question: answer" pairs.
        string[] m_choices;

        public delegate void NotifyView();
        public delegate void NotifyViewRefresh(Rectangle area);
        public delegate void SignalView(bool flag);

        public event NotifyView DocNameChanged;
        public event NotifyView UnitsChanged;
        public event NotifyView ModifiedChanged;
        public event NotifyView ScaleToDocChanged;
        public event NotifyView EnvironmentChanged;
        public event NotifyView RefreshView;
        public event NotifyViewRefresh RefreshViewArea;
        public event SignalView UndoListEnabled;
        public event SignalView RedoListEnabled;

        /// <summary>
        /// Denotes whether or not the document has been modified since it was last saved/opened.
        /// </summary>
        bool m_modified = false;

        /// <summary>
        /// Recommended distance from radio to antenna feed line.
        /// </summary>
        double m_radioAntennaDistance;

        /// <summary>
        /// The name of the document.
        /// </summary>
        string m_name;

        /// <summary>
        /// A string for the icon size used.
        /// </summary>
        string m_iconSize;

        /// <summary>
        /// Denotes if the images of items (other than links) are to scale with the zoom percent.
        /// </summary>
        bool m_scaleToDoc = false;

        /// <summary>
        /// The version of this document.
        /// </summary>
        Version m_version;

        /// <summary>
        /// The version of this document.
        /// </summary>
        Version m_currentVersion;

        /// <summary>
        /// The position of the document in regards to being saved.
        /// </summary>
        int m_savedPos;

        /// <summary>
        /// Denotes if lightning protection is on for all sites.
        /// </summary>
        bool m_lightningProtection;

        /// <summary>
        /// The length of conversion cables to use
        /// </summary>
        int m_conversionCableLength;

        Radio m_defaultRadio;
        int m_defaultBandSetting;
        /// <summary>
        /// -1 marks that no power has been chosen yet. The setter only stores values of 0 or more,
        /// while Load and the constructor's callers may leave -1 in place.
        /// </summary>
        int m_defaultRadioPower = -1;
        LightningProtector m_defaultLP;
        Splitter m_defaultSplitter;
        Antenna m_defaultCabAntenna;
        Antenna m_defaultIndoorCabAntenna;
        Antenna m_defaultDirAntenna;
        Antenna m_defaultIndoorDirAntenna;
        Part m_defaultWeatherKit;
        bool m_outdoor = true;

        /// <summary>
        /// Font to use for site names.
        /// </summary>
        Font m_siteFont = new Font(FontFamily.GenericSansSerif, 8.25f);

        /// <summary>
        /// Image to use for sites.
        /// </summary>
        string m_resourceImage = "RadioMedium";
        
        List<RegionWizard> m_allRegionWizards = new List<RegionWizard>();
        List<WizardRadioType> m_allWizardRadioTypes = new List<WizardRadioType>();
        List<Layout> m_allLayouts = new List<Layout>();

        /// <summary>
        /// Denotes if graphical updates of the doc are permitted
        /// </summary>
        bool m_allowPaint = true;

        /// <summary>
        /// Custom Cultures
        /// </summary>
        CultureInfo docCulture = new CultureInfo(CultureInfo.CurrentCulture.Name);

        PartSet m_allParts;
        /// <summary>
        /// Keyed by Radio_type. Filled once at construction with the first radio of each type.
        /// </summary>
        Dictionary<string, string> m_radioIcons = new Dictionary<string, string>();
        Dictionary<string, string> m_radioImages = new Dictionary<string, string>();
        Subset m_antennas;
        int m_aTypeSort;
        int m_aGainSort;
        Subset m_cables;
        int m_cConnectorSort;
        int m_cUtilitySort;
        int m_cC1UtilitySort;
        int m_cC2UtilitySort;

        Subset m_lightningProtectors;

        Subset m_splitters;

        Subset m_radios;
        int m_rTypeSort;

        Subset m_misc;

        // Fast identification of parts by PartNumber
        Dictionary<int, Connector> m_connectors;

        /// <summary>
        /// Denotes if the document is based on metric or english units.
        /// </summary>
        bool m_metric = true;

        PhysicalValue.Unit m_unitDetails = new PhysicalValue.Unit(PhysicalValue.UnitType.MetricDistance, 1);

        /// <summary>
        /// Undo and redo histories. m_actionRecords holds one list per open recording, with the
        /// innermost recording on top.
        /// </summary>
        Stack<Action> m_undoList = new Stack<Action>();
        Stack<Action> m_redoList = new Stack<Action>();
        Stack<List<Action>> m_actionRecords = new Stack<List<Action>>();

        /// <summary>
        /// Denotes if there is a detail box drawn on links.
        /// </summary>
        bool m_showDetailBox = true;

        /// <summary>
        /// The available radio icon sizes.
        /// </summary>
        public enum RadioIconSize : int
        {
            RadioIconSmall = 1,
            RadioIconSmaller = 2,
            RadioIconSmallest = 3,
        };

        /// <summary>
        /// Creates a NetworkDocument with the given lists of documents, wizard content, and parts.
        /// </summary>
        /// <param name="allLayouts">A list of avaliable layouts.</param>
        /// <param name="allWizardRadioTypes">A list of the wizard's radio options.</param>
        /// <param name="allRegionWizards">A list of the regions the wizard supports.</param>
        /// <param name="parts">A PartSet that must contains the usual "Antennas, Cables, Lightning Protectors,
        /// Splitters, and Radios" subsets.</param>
        /// <param name="connectors">A dictionary of connectors by PartNumber.</param>
        public NetworkDocument(List<Layout> allLayouts, List<WizardRadioType> allWizardRadioTypes, List<RegionWizard> allRegionWizards, PartSet parts, Dictionary<int, Connector> connectors)
        {
            // The object is discarded. RegionInfo throws ArgumentException for culture names that
            // do not specify a region, so this line only has an effect through that exception.
            new RegionInfo(CultureInfo.CurrentCulture.Name);
            m_currentVersion = new Version(DOCUMENT_VERSION);
            m_version = m_currentVersion;

            m_allRegionWizards = allRegionWizards;
            m_allWizardRadioTypes = allWizardRadioTypes;
            m_allLayouts = allLayouts;

            m_allParts = parts;
            m_connectors = connectors;

            // Determine if the antennas need to have their subsets reordered; a sort of -1 means that there
            //      is no sort.
            m_antennas = parts.FindSubset("Antennas");
            m_antennas.IncludeObsoleteParts = false;
            // A result of -1 means the sort is missing. Only TypeSort is tested; when it exists,
            // GainSort is assumed to exist as well. The subset must be unlocked to add sorts and
            // is locked again afterwards.
            m_aTypeSort = m_antennas.GetSort("TypeSort");
            if (m_aTypeSort == -1)
            {
                m_antennas.Unlock();
                m_aTypeSort = m_antennas.NewSort("TypeSort",
                                                 new SortLevel[] {new StringSortLevel("Type"),
                                                                  new IntSortLevel("Utility"),
                                                                  new DoubleSortLevel("Gain")});
                m_aGainSort = m_antennas.NewSort("GainSort",
                                                 new SortLevel[] {new DoubleSortLevel("Gain"),
                                                                  new IntSortLevel("Utility"),
                                                                  new ConnectorSortLevel("Input")});
            }
            else
            {
                m_aGainSort = m_antennas.GetSort("GainSort");
            }
            m_antennas.Lock();

            // Cables
            // For best finding, select once on the entire connector then a second time on the utility
            m_cables = parts.FindSubset("Cables");
            m_cables.IncludeObsoleteParts = false;
            // Only ConnectorSort is tested. When it exists, the three utility sorts are fetched by
            // name rather than created.
            m_cConnectorSort = m_cables.GetSort("ConnectorSort");
            if (m_cConnectorSort == -1)
            {
                m_cables.Unlock();
                m_cConnectorSort = m_cables.NewSort("ConnectorSort",
                                                    new SortLevel[] {new ConnectorSortLevel("Connector1"),
                                                                     new ConnectorSortLevel("Connector2"),
                                                                     new StringSortLevel("Type"),
                                                                     new IntSortLevel("Length")});
                m_cUtilitySort = m_cables.NewSort("UtilitySort",
                                                  new SortLevel[] {new ConnectorSortLevel("Connector1"),
                                                                   new ConnectorSortLevel("Connector2"),
                                                                   new IntSortLevel("Utility"),
                                                                   new IntSortLevel("Length")});
                m_cC1UtilitySort = m_cables.NewSort("C1UtilitySort",
                                                  new SortLevel[] {new ConnectorSortLevel("Connector1"),
                                                                   new IntSortLevel("Utility"),
                                                                   new IntSortLevel("Length")});
                m_cC2UtilitySort = m_cables.NewSort("C2UtilitySort",
                                                  new SortLevel[] {new ConnectorSortLevel("Connector2"),
                                                                   new IntSortLevel("Utility"),
                                                                   new IntSortLevel("Length")});
            }
            else
            {
                m_cUtilitySort = m_cables.GetSort("UtilitySort");
                m_cC1UtilitySort = m_cables.GetSort("C1UtilitySort");
                m_cC2UtilitySort = m_cables.GetSort("C2UtilitySort");
            }
            m_cables.Lock();

            // Lightning Protector 
            // Splitter
            // Radio
            m_lightningProtectors = parts.FindSubset("LightningProtectors");
            m_lightningProtectors.IncludeObsoleteParts = false;
            m_lightningProtectors.Lock();
            m_splitters = parts.FindSubset("Splitters");
            m_splitters.IncludeObsoleteParts = false;
            m_splitters.Lock();
            m_radios = parts.FindSubset("Radios");
            m_radios.IncludeObsoleteParts = false;
            string type, icon, image;
            for (int i = 0; i < m_radios.NumParts; i++)
            {
                type = m_radios[i].GetValue("Radio_type") as string;
                icon = m_radios[i].GetValue("Radio_icon") as string;
                image = m_radios[i].GetValue("Radio_image") as string;
                // Dictionary.Add throws on a repeated type, so the first radio of each type keeps
                // its icon and image. ArgumentNullException derives from ArgumentException, so a
                // radio without Radio_type is skipped as well.
                try
                {
                    m_radioIcons.Add(type, icon);
                    m_radioImages.Add(type, image);
                }
                catch (ArgumentException exc_ae)
                {
                }
            }
            // GetIcon and ReloadAllIcons treat any value other than "Smallest" or "Smaller" as the
            // small size.
            m_iconSize = "small";

            m_rTypeSort = m_radios.GetSort("TypeSort");
            if (m_rTypeSort == -1)
            {
                m_radios.Unlock();
                m_rTypeSort = m_radios.NewSort("TypeSort",
                                               new SortLevel[] {new StringSortLevel("Radio_type"),
                                                                new StringSortLevel("Country")});
            }
            m_radios.Lock();

            // Miscellaneous accessories
            m_misc = parts.FindSubset("MiscAccessories");
            m_misc.Lock();

            // Defaults
            m_defaultBandSetting = 0;
            // The weatherproofing kit default is looked up by part number among the miscellaneous
            // accessories.
            m_defaultWeatherKit = m_misc.GetPart(WEATHERPROOFING_PART);
        }
        
        /// <summary>
        /// Sets the document's name to the given name.
        /// </summary>
        /// <param name="name">The new name of the document.</param>
        public void SetName(string name)
        {
            Name = name;
        }
        
        /// <summary>
        /// Strings for the icon size
        /// </summary>
        public string IconSize
        {
            get { return m_iconSize; }
            set { m_iconSize = value; }
        }
        
        /// <summary>
        /// Distance from radio to non lightning protected antenna feed line connection 
        /// </summary>
        public double RadioAntennaDistance
        {
            get { return m_radioAntennaDistance; }
            set { m_radioAntennaDistance = value; }
        }

        /// <summary>
        /// Gets or sets the document name. Raises the document name chaged event if the value changes.
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set
            {
                // DocNameChanged fires on every assignment, even when the name is unchanged.
                m_name = value;
                if (DocNameChanged != null)
                {
                    DocNameChanged();
                }
            }
        }
        
        /// <summary>
        /// Gets the current version of the document.
        /// </summary>
        public Version CurrentVersion
        {
            get { return m_currentVersion; }
        }

        public void SetSiteFont(Font font)
        {
            SiteFont = font;
        }
        
        /// <summary>
        /// Sets all the sites to use the given font for their names; repaints the view.
        /// </summary>
        public Font SiteFont
        {
            get { return m_siteFont; }
            set 
            {
                m_siteFont = value;
                foreach (NetworkItem item in m_items)
                {
                    if (item is NetworkSite)
                        (item as NetworkSite).NameFont = m_siteFont;
                }
                if (RefreshView != null)
                    RefreshView();
            }
        }
        
        /// <summary>
        /// Sets all the sites to use the given image for their picture; repaints the view.
        /// </summary>
        public string SiteImage
        {
            get { return m_resourceImage; }
            set
            {
                m_resourceImage = value;
                foreach (NetworkItem item in m_items)
                {
                    if (item is NetworkSite)
                        (item as NetworkSite).Picture = m_resourceImage;
                }
                if (RefreshView != null)
                    RefreshView();
            }
        }
        
        public string GetIconSize(string imageName)
        {
            string iconSize = "Small";
            // "Smallest" is tested before "Smaller", and any other name counts as "Small".
            // Example: "RadioSmallest" gives "Smallest". Calling this also raises RefreshView.
            if (imageName.Contains("Smallest"))
                iconSize = "Smallest";
            else if (imageName.Contains("Smaller"))
                iconSize = "Smaller";
            if (RefreshView != null)
                RefreshView();
            return iconSize;
        }
        
        public string GetIcon(Radio rdo)
        {
            string myIcon = DefaultRadio.Icon;
            try {
                string baseIcon;
                if (!RadioIcons.TryGetValue(rdo.Type, out baseIcon))
                    baseIcon = DefaultRadio.Icon;
                if (IconSize == "Smallest")
                    {
                        myIcon = GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmallest, baseIcon);
                    }
                else if (IconSize == "Smaller")
                    {
                        myIcon = GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmaller, baseIcon);
                    }
                else
                    {
                        myIcon = baseIcon;
                    }
                
                if (RefreshView != null)
                    RefreshView();
            } catch (Exception exc_e)
            {
            }
            return myIcon;
        }

        public void ReloadAllIcons()
        {
            string myIcon = DefaultRadio.Icon;
            foreach (NetworkItem item in m_items)
            {
                if (item is NetworkSite)
                {
                    NetworkSite site = (item as NetworkSite);
                    // TryGetValue overwrites myIcon on every call, setting it to null when the
                    // radio type is missing from the table.
                    RadioIcons.TryGetValue(site.Radio.Type, out myIcon);
                    if (IconSize == "Smallest")
                        {
                            site.Radio.Icon = GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmallest, myIcon);
                        }
                    else if (IconSize == "Smaller")
                        {
                            site.Radio.Icon = GetRadioIconName(NetworkDocument.RadioIconSize.RadioIconSmaller, myIcon);
                        }
                    else
                        {
                            site.Radio.Icon = myIcon;
                        }
                    // The site picture follows the size-adjusted radio icon.
                    site.Picture = site.Radio.Icon;
                }
            }
            if (RefreshView != null) RefreshView();
        }

        /// <summary>
        /// Gets or sets whether or not the document has been modified since it was last saved/opened.
        /// </summary>
        public bool Modified
        {
            get { return m_modified; }
            set 
            {
                // ModifiedChanged fires only on an actual change.
                if (value != m_modified)
                {
                    m_modified = value;
                    if (ModifiedChanged != null)
                        ModifiedChanged();
                }
            }
        }

        public void SetMetric(bool metric)
        {
            Metric = metric;
        }
        
        /// <summary>
        /// Sets whether or not detail boxes are to be shown on the links. Repaints the view on change
        /// </summary>
        public void SetShowDetailBox(bool showDetailBox)
        {
            ShowDetailBox = showDetailBox;
        }
        
        /// <summary>
        /// Gets or sets if this document is based on metric or english units.
        /// </summary>
        public bool Metric
        {
            get { return m_metric; }
            set
            {
                m_metric = value;
                // Every existing item gets the updated unit details, and the unit-change and
                // refresh events fire even when the value is unchanged.
                m_unitDetails.unit = m_metric ? PhysicalValue.UnitType.MetricDistance : PhysicalValue.UnitType.EnglishDistance;
                foreach (NetworkItem item in m_items)
                {
                    item.PhysicalUnit = m_unitDetails;
                }
                if (UnitsChanged != null)
                    UnitsChanged();
                if (RefreshView != null)
                    RefreshView();
            }
        }

        /// <summary>
        /// Gets the document's unit details.
        /// </summary>
        public PhysicalValue.Unit Units
        {
            get { return m_unitDetails; }
        }

        public void SetScaleToDoc(bool scale)
        {
            ScaleToDoc = scale;
        }
        /// <summary>
        /// Gets or sets a value that indicates if items should be scaled to the zoom percent
        /// </summary>
        public bool ScaleToDoc
        {
            get { return m_scaleToDoc; }
            set
            {
                // ScaleToDocChanged fires only on an actual change.
                if (m_scaleToDoc != value)
                {
                    m_scaleToDoc = value;
                    if (ScaleToDocChanged != null)
                        ScaleToDocChanged();
                }
            }
        }

        /// <summary>
        /// Gets the PartSet that was used to seed the data for this document.
        /// </summary>
        public PartSet CompletePartList
        {
            get { return m_allParts; }
        }
        
        /// <summary>
        /// Gets or sets the list of region wizard options for the wizard page.
        /// </summary>
        public List<RegionWizard> AllRegionWizards
        {
            get { return m_allRegionWizards; }
            set { m_allRegionWizards = value; }
        }

        /// <summary>
        /// Gets or sets the list of type wizard options for the wizard page.
        /// </summary>
        public List<WizardRadioType> AllWizardRadioTypes
        {
            get { return m_allWizardRadioTypes; }
            set { m_allWizardRadioTypes = value; }
        }

        /// <summary>
        /// Gets or sets the layout options for the wizard.
        /// </summary>
        public List<Layout> AllLayouts
        {
            get { return m_allLayouts; }
            set { m_allLayouts = value; }
        }

        /// <summary>
        /// Gets or sets if lightning protection is on.
        /// </summary>
        public bool LightningProtection
        {
            get { return m_lightningProtection; }
            set { m_lightningProtection = value; }
        }

        public LightningProtector GetLightningProtector(string partNumber)
        {
            return (LightningProtector)m_lightningProtectors.GetPart(partNumber);
        }
        
        public Splitter GetSplitter(string partNumber)
        {
            return (Splitter)m_splitters.GetPart(partNumber);
        }

        /// <summary>
        /// Gets or sets if graphical updates of the document area permitted.
        /// </summary>
        public bool AllowPaint
        {
            get { return m_allowPaint; }
            set { m_allowPaint = value; }
        }

        public void SetOutdoorApplication(bool outdoor)
        {
            OutdoorApplication = outdoor;
        }
        
        /// <summary>
        /// gets or sets if the deployment is outdoors
        /// </summary>
        public bool OutdoorApplication
        {
            get { return m_outdoor; }
            set 
            {
                m_outdoor = value;
                // Switching the environment also switches lightning protection to the same value.
                m_lightningProtection = value;
                // Outdoor use sets the unit level to 2 and indoor use sets it to 1, for the
                // document and for every item.
                if (m_outdoor)
                    m_unitDetails.level = 2;
                else
                    m_unitDetails.level = 1;
                foreach (NetworkItem item in m_items)
                {
                    item.PhysicalUnit = m_unitDetails;
                }
                if (EnvironmentChanged != null)
                    EnvironmentChanged();
                if (RefreshView != null)
                    RefreshView();
            }
        }

        public void SetDefaultRadio(Part radio)
        {
            if (radio is Radio)
                DefaultRadio = radio as Radio;
        }
        /// <summary>
        /// Gets or sets the default radio for this document.
        /// </summary>
        public Radio DefaultRadio
        {
            get { return m_defaultRadio; }
            set { m_defaultRadio = value; }
        }
        
        public void SetDefaultRadioBand(int radioBand)
        {
            DefaultRadioBand = radioBand;
        }
        /// <summary>
        /// Gets or sets the radio's default band.
        /// </summary>
        public int DefaultRadioBand
        {
            get { return m_defaultBandSetting; }
            set { m_defaultBandSetting = value; }
        }

        public void SetDefaultRadioPower(int radioPower)
        {
            DefaultRadioPower = radioPower;
        }
        
        /// <summary>
        /// Gets or sets the default power level of new radios.
        /// </summary>
        public int DefaultRadioPower
        {
            get { return m_defaultRadioPower; }
            set
            {
                // Values outside 0 to powerLevels.Length - 1 of the current default radio's
                // current band, or any value while there is no default radio, are silently
                // ignored. Example: with 4 power levels, 3 is kept and 4 is ignored.
                if (m_defaultRadio != null && value >= 0 && value < m_defaultRadio.GetBand(m_defaultBandSetting).powerLevels.Length)
                    m_defaultRadioPower = value;

            }
        }

        public void SetDefaultLightningProtector(Part lp)
        {
            if (lp is LightningProtector)
                DefaultLightningProtector = lp as LightningProtector;
        }
        /// <summary>
        /// Gets or sets the default lightning protector to use.
        /// </summary>
        public LightningProtector DefaultLightningProtector
        {
            get { return m_defaultLP; }
            set { m_defaultLP = value; }
        }

        public void SetDefaultDirectAntenna(Part ant)
        {
            if (ant is Antenna)
                DefaultDirectAntenna = ant as Antenna;
        }
        /// <summary>
        /// Gets or sets the default antenna to use for directional connections.
        /// </summary>
        public Antenna DefaultDirectAntenna
        {
            get { return m_defaultDirAntenna; }
            set { m_defaultDirAntenna = value; }
        }
        public Antenna DefaultIndoorCabledAntenna
        {
            get { return m_defaultIndoorCabAntenna; }
            set { m_defaultIndoorCabAntenna = value; }
        }
        public Antenna DefaultIndoorDirectAntenna
        {
            get { return m_defaultIndoorDirAntenna; }
            set { m_defaultIndoorDirAntenna = value; }
        }

        public void SetDefaultCabledAntenna(Part ant)
        {
            if (ant is Antenna)
                DefaultCabledAntenna = ant as Antenna;
        }
        /// <summary>
        /// Gets or sets the default cabled antenna.
        /// </summary>
        public Antenna DefaultCabledAntenna
        {
            get { return m_defaultCabAntenna; }
            set { m_defaultCabAntenna = value; }
        }

        public void SetDefaultConversionLength(PhysicalValue length)
        {
            DefaultConversionLength = length;
        }
        
        /// <summary>
        /// Gets or sets the default length of conversion cables.
        /// </summary>
        public PhysicalValue DefaultConversionLength
        {
            get { return new PhysicalValue(m_conversionCableLength, Cable.DEFAULT_CABLE_UNITS); }
            set
            {
                // Stored as a whole number of Cable.DEFAULT_CABLE_UNITS. Math.Round rounds halves
                // to even, so 2.5 becomes 2 and 3.5 becomes 4.
                m_conversionCableLength = Convert.ToInt32(Math.Round(PhysicalValue.GetDistance(value.Value, value.UnitDetails, Cable.DEFAULT_CABLE_UNITS)));
            }
        }
        
        public void SetDefaultWeatherProofingKit(Part kit)
        {
            DefaultWeatherProofingKit = kit;
        }
        /// <summary>
        /// Gets or sets the default weather protection kit for connections.
        /// </summary>
        public Part DefaultWeatherProofingKit
        {
            get { return m_defaultWeatherKit; }
            set { m_defaultWeatherKit = value; }
        }

        /// <summary>
        /// Gets the databse's table of radio icons.
        /// </summary>
        public Dictionary<string, string> RadioIcons
        {
            get { return m_radioIcons; }
        }
        
        /// <summary>
        /// Gets the databse's table of radio images.
        /// </summary>
        public Dictionary<string, string> RadioImages
        {
            get { return m_radioImages; }
        }

        /// <summary>
        /// Sets or gets the document's detail box policy. Repaints the view when the value is changed.
        /// </summary>
        public bool ShowDetailBox
        {
            get { return m_showDetailBox; }
            set
            {
                m_showDetailBox = value;
                foreach (NetworkItem item in m_items)
                {
                    if (item is NetworkLink)
                        (item as NetworkLink).ShowDetailBox = m_showDetailBox;
                }
                if (RefreshView != null)
                    RefreshView();
            }
        }

        /// <summary>
        /// Returns the Radio from the database with the corresponding part number, or null.
        /// </summary>
        /// <param name="radioPartNumber">The part number of the radio to get.</param>
        /// <returns>The corresponding radio or null.</returns>
        public Radio GetDefaultRadio(string radioPartNumber)
        {
            return m_radios.GetPart(radioPartNumber) as Radio;
        }

        public Antenna GetAntenna(String myAnt)
        {
            return m_antennas.GetPart(myAnt) as Antenna;
        }

        public Cable GetCable(string myCable)
        {
            return m_cables.GetPart(myCable) as Cable;
        }

        public LightningProtector GetDefaultLP(string LP)
        {
            return m_lightningProtectors.GetPart(LP) as LightningProtector;
        }

        public Splitter GetDefaultSplitter(string splitter)
        {
            return m_splitters.GetPart(splitter) as Splitter;
        }
        
        /// <summary>
        /// Sets the network choices ("Question: Answer" strings) that Save and ExportChoices write.
        /// </summary>
        public string[] Choices
        {
            set { m_choices = value; }
        }

        /// <summary>
        /// Exports this document's selection(s) to stream in the specified type.
        /// </summary>
        /// <param name="stream">The stream to write data to.</param>
        /// <param name="type">The export type.</param>
        public void ExportChoices(System.IO.Stream stream, BelveVik.WirelessDesigner.Common.ExportTypes type)
        {
            // Disposing the StreamWriter also closes the caller's stream. The XML branch writes to
            // the same stream through its own XmlWriter, so it must flush before the using block
            // ends.
            using (StreamWriter sw = new StreamWriter(stream))
            {
                string[] divide = {": "};
                switch (type)
                {
                    case ExportTypes.CSV:
                        if (m_choices.Length > 0)
                        {
                            sw.WriteLine("Network Choices:,Question,Answer");
                            for (int i = 0; i < m_choices.Length; i++)
                            {
                                // Each choice must contain ": " with text on both sides. Only the
                                // first two pieces are written. Example: "Environment: Outdoor"
                                // gives the question "Environment" and the answer "Outdoor".
                                string[] tmp = m_choices[i].Split(divide, StringSplitOptions.RemoveEmptyEntries);
                                sw.WriteLine(",\"" + tmp[0] + "\",\"" + tmp[1] + "\",");
                            }
                            sw.WriteLine();
                        }
                        sw.Flush();
                        break;
                    case ExportTypes.TXT:
                        if (m_choices.Length > 0)
                        {
                            // The header shares a line with the first choice, and every later
                            // choice starts with a tab.
                            string[] tmp = m_choices[0].Split(divide, StringSplitOptions.RemoveEmptyEntries);
                            sw.WriteLine("Network Choices:\t" + "Question: " + tmp[0] + "\tAnswer: " + tmp[1]);
                            for (int i = 1; i < m_choices.Length; i++)
                            {
                                tmp = m_choices[i].Split(divide, StringSplitOptions.RemoveEmptyEntries);
                                sw.WriteLine("\t" + "Question: " + tmp[0] + "\tAnswer: " + tmp[1]);
                            }
                        }
                        sw.Flush();
                        break;
                    case ExportTypes.XML:
                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        settings.OmitXmlDeclaration = false;

                        XmlWriter xw = XmlWriter.Create(stream, settings);
                        xw.WriteComment("Network Details:");
                        xw.WriteComment("Generated: " + DateTime.Today.ToLongDateString());
                        xw.WriteStartElement("NetworkChoices");
                        foreach (string choice in m_choices)
                        {
                            string[] choiceString = choice.Split(divide, StringSplitOptions.RemoveEmptyEntries);
                            xw.WriteStartElement("NetworkChoice");
                            xw.WriteElementString("Question", choiceString[0]);
                            xw.WriteElementString("Answer", choiceString[1]);
                            xw.WriteEndElement();
                        }
                        xw.WriteEndElement();
                        // The XmlWriter is flushed but not closed. The stream is closed when the
                        // surrounding StreamWriter is disposed.
                        xw.Flush();
                        break;
                }
            }
        }

        /// <summary>
        /// Starts the recording of actions.
        /// </summary>
        public void StartRecordingActions()
        {
            // Recordings nest. Each one gets its own list, and SubmitAction fills only the
            // innermost.
            m_actionRecords.Push(new List<Action>());
        }

        /// <summary>
        /// Returns an array of Actions that have been recorded.
        /// </summary>
        public CyteNix.Utilities.Action[] GetRecordedActions()
        {
            // Returns null, not an empty array, when no recording is open.
            if (m_actionRecords.Count > 0)
                return m_actionRecords.Peek().ToArray();
            else
                return null;
        }

        /// <summary>
        /// Returns that group of recorded actions.
        /// </summary>
        public CyteNix.Utilities.ActionGroup GetRecordedGroup()
        {
            if (m_actionRecords.Count > 0)
            {
                ActionGroup ag = new ActionGroup(m_actionRecords.Peek());
                if (ag.NumActions() > 0)
                    return ag;
            }
            return null;
        }

        /// <summary>
        /// Clears the list of the recorded actions.
        /// </summary>
        public void ClearRecordedActions()
        {
            if (m_actionRecords.Count > 0)
                m_actionRecords.Peek().Clear();
        }

        /// <summary>
        /// Stops the recordings of actions and empties the list of recorded actions.
        /// </summary>
        public void StopRecordingActions()
        {
            // Stack.Pop throws InvalidOperationException when no recording is open. The recorded
            // actions are dropped.
            m_actionRecords.Pop();
        }

        /// <summary>
        /// Stops the action recording, and submits all recorded actions directly to
        /// the undo list.
        /// </summary>
        public void StopAndSubmit()
        {
            // our records are popped off, but if one of the actions is also a recording, it will be added
            //      to the documents action records instead of the undo list.
            foreach (Action a in m_actionRecords.Pop())
            {
                SubmitAction(a);
            }
        }

        /// <summary>
        /// Stops the action recording, and submits all recorded actions as an action group.
        /// </summary>
        public void StopAndSubmitAsGroup()
        {
            // see StopAndSubmit
            ActionGroup ag = new ActionGroup(m_actionRecords.Pop());
            // An empty group is dropped instead of submitted, so it leaves no undo entry and does
            // not clear the redo list.
            if (ag.NumActions() > 0)
                SubmitAction(ag);
        }
        
        /// <summary>
        /// If the document stack has a recording of actions started, then the given action
        /// is submitted to that list, otherwise it is submitted to the undo list.
        /// </summary>
        public void SubmitAction(Action a)
        {
            // While any recording is open, the action goes into the innermost recording and
            // neither stack changes. Nested recordings form a stack. Closing one with
            // StopAndSubmit or StopAndSubmitAsGroup resubmits its actions through this method, so
            // they go to the enclosing recording, or to the undo list once no recording is left.
            if (m_actionRecords.Count > 0)
            {
                m_actionRecords.Peek().Add(a);
            }
            else
            {
                // Any new action submitted outside a recording empties the redo list, even when it
                // is not Initialized and so is not pushed. RedoListEnabled(false) fires only when
                // the list really goes from non-empty to empty.
                if (m_redoList.Count > 0 && RedoListEnabled != null)
                    RedoListEnabled(false);
                m_redoList.Clear();

                // Only Initialized actions enter the undo history and move SavedPosition.
                // UndoListEnabled(true) fires only on the change from empty to non-empty.
                if (a.Initialized)
                {
                    if (m_undoList.Count == 0 && UndoListEnabled != null)
                    {
                        UndoListEnabled(true);
                    }
                    m_undoList.Push(a);
                    SavedPosition++;
                }
            }
        }

        /// <summary>
        /// Performs the given action and submits it to the undo list if it has
        /// not been assigned to a recording.
        /// </summary>
        /// <param name="a">The action to perform.</param>
        public void PerformAction(Action a)
        {
            a.Perform();
            SubmitAction(a);
        }

        /// <summary>
        /// Undoes the top action on the undo list. Refreshes the view
        /// if an action is actually performed.
        /// </summary>
        /// <returns>True if an action is actually performed, false otherwise.</returns>
        public bool UndoAction()
        {
            // The stacks, SavedPosition and the enable events all change before current.Undo()
            // runs. The action therefore sits on the redo list and the count has dropped even when
            // Undo returns false. The return value only decides whether the view is refreshed.
            if (m_undoList.Count > 0)
            {
                Action current = m_undoList.Pop();
                SavedPosition--;
                if (m_redoList.Count == 0 && RedoListEnabled != null)
                    RedoListEnabled(true);
                m_redoList.Push(current);
                if (m_undoList.Count == 0 && UndoListEnabled != null)
                    UndoListEnabled(false);
                bool retVal = current.Undo();
                if (retVal && RefreshView != null)
                    RefreshView();
                return retVal;
            }
            return false;
        }

        /// <summary>
        /// Redoes the next action on the redo list. Refreshes the view
        /// if an action is actually performed.
        /// </summary>
        /// <returns>True if an action is actually performed, false otherwise.</returns>
        public bool RedoAction()
        {
            if (m_redoList.Count > 0)
            {
                Action current = m_redoList.Pop();
                if (m_undoList.Count == 0 && UndoListEnabled != null)
                    UndoListEnabled(true);
                m_undoList.Push(current);
                // Mirrors UndoAction. The action moves to the undo list and the count rises before
                // Redo runs, whatever Redo returns.
                SavedPosition++;
                if (m_redoList.Count == 0 && RedoListEnabled != null)
                    RedoListEnabled(false);
                bool retVal = current.Redo();
                if (retVal && RefreshView != null)
                    RefreshView();
                return retVal;
            }
            return false;

        }

        /// <summary>
        /// Gets or sets the Saved Position of the current View; if 0, Modified flag is set to false,
        /// otherwise, Modified is set to True.
        /// </summary>
        public int SavedPosition
        {
            get { return m_savedPos; }
            // Counts the undoable steps between the current state and the last save or load.
            // SubmitAction and RedoAction add one and UndoAction takes one away. Only 0 clears
            // Modified. Example: save, do two actions and the count is 2; undo both and it is back
            // to 0, so Modified turns false. Undo once more and it is -1, so Modified turns true
            // again.
            private set
            {
                m_savedPos = value;
                if (m_savedPos == 0)
                {
                    if (Modified)
                        Modified = false;
                }
                else
                {
                    if (!Modified)
                        Modified = true;
                }
            }
        }
        
        /// <summary>
        /// The count of items in this network.
        /// </summary>
        internal int ItemCount
        {
            get { return m_items.Count; }
        }
        
        /// <summary>
        /// Returns the first item looking through the item list in reverse order with which the
        /// given location falls within its bounds.
        /// </summary>
        /// <param name="g">A graphics object for measuring text and image sizes.</param>
        /// <param name="location">The location to test.</param>
        /// <param name="scrollOffset">The scrolled position of the view area.</param>
        /// <returns>The item found or null.</returns>
        internal NetworkItem FindItem(Graphics g, Point location, Size scrollOffset)
        {
            // Scans from the end, so with AddItem's ordering sites are hit-tested before links,
            // and newer items before older ones of the same ZOrder.
            for (int i = m_items.Count - 1; i >= 0; i--)
            {
                if (m_items[i].HitTest(g, location, scrollOffset))
                    return m_items[i];
            }
            return null;
        }

        /// <summary>
        /// Returns a list of all the items in the list with which the given location falls within its bounds.
        /// </summary>
        /// <param name="g">A graphics object for measuring text and image sizes.</param>
        /// <param name="location">The location to test.</param>
        /// <param name="scrollOffset">The scrolled position of the view area.</param>
        /// <returns>The items found or null.</returns>
        internal List<NetworkItem> FindItems(Graphics g, Point location, Size scrollOffset)
        {
            List<NetworkItem> found = new List<NetworkItem>();
            // Collects every hit in the same back-to-front order as FindItem and returns null
            // rather than an empty list when nothing is hit.
            for (int i = m_items.Count - 1; i >= 0; i--)
            {
                if (m_items[i].HitTest(g, location, scrollOffset))
                    found.Add(m_items[i]);
            }
            if (found.Count > 0)
                return found;
            return null;
        }
        
        /// <summary>
        /// Gets the NetworkItem at the given index.
        /// </summary>
        /// <param name="index">The zero-based index of the item to get.</param>
        /// <returns>The NetworkItem at the given index.</returns>
        internal NetworkItem GetItem(int index)
        {
            return m_items[index];
        }
        
        internal List<NetworkItem>.Enumerator GetItemEnumerator()
        {
            // The list enumerator throws on the next MoveNext if m_items changes while it is in
            // use.
            return m_items.GetEnumerator();
        }
        
        /// <summary>
        /// Returns a list of all the items in the document.
        /// </summary>
        /// <returns>The items in the document.</returns>
        internal NetworkItem[] GetItems()
        {
            return m_items.ToArray();
        }
        
        /// <summary>
        /// Returns a list of all the items in the document.
        /// </summary>
        /// <param name="itemType">The type of items to get</param>
        /// <returns>The items in the document.</returns>
        internal NetworkItem[] GetItems(Type itemType)
        {
            List<NetworkItem> items = new List<NetworkItem>();
            foreach (NetworkItem item in m_items)
            {
                if (itemType.IsInstanceOfType(item))
                    items.Add(item);
            }
            return items.ToArray();
        }

        internal NetworkItem[] GetItems(Rectangle area, Size scrollPos)
        {
            List<NetworkItem> items = new List<NetworkItem>();
            foreach (NetworkItem item in m_items)
            {
                // Rectangle.Contains(Rectangle) requires the whole view area to lie inside area,
                // so items that only overlap it are left out.
                if (area.Contains(item.GetViewArea(scrollPos)))
                    items.Add(item);
            }
            return items.ToArray();
        }

        /// <summary>
        /// Kept in descending ZOrder by AddItem. ReorderItems restores that order after InsertItem.
        /// </summary>
        private List<NetworkItem> m_items = new List<NetworkItem>();
        /// <summary>
        /// Pairs a removed item with the index it held at the moment it was removed. DeleteItem
        /// returns these in the order that reinsertion needs.
        /// </summary>
        internal struct DeletedItem
        {
            public NetworkItem item;
            public int position;
            public DeletedItem(NetworkItem delItem, int pos)
            {
                item = delItem;
                position = pos;
            }
        }

        public void CloseDocument()
        {
        }

        /// <summary>
        /// Loads the document from the given stream.
        /// </summary>
        /// <param name="inStream">The stream to read the document in from.</param>
        public bool Load(StreamReader inStream)
        {
            CultureInfo saveCulture;
            
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreProcessingInstructions = true;
            settings.IgnoreWhitespace = true;

            XmlReader loader = XmlReader.Create(inStream, settings);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(loader);

            // Setup our report group(s) for warnings
            ReportForm rf = new ReportForm();
            rf.Title = PWDStringTable.ObsRepTitle;
            rf.Heading = PWDStringTable.ObsRepHeader;

            // Document information
            XmlAttributeCollection values;
            XmlNode node;

            // Comments are ignored on read, so LastChild is the root element. The XML declaration
            // is the first child and cannot be the last.
            values = xmlDoc.LastChild.Attributes;
            m_version = new Version(values.GetNamedItem("version").Value);
            // Files written by a newer document version are refused before anything else is read.
            // m_version already holds the file's version when this returns false.
            if (m_version.CompareTo(m_currentVersion) > 0)
            {
                MessageBox.Show(PWDStringTable.NetDoc_UpdatePWDWarn, PWDStringTable.NetDoc_UpdatePWDWarnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // A missing culture attribute makes node null, and the resulting
            // NullReferenceException falls back to the current culture. An unknown culture name
            // raises CultureNotFoundException, which derives from ArgumentException, and falls
            // back the same way. saveCulture is used to parse every number below, because Save
            // writes numbers in the culture it records.
            node = values.GetNamedItem("culture");
            try
            {
                saveCulture = CultureInfo.GetCultureInfo(node.Value);
            }
            catch (NullReferenceException exc_nre)
            {
                saveCulture = CultureInfo.CurrentCulture;
            }
            catch (ArgumentException exc_ae)
            {
                saveCulture = CultureInfo.CurrentCulture;
            }
            
            // The field is set directly, so DocNameChanged is not raised while loading. name,
            // metric, lightning_protection, outdoor and scale are required: if one is missing,
            // GetNamedItem returns null and reading .Value throws. show_detail_box and icon_size
            // are optional.
            m_name = values.GetNamedItem("name").Value;
            Metric = bool.Parse(values.GetNamedItem("metric").Value);
            try
            {
                ShowDetailBox = bool.Parse(values.GetNamedItem("show_detail_box").Value);
            }
            catch (Exception e)
            {
                ShowDetailBox = true;
            }
            bool lightningProtection = bool.Parse(values.GetNamedItem("lightning_protection").Value);
            // The OutdoorApplication setter also assigns m_lightningProtection, so the saved
            // value is restored after it.
            OutdoorApplication = bool.Parse(values.GetNamedItem("outdoor").Value);
            m_lightningProtection = lightningProtection;
            // The field is set directly, so ScaleToDocChanged is not raised during load.
            m_scaleToDoc = bool.Parse(values.GetNamedItem("scale").Value);

            try
            {
                m_iconSize = values.GetNamedItem("icon_size").Value;
            }
            catch (Exception e)
            {
            }

            List<string> choices = new List<string>();
            // Every child of every NetworkChoices element becomes one "question: answer" string,
            // whatever the child's tag. With no such element, m_choices becomes an empty array.
            foreach (object temp in xmlDoc.GetElementsByTagName("NetworkChoices"))
            {
                foreach (XmlNode n in (temp as XmlNode).ChildNodes)
                {
                    choices.Add(n.InnerText);
                }
            }
            m_choices = choices.ToArray();
            
            // Default items
            node = xmlDoc.SelectSingleNode("descendant::DefaultComponents");
            List<string> defaultsWarns = new List<string>();

            // Radio
            XmlNode node1 = node.SelectSingleNode("child::Radio");
            if (node1 == null)
            {
                throw new XmlException("No default radio is specified in save file!");
            }
            // Parts are matched by their numeric id, read as uint with the saved culture. Radio,
            // LightningProtector, CabledAntenna and ConversionLength are required, and a missing
            // element or an id no longer in the catalog ends the load with XmlException.
            m_defaultRadio = m_radios.GetPart(uint.Parse(node1.Attributes.GetNamedItem("id").Value, saveCulture.NumberFormat)) as Radio;
            if (m_defaultRadio == null)
            {
                throw new XmlException("Stored default radio no longer exists.");
            }
            // Only a default radio from the IHN family in a file older than 4.1.0 triggers the
            // frequency compatibility warning. Loading continues afterwards.
            Version defaultFreqChange = new Version("4.1.0");
            if (m_defaultRadio.Family.Contains("IHN") && m_version.CompareTo(defaultFreqChange) < 0)
            {
                MessageBox.Show(PWDStringTable.NetDoc_FreqCompatWarn, PWDStringTable.NetDoc_FreqCompatWarnCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // A part whose Utility is 0 or less is still used, but it is listed in the
            // obsolescence report shown at the end.
            if (m_defaultRadio.Utility <= 0)
            {
                defaultsWarns.Add(String.Format("{0}: {1}", m_defaultRadio.GetType().Name, m_defaultRadio.PartNumber));
            }
            // Radio information
            XmlNode attribute = node1.Attributes.GetNamedItem("band_setting");
            try
            {
                // A missing band_setting attribute gives a NullReferenceException and a malformed
                // one a FormatException. Both fall back to band 0.
                m_defaultBandSetting = int.Parse(attribute.Value, saveCulture.NumberFormat);
            }
            catch (NullReferenceException exc_nre)
            {
                m_defaultBandSetting = 0;
            }
            catch (FormatException exc_fe)
            {
                m_defaultBandSetting = 0;
            }
            attribute = node1.Attributes.GetNamedItem("power_level");
            try
            {
                // Set directly, without the range check in DefaultRadioPower.
                m_defaultRadioPower = int.Parse(attribute.Value, saveCulture.NumberFormat);
            }
            catch (NullReferenceException exc_nre)
            {
                // Without a usable power_level, the highest power index of the chosen band is
                // used. Example: a band with 4 power levels gives 3.
                m_defaultRadioPower = m_defaultRadio.GetBand(m_defaultBandSetting).powerLevels.Length - 1;
            }
            catch (FormatException exc_fe)
            {
                m_defaultRadioPower = m_defaultRadio.GetBand(m_defaultBandSetting).powerLevels.Length - 1;
            }

            // Lightning Protector
            node1 = node.SelectSingleNode("child::LightningProtector");
            if (node1 == null)
            {
                throw new XmlException("No default lightning protector is specified in save file!");
            }
            m_defaultLP = m_lightningProtectors.GetPart(uint.Parse(node1.Attributes.GetNamedItem("id").Value, saveCulture.NumberFormat)) as LightningProtector;
            if (m_defaultLP == null)
            {
                throw new XmlException("Stored default lightning protector no longer exists.");
            }
            if (m_defaultLP.Utility <= 0)
            {
                defaultsWarns.Add(String.Format("{0}: {1}", m_defaultLP.GetType().Name, m_defaultLP.PartNumber));
            }
            
            // Cabled Antenna
            node1 = node.SelectSingleNode("child::CabledAntenna");
            if (node1 == null)
            {
                throw new XmlException("No default directional antenna is specified in save file!");
            }
            m_defaultCabAntenna = m_antennas.GetPart(uint.Parse(node1.Attributes.GetNamedItem("id").Value, saveCulture.NumberFormat)) as Antenna;
            if (m_defaultCabAntenna == null)
            {
                throw new XmlException("Stored default directional antenna no longer exists.");
            }
            if (m_defaultCabAntenna.Utility <= 0)
            {
                defaultsWarns.Add(String.Format("{0}: {1}", m_defaultCabAntenna.GetType().Name, m_defaultCabAntenna.PartNumber));
            }

            // Direct Antenna
            node1 = node.SelectSingleNode("child::DirectAntenna");
            if (node1 == null)
            {
                throw new XmlException("No default omni antenna is specified in save file!");
            }
            // Save writes "NA" when there is no default direct antenna. In that case the element
            // is skipped and m_defaultDirAntenna keeps whatever value it had before the load.
            if (node1.Attributes.GetNamedItem("id").Value != "NA")
            {
                m_defaultDirAntenna = m_antennas.GetPart(uint.Parse(node1.Attributes.GetNamedItem("id").Value, saveCulture.NumberFormat)) as Antenna;
                if (m_defaultDirAntenna == null)
                {
                    throw new XmlException("Stored default omni antenna no longer exists.");
                }
                if (m_defaultDirAntenna.Utility <= 0)
                {
                    defaultsWarns.Add(String.Format("{0}: {1}", m_defaultDirAntenna.GetType().Name, m_defaultDirAntenna.PartNumber));
                }
            }

            // Conversion cable default
            node1 = node.SelectSingleNode("child::ConversionLength");
            if (node1 == null)
            {
                throw new XmlException("No default conversion cable length is specified in save file!");
            }
            // The value is taken in Cable.DEFAULT_CABLE_UNITS, the unit Save wrote it in.
            m_conversionCableLength = int.Parse(node1.InnerText, saveCulture.NumberFormat);

            // Make the defaults report group if need be
            if (defaultsWarns.Count > 0)
                rf.AddReport(PWDStringTable.ObsRepDfltGrp, defaultsWarns.ToArray());

            XmlNodeList siteNodes = xmlDoc.GetElementsByTagName("Site");
            Dictionary<String, NetworkSite> sites = new Dictionary<string, NetworkSite>();
            // GetElementsByTagName searches at any depth. All sites are loaded before any link,
            // because links find their end sites by name in the sites dictionary.
            foreach (XmlNode currentSite in siteNodes)
            {
                ReportForm.ReportGroup temp;
                NetworkSite tempSite = LoadSite(currentSite, out temp, saveCulture);
                if (temp != null)
                    rf.AddReport(temp);
                tempSite.Picture = tempSite.Radio.Icon;
                AddItem(tempSite);
                // Two saved sites with the same name make Add throw ArgumentException, after the
                // second site has already been added to m_items.
                sites.Add(tempSite.Name, tempSite);
            }

            XmlNodeList linkNodes = xmlDoc.GetElementsByTagName("Link");
            foreach (XmlNode link in linkNodes)
            {
                AddItem(LoadLink(link, sites, saveCulture));
            }
            sites.Clear();
            // A freshly loaded document counts as unmodified. The obsolescence report dialog opens
            // only when at least one group was added.
            SavedPosition = 0;

            if (rf.NumReports() > 0)
            {
                rf.UpdateReports();
                rf.ShowDialog();
            }
            return true;
        }

        /// <summary>
        /// Modifies radio, if the conditions are correct, to conform to the higher Tx power output of previous releases.
        /// </summary>
        public ActiveComponent ResetPowerLevel(ActiveComponent radio)
        {
            Version powerChangeVersion = new Version(2, 0, 8);
            // Applies only to files older than 2.0.8, and only when the document's default radio,
            // not the radio passed in, has exactly this part number. Otherwise the radio is
            // returned untouched.
            if (m_version < powerChangeVersion && m_defaultRadio.PartNumber == "RLX-IHW-A")
            {
                int level = radio.CurrentTransmissionLevel;
                int band = radio.CurrentBandSetting;
                double currentPower = 0;
                double desiredPower = 0;
                // Power in mW for each stored level, with one array per band 0, 1 and 2. Any other
                // band throws. The stored level must be an index from 0 to 3.
                double[] powerLevels = {1, 5, 10, 50.099998474121094};
                double[] powerLevels2 = {1, 5, 10, 39.799999237060547};
                double[] powerLevels3 = {1, 5, 10, 25.100000381469727};
                switch (band)
                {
                    case 0:
                        currentPower = powerLevels[level];
                        break;
                    case 1:
                        currentPower = powerLevels2[level];
                        break;
                    case 2:
                        currentPower = powerLevels3[level];
                        break;
                    default:
                        throw new InvalidOperationException("Band Level not Found.");
                }
                // Picks the first transmission level whose signal change is within 0.1 of the old
                // power expressed in dBm. Example: level 2 in band 0 is 10 mW, which is 10 dBm, so
                // a level between 9.9 and 10.1 is chosen. Without a match the radio keeps its
                // level.
                for (int i = 0; i < radio.NumTransmissionLevels; i++)
                {
                    double lowP = radio.GetTranmitSignalChange(i) - 0.1;
                    double highP = radio.GetTranmitSignalChange(i) + 0.1;
                    // The value does not depend on i; it is the same on every pass.
                    desiredPower = Measurements.ConvertMWToDBM(currentPower);
                    if (desiredPower >= lowP && desiredPower <= highP)
                    {
                        radio.CurrentTransmissionLevel = i;
                        return radio;
                    }
                }
            }
            return radio;
        }
		
        /// <summary>
        /// Reads in and performs validation on the given Xml Node as a NetworkSite for this document.
        /// </summary>
        /// <param name="node">The node to convert to a NetworkSite.</param>
        /// <param name="obsolescenceReport">The report group that will detail obsolescence problems.</param>
        /// <returns>The result of the conversion or null.</returns>
        internal NetworkSite LoadSite(XmlNode node, out ReportForm.ReportGroup obsolescenceReport, CultureInfo docCulture)
        {
            NetworkSite myNode = new NetworkSite();
            string[] temp = myNode.SerializeSite(node, this, docCulture);
            if (temp != null && temp.Length > 0)
                obsolescenceReport = new ReportForm.ReportGroup(PWDStringTable.ObsRepSiteGrp + "\"" + myNode.Name + "\"", temp);
            else
                obsolescenceReport = null;
            return myNode;
        }

        /// <summary>
        /// Reads in and performs validation on the given Xml Node as a NetworkLink for this document.
        /// </summary>
        /// <param name="node">The node to convert to a NetworkLink.</param>
        /// <param name="sites">The dictionary of sites to link from.</param>
        /// <returns>The result of the conversion or null.</returns>
        internal NetworkLink LoadLink(XmlNode node, Dictionary<String, NetworkSite> sites, CultureInfo docCulture)
        {
            return new NetworkLink(node, this, sites, docCulture);
        }
        
        /// <summary>
        /// Serializes this document to the given stream
        /// </summary>
        /// <param name="outStream">The stream to write the document into.</param>
        public void Save(StreamWriter outStream)
        {
            try
            {
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                settings.OmitXmlDeclaration = false;

                XmlWriter output = XmlWriter.Create(outStream, settings);

                output.WriteComment("BelveVik Wireless Designer: Network Document");
                output.WriteComment("Generated: " + DateTime.Now.ToLongTimeString() + ", " + DateTime.Today.ToLongDateString());
                // Document parameters
                output.WriteStartElement("NetworkDocument");
                // The current culture is written because the numbers below are written with the
                // current culture's ToString. Load parses them back with this culture.
                output.WriteAttributeString("culture", CultureInfo.CurrentCulture.Name);
                output.WriteAttributeString("version", m_currentVersion.ToString());
                output.WriteAttributeString("name", m_name);
                output.WriteAttributeString("metric", m_metric.ToString());
                output.WriteAttributeString("show_detail_box", m_showDetailBox.ToString());
                output.WriteAttributeString("lightning_protection", m_lightningProtection.ToString());
                output.WriteAttributeString("outdoor", m_outdoor.ToString());
                output.WriteAttributeString("scale", m_scaleToDoc.ToString());
                output.WriteAttributeString("icon_size", IconSize);
                // Network choices, each as the text of one element, as Load reads them.
                output.WriteStartElement("NetworkChoices");
                foreach (string choice in m_choices)
                {
                    output.WriteElementString("NetworkChoice", choice);
                }
                output.WriteEndElement();
                // Default Components
                output.WriteStartElement("DefaultComponents");
                output.WriteStartElement("Radio");
                output.WriteAttributeString("part_number", m_defaultRadio.PartNumber);
                output.WriteAttributeString("id", m_defaultRadio.ID.ToString());
                output.WriteAttributeString("band_setting", m_defaultBandSetting.ToString());
                output.WriteAttributeString("power_level", m_defaultRadioPower.ToString());
                output.WriteEndElement();
                output.WriteStartElement("LightningProtector");
                output.WriteAttributeString("part_number", m_defaultLP.PartNumber);
                output.WriteAttributeString("id", m_defaultLP.ID.ToString());
                output.WriteEndElement();
                output.WriteStartElement("CabledAntenna");
                output.WriteAttributeString("part_number", m_defaultCabAntenna.PartNumber);
                output.WriteAttributeString("id", m_defaultCabAntenna.ID.ToString());
                output.WriteEndElement();
                output.WriteStartElement("DirectAntenna");
                // The attributes are written as "NA" when there is no default direct antenna. Load
                // checks for exactly that value.
                if (m_defaultDirAntenna != null)
                {
                    output.WriteAttributeString("part_number", m_defaultDirAntenna.PartNumber);
                    output.WriteAttributeString("id", m_defaultDirAntenna.ID.ToString());
                    output.WriteEndElement();
                }
                else
                {
                    output.WriteAttributeString("part_number", "NA");
                    output.WriteAttributeString("id", "NA");
                    output.WriteEndElement();
                }
                output.WriteElementString("ConversionLength", m_conversionCableLength.ToString());
                output.WriteEndElement();

                output.WriteComment("Save item details");
                output.WriteStartElement("Items");
                // Network Items
                foreach (NetworkItem item in m_items)
                {
                    item.Serialize(output);
                }
                output.WriteEndElement();

                output.WriteEndElement();
                output.Flush();
            }
            catch (XmlException ex)
            {
                MessageBox.Show(PWDStringTable.XmlSaveError, PWDStringTable.Save_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SavedPosition = 0;
        }

        /// <summary>
        /// Adds a radio site to the network.
        /// </summary>
        /// <param name="location">The starting location of the site</param>
        /// <param name="scrollOffset">The viewing offset of the canvas control</param>
        /// <returns>The added site or an existing one with the same name</returns>
        internal NetworkSite AddSite(Graphics g, Point location, Size scrollOffset)
        {
            NewSiteDlg nsd;
            NetworkSite ns;

            nsd = new NewSiteDlg();
            nsd.LatituteLongitudeEnabled = m_outdoor;
            nsd.Radios = m_radios;
            nsd.Doc = this;
            nsd.Units = m_unitDetails.unit;
            nsd.RefreshControls("NA", "NA");
            try
            {
                // The dialog opens again after Retry on a duplicate name and after
                // CreateDefaultConnections fails. Cancel on the duplicate prompt, or closing the
                // dialog without OK, returns null.
                while (nsd.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's radio becomes the document default before the name check.
                    // CreateDefaultConnections below builds the hardware from m_defaultRadio, so
                    // this must come before that call. The default keeps the new radio even if the
                    // user then cancels.
                    m_defaultRadio = nsd.Radio;
                    ns = new NetworkSite();
                    bool retry = false;
                    foreach (NetworkItem item in m_items)
                    {
                        if (item is NetworkSite && (item as NetworkSite).Name == nsd.SiteName)
                        {
                            if (MessageBox.Show(PWDStringTable.Doc_NodeExistsMsg, PWDStringTable.Doc_NodeExistsCap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Information) == DialogResult.Retry)
                            {
                                retry = true;
                                break;
                            }
                            else
                                return null;
                        }
                    }
                    if (retry)
                        continue;
                    ns.Name = nsd.SiteName;
                    ns.PhysicalUnit = m_unitDetails;
                    ns.AntennaHeightQuantities = new double[] { double.Parse(nsd.RadioAntennaDistance.Value.ToString(), docCulture.NumberFormat) };
                    // docCulture is built from the current culture. The ToString above and this
                    // Parse therefore agree on the decimal separator.
                    RadioAntennaDistance = double.Parse(nsd.RadioAntennaDistance.Value.ToString((System.IFormatProvider)docCulture));
                    m_resourceImage = DefaultRadio.Icon;
                    ns.Picture = m_resourceImage;
                    ns.NameFont = m_siteFont;
                    // With no size given, UpdateDisplaySize takes its size from the image. It must
                    // run before centering, because Width and Height are read next.
                    ns.UpdateDisplaySize(g);
                    // Using UpdateDisplaySize sets the display width/height to the displayed image's width/height (since we
                    //      aren't specifying a width/height to use) so we can now center the thing
                    location.X -= ns.Width / 2;
                    location.Y -= ns.Height / 2;
                    ns.SetViewPosition(location, scrollOffset);
                    if (nsd.HasLatitudeLongitude)
                        ns.SitePosition = nsd.SiteLocation;
                    if (CreateDefaultConnections(ns, nsd.RadioAntennaDistance.Value))
                    {
                        
                        // The mode is set only after the default hardware exists, because it reads
                        // the type of the first antenna. An antenna type containing "MIMO" gives
                        // MIMO mode, and any other gives INDEPENDENT.
                        if(ns.Radio.Family.Contains("IHN"))
                        {
                            if(((Antenna)ns.GetAntenna(0).Details).Type.Contains("MIMO"))
                            {
                        ns.Mode=NetworkSite.SiteMode.MIMO;
                            }
                            else
                            {
                                ns.Mode=NetworkSite.SiteMode.INDEPENDENT;
                            }
                        }
                        // Radios whose part number contains "IH2N" get a separate 2N mode, read
                        // from the first antenna of the 2N hardware.
                        if(ns.Radio.PartNumber.Contains("IH2N"))
                        {
                            if(((Antenna)ns.GetAntenna2N(0).Details).Type.Contains("MIMO"))
                            {
                        ns.Mode2N=NetworkSite.SiteMode.MIMO;
                            }
                            else
                            {
                                ns.Mode2N=NetworkSite.SiteMode.INDEPENDENT;
                            }
                        }
                        // Adding the site goes through PerformAction, so it enters the undo
                        // history.
                        NewItemAction nia = new NewItemAction(ns, this);
                        PerformAction(nia);
                        return ns;
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(PWDStringTable.ErrorMsg + e.ToString(), PWDStringTable.ErrorCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            return null;
        }

        /// <summary>
        /// Adds a link to the network.
        /// </summary>
		/// <param name="first">First site</param>
		/// <param name="firstCon">First site's connection index</param>
        /// <param name="second">Second site</param>
		/// <param name="secondCon">Second site's connection index</param>
        /// <param name="refresh">The size of the total network changed by adding this link</param>
        /// <returns>The link between the sites or null if none is made</returns>
		internal NetworkLink AddLink(NetworkSite first, int firstCon, NetworkSite second, int secondCon, out Rectangle refresh)
        {
            refresh = Rectangle.Empty;

            NetworkLink link = new NetworkLink(first, second, ShowDetailBox);
            string firstLinkPartNumber = first.Radio.PartNumber.ToString();
            string secondLinkPartNumber = second.Radio.PartNumber.ToString();

            string firstLinkFamily;
            string secondLinkFamily;

            firstLinkFamily = first.Radio.Family.ToString();
            secondLinkFamily = second.Radio.Family.ToString();

            // The rules are substring tests on part numbers and families, so a short code also
            // matches the longer codes that contain it. Example: "IFH24" matches both "IFH24S" and
            // "IFH24E". Most rules come in pairs, with the first site tested one way and the
            // second the other way, so the ordering of the two sites does not matter.
            bool checkLink1Rule = firstLinkPartNumber.Contains("ILX") && secondLinkPartNumber.Contains("ILX");
            bool checkLink2Rule = firstLinkPartNumber.Contains("IESC") && secondLinkPartNumber.Contains("IESC");
            bool checkLink3Rule = firstLinkPartNumber.Contains("ICN") && secondLinkPartNumber.Contains("ICN");
            bool checkLink4Rule = firstLinkFamily.Contains("IHN") && secondLinkFamily.Contains("FH") || firstLinkFamily.Contains("FH") && secondLinkFamily.Contains("IHN");
            bool checkLink5Rule = firstLinkFamily.Contains("IHN") && !firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("ICN") && secondLinkFamily.Contains("RLX_IH") && !secondLinkPartNumber.Contains("IESC");
            bool checkLink6Rule = secondLinkFamily.Contains("IHN") && !secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("ICN") && firstLinkFamily.Contains("RLX_IH") && !firstLinkPartNumber.Contains("IESC");
            bool checkLink7Rule = firstLinkPartNumber.Contains("ILX") && secondLinkPartNumber.Contains("ICN");
            bool checkLink8Rule = firstLinkPartNumber.Contains("ICN") && secondLinkPartNumber.Contains("ILX");
            bool checkLink9Rule = firstLinkPartNumber.Contains("ILX") && secondLinkPartNumber.Contains("IESC");
            bool checkLink10Rule = firstLinkPartNumber.Contains("IESC") && secondLinkPartNumber.Contains("ILX");
            bool checkLink11Rule = firstLinkPartNumber.Contains("IFH9E") && secondLinkPartNumber.Contains("IFH9S");
            bool checkLink12Rule = firstLinkPartNumber.Contains("IFH9S") && secondLinkPartNumber.Contains("IFH9E");
            bool checkLink13Rule = firstLinkPartNumber.Contains("ICN") && secondLinkPartNumber.Contains("IESC");
            bool checkLink14Rule = firstLinkPartNumber.Contains("IESC") && secondLinkPartNumber.Contains("ICN");
            bool checkLink15Rule = firstLinkPartNumber.Contains("IFH24E") && secondLinkPartNumber.Contains("IFH24S");
            bool checkLink16Rule = firstLinkPartNumber.Contains("IFH24S") && secondLinkPartNumber.Contains("IFH24E");
            bool checkLink17Rule = firstLinkPartNumber.Contains("IFH24") && secondLinkFamily.Contains("RLX_IH");
            bool checkLink18Rule = firstLinkFamily.Contains("RLX_IH") && secondLinkPartNumber.Contains("IFH24");
            bool checkLink19Rule = firstLinkPartNumber.Contains("IFH24") && secondLinkPartNumber.Contains("ILX");
            bool checkLink20Rule = firstLinkPartNumber.Contains("ILX") && secondLinkPartNumber.Contains("IFH24");
            // A site in the RLX_FH family may only link to another RLX_FH site.
            bool checkLink21Rule = firstLinkFamily == "RLX_FH" && secondLinkFamily != "RLX_FH";
            bool checkLink22Rule = secondLinkFamily == "RLX_FH" && firstLinkFamily != "RLX_FH";
            bool checkLink23Rule = firstLinkPartNumber.Contains("IFH24S") && !secondLinkPartNumber.Contains("IFH24S");
            bool checkLink24Rule = secondLinkPartNumber.Contains("IFH24S") && !firstLinkPartNumber.Contains("IFH24S");
            bool checkLink25Rule = firstLinkPartNumber.Contains("IFH24E") && !secondLinkPartNumber.Contains("IFH24E");
            bool checkLink26Rule = secondLinkPartNumber.Contains("IFH24E") && !firstLinkPartNumber.Contains("IFH24E");
            bool checkLink27Rule = firstLinkPartNumber.Contains("IFH9S") && !secondLinkPartNumber.Contains("IFH9S");
            bool checkLink28Rule = secondLinkPartNumber.Contains("IFH9S") && !firstLinkPartNumber.Contains("IFH9S");
            bool checkLink29Rule = firstLinkPartNumber.Contains("IFH9E") && !secondLinkPartNumber.Contains("IFH9E");
            bool checkLink30Rule = secondLinkPartNumber.Contains("IFH9E") && !firstLinkPartNumber.Contains("IFH9E");
            bool checkLink31Rule = firstLinkPartNumber.Contains("-IH-") && !secondLinkPartNumber.Contains("-IH-") && !secondLinkPartNumber.Contains("-IHW-") && !secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("-IESC-");
            bool checkLink32Rule = secondLinkPartNumber.Contains("-IH-") && !firstLinkPartNumber.Contains("-IH-") && !firstLinkPartNumber.Contains("-IHW-") && !firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("-IESC-");
            bool checkLink33Rule = firstLinkPartNumber.Contains("-IHW-") && !firstLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IH-") && !secondLinkPartNumber.Contains("-IHW-") && !secondLinkPartNumber.Contains("-IHA-") && !secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("-ICN-") && !secondLinkPartNumber.Contains("ILX34-") && !secondLinkPartNumber.Contains("-IESC-");
            bool checkLink34Rule = secondLinkPartNumber.Contains("-IHW-") && !secondLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IH-") && !firstLinkPartNumber.Contains("-IHW-") && !firstLinkPartNumber.Contains("-IHA-") && !firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("-ICN-") && !firstLinkPartNumber.Contains("ILX34-") && !firstLinkPartNumber.Contains("-IESC-");
            bool checkLink35Rule = firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IH-") && !secondLinkPartNumber.Contains("-IHW-") && !secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("-ICN-") && !secondLinkPartNumber.Contains("ILX34-") && !secondLinkPartNumber.Contains("-IESC-");
            bool checkLink36Rule = secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IH-") && !firstLinkPartNumber.Contains("-IHW-") && !firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("-ICN-") && !firstLinkPartNumber.Contains("ILX34-") && !firstLinkPartNumber.Contains("-IESC-");
            bool checkLink37Rule = firstLinkPartNumber.Contains("-IHA-") && !firstLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IHW-") && secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IHA-") && !secondLinkPartNumber.Contains("-ICN-") && !secondLinkPartNumber.Contains("-IESC-");
            bool checkLink38Rule = secondLinkPartNumber.Contains("-IHA-") && !secondLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IHW-") && firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IHA-") && !firstLinkPartNumber.Contains("-ICN-") && !firstLinkPartNumber.Contains("-IESC-");
            bool checkLink39Rule = firstLinkPartNumber.Contains("-IESC-") && !secondLinkPartNumber.Contains("-IH-") && secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IHW-") && !secondLinkPartNumber.Contains("-IHA-") && !secondLinkPartNumber.Contains("-IHG-") && !(secondLinkFamily == "RLXIB_IHN" && !secondLinkPartNumber.Contains("-ICN-"));
            bool checkLink40Rule = secondLinkPartNumber.Contains("-IESC-") && !firstLinkPartNumber.Contains("-IH-") && firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IHW-") && !firstLinkPartNumber.Contains("-IHA-") && !firstLinkPartNumber.Contains("-IHG-") && !(firstLinkFamily == "RLXIB_IHN" && !firstLinkPartNumber.Contains("-ICN-"));
            bool checkLink41Rule = firstLinkPartNumber.Contains("-IHN") && !firstLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IESC-") && !secondLinkPartNumber.Contains("ILX34-") && !(secondLinkFamily == "RLXIB_IHN");
            bool checkLink42Rule = secondLinkPartNumber.Contains("-IHN") && !secondLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IESC-") && !firstLinkPartNumber.Contains("ILX34-") && !(firstLinkFamily == "RLXIB_IHN");
            bool checkLink43Rule = firstLinkPartNumber.Contains("-ICN-") && !(secondLinkFamily == "RLXIB_IHN" && !secondLinkPartNumber.Contains("-ICN-")) && secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("-IHA-") && !secondLinkPartNumber.Contains("-IHW-");
            bool checkLink44Rule = secondLinkPartNumber.Contains("-ICN-") && !(firstLinkFamily == "RLXIB_IHN" && !firstLinkPartNumber.Contains("-ICN-")) && firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("-IHA-") && !firstLinkPartNumber.Contains("-IHW-");
            bool checkLink45Rule = firstLinkPartNumber.Contains("ILX34") && !(secondLinkFamily == "RLXIB_IHN" && !secondLinkPartNumber.Contains("-ICN-")) && secondLinkPartNumber.Contains("RLX2") && !secondLinkPartNumber.Contains("-IHG-") && !secondLinkPartNumber.Contains("-IHW-");
            bool checkLink46Rule = secondLinkPartNumber.Contains("ILX34") && !(firstLinkFamily == "RLXIB_IHN" && !firstLinkPartNumber.Contains("-ICN-")) && firstLinkPartNumber.Contains("RLX2") && !firstLinkPartNumber.Contains("-IHG-") && !firstLinkPartNumber.Contains("-IHW-");

			// The checks run in order and the first one that matches decides the message. Cellular
			// families are refused before any other rule. A refused link is never added to either
			// site or to the document.
			if(firstLinkFamily == "RLXIC" || firstLinkFamily == "ICX" || secondLinkFamily == "RLXIC" || secondLinkFamily == "ICX")
			{
				MessageBox.Show(PWDStringTable.NoLink_Cellular, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
			}

			if(checkLink1Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX_2_ILX, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink2Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IESC_2_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink3Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ICN_2_ICN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink4Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHN_2_FH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink5Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHN_2_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink6Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHN_2_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink7Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX_2_ICN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink8Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX_2_ICN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink9Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX_2_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink10Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX_2_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink11Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9S_2_IFH9E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink12Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9S_2_IFH9E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink13Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ICN_2_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink14Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ICN_2_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink15Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24S_2_IFH24E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink16Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24S_2_IFH24E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink17Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24x_2_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink18Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24x_2_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink19Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24x_2_ILX, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink20Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24x_2_ILX, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink21Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_FH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink22Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_FH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink23Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24S, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink24Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24S, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink25Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink26Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH24E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink27Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9S, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink28Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9S, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink29Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink30Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IFH9E, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink31Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink32Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IH, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink33Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHW, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink34Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHW, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink35Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHG, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink36Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHG, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink37Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHA, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink38Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHA, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink39Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink40Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IESC, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink41Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink42Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_IHN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink43Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ICN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			if(checkLink44Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ICN, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink45Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX34, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
				
			if(checkLink46Rule == true)
			{
				MessageBox.Show(PWDStringTable.NoLink_ILX34, PWDStringTable.NoLinkCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			
			double desDistance = 0;
			link.PhysicalUnit = m_unitDetails;
            // Refuses any link that would join two sites already connected through Links or
            // Links2N.
            if (IsCycle(first, second))
            {
            	MessageBox.Show(PWDStringTable.Doc_LinkCycle);
            	return null;
            }
            
            // The distance is computed from the coordinates only when both sites have a global
            // position. Otherwise the user enters it, and closing that dialog without OK abandons
            // the link.
            if (first.HasGlobalPosition && second.HasGlobalPosition)
            {
                desDistance = GlobalPosition.GetDistance(m_unitDetails, first.SitePosition, second.SitePosition);
            }
            else
            {
                NewLinkDlg nld = new NewLinkDlg();
                nld.Units = m_unitDetails;
                nld.RadioFamily = link.First.Radio.Family;
                if (nld.ShowDialog() != DialogResult.OK)
                    return null;
                desDistance = nld.Distance;
            }
            link.Distance = new PhysicalValue(desDistance, m_unitDetails);
            link.DataRateIndex = link.DefaultDataRateIndex();
            link.SetToMaxDataRate();
            link.ShowDetailBox = ShowDetailBox;
            // Some user/developer message boxes
            if (first.CountLinks(firstCon) > 0 && !first.HasOmni() && !first.HasSplitter() && !first.IsIHNFamily() && !Properties.Settings.Default.DisableWarnings)
            {
				// CountLinks runs before the sites' AddLink calls below, so it does not count this
				// link. The warning appears from the second link on a connection of a site that
				// has no omni antenna, no splitter and is not in the IHN family, unless warnings
				// are disabled in the settings.
				MessageBox.Show("\"" + first.Name + "\"" + PWDStringTable.Doc_MultipointWarn, PWDStringTable.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (second.CountLinks(secondCon) > 0 && !second.HasOmni() && !second.HasSplitter() && !second.IsIHNFamily() && !Properties.Settings.Default.DisableWarnings)
            {
                MessageBox.Show("\"" + second.Name + "\"" + PWDStringTable.Doc_MultipointWarn, PWDStringTable.Warning, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Make the call to the sites to add our link and get the proper antenna idxs
            first.AddLink(link, second.Name, firstCon);
            // Each site stores the link under the other site's name. That name is what
            // GetAntennaIndex uses below to find the antenna index.
            second.AddLink(link, first.Name, secondCon);
            // Adding the link goes through PerformAction, so it enters the undo history.
            NewItemAction nia = new NewItemAction(link, this);
            PerformAction(nia);

            // Adjust for 2N mode
			firstCon = first.GetAntennaIndex(second.Name);
			secondCon = second.GetAntennaIndex(first.Name);
			// An antenna index above 2 belongs to the 2N hardware. Example: index 3 marks that end
			// as 2N.
			link.IsFirst2N = firstCon > 2;
			link.IsSecond2N = secondCon > 2;
			if (link.IsFirst2N || link.IsSecond2N)
			{
				link.UpdateLinkStatus(firstCon, secondCon);
			}
			else
			{
				// Adjust for a radio with mode settings paired up with a radio that has modes AND links are set to MIMO
				int hasIHNMode = (first.Antennas.Count > 1 && first.Radio.Family.Contains("IHN")) || (first.SplitterComponent != null && first.SplitterComponent.Details != null && first.SplitterComponent.Details.PartNumber != null) ? 1 : 0;
                                int hasIHNMode2 = (second.Antennas.Count > 1 && second.Radio.Family.Contains("IHN")) || (second.SplitterComponent != null && second.SplitterComponent.Details != null && second.SplitterComponent.Details.PartNumber != null) ? 1 : 0;
                                
                                bool isIHN = hasIHNMode != 0;
                                bool isIHN2 = hasIHNMode2 != 0;
				if (!isIHN && !isIHN2)
				{
					// A side counts as having modes when it has more than one antenna and an IHN
					// family radio, or when it has a splitter with a part number. Index 0 is
					// passed for a side without modes.
					link.UpdateLinkStatus(0, 0);
				}
				else if (isIHN && !isIHN2)
				{
					link.UpdateLinkStatus(firstCon, 0);
				}
				else if (!isIHN && isIHN2)
				{
					link.UpdateLinkStatus(0, secondCon);
				}
				else
				{
					link.UpdateLinkStatus(firstCon, secondCon);
				}
			}
			
            // refresh starts as Rectangle.Empty, and Union does not skip an empty rectangle. The
            // result therefore reaches from (0, 0) to the link area's far corner.
            refresh = Rectangle.Union(refresh, link.Area);
            return link;
        }

        internal void AddItem(NetworkItem item)
        {
            int i;
            // Keeps m_items sorted by descending ZOrder. A new item goes after every item whose
            // ZOrder is equal or higher. With LINK_ZORDER 6 above SITE_ZORDER 5, links come first
            // and sites last. Example: in [link, link, site], a new site is appended at index 3
            // and a new link is inserted at index 2. Among equal ZOrders, the newest item comes
            // last.
            for (i = 0; i < m_items.Count && m_items[i].ZOrder >= item.ZOrder; i++)
            { }
            m_items.Insert(i, item);
        }

        internal void InsertItem(NetworkItem item, int pos)
        {
            // A position past the end is clamped, so an index recorded before other items were
            // removed appends instead of throwing. The ZOrder ordering kept by AddItem is not
            // enforced here; ReorderItems restores it.
            m_items.Insert(pos > m_items.Count ? m_items.Count : pos, item);
        }

        internal void ReorderItems()
        {
            // Rebuilds the list by reinserting every item through AddItem, which sorts by
            // descending ZOrder and keeps the existing relative order among equal ZOrders.
            List<NetworkItem> temp = new List<NetworkItem>(m_items);
            m_items.Clear();
            foreach (NetworkItem item in temp)
            {
                AddItem(item);
            }

        }

        /// <summary>
        /// Removes the given item and any items that are dependant on it from the document.
        /// </summary>
        /// <param name="item">The item to remove.</param>
        /// <returns>The list of deleted items and their original positions.</returns>
        internal List<DeletedItem> DeleteItem(NetworkItem item)
        {
            // item.Delete() runs first and returns the dependent items. The item is then removed,
            // and each dependent is deleted recursively.
            List<DeletedItem> delList = new List<DeletedItem>();

            // Store any deleted items
            List<NetworkItem> deps = item.Delete();
            // The index is taken just before each removal. Each recursive result is put at the
            // front of delList, so the list ends up in reverse order of removal. Example: removing
            // item A at 4 and then its dependent B at 2 gives [B@2, A@4]. Inserting these front to
            // back with InsertItem puts B back at 2 and then A at 4, which restores the original
            // indices. If the item is not in m_items, Remove fails and the list stays empty, but
            // Delete() has already run.
            int idx = m_items.IndexOf(item);
            if (m_items.Remove(item))
            {
                delList.Insert(0, new DeletedItem(item, idx));
                // Handle any dependant items
                if (deps != null)
                {
                    foreach (NetworkItem item2 in deps)
                    {
                        delList.InsertRange(0, DeleteItem(item2));
                    }
                }
            }
            return delList;
        }

        /// <summary>
        /// Tests if cycles arise from the addition of a link from the first site to the second
        /// </summary>
        /// <param name="first">The source of the link</param>
        /// <param name="second">The target of the link</param>
        /// <returns>True if the added link makes cycles</returns>
        internal bool IsCycle(NetworkSite first, NetworkSite second)
        {
			// Marking first as visited stops the walk from coming back through the site the new
			// link starts at. The result is true when second can already be reached from first, so
			// the new link would close a loop. AddLink refuses such links, which keeps both the
			// ordinary and the 2N link graphs free of loops.
			first.Visited = true;
			bool retVal = RecursiveTestCycle(first, second);
			
			// The flags are cleared and first marked again, so the 2N walk starts clean.
			ResetTraversal();
			first.Visited = true;
			bool retVal2N = RecursiveTestCycle2N(first, second);

			// Clears Visited on every item, links included, so the next traversal starts clean.
			ResetTraversal();
			return (retVal || retVal2N);
		}

        /// <summary>
        /// Helper function for IsCycle: recursively test for cycles in the link graph presuming
        /// an addition of a link from the first to the second.
        /// </summary>
        /// <param name="current">The current recursed site</param>
        /// <param name="cycleTo">The site that we're cycling to if we find at least two paths between the same sites</param>
        /// <returns>True if we find a cycle</returns>
        private bool RecursiveTestCycle(NetworkSite current, NetworkSite cycleTo)
        {
            // The recursion makes this a depth-first walk. Every site it reaches stays marked
            // until ResetTraversal, so each site is expanded at most once.
            foreach (NetworkLink link in current.Links)
            {
                NetworkSite other = link.Other(current);
                if (!other.Visited)
                {
                    if (other == cycleTo)
                    {
                        return true;
                    }
                    other.Visited = true;
                    if (RecursiveTestCycle(other, cycleTo))
                        return true;
                }
            }
            return false;
        }
        // Traverses the 2N links
        private bool RecursiveTestCycle2N (NetworkSite current, NetworkSite cycleTo)
        {
        	foreach (NetworkLink link in current.Links2N)
            {
                NetworkSite other = link.Other(current);
                if (!other.Visited)
                {
                    if (other == cycleTo)
                    {
                        return true;
                    }
                    other.Visited = true;
                    if (RecursiveTestCycle2N(other, cycleTo))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets the document's traversal flags.
        /// </summary>
        internal void ResetTraversal()
        {
            foreach (NetworkItem item in m_items)
            {
                item.Visited = false;
            }
        }

        internal delegate void SiteOperation(NetworkSite site);
        internal delegate void LinkOperation(NetworkLink link);

        /// <summary>
        /// Traverses the connected sites and links breadth first while performing any operations
        /// sent. Be sure to set all item's visit flags to false.
        /// </summary>
        /// <param name="site">The starting site to search from.</param>
        /// <param name="siteOperation">A SiteOperation to perform or null.</param>
        /// <param name="linkOperation">A LinkOperation to perform or null.</param>
        internal static void TraverseConnection(NetworkSite site, SiteOperation siteOperation, LinkOperation linkOperation)
        {
            if (siteOperation != null)
                siteOperation(site);
            // Callers must clear all Visited flags first, for example with ResetTraversal. The
            // site is marked before its links are followed, and each link is marked before the far
            // site is entered. This way siteOperation runs once per reachable site and
            // linkOperation once per link. The walk recurses depth first.
            site.Visited = true;
            if (site.Links.Count > 0)
            {
                foreach (NetworkLink link in site.Links)
                {
                    if (!link.Visited)
                    {
                        if (linkOperation != null)
                            linkOperation(link);
                        link.Visited = true;
                        NetworkSite other = link.Other(site);
                        if (!other.Visited)
                        {
                            TraverseConnection(other, siteOperation, linkOperation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Traverses the 2N connected sites and links breadth first while performing any operations
        /// sent. Be sure to set all item's visit flags to false.
        /// </summary>
        /// <param name="site">The starting site to search from.</param>
        /// <param name="siteOperation">A SiteOperation to perform or null.</param>
        /// <param name="linkOperation">A LinkOperation to perform or null.</param>
		internal static void TraverseConnection2N(NetworkSite site, SiteOperation siteOperation, LinkOperation linkOperation)
        {
            // Same walk as TraverseConnection, but it follows only Links2N. The Visited flags are
            // the same ones, so the two walks share one reset.
            if (siteOperation != null)
                siteOperation(site);
            site.Visited = true;
            if (site.Links2N.Count > 0)
            {
                foreach (NetworkLink link in site.Links2N)
                {
                    if (!link.Visited)
                    {
                        if (linkOperation != null)
                            linkOperation(link);
                        link.Visited = true;
                        NetworkSite other = link.Other(site);
                        if (!other.Visited)
                        {
                            TraverseConnection2N(other, siteOperation, linkOperation);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructs a system of default components for this point including the point's antenna, and links from the point to the end of the
        /// antenna's extendable cables ending at the point's active component.
        /// </summary>
        /// <param name="site">The site to consider</param>
        /// <param name="extLength">The length of the required extension/conversion cables</param>
        /// <returns>True if the operation was successful, false otherwise</returns>
        public bool CreateDefaultConnections(NetworkSite site, double extLength)
        {
            // "IH2N" does not contain "IHN", so IH2N radios fall through to the second branch. ICN
            // radios use the IHN builder.
            if (m_defaultRadio.PartNumber.Contains("IHN") || m_defaultRadio.PartNumber.Contains("IHN-W") || m_defaultRadio.PartNumber.Contains("ICN"))
            {
                return CreateDefaultIHNConnections(site, extLength);
            }
            else if (m_defaultRadio.PartNumber.Contains("IH2N"))
            {
                return CreateDefaultIH2NConnections(site, extLength);
            }

            Connection retVal;
            Connection firstConnection = new Connection(this);
            firstConnection.LengthUnits = m_unitDetails.unit;
            // Updates stay suspended while the fields are set and are resumed only once they are
            // all in place.
            firstConnection.SuspendUpdates();
            

            // Default radio setup
            ActiveComponent retRadio = new ActiveComponent(m_defaultRadio);
            retRadio.Type = HardwareComponent.RADIO;
            retRadio.CurrentBandSetting = m_defaultBandSetting;
            retRadio.CurrentTransmissionLevel = m_defaultRadioPower;
            retRadio.JoinOutput(0, firstConnection);
            double myFrequency = retRadio.GetFrequencyRange().GetAverageFrequency();

            // Takes the lightning-protected path when protection is on and either the radio is not
            // RLXIC or ICX30-HWC, or extLength is above 0. This path builds the chain radio,
            // conversion cable, protector, extension cable, antenna.
            if (m_lightningProtection && ((!retRadio.Details.PartNumber.Contains("RLXIC") && !retRadio.Details.PartNumber.Contains("ICX30-HWC")) || extLength > 0))
            {
                // Lightning protector setup
                PassiveComponent retLP = new PassiveComponent(m_defaultLP);
                retLP.Type = HardwareComponent.LIGHTNING_PROTECTOR;
                retLP.JoinInput(firstConnection);
                // The conversion cable has the fixed default length and at most one cable. If no
                // valid cable exists, the wizard defaults are unusable and an exception is thrown.
                firstConnection.Length = new PhysicalValue(m_conversionCableLength, Cable.DEFAULT_CABLE_UNITS);
                firstConnection.Type = HardwareComponent.CONVERSION_CABLE;
                firstConnection.DesiredMaxCableCount = 1;
                firstConnection.ResumeUpdates();

                if (!firstConnection.Valid)
                {
                    throw new InvalidOperationException("Invalid defaults selected by wizard! Conversion cable is invalid!");
                }

                // Extension cable
                retVal = new Connection(this);
                // The extension cable from the protector to the antenna carries the full
                // extLength, in document units.
                retVal.SuspendUpdates();
                retVal.Type = HardwareComponent.EXTENSION_CABLE;
                retVal.LengthUnits = m_unitDetails.unit;
                retVal.LengthQuantity = extLength;
                retVal.DesiredMaxCableCount = 1;
                retLP.JoinOutput(0, retVal);
            }
            else
            {
                firstConnection.LengthUnits = m_unitDetails.unit;
                firstConnection.Type = HardwareComponent.EXT_CON_CABLES;
                // RLXIC and ICX30-HWC radios with 5 or less in document units get a zero-length
                // connection. This also sets the document-wide default conversion length to 0,
                // which changes later sites too.
                if ((retRadio.Details.PartNumber.Contains("RLXIC") || retRadio.Details.PartNumber.Contains("ICX30-HWC")) && extLength <= 5)
                {
                    firstConnection.LengthQuantity = 0;
                    firstConnection.Length = new PhysicalValue(0, Cable.DEFAULT_CABLE_UNITS);
                    DefaultConversionLength = new PhysicalValue(0, Cable.DEFAULT_CABLE_UNITS);
                    extLength = 0;
                }
                else if (extLength != 0)
                {
                    // Without a protector, one connection covers both the extension and the
                    // conversion, so the lengths add up and up to two cables are allowed. Example:
                    // an extension of 20 and a conversion length of 3 give 23.
                    firstConnection.LengthQuantity = extLength + DefaultConversionLength.Value;
                    firstConnection.DesiredMaxCableCount = 2;
                }
                else
                {
                    // With no extension, no cable at all is wanted.
                    firstConnection.LengthQuantity = extLength;
                    firstConnection.DesiredMaxCableCount = 0;
                }
                retVal = firstConnection;
                // Only the no-protector path updates the radio's output connection here.
                retRadio.GetOutputConnection(0).Update(2);
            }

            // Antenna setup
            PassiveComponent ant;
            // With no extension, the directional antenna mounts at the radio. With an extension,
            // the cabled antenna is used.
            if (extLength <= 0)
            {
                ant = new PassiveComponent(m_defaultDirAntenna);
            }
            else
            {
                ant = new PassiveComponent(m_defaultCabAntenna);
            }
            ant.Type = HardwareComponent.ANTENNA;
            ant.JoinInput(retVal);
            // Select a cable to match extension with antenna connector
            string extCableType = GetDefaultExtCableType (retVal);
            
            // The cable family is chosen from the connection's length before updates resume, so
            // the first selection already uses that family.
            retVal.ResumeUpdates(extCableType);
            
            if (!retVal.Valid)
            {
            	// A connection left invalid gets Update(2) and, if that fails, Update(1).
            	if (!retVal.Update(2))
        		retVal.Update(1);
            }
            

            // Invalid connection... end this
            if (!retVal.Valid && retVal.LengthQuantity == 0 && retRadio.GetOutputConnector(0).Code != 50)
            {
            	// Returns false only when the connection is invalid, has length 0, and the radio's
            	// first output connector Code is not 50. In every other case the site gets the
            	// hardware. Neither this method nor the IHN and IH2N builders call PerformAction;
            	// AddSite adds the site to the undo history afterwards.
            	if (retVal.LengthQuantity <= 0) MessageBox.Show(PWDStringTable.Doc_BadDistMsg, PWDStringTable.Doc_BadDistCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else MessageBox.Show(PWDStringTable.Doc_LongDist, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return false;
            }
            // The site receives the radio and its chain only after every check has passed.
            site.Hardware = retRadio;
            return true;
        }

        public  String GetDefaultExtCableType(Connection conn)
        {
        	// Compares the length in feet. Example: 30 m is about 98.4 ft and gives LMR_400, while
        	// 31 m is about 101.7 ft and gives LMR_600.
        	if (conn.Length.Get(PhysicalValue.UnitType.EnglishDistance, PhysicalValue.FEET.level) <=  100.0)
            {
        	  return "LMR_400";
            }
        	else
        	  return "LMR_600";
        }
        
        public bool CreateDefaultIHNConnections(NetworkSite site, double extLength)
        {
            Connection retVal;
            
            // Default radio setup
            ActiveComponent retRadio = new ActiveComponent(m_defaultRadio);
            retRadio.Type = HardwareComponent.RADIO;
            retRadio.CurrentBandSetting = m_defaultBandSetting;
            retRadio.CurrentTransmissionLevel = m_defaultRadioPower;

            PassiveComponent ant;
            if (extLength <= 0)
            {
                ant = new PassiveComponent(m_defaultDirAntenna);
            }
            else
            {
                ant = new PassiveComponent(m_defaultCabAntenna);
            }
            ant.Type = HardwareComponent.ANTENNA;
            int antCount;
            // A MIMO antenna gets three input ports and three separate radio-to-antenna chains.
            // Any other antenna gets one port and one chain.
            if (((Antenna)ant.GetDetails()).Type.Contains("MIMO"))
            {
            	ant.InputPorts = new ConnectionPort[3];
            	antCount = 3;
            }
            else
            {
            	ant.InputPorts = new ConnectionPort[1];
            	antCount = 1;
            }
            
            // Chain i joins radio output i to antenna input i. If a chain fails the method returns
            // false at once: the chains already built stay attached to the local objects, and the
            // site gets no hardware.
            for(int i = 0; i < antCount; i++)
            {
	            // Each chain gets its own conversion cable, protector and extension cable.
	            if (m_lightningProtection)
	            {
	                // Conversion cable
	            	Connection firstConnection = new Connection(this);
	                firstConnection.Length = new PhysicalValue(m_conversionCableLength, Cable.DEFAULT_CABLE_UNITS);
	                firstConnection.Type = HardwareComponent.CONVERSION_CABLE;
	                firstConnection.DesiredMaxCableCount = 1;
	                firstConnection.ResumeUpdates();
	                retRadio.JoinOutput(i, firstConnection);
	                
	                // Lightning protector setup
	                PassiveComponent retLP = new PassiveComponent(m_defaultLP);
	                retLP.Type = HardwareComponent.LIGHTNING_PROTECTOR;
	                retLP.JoinInput(firstConnection);
	
	                if (!firstConnection.Valid)
	                {
	                    throw new InvalidOperationException("Invalid defaults selected by wizard! Conversion cable is invalid!");
	                }
	
	                // Extension cable
	                retVal = new Connection(this);
	                retVal.SuspendUpdates();
	                retVal.Type = HardwareComponent.EXTENSION_CABLE;
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.LengthQuantity = extLength;
	                retVal.DesiredMaxCableCount = 1;
	                
	                retLP.JoinOutput(0, retVal);
	                ant.JoinInput(i, retVal);
	            }
	            else
	            {
	                // Conversion cable
	                retVal = new Connection(this);
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.Type = HardwareComponent.EXT_CON_CABLES;
	                // Same rule as the single-radio path: with an extension, the conversion length
	                // is added and up to two cables are allowed. Without one, no cable is wanted.
	                if (extLength != 0)
	                {
	                        retVal.LengthQuantity = extLength + DefaultConversionLength.Value;
	                        retVal.DesiredMaxCableCount = 2;
	                }
	                else
	                {
	                    retVal.LengthQuantity = extLength;
	                    retVal.DesiredMaxCableCount = 0;
	                }
	                retRadio.JoinOutput(i, retVal);
	                ant.JoinInput(i, retVal);
	            }
	
	            // Select a cable to match extension with antenna connector
	            string extCableType = GetDefaultExtCableType (retVal);
	
	            retVal.ResumeUpdates(extCableType);
	
	            // The fallback updates run only when no cables were chosen and there is an
	            // extension.
	            if (retVal.Cables == null && extLength != 0)
	            {
	                if (!retVal.Update(2))
	                    retVal.Update(1);
	            }
	            // For IHNF-W radios with an extension, Update(1) is tried before Update(2), the
	            // reverse of the order used above.
	            if (retRadio.Details.PartNumber.Contains("IHNF-W") && extLength != 0)
	            {
	                if (!retVal.Update(1))
	                    retVal.Update(2);
	            }
	
	            // Invalid connection... end this
	            if (!retVal.Valid && retVal.LengthQuantity == 0 && retRadio.GetOutputConnector(0).Code != 50)
	            {
	            	// Every chain is checked against output connector 0, not connector i.
	            	if (retVal.LengthQuantity <= 0) MessageBox.Show(PWDStringTable.Doc_BadDistMsg, PWDStringTable.Doc_BadDistCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                else MessageBox.Show(PWDStringTable.Doc_LongDist, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                return false;
	            }
            }
            site.Hardware = retRadio;
            return true;
        }
		
		public bool CreateDefaultIH2NConnections(NetworkSite site, double extLength)
        {
        	Connection retVal;
            
            // Default radio setup
            ActiveComponent retRadio = new ActiveComponent(m_defaultRadio);
            // Both radios are built from the same default part, band and power. retRadio becomes
            // Hardware and retRadio2 becomes Hardware2N.
            ActiveComponent retRadio2 = new ActiveComponent(m_defaultRadio);
            retRadio.Type = HardwareComponent.RADIO;
            retRadio2.Type = HardwareComponent.RADIO;
            retRadio.CurrentBandSetting = m_defaultBandSetting;
            retRadio2.CurrentBandSetting = m_defaultBandSetting;
            retRadio.CurrentTransmissionLevel = m_defaultRadioPower;
            retRadio2.CurrentTransmissionLevel = m_defaultRadioPower;

            PassiveComponent ant;
            PassiveComponent ant2;
            if (extLength <= 0)
            {
                ant = new PassiveComponent(m_defaultDirAntenna);
                ant2 = new PassiveComponent(m_defaultDirAntenna);
            }
            else
            {
                ant = new PassiveComponent(m_defaultCabAntenna);
                ant2 = new PassiveComponent(m_defaultCabAntenna);
            }
            ant.Type = HardwareComponent.ANTENNA;
            ant2.Type = HardwareComponent.ANTENNA;
            int antCount;
            int antCount2;
            if (((Antenna)ant.GetDetails()).Type.Contains("MIMO"))
            {
            	ant.InputPorts = new ConnectionPort[3];
            	antCount = 3;
            }
            else
            {
            	ant.InputPorts = new ConnectionPort[1];
            	antCount = 1;
            }
            
            if (((Antenna)ant2.GetDetails()).Type.Contains("MIMO"))
            {
            	ant2.InputPorts = new ConnectionPort[3];
            	antCount2 = 3;
            }
            else
            {
            	ant2.InputPorts = new ConnectionPort[1];
            	antCount2 = 1;
            }
            
            // The first loop builds the chains for retRadio and ant. The second loop repeats this
            // for retRadio2 and ant2.
            for(int i = 0; i < antCount; i++)
            {
	            if (m_lightningProtection)
	            {
	                // Conversion cable
	            	Connection firstConnection = new Connection(this);
	                firstConnection.Length = new PhysicalValue(m_conversionCableLength, Cable.DEFAULT_CABLE_UNITS);
	                firstConnection.Type = HardwareComponent.CONVERSION_CABLE;
	                firstConnection.DesiredMaxCableCount = 1;
	                firstConnection.ResumeUpdates();
	                retRadio.JoinOutput(i, firstConnection);
	                
	                // Lightning protector setup
	                PassiveComponent retLP = new PassiveComponent(m_defaultLP);
	                retLP.Type = HardwareComponent.LIGHTNING_PROTECTOR;
	                retLP.JoinInput(firstConnection);
	
	                if (!firstConnection.Valid)
	                {
	                    throw new InvalidOperationException("Invalid defaults selected by wizard! Conversion cable is invalid!");
	                }
	
	                // Extension cable
	                retVal = new Connection(this);
	                retVal.SuspendUpdates();
	                retVal.Type = HardwareComponent.EXTENSION_CABLE;
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.LengthQuantity = extLength;
	                retVal.DesiredMaxCableCount = 1;
	                
	                retLP.JoinOutput(0, retVal);
	                ant.JoinInput(i, retVal);
	            }
	            else
	            {
	                // Conversion cable
	                retVal = new Connection(this);
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.Type = HardwareComponent.EXT_CON_CABLES;
	                if (extLength != 0)
	                {
	                    // IH2N-W radios use the extension length alone with a single cable. Other
	                    // IH2N radios add the conversion length and allow two cables.
	                    if (retRadio.Details.PartNumber.Contains("IH2N-W"))
	                    {
	                        retVal.LengthQuantity = extLength;
	                        retVal.DesiredMaxCableCount = 1;
	                    }
	                    else
	                    {
	                        retVal.LengthQuantity = extLength + DefaultConversionLength.Value;
	                        retVal.DesiredMaxCableCount = 2;
	                    }
	                }
	                else
	                {
	                    retVal.LengthQuantity = extLength;
	                    retVal.DesiredMaxCableCount = 0;
	                }
	                retRadio.JoinOutput(i, retVal);
	                ant.JoinInput(i, retVal);
	            }
	
	            // Select a cable to match extension with antenna connector
	            string extCableType = GetDefaultExtCableType (retVal);
	
	            retVal.ResumeUpdates(extCableType);
	
	            if (retVal.Cables == null && extLength != 0)
	            {
	            	// IH2N-W radios try Update(1) before Update(2). Other IH2N radios try
	            	// Update(2) first.
	            	if (retRadio.Details.PartNumber.Contains("IH2N-W"))
	            	{
	            		if (!retVal.Update(1))
	                    	retVal.Update(2);
	            	}
	            	else
	            	{
	            		if (!retVal.Update(2))
	                    	retVal.Update(1);
	            	}
	            }
	
	            // Invalid connection... end this
	            if (!retVal.Valid && retVal.LengthQuantity == 0 && retRadio.GetOutputConnector(0).Code != 50)
	            {
	            	if (retVal.LengthQuantity <= 0) MessageBox.Show(PWDStringTable.Doc_BadDistMsg, PWDStringTable.Doc_BadDistCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                else MessageBox.Show(PWDStringTable.Doc_LongDist, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                return false;
	            }
            }
            for(int i = 0; i < antCount2; i++)
            {
	            if (m_lightningProtection)
	            {
	                // Conversion cable
	            	Connection firstConnection = new Connection(this);
	                firstConnection.Length = new PhysicalValue(m_conversionCableLength, Cable.DEFAULT_CABLE_UNITS);
	                firstConnection.Type = HardwareComponent.CONVERSION_CABLE;
	                firstConnection.DesiredMaxCableCount = 1;
	                firstConnection.ResumeUpdates();
	                retRadio2.JoinOutput(i, firstConnection);
	                
	                // Lightning protector setup
	                PassiveComponent retLP = new PassiveComponent(m_defaultLP);
	                retLP.Type = HardwareComponent.LIGHTNING_PROTECTOR;
	                retLP.JoinInput(firstConnection);
	
	                if (!firstConnection.Valid)
	                {
	                    throw new InvalidOperationException("Invalid defaults selected by wizard! 2N Conversion cable is invalid!");
	                }
	
	                // Extension cable
	                retVal = new Connection(this);
	                retVal.SuspendUpdates();
	                retVal.Type = HardwareComponent.EXTENSION_CABLE;
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.LengthQuantity = extLength;
	                retVal.DesiredMaxCableCount = 1;
	                
	                retLP.JoinOutput(0, retVal);
	                ant2.JoinInput(i, retVal);
	            }
	            else
	            {
	                // Conversion cable
	                retVal = new Connection(this);
	                retVal.LengthUnits = m_unitDetails.unit;
	                retVal.Type = HardwareComponent.EXT_CON_CABLES;
	                if (extLength != 0)
	                {
	                    // Both radios come from m_defaultRadio, so checking retRadio's part number
	                    // gives the same answer as checking retRadio2's.
	                    if (retRadio.Details.PartNumber.Contains("IH2N-W"))
	                    {
	                        retVal.LengthQuantity = extLength;
	                        retVal.DesiredMaxCableCount = 1;
	                    }
	                    else
	                    {
	                        retVal.LengthQuantity = extLength + DefaultConversionLength.Value;
	                        retVal.DesiredMaxCableCount = 2;
	                    }
	                }
	                else
	                {
	                    retVal.LengthQuantity = extLength;
	                    retVal.DesiredMaxCableCount = 0;
	                }
	                retRadio2.JoinOutput(i, retVal);
	                ant2.JoinInput(i, retVal);
	            }
	
	            // Select a cable to match extension with antenna connector
	            string extCableType = GetDefaultExtCableType (retVal);
	
	            retVal.ResumeUpdates(extCableType);
	
	            if (retVal.Cables == null && extLength != 0)
	            {
	            	
	            	if (retRadio.Details.PartNumber.Contains("IH2N-W"))
	            	{
	            		if (!retVal.Update(1))
	                    	retVal.Update(2);
	            	}
	            	else
	            	{
	            		if (!retVal.Update(2))
	                    	retVal.Update(1);
	            	}
	
	            }
	
	            // Invalid connection... end this
	            if (!retVal.Valid && retVal.LengthQuantity == 0 && retRadio2.GetOutputConnector(0).Code != 50)
	            {
	            	if (retVal.LengthQuantity <= 0) MessageBox.Show(PWDStringTable.Doc_BadDistMsg, PWDStringTable.Doc_BadDistCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                else MessageBox.Show(PWDStringTable.Doc_LongDist, PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Information);
	                return false;
	            }
            }
            // The site receives both sets of hardware only when all chains of both radios have
            // passed the check.
            site.Hardware = retRadio;
            site.Hardware2N = retRadio2;
            return true;
        }

        /// <summary>
        /// Updates the default parts for the selected radio for the location.
        /// </summary>
        public void UpdateDefaultParts(string radioPartNum)
        {
            foreach (RegionWizard rw in AllRegionWizards)
            {
                // Only the first RegionWizard with a matching part number is used. If none
                // matches, the defaults are left as they were.
                if (rw.PartNumber == radioPartNum)
                {
                    // if applicationEnv  is OUTDOOR, use cabledAntenna and directAntennas
                    // if applicationEnv  is INDOOR  , use IndoorCabled and IndoorDIrect Antennas;
                    DefaultRadio = GetDefaultRadio(radioPartNum);
                    // A part number missing from the catalog turns the matching default into null,
                    // because GetPart's result is cast with "as".
                    DefaultCabledAntenna = GetAntenna(rw.CabledAntenna);
                    DefaultDirectAntenna = GetAntenna(rw.DirectAntenna);
                    // For indoor use, the indoor antennas replace the outdoor ones when the wizard
                    // names an indoor direct antenna.
                    if (!OutdoorApplication && rw.IndoorDirectAntenna != "")
                    {
                        DefaultDirectAntenna = GetAntenna(rw.IndoorDirectAntenna);
                        DefaultCabledAntenna = GetAntenna(rw.IndoorCabledAntenna);
                    }

                    // Now setup all default ANTENNAS
                    DefaultIndoorDirectAntenna = GetAntenna(rw.IndoorDirectAntenna);
                    DefaultIndoorCabledAntenna = GetAntenna(rw.IndoorCabledAntenna);

                    DefaultLightningProtector = GetDefaultLP(rw.LightningProtector);
                    // The wizard's length is given in feet and stored rounded in
                    // Cable.DEFAULT_CABLE_UNITS.
                    DefaultConversionLength = new PhysicalValue(rw.ConvCableLength, PhysicalValue.FEET);

                    // The tests are substring matches, so their order decides which band a part
                    // number gets. Example: a part number containing "IHN-E" and none of the
                    // earlier codes gets band DEFAULT_IHN_E_FREQ, which is 1.
                    if (DefaultRadio.PartNumber.Contains("RLXIB-IHA"))
                    {
                        m_defaultBandSetting = DEFAULT_IHA_FREQ;
                    }
                    else if (DefaultRadio.PartNumber.Contains("IHN-A") ||
                                     DefaultRadio.PartNumber.Contains("IHNF-A") ||
                                     DefaultRadio.PartNumber.Contains("IHN-A") ||
                                     DefaultRadio.PartNumber.Contains("IHN-W-A") ||
                                     DefaultRadio.PartNumber.Contains("ICN-A") ||
                                     DefaultRadio.PartNumber.Contains("IHN-WC-A"))
                    {
                        m_defaultBandSetting = DEFAULT_IHN_FREQ;
                    }
                    else if (DefaultRadio.PartNumber.Contains("IH2N-A") ||
                             DefaultRadio.PartNumber.Contains("IH2N-W-A") ||
                             DefaultRadio.PartNumber.Contains("IH2N-WC-A"))
                    {
                        m_defaultBandSetting = DEFAULT_IH2N_A_FREQ;
                    }
                    else if (   DefaultRadio.PartNumber.Contains("IH2N-E") ||
                                DefaultRadio.PartNumber.Contains("IH2N-W-E"))
                    {
                        m_defaultBandSetting = DEFAULT_IH2N_E_FREQ;
                    }
                    else if (DefaultRadio.PartNumber.Contains("IHN-E") ||
                                     DefaultRadio.PartNumber.Contains("IHNF-E") ||
                                     DefaultRadio.PartNumber.Contains("IHN-W-E") ||
                                     DefaultRadio.PartNumber.Contains("ICN-E"))
                    {
                        m_defaultBandSetting = DEFAULT_IHN_E_FREQ;
                    }
                    else
                    {
                        m_defaultBandSetting = 0;
                    }
                    // Must come after both the radio and the band are set, because the
                    // DefaultRadioPower setter checks the value against that band's power levels.
                    // The highest level is chosen.
                    DefaultRadioPower = DefaultRadio.GetBand(m_defaultBandSetting).powerLevels.Length - 1;
                    return;
                }
            }
        }

        private Cable SelectCable(Connector c1, Connector c2, string type, PhysicalValue length)
        {            
            // Tries every pairing of mates of c1 and mates of c2. The first pairing that yields a
            // cable at the length cutoff wins.
            int desLength = GetDesiredLength(length);
            for (int i = 0; i < c1.NumMatches; i++)
            {
                for (int j = 0; j < c2.NumMatches; j++)
                {
                    Connector mate1 = c1.GetMatch(i);
                    Connector mate2 = c2.GetMatch(j);
                    Part[] retVal;
                    // The pair is passed with the lower connector Code first to match the
                    // catalog's Connector1/Connector2 sort order. A lookup therefore finds the
                    // same cables whichever end is given as c1.
                    if (mate1.Code < mate2.Code)
                        retVal = m_cables.GetParts(m_cConnectorSort, new object[] { mate1, mate2, type });
                    else
                        retVal = m_cables.GetParts(m_cConnectorSort, new object[] { mate2, mate1, type });
                    if (retVal != null)
                    {
                        Part dummy = new Part();
                        dummy.AddProperty("Length", desLength);
                        int idx = retVal.FindCutoff(dummy, true, new CableLengthComparer());
                        if (idx >= 0)
                        {
                            return retVal[idx] as Cable;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets a custom cable matching the given constraints, or null.
        /// </summary>
        /// <param name="connector1">The connector type on the other end as connector2.</param>
        /// <param name="connector2">The connector type on the other end as connector1.</param>
        /// <param name="type">The cable type.</param>
        /// <param name="length">The length of the cable.</param>
        /// <returns>The selected cable or null.</returns>
        public Cable FindCable(Connector connector1, Connector connector2, string type, PhysicalValue length)
        {
            int desLength = GetDesiredLength(length);
            Part[] retVal;
            if (connector1.Code < connector2.Code)
                retVal = m_cables.GetParts(m_cConnectorSort, new object[] { connector1, connector2, type });
            else
                retVal = m_cables.GetParts(m_cConnectorSort, new object[] { connector2, connector1, type });
            if (retVal != null)
            {
                Part dummy = new Part();
                dummy.AddProperty("Length", desLength);
                int idx = retVal.FindCutoff(dummy, true, new CableLengthComparer());
                if (idx >= 0)
                {
                    return retVal[idx] as Cable;
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the cable of the given type attaching to the connectors whose length is
        /// closest to the one given, or null.
        /// </summary>
        /// <param name="connector1">The connector type on the other end as connector2.</param>
        /// <param name="connector2">The connector type on the other end as connector1.</param>
        /// <param name="type">The cable type.</param>
        /// <param name="length">The desired length of the cable.</param>
        /// <returns>The selected cable or null.</returns>
        public Cable MatchCable(Connector connector1, Connector connector2, string type, PhysicalValue length)
        {
            // Unlike the other lookups, this one rounds the length to the nearest unit instead of
            // up.
            int desLength = Convert.ToInt32(Math.Round(PhysicalValue.GetDistance(length.Value, length.UnitDetails, Cable.DEFAULT_CABLE_UNITS)));
            Part[] retVal;
            if (connector1.Code < connector2.Code)
                retVal = m_cables.GetParts(m_cConnectorSort, new object[] { connector1, connector2, type });
            else
                retVal = m_cables.GetParts(m_cConnectorSort, new object[] { connector2, connector1, type });
            if (retVal != null)
            {
                Cable a = (retVal[0] as Cable);
                int difference = Math.Abs(desLength-a.Length);
                
                // Keeps the cable whose length is closest to the desired one. On a tie the earlier
                // cable stays, because the test is strict. Example: for a desired 12 with lengths
                // 10 and 15 it picks 10; with 10 and 14 it also keeps 10.
                for (int i = 1; i < retVal.Length; i++)
                {
                    if (difference == 0) return a;
                    Cable c = (retVal[i] as Cable);
                    int tempDiff = Math.Abs(c.Length - desLength);
                    if(tempDiff < difference) { a = c; difference = tempDiff; }
                }
                return a;
            }
            return null;
        }

        /// <summary>
        /// Returns the available cable types for the given connectors.
        /// </summary>
        public string[] FindTypes(Connector connector1, Connector connector2)
        {
            Part[] parts;
            if (connector1.Code < connector2.Code)
                parts = m_cables.GetParts(m_cConnectorSort, new object[] { connector1, connector2 });
            else
                parts = m_cables.GetParts(m_cConnectorSort, new object[] { connector2, connector1 });
            if (parts != null)
            {
                List<string> types = new List<string>();
                // Relies on the ConnectorSort order Connector1, Connector2, Type, so equal types
                // are adjacent and one pass removes duplicates.
                string curValue = parts[0].GetValue("Type") as string;
                for (int i = 1; i < parts.Length; i++)
                {
                    string tempValue = parts[i].GetValue("Type") as string;
                    if (curValue != tempValue)
                    {
                        types.Add(curValue);
                        curValue = tempValue;
                    }
                }
                types.Add(curValue);
                return types.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Returns the available cable length options for the given connnectors and type.
        /// </summary>
        /// <param name="connector1">The connector type on the other end as connector2.</param>
        /// <param name="connector2">The connector type on the other end as connector1.</param>
        /// <param name="type">The type of cable.</param>
        /// <returns>The list of available lengths.</returns>
        public int[] FindLengths(Connector connector1, Connector connector2, string type)
        {
            Part[] parts;
            if (connector1.Code < connector2.Code)
                parts = m_cables.GetParts(m_cConnectorSort, new object[] { connector1, connector2, type });
            else
                parts = m_cables.GetParts(m_cConnectorSort, new object[] { connector2, connector1, type });
            if (parts != null)
            {
                List<int> lengths = new List<int>();
                // Within one type, ConnectorSort orders by Length, so equal lengths are adjacent.
                // Example: lengths 3, 3, 6 and 10 give [3, 6, 10].
                int curValue = (int)parts[0].GetValue("Length");
                for (int i = 1; i < parts.Length; i++)
                {
                    int tempValue = (int)parts[i].GetValue("Length");
                    if (curValue != tempValue)
                    {
                        lengths.Add(curValue);
                        curValue = tempValue;
                    }
                }
                lengths.Add(curValue);
                return lengths.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Returns all cables that meet the utilty criteria and goes between the two connectors, not considering length.
        /// </summary>
        /// <param name="connector1">The connector type on the other end as connector2.</param>
        /// <param name="connector2">The connector type on the other end as connector1.</param>
        /// <param name="utility">The utility desired.</param>
        /// <returns>The list of corresponding cables.</returns>
        public Cable[] FindCableByUtility(Connector connector1, Connector connector2, int utility)
        {
            Part[] parts;
            if (connector1.Code < connector2.Code)
                parts = m_cables.GetParts(m_cUtilitySort, new object[] { connector1, connector2 });
            else
                parts = m_cables.GetParts(m_cUtilitySort, new object[] { connector2, connector1 });
            return GetGoodUtilityMatches(parts, utility);
        }
        
        /// <summary>
        /// Gets a custom cable matching the constraints, or null.
        /// </summary>
        /// <param name="mate1">A connector mating the radio connector to start at.</param>
        /// <param name="mate2">A connector to terminate at, matching either at the ends of all with the given type.</param>
        /// <param name="utility">The desired utility.</param>
        /// <param name="length">The length of the cable.</param>
        /// <returns>The selected cable or null.</returns>
        public Cable MatchCableByUtility(Connector mate1, Connector mate2, int utility, PhysicalValue length)
        {
            int desLength = GetDesiredLength(length);
            List<Part> cables = new List<Part>();
            // Pools the candidates from every pairing of mates and sorts them by length before
            // picking by the cutoff.
            for (int i = 0; i < mate1.NumMatches; i++)
            {
                for (int j = 0; j < mate2.NumMatches; j++)
                {
                    Connector c1 = mate1.GetMatch(i);
                    Connector c2 = mate2.GetMatch(j);
                    Cable[] c1Matches = FindCableByUtility(c1, c2, utility);
                    if(c1Matches != null)
                        cables.AddRange(c1Matches);
                }
            }
            CableLengthComparer clComp = new CableLengthComparer();
            cables.Sort(clComp);
            
            // Unlike the complex MatchCable, we want this to just ensure that we have cables in pool before we index to it.  We realize
            // that there might not be anything after the index returned; there's an edge case in the UI on exactly this.
            if (cables != null)
            {
	            Part dummy = new Part();
	            dummy.AddProperty("Length", desLength);
	            int idx = cables.ToArray().FindCutoff(dummy, true, new CableLengthComparer());
	            if (idx >= 0)
	            {
		        	if(cables.Count != 0)
		            	return cables[idx] as Cable;
	            }
            }
            return null;
        }

        /// <summary>
        /// Gets all cables compatible by utility with connector mate1 or null.
        /// </summary>
        /// <param name="mate1">The source connector.</param>
        /// <param name="utility">The utility required.</param>
        public Cable[] MatchCables(Connector mate1, int utility)
        {
            List<Part> cables = new List<Part>();
            for (int i = 0; i < mate1.NumMatches; i++)
            {
                Connector c1 = mate1.GetMatch(i);
                Part[] temp;
                // A mate may appear on either end of a catalog cable, so both the Connector1 and
                // the Connector2 sorts are searched.
                temp = m_cables.GetParts(m_cC1UtilitySort, new object[] { c1 });
                Part[] result = GetGoodUtilityMatches(temp, utility);
                temp = result;
                if (temp != null)
                    cables.AddRange(temp);
                temp = m_cables.GetParts(m_cC2UtilitySort, new object[] { c1 });
                result = GetGoodUtilityMatches(temp, utility);
                temp = result;
                if (temp != null)
                    cables.AddRange(temp);
            }
            // The result is sorted by length and is an empty array, not null, when nothing
            // matches.
            cables.Sort(new CableLengthComparer());
            Cable[] retCables = new Cable[cables.Count];
            IEnumerator<Part> enm = cables.GetEnumerator();
            int counter = 0;
            while (enm.MoveNext())
            {
                retCables[counter] = enm.Current as Cable;
                counter++;
            }
            return retCables;
        }
        
        /// <summary>
        /// Gets all cables less than or equal to maxLength compatible by utility with connector
        /// mate1 or null.
        /// </summary>
        /// <param name="mate1">The source connector.</param>
        /// <param name="utility">The utility required.</param>
        /// <param name="maxLength">The maximum length required.</param>
        public Cable[] MatchCables(Connector mate1, int utility, int maxLength)
        {
            List<Part> cables = new List<Part>();
            for (int i = 0; i < mate1.NumMatches; i++)
            {
                Connector c1 = mate1.GetMatch(i);
                Part[] temp;
                temp = m_cables.GetParts(m_cC1UtilitySort, new object[] { c1 });
                Part[] result = GetGoodUtilityMatches(temp, utility);
                temp = result;
                if (temp != null)
                    cables.AddRange(temp);
                temp = m_cables.GetParts(m_cC2UtilitySort, new object[] { c1 });
                result = GetGoodUtilityMatches(temp, utility);
                temp = result;
                if (temp != null)
                    cables.AddRange(temp);
            }
            cables.Sort(new CableLengthComparer());
            // Remove everything greater than the max length passed in
            Dictionary<Cable, int> removed = new Dictionary<Cable, int>();
            // Collects the cables longer than maxLength first and removes them after the loop,
            // because removing from a list while enumerating it throws.
            foreach (Cable c in cables)
            {
                if (c.Length > maxLength)
                {
                    int temp;
                    if (!removed.TryGetValue(c, out temp))
                    {
                        removed.Add(c, c.Length);
                    }
                }
            }
            foreach (Cable rc in removed.Keys)
            {
                cables.Remove(rc);
            }
            Cable[] retCables = new Cable[cables.Count];
            IEnumerator<Part> enm = cables.GetEnumerator();
            int counter = 0;
            while (enm.MoveNext())
            {
                retCables[counter] = enm.Current as Cable;
                counter++;
            }
            return retCables;
        }
        
        /// <summary>
        /// Returns an array of parts that meet the utility criteria of the passed list or null.
        /// </summary>
        /// <param name="parts">The list of parts sorted by utility.</param>
        /// <param name="utility">The minimum utility required.</param>
        private Cable[] GetGoodUtilityMatches(Part[] parts, int utility)
        {
            if (parts != null)
            {
                // Creating a dummy just to search with... inefficient, but binary is still faster than linear for
                // longer lists
                Part dummy = new Part();
                // Searches with utility - 1 to land at or before the first wanted entry. The loop
                // below then skips any entries still below utility. The result is the tail of the
                // list with Utility of at least utility. Example: utilities 1, 2, 2, 3 with
                // utility 2 give the last three.
                dummy.AddProperty("Utility", utility-1);
                int tempIdx = parts.FindCutoff(dummy, true, new PartUtilityComparer());
                if (tempIdx >= 0)
                {
                    for (; tempIdx < parts.Length && parts[tempIdx].Utility < utility; tempIdx++)
                    { }
                    // Returns null rather than an empty array when nothing qualifies.
                    if (parts.Length - tempIdx > 0)
                    {
                        Cable[] retVal = new Cable[parts.Length - tempIdx];
                        Array.Copy(parts, tempIdx, retVal, 0, retVal.Length);
                        return retVal;
                    }
                }
            }
            return null;
        }
        
        private Cable GetCable(Cable[] cables, int curIndex, Cable dummy, PartUtilityComparer uComp, CableLengthComparer lComp)
        {
            // Widens curIndex to the run of entries with the same utility as dummy, [sIndex,
            // eIndex), and then searches only that run by length.
            if (curIndex >= 0)
            {
                int sIndex = curIndex;
                for (; sIndex >= 0 && uComp.Compare(cables[sIndex], dummy) == 0; sIndex--)
                { }
                sIndex++;
                int eIndex = curIndex;
                for (; eIndex < cables.Length && uComp.Compare(cables[eIndex], dummy) == 0; eIndex++)
                { }
                Part[] temp = (cables as Part[]);
                curIndex = temp.FindCutoff(sIndex, eIndex - sIndex, dummy, true, lComp);
                if (curIndex >= 0)
                {
                    return cables[curIndex];
                }
            }
            return null;
        }

        public Cable MatchCableByType(Connector mate1, Connector mate2, int utility, PhysicalValue length, string type)
        {
            int desLength = GetDesiredLength(length);
            List<Part> cables = new List<Part>();
            List<Part> typeCables = new List<Part>();
            for (int i = 0; i < mate1.NumMatches; i++)
            {
                for (int j = 0; j < mate2.NumMatches; j++)
                {
                    Connector c1 = mate1.GetMatch(i);
                    Connector c2 = mate2.GetMatch(j);
                    Cable[] c1Matches = FindCableByUtility(c1, c2, utility);
                    if (c1Matches != null)
                        cables.AddRange(c1Matches);
                }
            }
            Cable tempCable = new Cable ();
            // Keeps only the cables whose Type is exactly the requested string before choosing by
            // length.
            for(int x=0; x<cables.Count;x++)
            {
                if(((Cable)cables[x]).Type == type) typeCables.Add(cables[x]);
            }
            CableLengthComparer clComp = new CableLengthComparer();
            typeCables.Sort(clComp);
            
            // Unlike the complex MatchCable, we want this to just ensure that we have cables in pool before we index to it.  We realize
            // that there might not be anything after the index returned; there's an edge case in the UI on exactly this.
            if (typeCables != null)
            {
	            Part dummy = new Part();
	            dummy.AddProperty("Length", desLength);
	            int idx = typeCables.ToArray().FindCutoff(dummy, true, new CableLengthComparer());
	            if (idx >= 0)
	            {
		        	if(typeCables.Count != 0)
		            	return typeCables[idx] as Cable;
	            }
            }
            return null;
        }
        
        /// <summary>
        /// Gets all the possible mating connectors from the first.
        /// </summary>
        /// <param name="first">The reference against which the other connectors are tested.</param>
        /// <returns>The possible connectors from the first or null.</returns>
        public Connector[] GetConnectorOptions(Connector first)
        {
            List<Connector> cons = new List<Connector>();
            // Collects the connector at the other end of every cable that has first at either end.
            Part[] parts = m_cables.GetParts(m_cC2UtilitySort, new object[] { first });
            ConnectorComparer cComp = new ConnectorComparer();
            if(parts != null)
            {
                foreach (Part p in parts)
                {

                    Cable dummy = p as Cable;
                    // BinarySearch returns the bitwise complement of the insertion point when the
                    // connector is absent. Inserting at ~idx keeps the list sorted and free of
                    // duplicates. Example: -3 means insert at 2.
                    int idx = cons.BinarySearch(dummy.Connector1, cComp);
                    if (idx < 0)
                    {
                        cons.Insert(~idx, dummy.Connector1);
                    }
                }
            }
            parts = m_cables.GetParts(m_cC1UtilitySort, new object[] { first });
            if(parts != null)
            {
                foreach (Part p in parts)
                {
                    Cable dummy = p as Cable;
                    int idx = cons.BinarySearch(dummy.Connector2, cComp);
                    if (idx < 0)
                    {
                        cons.Insert(~idx, dummy.Connector2);
                    }
                }
            }
            return cons.ToArray();
        }

        private int GetDesiredLength(PhysicalValue length)
        {
            // Rounds up, so a cable chosen with this length is never shorter than requested.
            // Example: 2.1 units gives 3.
            return Convert.ToInt32(Math.Ceiling(PhysicalValue.GetDistance(length.Value, length.UnitDetails, Cable.DEFAULT_CABLE_UNITS)));
        }

        /// <summary>
        /// Fetches the types of all antennas, sorted by the antenna type sorting.
        /// </summary>
        /// <returns>The antenna types for the catalog.</returns>
        public string[] GetAntennaTypes()
        {
            Part[] parts = m_antennas.GetParts(m_aTypeSort);
            if (parts.Length > 0)
            {
                StringSortLevel ssl = new StringSortLevel("Type");
                int count = 0;
                Part curPart = parts[0];
                List<string> types = new List<string>();
                types.Add((curPart as Antenna).Type);
                count++;
                for (; count < parts.Length; count++)
                {
                    // The sort places equal types next to each other, so a new type is recorded
                    // only where the comparison changes.
                    if (ssl.Compare(curPart, parts[count]) != 0)
                    {
                        curPart = parts[count];
                        types.Add((curPart as Antenna).Type);
                    }
                }
                return types.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Return all antenna matches against the given type.
        /// </summary>
        /// <param name="type">The type of antenna desired.</param>
        /// <returns>The list of antenna parts returned in antenna sort order.</returns>
        public Part[] SelectAntennasByType(string type)
        {
            
            return m_antennas.GetParts(m_aTypeSort, new object[] { type });
        }

        /// <summary>
        /// Return all splitters.
        /// </summary>
        /// <returns>The list of splitter parts.</returns>
        public Part[] SelectSplitters()
        {
            return m_splitters.GetParts();
        }

        /// <summary>
        /// Gets the list of possible radio types listed sorted by radio type and country.
        /// </summary>
        /// <returns>The list of radio types sorted by radio type and country.</returns>
        public string[] GetRadioTypes()
        {
            // TypeSort orders by Radio_type and then Country, so equal types are adjacent and one
            // pass removes duplicates.
            Part[] parts = m_radios.GetParts(m_rTypeSort);
            if (parts != null)
            {
                List<string> types = new List<string>();
                string curValue = parts[0].GetValue("Radio_type") as string;
                for (int i = 1; i < parts.Length; i++)
                {
                    string tempValue = parts[i].GetValue("Radio_type") as string;
                    if (curValue != tempValue)
                    {
                        types.Add(curValue);
                        curValue = tempValue;
                    }
                }
                types.Add(curValue);
                return types.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Gets the list of possible countries for the given radio type.
        /// </summary>
        /// <param name="type">The radio type.</param>
        /// <returns>The list of possible countries for the given radio type sorted by radio type and country.</returns>
        public string[] GetCountries(string type)
        {
            Part[] parts = m_radios.GetParts(m_rTypeSort, new object[] { type });
            if (parts != null)
            {
                List<string> countries = new List<string>();
                string curValue = parts[0].GetValue("Country") as string;
                for (int i = 1; i < parts.Length; i++)
                {
                    string tempValue = parts[i].GetValue("Country") as string;
                    if (curValue != tempValue)
                    {
                        countries.Add(curValue);
                        curValue = tempValue;
                    }
                }
                countries.Add(curValue);
                return countries.ToArray();
            }
            return null;
        }

        /// <summary>
        /// Gets the radio for the given radio type and country, first found if more than one are available.
        /// </summary>
        /// <param name="type">The radio type.</param>
        /// <param name="country">The radio's country.</param>
        /// <returns>The selected radio or null if no radio is found.</returns>
        public Radio SelectRadio(string type, string country)
        {
            // Returns the first part in TypeSort order when several radios share a type and
            // country.
            Part[] parts = m_radios.GetParts(m_rTypeSort, new object[] { type, country });
            if (parts != null && parts.Length > 0)
            {
                return parts[0] as Radio;
            }
            return null;
        }

        /// <summary>
        /// Returns the bounding rectangle of all network elements.
        /// </summary>
        /// <returns>The bounding rectangle of all network elements.</returns>
        public Rectangle GetContentsSize()
        {
            List<NetworkItem>.Enumerator enm = m_items.GetEnumerator();
            // Returns Rectangle.Empty when there are no items. Otherwise it returns the union of
            // every item's Area.
            Rectangle retVal = Rectangle.Empty;
            if (enm.MoveNext())
            {
                retVal = enm.Current.Area;
                while (enm.MoveNext())
                {
                    retVal = Rectangle.Union(retVal, enm.Current.Area);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Check for any dependents of the site of the given name in the Items list and
        /// requests that the name be changed.
        /// </summary>
        /// <param name="oldName">The previous site name.</param>
        /// <param name="newName">The new site name.</param>
        public void SiteRename(string oldName, string newName)
        {
            foreach (NetworkItem item in m_items)
            {
                // Sites and links are told apart by ZOrder, so this depends on sites keeping
                // SITE_ZORDER and links LINK_ZORDER.
                if (item.ZOrder == NetworkDocument.SITE_ZORDER)
                    (item as NetworkSite).ChangeSiteName(oldName, newName);
                else if (item.ZOrder == NetworkDocument.LINK_ZORDER)
                    (item as NetworkLink).ChangeSiteName(oldName, newName);
            }
        }

        public static string GetRadioIconName(RadioIconSize enumSize, string baseName)
        {

            // Maps an icon name between the size variants by replacing text. Example: "RadioSmall"
            // becomes "RadioSmallest" for the smallest size, and "RadioSmallest" becomes
            // "RadioSmaller" for the smaller size. Replace changes every occurrence in the name.
            if (enumSize == RadioIconSize.RadioIconSmallest)
            {
                if (!baseName.Contains("Smallest"))
                {
                    if (baseName.Contains("Smaller")) baseName = baseName.Replace("Smaller", "Smallest");
                    else baseName = baseName.Replace("Small", "Smallest");
                }
            }
            else if (enumSize == RadioIconSize.RadioIconSmaller)
            {
                if (baseName.Contains("Smallest")) baseName = baseName.Replace("Smallest", "Smaller");
                else if (!baseName.Contains("Smaller")) baseName = baseName.Replace("Small", "Smaller");
            }
            
            // RadioIconSmall, and any name without "Small", comes back unchanged.
            return baseName;
        }
    }
}
