/*
 * Implements a scrollable WinForms canvas that paints a NetworkDocument's sites and links and
 * turns mouse, wheel and keyboard input into edits on that document. Input runs as a small state
 * machine: the current tool (pick, site or link) decides how a press is read, and m_mode carries
 * the gesture from OnMouseDown through OnMouseMove to OnMouseUp. Every edit goes through the
 * document as Move, NewItem or DeleteItem actions, bracketed by StartRecordingActions and
 * StopAndSubmitAsGroup so that one gesture undoes as one step. In scale-to-doc mode a graphics
 * unit (pixels per unit of link distance) and an origin site tie link distances and global site
 * positions to on-screen spacing. While a drag is in progress, a screenshot of the control and a
 * texture brush over it erase the previous rubber-band frame.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Globalization;

using BelveVik.WirelessDesigner.Common;
using BelveVik.WirelessDesigner.Properties;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Implements NetworkView so the document can request repaints through the explicit Invalidate
    /// members near the end of the class; the document's other notifications arrive through the
    /// handlers subscribed in the constructor.
    /// </summary>
    public class NetworkDiagramView : ScrollableControl, NetworkView
    {
        #region Private Attributes
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These three entries of the empty-space context menu pick the tool; OnMouseDown ticks the
        /// entry that matches m_tool just before the menu is shown.
        /// </summary>
        private ToolStripMenuItem m_pickToolItem;
        private ToolStripMenuItem m_siteToolItem;
        private ToolStripMenuItem m_linkToolItem;
        /// <summary>
        /// The current tool. It is written through the Tool property so that the cursor and
        /// selection follow it, and every mouse handler reads it to decide what a press, drag or
        /// release means.
        /// </summary>
        private ToolType m_tool;
        /// <summary>
        /// The phase of the gesture in progress. The mouse-up handlers, FinishMove, FinishBoxSelect
        /// and ExitLink set it back to NORMAL, so a gesture that never reaches its release leaves
        /// the view in its intermediate mode.
        /// </summary>
        private InterfaceModes m_mode;
        /// <summary>
        /// Records whether the item under the press was already selected before ClickItem ran.
        /// OnMouseUp uses it to treat a click without a drag as a toggle that deselects the item.
        /// </summary>
        private bool m_previouslySel;
        /// <summary>
        /// A drag threshold the size of the system drag rectangle, re-centred on each press. A move
        /// or box select only starts once the pointer leaves it, so small jitter during a click
        /// does not move items.
        /// </summary>
        private Rectangle m_inactiveBox;
        /// <summary>
        /// The item the current gesture concerns: the clicked or right-clicked item, the site a
        /// link is dragged from, or the item whose properties dialog is open.
        /// </summary>
        private NetworkItem m_targetItem;
        /// <summary>
        /// Guards m_graphicsUnit. The GraphicsUnit getter throws while this is false, and the
        /// setter only rescales the view when it is already true.
        /// </summary>
        private bool m_isGraphicsUnit;
        /// <summary>
        /// Pixels per unit of link distance. AdjustLink multiplies a distance by it to get a drawn
        /// length, and zooming, fitting and unit changes scale it along with the item spacing.
        /// </summary>
        private double m_graphicsUnit;
        /// <summary>
        /// The units m_graphicsUnit is currently expressed in, so that OnMetricChanged can convert
        /// from the previous units to the new ones.
        /// </summary>
        private PhysicalValue.Unit m_oldUnit;
        /// <summary>
        /// The connection-point index on m_targetItem where a new link starts. FinishLink swaps it
        /// with the destination's index when it reverses the link direction.
        /// </summary>
        private int m_linkConPoint;
        /// <summary>
        /// The view coordinate of that connection point; MoveLink draws the rubber-band line from
        /// here.
        /// </summary>
        private Point m_conPointCoord;
        /// <summary>
        /// The selection in insertion order. SelectItem does not check for duplicates, so callers
        /// test Contains or clear the list first.
        /// </summary>
        private List<NetworkItem> m_selectedItems = new List<NetworkItem>();
        /// <summary>
        /// Parallel to m_selectedItems: TryStartMoveItem fills both in the same order, and
        /// FinishMove walks the two lists in step to work out each item's net displacement for
        /// undo.
        /// </summary>
        private List<Point> m_originalPositions = new List<Point>();
        /// <summary>
        /// The globally positioned site that PlaceSite measures every other positioned site
        /// against. It is cleared when that site is deleted and re-chosen from the remaining sites.
        /// </summary>
        private NetworkSite m_originSite;
        /// <summary>
        /// The offset MoveItem applies. It is set just before a traversal because the traversal
        /// callback receives only the site.
        /// </summary>
        private SizeF m_moveOffset;
        /// <summary>
        /// A screenshot of the control taken when a drag starts. FinishMove, FinishBoxSelect and
        /// ExitLink dispose it and set it back to null.
        /// </summary>
        private Bitmap m_background;
        /// <summary>
        /// A texture brush over m_background. Pens built from it paint the screenshot's pixels,
        /// which erases the previous frame of a rubber band.
        /// </summary>
        private TextureBrush m_backgroundBrush;
        /// <summary>
        /// The last pointer position drawn by MoveBoxSelect or MoveLink. Point.Empty means nothing
        /// has been drawn yet, so there is no old frame to erase.
        /// </summary>
        private Point m_savePoint = Point.Empty;
        private static Cursor radioCursor;
        private static Cursor linkCursor;
        private ContextMenuStrip m_contextMenu;

        /// <summary>
        /// A dashed black pen with the default width of 1, created in the static constructor. Its
        /// half width, 0.5, converts to 0 with Convert.ToInt32, so the box-select areas grow by 1
        /// pixel and do not shift.
        /// </summary>
        private static Pen SELECT_PEN;

        /// <summary>
        /// Static, so every view shares it. Copy resets it to 0,0, and each site pasted afterwards
        /// lands 20 pixels right and down of the previous one, across pastes and across views.
        /// </summary>
        private static Point newPastePosition = new Point(0, 0);

        /// <summary>
        /// The anchor of a right-click or of a box select. OnAddSite creates its site here, and
        /// MoveBoxSelect and FinishBoxSelect span the box from here.
        /// </summary>
        private Point m_origin = Point.Empty;
        private NetworkDocument m_doc;

        /// <summary>
        /// The zoom step factors. OnZoomIn followed by OnZoomOut gives 1.5 × 0.75 = 1.125, so the
        /// two do not cancel.
        /// </summary>
        private const double ZOOM_OUT_RATIO = 0.75;
        private const double ZOOM_IN_RATIO = 1.5;
        private const double DEFAULT_GRAPHICS_UNIT = 4;
        /// <summary>
        /// The arrow-key nudge in pixels, applied to every selected item by ProcessDialogKey.
        /// </summary>
        private const int DEFAULT_NUDGE = 5;

        /// <summary>
        /// How far DuplicateSelection places each copy from its original: 50 pixels right and 50
        /// down.
        /// </summary>
        private static readonly Size DUPLICATE_OFFSET = new Size(50, 50);

        #endregion

        #region Properties
        /// <summary>
        /// Shared by every view. MoveBoxSelect and FinishBoxSelect read its width and draw with it,
        /// so it has to stay undisposed for as long as any view can box-select.
        /// </summary>
        public static Pen SelectPen
        {
            get { return SELECT_PEN; }
        }

        #endregion

        #region Events

        /// <summary>
        /// Carries the newly chosen tool. It is raised only by the context-menu tool entries, not
        /// by the Tool setter, so code that sets Tool directly has to update its own tool UI.
        /// </summary>
        public delegate void NewToolType(object sender, ToolType newType);
        public event NewToolType ChangingToolType;
        /// <summary>
        /// The Enable events report whether cut, copy and paste make sense. They are raised with
        /// true when a selection appears or a copy succeeds, and with false when the selection
        /// empties.
        /// </summary>
        public event EnableInterfaceItem EnableCopy;
        public event EnableInterfaceItem EnableCut;
        public event EnableInterfaceItem EnablePaste;

        #endregion

        #region Constructors

        /// <summary>
        /// Subscribes to the document before anything else reads it. OnDocNameChanged below already
        /// needs m_doc to take the document's name.
        /// </summary>
        public NetworkDiagramView(NetworkDocument doc)
        {
            InitializeComponent();

            // Take a copy of the pointer to the doc so we don't have to keep
            // calling a function on each "get" request.
            m_doc = doc; 

            // Make this object listen to any changes in the document.
            m_doc.DocNameChanged += new NetworkDocument.NotifyView(OnDocNameChanged);
            m_doc.UnitsChanged += new NetworkDocument.NotifyView(OnMetricChanged);
            m_doc.ScaleToDocChanged += new NetworkDocument.NotifyView(OnScaleItems);
            m_doc.RefreshView += new NetworkDocument.NotifyView(OnRefreshView);
            m_doc.RefreshViewArea += new NetworkDocument.NotifyViewRefresh(OnRefreshViewArea);

            // Snapshots the document units so that the first UnitsChanged converts the graphics
            // unit from these units.
            m_oldUnit = m_doc.Units;

            // Initialize values.
            OnDocNameChanged(); // name

            // Only the size is set here. ClickItem and PrepareForBoxSelect move the rectangle so
            // that it is centred on each press.
            m_inactiveBox = new Rectangle(0, 0, SystemInformation.DragSize.Width,
                SystemInformation.DragSize.Height);

            // Indicate to programs whether there is data available for the
            // paste operation.
            if (EnablePaste != null)
            {
                EnablePaste(false);
            }
        }

        /// <summary>
        /// Creates the context menu and initializes its components. 
        /// Called by the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(NetworkDiagramView));

            // 
            // m_contentMenu
            // 
            this.m_contextMenu = new ContextMenuStrip(this.components);

            this.m_pickToolItem = new ToolStripMenuItem();
            this.m_siteToolItem = new ToolStripMenuItem();
            this.m_linkToolItem = new ToolStripMenuItem();
            ToolStripMenuItem m_addSiteItem = new System.Windows.Forms.ToolStripMenuItem();
            ToolStripSeparator toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();

            this.m_contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_addSiteItem
            // 
            m_addSiteItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
            m_addSiteItem.Name = "m_addSiteItem";
            resources.ApplyResources(m_addSiteItem, "m_addSiteItem");
            m_addSiteItem.Click += new System.EventHandler(OnAddSite);
            
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

            //
            // m_contextMenu
            //
            this.m_contextMenu.Items.AddRange(new ToolStripItem[] {
            this.m_pickToolItem,
            this.m_siteToolItem,
            this.m_linkToolItem,
            toolStripSeparator2,
            m_addSiteItem});
            this.m_contextMenu.Name = "m_contextMenu";
            this.m_contextMenu.ShowCheckMargin = true;
            this.m_contextMenu.ShowImageMargin = false;
            resources.ApplyResources(this.m_contextMenu, "m_contextMenu");
            // 
            // m_pickToolItem
            // 
            this.m_pickToolItem.Name = "m_pickToolItem";
            resources.ApplyResources(this.m_pickToolItem, "m_pickToolItem");
            this.m_pickToolItem.Click += new System.EventHandler(this.OnSelectPickTool);
            // 
            // m_siteToolItem
            // 
            this.m_siteToolItem.Name = "m_siteToolItem";
            resources.ApplyResources(this.m_siteToolItem, "m_siteToolItem");
            this.m_siteToolItem.Click += new System.EventHandler(this.OnSelectSiteTool);
            // 
            // m_linkToolItem
            // 
            this.m_linkToolItem.Name = "m_linkToolItem";
            resources.ApplyResources(this.m_linkToolItem, "m_linkToolItem");
            this.m_linkToolItem.Click += new System.EventHandler(this.OnSelectLinkTool);
            this.m_contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        public void CloseView()
        {
        }

        /// <summary>
        /// The three tool handlers go through the Tool property, so the cursor and selection
        /// change, and then report the new tool to listeners such as a toolbar.
        /// </summary>
        private void OnSelectPickTool(object sender, EventArgs e)
        {
            Tool = ToolType.PICK;
            if (ChangingToolType != null) ChangingToolType(this, 
                m_tool);
        }

        private void OnSelectSiteTool(object sender, System.EventArgs e)
        {
            Tool = ToolType.SITE;
            if (ChangingToolType != null) ChangingToolType(this,
                m_tool);
        }

        private void OnSelectLinkTool(object sender, System.EventArgs e)
        {
            Tool = ToolType.LINK;
            if (ChangingToolType != null) ChangingToolType(this,
                m_tool);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// m_origin holds the right-click location that OnMouseDown stored before opening the menu,
        /// so the new site appears where the menu was opened.
        /// </summary>
        private void OnAddSite(object sender, System.EventArgs e)
        {
            CreateSite(m_origin);
        }

        #endregion

        #region Accessors

        /// <summary>
        /// AutoScrollPosition reads back as negative values when the control is scrolled, but is
        /// set with positive ones. This property turns both into a positive distance: scrolled 100
        /// pixels right, AutoScrollPosition.X is -100 and ScrollOffset.Width is 100.
        /// </summary>
        public Size ScrollOffset
        {
            get
            {
                return new Size(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            }
            set
            {
                AutoScrollPosition = new Point(value.Width, value.Height);
            }
        }

        public NetworkDocument Doc
        {
            get
            {
                return m_doc;
            }

            // A null value is ignored and the current document is kept.
            set
            {
                if (value != null)
                {
                    m_doc = value;
                }
            }
        }

        /// <summary>
        /// Choosing SITE or LINK clears the selection, while PICK keeps it. LINK starts with the No
        /// cursor until OnMouseMove finds a connection point under the pointer.
        /// </summary>
        public ToolType Tool
        {
            get
            {
                return m_tool;
            }
            set
            {
                m_tool = value;
                switch (m_tool)
                {
                    case ToolType.SITE:
                        this.Cursor = NetworkDiagramView.radioCursor;
                        DeselectAll();
                        break;
                    case ToolType.LINK:
                        this.Cursor = Cursors.No;
                        DeselectAll();
                        break;
                    default:
                        this.Cursor = Cursors.Arrow;
                        break;
                }
            }
        }

        /// <summary>
        /// Reading the value before it has been calculated or set throws InvalidOperationException;
        /// test IsGraphicsUnit first.
        /// </summary>
        public double GraphicsUnit
        {
            get
            {
                if (m_isGraphicsUnit)
                {
                    return m_graphicsUnit;
                }
                else
                {
                    throw new InvalidOperationException("The graphics unit " +
                        "property can't be retrieved because it has not yet " +
                        "been calculated.");
                }
            }
            // When a unit already exists, the view is rescaled by new divided by old so that items
            // keep their distances in document units. For example, going from 4 to 8 calls
            // ScaleView(2), which doubles every item's distance from the viewport centre. The
            // first assignment only stores the value.
            set
            {
                if (m_isGraphicsUnit)
                {
                    ScaleView(value / m_graphicsUnit);
                }
                m_graphicsUnit = value;
                m_isGraphicsUnit = true;
            }
            
        }

        public bool IsGraphicsUnit
        {
            get
            {
                return m_isGraphicsUnit;
            }
        }

        #endregion

        #region Event Handling

        private void OnDocNameChanged()
        {
            this.Name = m_doc.Name;
            this.Text = m_doc.Name;
        }

        /// <summary>
        /// Rescales the graphics unit by the ratio PhysicalValue gives between the new and the
        /// previous units, without moving any item. It runs even when no unit has been calculated
        /// yet, in which case the unset value is scaled.
        /// </summary>
        private void OnMetricChanged()
        {
            m_graphicsUnit *= PhysicalValue.GetConversionRatio(m_doc.Units,
                m_oldUnit);
            m_oldUnit = m_doc.Units;
        }

        private void OnRefreshView()
        {
            Invalidate();
        }

        /// <summary>
        /// Areas from the document are in document coordinates; subtracting the scroll offset turns
        /// them into client coordinates for Invalidate.
        /// </summary>
        private void OnRefreshViewArea(Rectangle area)
        {
            Size offset = ScrollOffset;
            area.X -= offset.Width;
            area.Y -= offset.Height;
            Invalidate(area);
        }

        /// <summary>
        /// ScaleView spreads the items about the viewport centre. The graphics unit is multiplied
        /// by the same factor directly rather than through the GraphicsUnit setter, which would
        /// call ScaleView a second time.
        /// </summary>
        public void OnZoomIn(object sender, System.EventArgs e)
        {
            ScaleView(ZOOM_IN_RATIO);
            if (m_isGraphicsUnit) {
                m_graphicsUnit *= ZOOM_IN_RATIO;
            }
        }

        public void OnZoomOut(object sender, System.EventArgs e)
        {
            ScaleView(ZOOM_OUT_RATIO);
            if (m_isGraphicsUnit)
            {
                m_graphicsUnit *= ZOOM_OUT_RATIO;
            }
        }

        /// <summary>
        /// Scales and shifts every item's position so that the whole diagram fits the control,
        /// keeping its aspect, then resets scrolling to the top-left. Item sizes are not scaled;
        /// only their positions are.
        /// </summary>
        public void OnFitToScreen(object sender, EventArgs e)
        {
            NetworkItem[] items = m_doc.GetItems();
            var screenSize = this.Size;

            if (items != null && items.Length != 0)
            {
                // minX and minY are the smallest positions. maxX with maxSize tracks the item
                // whose right edge reaches farthest, and maxY with maxSize the one whose bottom
                // reaches lowest, so that item's box can be kept on screen.
                if (items.Length > 1)
                {
                    int minX;
                    int minY;
                    int maxX;
                    int maxY;
                    NetworkItem current = items[0];
                    Size maxSize = new Size(current.Width, current.Height);
                    Size offset = ScrollOffset;
                    minX = current.X;
                    maxX = current.X;
                    minY = current.Y;
                    maxY = current.Y;
                    for (int i = 1; i < items.Length; i++)
                    {
                        current = items[i];
                        minX = Math.Min(minX, current.X);
                        minY = Math.Min(minY, current.Y);
                        // Compares right edges, not positions. An item at X 280 with width 100
                        // beats one at X 300 with width 50, because 380 is more than 350.
                        if (current.X + current.Width > (maxX + maxSize.Width))
                        {
                            maxX = current.X;
                            maxSize.Width = current.Width;
                        }
                        if (current.Y + current.Height >
                            (maxY + maxSize.Height))
                        {
                            maxY = current.Y;
                            maxSize.Height = current.Height;
                        }
                    }

                    // Reserving the farthest item's size means that once positions are scaled into
                    // the remaining space, that item's whole box still fits. For example, with
                    // positions 100 and 300, width 50 and a control 450 wide: 400 / 200 gives
                    // xRatio 2.
                    screenSize = Size.Subtract(screenSize, maxSize);
                    double xRatio = Convert.ToDouble(screenSize.Width) /
                        Convert.ToDouble(maxX - minX);
                    double yRatio = Convert.ToDouble(screenSize.Height) /
                        Convert.ToDouble(maxY - minY);
                    double accRatio;
                    int offsetX;
                    int offsetY;
                    int accMinX;
                    int accMinY;
                    // The smaller ratio wins so that both axes fit. The other axis is centred by
                    // splitting its leftover space in half.
                    if (xRatio < yRatio)
                    {
                        accRatio = xRatio;
                        offsetX = 0;
                        offsetY = Convert.ToInt32(Math.Truncate((screenSize.Height
                            - (accRatio * (maxY - minY))) / 2.0));
                    }
                    else
                    {
                        accRatio = yRatio;
                        offsetY = 0;
                        offsetX = Convert.ToInt32(Math.Truncate((screenSize.Width
                            - ((maxX - minX) * accRatio)) / 2.0));
                    }
                    // Subtracting the scaled minimum puts the leftmost or topmost position at 0,
                    // plus any centring offset. In the example above, 100 × 2 − 200 gives 0 and
                    // 300 × 2 − 200 gives 400, so the right edge lands at 450.
                    accMinX = Convert.ToInt32(Math.Truncate(minX * accRatio));
                    accMinY = Convert.ToInt32(Math.Truncate(minY * accRatio));

                    m_doc.StartRecordingActions();
                    for (int i = 0; i < items.Length; i++) {
                        current = items[i];
                        int newX = Convert.ToInt32(Math.Truncate(
                            accRatio * current.X)) - accMinX + offsetX;
                        int newY = Convert.ToInt32(Math.Truncate(
                            accRatio * current.Y)) - accMinY + offsetY;
                        MoveAction moveAct = new MoveAction(
                            current, new Size(newX - current.X, 
                            newY - current.Y));
                        m_doc.PerformAction(moveAct);
                    }

                    // The diagram's spacing changed by accRatio, so the pixels-per-distance unit
                    // changes by the same factor. The single-item branch moves the item without
                    // scaling, so the unit is left as it is there.
                    if (m_isGraphicsUnit)
                    {
                        m_graphicsUnit *= accRatio;
                    }
                    m_doc.StopAndSubmitAsGroup();
                }
                else
                {
                    // A single item is centred. Its size is taken out of the screen size first, so
                    // (screen − size) / 2 is its top-left.
                    NetworkItem current = items[0];
                    screenSize.Width -= current.Width;
                    screenSize.Height -= current.Height;
                    MoveAction act = new MoveAction(current, new Size(
                        screenSize.Width / 2 - current.X,
                        screenSize.Height / 2 - current.Y));
                    m_doc.PerformAction(act);
                }

                this.AutoScrollMinSize = this.Size;
                this.AutoScrollPosition = new Point(0, 0);
                Invalidate();
            }
        }

        /// <summary>
        /// Painting is skipped entirely while the document reports AllowPaint as false. Otherwise
        /// each visible item whose view box overlaps the clip rectangle is painted, with a flag
        /// saying whether it is selected.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            if (m_doc.AllowPaint)
            {
                base.OnPaint(e);
                var items = m_doc.GetItemEnumerator();
                Size scrollOffset = ScrollOffset;
                while (items.MoveNext())
                {
                    NetworkItem current = items.Current;
                    int left = current.GetViewX(ScrollOffset);
                    int top = current.GetViewY(ScrollOffset);
                    if (left + current.Width > e.ClipRectangle.Left)
                    {
                        if (left < e.ClipRectangle.Right)
                        {
                            if (top + current.Height > e.ClipRectangle.Top)
                            {
                                if (top < e.ClipRectangle.Bottom && current.Visible)
                                {
                                    current.Paint(e.Graphics, scrollOffset,
                                        m_selectedItems.Contains(current));
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
        #region Printable Canvas Members

        public void PrepareForPrint(Color pageColor)
        {
        }

        /// <summary>
        /// Renders the document's content bounds into a single bitmap that is not fitted to the
        /// page. Print draws the items shifted so that the top-left of the content lands at 0,0 in
        /// the bitmap.
        /// </summary>
        public CyteNix.Utilities.PrintImage[] GetPrintImages(bool printBackground)
        {
            // Create an image from the contents of this diagram.
            Graphics parG = CreateGraphics();
            Graphics g;
            CyteNix.Utilities.PrintImage pImg = new CyteNix.Utilities.PrintImage();
            pImg.FitOnPage = false;
            pImg.FitPageWidth = false;
            pImg.Outline = true;
            Rectangle docArea = m_doc.GetContentsSize();
            Bitmap bmp = new Bitmap(docArea.Width, docArea.Height, parG);
            g = Graphics.FromImage(bmp);
            Print(g, docArea, printBackground);
            parG.Dispose();
            g.Dispose();
            pImg.Contents = bmp;
            return new CyteNix.Utilities.PrintImage[] { pImg };
        }

        /// <summary>
        /// Temporarily moves every item by minus the content origin, paints the items that are
        /// visible and inside the clip with no scroll offset and no selection marks, and then moves
        /// them all back. The restore loop must run for the items to return to their positions.
        /// </summary>
        public void Print(Graphics g, Rectangle docArea, bool printBackground)
        {
            RectangleF clipRect = g.ClipBounds;
            // The background is filled only over the graphics clip bounds, in the control's
            // BackColor, and only when the caller asks for it.
            if (printBackground)
            {
                g.FillRectangle(new SolidBrush(BackColor), clipRect);
            }
            // Shift the document's items so that they are relative
            // to the document area.
            int xOff = docArea.Left, yOff = docArea.Top;

            // Start the offset computation.
            var iter = m_doc.GetItemEnumerator();
            while (iter.MoveNext())
            {
                NetworkItem item = iter.Current;
                item.X = item.X - xOff;
                item.Y = item.Y - yOff;
            }

            // Draw the document's items on the image.
            iter = m_doc.GetItemEnumerator();
            while (iter.MoveNext())
            {
                NetworkItem current = iter.Current;
                if (current.X + current.Width > clipRect.Left &&
                    current.X < clipRect.Right &&
                    current.Y + current.Height > clipRect.Top &&
                    current.Y < clipRect.Bottom)
                {
                    if (current.Visible)
                    {
                        current.Paint(g, new Size(0, 0), false);
                    }
                }
            }

            // Re-adjust the offsets.
            iter = m_doc.GetItemEnumerator();
            while (iter.MoveNext())
            {
                NetworkItem current = iter.Current;
                current.X = current.X + xOff;
                current.Y = current.Y + yOff;
            }
        }

        public void ConcludePrint()
        {
        }

        #endregion
        #region Public Methods

        public Rectangle GetContentsSize()
        {
            return m_doc.GetContentsSize();
        }

        /// <summary>
        /// Moves every item so that the content starts at the document origin wherever the viewport
        /// allows, then resizes the scroll area and sets the scroll position so that the content
        /// appears to stay where it was on screen.
        /// </summary>
        public void UpdateViewSize()
        {
            Rectangle contentsSize = m_doc.GetContentsSize();
            Size scrollOffset = ScrollOffset;
            Point newOffsets = new Point();
            // When the viewport's left edge is past the content's left edge, the items shift left
            // by content.X and the scroll position drops by the same amount. For example, with
            // scroll 200 and content X 50, the items move −50 and the scroll becomes 150, so an
            // item at 250 still shows at view X 50.
            if (scrollOffset.Width > contentsSize.X)
            {
                newOffsets.X = scrollOffset.Width - contentsSize.X;
                scrollOffset.Width = contentsSize.X;
              
            }
            else
            {
                // Content wider than the control is shifted so that its left edge is at 0.
                if (contentsSize.Width > this.Width)
                {
                    scrollOffset.Width += contentsSize.X 
                        - scrollOffset.Width;
                }
                else
                {
                    // Otherwise the shift is the current scroll plus however far the content's
                    // right edge overruns the viewport. For example, with scroll 0, content X 120,
                    // width 300 and control width 500, the shift is 0 and the extent becomes 420.
                    scrollOffset.Width += Math.Max(0, 
                        (contentsSize.X + contentsSize.Width) - 
                        (scrollOffset.Width + this.Width));
                }
                contentsSize.Width += contentsSize.X - scrollOffset.Width;
                newOffsets.X = 0;
            }

            if (scrollOffset.Height > contentsSize.Y)
            {
                newOffsets.Y = scrollOffset.Height - contentsSize.Y;
                scrollOffset.Height = contentsSize.Y;
    
            }
            else
            {
                if (contentsSize.Height > this.Height)
                {
                    scrollOffset.Height += contentsSize.Y - 
                        scrollOffset.Height;
                }
                else
                {
                    scrollOffset.Height += Math.Max(0, 
                        (contentsSize.Y + contentsSize.Height) -
                        (scrollOffset.Height + this.Height));
                }
                contentsSize.Height += contentsSize.Y - scrollOffset.Height;
                newOffsets.Y = 0;
            }

            // Every item receives the same shift, recorded as one undo group.
            m_doc.StartRecordingActions();
            foreach (NetworkItem current in m_doc.GetItems())
            {
                MoveAction action = new MoveAction(current, new Size(-
                    scrollOffset.Width, -scrollOffset.Height));
                m_doc.PerformAction(action);
            }

            m_doc.StopAndSubmitAsGroup();
            Size minSize = new Size();
            // The scroll area is never smaller than the control, so scroll bars appear only when
            // the content extent goes past it.
            minSize.Width = Math.Max(this.Width, 
                contentsSize.Width);
            minSize.Height = Math.Max(this.Height, 
                contentsSize.Height);
            AutoScrollMinSize = minSize;
            AutoScrollPosition = newOffsets;

            Invalidate();
        }

        /// <summary>
        /// Recomputes the graphics unit from scratch and, if none is chosen, picks the origin site.
        /// Items are scanned in document order: the first site with a global position becomes the
        /// origin, a second positioned site sets the unit from the pair, and the first link met
        /// sets it from its drawn length. The scan stops once both an origin and a unit have been
        /// found.
        /// </summary>
        public void InitScales()
        {
            if (m_doc.ScaleToDoc)
            {
                ClearGraphicsUnit();
                bool linkFound = false;
                foreach (NetworkItem item in m_doc.GetItems())
                {
                    if (item is NetworkSite)
                    {
                        if ((item as NetworkSite).HasGlobalPosition)
                        {
                            // An origin chosen earlier is kept, because only a null m_originSite
                            // is replaced here.
                            if (m_originSite == null)
                            {
                                m_originSite = (item as NetworkSite);
                                if (linkFound)
                                    break;
                            }
                            else if (item != m_originSite)
                            {
                                // The unit was cleared just above, so the GraphicsUnit setter only
                                // stores the value and does not rescale the view.
                                CalculateGUFromSite(item as NetworkSite);
                                break;
                            }
                        }
                    }
                    else if (item is NetworkLink && !linkFound)
                    {
                        NetworkLink newLink = item as NetworkLink;
                        this.CalculateGUFromLink(newLink);
                        if (m_originSite != null)
                            break;
                        else
                            linkFound = true;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Runs on the document's ScaleToDocChanged event. It makes sure a unit exists, places
        /// every globally positioned site relative to the origin, and stretches each link without a
        /// global position to its stated distance.
        /// </summary>
        public void OnScaleItems()
        {
            if (m_doc.ScaleToDoc)
            {
                if (!IsGraphicsUnit)
                {
                    InitScales();
                }

                foreach (NetworkItem item in m_doc.GetItems())
                {
                    if (item is NetworkSite)
                    {
                        NetworkSite site = item as NetworkSite;
                        if (site.HasGlobalPosition)
                        {
                            PlaceSite(site);
                        }
                    }
                    else if (item is NetworkLink)
                    {
                        NetworkLink link = item as NetworkLink;
                        if (!link.HasGlobalPosition)
                        {
                            AdjustLink(link.First,
                                link.Second, link);
                        }
                    }
                }
                Invalidate();
            }
        }

        public void ClearGraphicsUnit()
        {
            m_isGraphicsUnit = false;
        }

        #endregion
        #region Private Methods

        #region Scale to Doc Methods

        /// <summary>
        /// Moves a site, with the items connected to it, to its position
        /// relative to the origin site.
        /// </summary>
        private void PlaceSite(NetworkSite site)
        {
            // The first site placed becomes the origin and does not move. Every other site is
            // positioned relative to it.
            if (m_originSite == null || m_originSite == site)
            {
                m_originSite = site;
                return;
            }
            // A missing unit is derived from this site and the origin. Because no unit exists at
            // that point, the setter does not rescale the view.
            if (!IsGraphicsUnit)
            {
                CalculateGUFromSite(site);
            }

            double x;
            double y;
            this.RotateSiteToOrigin(site.SitePosition, out x, out y);
            // The rotated frame gives north as positive, while screen Y grows downward, so the Y
            // value is negated.
            y = -y;
            // The target pixel is the origin's top-left plus the scaled offset, and the move is
            // that target minus the site's current top-left. For example, with x 10, a unit of 4,
            // origin X 100 and site X 90, moveX is 40 + 100 − 90, which is 50.
            float moveX = Convert.ToSingle(x * GraphicsUnit + m_originSite.X -
                site.X);
            float moveY = Convert.ToSingle(y * GraphicsUnit + m_originSite.Y -
                site.Y);
            m_moveOffset.Width = moveX;
            m_moveOffset.Height = moveY;

            // Neighbouring sites that have their own global position are flagged Visited before
            // the traversal below; ResetTraversal clears the flags once the moves are done.
            foreach (NetworkLink link in site.Links)
            {
                NetworkSite otherSite = link.Other(site);
                if (otherSite.HasGlobalPosition)
                {
                    otherSite.Visited = true;
                }
            }

            // Move items connected to this site.
            NetworkDocument.TraverseConnection(site,
                this.MoveItem, null);

            // Sites whose radio part number contains IH2N also have their second set of
            // connections walked with the same offset.
            if (site.Radio.PartNumber.Contains("IH2N"))
            {
                NetworkDocument.TraverseConnection2N(site, MoveItem, null);
            }

            m_doc.ResetTraversal();
            UpdateViewSize();

        }

        /// <summary>
        /// Converts a global position into east and north offsets from the origin site. The
        /// Cartesian point is first rotated about the z axis by minus the origin's longitude, then
        /// tilted by the origin's latitude. For the origin itself, on standard spherical
        /// coordinates, both outputs come out as 0.
        /// </summary>
        private void RotateSiteToOrigin(GlobalPosition positionToRotate,
            out double mappedX, out double mappedY)
        {
            double spherX;
            double spherY;
            double spherZ;

            double xRotationRad = -m_originSite.SitePosition.longitude * Math.PI / 180.0;
            GlobalPosition.GetCartesianCoordinates(m_doc.Units, positionToRotate,
                out spherX, out spherY, out spherZ);

            // Matrix rotation with rotation around z axis.
            double intermediateX = spherX * Math.Cos(
                xRotationRad) - spherY * 
                Math.Sin(xRotationRad);
            double intermediateY = spherX * Math.Sin(xRotationRad)
                + spherY * Math.Cos(xRotationRad);
            spherX = intermediateX;
            spherY = intermediateY;

            double yRotationRad = (m_originSite.SitePosition.latitude
                * Math.PI / 180.0);
            // This is the z component after rotating in the x–z plane by the origin's latitude.
            // The rotated y becomes the east offset and this value becomes the north offset.
            double finalZ = spherZ * Math.Cos(yRotationRad) - spherX *
                Math.Sin(yRotationRad);
            double sin = Math.Sin(yRotationRad);
            double cos = Math.Cos(yRotationRad);

            mappedX = intermediateY;
            mappedY = finalZ;
        }

        /// <summary>
        /// Derives the unit from how far this site is drawn from the origin compared with their
        /// geographic offsets. Each axis gives the absolute ratio of pixels to document distance,
        /// and the smaller non-zero ratio is kept. For example, offsets of 10 and 5 drawn 40 and 30
        /// pixels apart give 4 and 6, so 4 is used. When both offsets are zero, the unit becomes 0.
        /// </summary>
        private void CalculateGUFromSite(NetworkSite site)
        {
            double xOffset;
            double yOffset;
            GlobalPosition.GetXYOffsets(m_doc.Units,
                m_originSite.SitePosition, site.SitePosition,
                out xOffset, out yOffset);
            double xScreenOffset = Convert.ToDouble(m_originSite.X - site.X);
            double yScreenOffset = Convert.ToDouble(m_originSite.Y - site.Y);
            double accX;
            if (xOffset != 0)
            {
                accX = Math.Abs(xScreenOffset / xOffset);
            }
            else
            {
                accX = 0;
            }
            double accY;
            if (yOffset != 0)
            {
                accY = Math.Abs(yScreenOffset / yOffset);
            }
            else
            {
                accY = 0;
            }
            if (accX < accY)
            {
                if (accX != 0)
                {
                    GraphicsUnit = accX;
                }
                else
                {
                    GraphicsUnit = accY;
                }
            }
            else
            {
                if (accY != 0)
                {
                    GraphicsUnit = accY;
                }
                else
                {
                    GraphicsUnit = accX;
                }
            }
        }

        /// <summary>
        /// Sets the unit to the link's drawn centre-to-centre length divided by its distance.
        /// Centres 300 pixels apart with a distance of 75 give 4, and a zero distance falls back to
        /// 4.0. If a unit already exists, the setter rescales the whole view.
        /// </summary>
        private void CalculateGUFromLink(NetworkLink newLink)
        {
            NetworkSite siteA = newLink.First;
            NetworkSite siteB = newLink.Second;
            double aX = siteA.X + Convert.ToDouble(siteA.Width) / 2.0;
            double aY = siteA.Y + Convert.ToDouble(siteA.Height) / 2.0;
            double bX = siteB.X + Convert.ToDouble(siteB.Width) / 2.0;
            double bY = siteB.Y + Convert.ToDouble(siteB.Height) / 2.0;
            double xOffset = bX - aX;
            double yOffset = bY - aY;
            double diagram = Math.Sqrt(Math.Pow(xOffset, 2) + Math.Pow(
                yOffset, 2));
            if (newLink.Distance.Value != 0)
            {
                GraphicsUnit = diagram / newLink.Distance.Value;
            }
            else
            {
                GraphicsUnit = 4.0;
            }
        }

        /// <summary>
        /// Keeps the link's current direction from the centre of the first site to the centre of
        /// the second, but sets its length to distance × unit. The second site and the items
        /// reached from it are then moved by the difference. For example, centres at (0,0) and
        /// (30,40) with distance 100 and a unit of 1 move the second site by (30,40), to (60,80).
        /// </summary>
        private void AdjustLink(NetworkSite first, NetworkSite second,
            NetworkLink newLink)
        {
            double aX = first.X + Convert.ToDouble(first.Width) / 2.0;
            double aY = first.Y + Convert.ToDouble(first.Height) / 2.0;
            double bX = second.X + Convert.ToDouble(second.Width) / 2.0;
            double bY = second.Y + Convert.ToDouble(second.Height) / 2.0;
            double xOffset = bX - aX;
            double yOffset = bY - aY;
            double theta = Math.Atan2(yOffset, xOffset);
            double diagram = newLink.Distance.Value * GraphicsUnit;
            xOffset = diagram * Math.Cos(theta);
            yOffset = diagram * Math.Sin(theta);
            double newBX = aX + xOffset;
            double newBY = aY + yOffset;
            xOffset = newBX - bX;
            yOffset = newBY - bY;
            m_moveOffset.Width = Convert.ToSingle(xOffset);
            m_moveOffset.Height = Convert.ToSingle(yOffset);
            // The first site is flagged Visited before the walk starts from the second site; the
            // flags are cleared by ResetTraversal afterwards.
            first.Visited = true;
            NetworkDocument.TraverseConnection(second, MoveItem, null);
            if (second.Radio.PartNumber.Contains("IH2N"))
            {
                NetworkDocument.TraverseConnection2N(second, MoveItem, null);
            }
            m_doc.ResetTraversal();
        }

        /// <summary>
        /// Searches depth first through unvisited neighbours and returns the site directly linked
        /// to the goal along the first path found, or null. It marks every site it passes as
        /// Visited and leaves those marks for the caller to clear.
        /// </summary>
        private NetworkSite GetSiteBefore(NetworkSite current,
            NetworkSite goal)
        {
            foreach (NetworkLink link in current.Links)
            {
                NetworkSite other = link.Other(current);
                if (!other.Visited)
                {
                    if (other == goal)
                    {
                        return current;
                    }
                    else
                    {
                        other.Visited = true;
                        NetworkSite parent = GetSiteBefore(other, goal);
                        if (parent != null)
                        {
                            return parent;
                        }
                    }
                }
            }
            return null;
        }

        #endregion
        #region Zoom Section

        /// <summary>
        /// Scales each item's top-left about the viewport centre, given in document coordinates, as
        /// one undo group; item sizes stay the same. For example, with an 800×600 control scrolled
        /// 100 to the right, the centre is (500,300), and ratio 1.5 takes an item at X 700 to 800.
        /// </summary>
        private void ScaleView(double ratio)
        {
            Point centerPoint = new Point(this.Size);
            centerPoint.X /= 2;
            centerPoint.Y /= 2;
    
            centerPoint = Point.Add(centerPoint, ScrollOffset);

            m_doc.StartRecordingActions();
            foreach (NetworkItem item in m_doc.GetItems())
            {
                double tempX = (item.X - centerPoint.X) * ratio;
                double tempY = (item.Y - centerPoint.Y) * ratio;
                int moveX = centerPoint.X + Convert.ToInt32(
                    Math.Round(tempX))
                    - item.X;
                int moveY = centerPoint.Y + Convert.ToInt32(
                    Math.Round(tempY))
                    - item.Y;
                MoveAction moveAction = new MoveAction(item,
                    new Size(moveX, moveY));
                m_doc.PerformAction(moveAction);
            }
            // Normalising afterwards pulls any items pushed to negative coordinates back into the
            // scroll area.
            UpdateViewSize();
            m_doc.StopAndSubmitAsGroup();
            Invalidate();
        }

        #endregion

        #region Select/Move/Create Item Methods

        internal List<NetworkItem> GetSelectedItems()
        {
            return m_selectedItems;
        }

        /// <summary>
        /// Repaints only the item's view box, grown by 1 pixel on each side so that the selection
        /// mark is redrawn as well. Adding an item that is already in the list would put it there
        /// twice.
        /// </summary>
        private void SelectItem(NetworkItem newSelection)
        {
            m_selectedItems.Add(newSelection);
            if (EnableCut != null) EnableCut(true);
            if (EnableCopy != null) EnableCopy(true);
            Rectangle selectArea = newSelection.GetViewArea(ScrollOffset);
            selectArea.Inflate(1, 1);
            Invalidate(selectArea);
        }

        /// <summary>
        /// Appends the items without checking for duplicates; Ctrl+A and Paste clear the list
        /// before calling this. The Enable events are raised only when the list ends up non-empty.
        /// </summary>
        private void SelectItems(IEnumerable<NetworkItem> newSelection)
        {
            m_selectedItems.AddRange(newSelection);
            if (m_selectedItems.Count > 0)
            {
                if (EnableCut != null) EnableCut(true);
                if (EnableCopy != null) EnableCopy(true);
                Invalidate();
            }
        }

        /// <summary>
        /// Cut and copy are disabled only when the last selected item is removed.
        /// </summary>
        private void DeselectItem(NetworkItem oldSelection)
        {
            m_selectedItems.Remove(oldSelection);
            if (m_selectedItems.Count == 0)
            {
                if (EnableCut != null) EnableCut(false);
                if (EnableCopy != null) EnableCopy(false);
            }
            Rectangle deselectArea = oldSelection.GetViewArea(ScrollOffset);
            deselectArea.Inflate(1, 1);
            Invalidate(deselectArea);
        }

        private void SelectAll()
        {
            SelectItems(m_doc.GetItems());
        }

        /// <summary>
        /// An empty selection does nothing and raises no events.
        /// </summary>
        private void DeselectAll()
        {
            if (m_selectedItems.Count > 0)
            {
                m_selectedItems.Clear();
                if (EnableCut != null) EnableCut(false);
                if (EnableCopy != null) EnableCopy(false);
                Invalidate();
            }
        }

        /// <summary>
        /// Creates a duplicates of each of the items currently in the
        /// selection and adds the duplicates to the diagram.
        /// </summary>
        public void DuplicateSelection()
        {
            // The selection is copied first, because m_selectedItems is emptied and then refilled
            // with the duplicates.
            List<NetworkItem> copySelection = new List<NetworkItem>(m_selectedItems);
            m_selectedItems.Clear();
            Dictionary<string, NetworkSite> siteCopies =
                new Dictionary<string, NetworkSite>();
            List<NetworkLink> linkCopies = new List<NetworkLink>();
            Rectangle invalidArea = Rectangle.Empty;
            Size offset = ScrollOffset;
            m_doc.StartRecordingActions();
            foreach (NetworkItem current in copySelection)
            {
                try
                {
                    NetworkItem duplicate = current.Duplicate();

                    // Offset the duplicate from the original.
                    duplicate.Position = Point.Add(duplicate.Position,
                        DUPLICATE_OFFSET);
                    if (current is NetworkSite)
                    {
                        string oldName = (current as NetworkSite).Name;
                        NetworkSite newSite = (duplicate as NetworkSite);
                        newSite.Name = CreateUniqueName(oldName);
                        siteCopies.Add(oldName, newSite);
                    }
                    NewItemAction action = new NewItemAction(duplicate, m_doc);

                    m_doc.PerformAction(action);
                    m_selectedItems.Add(duplicate);
                    Rectangle itemArea = duplicate.GetViewArea(offset);
                    itemArea.Inflate(1, 1);
                    invalidArea = Rectangle.Union(invalidArea, itemArea);
                }
                catch (Exception)
                {
                    if (current is NetworkLink)
                    {
                        linkCopies.Add(current as NetworkLink);
                    }
                }
            }
            foreach (NetworkLink oldLink in linkCopies)
            {
                NetworkSite sideA;
                NetworkSite sideB;
                // A link is recreated only when both of its ends were selected and copied;
                // otherwise it is dropped.
                if (siteCopies.TryGetValue(oldLink.First.Name, out sideA)
                    && siteCopies.TryGetValue(oldLink.Second.Name, out sideB))
                {
                    // Make a duplicate of this link with pointers to the
                    // new link ends.
                    NetworkLink newLink = new NetworkLink(
                        sideA, sideB, oldLink.ShowDetailBox);
                    newLink.Distance = oldLink.Distance;
                    newLink.DataRateIndex = oldLink.DataRateIndex;
                    newLink.UpdateLinkStatus(
                        sideA.GetConnectionPoint(oldLink.Second.Name),
                        sideB.GetConnectionPoint(oldLink.First.Name));
                    NewItemAction action = new NewItemAction(newLink, m_doc);
                    m_doc.PerformAction(action);
                    m_selectedItems.Add(newLink);
                    invalidArea =
                        Rectangle.Union(
                        invalidArea, newLink.GetViewArea(offset));
                }
            }
            m_doc.StopAndSubmitAsGroup();
            Invalidate(invalidArea);
        }

        #endregion
        #region Cut, Copy, Paste Methods

        public bool CanCut()
        {
            return this.CanCopy();
        }

        public bool CanCopy()
        {
            return m_selectedItems.Count > 0;
        }

        /// <summary>
        /// Reports true for any text on the clipboard. Whether the text is valid XML is only found
        /// out when Paste parses it.
        /// </summary>
        public bool CanPaste()
        {
            return Clipboard.ContainsText();
        }

        public void Cut()
        {
            Copy();
            HandleDeleteItems();
        }

        /// <summary>
        /// Serialises every selected item under a NetworkItems root element and puts the result on
        /// the clipboard as text. It also resets the paste cascade so that the next paste starts at
        /// the first site's own position.
        /// </summary>
        public void Copy()
        {
            if (m_selectedItems.Count > 0)
            {
                StringBuilder itemBuilder = new StringBuilder();
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.ConformanceLevel = ConformanceLevel.Document;
                XmlWriter writer = XmlWriter.Create(itemBuilder, settings); 
                writer.WriteStartElement("NetworkItems");
                foreach (NetworkItem current in m_selectedItems)
                {
                    current.Serialize(writer);
                }
                writer.WriteEndElement();
                writer.Close();
                Clipboard.SetText(itemBuilder.ToString());
                if (EnablePaste != null) EnablePaste(true);
                newPastePosition.X = 0;
                newPastePosition.Y = 0;
            }
        }

        /// <summary>
        /// Creates a new diagram from a clipboard formatted as XML,
        /// creating copies for each element in the XML. 
        /// </summary>
        public void Paste()
        {
            // Parses the clipboard text as XML and adds every Site element and then every Link
            // element as new items in one undo group. The pasted items become the selection, and a
            // report lists any problems LoadSite found.
            if (Clipboard.ContainsText())
            {
                string clipboardXml = Clipboard.GetText();
                XmlDocument doc = new XmlDocument();
                List<string> errors = new List<string>();
                try
                {
                    doc.LoadXml(clipboardXml);
                    ReportForm report = new ReportForm();
                    report.Title = PWDStringTable.ObsRepTitle;
                    report.Heading = PWDStringTable.ObsRepClpBrdHeader;

                    List<NetworkItem> newSelection = 
                        new List<NetworkItem>();
                    Dictionary<string, NetworkSite> siteCopies =
                        new Dictionary<string, NetworkSite>();

                    XmlNodeList sites = doc.SelectNodes("descendant::Site");
                    m_doc.StartRecordingActions();
                    foreach (XmlNode current in sites)
                    {
                        ReportForm.ReportGroup group;
                        NetworkSite newSite = m_doc.LoadSite(current,
                            out group, CultureInfo.CurrentCulture);
                        newSite.NameFont = Settings.Default.SiteFont;

                        string prevName = newSite.Name;
                        // The name as written in the XML, before it is made unique, is what links
                        // in the same XML refer to, so siteCopies is keyed by it.
                        newSite.Name = CreateUniqueName(prevName);

                        // Only the first site pasted after a Copy takes its own position as the
                        // base. From then on each site is placed 20 pixels right and down of the
                        // previous one, so pasted sites form a diagonal run rather than keeping
                        // their layout. For example, a site at (100,50) lands at (120,70) and the
                        // next at (140,90).
                        if (newPastePosition.X == 0 && newPastePosition.Y == 0)
                        {
                            newPastePosition = newSite.Position;
                        }

                        newPastePosition.Offset(20, 20);
                        
                        newSite.Position = newPastePosition;
                        
                        if (group != null)
                        {
                            group.Caption = PWDStringTable.ObsRepSiteGrp +
                                "\"" + newSite.Name + "\"";
                            report.AddReport(group);
                        }
                        NewItemAction action = new NewItemAction(
                            newSite, m_doc);
                        m_doc.PerformAction(action);
                        siteCopies.Add(prevName, newSite);
                        newSelection.Add(newSite);
                    }

                    XmlNodeList links = doc.SelectNodes("descendant::Link");
                    foreach (XmlNode current in links)
                    {
                        try
                        {
                            NetworkLink newLink = m_doc.LoadLink(current,
                                siteCopies, CultureInfo.CurrentCulture);
                            NewItemAction action = new NewItemAction(
                                newLink, m_doc);
                            m_doc.PerformAction(action);
                            newSelection.Add(newLink);
                        }
                        catch (InvalidOperationException)
                        {
                            // Don't load this link. It had no sites.
                        }
                    }
                    m_doc.StopAndSubmitAsGroup();

                    // When nothing was pasted, the selection stays as it was and no report is
                    // shown.
                    if (newSelection.Count > 0)
                    {
                        m_selectedItems.Clear();
                        SelectItems(newSelection);

                        // Display any sites/links that couldn't be pasted.
                        if (report.NumReports() > 0)
                        {
                            report.UpdateReports();
                            report.ShowDialog();
                        }
                    }
                }
                catch (XmlException)
                {
                    // The clipboard wasn't a valid xml.
                    MessageBox.Show(this, PWDStringTable.DgrmVw_CpbdFrmtMsg, 
                        PWDStringTable.DgrmVw_CpbdFrmtCap, MessageBoxButtons.OK, 
                        MessageBoxIcon.Information);
                }

            }
            else
            {
                MessageBox.Show(this, PWDStringTable.DgrmVw_CpbdEmptyMsg, 
                    PWDStringTable.DgrmVw_CpbdEmptyCap, MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
            }
        }

        #endregion
        #region Interface Handling
        #region General Handling

        /// <summary>
        /// Hit-tests the press point. With the pick tool, a press on an item either opens the item
        /// menu or starts a click or move, and returns. A press on empty space starts a box select
        /// and then goes on to the right-click handling below. With the link tool, a link starts
        /// only when the press lands on a site's connection point.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Graphics temp = this.CreateGraphics();
            // The temporary Graphics is used for hit testing only, and is disposed as soon as
            // FindItem has returned.
            NetworkItem selected = m_doc.FindItem(temp, e.Location, ScrollOffset);
            temp.Dispose();
            switch (m_tool)
            {
                case ToolType.PICK:
                    if (selected != null)
                    {
                        if ((e.Button & MouseButtons.Right) == MouseButtons.Right)
                        {
                            DisplaySiteContextMenu(selected, e.Location);
                        }
                        else if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                        {
                            ClickItem(selected, e.Location);
                        }
                        return;
                    }
                    else
                    {
                        PrepareForBoxSelect(e.Location);
                    }
                    break;
                case ToolType.LINK:
                    if (selected != null && selected is NetworkSite)
                    {
                        m_targetItem = selected;

                        NetworkSite first = selected as NetworkSite;
                        Size canvasOffset = ScrollOffset;
                        if (first.GetConPointHit(e.Location, canvasOffset, out m_linkConPoint))
                        {
                            m_conPointCoord = first.GetConPointCoord(
                                m_linkConPoint, canvasOffset);
                            CreateLink();
                            return;
                        }
                    }
                    break;
            }
            
            
            // A right-click that no tool consumed opens the tool menu at the pointer, with the
            // current tool ticked, and clears the selection. The location is kept for OnAddSite.
            if (e.Button == MouseButtons.Right)
            {
                m_origin = e.Location;
                switch (m_tool)
                {
                    case ToolType.PICK:
                        m_pickToolItem.Checked = true;
                        m_siteToolItem.Checked = false;
                        m_linkToolItem.Checked = false;
                        break;
                    case ToolType.SITE:
                        m_pickToolItem.Checked = false;
                        m_siteToolItem.Checked = true;
                        m_linkToolItem.Checked = false;
                        break;
                    case ToolType.LINK:
                        m_pickToolItem.Checked = false;
                        m_siteToolItem.Checked = false;
                        m_linkToolItem.Checked = true;
                        break;
                }
                m_contextMenu.Show(this, e.Location);
                DeselectAll();
            }
            
        }

        /// <summary>
        /// With the pick tool, the move is sent on according to m_mode. With the link tool it draws
        /// the rubber band while linking; otherwise it shows the link cursor only over a site's
        /// connection point.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (m_tool == ToolType.PICK)
            {
                switch (m_mode)
                {
                    case InterfaceModes.MOVING:
                        MoveItems(e.Location);
                        break;
                    case InterfaceModes.READY_TO_MOVE:
                        TryStartMoveItem(e.Location);
                        break;
                    case InterfaceModes.BOX_SELECTING:
                        MoveBoxSelect(e.Location);
                        break;
                    case InterfaceModes.READY_FOR_BOX_SELECT:
                        TryStartBoxSelect(e.Location);
                        break;
                    case InterfaceModes.LINKING:
                        break;
                }
            }
            else if (m_tool == ToolType.LINK)
            {
                if (m_mode == InterfaceModes.LINKING)
                {
                    MoveLink(e.Location);
                }
                else
                {
                    Graphics temp = this.CreateGraphics();
                    NetworkItem selected = m_doc.FindItem(temp, e.Location,
                        ScrollOffset);
                    temp.Dispose();
                    if (selected is NetworkSite)
                    {
                        int conPoint;
                        Size offset = new Size(ScrollOffset.Width, ScrollOffset.Height);
                        if ((selected as NetworkSite).GetConPointHit(e.Location,
                            offset, out conPoint))
                        {
                            this.Cursor = linkCursor;
                        }
                        else
                        {
                            this.Cursor = Cursors.No;
                        }
                    }
                    else
                    {
                        this.Cursor = Cursors.No;
                    }
                }
            }
        }

        /// <summary>
        /// Completes whatever gesture OnMouseDown started. With the site tool, sites are created on
        /// release of the left button, not on press.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            switch (m_tool)
            {
                case ToolType.PICK:
                    switch (m_mode)
                    {
                        case InterfaceModes.MOVING:
                            FinishMove();
                            break;
                        // A press on an item that never passed the drag threshold counts as a
                        // click. With Ctrl or Shift it removes an item that was already selected.
                        // Without modifiers it reduces a multi-selection to this item, or
                        // deselects an item that was the only one selected.
                        case InterfaceModes.READY_TO_MOVE:
                            if ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) != 0)
                            {
                                if (m_previouslySel)
                                {
                                    DeselectItem(m_targetItem);
                                }
                            }
                            else
                            {
                                if (m_selectedItems.Count > 1)
                                {
                                    m_selectedItems.Clear();
                                    SelectItem(m_targetItem);
                                    Invalidate();
                                }
                                else if (m_previouslySel)
                                {
                                    DeselectItem(m_targetItem);
                                }
                            }
                            m_mode = InterfaceModes.NORMAL;
                            break;
                        case InterfaceModes.BOX_SELECTING:
                            FinishBoxSelect();
                            break;
                        // A click on empty space without dragging clears the selection.
                        case InterfaceModes.READY_FOR_BOX_SELECT:
                            DeselectAll();
                            m_mode = InterfaceModes.NORMAL;
                            break;
                        case InterfaceModes.LINKING:
                            break;
                    }
                    break;
                case ToolType.SITE:
                    if (e.Button == MouseButtons.Left)
                    {
                        CreateSite(e.Location);
                    }
                    break;
                case ToolType.LINK:
                    if (m_mode == InterfaceModes.LINKING)
                    {
                        Graphics temp = this.CreateGraphics();
                        NetworkItem selected = m_doc.FindItem(temp,
                            e.Location, ScrollOffset);
                        temp.Dispose();
                        FinishLink(selected, e.Location);
                    }
                    break;
            }
        }

        /// <summary>
        /// Opens the properties of the item under the pointer, then reloads every icon and
        /// repaints, since the edit may change how items are drawn.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            Graphics temp = this.CreateGraphics();
            NetworkItem doubleClickedItem = m_doc.FindItem(temp, e.Location, ScrollOffset);
            temp.Dispose();
            if (doubleClickedItem != null)
            {
                m_targetItem = doubleClickedItem;
                this.OnProperties(this, e);
                m_doc.ReloadAllIcons();
                Invalidate();
            }
        }

        /// <summary>
        /// With Ctrl, the wheel zooms in or out; ScaleView scales about the viewport centre, not
        /// about the pointer. With Shift it scrolls sideways: a delta of 120 lowers
        /// ScrollOffset.Width by 120, so rolling the wheel up scrolls left.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Set zoom to take place around mouse cursor.
            if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    this.OnZoomIn(this, e);
                }
                else
                {
                    this.OnZoomOut(this, e);
                }
            }
            else if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                int delta = e.Delta;
                Size scroll = ScrollOffset;
                scroll.Width -= delta;
                ScrollOffset = scroll;
            }
            else
            {
                base.OnMouseWheel(e);
            }
        }

        /// <summary>
        /// Handles editing and navigation keys before normal key processing and returns true for
        /// each one it consumes. Any key not listed is passed on to the base class.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            Size region;
            int maxOffset = 0;

            switch (keyData)
            {
                case Keys.Delete:
                    HandleDeleteItems();
                    Invalidate();
                    break;
                // The selection is cleared first because SelectItems appends without checking for
                // duplicates.
                case Keys.A | Keys.Control:
                    m_selectedItems.Clear();
                    SelectAll();
                    break;
                case Keys.C | Keys.Control:
                case Keys.Insert | Keys.Control:
                    Copy();
                    break;
                case Keys.V | Keys.Control:
                case Keys.Insert | Keys.Shift:
                    Paste();
                    break;
                case Keys.X | Keys.Control:
                    Cut();
                    break;
                case Keys.Z | Keys.Control:
                    m_doc.UndoAction();
                    break;
                case Keys.Y | Keys.Control:
                case Keys.Z | Keys.Control | Keys.Shift:
                    m_doc.RedoAction();
                    break;
                // Opens a properties dialog for each selected item in turn, one after another.
                case Keys.Return:
                    foreach (NetworkItem current in m_selectedItems)
                    {
                        m_targetItem = current;
                        this.OnProperties(this, new EventArgs());
                    }
                    break;
                // Each item moves as soon as its action runs, so its X can be read straight after.
                // maxOffset ends up as the deepest negative X among the selected items, or 0.
                case Keys.Left:
                    m_doc.StartRecordingActions();
                    foreach (NetworkItem current in m_selectedItems)
                    {
                        MoveAction action = new MoveAction(current,
                            new Size(-NetworkDiagramView.DEFAULT_NUDGE, 0));
                        m_doc.PerformAction(action);

                        // Check if the item's position will become negative,
                        // and returns the size that the entire diagram will
                        // have to shift.
                        maxOffset = Math.Max(-current.X, maxOffset);
                    }

                    // Instead of letting items sit left of 0, the whole diagram shifts right by
                    // the overshoot while the scroll area and scroll position grow by the same
                    // amount, so nothing appears to jump. For example, an item at X 3 nudged to −2
                    // shifts everything by 2.
                    if (maxOffset > 0)
                    {
                        // The diagram will have to shift to the right.
                        foreach (NetworkItem current in m_doc.GetItems())
                        {
                            MoveAction action = new MoveAction(current,
                                new Size(maxOffset, 0));
                            m_doc.PerformAction(action);
                        }

                        this.SuspendLayout();

                        Size min = this.AutoScrollMinSize;
                        min.Width += maxOffset;
                        this.AutoScrollMinSize = min;
                        Size offSet = ScrollOffset;
                        ScrollOffset = new Size(offSet.Width + maxOffset,
                            offSet.Height);

                        this.ResumeLayout();
                    }
                    m_doc.StopAndSubmitAsGroup();
                    Invalidate();
                    break;
                case Keys.Up:
                    m_doc.StartRecordingActions();
                    foreach (NetworkItem current in m_selectedItems)
                    {
                        MoveAction action = new MoveAction(current,
                            new Size(0, -NetworkDiagramView.DEFAULT_NUDGE));
                        m_doc.PerformAction(action);

                        // Check if the item's position will become negative,
                        // and return the size that the whole diagram will have
                        // to shift.
                        maxOffset = Math.Max(-current.Y, maxOffset);
                    }

                    if (maxOffset > 0)
                    {
                        // The diagram will have to shift down.
                        foreach (NetworkItem current in m_doc.GetItems())
                        {
                            MoveAction action = new MoveAction(current,
                                new Size(0, maxOffset));
                            m_doc.PerformAction(action);
                        }

                        this.SuspendLayout();

                        Size min = this.AutoScrollMinSize;
                        min.Height += maxOffset;
                        this.AutoScrollMinSize = min;
                        Size offSet = ScrollOffset;
                        ScrollOffset = new Size(offSet.Width,
                            offSet.Height + maxOffset);

                        this.ResumeLayout();
                    }
                    m_doc.StopAndSubmitAsGroup();
                    Invalidate();
                    break;
                // Here maxOffset is the farthest right edge among the selected items. When it
                // passes the scroll area, the width is set to exactly that edge.
                case Keys.Right:
                    m_doc.StartRecordingActions();
                    foreach (NetworkItem current in m_selectedItems)
                    {
                        MoveAction action = new MoveAction(current,
                            new Size(NetworkDiagramView.DEFAULT_NUDGE, 0));
                        m_doc.PerformAction(action);
                        maxOffset = Math.Max(maxOffset, current.X +
                            current.Width);
                    }

                    region = this.AutoScrollMinSize;
                    if (maxOffset > region.Width)
                    {
                        this.SuspendLayout();

                        region.Width = region.Width + (maxOffset -
                            region.Width);
                        this.AutoScrollMinSize = region;

                        this.ResumeLayout();
                    }
                    m_doc.StopAndSubmitAsGroup();
                    Invalidate();
                    break;
                case Keys.Down:
                    m_doc.StartRecordingActions();
                    foreach (NetworkItem current in m_selectedItems)
                    {
                        MoveAction action = new MoveAction(current,
                            new Size(0, NetworkDiagramView.DEFAULT_NUDGE));
                        m_doc.PerformAction(action);
                        maxOffset = Math.Max(maxOffset, current.Y +
                            current.Height);
                    }

                    region = this.AutoScrollMinSize;
                    if (maxOffset > region.Height)
                    {
                        this.SuspendLayout();

                        region.Height = region.Height + (maxOffset -
                            region.Height);
                        this.AutoScrollMinSize = region;

                        this.ResumeLayout();
                    }
                    m_doc.StopAndSubmitAsGroup();
                    Invalidate();
                    break;
                case Keys.F1:
                    // Opens the application's help file at a fixed topic.
                    Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION,
                        HelpNavigator.TopicId, "100101");
                    break;
                default:
                    return base.ProcessDialogKey(keyData);
            }
            return true;
        }

        /// <summary>
        /// Right-clicking an item that is not selected makes it the selection, or adds it to the
        /// selection when Ctrl or Shift is held. A new menu is built each time. Its Properties
        /// entry acts on this item, while Delete acts on the whole selection.
        /// </summary>
        private void DisplaySiteContextMenu(NetworkItem item, Point location)
        {
            m_targetItem = item;
            Size offset = ScrollOffset;
            if (!m_selectedItems.Contains(m_targetItem))
            {
                if ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
                {
                    DeselectAll();
                }
                SelectItem(m_targetItem);
            }
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add(new ToolStripMenuItem(
                PWDStringTable.DgrmVw_ItmCxtMenProp, null, OnProperties));
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add(new ToolStripMenuItem(
                PWDStringTable.DgrmVw_ItmCxtMenDel, null, OnDeleteSelectedItems));
            menu.Show(this, location);
        }

        /// <summary>
        /// Shows the editor that matches the item type inside one undo group and repaints according
        /// to what changed. When the dialog reports false, nothing is repainted, although the empty
        /// group is still submitted.
        /// </summary>
        private void OnProperties(object sender, EventArgs e)
        {
            if (m_targetItem is NetworkLink)
            {
                NetworkLink link = m_targetItem as NetworkLink;
                double oldDist = link.Distance.Value;

                m_doc.StartRecordingActions();

                Rectangle changeArea;
                // The link is painted straight away, in its selected state and with no scroll
                // offset, before the area is invalidated.
                if (link.DisplayDetails(m_doc, out changeArea))
                {
                    Graphics g = this.CreateGraphics();
                    Size region = new Size(0, 0);
                    link.Paint(g, region, true);

                    // A changed distance in scale-to-doc mode moves the second site so that the
                    // link's drawn length matches the new distance; that can move many items, so
                    // the whole view is repainted.
                    if (link.Distance.Value != oldDist)
                    {
                        if (m_doc.ScaleToDoc)
                        {
                            AdjustLink(link.First, link.Second, link);
                        }
                        Invalidate();
                    }
                    else
                    {
                        changeArea.Location = Point.Subtract(
                            changeArea.Location, ScrollOffset);
                        Invalidate(changeArea);
                    }
                }

                m_doc.StopAndSubmitAsGroup();
            }
            else if (m_targetItem is NetworkSite)
            {
                NetworkSite site = m_targetItem as NetworkSite;
                GlobalPosition? oldPosition = null;
                if (site.HasGlobalPosition)
                {
                    oldPosition = site.SitePosition;
                }

                m_doc.StartRecordingActions();
                Rectangle changeArea;
                bool showDetailsOk = true;
                // Sites whose radio part number contains IH2N use a separate details dialog.
                if (site.Radio.PartNumber.Contains("IH2N"))
                {
                    showDetailsOk = site.DisplayIH2NDetails(m_doc, out changeArea);
                }
                else
                {
                    showDetailsOk = site.DisplayDetails(m_doc, out changeArea);
                }
                if (showDetailsOk)
                {
                    changeArea.Location = Point.Subtract(
                        changeArea.Location, ScrollOffset);

                    if (m_doc.ScaleToDoc)
                    {
                        // Placement reruns only when a global position was added or its value
                        // changed, so editing other fields leaves the layout alone.
                        if ((!oldPosition.HasValue && site.HasGlobalPosition)
                            || (oldPosition.HasValue &&
                            site.SitePosition != oldPosition.Value))
                        {
                            if (site != m_originSite)
                            {
                                // A site with non-zero coordinates is placed on its own. A site
                                // set to latitude 0 and longitude 0 instead causes every site to
                                // be placed again.
                                if (site.SitePosition.longitude != 0.0 ||
                                    site.SitePosition.latitude != 0.0)
                                {
                                    this.PlaceSite(site);
                                }
                                else
                                {
                                    foreach (NetworkItem item in m_doc.GetItems())
                                    {
                                        if (item is NetworkSite)
                                        {
                                            this.PlaceSite(item as NetworkSite);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Editing the origin places every positioned site again against
                                // it. The origin itself gets a zero offset.
                                foreach (NetworkItem item in m_doc.GetItems())
                                {
                                    if (item is NetworkSite && item.HasGlobalPosition)
                                    {
                                        this.PlaceSite(item as NetworkSite);
                                    }
                                }
                            }
                            Invalidate();
                        }
                        else
                        {
                            Invalidate();
                        }
                    }
                    else
                    {
                        Invalidate();
                    }
                }

                m_doc.StopAndSubmitAsGroup();
            }
            else
            {
                m_doc.StartRecordingActions();

                Rectangle changeArea;
                if (m_targetItem.DisplayDetails(m_doc, out changeArea))
                {
                    // Get the offset of the diagram within this control's
                    // display area.
                    changeArea.Location = Point.Subtract(
                        changeArea.Location, ScrollOffset);
                    Invalidate(changeArea);
                }

                m_doc.StopAndSubmitAsGroup();
            }
        }

        private void OnDeleteSelectedItems(object sender, EventArgs e)
        {
            HandleDeleteItems();
        }

        #endregion
        #region Clicked Item

        /// <summary>
        /// Centres the drag threshold on the press point. A plain click on an unselected item
        /// replaces the selection with it, and with Ctrl or Shift it is added. The view then waits
        /// in READY_TO_MOVE until the pointer passes the threshold or the button is released.
        /// </summary>
        private void ClickItem(NetworkItem item, Point location)
        {
            m_targetItem = item;
            m_inactiveBox.Location =
                new Point(location.X - (m_inactiveBox.Width / 2),
                location.Y - (m_inactiveBox.Height / 2));
            m_previouslySel = m_selectedItems.Contains(m_targetItem);
            if (!m_previouslySel)
            {
                if ((Control.ModifierKeys & (Keys.Control | Keys.Shift)) == 0)
                {
                    DeselectAll();
                }
                SelectItem(m_targetItem);
            }
            m_mode = InterfaceModes.READY_TO_MOVE;
        }

        #endregion
        #region Moving Item

        /// <summary>
        /// Starts a real move once the pointer leaves the drag threshold. The selection is first
        /// grown with the items that have to travel with it, then each item prepares to move and
        /// its starting position is recorded, and finally the screen is captured for redrawing
        /// during the drag.
        /// </summary>
        private void TryStartMoveItem(Point location)
        {
            if (!m_inactiveBox.Contains(location.X, location.Y))
            {
                m_mode = InterfaceModes.MOVING;
                Size offset = ScrollOffset;
                Graphics g = this.CreateGraphics();


                // In scale-to-doc mode the connected networks move as a block, so geographic
                // spacing is kept. Otherwise only the links attached to selected sites join the
                // selection, so their lines follow the sites.
                if (m_doc.ScaleToDoc)
                {
                    AddConnectedItems();
                }
                else
                {
                    List<NetworkItem> linksToAdd = new List<NetworkItem>();
                    foreach (NetworkItem si in m_selectedItems)
                    {
                        if (si is NetworkSite)
                        {
                            NetworkSite site = (si as NetworkSite);
                            foreach (NetworkLink nl in site.Links)
                            {
                                linksToAdd.Add(nl);
                            }
                            if (site.Radio.PartNumber.Contains("IH2N"))
                            {
                                foreach (NetworkLink nl in site.Links2N)
                                {
                                    linksToAdd.Add(nl);
                                }
                            }
                        }
                    }

                    // Now add the links' traversal members to the selection.
                    foreach (NetworkItem ni in linksToAdd)
                    {
                        if (!(m_selectedItems.Contains(ni)))
                        {
                            SelectItem(ni);
                        }
                    }
                }


                // Prepare each of these items for moving. This will create
                // two bitmaps of the image. One containing the image and the
                // other containing the background. This way, the function
                // will be able to pass the movement information to the
                // document.
                foreach (NetworkItem ni in m_selectedItems)
                {
                    // The order of this loop sets the order of m_originalPositions, which
                    // FinishMove relies on to pair each position with its item.
                    ni.PrepareToMove(g, location, offset, this.BackColor, this);
                    m_originalPositions.Add(ni.Position);
                }

                PrepareBackground(g);
                PrepareBackgroundBrush();
            }
        }

        /// <summary>
        /// Each selected item draws itself at the pointer, using the captured background to cover
        /// its previous image.
        /// </summary>
        private void MoveItems(Point location)
        {
            Graphics g = this.CreateGraphics();
            foreach (NetworkItem ni in m_selectedItems)
            {
                ni.MoveItem(g, location, m_background, m_backgroundBrush, this);
            }
        }

        /// <summary>
        /// Ends a drag. If the moved items went past the left or top edge, every item is shifted
        /// back to non-negative coordinates and the scroll area and position are grown to match.
        /// Each item's net displacement is then recorded as undo actions in one group, and the
        /// background resources are released.
        /// </summary>
        private void FinishMove()
        {
            var iter = m_selectedItems.GetEnumerator();
            Rectangle changedArea = Rectangle.Empty;
            if (iter.MoveNext())
            {
                changedArea = iter.Current.Area;
                while (iter.MoveNext())
                {
                    changedArea = Rectangle.Union(changedArea, iter.Current.Area);
                }
            }

            // Check any negative size issues.
            Size offSet = new Size();
            // The overshoot becomes a shift applied to all items. For example, a union that starts
            // at X −30 shifts everything by 30.
            if (changedArea.Location.X < 0)
            {
                offSet.Width = -changedArea.Location.X;
            }
            if (changedArea.Location.Y < 0)
            {
                offSet.Height = -changedArea.Location.Y;
            }

            foreach (NetworkItem item in m_doc.GetItems())
            {
                item.Position = Point.Add(item.Position, offSet);
            }

            // Update the document view accordingly.
            Point changedRight = Point.Add(changedArea.Location, changedArea.Size);
            // The scroll area is stretched so that it reaches the moved items' right and bottom
            // edges, then grown by the shift, and the scroll position grows by the same amount so
            // the view stays where it was.
            Size min = this.AutoScrollMinSize;
            int toAdd = changedRight.X - min.Width;
            if (toAdd > 0)
            {
                min.Width += toAdd;
            }
            toAdd = changedRight.Y - min.Height;
            if (toAdd > 0)
            {
                min.Height += toAdd;
            }
            this.SuspendLayout();
            min = Size.Add(min, offSet);
            this.AutoScrollMinSize = min;
            this.ScrollOffset = Size.Add(this.ScrollOffset, offSet);
            this.ResumeLayout();
            

            var iter2 = m_originalPositions.GetEnumerator();

            // Record the movement as an action for undoing/redoing.
            iter = m_selectedItems.GetEnumerator();
            m_doc.StartRecordingActions();
            // The items have already moved, so SubmitAction records each move without performing
            // it again. The delta includes any edge shift. For example, an item dragged from
            // (10,10) to (−20,5) gets a shift of (20,0) and ends at (0,5), so it records (−10,−5).
            while (iter.MoveNext() && iter2.MoveNext())
            {
                MoveAction act = new MoveAction();
                iter.Current.FinishMove(this.CreateGraphics(), m_background, m_backgroundBrush, this);
                Size newModification = new Size(iter.Current.Position);
                newModification.Width -= iter2.Current.X;
                newModification.Height -= iter2.Current.Y;
                act.SetMove(iter.Current, newModification);
                m_doc.SubmitAction(act);
            }
            // The items outside the selection were shifted too, and that shift joins the same
            // undo step.
            foreach (NetworkItem item in m_doc.GetItems())
            {
                if (!offSet.IsEmpty && !m_selectedItems.Contains(item))
                    m_doc.SubmitAction(new MoveAction(item, offSet));
            }
            m_originalPositions.Clear();
            m_doc.StopAndSubmitAsGroup();
            m_backgroundBrush.Dispose();
            m_background.Dispose();
            m_backgroundBrush = null;
            m_background = null;

            Invalidate();

            // End of function basics. Reset Mode.
            m_mode = InterfaceModes.NORMAL;
        }

        #endregion
        #region Box Select

        /// <summary>
        /// Anchors the box at the press point and centres the drag threshold on it. Nothing is
        /// drawn until the pointer passes the threshold.
        /// </summary>
        private void PrepareForBoxSelect(Point location)
        {
            m_inactiveBox.Location =
                new Point(location.X - (m_inactiveBox.Width / 2),
                location.Y - (m_inactiveBox.Height / 2));
            m_origin = location;
            m_mode = InterfaceModes.READY_FOR_BOX_SELECT;
        }

        /// <summary>
        /// The screen is captured only once the drag threshold is passed, so a plain click on empty
        /// space costs no screenshot.
        /// </summary>
        private void TryStartBoxSelect(Point location)
        {
            if (!m_inactiveBox.Contains(location.X, location.Y))
            {
                m_mode = InterfaceModes.BOX_SELECTING;
                Graphics g = this.CreateGraphics();
                PrepareBackground(g);
                PrepareBackgroundBrush();
            }
        }

        /// <summary>
        /// Draws one frame of the selection box. The repaint area covers the previous and the new
        /// box, grown for the pen width. The old outline is painted over with screenshot pixels,
        /// the new one is drawn dashed, and the result is composed off-screen and copied to the
        /// control in one call.
        /// </summary>
        private void MoveBoxSelect(Point location)
        {
            Graphics g = this.CreateGraphics();
            Rectangle newBox = new Rectangle();
            newBox.X = Math.Min(location.X, m_origin.X);
            newBox.Y = Math.Min(location.Y, m_origin.Y);
            newBox.Width = Math.Abs(location.X - m_origin.X);
            newBox.Height = Math.Abs(location.Y - m_origin.Y);

            Rectangle oldRect = Rectangle.Empty;
            Rectangle updatedRect = Rectangle.Empty;

            if (m_savePoint != Point.Empty)
            {
                oldRect.X = Math.Min(m_savePoint.X, m_origin.X);
                oldRect.Y = Math.Min(m_savePoint.Y, m_origin.Y);
                oldRect.Width = Math.Abs(m_savePoint.X - m_origin.X);
                oldRect.Height = Math.Abs(m_savePoint.Y - m_origin.Y);

                updatedRect = Rectangle.Union(oldRect, newBox);
            }
            else
            {
                updatedRect = newBox;
            }

            // Grow the rectangle of the box select line by the minimum pixel
            // width
            updatedRect.Inflate(Convert.ToInt32(SELECT_PEN.Width),
                Convert.ToInt32(SELECT_PEN.Width));
            // The stroke straddles the rectangle edge, so the area is grown by the pen width and
            // moved back by half of it. With the default 1-pixel pen that is a growth of 1 pixel
            // and a shift of 0.
            updatedRect.X -= Convert.ToInt32(SELECT_PEN.Width / 2);
            updatedRect.Y -= Convert.ToInt32(SELECT_PEN.Width / 2);

            // Draw the box-select field in the empty bitmap.
            m_backgroundBrush.ResetTransform();
            // Translating the brush by minus the area's location lines the screenshot's pixels up
            // with their control positions when drawing into the small bitmap, so the erased
            // outline matches what was on screen.
            m_backgroundBrush.TranslateTransform(-updatedRect.X,
                -updatedRect.Y);
            Pen updatedPen = new Pen(m_backgroundBrush, SELECT_PEN.Width);

            Bitmap b = new Bitmap(updatedRect.Width,
                updatedRect.Height, g);
            Graphics bitGraph = Graphics.FromImage(b);

            // Need to erase last box if it existed.
            if (m_savePoint != Point.Empty)
            {
                bitGraph.DrawRectangle(updatedPen, oldRect.X - updatedRect.X,
                    oldRect.Y - updatedRect.Y,
                    oldRect.Width, oldRect.Height);
            }

            bitGraph.DrawRectangle(SELECT_PEN, newBox.X - updatedRect.X,
                newBox.Y - updatedRect.Y,
                newBox.Width, newBox.Height);

            bitGraph.Flush();
            bitGraph.Dispose();

            // Draw the bitmap containing each aspect of the transition.
            g.DrawImage(b, updatedRect.Location);

            b.Dispose();
            b = null;

            // Record this location for the next time the function is called.
            m_savePoint = location;
        }

        /// <summary>
        /// The box is taken from the anchor and the last position drawn, not from the release
        /// point, and is grown for the pen. The selection is replaced by whatever GetItems reports
        /// inside it.
        /// </summary>
        private void FinishBoxSelect()
        {
            m_backgroundBrush.Dispose();
            m_backgroundBrush = null;
            m_background.Dispose();
            m_background = null;

            Rectangle selectedRegion = new Rectangle();
            selectedRegion.X = Math.Min(m_savePoint.X, m_origin.X);
            selectedRegion.Y = Math.Min(m_savePoint.Y, m_origin.Y);
            selectedRegion.Width = Math.Abs(m_savePoint.X - m_origin.X);
            selectedRegion.Height = Math.Abs(m_savePoint.Y - m_origin.Y);

            selectedRegion.X -= Convert.ToInt32(SELECT_PEN.Width / 2);
            selectedRegion.Y -= Convert.ToInt32(SELECT_PEN.Width / 2);
            selectedRegion.Inflate(Convert.ToInt32(SELECT_PEN.Width),
                Convert.ToInt32(SELECT_PEN.Width));

            DeselectAll();
            SelectItems(m_doc.GetItems(selectedRegion, ScrollOffset));
            Invalidate();

            // Reset mode.
            m_mode = InterfaceModes.NORMAL;
        }

        #endregion
        #region Links

        /// <summary>
        /// Draws one frame of the rubber-band link from the starting connection point to the
        /// pointer, erasing the previous frame with screenshot pixels. The cursor becomes a hand
        /// only over a connection point on a different site.
        /// </summary>
        private void MoveLink(Point location)
        {
            Graphics g = this.CreateGraphics();

            // Get the link pen that corresponds to the link status of the
            // site that the user is originating the link from.
            Pen linkPen = NetworkLink.GetLinkPen(NetworkLink.LinkStatus.Not_tested);

            // This whole section of the function is about using one of
            // the most complicated ways I've ever had to construct a
            // rectangle!
            Rectangle updateRect = new Rectangle();
            updateRect.X = Math.Min(location.X, m_conPointCoord.X);
            updateRect.Y = Math.Min(location.Y, m_conPointCoord.Y);
            updateRect.Width = Math.Abs(location.X - m_conPointCoord.X);
            updateRect.Height = Math.Abs(location.Y - m_conPointCoord.Y);
            // The update area is enlarged so that it also reaches the previous end point, then
            // padded so the old line's pixels fall inside it.
            if (m_savePoint != Point.Empty)
            {
                updateRect.Width += Math.Abs(m_savePoint.X - updateRect.X);
                updateRect.Height += Math.Abs(m_savePoint.Y - updateRect.Y);
                updateRect.X = Math.Min(updateRect.X, m_savePoint.X);
                updateRect.Y = Math.Min(updateRect.Y, m_savePoint.Y);
            }
            updateRect.Inflate(2, 2);
            updateRect.X -= 1;
            updateRect.Y -= 1;

            // Start preparing graphics buffer.
            Bitmap bitBuffer = new Bitmap(updateRect.Width, updateRect.Height, g);
            Graphics bitGraph = Graphics.FromImage(bitBuffer);

            m_backgroundBrush.ResetTransform();
            m_backgroundBrush.TranslateTransform(-updateRect.X, -updateRect.Y);
            Pen updatePen = new Pen(m_backgroundBrush, linkPen.Width);

            // For cleaning up the previous link position.
            if (m_savePoint != Point.Empty)
            {
                bitGraph.DrawLine(updatePen, new
                    Point(m_conPointCoord.X - updateRect.X, m_conPointCoord.Y
                    - updateRect.Y), Point.Subtract(m_savePoint,
                    new Size(updateRect.Location)));
            }

            bitGraph.DrawLine(linkPen, new Point(m_conPointCoord.X - updateRect.X
                , m_conPointCoord.Y - updateRect.Y),
                Point.Subtract(location, new Size(updateRect.Location)));

            bitGraph.Flush();
            bitGraph.Dispose();

            g.DrawImage(bitBuffer, updateRect.Location);
            bitBuffer.Dispose();
            bitBuffer = null;

            m_savePoint = location;

            Size offset = ScrollOffset;
            NetworkItem selected = m_doc.FindItem(g, location, offset);

            int conPoint;
            if (selected is NetworkSite && selected != m_targetItem &&
                (selected as NetworkSite).GetConPointHit(location, offset, out conPoint))
            {
                this.Cursor = Cursors.Hand;
            }
            else
            {
                this.Cursor = Cursors.No;
            }

            updatePen.Dispose();
            updatePen = null;
        }

        /// <summary>
        /// Leaves link mode, releases the background and repaints the box between the origin's
        /// centre and the last end point, with 1 pixel of padding. It also clears the target and
        /// the saved point, so the next rubber band starts with nothing to erase.
        /// </summary>
        private void ExitLink()
        {
            m_mode = InterfaceModes.NORMAL;
            m_backgroundBrush.Dispose();
            m_backgroundBrush = null;
            m_background.Dispose();
            m_background = null;

            // Calculate center of m_targetSite in the canvas space.
            int targetX = m_targetItem.GetViewX(ScrollOffset) +
                (m_targetItem.Width / 2);
            int targetY = m_targetItem.GetViewY(ScrollOffset) +
                (m_targetItem.Height / 2);
            Rectangle cleanupArea = new Rectangle();
            cleanupArea.X = Math.Min(m_savePoint.X, targetX) - 1;
            cleanupArea.Y = Math.Min(m_savePoint.Y, targetY) - 1;
            cleanupArea.Width = Math.Abs(m_savePoint.X - targetX) + 2;
            cleanupArea.Height = Math.Abs(m_savePoint.Y - targetY) + 2;

            Invalidate(cleanupArea);
            m_targetItem = null;
            m_savePoint = Point.Empty;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// A release back on the starting site, or on anything that is not a site, only exits link
        /// mode. Otherwise the link is refused when the release misses a connection point, when
        /// either end has a zero value from GetPTMP_EIRP and already has a link, or when the two
        /// sites are already linked.
        /// </summary>
        private void FinishLink(NetworkItem destination, Point location)
        {

            // Check if going back to the original site (weird way of being finished)
            if (destination != m_targetItem)
            {
                if (destination is NetworkSite)
                {
                    NetworkSite origin = m_targetItem as NetworkSite;
                    NetworkSite dest = destination as NetworkSite;
                    int destPoint;
                    if (!dest.GetConPointHit(location, this.ScrollOffset, out destPoint))
                    {
                        // Invalid connection point.
                        ExitLink();
                        return;
                    }
                    else
                    {
                        // A site whose GetPTMP_EIRP value is 0 may hold only one link, and the
                        // user is told which site is at its limit.
                        if (origin.Hardware.GetPTMP_EIRP() == 0
                            && origin.Links.Count > 0)
                        {
                            MessageBox.Show("\"" + origin.Name + "\"" +
                                PWDStringTable.Doc_PointToPoint);
                            ExitLink();
                            return;
                        }
                        if (dest.Hardware.GetPTMP_EIRP() == 0 &&
                            dest.Links.Count > 0)
                        {
                            MessageBox.Show("\"" + dest.Name + "\"" +
                                PWDStringTable.Doc_PointToPoint);
                            ExitLink();
                            return;
                        }
                    }

                    // The sites of this link can link.
                    foreach (NetworkItem currentItem in m_doc.GetItems())
                    {
                        if (currentItem is NetworkLink)
                        {
                            NetworkLink current = currentItem as NetworkLink;
                            if ((current.First == origin &&
                                current.Second == dest) ||
                                (current.First == dest && current.Second == origin))
                            {
                                ExitLink();
                                return;
                            }
                        }
                    }

                    Rectangle changeRect;

                    // Swap origin with destination if the destination has
                    // more links so that the larger station serves as the
                    // origin.
                    if ((dest.Links.Count + dest.Links2N.Count >
                        origin.Links.Count + origin.Links2N.Count))
                    {
                        NetworkSite temp = origin;
                        origin = dest;
                        dest = temp;
                        int tempPoint = m_linkConPoint;
                        m_linkConPoint = destPoint;
                        destPoint = tempPoint;
                    }

                    m_doc.StartRecordingActions();
                    NetworkLink newLink = m_doc.AddLink(origin, m_linkConPoint, dest, destPoint, out changeRect);
                    if (newLink != null)
                    {
                        // Update the scaleToDoc attribute.
                        if (m_doc.ScaleToDoc)
                        {
                            // Without a unit, the new link's drawn length sets one. With a unit, a
                            // link without a global position is stretched to its distance and the
                            // view is normalised.
                            if (!IsGraphicsUnit)
                            {
                                CalculateGUFromLink(newLink);
                            }
                            else
                            {
                                if (!newLink.HasGlobalPosition)
                                {
                                    AdjustLink(origin,
                                        dest, newLink);
                                    UpdateViewSize();
                                }
                            }
                        }
                        Invalidate(changeRect);
                    }
                    m_doc.StopAndSubmitAsGroup();
                }
            }
            // Reached on every path that did not return early, including after a successful link,
            // so link mode always ends on release.
            ExitLink();
        }

        #endregion
        #region Item Adding/Deleting

        /// <summary>
        /// Lets the document create a site at the view point, in one undo group. In scale-to-doc
        /// mode a site that already has a global position is placed against the origin at once.
        /// </summary>
        public void CreateSite(Point location)
        {
            m_doc.StartRecordingActions();

            NetworkSite newSite = m_doc.AddSite(this.CreateGraphics(),
                location, ScrollOffset);
            if (newSite != null)
            {
                if (m_doc.ScaleToDoc && newSite.HasGlobalPosition)
                {
                    PlaceSite(newSite);
                }
                Invalidate(newSite.GetViewArea(ScrollOffset));
            }

            m_doc.StopAndSubmitAsGroup();
        }

        /// <summary>
        /// Enters link mode only when a target site was hit, capturing the screen first for
        /// MoveLink's erasing.
        /// </summary>
        private void CreateLink()
        {
            if (m_targetItem != null)
            {
                m_mode = InterfaceModes.LINKING;
                PrepareBackground(this.CreateGraphics());
                PrepareBackgroundBrush();
            }
        }

        /// <summary>
        /// Deletes every selected item in one undo group. When the origin site was among them, or
        /// no origin exists, the first remaining positioned site becomes the origin and the others
        /// are placed against it again.
        /// </summary>
        private void HandleDeleteItems()
        {
            m_doc.StartRecordingActions();
            foreach (NetworkItem current in m_selectedItems)
            {
                if (current == m_originSite)
                {
                    m_originSite = null;
                }
                DeleteItemAction action = new DeleteItemAction(
                    current, m_doc);
                m_doc.PerformAction(action);
            }
            // The selection is cleared only after the loop, because the loop is still iterating
            // m_selectedItems.
            DeselectAll();
            // Check if this was the origin site.
            if (m_originSite == null && m_doc.ScaleToDoc)
            {
                // Reposition the sites according to the new information.
                foreach (NetworkItem current in m_doc.GetItems())
                {
                    if (current is NetworkSite)
                    {
                        if ((current as NetworkSite).HasGlobalPosition)
                        {
                            if (m_originSite == null)
                            {
                                m_originSite = (current as NetworkSite);
                            }
                            else
                            {
                                PlaceSite(current as NetworkSite);
                            }
                        }
                    }
                }

            }
            m_doc.StopAndSubmitAsGroup();
        }

        #endregion
        #region Graphic Tools

        /// <summary>
        /// Copies the control's client area from the screen at its screen position. Whatever is
        /// visible there is captured, including any window that overlaps the control.
        /// </summary>
        private void PrepareBackground(Graphics g)
        {
            m_background = new Bitmap(this.Width, this.Height, g);
            Graphics temp = Graphics.FromImage(m_background);
            temp.CopyFromScreen(this.PointToScreen(new Point(0, 0)),
                new Point(0, 0), m_background.Size);
            temp.Flush();
            temp.Dispose();
        }

        private void DisposeBackground()
        {
            m_background.Dispose();
            m_background = null;
        }

        /// <summary>
        /// Returns false and creates no brush when no background has been captured.
        /// </summary>
        private bool PrepareBackgroundBrush()
        {
            if (m_background != null)
            {
                m_backgroundBrush = new TextureBrush(m_background);
                return true;
            }
            return false;
        }

        private void DisposeBackgroundBrush()
        {
            m_backgroundBrush.Dispose();
            m_backgroundBrush = null;
        }

        /// <summary>
        /// In a scale-to-doc drag, each selected site brings every site and link reachable from it.
        /// If any of them has a global position, every other positioned site and its network joins
        /// too, so their geographic layout moves as one. All visited marks are cleared after the
        /// second loop.
        /// </summary>
        private void AddConnectedItems()
        {
            bool gpsUsed = false;
            List<NetworkItem> itemsToAdd = new List<NetworkItem>();
            foreach (NetworkItem selectedItem in m_selectedItems)
            {
                if (!selectedItem.Visited && selectedItem is NetworkSite)
                {
                    selectedItem.Visited = true;
                    NetworkSite site = selectedItem as NetworkSite;
                    itemsToAdd.Add(site);
                    bool GPSite;
                    itemsToAdd.AddRange(GetConnectedItems(site.Links,
                        site, out GPSite));
                    if (GPSite || selectedItem.HasGlobalPosition)
                    {
                        gpsUsed = true;
                    }
                }
            }
            // If there were any global site positions involved in the
            // movement, find the rest of them as they will need to be moved
            // accordingly.
            foreach (NetworkItem item in m_doc.GetItems())
            {
                if (!item.Visited && gpsUsed && item.HasGlobalPosition)
                {
                    NetworkSite site = item as NetworkSite;
                    if (site != null)
                    {
                        itemsToAdd.Add(item);
                        bool GPSite;
                        itemsToAdd.AddRange(GetConnectedItems(site.Links,
                            site, out GPSite));
                    }
                }
            }
            // Cleared only now: a later site's walk can mark items met earlier in the loop.
            foreach (NetworkItem item in m_doc.GetItems())
            {
                item.Visited = false;
            }
            foreach (NetworkItem item in itemsToAdd)
            {
                if (!m_selectedItems.Contains(item))
                {
                    this.SelectItem(item);
                }
            }
        }

        /// <summary>
        /// A depth-first walk from the parent. Every link is added, each unvisited far site is
        /// added and marked Visited, and then the walk continues from it. A link reached from both
        /// ends appears twice, which callers filter out with Contains. GPSite reports whether any
        /// site reached, not the parent, has a global position. The caller clears the Visited
        /// marks.
        /// </summary>
        private List<NetworkItem> GetConnectedItems(List<NetworkLink> links,
            NetworkSite parent, out bool GPSite)
        {
            List<NetworkItem> returnValue = new List<NetworkItem>();
            GPSite = false;
            if (links.Count > 0)
            {
                foreach (NetworkLink current in links)
                {
                    returnValue.Add(current);
                    NetworkSite other = current.Other(parent);
                    if (!other.Visited)
                    {
                        returnValue.Add(other);
                        other.Visited = true;
                        bool gps;
                        returnValue.AddRange(GetConnectedItems(other.Links,
                            other, out gps));
                        if (gps || other.HasGlobalPosition)
                        {
                            GPSite = true;
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Moves a site based on m_moveOffset.
        /// </summary>
        private void MoveItem(NetworkSite site)
        {
            MoveAction move = new MoveAction(site, Size.Round(m_moveOffset));
            m_doc.PerformAction(move);
        }

        #endregion

        #endregion

        /// <summary>
        /// Appends an increasing counter until no site in the document has the name, rescanning
        /// from the start after each clash. For example, with Tower and Tower1 taken, Tower becomes
        /// Tower1 on the first scan, Tower2 on the second, and the third scan finds no clash.
        /// </summary>
        public string CreateUniqueName(string name)
        {
            int i = 1;
            string output = name;
            bool unique = false;

            while (!unique)
            {
                unique = true;
                foreach (NetworkSite site in
                    m_doc.GetItems(typeof(NetworkSite)))
                {
                    if ((site as NetworkSite).Name == output)
                    {
                        unique = false;
                        output = name + i.ToString();
                        i++;
                        break;
                    }
                }
            }
            return output;
        }
        #endregion

        /// <summary>
        /// The move path is NORMAL, READY_TO_MOVE, MOVING; the box-select path is NORMAL,
        /// READY_FOR_BOX_SELECT, BOX_SELECTING. LINKING is used by the link tool.
        /// </summary>
        private enum InterfaceModes
        {
            NORMAL,
            READY_TO_MOVE,
            MOVING,
            LINKING,
            READY_FOR_BOX_SELECT,
            BOX_SELECTING,
            NUMBER_OF_MODES
        }
        #region NetworkView Members

        /// <summary>
        /// These members route the NetworkView interface calls straight to the control's own
        /// Invalidate overloads.
        /// </summary>
        void NetworkView.Invalidate()
        {
            Invalidate();
        }

        void NetworkView.Invalidate(Rectangle area)
        {
            Invalidate(area);
        }

        void NetworkView.Invalidate(Region area)
        {
            Invalidate(area);
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Runs once for all views. It loads the two custom cursors from resource bytes and creates
        /// the shared dashed selection pen.
        /// </summary>
        static NetworkDiagramView()
        {
            MemoryStream radioStrm =
                new MemoryStream(Properties.Resources.RadioDropCursor);
            radioCursor = new Cursor(radioStrm);
            radioStrm.Close();

            MemoryStream linkStrm =
                new MemoryStream(Properties.Resources.LinkDropCursor);
            linkCursor = new Cursor(linkStrm);
            linkStrm.Close();

            SELECT_PEN = new Pen(Brushes.Black);
            SELECT_PEN.DashStyle = DashStyle.Dash;
        }
        #endregion
    }
}
