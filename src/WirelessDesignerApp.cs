/*
 * Hosts the main window of a wireless network design tool. At construction it reads saved
 * settings, loads a parts catalogue from XML files in the program folder, and then either opens a
 * file named on the command line or, once shown, offers a start dialog. NewNetwork or Open builds
 * a NetworkDocument, subscribes to its events and calls InitViews, which creates four tab views
 * over it and enables the commands. CloseNetwork undoes all of this, and m_openDoc tells the rest
 * of the code whether a document is live. Printing runs through OnBeginPrint, OnPrintPage and
 * FillPage over the selected view's print images. A background worker checks for a downloaded
 * catalogue, which is swapped in when the form closes.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Xml;
using Microsoft.Win32;
using System.Linq;
using CyteNix.Utilities;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    public class WirelessDesignerApp : Form
    {

        #region Input parameters

        //Items containing sets of radio parts. These tags are for backwards compatibility purposes
        public const string ANTENNA_SET = "Antennas";
        public const string CABLE_SET = "Cables";
        public const string RADIO_SET = "Radios";
        public const string LIGHTNING_SET = "LightningProtectors";
        public const string ACCESSORY_SET = "MiscAccessories";
        public const string SPLITTER_SET = "Splitters";

        /// <summary>
        /// Compared with the catalogue's minimum version in the worker's completion handler through
        /// System.Version, so it must stay two to four dot-separated integers; "4.6.009" parses as
        /// 4.6.9.
        /// </summary>
        public const string PWD_VERSION = "4.6.009";


        #endregion
        #region Secret parameters that control testing configuration, etc

        public const bool LIVE_VERSION = false;


        #endregion
        #region Backwards compatibility variable

        //Decision tree for upgrades.
        public static readonly string DECISION_TREE_LOCATION = Application.StartupPath + "\\DecisionTree.xml";

        /// <summary>
        /// Both decision tree paths are built from the program folder when the type is first
        /// initialised, so they do not follow later changes to the working directory.
        /// </summary>
        public static readonly string DECISION_TREE_SCHEMA_LOC = Application.StartupPath + "\\DecisionTree.xsd";


        #endregion
        #region Help file locations

        /// <summary>
        /// Opened by Help.ShowHelp and Help.ShowHelpIndex from the Help menu handlers and from F1
        /// in ProcessDialogKey.
        /// </summary>
        public static readonly string HELP_LOCATION = Application.StartupPath + "\\BelveVikWirelessDesigner.chm";

        #endregion
        #region String tables for help ID numbers

        //These are used by the CHM to navigate.
        public const string DIAGRAM_HELP = "100101";
        public const string PARTS_LIST_HELP = "100102";
        public const string SITE_DETAILS_HELP = "100103";
        public const string LINK_DETAILS_HELP = "100104";
        public const string ANTENNA_SEL_HELP = "100105";
        public const string CABLE_SEL_HELP = "100106";
        public const string LINK_PROP_HELP = "100107";
        public const string LOCATION_HELP = "100108";
        public const string NEW_LINK_HELP = "100109";
        public const string NEW_SITE_HELP = "100110";
        public const string PRINT_SET_HELP = "100111";
        public const string RADIO_SEL_HELP = "100112";
        public const string SETTINGS_HELP = "100113";
        public const string SITE_PROP_HELP = "100114";
        public const string CUST_COL_HELP = "100201";
        public const string IMAGE_SIZE_HELP = "100202";
        public const string LP_SEL_HELP = "100203";
        public const string NET_NAME_HELP = "100204";

        #endregion



        /// <summary>
        /// Set to true only when the user accepts a downloaded catalogue in the worker's completion
        /// handler. OnClosing reads it after the document has been closed and only then swaps the
        /// catalogue files, so the running session keeps using the catalogue it loaded at startup.
        /// </summary>
        private bool m_updatePartsSelected = false;

        //Actions to perform in the startup dialog.
        private PerformAction[] m_actions;

        //Part set storage.
        private PartSet m_partSet;

        //Document to store the network.
        private NetworkDocument m_doc;

        //Views.
        private NetworkDiagramView m_diagramView;
        /// <summary>
        /// Each view is created by InitViews over the current document and set back to null by
        /// CloseNetwork. Handlers that touch a view depend on the matching buttons being disabled,
        /// on m_openDoc, or on a null check.
        /// </summary>
        private NetworkPartsView m_partsView;
        private NetworkSiteDetailsView m_siteDetailsView;
        private NetworkSitePrintView m_sitePrintView;
        private NetworkLinkDetailsView m_linkDetailsView;

        //Is there an open document?
        private bool m_openDoc;

        //Storage for file name last used.
        private string m_fileName;

        //Selected tool button.
        private ToolStripButton m_selTool;

        //Current tool.
        private ToolType m_curTool;

        //Store master color set.
        private AppColorSet m_applicationColors;

        //Flag for whether or not to fit to the printable area when sent to a printer
        private bool m_fitToPage;

        //Update string files
        private string m_minVersion = "0.0.0";

        //Temps. string for Part update
        private string tempXmlPath = Application.StartupPath + "\\Temp_PartsCollection.xml";
        /// <summary>
        /// The Temp_ pair is what the background worker looks for. ReplaceOldPartsList moves each
        /// Temp_ file over the live file of the same name and keeps the previous live file under
        /// the Backup_ name.
        /// </summary>
        private string tempXsdPath = Application.StartupPath + "\\Temp_PartsCollection.xsd";
        private string xmlPath = Application.StartupPath + "\\PartsCollection.xml";
        private string xsdPath = Application.StartupPath + "\\PartsCollection.xsd";
        private string xmlBackupPath = Application.StartupPath + "\\Backup_PartsCollection.xml";
        private string xsdBackupPath = Application.StartupPath + "\\Backup_PartsCollection.xsd";

        //Connectors from XML.
        private Dictionary<int, Connector> m_connectors = new Dictionary<int, Connector>();
        //Data containing list of wizards
        private List<RegionWizard> m_allRegionWizards = new List<RegionWizard>();
        //Data containing all generic wireless radio types
        private List<WizardRadioType> m_allWizardRadioTypes = new List<WizardRadioType>();
        //Data containing all preset layout types for diagram
        private List<Layout> m_allLayouts = new List<Layout>();

        //Margin for boxes.
        private const int HEADER_OFFSET = 6;

        //Printing
        private bool m_isMetric = true;
        /// <summary>
        /// Copied into every new document in NewNetwork and compared with the document's own flag
        /// in OnChangeSettings.
        /// </summary>
        private bool m_showDetailBox = true;
        /// <summary>
        /// Print scale taken from settings and from the print settings dialog, and assigned to each
        /// print image in FillPage before its area is set.
        /// </summary>
        private double m_scale = 1.0;
        private Font m_printFont = new Font(FontFamily.GenericSansSerif, 12);
        private bool m_printBackground = true;
        /// <summary>
        /// Rectangle.Empty marks a print job whose page layout has not yet been measured.
        /// OnBeginPrint resets both areas, and OnPrintPage does its one-time header, footer and
        /// draw-area layout when it finds the header still empty.
        /// </summary>
        private RectangleF m_headerArea = Rectangle.Empty;
        private RectangleF m_footerArea = Rectangle.Empty;

        //Saved page information.
        private Size m_curPage;
        /// <summary>
        /// One-based number of the page being produced. OnBeginPrint sets it to 1, OnPrintPage
        /// raises it after each page that has a successor, and it is also raised while pages before
        /// the requested FromPage are skipped.
        /// </summary>
        private int m_pageNum;

        //Saved print image info
        private int m_curImage;
        /// <summary>
        /// Filled from the current view's GetPrintImages in OnBeginPrint. m_curImage indexes the
        /// image being printed, and m_newImage is true when the next FillPage call must set up
        /// scale and print area for that image before printing its first tile.
        /// </summary>
        private PrintImage[] m_printImages;
        private bool m_newImage;

        //Print description
        private string m_description;

        //View being printing
        private NetworkView m_curView;

        /// <summary>
        /// Box the logo bitmap is drawn into in the page header. The bitmap is stretched to this
        /// size whatever its own pixel size, and its height of 81 sets the minimum header height.
        /// </summary>
        static readonly Size LOGO_SIZE = new Size(153, 81);
        /// <summary>
        /// Vertical gap left below one print image before the next image is stacked on the same
        /// page.
        /// </summary>
        private const int CONTENT_OFFSET = 12;

        /// <summary>
        /// Margin bounds of the page, moved down or cut short wherever the header or footer does
        /// not fit in the space outside the margins. It is computed on the first printed page and
        /// reused for every later page of the job.
        /// </summary>
        private RectangleF m_drawArea;

        /// <summary>
        /// Filled from the registry in the Load handler. The background worker is started only when
        /// it is true.
        /// </summary>
        private bool m_partUpdatesEnabled = false;

        #region Designer generated code
        /// <summary>
        /// Designer container for components that need disposal. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Private variables are required for the Visual Studio WinForms designer to parse them for the UX.
        private System.Windows.Forms.ToolStrip m_docModeBar;
        private System.Windows.Forms.ToolStripButton m_autoMode;
        private System.Windows.Forms.ToolStripButton m_manualMode;
        private System.Windows.Forms.ToolStrip m_toolbar;
        private System.Windows.Forms.ToolStripButton m_newButton;
        private System.Windows.Forms.ToolStripButton m_openButton;
        private System.Windows.Forms.ToolStripButton m_saveButton;
        private System.Windows.Forms.SaveFileDialog m_exportDialog;
        private System.Windows.Forms.ToolStripButton m_printSettings;
        private System.Windows.Forms.ToolStripButton m_pageLayoutButton;
        private System.Windows.Forms.ToolStripButton m_printButton;
        private System.Windows.Forms.ToolStripButton m_printPreviewButton;
        private System.Windows.Forms.ToolStripButton m_cutButton;
        private System.Windows.Forms.ToolStripButton m_copyButton;
        private System.Windows.Forms.ToolStripButton m_pasteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton m_undoButton;
        private System.Windows.Forms.ToolStripButton m_redoButton;
        private System.Windows.Forms.ToolStrip m_viewSizeBar;
        private System.Windows.Forms.ToolStripButton m_zoomInButton;
        private System.Windows.Forms.ToolStripButton m_zoomOutButton;
        private System.Windows.Forms.ToolStripButton m_fitToScreenButton;
        private System.Windows.Forms.SaveFileDialog m_saveAsDialog;
        private System.Windows.Forms.MenuStrip m_mainMenu;
        private System.Windows.Forms.ToolStripMenuItem m_fileMenu;
        private System.Windows.Forms.ToolStripMenuItem m_newItem;
        private System.Windows.Forms.ToolStripMenuItem m_openItem;
        private System.Windows.Forms.ToolStripMenuItem m_closeItem;
        private System.Windows.Forms.ToolStripMenuItem m_saveItem;
        private System.Windows.Forms.ToolStripMenuItem m_saveAsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem m_exportWizardChoicesItem;
        private System.Windows.Forms.ToolStripMenuItem m_exportDetailsItem;
        private System.Windows.Forms.ToolStripMenuItem m_siteDetailsItem;
        private System.Windows.Forms.ToolStripMenuItem m_linkDetailsItem;
        private System.Windows.Forms.ToolStripMenuItem m_exportPartsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem m_applicationPrintSettingsItem;
        private System.Windows.Forms.ToolStripMenuItem m_pageLayoutItem;
        private System.Windows.Forms.ToolStripMenuItem m_printItem;
        private System.Windows.Forms.ToolStripMenuItem m_printPreviewItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem m_exitItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_undoItem;
        private System.Windows.Forms.ToolStripMenuItem m_redoItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem m_settingsItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;

        private System.Windows.Forms.ToolStripMenuItem m_cutItem;
        private System.Windows.Forms.ToolStripMenuItem m_copyItem;
        private System.Windows.Forms.ToolStripMenuItem m_pasteItem;
        private System.Windows.Forms.ToolStripMenuItem m_viewMenu;
        private System.Windows.Forms.ToolStripMenuItem customizeColorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem m_updateViewSizeItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem standardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_standardToolbarItem;
        private System.Windows.Forms.ToolStripMenuItem m_toolboxToolbarItem;
        private System.Windows.Forms.ToolStripMenuItem m_zoomToolbarItem;
        private System.Windows.Forms.ToolStripMenuItem m_configurationModesToolbarItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStrip m_toolPalette;
        private System.Windows.Forms.ToolStripButton m_pickTool;
        private System.Windows.Forms.ToolStripButton m_siteTool;
        private System.Windows.Forms.ToolStripButton m_linkTool;
        private System.Windows.Forms.GroupBox m_docArea;
        private System.Windows.Forms.TabControl m_views;
        private System.Windows.Forms.TabPage DiagramTab;
        private System.Windows.Forms.TabPage PartsTab;
        private System.Windows.Forms.TabPage SiteDetailsTab;
        private System.Windows.Forms.TabPage LinkDetailsTab;
        private System.Windows.Forms.PageSetupDialog m_pageSetup;
        private System.Windows.Forms.PrintDialog m_printDialog;
        private System.Drawing.Printing.PrintDocument m_printDoc;
        private System.Windows.Forms.PrintPreviewDialog m_printPreviewDialog;
        private System.Windows.Forms.ToolStripContainer m_toolContainer;
        private System.Windows.Forms.ToolStripPanel BottomToolStripPanel;
        private System.Windows.Forms.ToolStripPanel TopToolStripPanel;
        private System.Windows.Forms.ToolStripPanel RightToolStripPanel;
        private System.Windows.Forms.ToolStripPanel LeftToolStripPanel;
        private System.Windows.Forms.ToolStripContentPanel ContentPanel;
        private System.Windows.Forms.OpenFileDialog m_openDialog;
        private BackgroundWorker m_partsCollectionBgWorker;


        #endregion Designer generated code


        /// <summary>Constructor</summary>
        public WirelessDesignerApp(string[] args)
        {
            // InitializeComponent has to run first because LoadConfiguration writes to m_pageSetup
            // and m_printDoc, which it creates. LoadPartSet must run before any document is built,
            // since every NetworkDocument takes the part set, connectors, wizards and layouts it
            // loads.
            InitializeComponent();
            LoadConfiguration();
            LoadPartSet();

            // Setup Performactions.
            m_actions = new PerformAction[3];
            // The order of these entries must match the integer values of the start dialog's
            // action. OnShown casts DialogAction to int and uses it as an index: 0 starts a new
            // network, 1 opens a file and 2 exits.
            m_actions[0] = new PerformAction(NewNetwork);
            m_actions[1] = new PerformAction(OpenNetwork);
            m_actions[2] = new PerformAction(Exit);

            // The site tool starts selected, matching the designer setting where m_siteTool is
            // checked. InitViews later replaces this choice when a document is shown.
            m_selTool = m_siteTool;
            m_curTool = ToolType.SITE;
            // Only the first argument is used, as a file path. A missing file is ignored without a
            // message. A successful open sets m_openDoc, so OnShown skips the start dialog.
            if (args.Length >= 1)
            {
                FileInfo file = new FileInfo(args[0]);
                if (file.Exists)
                {
                    // Open takes m_fileName from the open dialog's FileName, so the path is placed
                    // there before Open is called. Otherwise the title and later saves would not
                    // know the file.
                    m_openDialog.FileName = args[0];
                    Open(file.OpenRead());
                }
            }
            // Set after the command-line open so that later Open dialogs start in the program
            // folder.
            m_openDialog.InitialDirectory = Application.StartupPath;
        }
        /// <summary>
        /// Loads the default app settings, including colors, page setup, print system and unit settings
        /// </summary>
        private void LoadConfiguration()
        {
            //Color settings
            m_applicationColors.diagramBackground = Properties.Settings.Default.BackgroundColor;
            m_applicationColors.detailsBackground = Properties.Settings.Default.DetailsBackground;
            m_applicationColors.detailsSelectedCell = Properties.Settings.Default.DetailsSelectedCell;
            m_applicationColors.detailsDefaultCell = Properties.Settings.Default.DetailsDefaultCell;
            m_applicationColors.detailsAlternateCell = Properties.Settings.Default.DetailsAlternateCell;
            m_applicationColors.partsBackground = Properties.Settings.Default.PartsBackground;
            m_applicationColors.partsSelectedCell = Properties.Settings.Default.PartsSelectedCell;
            m_applicationColors.partsDefaultCell = Properties.Settings.Default.PartsDefaultCell;
            m_applicationColors.partsAlternateCell = Properties.Settings.Default.PartsAlternateCell;
            //Page settings.
            if (Properties.Settings.Default.PageSetup != null)
            {
                // The same saved page settings go to the page setup dialog and to the print
                // document. Page setup, print and preview therefore all start from one paper and
                // margin choice. Both are written back from m_pageSetup in OnClosing.
                m_pageSetup.PageSettings = Properties.Settings.Default.PageSetup;
                m_printDoc.DefaultPageSettings = Properties.Settings.Default.PageSetup;
            }
            // These print options are written back to the same settings in OnClosing and can be
            // changed in between through OnPrintSettings.
            m_scale = Properties.Settings.Default.PrintScale;
            m_printBackground = Properties.Settings.Default.PrintBackground;
            m_printFont = Properties.Settings.Default.HeaderFont;
            m_fitToPage = Properties.Settings.Default.FitToPage;
            //Unit settings
            RegionInfo myReg = new RegionInfo(System.Globalization.CultureInfo.CurrentCulture.Name);
            m_isMetric = Properties.Settings.Default.Metric;
            // When a document exists, its own Metric flag overrides the stored setting. During
            // construction m_doc is still null, so the stored setting is used.
            if (m_doc != null) m_isMetric = m_doc.Metric;
        }


        /// <summary>
        /// Loads the parts collection.
        /// </summary>
        private void LoadPartSet()
        {
            XMLDataCollection data;

            try
            {
                // Both file names are fixed relative to the program folder. PrepareForLoad is
                // called before any loader, and Close after the last one.
                data = new XMLDataCollection(Application.StartupPath + "\\PartsCollection.xml", Application.StartupPath + "\\PartsCollection.xsd");
                data.PrepareForLoad();
                //Load Connectors
                m_connectors = data.LoadConnectors();

                //Create part set.
                m_partSet = new PartSet("RadioParts");
                // Each subset is named with one of the set constants above, so code that looks
                // subsets up by these names depends on the constants staying unchanged.
                m_partSet.AddSubset(data.LoadAntennas(m_connectors, WirelessDesignerApp.ANTENNA_SET));
                m_partSet.AddSubset(data.LoadRadios(m_connectors, WirelessDesignerApp.RADIO_SET));
                m_partSet.AddSubset(data.LoadCables(m_connectors, WirelessDesignerApp.CABLE_SET));
                m_partSet.AddSubset(data.LoadLightningProtectors(m_connectors, WirelessDesignerApp.LIGHTNING_SET));
                m_partSet.AddSubset(data.LoadMiscAccessories(WirelessDesignerApp.ACCESSORY_SET));
                m_partSet.AddSubset(data.LoadSplitters(m_connectors, WirelessDesignerApp.SPLITTER_SET));

                //Loads the data for the "Radio Select" in the "Configure" menu
                this.m_allRegionWizards = data.LoadRegionWizard();
                this.m_allWizardRadioTypes = data.LoadWizardRadioTypes();
                this.m_allLayouts = data.LoadLayouts();

                data.Close();
            }
            catch (UnauthorizedAccessException)
            {
                // Only an access-denied failure is handled here: it shows the run-as-administrator
                // message and closes the form. Any other exception from the catalogue load passes
                // to whoever constructed the form.
                MessageBox.Show(PWDStringTable.WDApp_RunAsAdmin, PWDStringTable.WDApp_RunAsAdminCap, MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>This causes the entry dialog to be displayed.</summary>
        protected override void OnShown(EventArgs e)
        {
            // The base call is made first so the form is already on screen when the modal start
            // dialog appears over it.
            base.OnShown(e);

            // The start dialog is offered only when no document is open, which is the case unless
            // a command-line file was opened in the constructor.
            if (m_openDoc == false)
            {
                StartDialog dialog = new StartDialog();
                // Cancelling the start dialog leaves the application running with no document and
                // all document commands disabled.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //Perform action selected by user.
                    m_actions[(int)dialog.DialogAction].Invoke();
                }
            }
        }

        /// <summary>This creates a new wireless network.</summary>
        private void OnNew(object sender, EventArgs e)
        {
            // Shared by the toolbar button and the menu item. Ctrl+N reaches NewNetwork directly
            // from ProcessDialogKey.
            NewNetwork();
        }

        /// <summary>This creates a new wireless network.</summary>
        protected void NewNetwork()
        {
            //Check if currently active document.
            if (m_openDoc)
            {
                //Close current.
                if (!CloseNetwork()) return;
            }

            //Create new document.
            m_doc = new NetworkDocument(m_allLayouts, m_allWizardRadioTypes, m_allRegionWizards, m_partSet, m_connectors);

            // Display the New Network Wizard.
            NewSiteWizard newSiteWizard = new NewSiteWizard(m_doc);
            // The document is built before the wizard because the wizard works on it. If the
            // wizard is cancelled, m_doc still refers to that unused document, but m_openDoc stays
            // false and no views are built.
            if (newSiteWizard.ShowDialog() == DialogResult.OK)
            {
                //Document is now active.
                m_openDoc = true;

                // All document setup from the wizard happens only after OK, and m_openDoc is set
                // first. InitViews tests m_openDoc to choose the site tool for a new network
                // rather than the pick tool it chooses for an opened file.
                m_doc.Name = newSiteWizard.Params.NetworkName;
                m_doc.Choices = ucSummary.GetChoices(newSiteWizard.Params);
                // Units and the detail-box flag come from application-level state rather than the
                // wizard. The site font and image come from saved settings, though InitViews later
                // replaces the image with the default radio's icon.
                m_doc.Metric = m_isMetric;
                m_doc.ShowDetailBox = m_showDetailBox;
                //Set site appearence defaults.
                m_doc.SiteFont = Properties.Settings.Default.SiteFont;
                m_doc.SiteImage = Properties.Settings.Default.SiteImage;
                //Add listeners.
                m_doc.ModifiedChanged += new NetworkDocument.NotifyView(OnChangeDocModified);
                // These four subscriptions keep the save commands, title, undo and redo commands
                // and document area caption in step with the document. Open makes the same four
                // subscriptions.
                m_doc.UndoListEnabled += new NetworkDocument.SignalView(OnUndoEnabled);
                m_doc.RedoListEnabled += new NetworkDocument.SignalView(OnRedoEnabled);
                m_doc.DocNameChanged += new NetworkDocument.NotifyView(OnDocumentNameChanged);
                //Update outdoor usage.
                m_doc.OutdoorApplication = newSiteWizard.Params.IsOutdoors;
                // Lightning protection was not appropriate for the ICF EN devices
                if (newSiteWizard.Params.RadioType.Contains("RLXIC") || newSiteWizard.Params.RadioType.Contains("ICX30_HWC"))
                {
                    // Radio types whose wizard string contains either marker have lightning
                    // protection forced off even outdoors. Every other type takes it from the
                    // outdoor flag. For example, an outdoor site with a type containing "RLXIC"
                    // ends with protection off, while an outdoor site of any other type ends with
                    // it on.
                    m_doc.LightningProtection = false;
                }
                else
                {
                    //Automatically set lightning protection based on outdoors use.
                    m_doc.LightningProtection = newSiteWizard.Params.IsOutdoors;
                }
                //Update defaults based on New Site wizard parameters.
                m_doc.UpdateDefaultParts(newSiteWizard.Params.RadioPartNumber);

                //Initialize view components.
                InitViews();
                //Create radio for the diagram.
                m_diagramView.CreateSite(new Point(m_diagramView.Width / 2, m_diagramView.Height / 2));
            }
        }


        /// <summary>This loads an existing wireless network.</summary>
        private void OnOpen(object sender, EventArgs e)
        {
            // Shared by the toolbar button and menu item. Ctrl+O reaches OpenNetwork directly.
            OpenNetwork();
        }


        /// <summary>This loads an existing wireless network.</summary>
        protected void OpenNetwork()
        {
            // The file dialog is shown before the current document is closed, so cancelling it
            // leaves that document untouched. Closing afterwards can still prompt to save and can
            // abort the open if the user cancels.
            Stream inputStream = null;

            //Open a load dialog.
            if (m_openDialog.ShowDialog() == DialogResult.OK)
            {
                //Check if currently active file.
                if (m_openDoc)
                {
                    //Close current.
                    if (!CloseNetwork()) return;
                }

                //Open the selected file.
                inputStream = m_openDialog.OpenFile();

                //Attempt to load file.
                Open(inputStream);
            }


        }


        /// <summary>Open a new file.</summary>
        private void Open(Stream inputStream)
        {
            // Used both from the constructor and from OpenNetwork. The stream is closed in the
            // finally block in every case, including failed loads.
            try
            {
                //Create new document.
                m_doc = new NetworkDocument(m_allLayouts, m_allWizardRadioTypes, m_allRegionWizards, m_partSet, m_connectors);

                //Load file into document.
                if (m_doc.Load(new StreamReader(inputStream)))
                {
                    //Set site appearence defaults.
                    m_doc.SiteFont = Properties.Settings.Default.SiteFont;
                    //Add listeners.
                    m_doc.ModifiedChanged += new NetworkDocument.NotifyView(OnChangeDocModified);
                    // The same four document events are subscribed here as in NewNetwork. The site
                    // image is not taken from settings here, and InitViews sets it from the
                    // default radio.
                    m_doc.UndoListEnabled += new NetworkDocument.SignalView(OnUndoEnabled);
                    m_doc.RedoListEnabled += new NetworkDocument.SignalView(OnRedoEnabled);
                    m_doc.DocNameChanged += new NetworkDocument.NotifyView(OnDocumentNameChanged);

                    //Initialize from loaded data.
                    InitViews();

                    // Need to let the diagram know about it's initial scales, not just the document
                    m_diagramView.InitScales();

                    // m_openDoc is set only after InitViews, so InitViews sees it as false for an
                    // opened file and selects the pick tool. UpdateTitle below needs it to be true
                    // to show the file name.
                    m_openDoc = true;

                    // The file name is read from the open dialog. On the command-line path the
                    // constructor placed the argument there before calling Open.
                    m_fileName = m_openDialog.FileName;
                    UpdateTitle();
                    // Icons are reloaded after the views exist, as the last step of a successful
                    // load.
                    m_doc.ReloadAllIcons();
                }
            }
            catch (System.IO.IOException)
            {
                // IO and XML failures get their own fixed messages. Any other exception shows its
                // message text. In all three cases the form stays without the new views.
                MessageBox.Show(this, PWDStringTable.Main_IOLoadFail, PWDStringTable.Load_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.Xml.XmlException)
            {
                MessageBox.Show(this, PWDStringTable.Main_XmlLoadFail, PWDStringTable.Load_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, PWDStringTable.Main_LoadFail + e.Message, PWDStringTable.Load_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closes the stream whether loading succeeded, returned false or threw.
                inputStream?.Close();
            }
        }


        /// <summary>Displays the Save As dialog.</summary>
        private void OnSaveAs(object sender, EventArgs e)
        {
            // Shared by the Save As menu item. The DialogResult that SaveAs returns is not used
            // here.
            SaveAs();
        }


        /// <summary>Save to the last savefile.</summary>
        private void OnSave(object sender, EventArgs e)
        {
            // Shared by the save button and menu item. Ctrl+S calls Save directly when a document
            // is open.
            Save();
        }


        /// <summary>Save to the last savefile.</summary>
        private bool Save()
        {
            // m_fileName is null for a network that has never been saved or loaded. Such a save
            // goes through Save As. The boolean result lets CloseNetwork abandon a close when
            // saving fails or is cancelled.
            if (m_fileName != null) // If it's something that was loaded from a save.
            {
                StreamWriter outFile = null;
                try
                {
                    // The second argument false makes the writer overwrite the existing file
                    // rather than append to it.
                    outFile = new StreamWriter(m_fileName, false);
                    m_doc.Save(outFile);
                }
                catch (System.IO.IOException)
                {
                    MessageBox.Show(this, PWDStringTable.Main_IOSaveFail, PWDStringTable.Save_Failed, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, PWDStringTable.ErrorMsg + e.Message, PWDStringTable.Save_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                finally
                {
                    // The writer is closed on success and on both failure paths.
                    if (outFile != null) outFile.Close();
                }
            }
            else  // we don't have a filename, so use the save dialog
            {
                // Only a cancelled Save As counts as failure. An OK result from the dialog counts
                // as success, and SaveAs itself turns unexpected errors into Cancel.
                return SaveAs() != DialogResult.Cancel;
            }
            return true;
        }

        /// <summary>Save the network.</summary>
        private DialogResult SaveAs()
        {
            // The loop repeats only after an IO failure when the user chooses Retry. Every other
            // outcome leaves it after one pass through the break at the bottom.
            Stream outStream = null;
            DialogResult result = DialogResult.Abort;

            while (true)
            {
                try
                {
                    // A default name of the network name plus ".wdd" is offered only before the
                    // first save. Afterwards the dialog keeps the name last chosen in it.
                    if (m_fileName == null)
                    {
                        m_saveAsDialog.FileName = m_doc.Name + ".wdd";
                    }
                    result = m_saveAsDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The dialog opens the chosen file, and the document writes through a
                        // StreamWriter over it. The stream is closed after the loop rather than
                        // inside it.
                        outStream = m_saveAsDialog.OpenFile();
                        m_doc.Save(new StreamWriter(outStream));
                        // The file name and title are updated only after the document's Save has
                        // returned without an exception, so a failed write keeps the previous
                        // name.
                        m_fileName = m_saveAsDialog.FileName;
                        UpdateTitle();
                    }
                }
                catch (System.IO.IOException)
                {
                    // Retry loops back and shows the Save As dialog again. Cancel leaves the loop
                    // with a Cancel result.
                    if (MessageBox.Show(this, PWDStringTable.Main_IOSaveFail, PWDStringTable.Save_Failed, MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Cancel)
                    {
                        result = DialogResult.Cancel;
                        break;
                    }
                    continue;
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, PWDStringTable.ErrorMsg + e.Message, PWDStringTable.Save_Failed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unexpected errors are reported once and turned into Cancel, so Save and
                    // CloseNetwork treat them like a cancelled save.
                    result = DialogResult.Cancel;
                }
                // Reached after a dialog result of OK or Cancel and after an unexpected error.
                break;
            }

            // Null-conditional close, because a cancelled dialog never opens a stream.
            outStream?.Close();
            return result;
        }


        /// <summary>Close network.</summary>
        private void OnClose(object sender, EventArgs e)
        {
            // The boolean result is ignored here. A cancelled prompt simply leaves the document
            // open.
            CloseNetwork();
        }


        /// <summary>
        /// Returns false, with nothing torn down, when the user cancels the save prompt or chooses
        /// Yes and the save fails. Yes saves first, No discards changes, and an unmodified document
        /// closes without any prompt. After a true return, m_doc, every view and m_fileName are
        /// null and all document commands are disabled.
        /// </summary>
        private bool CloseNetwork()
        {
            if (m_doc != null && m_doc.Modified)
            {
                DialogResult result = MessageBox.Show(this, PWDStringTable.Main_DocModMsg, PWDStringTable.Main_DocModCap, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (result != DialogResult.Cancel)
                {
                    if (result == DialogResult.Yes)
                    {
                        if (!Save())
                            return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Teardown also runs when no document exists. The view fields are checked for null
            // below.
            m_openDoc = false;
            //Remove view elements.
            DiagramTab.Controls.Remove(m_diagramView);
            PartsTab.Controls.Remove(m_partsView);
            // The control in the site details tab is the site print view. The one created in
            // InitViews is removed.
            SiteDetailsTab.Controls.Remove(m_sitePrintView);
            LinkDetailsTab.Controls.Remove(m_linkDetailsView);

            // The document area is refreshed and then hidden so no empty tabs stay on screen.
            m_docArea.Update();
            m_docArea.Visible = false;

            //Cleanup
            if (m_doc != null)
            {
                // The document is closed before the views, which are then closed and dropped one
                // by one.
                m_doc.CloseDocument();
                m_doc = null;
            }
            if (m_diagramView != null)
            {
                m_diagramView.CloseView();
                // The zoom buttons were wired to this particular view instance in InitViews.
                // Removing a newly built delegate works because delegate equality compares target
                // and method, so repeated open and close cycles do not stack handlers.
                m_zoomInButton.Click -= new System.EventHandler(m_diagramView.OnZoomIn);
                m_zoomOutButton.Click -= new System.EventHandler(m_diagramView.OnZoomOut);
                m_fitToScreenButton.Click -= new System.EventHandler(m_diagramView.OnFitToScreen);
                m_diagramView = null;
            }
            if (m_partsView != null)
            {
                m_partsView.CloseView();
                m_partsView = null;
            }
            if (m_sitePrintView != null)
            {
                m_sitePrintView.CloseView();
                m_sitePrintView = null;
            }
            if (m_linkDetailsView != null)
            {
                m_linkDetailsView.CloseView();
                m_linkDetailsView = null;
            }



            //Disable commands.
            m_closeItem.Enabled = false;
            // All document commands are switched off here. InitViews re-enables most of them. Save
            // follows the Modified flag through OnChangeDocModified, undo and redo follow the
            // document's events, and cut, copy and paste follow the views' enable events and
            // OnTabChanged.
            m_saveItem.Enabled = false;
            m_saveAsItem.Enabled = false;
            m_exportWizardChoicesItem.Enabled = false;
            m_exportDetailsItem.Enabled = false;
            m_exportPartsItem.Enabled = false;
            m_applicationPrintSettingsItem.Enabled = false;
            m_pageLayoutItem.Enabled = false;
            m_printItem.Enabled = false;
            m_printPreviewItem.Enabled = false;
            m_cutItem.Enabled = false;
            m_copyItem.Enabled = false;
            m_pasteItem.Enabled = false;
            m_updateViewSizeItem.Enabled = false;
            m_saveButton.Enabled = false;
            m_printSettings.Enabled = false;
            m_printButton.Enabled = false;
            m_pageLayoutButton.Enabled = false;
            m_printPreviewButton.Enabled = false;
            m_cutButton.Enabled = false;
            m_copyButton.Enabled = false;
            m_pasteButton.Enabled = false;
            m_undoButton.Enabled = false;
            m_undoItem.Enabled = false;
            m_redoButton.Enabled = false;
            m_redoItem.Enabled = false;
            m_pickTool.Enabled = false;
            m_siteTool.Enabled = false;
            m_linkTool.Enabled = false;
            m_zoomInButton.Enabled = false;
            m_zoomOutButton.Enabled = false;
            m_fitToScreenButton.Enabled = false;
            m_autoMode.Enabled = false;
            m_manualMode.Enabled = false;
            // Clearing the file name makes the next Save of a later document go through Save As.
            m_fileName = null;

            // With m_openDoc false, the title falls back to the bare product name.
            UpdateTitle();
            return true;
        }

        /// <summary>Close application.</summary>
        private void OnClosing(object sender, FormClosingEventArgs e)
        {
            //Shut down network.
            if (m_openDoc)
            {
                // If the user cancels the save prompt, the form close is cancelled and none of the
                // settings below are written.
                if (!CloseNetwork())
                {
                    e.Cancel = true;
                    return;
                }
            }

            //Check if we have updated the parts list
            if (m_updatePartsSelected)
            {
                // The catalogue files are swapped only after the document is closed, at the end of
                // the session.
                ReplaceOldPartsList();
            }

            //Save configuration.
            Properties.Settings.Default.BackgroundColor = m_applicationColors.diagramBackground;
            Properties.Settings.Default.DetailsBackground = m_applicationColors.detailsBackground;
            Properties.Settings.Default.DetailsSelectedCell = m_applicationColors.detailsSelectedCell;
            Properties.Settings.Default.DetailsDefaultCell = m_applicationColors.detailsDefaultCell;
            Properties.Settings.Default.DetailsAlternateCell = m_applicationColors.detailsAlternateCell;
            Properties.Settings.Default.PartsBackground = m_applicationColors.partsBackground;
            Properties.Settings.Default.PartsSelectedCell = m_applicationColors.partsSelectedCell;
            Properties.Settings.Default.PartsDefaultCell = m_applicationColors.partsDefaultCell;
            Properties.Settings.Default.PartsAlternateCell = m_applicationColors.partsAlternateCell;
            //Page setup
            // Mono leaves the duplex mode unset (0), which the settings' XML writer refuses.
            if (m_pageSetup.PageSettings.PrinterSettings.Duplex == 0) m_pageSetup.PageSettings.PrinterSettings.Duplex = Duplex.Default;
            // Page settings come from the page setup dialog. The page layout command edits them
            // through the print document that the dialog is bound to.
            Properties.Settings.Default.PageSetup = m_pageSetup.PageSettings;
            Properties.Settings.Default.PrintBackground = m_printBackground;
            Properties.Settings.Default.PrintScale = m_scale;
            Properties.Settings.Default.HeaderFont = m_printFont;
            Properties.Settings.Default.FitToPage = m_fitToPage;
            //Unit settings
            Properties.Settings.Default.Metric = m_isMetric;
            // Nothing is persisted until this Save call. A crash before closing loses changes made
            // during the session.
            Properties.Settings.Default.Save();
        }

        /// <summary>Exit Application.</summary>
        private void OnExit(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>Exit Application.</summary>
        protected void Exit()
        {
            // Close raises FormClosing, so exiting goes through OnClosing and its save prompt and
            // settings write.
            this.Close();
        }



        /// <summary>Displays print dialog.</summary>
        private void OnPrint(object sender, EventArgs e)
        {
            // The print document's controller is saved before the dialog and restored after it, so
            // a controller the dialog leaves behind does not affect later prints or previews.
            PrintController controller = m_printDoc.PrintController;
            if (m_printDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Print raises BeginPrint once, PrintPage until HasMorePages is false, and then
                // EndPrint. These are handled by OnBeginPrint, OnPrintPage and OnEndPrint.
                m_printDoc.Print();
            }
            // Mono's print and preview dialogs leave their own controller on the document.
            m_printDoc.PrintController = controller;
        }


        /// <summary>Prepare for printing.</summary>
        private void OnBeginPrint(object sender, PrintEventArgs e)
        {
            //Get with tab is selected so we know what we are printing.
            switch (m_views.SelectedTab.Name)
            {
                //Parts list.
                case "PartsTab":
                    // The tab names are the Name values set in InitializeComponent. Renaming a tab
                    // there would send it to the default diagram branch.
                    m_curView = m_partsView;
                    m_description = PWDStringTable.PrtLstVw_Desc;
                    break;
                //Site details.
                case "SiteDetailsTab":
                    m_curView = m_sitePrintView;
                    m_description = PWDStringTable.SiteDtlVw_Desc;
                    break;
                //Link details.
                case "LinkDetailsTab":
                    m_curView = m_linkDetailsView;
                    m_description = PWDStringTable.LnkDtlVw_Desc;
                    break;
                //Default to Diagram
                default:
                    m_curView = m_diagramView;
                    m_description = PWDStringTable.DgrmVw_Desc;
                    break;
            }
            //View prepares for print.
            m_curView.PrepareForPrint(Color.White);
            // The background option decides whether the view's print images include its
            // background.
            m_printImages = m_curView.GetPrintImages(m_printBackground);

            //Tracking page in progress.
            m_curImage = 0;
            // With m_newImage true, the first FillPage call sets up scale and area for image 0
            // before printing its first tile.
            m_newImage = true;

            //PrintImage will fit on page if asked, regardless of printer asking for correct pages or not
            if (m_fitToPage)
            {
                //Start by  set fitOnPage for each PrintImage in m_printImages
                foreach (PrintImage image in m_printImages)
                {
                    // With fit to page set, every image is told to fit on one page. FillPage still
                    // checks NumPages when stacking an image below another.
                    image.FitOnPage = true;
                }
            }

            //Track page.
            m_pageNum = 1;
            // Resetting these areas makes the first PrintPage of this job measure the header and
            // footer again, so changes to paper, font or network name since the last job take
            // effect.
            m_headerArea = Rectangle.Empty;
            m_footerArea = Rectangle.Empty;
            m_drawArea = RectangleF.Empty;
        }

        /// <summary>Deal with printing.</summary>
        private void OnPrintPage(object sender, PrintPageEventArgs e)
        {
            // Set when the user chose a page range in the print dialog, which allows some-pages
            // selection.
            bool printRange = m_printDoc.PrinterSettings.PrintRange == PrintRange.SomePages;

            //Check if out of image to print.
            if (m_curImage >= m_printImages.Length)
            {
                e.HasMorePages = false;
                return;
            }

            RectangleF logoRect;
            RectangleF nameRect;
            RectangleF appRect;
            RectangleF descRect;
            RectangleF pageRect;

            // The one-time layout for the job: measure header and footer, work out the draw area,
            // and skip pages before FromPage.
            if (m_headerArea == Rectangle.Empty)
            {
                //Find space for header and footer.
                m_headerArea = MeasureHeader(e.Graphics, e.MarginBounds, out logoRect, out nameRect);
                // On this first pass the footer is measured with FromPage as its page number.
                m_footerArea = MeasureFooter(e.Graphics, e.MarginBounds, out appRect, out descRect, out pageRect, m_printDoc.PrinterSettings.FromPage);

                //Area left to draw.
                m_drawArea = e.MarginBounds;

                //Offset to left of header and footer.
                RectangleF bounds = e.PageSettings.PrintableArea;
                // Mono reports no printable area; the whole page is then taken as printable.
                if (bounds.IsEmpty) bounds = e.PageBounds;
                // Shrinks the printable area to leave a border. For a printable area of (0, 0,
                // 800, 1000), Offset gives (-6, -6) and Inflate(-12, -12) gives (6, 6, 776, 976).
                bounds.Offset(-6, -6);
                bounds.Inflate(-12, -12);

                //Center of page.
                int center = (e.PageBounds.Left + e.PageBounds.Right) / 2;
                // Header and footer are centred on the physical page, then moved right if they
                // would begin left of the usable bounds.
                m_headerArea.X = center - m_headerArea.Width / 2;
                m_footerArea.X = center - m_footerArea.Width / 2;

                if (m_headerArea.X < bounds.X) m_headerArea.X = bounds.X;
                if (m_footerArea.X < bounds.X) m_footerArea.X = bounds.X;

                //Allocate bands for header.
                float diff = m_drawArea.Top - bounds.Top;
                // diff is the space between the usable top and the top margin. With the margin at
                // 100 and bounds top at 6, diff is 94. A header of height 93 (logo 81 plus 6 above
                // and below) fits and sits at Y 7. A header of height 110 is placed at Y 6, and
                // the draw area moves down and shrinks by 16.
                if (m_headerArea.Height < diff)
                {
                    m_headerArea.Y = m_drawArea.Top - m_headerArea.Height;
                }
                else
                {
                    m_headerArea.Y = bounds.Top;
                    m_drawArea.Y += m_headerArea.Height - diff;
                    m_drawArea.Height -= m_headerArea.Height - diff;
                }

                //Allocate bands for footer
                diff = bounds.Bottom - m_drawArea.Bottom;
                // Mirrors the header logic at the bottom. A footer that fits goes just below the
                // draw area. Otherwise it is pinned to the usable bottom and the draw area is
                // shortened by the overlap.
                if (m_footerArea.Height < diff)
                {
                    m_footerArea.Y = m_drawArea.Bottom;
                }
                else
                {
                    m_footerArea.Y = bounds.Bottom - m_footerArea.Height;
                    m_drawArea.Height -= m_footerArea.Height - diff;
                }

                // Pages before FromPage are laid out without drawing. FillPage(null) advances the
                // image and tile state exactly as printing would, so the first page actually
                // printed starts where that page would start.
                if (printRange)
                {
                    while (m_pageNum < m_printDoc.PrinterSettings.FromPage)
                    {
                        FillPage(null);
                        if (m_curImage < m_printImages.Length)
                        {
                            m_pageNum++;
                        }
                        else
                        {
                            // The range starts after the last page that exists: a message is shown
                            // and the job ends with no pages.
                            MessageBox.Show(this, PWDStringTable.Main_InvldPgRnge);
                            e.HasMorePages = false;
                            return;
                        }
                    }
                }
            }
            else
            {
                //Just measure the spaces for the footer and header.
                MeasureHeader(e.Graphics, e.MarginBounds, out logoRect, out nameRect);
                MeasureFooter(e.Graphics, e.MarginBounds, out appRect, out descRect, out pageRect, m_pageNum);
            }

            //Print header.
            PrintHeader(e.Graphics, m_headerArea, logoRect, nameRect);

            //Print footer.
            PrintFooter(e.Graphics, m_footerArea, appRect, descRect, pageRect);

            //Print what will fit on the page.
            FillPage(e.Graphics);

            //Check if printing is done.
            if (m_curImage >= m_printImages.Length || (printRange && m_pageNum >= m_printDoc.PrinterSettings.ToPage))
            {
                e.HasMorePages = false;
            }
            else
            {
                // The page number is raised here, after the page is printed, so the next PrintPage
                // event draws the right number in its footer.
                e.HasMorePages = true;
                m_pageNum++;
            }
        }


        /// <summary>Find location of header.</summary>
        private RectangleF MeasureHeader(Graphics g, Rectangle margins, out RectangleF logoPlace, out RectangleF namePlace)
        {
            //Header
            RectangleF headerArea = margins;
            // The logo and name rectangles are relative to the header's top-left corner.
            // PrintHeader moves them onto the page.
            logoPlace = new RectangleF();
            namePlace = new RectangleF();

            //Measure logo area
            logoPlace.Size = LOGO_SIZE;
            //Measure name area.
            namePlace.Size = g.MeasureString(m_doc.Name, m_printFont);

            //Figure location.
            float center = headerArea.Width / 2.0f;
            // The name position ends up right-aligned by the assignment below. Its bottom lines up
            // with the logo's bottom, so a name 19 high gets Y 62 under a logo 81 high.
            namePlace.X = center - namePlace.Width / 2.0f;

            //Logo at left of box.
            logoPlace.X = 0.0f;
            logoPlace.Y = 0.0f;
            namePlace.X = headerArea.Width - namePlace.Width;
            namePlace.Y = logoPlace.Height - namePlace.Height;

            //Size for header.
            headerArea.Width = Math.Max(headerArea.Width, logoPlace.Width + HEADER_OFFSET + namePlace.Width);
            headerArea.Height = Math.Max(logoPlace.Height, namePlace.Height);
            // Inflate adds 6 above and 6 below. A header whose tallest item is the logo is
            // therefore 93 high.
            headerArea.Inflate(0.0f, HEADER_OFFSET);

            return headerArea;
        }


        /// <summary>Find location of footer.</summary>
        private RectangleF MeasureFooter(Graphics g, Rectangle margins, out RectangleF appPlace, out RectangleF descPlace, out RectangleF pagePlace, int pageNumber)
        {
            //Footer
            RectangleF footerArea = margins;
            // Three footer items share one row at Y 6: the application name at the left, the
            // description centred, and the page text at the right.
            appPlace = new RectangleF();
            descPlace = new RectangleF();
            pagePlace = new RectangleF();

            //Measure items.
            appPlace.Size = g.MeasureString(Application.ProductName, m_printFont);
            descPlace.Size = g.MeasureString(m_description, m_printFont);
            pagePlace.Size = g.MeasureString(PWDStringTable.Page + pageNumber.ToString(), m_printFont);

            //Figure location.
            appPlace.X = 0.0f;
            appPlace.Y = HEADER_OFFSET;

            float center = footerArea.Width / 2.0f;
            // The description is centred unless that would overlap the application name. With a
            // footer 700 wide, app text 120, description 200 and page text 60, the description
            // goes at max(250, 126) = 250 and the page text at max(640, 456) = 640.
            descPlace.X = Math.Max(center - descPlace.Width / 2.0f, appPlace.Right + HEADER_OFFSET);
            descPlace.Y = HEADER_OFFSET;
            pagePlace.X = Math.Max(footerArea.Width - pagePlace.Width, descPlace.Right + HEADER_OFFSET);
            pagePlace.Y = HEADER_OFFSET;
            //allocate Footer area
            footerArea.Width = Math.Max(footerArea.Width, pagePlace.Right);
            footerArea.Height = Math.Max(Math.Max(appPlace.Bottom, descPlace.Bottom), pagePlace.Bottom);

            return footerArea;
        }


        /// <summary>Prints header.</summary>
        private void PrintHeader(Graphics g, RectangleF headerArea, RectangleF logoArea, RectangleF nameArea)
        {
            // Converts the header-relative rectangles to page coordinates before drawing.
            logoArea.Offset(headerArea.Location);
            nameArea.Offset(headerArea.Location);

            //Draw logo.
            g.DrawImage(Properties.Resources.Logo, logoArea, new Rectangle(new Point(0, 0), Properties.Resources.Logo.Size), GraphicsUnit.Pixel);
            //Draw name
            g.DrawString(m_doc.Name, m_printFont, Brushes.Black, nameArea.Location);
        }


        /// <summary>Prints a footer.</summary>
        private void PrintFooter(Graphics g, RectangleF footerArea, RectangleF appArea, RectangleF descArea, RectangleF pageArea)
        {
            // Like PrintHeader, moves each item into page coordinates. The page text drawn here
            // uses m_pageNum.
            appArea.Offset(footerArea.Location);
            descArea.Offset(footerArea.Location);
            pageArea.Offset(footerArea.Location);
            //Draw app name.
            g.DrawString(Application.ProductName, m_printFont, Brushes.Black, appArea.Location);
            g.DrawString(m_description, m_printFont, Brushes.Black, descArea.Location);
            g.DrawString(PWDStringTable.Page + m_pageNum.ToString(), m_printFont, Brushes.Black, pageArea.Location);
        }


        /// <summary>Fill remaining area of page.</summary>
        private void FillPage(Graphics g)
        {
            // next is true while a finished image leaves room to start the following image lower
            // on the same page. Otherwise FillPage prints a single tile and returns.
            bool next = false;
            // printArea starts as the whole draw area and shrinks from the top as images are
            // stacked down the page.
            RectangleF printArea = m_drawArea;
            do
            {
                RectangleF usedArea;

                // Set-up for an image that has not printed any tile yet: apply the print scale,
                // assign its area, and restart its tile position at column 1, row 1.
                if (m_newImage)
                {
                    m_printImages[m_curImage].Scale = m_scale;
                    if (next)
                    {
                        // For an image stacked below another, the remaining area is assigned with
                        // FitOnPage turned off for the assignment and then restored.
                        bool fitOrig = m_printImages[m_curImage].FitOnPage;
                        m_printImages[m_curImage].FitOnPage = false;
                        m_printImages[m_curImage].PrintArea = printArea;
                        m_printImages[m_curImage].FitOnPage = fitOrig;
                        //can't use new size of print image if image is scaled to fit.
                        if (m_printImages[m_curImage].NumPages != 1)
                        {
                            return;
                        }
                    }
                    else
                    {
                        m_printImages[m_curImage].PrintArea = m_drawArea;
                    }

                    // m_curPage is the one-based column and row of the tile of the current image
                    // that is printed next.
                    m_curPage = new Size(1, 1);
                    m_newImage = false;
                }

                if (g != null)
                {
                    // Print draws one tile and returns the area it used. That height decides where
                    // a following image may start.
                    usedArea = m_printImages[m_curImage].Print(g, m_curPage);
                }
                else
                {
                    // While skipping pages there is nothing to draw, so the used area is estimated
                    // from the image's scaled size at the current print position.
                    usedArea = new RectangleF();
                    usedArea.Location = printArea.Location;
                    usedArea.Size = m_printImages[m_curImage].ScaledSize;
                }

                next = false;
                // Tiles advance across a row first, then down. For a layout 2 wide and 3 high the
                // order is (1,1), (2,1), (1,2), (2,2), (1,3), (2,3), one tile per page, before
                // moving on to the next image.
                if (m_curPage.Width < m_printImages[m_curImage].Layout.Width)
                {
                    m_curPage.Width++;
                }
                else
                {
                    if (m_curPage.Height < m_printImages[m_curImage].Layout.Height)
                    {
                        m_curPage.Width = 1;
                        m_curPage.Height++;
                    }
                    else
                    {
                        // The last tile of the image is done, so the next image is marked for
                        // set-up.
                        m_newImage = true;
                        m_curImage++;
                        //Leave extra space between images.
                        if (m_curImage < m_printImages.Length)
                        {
                            // The next image starts below the used height plus a 12-unit gap. With
                            // a print area at Y 100 and height 900 and a used height of 300, the
                            // next area is at Y 412 with height 588.
                            printArea = new RectangleF(printArea.X, printArea.Y + usedArea.Height + CONTENT_OFFSET, printArea.Width, printArea.Height - (usedArea.Height + CONTENT_OFFSET));
                            next = true;
                        }
                    }
                }
            } while (next);
        }


        /// <summary>End printing.</summary>
        private void OnEndPrint(object sender, PrintEventArgs e)
        {
            // Undoes the PrepareForPrint done on the view that OnBeginPrint chose.
            m_curView.ConcludePrint();
        }


        /// <summary>Display print options dialog.</summary>
        private void OnPrintSettings(object sender, EventArgs e)
        {
            // The dialog starts from the current options. They are copied back only when it
            // returns OK, and OnClosing saves them to settings.
            PrintSettings settings = new PrintSettings();
            settings.HeaderFont = m_printFont;
            settings.DrawBackground = m_printBackground;
            settings.PrintScale = m_scale;
            settings.FitToPage = m_fitToPage;
            if (settings.ShowDialog() == DialogResult.OK)
            {
                m_printFont = settings.HeaderFont;
                m_printBackground = settings.DrawBackground;
                m_scale = settings.PrintScale;
                m_fitToPage = settings.FitToPage;
            }
        }

        /// <summary>Display page setup dialog.</summary>
        private void OnPageLayout(object sender, EventArgs e)
        {
            // The page setup dialog is bound to the print document in InitializeComponent, so its
            // changes apply to the next print and preview.
            m_pageSetup.ShowDialog();
        }

        /// <summary>Show print preview.</summary>
        private void OnPrintPreview(object sender, EventArgs e)
        {
            // Same controller save and restore as in OnPrint, around the preview dialog.
            PrintController controller = m_printDoc.PrintController;
            m_printPreviewDialog.ShowDialog();
            m_printDoc.PrintController = controller;
        }


        /// <summary>Export user choices from the Site Selection Wizard.</summary>
        private void OnExportChoices(object sender, EventArgs e)
        {
            // All four exports share the one save dialog, setting its title and suggested name
            // from the network name each time.
            m_exportDialog.Title = PWDStringTable.Main_ExpWizCap;
            m_exportDialog.FileName = m_doc.Name + PWDStringTable.Main_ExpWizExt;
            if (m_exportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream outputStream = m_exportDialog.OpenFile();
                    // The export format is the last dot-separated part of the chosen file name,
                    // parsed case-insensitively as an ExportTypes member. For "site.CSV" that is
                    // "CSV". An extension with no matching member throws and lands in the general
                    // handler below.
                    string[] nameParts = m_exportDialog.FileName.Split(new char[] { '.' });
                    ExportTypes type = (ExportTypes)Enum.Parse(typeof(ExportTypes), nameParts[nameParts.GetUpperBound(0)], true);

                    m_doc.ExportChoices(outputStream, type);
                }
                catch (System.IO.FileLoadException fe)
                {
                    // Retry calls the handler again, so the dialog reopens and the user can pick
                    // another file.
                    if (MessageBox.Show(this, PWDStringTable.Main_IOExpErr + fe.Message, PWDStringTable.Failed_Export, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        OnExportChoices(sender, e);
                }
                catch (Exception ex)
                {
                    // Shows the full exception text first, then the generic export failure
                    // message.
                    MessageBox.Show(ex.ToString());
                    MessageBox.Show(this, PWDStringTable.Main_ExpErr, PWDStringTable.Failed_Export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>Export site details.</summary>
        private void OnExportSiteDetails(object sender, EventArgs e)
        {
            m_exportDialog.Title = PWDStringTable.Main_ExpSiteDtlCap;
            m_exportDialog.FileName = m_doc.Name + PWDStringTable.Main_ExpSiteDtlExt;
            if (m_exportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream outputStream = m_exportDialog.OpenFile();
                    string[] nameParts = m_exportDialog.FileName.Split(new char[] { '.' });
                    ExportTypes type = (ExportTypes)Enum.Parse(typeof(ExportTypes), nameParts[nameParts.GetUpperBound(0)], true);

                    // Site details are exported by the site print view, in the format chosen from
                    // the extension.
                    m_sitePrintView.Export(outputStream, type);
                }
                catch (System.IO.FileLoadException fe)
                {
                    if (MessageBox.Show(this, PWDStringTable.Main_IOExpErr + fe.Message, PWDStringTable.Failed_Export, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        OnExportSiteDetails(sender, e);
                }
                catch (Exception eee)
                {
                    // Yes shows the full exception text after the generic failure message.
                    if (MessageBox.Show(this, PWDStringTable.Main_ExpErr, PWDStringTable.Failed_Export, MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                        MessageBox.Show(eee.ToString());
                }
            }
        }


        /// <summary>Export link details.</summary>
        private void OnExportLinkDetails(object sender, EventArgs e)
        {
            m_exportDialog.Title = PWDStringTable.Main_ExpLnkDtlCap;
            m_exportDialog.FileName = m_doc.Name + PWDStringTable.Main_ExpLnkDtlExt;
            if (m_exportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream outputStream = m_exportDialog.OpenFile();
                    string[] nameParts = m_exportDialog.FileName.Split(new char[] { '.' });
                    ExportTypes type = (ExportTypes)Enum.Parse(typeof(ExportTypes), nameParts[nameParts.GetUpperBound(0)], true);

                    // Link details are exported by the link details view. Any failure other than a
                    // file load error shows only a warning.
                    m_linkDetailsView.Export(outputStream, type);
                }
                catch (System.IO.FileLoadException fe)
                {
                    if (MessageBox.Show(this, PWDStringTable.Main_IOExpErr + fe.Message, PWDStringTable.Failed_Export, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        OnExportLinkDetails(sender, e);
                }
                catch (Exception)
                {
                    MessageBox.Show(this, PWDStringTable.Main_ExportError, PWDStringTable.Failed_Export, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>Export parts list.</summary>
        private void OnExportParts(object sender, EventArgs e)
        {
            m_exportDialog.Title = PWDStringTable.Main_ExpPrtLstCap;
            m_exportDialog.FileName = m_doc.Name + PWDStringTable.Main_ExpPrtLstExt;
            if (m_exportDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Stream outputStream = m_exportDialog.OpenFile();
                    string[] nameParts = m_exportDialog.FileName.Split(new char[] { '.' });
                    ExportTypes type = (ExportTypes)Enum.Parse(typeof(ExportTypes), nameParts[nameParts.GetUpperBound(0)], true);
                    //The actual export happens in the partsView class
                    m_partsView.Export(outputStream, type);
                    // The parts export closes its stream after the view has written to it.
                    outputStream.Close();
                }
                catch (System.IO.IOException fe)
                {
                    // Here any IOException offers Retry, which reopens the dialog through a
                    // recursive call.
                    if (MessageBox.Show(this, PWDStringTable.Main_IOExpErr + fe.Message, PWDStringTable.Failed_Export, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        OnExportParts(sender, e);
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.ToString());
                    MessageBox.Show(this, PWDStringTable.Main_ExpErr, PWDStringTable.Failed_Export, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


        /// <summary>Create a new diagram display.</summary>
        private void InitViews()
        {
            //Create doc area if we just added tabs.
            if (m_doc != null)
            {
                // Makes the document area visible and captions it with the network name.
                // OnDocumentNameChanged keeps the caption up to date later.
                m_docArea.Visible = true;
                m_docArea.Text = m_doc.Name;

                //Initialize views.
                m_diagramView = new NetworkDiagramView(m_doc);
                m_diagramView.AutoScroll = true;
                m_diagramView.Dock = DockStyle.Fill;
                m_diagramView.BackColor = m_applicationColors.diagramBackground;
                m_diagramView.ChangingToolType += new NetworkDiagramView.NewToolType(OnViewRequestToolChange);
                m_diagramView.EnableCut += new EnableInterfaceItem(OnEnableCut);
                m_diagramView.EnableCopy += new EnableInterfaceItem(OnEnableCopy);
                m_diagramView.EnablePaste += new EnableInterfaceItem(OnEnablePaste);
                DiagramTab.Controls.Add(m_diagramView);
                // The scroll minimum is taken from the diagram tab's display size when the view is
                // added.
                m_diagramView.AutoScrollMinSize = DiagramTab.DisplayRectangle.Size;

                // The zoom buttons are wired to this view instance here and unwired in
                // CloseNetwork. The designer gives them no click handlers of their own.
                m_zoomInButton.Click += new System.EventHandler(m_diagramView.OnZoomIn);
                m_zoomOutButton.Click += new System.EventHandler(m_diagramView.OnZoomOut);
                m_fitToScreenButton.Click += new System.EventHandler(m_diagramView.OnFitToScreen);

                // The last chosen tool is applied first, but the branch on m_openDoc below
                // replaces it.
                m_diagramView.Tool = m_curTool;
                m_partsView = new NetworkPartsView(m_doc);
                m_partsView.Dock = DockStyle.Fill;
                m_partsView.BackColor = m_applicationColors.partsBackground;
                m_partsView.SelectedCells = m_applicationColors.partsSelectedCell;
                m_partsView.DefaultCells = m_applicationColors.partsDefaultCell;
                m_partsView.AlternateCells = m_applicationColors.partsAlternateCell;
                m_partsView.EnableCut += new EnableInterfaceItem(OnEnableCut);
                m_partsView.EnableCopy += new EnableInterfaceItem(OnEnableCopy);
                m_partsView.EnablePaste += new EnableInterfaceItem(OnEnablePaste);
                PartsTab.Controls.Add(m_partsView);

                // The site print view fills the site details tab, and the tab itself is set to
                // auto-scroll as well as the view.
                m_sitePrintView = new NetworkSitePrintView(m_doc);
                m_sitePrintView.Dock = DockStyle.Fill;
                m_sitePrintView.BackColor = this.m_applicationColors.detailsBackground;
                m_sitePrintView.DefaultCells = this.m_applicationColors.detailsDefaultCell;
                m_sitePrintView.AlternateCells = this.m_applicationColors.detailsAlternateCell;
                m_sitePrintView.EnableCut += new EnableInterfaceItem(OnEnableCut);
                m_sitePrintView.EnableCopy += new EnableInterfaceItem(OnEnableCopy);
                m_sitePrintView.EnablePaste += new EnableInterfaceItem(OnEnablePaste);
                m_sitePrintView.AutoScroll = true;
                SiteDetailsTab.Controls.Add(m_sitePrintView);
                SiteDetailsTab.AutoScroll = true;

                m_linkDetailsView = new NetworkLinkDetailsView(m_doc);
                m_linkDetailsView.Dock = DockStyle.Fill;
                m_linkDetailsView.BackColor = this.m_applicationColors.detailsBackground;
                m_linkDetailsView.SelectedCells = this.m_applicationColors.detailsSelectedCell;
                m_linkDetailsView.DefaultCells = this.m_applicationColors.detailsDefaultCell;
                m_linkDetailsView.AlternateCells = this.m_applicationColors.detailsAlternateCell;
                m_linkDetailsView.EnableCut += new EnableInterfaceItem(OnEnableCut);
                m_linkDetailsView.EnableCopy += new EnableInterfaceItem(OnEnableCopy);
                m_linkDetailsView.EnablePaste += new EnableInterfaceItem(OnEnablePaste);
                LinkDetailsTab.Controls.Add(m_linkDetailsView);
                // Focus goes to the diagram, and the diagram tab is selected, for every newly
                // shown document.
                m_diagramView.Focus();

                // Show diagram the first open
                m_views.SelectedTab = DiagramTab;


                //Printer document uses filename for title.
                m_printDoc.DocumentName = m_doc.Name;

                //Enable commands
                m_closeItem.Enabled = true;
                // Save is left for OnChangeDocModified to enable from the Modified flag. Cut,
                // copy, paste, undo and redo are left to view and document events.
                m_saveAsItem.Enabled = true;
                m_exportWizardChoicesItem.Enabled = true;
                m_exportDetailsItem.Enabled = true;
                m_exportPartsItem.Enabled = true;
                m_applicationPrintSettingsItem.Enabled = true;
                m_pageLayoutItem.Enabled = true;
                m_printItem.Enabled = true;
                m_printPreviewItem.Enabled = true;
                m_updateViewSizeItem.Enabled = true;
                m_printSettings.Enabled = true;
                m_printButton.Enabled = true;
                m_pageLayoutButton.Enabled = true;
                m_printPreviewButton.Enabled = true;
                m_pickTool.Enabled = true;
                m_siteTool.Enabled = true;
                // Default should be Pick Tool
                m_selTool.Checked = false;
                // NewNetwork sets m_openDoc before calling InitViews and Open sets it after, so a
                // new network starts with the site tool and an opened file with the pick tool.
                if (!m_openDoc)
                {
                    m_selTool = m_pickTool;
                    m_selTool.Checked = true;
                    m_curTool = ToolType.PICK;
                    m_diagramView.Tool = ToolType.PICK;
                }
                else
                {
                    m_selTool = m_siteTool;
                    m_selTool.Checked = true;
                    m_curTool = ToolType.SITE;
                    m_diagramView.Tool = ToolType.SITE;
                }
                // The link tool is disabled when the default radio's type name is exactly one of
                // these two values. These are the same markers that turn lightning protection off
                // in NewNetwork, where they are matched by substring on the wizard's radio type.
                if (m_doc.DefaultRadio.Type.ToString() == "RLXIC" || m_doc.DefaultRadio.Type.ToString() == "ICX30_HWC")
                {
                    m_linkTool.Enabled = false;
                }
                else
                {
                    m_linkTool.Enabled = true;
                }
                // The site image always follows the default radio's icon, replacing the value
                // NewNetwork copied from settings.
                m_doc.SiteImage = m_doc.DefaultRadio.Icon;
                m_zoomInButton.Enabled = true;
                m_zoomOutButton.Enabled = true;
                m_fitToScreenButton.Enabled = true;
                // Only the manual mode button is enabled here. CloseNetwork disables both mode
                // buttons.
                m_manualMode.Enabled = true;
            }
        }


        /// <summary>Get current view based on tab and update cut/paste/copy commands.</summary>
        private void OnTabChanged(object sender, EventArgs e)
        {
            // Runs on every tab change. The newly shown view is focused and refreshed, and the
            // cut, copy and paste commands are set from what that view can do.
            switch (m_views.SelectedTab.Name)
            {
                //Set focus to parts view and update cut/paste/copy commands.
                case "PartsTab":
                    m_partsView.Focus();
                    m_partsView.UpdateData();
                    m_cutButton.Enabled = m_partsView.CanCut();
                    m_cutItem.Enabled = m_partsView.CanCut();
                    m_copyButton.Enabled = m_partsView.CanCopy();
                    m_copyItem.Enabled = m_partsView.CanCopy();
                    m_pasteButton.Enabled = m_partsView.CanPaste();
                    m_pasteItem.Enabled = m_partsView.CanPaste();
                    break;
                //Set focus to details view and update cut/paste/copy commands.
                case "SiteDetailsTab":
                    m_sitePrintView.Focus();
                    m_sitePrintView.UpdateContents();
                    m_cutButton.Enabled = m_sitePrintView.CanCut();
                    m_cutItem.Enabled = m_sitePrintView.CanCut();
                    m_copyButton.Enabled = m_sitePrintView.CanCopy();
                    m_copyItem.Enabled = m_sitePrintView.CanCopy();
                    m_pasteButton.Enabled = m_sitePrintView.CanPaste();
                    m_pasteItem.Enabled = m_sitePrintView.CanPaste();
                    break;
                //Set focus to details view and update cut/paste/copy commands.
                case "LinkDetailsTab":
                    m_linkDetailsView.Focus();
                    m_linkDetailsView.UpdateContents();
                    m_cutButton.Enabled = m_linkDetailsView.CanCut();
                    m_cutItem.Enabled = m_linkDetailsView.CanCut();
                    m_copyButton.Enabled = m_linkDetailsView.CanCopy();
                    m_copyItem.Enabled = m_linkDetailsView.CanCopy();
                    m_pasteButton.Enabled = m_linkDetailsView.CanPaste();
                    m_pasteItem.Enabled = m_linkDetailsView.CanPaste();
                    break;
                //Default to diagram with cut/paste/copy commands.
                default:
                    m_diagramView.Focus();
                    m_cutButton.Enabled = m_diagramView.CanCut();
                    m_cutItem.Enabled = m_diagramView.CanCut();
                    m_copyButton.Enabled = m_diagramView.CanCopy();
                    m_copyItem.Enabled = m_diagramView.CanCopy();
                    m_pasteButton.Enabled = m_diagramView.CanPaste();
                    m_pasteItem.Enabled = m_diagramView.CanPaste();
                    break;
            }
        }


        /// <summary>
        /// Same tab-name mapping as OnBeginPrint. Cut, copy and paste are sent to the view it
        /// returns.
        /// </summary>
        public NetworkView GetCurrentView()
        {
            switch (m_views.SelectedTab.Name)
            {
                //Parts list.
                case "PartsTab":
                    return m_partsView;
                //Site details.
                case "SiteDetailsTab":
                    return m_sitePrintView;
                //Link details.
                case "LinkDetailsTab":
                    return m_linkDetailsView;
                default:
                    return m_diagramView;
            }
        }

        /// <summary>Update diagram based on viewsize.</summary>
        private void OnUpdateViewSize(object sender, EventArgs e)
        {
            // Ignored when no document is open.
            if (m_diagramView != null)
            {
                m_diagramView.UpdateViewSize();
            }
        }


        /// <summary>Allows user to customize colors.</summary>
        private void OnCustomizeColors(object sender, EventArgs e)
        {
            CustomizeColorDlg dialog = new CustomizeColorDlg();

            // The dialog edits the current color set and hands it back, and the setter below then
            // applies it.
            dialog.Colors = m_applicationColors;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                ApplicationColors = dialog.Colors;
            }
        }


        /// <summary>Coordinates changing application colors.</summary>
        public AppColorSet ApplicationColors
        {
            get { return m_applicationColors; }
            set
            {
                // Only views that exist are recoloured. InitViews reads the same color set when it
                // builds views, and OnClosing saves it.
                m_applicationColors = value;

                //Update background
                if (m_diagramView != null)
                {
                    m_diagramView.BackColor = m_applicationColors.diagramBackground;
                }
                if (m_partsView != null)
                {
                    m_partsView.BackColor = m_applicationColors.partsBackground;
                    m_partsView.SelectedCells = m_applicationColors.partsSelectedCell;
                    m_partsView.DefaultCells = m_applicationColors.partsDefaultCell;
                    m_partsView.AlternateCells = m_applicationColors.partsAlternateCell;
                }
                if (m_sitePrintView != null)
                {
                    m_sitePrintView.BackColor = m_applicationColors.detailsBackground;
                    m_sitePrintView.SelectedCells = m_applicationColors.detailsSelectedCell;
                    m_sitePrintView.DefaultCells = m_applicationColors.detailsDefaultCell;
                    m_sitePrintView.AlternateCells = m_applicationColors.detailsAlternateCell;
                }
                if (m_linkDetailsView != null)
                {
                    m_linkDetailsView.BackColor = m_applicationColors.detailsBackground;
                    m_linkDetailsView.SelectedCells = m_applicationColors.detailsSelectedCell;
                    m_linkDetailsView.DefaultCells = m_applicationColors.detailsDefaultCell;
                    m_linkDetailsView.AlternateCells = m_applicationColors.detailsAlternateCell;
                }
            }
        }


        /// <summary>Updates the site name in the title.</summary>
        private void OnDocumentNameChanged()
        {
            // Keeps the document area caption equal to the network name after a rename.
            m_docArea.Text = m_doc.Name;
        }


        /// <summary>Changes button color and name when document modified status is changed.</summary>
        private void OnChangeDocModified()
        {
            // Save is available exactly while the document has unsaved changes.
            m_saveItem.Enabled = m_doc.Modified;
            m_saveButton.Enabled = m_doc.Modified;
            UpdateTitle();
        }


        /// <summary>Update title of form.</summary>
        private void UpdateTitle()
        {
            if (m_openDoc)
            {
                string title;
                if (m_fileName != null)
                {
                    // The title is the part after the last backslash plus an asterisk when
                    // modified. For example, "C:\nets\site.wdd" with changes gives "site.wdd* - "
                    // followed by the product name. A never-saved modified network gives "* - "
                    // and the product name, and an unmodified one just the product name.
                    int sep = m_fileName.LastIndexOf('\\');
                    if (sep < 0) sep = 0;
                    else sep++;
                    title = m_fileName.Substring(sep);
                }
                else
                {
                    title = String.Empty;
                }
                if (m_doc.Modified) title += "*";
                if (!String.IsNullOrEmpty(title)) title += " - ";
                title += Application.ProductName;
                Text = title;
            }
            else
            {
                Text = Application.ProductName;
            }
        }


        #region Unit Settings

        /// <summary>Change settings for the wireless network.</summary>    
        private void OnChangeSettings(object sender, EventArgs e)
        {
            // The dialog starts from the current units and warning flag. Font, image and name are
            // filled in only when a document is open.
            SettingsDlg settings = new SettingsDlg();
            settings.MetricUnits = m_isMetric;
            settings.DisableWarnings = Properties.Settings.Default.DisableWarnings;

            //Display the library for new diagram
            if (m_openDoc)
            {
                settings.SiteFont = m_doc.SiteFont;
                settings.ImageString = m_doc.SiteImage;
                settings.NetworkName = m_doc.Name;

                // Recording starts before the dialog, so every change made on OK becomes one undo
                // group, submitted by StopAndSubmitAsGroup at the end even when the dialog is
                // cancelled.
                m_doc.StartRecordingActions();
            }
            else
            {
                settings.Doc = null;
            }

            NetworkDocument settingsDoc = m_doc;
            // The dialog receives the document by reference and may hand back a different
            // instance, which becomes m_doc.
            if (settings.ShowDialog(ref settingsDoc) == DialogResult.OK) {
                m_doc = settingsDoc;

                // Save to our member refs.
                m_isMetric = settings.MetricUnits;
                Properties.Settings.Default.DisableWarnings = settings.DisableWarnings;

                if (m_openDoc)
                {
                    //Create undo actions from changes.
                    if (m_isMetric != m_doc.Metric)
                    {
                        SetBoolAction action = new SetBoolAction(m_isMetric, m_doc.Metric, new SetBoolAction.SetBoolSetting(m_doc.SetMetric));
                        m_doc.PerformAction(action);
                    }
                    if (m_showDetailBox != m_doc.ShowDetailBox)
                    {
                        SetBoolAction action = new SetBoolAction(m_doc.ShowDetailBox, m_showDetailBox, new SetBoolAction.SetBoolSetting(m_doc.SetShowDetailBox));
                        m_doc.PerformAction(action);
                    }
                    if (settings.SiteFont != null)
                    {
                        // Fonts are compared by reference. Any new font object the dialog returns
                        // becomes an undoable font change.
                        if (settings.SiteFont != m_doc.SiteFont)
                        {
                            NewFontAction action = new NewFontAction(settings.SiteFont, m_doc);
                            m_doc.PerformAction(action);
                        }
                    }
                    if (settings.NetworkName != m_doc.Name)
                    {
                        // A rename becomes an undoable action through SetName, which raises the
                        // name-changed event handled by OnDocumentNameChanged.
                        SetStringAction action = new SetStringAction(settings.NetworkName, m_doc.Name, new SetStringAction.SetStringSetting(m_doc.SetName));
                        m_doc.PerformAction(action);
                    }
                    //Listen for changes.
                    m_doc.RefreshView += new NetworkDocument.NotifyView(OnRefreshView);
                }
            }
            //Finish recording actions.
            if (m_openDoc)
            {
                m_doc.StopAndSubmitAsGroup();
            }
        }


        /// <summary>Force diagram to redraw.</summary>
        private void OnRefreshView()
        {
            // Invalidating the form asks Windows Forms to repaint it.
            this.Invalidate();
        }


        #endregion

        #region View Settings

        /// <summary>Select the pick tool.</summary>
        private void OnPickTool(object sender, EventArgs e)
        {
            // The same three steps appear in each tool handler: uncheck the old button, check the
            // new one, and keep m_curTool and the diagram's tool in step. They need a diagram
            // view, which exists whenever the tool buttons or their shortcuts are usable.
            m_selTool.Checked = false;
            m_selTool = m_pickTool;
            m_selTool.Checked = true;

            m_curTool = ToolType.PICK;
            m_diagramView.Tool = ToolType.PICK;
        }


        /// <summary>Select the site tool.</summary>
        private void OnSiteTool(object sender, EventArgs e)
        {
            m_selTool.Checked = false;
            m_selTool = m_siteTool;
            m_selTool.Checked = true;

            m_curTool = ToolType.SITE;
            m_diagramView.Tool = ToolType.SITE;
        }

        /// <summary>Select the link tool.</summary>
        private void OnLinkTool(object sender, EventArgs e)
        {
            m_selTool.Checked = false;
            m_selTool = m_linkTool;
            m_selTool.Checked = true;

            m_curTool = ToolType.LINK;
            m_diagramView.Tool = ToolType.LINK;
        }


        /// <summary>Diagram coordinates changing the tool.</summary>
        private void OnViewRequestToolChange(Object sender, ToolType newType)
        {
            // The diagram view already changed its own tool, so only the buttons and m_curTool are
            // updated. A value outside the three cases keeps the old button but checks it again.
            m_selTool.Checked = false;
            m_curTool = newType;
            switch (newType)
            {
                case ToolType.PICK: m_selTool = m_pickTool; break;
                case ToolType.SITE: m_selTool = m_siteTool; break;
                case ToolType.LINK: m_selTool = m_linkTool; break;
            }
            m_selTool.Checked = true;
        }
        #endregion

        #region Event handlers.

        /// <summary>Update cut command.</summary>
        public void OnEnableCut(bool enable)
        {
            // All four views subscribe to this handler, and the last call sets both the toolbar
            // button and the menu item.
            m_cutButton.Enabled = enable;
            m_cutItem.Enabled = enable;
        }

        /// <summary>Update copy command.</summary>
        public void OnEnableCopy(bool enable)
        {
            m_copyButton.Enabled = enable;
            m_copyItem.Enabled = enable;
        }


        /// <summary>Update paste command.</summary>
        public void OnEnablePaste(bool enable)
        {
            m_pasteButton.Enabled = enable;
            m_pasteItem.Enabled = enable;
        }
        #endregion

        #region Cut/Copy/Paste & Undo/Redo
        /// <summary>
        /// Driven by the document's UndoListEnabled event and likewise for redo, so both commands
        /// follow the document's action history.
        /// </summary>
        private void OnUndoEnabled(bool flag)
        {
            m_undoButton.Enabled = flag;
            m_undoItem.Enabled = flag;
        }

        private void OnRedoEnabled(bool flag)
        {
            m_redoButton.Enabled = flag;
            m_redoItem.Enabled = flag;
        }

        private void OnCut(object sender, EventArgs e)
        {
            // Sent to whichever view belongs to the selected tab.
            GetCurrentView().Cut();
        }

        private void OnCopy(object sender, EventArgs e)
        {
            GetCurrentView().Copy();
        }

        private void OnPaste(object sender, EventArgs e)
        {
            GetCurrentView().Paste();
        }

        private void OnUndo(object sender, EventArgs e)
        {
            // Ignored when no document is open, because m_doc may then be null.
            if (m_openDoc) m_doc.UndoAction();
        }

        private void OnRedo(object sender, EventArgs e)
        {
            if (m_openDoc) m_doc.RedoAction();
        }
        #endregion

        #region Toolbar Settings

        /// <summary>Toggles the standard tool bar.</summary>
        private void OnStandardToolbar(object sender, EventArgs e)
        {
            // The menu items check and uncheck themselves on click, and the CheckStateChanged
            // event mirrors the new state onto the toolbar's visibility.
            m_toolbar.Visible = m_standardToolbarItem.Checked;
        }

        /// <summary>Toggles the toolbox tool bar.</summary>
        private void OnToolboxToolbar(object sender, EventArgs e)
        {
            m_toolPalette.Visible = m_toolboxToolbarItem.Checked;
        }


        /// <summary>Toggles the zoom tool bar.</summary>
        private void OnZoomToolbar(object sender, EventArgs e)
        {
            m_viewSizeBar.Visible = m_zoomToolbarItem.Checked;
        }


        /// <summary>Toggles the configuration modes tool bar.</summary>
        private void OnConfigurationModesToolbar(object sender, EventArgs e)
        {
            m_docModeBar.Visible = m_configurationModesToolbarItem.Checked;
        }
        #endregion

        /// <summary>
        /// Handle shortcut keys here.
        /// Have to handle them here because keyboard controls don't know about shortcut keys.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // The key code and modifier bits are split with masks, and modifiers must match
            // exactly, so Ctrl+Shift+N does not start a new network. Every key still goes on to
            // the base handler, and the position of the default case has no effect on which case
            // matches.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.N:
                    if ((keyData & Keys.Modifiers) == Keys.Control)
                    {
                        this.NewNetwork();
                    }
                    break;

                case Keys.O:
                    if ((keyData & Keys.Modifiers) == Keys.Control)
                    {
                        this.OpenNetwork();
                    }
                    break;

                case Keys.S:
                    // Saving, printing and tool switching need an open document. New, open and
                    // close run with or without one.
                    if ((keyData & Keys.Modifiers) == Keys.Control && m_openDoc)
                    {
                        this.Save();
                    }
                    break;
                
                case Keys.P:
                    if ((keyData & Keys.Modifiers) == Keys.Control && m_openDoc)
                    {
                        // OnPrint and the tool and close handlers ignore their arguments, so null
                        // event arguments are harmless here.
                        this.OnPrint(this, null);
                    }
                    break;

                case Keys.Q:
                    if ((keyData & Keys.Modifiers) == Keys.Control)
                    {
                        this.CloseNetwork();
                    }
                    break;

                case Keys.D1:
                    if ((keyData & Keys.Modifiers) == Keys.Control && m_openDoc)
                    {
                        this.OnPickTool(this, null);
                    }
                    break;

                default: break;

                case Keys.D2:
                    if ((keyData & Keys.Modifiers) == Keys.Control && m_openDoc)
                    {
                        this.OnSiteTool(this, null);
                    }
                    break;

                case Keys.D3:
                    if ((keyData & Keys.Modifiers) == Keys.Control && m_openDoc)
                    {
                        this.OnLinkTool(this, null);
                    }
                    break;

                case Keys.F4:
                    if ((keyData & Keys.Modifiers) == Keys.Alt)
                    {
                        // Alt+F4 here runs CloseNetwork on the current document through OnClose.
                        this.OnClose(this, null);
                    }
                    break;

                case Keys.F1:
                    if ((keyData & Keys.Modifiers) == Keys.None)
                    {
                        this.OnShowHelpContents(this, null);
                    }
                    break;
            }

            // Returning the base result lets standard dialog keys such as Tab keep working after a
            // shortcut runs.
            return base.ProcessDialogKey(keyData);
        }


        private void OnShowHelpContents(object sender, EventArgs e)
        {
            Help.ShowHelp(this, HELP_LOCATION);
        }


        private void OnShowHelpIndex(object sender, EventArgs e)
        {
            Help.ShowHelpIndex(this, HELP_LOCATION);
        }


        private void OnShowHelpSearch(object sender, EventArgs e)
        {
            // Opens the help file's search page with an empty search term.
            Help.ShowHelp(this, HELP_LOCATION, HelpNavigator.Find, "");
        }


        private void OnAbout(object sender, EventArgs e)
        {
            //Show about for the solution.
            PSAbout.PS_About_AboutData AboutData = new PSAbout.PS_About_AboutData();
            // Fills the about box data with the application name, the version from
            // getVersionString and the application bitmap, then shows it modally.
            AboutData.appName = PWDStringTable.App_Name;
            AboutData.appVersion1 = PWDStringTable.App_VersionLabel + getVersionString();
            AboutData.beta = false;
            AboutData.image = Properties.Resources.PWD32;
            AboutData.isImage = true;
            AboutData.copyWriteDates = "2003-2020";
            AboutData.companyInfo = "BelveVik Technology Inc. " +
                "\n100 Example Street, Suite 1" +
                "\nSpringfield, ST 00000, USA" +
                "\n\rTel: +1 555-010-0100" +
                "\nFax: +1 555-010-0101" +
                "\nWeb: www.vendor.example" +
                "\nEmail: info@vendor.example";
            AboutData.disclaimer = "Copyright© 2003-2020 BelveVik Technology Inc." + 
                                   "\n  This computer program is protected by copyright law and international treaties. " +
                                   "Unauthorized reproduction or distribution " +
                                   " of this program, or any portion of it, may result in severe civil and " +
                                   "criminal penalties, " +
                                   " and will be prosecuted to the maximum extent permissible under the law.";
            PSAbout.AboutBox aBox = new PSAbout.AboutBox();
            aBox.Settings = AboutData;
            aBox.ShowDialog();
        }

        private string getVersionString()
        {
            FileVersionInfo app_version = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            // Built from the executing assembly's file version. Version 4.6.9 gives "4.6   Build:
            // 009", because the build part is padded to three digits.
            return app_version.FileMajorPart + "." + app_version.FileMinorPart + "   Build: " + app_version.FileBuildPart.ToString().PadLeft(3, '0');
        }

        #region Logging signal methods
        /// <summary>
        /// Both overloads have empty bodies, so calls to them have no effect.
        /// </summary>
        public static void WriteEvent(string message, params object[] parameters)
        {
        }

        public static void WriteEvent(object obj)
        {
        }
        #endregion

        /// <summary>
        /// Reads the part update setting and starts the background worker when updates are enabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WirelessDesignerApp_Load(object sender, EventArgs e)
        {
            // Reads the update flag from the local machine hive. On the first run, when the key is
            // missing, ReadRegistry asks the user and stores the answer.
            ReadRegistry(Registry.LocalMachine, @"Software\Belvevik\PWD", "PartUpdatesEnabled", PWDStringTable.WDApp_AutoUpdatesOk,
                        PWDStringTable.WDApp_AutoUpdatesOkCap, out m_partUpdatesEnabled);

            if (m_partUpdatesEnabled)
            {
                // DoWork runs on a thread-pool thread and RunWorkerCompleted back on the UI
                // thread, so the prompts appear after the form has loaded.
                m_partsCollectionBgWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Background Worker to activate the asychronous part update checker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_partsCollectionBgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A download leaves the new catalogue in the program folder as the Temp_ files.
            e.Result = File.Exists(tempXmlPath) && File.Exists(tempXsdPath);
            // The minimum version is read from the downloaded file on the worker thread. The UI
            // thread reads m_minVersion only in the completion handler, after this work has
            // finished.
            if ((bool)e.Result)
            {
                LoadMinVersion();
            }
        }

        /// <summary>
        /// Background worker event that is triggered when job is complete.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_partsCollectionBgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Result is checked only when no error occurred, since
            // RunWorkerCompletedEventArgs.Result throws if DoWork failed. A failed check or
            // missing temp files end silently.
            if (e.Error != null || !(bool)e.Result)
            {
                return;
            }

            // A catalogue that needs a newer program than this one is not offered.
            if (new Version(m_minVersion) > new Version(PWD_VERSION))
            {
                // With a minimum of "4.7.0" against 4.6.9 the user is told a newer program is
                // needed and no update is offered. A minimum of "4.6.5" is lower, so the user is
                // asked.
                MessageBox.Show(this, PWDStringTable.WDApp_NewVerHere, PWDStringTable.WDAPP_NewVerCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show(this, PWDStringTable.WDApp_PartsOutDated, PWDStringTable.WDApp_PartsOutDatedCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Only the choice is recorded here. The files are replaced in OnClosing after the
                // document is closed.
                m_updatePartsSelected = true;
            }
        }
        /// <summary>
        /// Replaces old PartsCollection XML and XSD files with newly downloaded files
        /// </summary>
        private void ReplaceOldPartsList()
        {
            if (m_updatePartsSelected == true)
            {
                try
                {
                    // Each File.Replace moves the temp file over the live one and saves the
                    // previous live file as the backup. The true argument ignores metadata merge
                    // errors. The XML file is replaced before the XSD file.
                    System.IO.File.Replace(tempXmlPath, xmlPath, xmlBackupPath, true);
                    System.IO.File.Replace(tempXsdPath, xsdPath, xsdBackupPath, true);

                    MessageBox.Show(Owner, PWDStringTable.WDApp_PartsUpdateSuccess, PWDStringTable.WDApp_PartsUpdateSuccessCap, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (FileNotFoundException)
                {
                    // A missing file is reported together with the program folder path. Any other
                    // failure shows its message as a warning.
                    MessageBox.Show(Owner, PWDStringTable.WDApp_FileNotFound + Application.StartupPath, PWDStringTable.WDApp_FileNotFoundCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception error)
                {
                    MessageBox.Show(Owner, PWDStringTable.WDApp_UnableToVerify + error.Message, PWDStringTable.WDApp_UnableToVerifyCap, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Loads minimum version required for PartsCollection update
        /// </summary>
        private void LoadMinVersion()
        {
            XMLDataCollection data;
            // Reads only the minimum program version from the downloaded catalogue, opened with
            // the same prepare and close calls as LoadPartSet.
            data = new XMLDataCollection(tempXmlPath, tempXsdPath);
            data.PrepareForLoad();
            m_minVersion = data.LoadMinVersion();
            data.Close();
        }

        /// <summary>
        /// Edit menu item event that enables/disables parameter selection menu item based on type of Site being configured.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The settings command is available only when the document has a default radio.
            if (m_doc.DefaultRadio == null)
            {
                m_settingsItem.Enabled = false;
            }
            else
            {
                m_settingsItem.Enabled = true;
            }
        }

        /// <summary>
        /// Writes a value to the registry.
        /// </summary>
        /// <param name="parentKey"></param>
        /// <param name="subKey"></param>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        private static void WriteRegistry(RegistryKey parentKey, string subKey, string valueName, object value)
        {
            try
            {
                // The key is opened writable and created when missing. Any failure, such as no
                // permission on the hive, is swallowed and the value is left unwritten.
                RegistryKey key = parentKey.OpenSubKey(subKey, true);

                //Create key if it does not exist
                if (key == null)
                {
                    key = parentKey.CreateSubKey(subKey);
                }
                key.SetValue(valueName, value);
            }
            catch (Exception)
            {
                /*Unable to write to registry, prevent it from being changed*/
            }
        }
        /// <summary>
        /// Reads a flag from the registry, asking the user for it when the key does not exist yet.
        /// </summary>
        /// <param name="parentKey"></param>
        /// <param name="subKey"></param>
        /// <param name="valueName"></param>
        /// <param name="dialogMsg"></param>
        /// <param name="dialogMsgCap"></param>
        /// <param name="value"></param>
        private static void ReadRegistry(RegistryKey parentKey, string subKey, string valueName, string dialogMsg, string dialogMsgCap, out bool value)
        {
            try
            {
                // An existing key is only read, so it is opened read-only. If opening or creating
                // it throws, the result is false and the user is not asked.
                RegistryKey key = parentKey.OpenSubKey(subKey, false);

                //Check if key exist
                if (key == null)
                {
                    // A missing key means first run: the key is created and the user's Yes or No
                    // is stored. SetValue with a bool stores its text form, "True" or "False".
                    key = parentKey.CreateSubKey(subKey);
                    if (DialogResult.Yes == MessageBox.Show(dialogMsg, dialogMsgCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        key.SetValue(valueName, true);
                    }
                    else
                    {
                        key.SetValue(valueName, false);
                    }
                }

                // Only the exact text "True" counts as enabled. A missing value, "False" or any
                // other text gives false.
                object subValue = key.GetValue(valueName);
                if (subValue == null || subValue.ToString() != "True")
                    value = false;
                else
                    value = true;
            }
            catch (Exception)
            {
                // Any registry failure, including a failure to create the key, leaves the flag
                // false and part updates off.
                value = false;
                /*Unable to write to registry, prevent it from being changed*/
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base form
            // dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. It builds the menus, toolbars, tab control and print components
        /// and wires their events: tab change, tool buttons, print document events, the background
        /// worker, Load and FormClosing. The zoom buttons get no handlers here because InitViews
        /// wires them to each diagram view.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WirelessDesignerApp));
            this.m_toolContainer = new System.Windows.Forms.ToolStripContainer();
            this.m_docArea = new System.Windows.Forms.GroupBox();
            this.m_views = new System.Windows.Forms.TabControl();
            this.DiagramTab = new System.Windows.Forms.TabPage();
            this.PartsTab = new System.Windows.Forms.TabPage();
            this.SiteDetailsTab = new System.Windows.Forms.TabPage();
            this.LinkDetailsTab = new System.Windows.Forms.TabPage();
            this.m_toolPalette = new System.Windows.Forms.ToolStrip();
            this.m_pickTool = new System.Windows.Forms.ToolStripButton();
            this.m_siteTool = new System.Windows.Forms.ToolStripButton();
            this.m_linkTool = new System.Windows.Forms.ToolStripButton();
            this.m_toolbar = new System.Windows.Forms.ToolStrip();
            this.m_newButton = new System.Windows.Forms.ToolStripButton();
            this.m_openButton = new System.Windows.Forms.ToolStripButton();
            this.m_saveButton = new System.Windows.Forms.ToolStripButton();
            this.m_printSettings = new System.Windows.Forms.ToolStripButton();
            this.m_pageLayoutButton = new System.Windows.Forms.ToolStripButton();
            this.m_printButton = new System.Windows.Forms.ToolStripButton();
            this.m_printPreviewButton = new System.Windows.Forms.ToolStripButton();
            this.m_cutButton = new System.Windows.Forms.ToolStripButton();
            this.m_copyButton = new System.Windows.Forms.ToolStripButton();
            this.m_pasteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.m_undoButton = new System.Windows.Forms.ToolStripButton();
            this.m_redoButton = new System.Windows.Forms.ToolStripButton();
            this.m_viewSizeBar = new System.Windows.Forms.ToolStrip();
            this.m_zoomInButton = new System.Windows.Forms.ToolStripButton();
            this.m_zoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.m_fitToScreenButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_mainMenu = new System.Windows.Forms.MenuStrip();
            this.m_fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.m_newItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_openItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_closeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_saveItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_saveAsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_exportWizardChoicesItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exportDetailsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_siteDetailsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_linkDetailsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exportPartsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_applicationPrintSettingsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pageLayoutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_printPreviewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_exitItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_undoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_redoItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.m_settingsItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cutItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_copyItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_pasteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_viewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeColorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_updateViewSizeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.standardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_standardToolbarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolboxToolbarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_zoomToolbarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_configurationModesToolbarItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_exportDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_saveAsDialog = new System.Windows.Forms.SaveFileDialog();
            this.m_openDialog = new System.Windows.Forms.OpenFileDialog();
            this.m_pageSetup = new System.Windows.Forms.PageSetupDialog();
            this.m_printDoc = new System.Drawing.Printing.PrintDocument();
            this.m_printDialog = new System.Windows.Forms.PrintDialog();
            this.m_printPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.m_docModeBar = new System.Windows.Forms.ToolStrip();
            this.m_autoMode = new System.Windows.Forms.ToolStripButton();
            this.m_manualMode = new System.Windows.Forms.ToolStripButton();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.m_partsCollectionBgWorker = new System.ComponentModel.BackgroundWorker();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.ToolStripSeparator toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem documentationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolContainer.ContentPanel.SuspendLayout();
            this.m_toolContainer.LeftToolStripPanel.SuspendLayout();
            this.m_toolContainer.TopToolStripPanel.SuspendLayout();
            this.m_toolContainer.SuspendLayout();
            this.m_docArea.SuspendLayout();
            this.m_views.SuspendLayout();
            this.m_toolPalette.SuspendLayout();
            this.m_toolbar.SuspendLayout();
            this.m_viewSizeBar.SuspendLayout();
            this.m_mainMenu.SuspendLayout();
            this.m_docModeBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_toolContainer
            // 
            resources.ApplyResources(this.m_toolContainer.ContentPanel, "m_toolContainer.ContentPanel");
            this.m_toolContainer.ContentPanel.Controls.Add(this.m_docArea);
            resources.ApplyResources(this.m_toolContainer, "m_toolContainer");
            this.m_toolContainer.LeftToolStripPanel.Controls.Add(this.m_toolPalette);
            this.m_toolContainer.Name = "m_toolContainer";
            this.m_toolContainer.TopToolStripPanel.Controls.Add(this.m_toolbar);
            this.m_toolContainer.TopToolStripPanel.Controls.Add(this.m_viewSizeBar);
            // 
            // m_docArea
            // 
            this.m_docArea.BackColor = System.Drawing.SystemColors.Window;
            this.m_docArea.Controls.Add(this.m_views);
            resources.ApplyResources(this.m_docArea, "m_docArea");
            this.m_docArea.Name = "m_docArea";
            this.m_docArea.TabStop = false;
            // 
            // m_views
            // 
            this.m_views.Controls.Add(this.DiagramTab);
            this.m_views.Controls.Add(this.PartsTab);
            this.m_views.Controls.Add(this.SiteDetailsTab);
            this.m_views.Controls.Add(this.LinkDetailsTab);
            resources.ApplyResources(this.m_views, "m_views");
            this.m_views.Name = "m_views";
            this.m_views.SelectedIndex = 0;
            this.m_views.TabStop = false;
            this.m_views.SelectedIndexChanged += new System.EventHandler(this.OnTabChanged);
            // 
            // DiagramTab
            // 
            resources.ApplyResources(this.DiagramTab, "DiagramTab");
            this.DiagramTab.Name = "DiagramTab";
            this.DiagramTab.UseVisualStyleBackColor = true;
            // 
            // PartsTab
            // 
            resources.ApplyResources(this.PartsTab, "PartsTab");
            this.PartsTab.Name = "PartsTab";
            this.PartsTab.UseVisualStyleBackColor = true;
            // 
            // SiteDetailsTab
            // 
            resources.ApplyResources(this.SiteDetailsTab, "SiteDetailsTab");
            this.SiteDetailsTab.Name = "SiteDetailsTab";
            this.SiteDetailsTab.UseVisualStyleBackColor = true;
            // 
            // LinkDetailsTab
            // 
            resources.ApplyResources(this.LinkDetailsTab, "LinkDetailsTab");
            this.LinkDetailsTab.Name = "LinkDetailsTab";
            this.LinkDetailsTab.UseVisualStyleBackColor = true;
            // 
            // m_toolPalette
            // 
            resources.ApplyResources(this.m_toolPalette, "m_toolPalette");
            this.m_toolPalette.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_pickTool,
            this.m_siteTool,
            this.m_linkTool});
            this.m_toolPalette.Name = "m_toolPalette";
            // 
            // m_pickTool
            // 
            this.m_pickTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_pickTool, "m_pickTool");
            this.m_pickTool.Image = Properties.Resources.CursorButton;
            this.m_pickTool.Name = "m_pickTool";
            this.m_pickTool.Click += new System.EventHandler(this.OnPickTool);
            // 
            // m_siteTool
            // 
            this.m_siteTool.Checked = true;
            this.m_siteTool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_siteTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_siteTool, "m_siteTool");
            this.m_siteTool.Image = Properties.Resources.RadioButton;
            this.m_siteTool.Name = "m_siteTool";
            this.m_siteTool.Click += new System.EventHandler(this.OnSiteTool);
            // 
            // m_linkTool
            // 
            this.m_linkTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_linkTool, "m_linkTool");
            this.m_linkTool.Image = Properties.Resources.LinkButton;
            this.m_linkTool.Name = "m_linkTool";
            this.m_linkTool.Click += new System.EventHandler(this.OnLinkTool);
            // 
            // m_toolbar
            // 
            resources.ApplyResources(this.m_toolbar, "m_toolbar");
            this.m_toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_newButton,
            this.m_openButton,
            this.m_saveButton,
            toolStripSeparator8,
            this.m_printSettings,
            this.m_pageLayoutButton,
            this.m_printButton,
            this.m_printPreviewButton,
            toolStripSeparator7,
            this.m_cutButton,
            this.m_copyButton,
            this.m_pasteButton,
            this.toolStripSeparator10,
            this.m_undoButton,
            this.m_redoButton});
            this.m_toolbar.Name = "m_toolbar";
            // 
            // m_newButton
            // 
            this.m_newButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_newButton, "m_newButton");
            this.m_newButton.Name = "m_newButton";
            this.m_newButton.Click += new System.EventHandler(this.OnNew);
            // 
            // m_openButton
            // 
            this.m_openButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_openButton, "m_openButton");
            this.m_openButton.Name = "m_openButton";
            this.m_openButton.Click += new System.EventHandler(this.OnOpen);
            // 
            // m_saveButton
            // 
            this.m_saveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_saveButton, "m_saveButton");
            this.m_saveButton.Name = "m_saveButton";
            this.m_saveButton.Click += new System.EventHandler(this.OnSave);
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");
            // 
            // m_printSettings
            // 
            this.m_printSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_printSettings, "m_printSettings");
            this.m_printSettings.Image = Properties.Resources.PrintSettingsButton;
            this.m_printSettings.Name = "m_printSettings";
            this.m_printSettings.Click += new System.EventHandler(this.OnPrintSettings);
            // 
            // m_pageLayoutButton
            // 
            this.m_pageLayoutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_pageLayoutButton, "m_pageLayoutButton");
            this.m_pageLayoutButton.Image = Properties.Resources.PageLayoutButton;
            this.m_pageLayoutButton.Name = "m_pageLayoutButton";
            this.m_pageLayoutButton.Click += new System.EventHandler(this.OnPageLayout);
            // 
            // m_printButton
            // 
            this.m_printButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_printButton, "m_printButton");
            this.m_printButton.Name = "m_printButton";
            this.m_printButton.Click += new System.EventHandler(this.OnPrint);
            // 
            // m_printPreviewButton
            // 
            this.m_printPreviewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_printPreviewButton, "m_printPreviewButton");
            this.m_printPreviewButton.Image = Properties.Resources.PrintPreviewButton;
            this.m_printPreviewButton.Name = "m_printPreviewButton";
            this.m_printPreviewButton.Click += new System.EventHandler(this.OnPrintPreview);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");
            // 
            // m_cutButton
            // 
            this.m_cutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_cutButton, "m_cutButton");
            this.m_cutButton.Name = "m_cutButton";
            this.m_cutButton.Click += new System.EventHandler(this.OnCut);
            // 
            // m_copyButton
            // 
            this.m_copyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_copyButton, "m_copyButton");
            this.m_copyButton.Name = "m_copyButton";
            this.m_copyButton.Click += new System.EventHandler(this.OnCopy);
            // 
            // m_pasteButton
            // 
            this.m_pasteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_pasteButton, "m_pasteButton");
            this.m_pasteButton.Name = "m_pasteButton";
            this.m_pasteButton.Click += new System.EventHandler(this.OnPaste);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // m_undoButton
            // 
            this.m_undoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_undoButton, "m_undoButton");
            this.m_undoButton.Image = Properties.Resources.UndoButton;
            this.m_undoButton.Name = "m_undoButton";
            this.m_undoButton.Click += new System.EventHandler(this.OnUndo);
            // 
            // m_redoButton
            // 
            this.m_redoButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_redoButton, "m_redoButton");
            this.m_redoButton.Image = Properties.Resources.RedoButton;
            this.m_redoButton.Name = "m_redoButton";
            this.m_redoButton.Click += new System.EventHandler(this.OnRedo);
            // 
            // m_viewSizeBar
            // 
            resources.ApplyResources(this.m_viewSizeBar, "m_viewSizeBar");
            this.m_viewSizeBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_zoomInButton,
            this.m_zoomOutButton,
            this.m_fitToScreenButton});
            this.m_viewSizeBar.Name = "m_viewSizeBar";
            // 
            // m_zoomInButton
            // 
            this.m_zoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_zoomInButton, "m_zoomInButton");
            this.m_zoomInButton.Image = Properties.Resources.ZoomIn;
            this.m_zoomInButton.Name = "m_zoomInButton";
            // 
            // m_zoomOutButton
            // 
            this.m_zoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_zoomOutButton, "m_zoomOutButton");
            this.m_zoomOutButton.Image = Properties.Resources.ZoomOut;
            this.m_zoomOutButton.Name = "m_zoomOutButton";
            // 
            // m_fitToScreenButton
            // 
            this.m_fitToScreenButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_fitToScreenButton, "m_fitToScreenButton");
            this.m_fitToScreenButton.Image = Properties.Resources.FitToScreen;
            this.m_fitToScreenButton.Name = "m_fitToScreenButton";
            // 
            // helpToolStripMenuItem
            // 
            helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            documentationToolStripMenuItem,
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripSeparator6,
            aboutToolStripMenuItem});
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // documentationToolStripMenuItem
            // 
            documentationToolStripMenuItem.Name = "documentationToolStripMenuItem";
            resources.ApplyResources(documentationToolStripMenuItem, "documentationToolStripMenuItem");
            documentationToolStripMenuItem.Click += new System.EventHandler(this.OnShowHelpContents);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Click += new System.EventHandler(this.OnShowHelpIndex);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Click += new System.EventHandler(this.OnShowHelpSearch);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // aboutToolStripMenuItem
            // 
            aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(aboutToolStripMenuItem, "aboutToolStripMenuItem");
            aboutToolStripMenuItem.Click += new System.EventHandler(this.OnAbout);
            // 
            // m_mainMenu
            // 
            this.m_mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileMenu,
            this.editToolStripMenuItem,
            this.m_viewMenu,
            helpToolStripMenuItem});
            resources.ApplyResources(this.m_mainMenu, "m_mainMenu");
            this.m_mainMenu.Name = "m_mainMenu";
            this.m_mainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // m_fileMenu
            // 
            this.m_fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_newItem,
            this.m_openItem,
            this.m_closeItem,
            this.m_saveItem,
            this.m_saveAsItem,
            this.toolStripSeparator1,
            this.m_exportWizardChoicesItem,
            this.m_exportDetailsItem,
            this.m_exportPartsItem,
            this.toolStripSeparator3,
            this.m_applicationPrintSettingsItem,
            this.m_pageLayoutItem,
            this.m_printItem,
            this.m_printPreviewItem,
            this.toolStripSeparator4,
            this.m_exitItem});
            this.m_fileMenu.Name = "m_fileMenu";
            resources.ApplyResources(this.m_fileMenu, "m_fileMenu");
            // 
            // m_newItem
            // 
            this.m_newItem.Name = "m_newItem";
            resources.ApplyResources(this.m_newItem, "m_newItem");
            this.m_newItem.Click += new System.EventHandler(this.OnNew);
            // 
            // m_openItem
            // 
            this.m_openItem.Name = "m_openItem";
            resources.ApplyResources(this.m_openItem, "m_openItem");
            this.m_openItem.Click += new System.EventHandler(this.OnOpen);
            // 
            // m_closeItem
            // 
            resources.ApplyResources(this.m_closeItem, "m_closeItem");
            this.m_closeItem.Name = "m_closeItem";
            this.m_closeItem.Click += new System.EventHandler(this.OnClose);
            // 
            // m_saveItem
            // 
            resources.ApplyResources(this.m_saveItem, "m_saveItem");
            this.m_saveItem.Name = "m_saveItem";
            this.m_saveItem.Click += new System.EventHandler(this.OnSave);
            // 
            // m_saveAsItem
            // 
            resources.ApplyResources(this.m_saveAsItem, "m_saveAsItem");
            this.m_saveAsItem.Name = "m_saveAsItem";
            this.m_saveAsItem.Click += new System.EventHandler(this.OnSaveAs);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // m_exportWizardChoicesItem
            // 
            resources.ApplyResources(this.m_exportWizardChoicesItem, "m_exportWizardChoicesItem");
            this.m_exportWizardChoicesItem.Name = "m_exportWizardChoicesItem";
            this.m_exportWizardChoicesItem.Click += new System.EventHandler(this.OnExportChoices);
            // 
            // m_exportDetailsItem
            // 
            this.m_exportDetailsItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_siteDetailsItem,
            this.m_linkDetailsItem});
            resources.ApplyResources(this.m_exportDetailsItem, "m_exportDetailsItem");
            this.m_exportDetailsItem.Name = "m_exportDetailsItem";
            // 
            // m_siteDetailsItem
            // 
            this.m_siteDetailsItem.Name = "m_siteDetailsItem";
            resources.ApplyResources(this.m_siteDetailsItem, "m_siteDetailsItem");
            this.m_siteDetailsItem.Click += new System.EventHandler(this.OnExportSiteDetails);
            // 
            // m_linkDetailsItem
            // 
            this.m_linkDetailsItem.Name = "m_linkDetailsItem";
            resources.ApplyResources(this.m_linkDetailsItem, "m_linkDetailsItem");
            this.m_linkDetailsItem.Click += new System.EventHandler(this.OnExportLinkDetails);
            // 
            // m_exportPartsItem
            // 
            resources.ApplyResources(this.m_exportPartsItem, "m_exportPartsItem");
            this.m_exportPartsItem.Name = "m_exportPartsItem";
            this.m_exportPartsItem.Click += new System.EventHandler(this.OnExportParts);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // m_applicationPrintSettingsItem
            // 
            resources.ApplyResources(this.m_applicationPrintSettingsItem, "m_applicationPrintSettingsItem");
            this.m_applicationPrintSettingsItem.Name = "m_applicationPrintSettingsItem";
            this.m_applicationPrintSettingsItem.Click += new System.EventHandler(this.OnPrintSettings);
            // 
            // m_pageLayoutItem
            // 
            resources.ApplyResources(this.m_pageLayoutItem, "m_pageLayoutItem");
            this.m_pageLayoutItem.Name = "m_pageLayoutItem";
            this.m_pageLayoutItem.Click += new System.EventHandler(this.OnPageLayout);
            // 
            // m_printItem
            // 
            resources.ApplyResources(this.m_printItem, "m_printItem");
            this.m_printItem.Name = "m_printItem";
            this.m_printItem.Click += new System.EventHandler(this.OnPrint);
            // 
            // m_printPreviewItem
            // 
            resources.ApplyResources(this.m_printPreviewItem, "m_printPreviewItem");
            this.m_printPreviewItem.Name = "m_printPreviewItem";
            this.m_printPreviewItem.Click += new System.EventHandler(this.OnPrintPreview);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // m_exitItem
            // 
            this.m_exitItem.Name = "m_exitItem";
            resources.ApplyResources(this.m_exitItem, "m_exitItem");
            this.m_exitItem.Click += new System.EventHandler(this.OnExit);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_undoItem,
            this.m_redoItem,
            this.toolStripSeparator11,
            this.m_settingsItem,
            this.toolStripSeparator9,
            this.m_cutItem,
            this.m_copyItem,
            this.m_pasteItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // m_undoItem
            // 
            resources.ApplyResources(this.m_undoItem, "m_undoItem");
            this.m_undoItem.Name = "m_undoItem";
            this.m_undoItem.Click += new System.EventHandler(this.OnUndo);
            // 
            // m_redoItem
            // 
            resources.ApplyResources(this.m_redoItem, "m_redoItem");
            this.m_redoItem.Name = "m_redoItem";
            this.m_redoItem.Click += new System.EventHandler(this.OnRedo);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // m_settingsItem
            // 
            this.m_settingsItem.Name = "m_settingsItem";
            resources.ApplyResources(this.m_settingsItem, "m_settingsItem");
            this.m_settingsItem.Click += new System.EventHandler(this.OnChangeSettings);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // m_cutItem
            // 
            resources.ApplyResources(this.m_cutItem, "m_cutItem");
            this.m_cutItem.Name = "m_cutItem";
            this.m_cutItem.Click += new System.EventHandler(this.OnCut);
            // 
            // m_copyItem
            // 
            resources.ApplyResources(this.m_copyItem, "m_copyItem");
            this.m_copyItem.Name = "m_copyItem";
            this.m_copyItem.Click += new System.EventHandler(this.OnCopy);
            // 
            // m_pasteItem
            // 
            resources.ApplyResources(this.m_pasteItem, "m_pasteItem");
            this.m_pasteItem.Name = "m_pasteItem";
            this.m_pasteItem.Click += new System.EventHandler(this.OnPaste);
            // 
            // m_viewMenu
            // 
            this.m_viewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customizeColorsToolStripMenuItem,
            this.toolStripSeparator2,
            this.m_updateViewSizeItem,
            this.toolStripSeparator5,
            this.standardToolStripMenuItem});
            this.m_viewMenu.Name = "m_viewMenu";
            resources.ApplyResources(this.m_viewMenu, "m_viewMenu");
            // 
            // customizeColorsToolStripMenuItem
            // 
            this.customizeColorsToolStripMenuItem.Name = "customizeColorsToolStripMenuItem";
            resources.ApplyResources(this.customizeColorsToolStripMenuItem, "customizeColorsToolStripMenuItem");
            this.customizeColorsToolStripMenuItem.Click += new System.EventHandler(this.OnCustomizeColors);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // m_updateViewSizeItem
            // 
            resources.ApplyResources(this.m_updateViewSizeItem, "m_updateViewSizeItem");
            this.m_updateViewSizeItem.Name = "m_updateViewSizeItem";
            this.m_updateViewSizeItem.Click += new System.EventHandler(this.OnUpdateViewSize);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // standardToolStripMenuItem
            // 
            this.standardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_standardToolbarItem,
            this.m_toolboxToolbarItem,
            this.m_zoomToolbarItem,
            this.m_configurationModesToolbarItem});
            this.standardToolStripMenuItem.Name = "standardToolStripMenuItem";
            resources.ApplyResources(this.standardToolStripMenuItem, "standardToolStripMenuItem");
            // 
            // m_standardToolbarItem
            // 
            this.m_standardToolbarItem.Checked = true;
            this.m_standardToolbarItem.CheckOnClick = true;
            this.m_standardToolbarItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_standardToolbarItem.Name = "m_standardToolbarItem";
            resources.ApplyResources(this.m_standardToolbarItem, "m_standardToolbarItem");
            this.m_standardToolbarItem.CheckStateChanged += new System.EventHandler(this.OnStandardToolbar);
            // 
            // m_toolboxToolbarItem
            // 
            this.m_toolboxToolbarItem.Checked = true;
            this.m_toolboxToolbarItem.CheckOnClick = true;
            this.m_toolboxToolbarItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolboxToolbarItem.Name = "m_toolboxToolbarItem";
            resources.ApplyResources(this.m_toolboxToolbarItem, "m_toolboxToolbarItem");
            this.m_toolboxToolbarItem.CheckStateChanged += new System.EventHandler(this.OnToolboxToolbar);
            // 
            // m_zoomToolbarItem
            // 
            this.m_zoomToolbarItem.Checked = true;
            this.m_zoomToolbarItem.CheckOnClick = true;
            this.m_zoomToolbarItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_zoomToolbarItem.Name = "m_zoomToolbarItem";
            resources.ApplyResources(this.m_zoomToolbarItem, "m_zoomToolbarItem");
            this.m_zoomToolbarItem.CheckStateChanged += new System.EventHandler(this.OnZoomToolbar);
            // 
            // m_configurationModesToolbarItem
            // 
            this.m_configurationModesToolbarItem.CheckOnClick = true;
            this.m_configurationModesToolbarItem.Name = "m_configurationModesToolbarItem";
            resources.ApplyResources(this.m_configurationModesToolbarItem, "m_configurationModesToolbarItem");
            this.m_configurationModesToolbarItem.CheckStateChanged += new System.EventHandler(this.OnConfigurationModesToolbar);
            // 
            // m_exportDialog
            // 
            this.m_exportDialog.DefaultExt = "csv";
            resources.ApplyResources(this.m_exportDialog, "m_exportDialog");
            // 
            // m_saveAsDialog
            // 
            this.m_saveAsDialog.DefaultExt = "wdd";
            resources.ApplyResources(this.m_saveAsDialog, "m_saveAsDialog");
            // 
            // m_openDialog
            // 
            this.m_openDialog.DefaultExt = "wdd";
            resources.ApplyResources(this.m_openDialog, "m_openDialog");
            // 
            // m_pageSetup
            // 
            this.m_pageSetup.Document = this.m_printDoc;
            // 
            // m_printDoc
            // 
            this.m_printDoc.DocumentName = "PrintDocument";
            this.m_printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);
            this.m_printDoc.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.OnEndPrint);
            this.m_printDoc.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.OnBeginPrint);
            // 
            // m_printDialog
            // 
            this.m_printDialog.AllowSomePages = true;
            this.m_printDialog.Document = this.m_printDoc;
            this.m_printDialog.UseEXDialog = true;
            // 
            // m_printPreviewDialog
            // 
            resources.ApplyResources(this.m_printPreviewDialog, "m_printPreviewDialog");
            this.m_printPreviewDialog.Document = this.m_printDoc;
            this.m_printPreviewDialog.Name = "m_printPreviewDialog";
            this.m_printPreviewDialog.UseAntiAlias = true;
            // 
            // BottomToolStripPanel
            // 
            resources.ApplyResources(this.BottomToolStripPanel, "BottomToolStripPanel");
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // TopToolStripPanel
            // 
            resources.ApplyResources(this.TopToolStripPanel, "TopToolStripPanel");
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // m_docModeBar
            // 
            resources.ApplyResources(this.m_docModeBar, "m_docModeBar");
            this.m_docModeBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_autoMode,
            this.m_manualMode});
            this.m_docModeBar.Name = "m_docModeBar";
            // 
            // m_autoMode
            // 
            this.m_autoMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_autoMode, "m_autoMode");
            this.m_autoMode.Image = Properties.Resources.AutomaticButton;
            this.m_autoMode.Name = "m_autoMode";
            // 
            // m_manualMode
            // 
            this.m_manualMode.Checked = true;
            this.m_manualMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_manualMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.m_manualMode, "m_manualMode");
            this.m_manualMode.Image = Properties.Resources.ManualButton;
            this.m_manualMode.Name = "m_manualMode";
            // 
            // RightToolStripPanel
            // 
            resources.ApplyResources(this.RightToolStripPanel, "RightToolStripPanel");
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // LeftToolStripPanel
            // 
            resources.ApplyResources(this.LeftToolStripPanel, "LeftToolStripPanel");
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            // 
            // m_partsCollectionBgWorker
            // 
            this.m_partsCollectionBgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_partsCollectionBgWorker_DoWork);
            this.m_partsCollectionBgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_partsCollectionBgWorker_RunWorkerCompleted);
            // 
            // WirelessDesignerApp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_toolContainer);
            this.Controls.Add(this.m_mainMenu);
            this.MainMenuStrip = this.m_mainMenu;
            this.Name = "WirelessDesignerApp";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.WirelessDesignerApp_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosing);
            this.m_toolContainer.ContentPanel.ResumeLayout(false);
            this.m_toolContainer.LeftToolStripPanel.ResumeLayout(false);
            this.m_toolContainer.LeftToolStripPanel.PerformLayout();
            this.m_toolContainer.TopToolStripPanel.ResumeLayout(false);
            this.m_toolContainer.TopToolStripPanel.PerformLayout();
            this.m_toolContainer.ResumeLayout(false);
            this.m_toolContainer.PerformLayout();
            this.m_docArea.ResumeLayout(false);
            this.m_views.ResumeLayout(false);
            this.m_toolPalette.ResumeLayout(false);
            this.m_toolPalette.PerformLayout();
            this.m_toolbar.ResumeLayout(false);
            this.m_toolbar.PerformLayout();
            this.m_viewSizeBar.ResumeLayout(false);
            this.m_viewSizeBar.PerformLayout();
            this.m_mainMenu.ResumeLayout(false);
            this.m_mainMenu.PerformLayout();
            this.m_docModeBar.ResumeLayout(false);
            this.m_docModeBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
