/*
 * Shows the document's network sites one at a time, each as a parts grid, a statistics grid and a
 * picture diagram, with Previous and Next buttons to move between them. It also exports all sites
 * as CSV, tab-separated text or XML, and builds one print image per site. UpdateContents collects
 * the sites into m_sites, and CurItem picks one of them. UpdateCurItemValues then clamps the
 * index, updates the buttons and label, and calls DisplaySite. DisplaySite hands IHN-family radios
 * to DisplayIHNSite, which hands IH2N part numbers to DisplayIH2NSite; both of these pick a stock
 * diagram image through LayoutLookup. m_sites is null until UpdateContents runs, so navigation and
 * GetPrintImages need it to have been called first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;
using CyteNix.Utilities;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// This subclass implements a printable site details view of the document,
	/// showing one site at a time.
	/// </summary>
	internal class NetworkSitePrintView : Panel, NetworkView
	{
		/// <summary>
		/// Source of the sites and of the preset layouts used by LayoutLookup; set to null by
		/// CloseView.
		/// </summary>
		private NetworkDocument m_doc;
		/// <summary>
		/// Outermost table, placed at (2,2) in this panel, holding the content table and the
		/// navigation button row.
		/// </summary>
		private TableLayoutPanel m_tableLayoutPanel0 = new TableLayoutPanel();
		private TableLayoutPanel m_tableLayoutPanelButton = new TableLayoutPanel();
		/// <summary>
		/// Content table: the grids go in column 0 and the diagram table in column 1, spanning both
		/// rows; the display methods clear and refill it for every site.
		/// </summary>
		private TableLayoutPanel m_tableLayoutPanel = new TableLayoutPanel();
		/// <summary>
		/// Diagram table: column 0 holds the number labels and columns 1 to 3 hold the part
		/// pictures of the generic view; the IHN views reuse it for one or two whole-site images.
		/// </summary>
		private TableLayoutPanel m_tlpSiteLayout = new TableLayoutPanel();
		/// <summary>
		/// Statistics grid, filled from NetworkSite.GetSiteRows for the shown site.
		/// </summary>
		private DoubleBufferDataGridView m_siteStatsGrid = new DoubleBufferDataGridView();
		/// <summary>
		/// Parts grid with four columns, filled from the reversed rows of
		/// NetworkSite.GetSiteLayout; the IHN views hide it and use a NetworkPartsView grid in its
		/// place.
		/// </summary>
		private DoubleBufferDataGridView m_siteGrid = new DoubleBufferDataGridView();
		private Button m_previous = new Button();
		private Button m_next = new Button();
		private Label m_curSiteLabel = new Label();
		private DataGridViewTextBoxColumn RefColumn;
		private DataGridViewTextBoxColumn PartNameColumn;
		private DataGridViewTextBoxColumn PartNumColumn;
		private DataGridViewTextBoxColumn PartDescColumn;
		private DataGridViewTextBoxColumn HeaderColumn;
		private DataGridViewTextBoxColumn StatsColumn;
		/// <summary>
		/// Snapshot of the document's sites, in GetItems order, taken by UpdateContents; null
		/// before that and after CloseView.
		/// </summary>
		private NetworkSite[] m_sites;
		/// <summary>
		/// Zero-based index into m_sites of the shown site; UpdateCurItemValues pulls it back to
		/// the last site when it is too large.
		/// </summary>
		private int m_curItem = 0;
		private float m_scaleToSize = 1.0f;

		// Event for enabling Cut and Paste
		public event EnableInterfaceItem EnableCopy;
		public event EnableInterfaceItem EnableCut;
		public event EnableInterfaceItem EnablePaste;

		/// <summary>
		/// Builds and arranges the controls but loads no site; UpdateContents must run before
		/// anything is shown or navigated.
		/// </summary>
		public NetworkSitePrintView(NetworkDocument doc)
		{
			// InitializeComponent replaces the grid instances created by the field initializers,
			// so it has to run before the settings below touch m_siteGrid or m_siteStatsGrid.
			this.InitializeComponent();

			// Record the document
			m_doc = doc;

			// Setup the controls to our liking
			this.SuspendLayout();

			// Previous button
			m_previous.Anchor = AnchorStyles.Bottom;
			m_previous.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			m_previous.Location = new Point(159, 416);
			m_previous.Name = "m_previous";
			m_previous.Width = 180;
			m_previous.TabIndex = 15;
			m_previous.Text = PWDStringTable.DtlVw_Prev;
			m_previous.UseVisualStyleBackColor = true;
			// Steps back one site; at index 0 this asks for -1, which the CurItem setter ignores.
			m_previous.Click += new EventHandler(this.OnClickPrevious);

			// Next button
			m_next.Anchor = AnchorStyles.Bottom;
			m_next.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			m_next.Location = new Point(494, 416);
			m_next.Name = "m_next";
			m_next.Size = new System.Drawing.Size(180, 25);
			m_next.Width = 180;
			m_next.TabIndex = 16;
			m_next.Text = PWDStringTable.Next;
			m_next.UseVisualStyleBackColor = true;
			// Steps forward one site; an index past the end is pulled back to the last site by
			// UpdateCurItemValues.
			m_next.Click += new EventHandler(this.OnClickNext);

			m_curSiteLabel.Anchor = AnchorStyles.Bottom;
			m_curSiteLabel.AutoSize = true;
			m_curSiteLabel.TextAlign = ContentAlignment.MiddleCenter;
			m_curSiteLabel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			m_curSiteLabel.Location = new Point(380, 416);
			m_curSiteLabel.Name = "label1";
			m_curSiteLabel.Width = 123;
			m_curSiteLabel.TabIndex = 18;
			// UpdateCurItemValues fills this with "Site n of m", or "No Sites" when the document
			// has none.
			m_curSiteLabel.Text = "";
			
			m_tableLayoutPanelButton.Padding = new Padding(0,0,0,0);
			m_tableLayoutPanelButton.Margin = new Padding(0,0,0,0);
			// Three auto-sized cells in the order the controls are added below: previous button,
			// site label, next button.
			m_tableLayoutPanelButton.ColumnCount = 3;	
			m_tableLayoutPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanelButton.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanelButton.Dock = DockStyle.None;
			m_tableLayoutPanelButton.Name = "tableLayoutPanelButon";
			m_tableLayoutPanelButton.RowCount = 1;
			m_tableLayoutPanelButton.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tableLayoutPanelButton.AutoSize = true;
			m_tableLayoutPanelButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_tableLayoutPanelButton.VerticalScroll.Enabled = false;
			m_tableLayoutPanelButton.VerticalScroll.Visible = false;
			m_tableLayoutPanelButton.HorizontalScroll.Enabled =false;
			m_tableLayoutPanelButton.HorizontalScroll.Visible = false;
			m_tableLayoutPanelButton.Controls.Add(m_previous, 0, 0);
			m_tableLayoutPanelButton.Controls.Add(m_curSiteLabel, 1, 0);	
			m_tableLayoutPanelButton.Controls.Add(m_next, 2,0);
			// With no anchor the button row stays centered in its cell instead of stretching.
			m_tableLayoutPanelButton.Anchor = AnchorStyles.None;
			 
			// The first column is a fixed 33 px for the number labels; the other three size to the
			// pictures placed in them.
			m_tlpSiteLayout.ColumnCount = 4;
			m_tlpSiteLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 33F));
			m_tlpSiteLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tlpSiteLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tlpSiteLayout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tlpSiteLayout.Size = new Size(200, 380);
			m_tlpSiteLayout.MinimumSize = new Size(100, 200);
			m_tlpSiteLayout.MaximumSize = new Size(330, 500);
			m_tlpSiteLayout.Name = "tlpSiteLayout";
			m_tlpSiteLayout.RowCount = 1;
			m_tlpSiteLayout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tlpSiteLayout.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// AddRows lets DisplaySite place pictures at ever higher row indices without setting
			// RowCount first.
			m_tlpSiteLayout.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
			m_tlpSiteLayout.Refresh();
			m_tlpSiteLayout.AutoSize =true;
			// GrowOnly keeps the table from shrinking when a smaller diagram follows a larger one;
			// the display methods reset Size, MinimumSize and MaximumSize themselves.
			m_tlpSiteLayout.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tlpSiteLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			m_tlpSiteLayout.Margin = new Padding(2,0,1,0);
			
			m_tableLayoutPanel.Padding = new Padding(0,0,0,0);
			m_tableLayoutPanel.Margin = new Padding(0,0,0,0);
			// Two auto-sized columns by two auto-sized rows; the diagram table added below spans
			// both rows of column 1.
			m_tableLayoutPanel.ColumnCount = 2;
			m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanel.Dock = DockStyle.None;
			m_tableLayoutPanel.Anchor = AnchorStyles.Top| AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_tableLayoutPanel.Name = "tableLayoutPanel1";
			m_tableLayoutPanel.RowCount = 2;
			m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tableLayoutPanel.AutoSize = true;
			m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tableLayoutPanel.HorizontalScroll.Enabled = false;
			m_tableLayoutPanel.HorizontalScroll.Visible = false;
			m_tableLayoutPanel.AutoScrollMargin = new System.Drawing.Size(1,1);
			// Horizontal scrolling is switched off above, so overflowing content can only scroll
			// vertically.
			m_tableLayoutPanel.AutoScroll = true;
			m_tableLayoutPanel.TabIndex = 0;
			
			m_tableLayoutPanel0.Padding = new Padding(0,0,0,0);
			m_tableLayoutPanel0.Margin =new Padding(0,0,0,0);
			m_tableLayoutPanel0.ColumnCount =1;
			m_tableLayoutPanel0.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			m_tableLayoutPanel0.Dock = DockStyle.None;
			m_tableLayoutPanel0.Location= new Point(2,2);
			m_tableLayoutPanel0.Name = "tableLayoutPanel0";
			m_tableLayoutPanel0.RowCount = 2;
			m_tableLayoutPanel0.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tableLayoutPanel0.RowStyles.Add(new RowStyle(SizeType.AutoSize));
			m_tableLayoutPanel0.AutoSize =true;
			// GrowAndShrink lets the outer table follow the content table both ways, unlike the
			// GrowOnly inner tables.
			m_tableLayoutPanel0.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			m_tableLayoutPanel0.VerticalScroll.Enabled = false;
			m_tableLayoutPanel0.VerticalScroll.Visible = false;
			m_tableLayoutPanel0.HorizontalScroll.Enabled =false;
			m_tableLayoutPanel0.HorizontalScroll.Visible = false;
			m_tableLayoutPanel0.AutoScrollMargin = new System.Drawing.Size(1,1);
			m_tableLayoutPanel0.TabIndex = 0;
			m_tableLayoutPanel0.Controls.Add(m_tableLayoutPanel,0,0);
			m_tableLayoutPanel0.Controls.Add(m_tableLayoutPanelButton,1,0);

			// The panel itself scrolls when the outer table outgrows its 900 by 440 client area.
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(900, 440);
			this.Size = new System.Drawing.Size(900, 440);
			this.Name = "NetworkLinkDetailsView";

			m_siteGrid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			m_siteGrid.Margin = new Padding(0, 0, 0, 0);
			m_siteGrid.DefaultCellStyle.Padding = new Padding(0, 0, 0, 0);
			m_siteGrid.AutoSize = true;
			// With no scroll bars and AutoSize on, the grid's size follows its rows and columns,
			// within the 300x100 to 600x450 bounds set below.
			m_siteGrid.ScrollBars = ScrollBars.None;
			m_siteGrid.MinimumSize = new System.Drawing.Size(300, 100);
			m_siteGrid.MaximumSize = new System.Drawing.Size(600, 450);
			m_siteStatsGrid.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			m_siteStatsGrid.AutoSize = true;
			m_siteStatsGrid.Location = new System.Drawing.Point(1, 1);
			m_siteStatsGrid.Margin = new Padding(0, 0, 0, 0);
			// Starting placement only; DisplaySite and the IHN views clear these tables and add
			// the controls again for every site.
			m_tableLayoutPanel.Controls.Add(m_siteGrid, 0, 0);
			m_tableLayoutPanel.Controls.Add(m_siteStatsGrid, 0, 1);
			m_tableLayoutPanel.Controls.Add(m_tlpSiteLayout, 1, 0);
			m_tableLayoutPanel.SetRowSpan(m_tlpSiteLayout, 2);
			this.Controls.Add(m_tableLayoutPanel0);
			
			// Layout was suspended while all the settings above were applied; it is resumed
			// without an immediate pass and then performed once.
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Creates both grids, their six text columns and their cell styles. The parts grid gets
		/// Ref, PartName, PartNum and PartDesc, with the description column filling the spare width
		/// and wrapping; the statistics grid gets Header and Stats. Both grids are read-only,
		/// unsortable and use LightGray alternating rows. Only the parts grid raises
		/// SelectionChanged. The SelectedCells assignment at the end goes through the property
		/// setter, which writes both grids' default and alternating styles, so it has to come after
		/// those styles are assigned.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSiteDetailsView));
			this.m_siteGrid = new DoubleBufferDataGridView();
			this.m_siteStatsGrid = new DoubleBufferDataGridView();
			this.RefColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			RefColumn.HeaderText ="";
			this.PartNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			PartNameColumn.HeaderText = PWDStringTable.Part_Name;
			this.PartNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			PartNumColumn.HeaderText =PWDStringTable.Part_Num;
			this.PartDescColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			PartDescColumn.HeaderText = PWDStringTable.Part_Desc;
			this.HeaderColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.HeaderColumn.HeaderText = PWDStringTable.SiteDtlVw_SiteDtl;
			this.StatsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.StatsColumn.HeaderText = "";
			((System.ComponentModel.ISupportInitialize)(this.m_siteGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// m_siteGrid
			// 
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightGray;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle4.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_siteGrid.AllowUserToAddRows = false;
			this.m_siteGrid.AllowUserToDeleteRows = false;
			this.m_siteGrid.AllowUserToResizeColumns = true;
			this.m_siteGrid.AllowUserToResizeRows = true;
			this.m_siteGrid.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			this.m_siteGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			resources.ApplyResources(this.m_siteGrid, "m_siteGrid");
			this.m_siteGrid.BackgroundColor = System.Drawing.Color.White;
			this.m_siteGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_siteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_siteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RefColumn,
            this.PartNameColumn,
			this.PartNumColumn,
            this.PartDescColumn});
			this.m_siteGrid.DefaultCellStyle = dataGridViewCellStyle5;
			this.m_siteGrid.Name = "m_siteGrid";
			this.m_siteGrid.ReadOnly = true;
			this.m_siteGrid.RowHeadersVisible = false;
			this.m_siteGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_siteGrid.RowsDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.m_siteGrid.ShowEditingIcon = false;
			this.m_siteGrid.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
			// 
			// RefColumn
			// 
			this.RefColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.RefColumn, "RefColumn");
			this.RefColumn.Name = "RefColumn";
			this.RefColumn.ReadOnly = true;
			this.RefColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.RefColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.RefColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// 
			// PartNameColumn
			// 
			this.PartNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
			resources.ApplyResources(this.PartNameColumn, "PartNameColumn");
			this.PartNameColumn.Name = "PartNameColumn";
			this.PartNameColumn.ReadOnly = true;
			this.PartNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.PartNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.PartNameColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// 
			// PartNumColumn
			// 
			this.PartNumColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.PartNumColumn, "PartNumColumn");
			this.PartNumColumn.Name = "PartNumColumn";
			this.PartNumColumn.ReadOnly = true;
			this.PartNumColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.PartNumColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.PartNumColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

			// 
			// PartDescColumn
			// 
			this.PartDescColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			resources.ApplyResources(this.PartDescColumn, "PartDescColumn");
			this.PartDescColumn.Name = "PartDescColumn";
			this.PartDescColumn.ReadOnly = true;
			this.PartDescColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.PartDescColumn.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.PartDescColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.PartDescColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			((System.ComponentModel.ISupportInitialize)(this.m_siteGrid)).EndInit();
			this.ResumeLayout(false);

			((System.ComponentModel.ISupportInitialize)(this.m_siteStatsGrid)).BeginInit();
			this.SuspendLayout();
			DataGridViewCellStyle dataGridViewSiteGrid2 = new DataGridViewCellStyle();
			dataGridViewSiteGrid2.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewSiteGrid2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewSiteGrid2.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewSiteGrid2.BackColor = System.Drawing.Color.LightGray;

			DataGridViewCellStyle dataGridViewSiteGrid3 = new DataGridViewCellStyle();
			dataGridViewSiteGrid3.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			dataGridViewSiteGrid3.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewSiteGrid3.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewSiteGrid3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			// .NET fills an empty default ForeColor in with the grid's own; Mono draws it transparent.
			dataGridViewSiteGrid3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.m_siteStatsGrid.AllowUserToAddRows = false;
			this.m_siteStatsGrid.AllowUserToDeleteRows = false;
			this.m_siteStatsGrid.AllowUserToResizeColumns = false;
			this.m_siteStatsGrid.AllowUserToResizeRows = false;
			this.m_siteStatsGrid.AlternatingRowsDefaultCellStyle = dataGridViewSiteGrid2;
			this.m_siteStatsGrid.BackgroundColor = System.Drawing.Color.White;
			resources.ApplyResources(this.m_siteStatsGrid, "m_siteStatsGrid");
			this.m_siteStatsGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_siteStatsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_siteStatsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HeaderColumn,
		    StatsColumn});
			this.m_siteStatsGrid.DefaultCellStyle = dataGridViewSiteGrid3;
			this.m_siteStatsGrid.Name = "m_siteStatsGrid";
			this.m_siteStatsGrid.ReadOnly = true;
			this.m_siteStatsGrid.RowHeadersVisible = false;
			this.m_siteStatsGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
			this.m_siteStatsGrid.ShowEditingIcon = false;
			m_siteStatsGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			// 
			// HeaderColumn
			// 
			this.HeaderColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.HeaderColumn, "HeaderColumn");
			this.HeaderColumn.Name = "HeaderColumn";
			this.HeaderColumn.ReadOnly = true;
			this.HeaderColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.HeaderColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			HeaderColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			// 
			// StatsColumn
			// 
			this.StatsColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
			resources.ApplyResources(this.StatsColumn, "StatsColumn");
			this.StatsColumn.Name = "StatsColumn";
			this.StatsColumn.ReadOnly = true;
			this.StatsColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.StatsColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			StatsColumn.HeaderCell.Style.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			SelectedCells = System.Drawing.Color.White;
			((System.ComponentModel.ISupportInitialize)(this.m_siteStatsGrid)).EndInit();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Called when the selection changes in the grid.
		/// </summary>
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// Reports whether Copy has something to work on, using the parts grid's selection; the
			// null check covers the case where no handler has subscribed.
			if (this.EnableCopy != null)
				this.EnableCopy(this.CanCopy());
		}

		/// <summary>
		/// Exports the contents of the network sites view to a stream with the given type.
		/// </summary>
		/// <param name="stream">The stream to export to.</param>
		/// <param name="type">The type of export to do.</param>
		public void Export(System.IO.Stream stream, Common.ExportTypes type)
		{
			// The StreamWriter wraps the caller's stream and closes it when disposed at the end of
			// the block. The XML branch writes to the same stream through its own XmlWriter.
			using (StreamWriter writer = new StreamWriter(stream))
			{
				// First, update the document:
				this.UpdateContents();

				// An export type other than these three writes nothing.
				switch (type)
				{
					// Each site is written as its statistics rows, a blank line, its layout rows
					// and two blank lines; every cell is quoted and followed by a comma, so each
					// line ends in a comma.
					case Common.ExportTypes.CSV:
						foreach (NetworkSite site in m_sites)
						{
							// Layout rows in GetSiteLayout order, not reversed as DisplaySite
							// shows them.
							string[][] nsrows = this.GetSiteOutput(site);
							string[][] rows = site.GetSiteRows(site.Name);
							foreach (string[] row in rows)
							{
								foreach (string cell in row)
								{
									writer.Write("\"" + cell + "\",");
								}
								writer.WriteLine();
							}
							writer.WriteLine();
							foreach (string[] row in nsrows)
							{
								// Blanking the last cell and then skipping empty cells leaves out
								// the picture-name column that DisplaySite reads. Any other empty
								// cell is dropped as well, moving later values one column left;
								// for example {"1", "", "X", "d", "img"} is written as
								// "1","X","d",.
								row[row.Length - 1] = "";
								foreach (string cell in row)
								{
									if (cell != "")
									writer.Write("\"" + cell + "\",");
								}
								writer.WriteLine();
							}
							writer.WriteLine();
							writer.WriteLine();
						}
						writer.Flush();
						break;

					// Only the layout rows are written, one tab after every cell, including the
					// last, and one blank line after each site; the statistics rows are left out.
					case Common.ExportTypes.TXT:
						foreach (NetworkSite site in m_sites)
						{
							string[][] nsrows = this.GetSiteOutput(site);
							foreach (string[] row in nsrows)
							{
								foreach (string cell in row)
								{
									writer.Write(cell + "\t");
								}
								writer.WriteLine();
							}
							writer.WriteLine();
						}
						writer.Flush();
						break;

					// Writes a NetworkSites root holding one NetworkSite element per site, built
					// from the same layout rows.
					case Common.ExportTypes.XML:
						XmlWriterSettings settings = new XmlWriterSettings();
						settings.Indent = true;
						settings.IndentChars = "\t";
						settings.OmitXmlDeclaration = false;
						XmlWriter xwriter = XmlWriter.Create(stream, settings);
						//Header
						xwriter.WriteComment("Network Site Details:");
						// Only the date is written, in the long date format of the current
						// culture.
						xwriter.WriteComment("Generated: " + System.DateTime.Today.ToLongDateString());

						xwriter.WriteStartElement("NetworkSites");

						foreach(NetworkSite site in m_sites)
						{
							xwriter.WriteStartElement("NetworkSite");
							string[][] rows = GetSiteOutput(site);
							int i = 0;
							string elementname;
							// Leading rows with an empty category cell become elements directly
							// under NetworkSite. The element is named from cell 1 with spaces
							// removed and "#" replaced by "Number", and holds cell 2; for example
							// "Part #" becomes PartNumber.
							while (i < rows.Length && String.IsNullOrEmpty(rows[i][0]))//write all rows without category, then make category node and write rest
							{
								elementname = rows[i][1].Replace(" ", "");
								elementname = elementname.Replace("#", "Number");
								xwriter.WriteElementString(elementname, rows[i][2]);//write value element
								i++;
							}
							// Any remaining row starts with a category, because the loop above
							// stopped on one. Each category opens an element named from cell 0
							// with spaces and colons removed; rows with an empty category go under
							// the open one. For example, categories "", "Cat 1:", "", "Cat 2:"
							// give one plain element, then Cat1 holding two, then Cat2 holding
							// one.
							if (i < rows.Length)
							{
								elementname = rows[i][0].Replace(" ", "");
								elementname = elementname.Replace(":", "");
								xwriter.WriteStartElement(elementname);//Start node
								elementname = rows[i][1].Replace(" ", "");
								elementname = elementname.Replace("#", "Number");
								xwriter.WriteElementString(elementname, rows[i][2]);//write value element
								i++;
								for (; i < rows.Length; i++)
								{
									if (!String.IsNullOrEmpty(rows[i][0]))
									{
										// A new category closes the previous category element
										// before opening its own.
										xwriter.WriteEndElement();//End node
										elementname = rows[i][0].Replace(" ", "");
										elementname = elementname.Replace(":", "");
										xwriter.WriteStartElement(elementname);//Start node
									}
									elementname = rows[i][1].Replace(" ", "");
									elementname = elementname.Replace("#", "Number");
									xwriter.WriteElementString(elementname, rows[i][2]);//write value element
								}
								// Closes the last category element opened in the loop.
								xwriter.WriteEndElement();//End node
							}
							xwriter.WriteEndElement();
						}

						xwriter.WriteEndElement();

						// The XmlWriter is flushed here, before the using block disposes the
						// StreamWriter and its stream.
						xwriter.Flush();
						break;
				}
			}
		}

		/// <summary>
		/// The background color of the grid.
		/// </summary>
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// The same color also goes to both grids' BackgroundColor, the area of a grid not
				// covered by cells.
				base.BackColor = value;
				// Store this in the grid
				m_siteGrid.BackgroundColor = value;
				m_siteStatsGrid.BackgroundColor = value;
			}
		}

		/// <summary>
		/// The default color of a cell.
		/// </summary>
		public Color DefaultCells
		{
			get
			{
				return m_siteGrid.DefaultCellStyle.BackColor;
			}
			set
			{
				// Only the parts grid's default rows change; the statistics grid keeps its own
				// default style.
				m_siteGrid.DefaultCellStyle.BackColor = value;
			}
		}

		/// <summary>
		/// The alternate cell color.
		/// </summary>
		public Color AlternateCells
		{
			get
			{
				return m_siteGrid.AlternatingRowsDefaultCellStyle.BackColor;
			}
			set
			{
				// Unlike DefaultCells, this setter changes both grids.
				m_siteGrid.AlternatingRowsDefaultCellStyle.BackColor = value;
				m_siteStatsGrid.AlternatingRowsDefaultCellStyle.BackColor = value;
			}
		}

		/// <summary>
		/// The default cell color of the selected cells.
		/// </summary>
		public Color SelectedCells
		{
			get
			{
				return m_siteGrid.DefaultCellStyle.SelectionBackColor;
			}
			set
			{
				// All four styles are set so selected cells look the same on plain and alternating
				// rows of both grids.
				m_siteGrid.DefaultCellStyle.SelectionBackColor = value;
				m_siteGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = value;
				m_siteStatsGrid.DefaultCellStyle.SelectionBackColor = value;
				m_siteStatsGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = value;
			}
		}

		/// <summary>
		/// The index of the current item
		/// </summary>
		public int CurItem
		{
			get
			{
				return m_curItem;
			}
			set
			{
				// Negative values are ignored, so Previous on the first site does nothing; values
				// that are too large are accepted and clamped when the view updates. Setting the
				// current value again still redraws the site.
				if (value >= 0)
				{
					m_curItem = value;
					UpdateCurItemValues();
				}
			}
		}

		/// <summary>
		/// Needs m_sites to be non-null, so UpdateContents must have run.
		/// </summary>
		private void UpdateCurItemValues()
		{
			// With no sites both buttons are disabled and the grids and diagram are emptied;
			// m_curItem keeps its value.
			if (m_sites.Length == 0)
			{
				m_curSiteLabel.Text = "No Sites";
				m_next.Enabled = false;
				m_previous.Enabled = false;
				m_siteGrid.Rows.Clear();
				m_siteStatsGrid.Rows.Clear();
				m_tlpSiteLayout.Controls.Clear();
				return;
			}

			// GetUpperBound(0) is Length - 1; for 3 sites and index 5 the index becomes 2.
			if (m_curItem >= m_sites.Length)
				m_curItem = m_sites.GetUpperBound(0);
			// For 3 sites: at index 0 only Next is enabled, at 1 both are, and at 2 only Previous
			// is.
			m_previous.Enabled = ( m_curItem > 0 );
			m_next.Enabled = ( m_curItem < m_sites.GetUpperBound(0) );
			// The label is one-based: index 0 of 3 reads "Site 1 of 3".
			m_curSiteLabel.Text = String.Format("Site {0} of {1}", m_curItem + 1, m_sites.Length);

			DisplaySite(m_sites[m_curItem]);
		}

		private void OnClickNext(object sender, EventArgs e)
		{
			this.CurItem = m_curItem + 1;
		}

		private void OnClickPrevious(object sender, EventArgs e)
		{
			this.CurItem = m_curItem - 1;
		}

		/// <summary>
		/// Rebuilds the site snapshot from the document and redraws. m_curItem is kept, so after
		/// sites are removed it is pulled back to the last remaining one.
		/// </summary>
		public void UpdateContents()
		{//populates site list

			List<NetworkSite> list = new List<NetworkSite>();
			foreach (NetworkItem item in m_doc.GetItems())
			{
				// "as" gives null for items that are not sites, so only NetworkSite items are
				// collected.
				if ((item as NetworkSite) != null)
				{
					list.Add(item as NetworkSite);
				}
			}
			m_sites = list.ToArray();
			this.UpdateCurItemValues();

		}
		
		/// <summary>
		/// Draws the generic view: parts grid, statistics grid and a diagram built from the
		/// pictures named in the layout rows. IHN-family radios are passed to DisplayIHNSite
		/// instead.
		/// </summary>
		private void DisplaySite(NetworkSite site)
		{

			// Each branch below resumes the layout that is suspended here.
			this.SuspendLayout();
			if (site.Radio.Family.Contains("IHN"))
			{
				DisplayIHNSite(site);
				this.ResumeLayout(false);
				this.PerformLayout();
				return;
			}
			m_tlpSiteLayout.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;

			m_siteGrid.Visible = true;
			m_siteGrid.Rows.Clear();
			m_siteStatsGrid.Rows.Clear();

			// The IHN views put a different grid into the content table and hide m_siteGrid, so
			// both tables are cleared and rebuilt from scratch.
			m_tlpSiteLayout.Controls.Clear();
			m_tlpSiteLayout.RowStyles.Clear();
			m_tableLayoutPanel.Controls.Clear();
			m_tableLayoutPanel.RowStyles.Clear();

			m_siteGrid.Margin = new Padding(0, 0, 0, 15);
			m_tlpSiteLayout.Margin = new Padding(10, 0, 0, 0);
			m_tlpSiteLayout.Padding = new Padding(0, 0, 0, 0);

			m_tableLayoutPanel.Controls.Add(m_siteGrid, 0, 0);
			m_tableLayoutPanel.Controls.Add(m_siteStatsGrid, 0, 1);

			// Diagram state: count is the running number given to rows with a picture, row and col
			// are where the next picture goes, prevName is the previous picture name, antburied
			// stays true once a splitter has appeared, and spanCount is the width in columns of
			// the last picture group.
			AnchorStyles anchor = AnchorStyles.Left| AnchorStyles.Right;
			int count = 1;
			int row = 0;
			int col = 1;
			string prevName = "";
			string name = "";
			bool antburied = false;
			int spanCount =1;

			string[][] layout;
			layout = site.GetSiteLayout();
			// The reversed order is used for both the grid rows and the diagram, top to bottom.
			Array.Reverse(layout);

			foreach (string[] srow in site.GetSiteRows(site.Name))
			{//fill site stat grid
				this.m_siteStatsGrid.Rows.Add(srow);
			}

			bool antAdded = false;
			m_tlpSiteLayout.SuspendLayout();
			foreach (string[] rrow in layout)
			{
				// The first cell is overwritten with the running number, which advances only on
				// rows with a picture. For picture, no picture, picture the numbers are 1, 2, 2.
				rrow[0] = count.ToString();
				// Only the grid's columns: Mono adds a cell for each further value and then fails on it.
				this.m_siteGrid.Rows.Add(rrow.Take(m_siteGrid.ColumnCount).ToArray());

				// A non-empty fifth cell marks a row with a diagram picture; the picture's
				// resource name is the row's last cell with "_SPD" removed.
				if (rrow[4] != "")
				{
					Label l = new Label();
					PictureBox pbox2 = new PictureBox();
					PictureBox pbox3 = new PictureBox();
					name = rrow[rrow.Length - 1];
					name = name.Replace("_SPD", "");
					pbox2.SizeMode = PictureBoxSizeMode.AutoSize;
					pbox2.Padding = new Padding(0,0,0,0);
					pbox2.Margin = new Padding(2,0,2,0);
					pbox2.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject(name);
					// A picture with the same name as the previous one, or a second "Small"
					// picture, is put beside the previous picture in the same row.
					if (name == prevName || (prevName.Contains("Small") && name.Contains("Small")))
					{//if image is for a cable or host connected to the previous pair, change grid positions
						// For example, with col at 1, spanCount and col both become 2.
						spanCount = col + 1;//track how many antennas make up the span of the antenna group
						col = col + 1;//move picture to the next column

						// With a third picture in the row, the picture in column 2 is recentered
						// in its cell.
						if (col == 3)
						{//if there are three or more antennas center the previous image in its cell
							PictureBox p1 = (PictureBox)m_tlpSiteLayout.GetControlFromPosition(col - 1, row);
							p1.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
							p1.SizeMode = PictureBoxSizeMode.CenterImage;
						}

						anchor = AnchorStyles.Bottom | AnchorStyles.Left;

						#region Move Label Over
						l.Name = row.ToString();
						l.Top = 10;
						l.Anchor = (System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
						l.Dock = DockStyle.Right;
						// The row's number label is found by its name, the row index, and replaced
						// with one listing both numbers, for example "1" becomes "1, 2" and later
						// "1, 2, 3".
						int index = m_tlpSiteLayout.Controls.IndexOfKey(row.ToString());
						string no = m_tlpSiteLayout.Controls[index].Text;
						l.Text = no + ", " + count.ToString();
						m_tlpSiteLayout.Controls.RemoveByKey(row.ToString());
						m_tlpSiteLayout.Controls.Add(l, 0, row);
						#endregion
						// This picture is anchored bottom-left; the anchor is then reset to
						// bottom-right, which the next new-row picture uses.
						pbox2.Anchor = anchor;
						pbox2.Name = col.ToString() + "_" + row.ToString();//track what spot the image is in the layout
						pbox2.Padding = new Padding(0);
						pbox2.Margin = new Padding(1,0,3,0);
						pbox2.SizeMode = PictureBoxSizeMode.AutoSize;
						m_tlpSiteLayout.Controls.Add(pbox2, col, row);
						anchor = AnchorStyles.Bottom | AnchorStyles.Right;
					}
					else
					{
						// Any other picture starts a new diagram row at column 1.
						row = row + 1;
						
						//if start of antenna group
						col = 1;
						// Once set, antburied stays true for every later row of this site.
						if (name.Contains("Splitter"))
						{
							antburied = true;
						}
						#region Add Dual Radio Indicator
						// For short layouts (fewer than 6 rows) whose previous picture was not
						// "Small", the first of these three names adds one HCasement image in a
						// row of its own, spanning spanCount columns, and moves the current
						// picture down one row. antAdded limits this to once per site.
						if (layout.Length < 6 && !prevName.Contains("Small"))
						{
							if (name == "LP_Jack_Vertical" || name == "LP_Plug" || name == "ConvCable")
							{
								if (!antAdded)
								{
									antAdded = true;
									pbox3.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.HCasement;
									pbox3.SizeMode = PictureBoxSizeMode.AutoSize;
									pbox3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
									pbox3.Padding = new Padding(0, 0, 0, 0);
									pbox3.Margin = new Padding(2, 0, 2, 0);
									m_tlpSiteLayout.Controls.Add(pbox3, 1, row);
									m_tlpSiteLayout.SetColumnSpan(pbox3, spanCount);
									pbox3.SizeMode = PictureBoxSizeMode.CenterImage;
									row = row + 1;
								}

							}
						}
						#endregion
						// The label is named after its row so that a later picture in the same
						// group can find and replace it.
						l.Name = row.ToString();
						l.Text = count.ToString();
						l.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
						l.Dock = DockStyle.Right;
						m_tlpSiteLayout.Controls.Add(l, 0, row);
						pbox2.Anchor = anchor;
						pbox2.SizeMode = PictureBoxSizeMode.CenterImage;
						// The margin depends on the picture kind: LP pictures before any splitter
						// and splitters get 2 px on the right, other pictures before a splitter
						// get 3 px, and the rest after a splitter get 2 px on both sides.
						if (!antburied && name.Contains("LP"))
						{
							pbox2.Margin = new Padding(0, 0, 2, 0);
						}
						else if (name.Contains("Splitter"))
						{
							pbox2.Margin = new Padding(0, 0, 2, 0);
						}
						else if (!antburied)
						{
							pbox2.Margin = new Padding(0, 0, 3, 0);
						}
						else
						{
							pbox2.Margin = new Padding(2, 0, 2, 0);
						}

						pbox2.Padding = new Padding(0);
						// && binds tighter than ||, so this is (row > 2 and spanCount > 1 and
						// antburied) or a name containing "Radio". Such pictures are centered
						// across spanCount columns, using the width of the last group seen.
						if (row > 2 && spanCount > 1 && antburied || name.Contains("Radio"))
						{
							pbox2.SizeMode = PictureBoxSizeMode.CenterImage;
							pbox2.Anchor = (System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right);
							m_tlpSiteLayout.Controls.Add(pbox2, 1, row);
							m_tlpSiteLayout.SetColumnSpan(pbox2, spanCount);
						}
						else
						{
							m_tlpSiteLayout.Controls.Add(pbox2, 1, row);
						}
					}
					// prevName is updated only for rows with a picture, so rows without one do not
					// break up a group.
					prevName = name;
					count = count + 1;
				}
				// This runs once per layout row, with or without a picture; when the layout is
				// empty the diagram table is not put back into the content table after it was
				// cleared above.
				m_tableLayoutPanel.Controls.Add(m_tlpSiteLayout, 1, 0);
				m_tlpSiteLayout.Size = new Size(100, 150);
				m_tlpSiteLayout.MinimumSize = new Size(100, 150);
				m_tlpSiteLayout.MaximumSize = new Size(350, 600);
				m_tableLayoutPanel.SetRowSpan(m_tlpSiteLayout, 2);
				m_tableLayoutPanel.SetColumnSpan(m_tlpSiteLayout, 1);
			}
			// The diagram table's own suspended layout is resumed first, then the panel's.
			m_tlpSiteLayout.ResumeLayout(false);
			m_tlpSiteLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			

		}		

		/// <summary>
		/// Draws an IHN site as a borrowed parts grid, the statistics grid and one whole-site image
		/// chosen by LayoutLookup; IH2N part numbers go to DisplayIH2NSite.
		/// </summary>
		private void DisplayIHNSite(NetworkSite site)
		{
			// DisplaySite sends only IHN families here, and for a non-IHN family it draws the
			// generic view without calling back, so this cannot loop.
			if (!site.Radio.Family.Contains("IHN"))
			{//this should not be possible, but just in case, exit and show generic site diagram
				this.DisplaySite(site);
				return;
			}
			if (site.Radio.PartNumber.Contains("IH2N"))
			{
				DisplayIH2NSite(site);
				return;
			}
			// The parts grid is hidden and left out of the table; the NetworkPartsView grid takes
			// its place.
			m_siteGrid.Visible = false;
			m_siteGrid.Rows.Clear();
			m_siteStatsGrid.Rows.Clear();

			m_tlpSiteLayout.Controls.Clear();
			m_tlpSiteLayout.RowStyles.Clear();
			m_tableLayoutPanel.Controls.Clear();
			m_tableLayoutPanel.RowStyles.Clear();
			m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;

			PictureBox pbx1 = new PictureBox();
			pbx1.SizeMode = PictureBoxSizeMode.AutoSize;

			m_tlpSiteLayout.Size = new Size(275, 380);
			m_tlpSiteLayout.MinimumSize = new Size(275, 330);
			m_tlpSiteLayout.MaximumSize = new Size(350, 600);
			m_tlpSiteLayout.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tlpSiteLayout.Margin = new Padding(10, 0, 0, 0);
			m_tlpSiteLayout.Padding = new Padding(0, 0, 0, 0);
			// The single image spans all four diagram columns.
			m_tlpSiteLayout.SetColumnSpan(pbx1, 4);
			m_tlpSiteLayout.Controls.Add(pbx1, 0, 0);
			// A new parts view is created for each display; only its grid is placed in this table.
			NetworkPartsView partsView = new NetworkPartsView(m_doc);
			partsView.m_siteDetailsGrid.Width = 520;
			partsView.m_siteDetailsGrid.AutoSize = true;
			// Docked to fill while sized to its rows, Mono's grid and table resize each other without end.
			partsView.m_siteDetailsGrid.Dock = DockStyle.None;
			partsView.m_siteDetailsGrid.ScrollBars = ScrollBars.None;
			partsView.m_siteDetailsGrid.MinimumSize = new System.Drawing.Size(300, 100);
			partsView.m_siteDetailsGrid.MaximumSize = new System.Drawing.Size(600, 450);
			partsView.m_siteDetailsGrid.Columns["quantityColumn"].HeaderText = "Qty";
			partsView.m_siteDetailsGrid.BorderStyle = BorderStyle.None;
			partsView.UpdateSiteData(site);
			// Statistics grid at (0,1), parts grid at (0,0), and the diagram at (1,0) spanning
			// both rows.
			m_tableLayoutPanel.Controls.Add(m_siteStatsGrid, 0, 1);
			m_tableLayoutPanel.Controls.Add(partsView.m_siteDetailsGrid, 0, 0);
			m_tableLayoutPanel.Controls.Add(m_tlpSiteLayout, 1, 0);
			m_tableLayoutPanel.SetRowSpan(m_tlpSiteLayout, 2);
			m_tableLayoutPanel.SetColumnSpan(m_tlpSiteLayout, 1);

			// The layout is resumed after every added row, which also ends the suspension started
			// in DisplaySite; with no rows it stays suspended until DisplaySite resumes it.
			foreach (string[] srow in site.GetSiteRows(site.Name))
			{
				this.m_siteStatsGrid.Rows.Add(srow);
				this.ResumeLayout(false);
				this.PerformLayout();
			}

			// The first matching part-number test wins, so the longer "IHNF-WC" and "IHNF-W" are
			// tested before "IHNF", which they also contain.
			string radioName = "IHN";
			if (site.Radio.PartNumber.Contains("IHN-W"))
				radioName = "IHN_W";
			else if (site.Radio.PartNumber.Contains("IHNF-WC"))// hard coded because 2.4 GHz is the only supported cradle
				radioName = "IH2NWL";
			else if (site.Radio.PartNumber.Contains("IHNF-W"))
				radioName = "IHN_W";
			else if (site.Radio.PartNumber.Contains("IHNF"))
				radioName = "IHNF";

            string newName; 
            // The counts and antenna types come from the parts view filled for this site above;
            // LayoutLookup returns an image resource name or "none".
            newName = this.LayoutLookup(radioName, site.Radio.Family, partsView.HasLP(), partsView.HasMIMO(), partsView.AntennaCount(), partsView.CableCount(), partsView.AntennaTypeList());


			pbx1.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject(newName);
		}

		
		/// <summary>
		/// Draws a dual-radio site: the parts grid spans both rows of column 0, the diagram is at
		/// (1,0) and the statistics at (1,1). The diagram shows a left and a right image, one for
		/// each radio, or one shared image.
		/// </summary>
		private void DisplayIH2NSite(NetworkSite site)
		{
			
			m_siteGrid.Visible = false;
			m_siteGrid.Rows.Clear();
			m_siteStatsGrid.Rows.Clear();

			m_tlpSiteLayout.Controls.Clear();
			m_tlpSiteLayout.RowStyles.Clear();
			m_tableLayoutPanel.Controls.Clear();
			m_tableLayoutPanel.RowStyles.Clear();
			m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;

			
			// Row 1, columns 0 and 1 of the diagram table.
			PictureBox pbx = new PictureBox();//left antenna
			pbx.Padding = new Padding(5,5,0,5);
			pbx.Margin = new Padding(0, 0, 0, 0);
			pbx.SizeMode = PictureBoxSizeMode.AutoSize;

			// Row 1, columns 2 and 3.
			PictureBox pbx2 = new PictureBox();//right antenna
			pbx2.SizeMode = PictureBoxSizeMode.AutoSize;
			pbx2.Padding = new Padding(0,5,5,5);
			pbx2.Margin = new Padding(0, 0, 0, 0);

			m_tlpSiteLayout.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tlpSiteLayout.Margin = new Padding(5, 5, 23, 5);
			m_tlpSiteLayout.Padding = new Padding(0,0,0,0);
			m_tlpSiteLayout.Size = new Size(550, 330);
			m_tlpSiteLayout.MinimumSize = new Size(550, 275);
			m_tlpSiteLayout.MaximumSize = new Size(660, 350);
			m_tlpSiteLayout.SetColumnSpan(pbx, 2);
			m_tlpSiteLayout.SetColumnSpan(pbx2, 2);
			m_tlpSiteLayout.Controls.Add(pbx, 0, 1);
			m_tlpSiteLayout.Controls.Add(pbx2, 2, 1);
			NetworkPartsView partsView = new NetworkPartsView(m_doc);
			partsView.m_siteDetailsGrid.Width = 500; //550 on PWD 3. Changed because IH2N was too squished. 
			partsView.m_siteDetailsGrid.AutoSize = true;
			partsView.m_siteDetailsGrid.Dock = DockStyle.None;
			partsView.m_siteDetailsGrid.Margin = new Padding(5,5,5,5);
			partsView.m_siteDetailsGrid.ScrollBars = ScrollBars.None;
			partsView.m_siteDetailsGrid.MinimumSize = new System.Drawing.Size(500,100);
			partsView.m_siteDetailsGrid.MaximumSize = new System.Drawing.Size(600, 1200);
			partsView.m_siteDetailsGrid.Columns["quantityColumn"].HeaderText = "Qty";
								partsView.m_siteDetailsGrid.Columns["descriptionColumn"].MinimumWidth = 300;
			partsView.m_siteDetailsGrid.BorderStyle = BorderStyle.None;
			partsView.UpdateSiteData(site);

			// A fixed starting size within set bounds; the content table scrolls vertically only.
			m_tableLayoutPanel.Size = new Size(855,500);
			m_tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowOnly;
			m_tableLayoutPanel.AutoScroll = true;
			m_tableLayoutPanel.HorizontalScroll.Visible = false;
			m_tableLayoutPanel.HorizontalScroll.Enabled = false;
			m_tableLayoutPanel.MinimumSize = new Size(500, 200);
			m_tableLayoutPanel.MaximumSize = new Size(1200, 560);
			m_tableLayoutPanel.Controls.Add(m_siteStatsGrid,1,1);
			m_tableLayoutPanel.Controls.Add(partsView.m_siteDetailsGrid, 0, 0);
			m_tableLayoutPanel.Controls.Add(m_tlpSiteLayout, 1, 0);
			m_tableLayoutPanel.SetRowSpan(m_tlpSiteLayout, 1);
			m_tableLayoutPanel.SetRowSpan(partsView.m_siteDetailsGrid, 2);
			
			string[][] statRows = site.GetSiteRows(site.Name);
			
			m_siteStatsGrid.Margin = new Padding(0, 3, 0, 0);
			foreach (string[] srow in statRows)
			{
				this.m_siteStatsGrid.Rows.Add(srow);
			}

			// Receives the right image's resource name from LayoutLookup, or holds "isDual" when
			// one image covers both radios.
			string special = "";
			int cableCount = partsView.CableCount();
			// The arrays are copies used for the replacements below; antList1 and antList2 are
			// then set to the lists the parts view returns.
			string[] antTypeList = partsView.AntennaTypeList().ToArray();
			string[] antTypeList2n = partsView.AntennaTypeList2N().ToArray();
			List<string> antList1 = new List<string>();
			antList1 = partsView.AntennaTypeList();
			List<string> antList2 = new List<string>();
			antList2 = partsView.AntennaTypeList2N();

			// A lone MIMO_Dual_Omni on the left, with no other antenna on either side, is drawn as
			// one image; its lookup uses the cable count of both radios added together.
			if (antList1.Contains("MIMO_Dual_Omni") && (antList1.Count + antList2.Count == 1))
			{
				cableCount = (partsView.CableCount2N() + partsView.CableCount());
				special = "isDual";
			}
			else if (antList1.Contains("MIMO_Dual_Omni"))
			{	
				//replace dual omni with one omni
				for (int i = 0; i < antTypeList.Length; i++)
				{
					if (antTypeList[i] == "MIMO_Dual_Omni")
					{
						antTypeList[i] = "MIMO_Omni";
					}
				}
				antList1.Clear();
				foreach (string s in antTypeList)
				{
					antList1.Add(s);
				}
			}

			// The same replacement on the right side, done when both sides together have two or
			// more antennas.
			if(antList2.Contains("MIMO_Dual_Omni") && (antList1.Count+antList2.Count >=2)){
				
					for (int i = 0; i < antTypeList2n.Length; i++)
					{
						if (antTypeList2n[i] == "MIMO_Dual_Omni")
						{
							antTypeList2n[i] = "MIMO_Omni";
						}
					}
					antList2.Clear();
					foreach (string s in antTypeList2n)
					{
						antList2.Add(s);
					}
			}

			// Default resource-name prefixes, replaced for IH2N-W part numbers.
			string radioNameL = "IH2NL";
			string radioNameR = "IH2NR";
			if (site.Radio.PartNumber.Contains("IH2N-W"))
			{
				radioNameL = "IH2NWL";
				radioNameR = "IH2NWR";
			}
			
			// The left lookup uses the site's own antenna count but the possibly combined cable
			// count from above.
			string newNameL = this.LayoutLookup(radioNameL, site.Radio.Family, partsView.HasLP(), partsView.HasMIMO(), site.Antennas.Count, cableCount, antList1);
			if(special!="isDual")
				special = this.LayoutLookup(radioNameR, site.Radio2N.Family, partsView.HasLP2N(), partsView.HasMIMO2N(), site.Antennas2N.Count, partsView.CableCount2N(), antList2);
			// Both images are set only when both lookups found a layout; in the isDual case only
			// the left image is set, since "isDual" is not "none".
			if (special != "none" && newNameL != "none")
			{
				pbx.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject(newNameL);
				if (special != "isDual")
				{
					pbx2.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject(special);
				}
			}			
			// The grids and tables are repainted so the new content shows at once.
			partsView.m_siteDetailsGrid.Refresh();
			m_siteStatsGrid.Refresh();
			m_tlpSiteLayout.Refresh();
			m_tableLayoutPanel.Refresh();
		}

		/// <summary>
		/// Function that compares the given site info to preset layouts.
		/// </summary>
		/// <returns>The image name of the matching layout, or "none".</returns>
		private string LayoutLookup(string radioName, string radioFamily, bool hasLP, bool hasMIMO, int antennaCount, int cableCount, List<string> antennaTypeList){

			// Scans the document's layouts in order and returns the first whose radio name, LP and
			// MIMO flags, antenna count and cable count all match exactly, and whose three antenna
			// slots can absorb every entry of antennaTypeList, each slot used once. For example,
			// {Omni, Omni} fails against slots Omni, Patch and an empty one, while {Omni} passes,
			// since unused slots are allowed. An empty list passes any layout whose other fields
			// match.
			bool isValid ;
			foreach (Layout layoutItem in this.m_doc.AllLayouts)
			{
				isValid = true;
				if (layoutItem.RadioName == radioName && layoutItem.HasLP == hasLP && layoutItem.HasMIMO == hasMIMO && layoutItem.AntennaCount == antennaCount && layoutItem.CableCount == cableCount)//Valid until proven not to be
				{
						// List.Remove takes out only the first equal entry and returns false when
						// there is none, so a type listed twice needs two matching slots.
						List<string> antenNames = new List<string>();//create a list of all three possible antenna types
						antenNames.Add(layoutItem.AntennaTypeA);	//will remove these names if they are in ant list, and see if there is anything left
						antenNames.Add(layoutItem.AntennaTypeB);
						antenNames.Add(layoutItem.AntennaTypeC);
						foreach (string antennaName in antennaTypeList)
						{
							if (!antenNames.Remove(antennaName))
							{
								isValid = false;
								break;	//m_doc.AllLayouts moves onto the next item. If the breaks statement is removed, any combination of
							}			//antenna present in the antTypeList will allow the layout to be valid.
						}				//That would produce multiple valid site diagrams and all of them would overwrite the existing PictureBox

					if (isValid)
					{
						return layoutItem.ImgName;
					}
				}
			}
			// Callers compare against this value to tell that no layout matched.
			return "none";
		}

		/// <summary>
		/// Returns the layout rows of the network site.
		/// </summary>
		/// <param name="site">The site whose layout rows are returned.</param>
		private string[][] GetSiteOutput(NetworkSite site)
		{
			// Export and LoadData read the rows in GetSiteLayout order; DisplaySite reverses them
			// for display.
			return site.GetSiteLayout();
		}

		public NetworkDocument Doc
		{
			get { return m_doc; }
		}

		/// <summary>
		/// Prepares the view to be printed.
		/// </summary>

		public void PrepareForPrint(Color pageColor)
		{
			
			// Clearing the current cell and the selection keeps selection highlights out of the
			// printed images.
			this.m_siteGrid.CurrentCell = null;
			this.m_siteGrid.ClearSelection();
			m_siteStatsGrid.CurrentCell = null;
			m_siteStatsGrid.ClearSelection();
		}

		/// <summary>
		/// Gets the set of print images that define the view's printed image.
		/// This is the function each view must implement.
		/// </summary>
		/// <returns>A set of CyteNix.Utilities.PrintImages.</returns>
		public PrintImage[] GetPrintImages(bool printBackground)
		{
			// Produces one image per site by stepping CurItem through every site, so the last site
			// is left on display afterwards; with no sites the array is empty. It needs
			// UpdateContents to have filled m_sites.
			List<PrintImage> images = new List<PrintImage>();
			Graphics myGraphics = this.CreateGraphics();
			
			this.SetupPrintOptions(printBackground);
			
			this.LoadHeaders();

			for (int i = 0; i < m_sites.Length; i++ )
			{
				// Setting CurItem draws that site into the tables before they are captured.
				this.CurItem = i;
				// Mono sizes an AutoSize grid to its rows only when it paints it.
				m_siteGrid.Refresh();
				m_siteStatsGrid.Refresh();

				PrintImage detailsImage = new PrintImage();
				detailsImage.FitOnPage = true;
				detailsImage.Outline = false;

				// The bitmap is 5 px larger than the content table in each direction, and drawing
				// starts at the table's position in its parent.
				Bitmap bmp = new Bitmap(m_tableLayoutPanel.Width + 5, m_tableLayoutPanel.Height + 5);
				Rectangle rect = new Rectangle(m_tableLayoutPanel.Location.X, m_tableLayoutPanel.Location.Y, m_tableLayoutPanel.Width + 5, m_tableLayoutPanel.Height + 5);

				DrawWithChildren(this.m_tableLayoutPanel, bmp, rect);

				detailsImage.Contents = bmp;
				images.Add(detailsImage);
			}
			myGraphics.Dispose();
			return images.ToArray();
		}

		/// <summary>
		/// Control.DrawToBitmap, then the same for each visible child at its place: Mono's
		/// DrawToBitmap draws the control alone, without its children.
		/// </summary>
		private static void DrawWithChildren(Control control, Bitmap bmp, Rectangle rect)
		{
			// The parent is drawn first so its children paint over it. Each child is drawn at the
			// parent's rectangle origin plus the child's own offset, and hidden children are
			// skipped along with everything inside them, such as the hidden parts grid in the IHN
			// views.
			control.DrawToBitmap(bmp, rect);
			foreach (Control child in control.Controls)
			{
				if (child.Visible)
					DrawWithChildren(child, bmp, new Rectangle(rect.X + child.Left, rect.Y + child.Top, child.Width, child.Height));
			}
		}

		/// <summary>
		/// Sets up the grid print options.
		/// </summary>
		/// <returns></returns>
		DataGridPrinter.DataGridPrintOptions SetupPrintOptions(bool fill)
		{
			// Print styles are taken from the parts grid: rows use its font family at 9 pt with
			// fill controlled by the argument, while column headers are bold and always filled.
			DataGridPrinter.DataGridPrintOptions printOptions = new DataGridPrinter.DataGridPrintOptions();

			DataGridViewCellStyle cellStyle = this.m_siteGrid.DefaultCellStyle;
			printOptions.defaultRowStyle.contentsFont = new Font(cellStyle.Font.Name, 9);
			printOptions.defaultRowStyle.fill = fill;
			printOptions.defaultRowStyle.backColor = cellStyle.BackColor;
			// FromArgb(255, color) keeps the RGB values but forces full opacity, so transparent
			// style colors print solid.
			printOptions.defaultRowStyle.foreColor = Color.FromArgb(255,cellStyle.ForeColor);
			printOptions.defaultRowStyle.padding = new Padding(2, 2, 2, 2);
			printOptions.defaultRowStyle.visible = true;

			cellStyle = this.m_siteGrid.AlternatingRowsDefaultCellStyle;
			printOptions.alternateRowStyle.contentsFont = printOptions.defaultRowStyle.contentsFont;
			printOptions.alternateRowStyle.fill = fill;
			printOptions.alternateRowStyle.backColor = cellStyle.BackColor;
			printOptions.alternateRowStyle.foreColor = Color.FromArgb(255, cellStyle.ForeColor);
			printOptions.alternateRowStyle.padding = new Padding(2, 2, 2, 2);
			printOptions.alternateRowStyle.visible = true;

			cellStyle = this.m_siteGrid.ColumnHeadersDefaultCellStyle;
			printOptions.colHeaderStyle.contentsFont = new Font(cellStyle.Font.Name, 9f, FontStyle.Bold);
			printOptions.colHeaderStyle.fill = true;
			printOptions.colHeaderStyle.backColor = cellStyle.BackColor;
			printOptions.colHeaderStyle.foreColor = cellStyle.ForeColor;
			printOptions.colHeaderStyle.padding = new Padding(1, 1, 1, 1);
			printOptions.colHeaderStyle.visible = true;

			printOptions.rowHeaderStyle.visible = false;
			printOptions.gridColor = m_siteGrid.GridColor;

			return printOptions;
		}

		/// <summary>
		/// Loads the column headers for the print.
		/// </summary>
		/// <returns></returns>
		DataGridPrinter.CellValue[] LoadHeaders()
		{
			// One header per parts grid column, in column order.
			DataGridPrinter.CellValue[] headers = new DataGridPrinter.CellValue[m_siteGrid.ColumnCount];
			
			int i = 0;
			foreach(DataGridViewColumn column in m_siteGrid.Columns)
			{
				// HeaderText: Mono's header cells throw on FormattedValue (row index -1).
				DataGridPrinter.CellValue header = new DataGridPrinter.CellValue(column.HeaderText, column.HeaderCell.FormattedValueType);
				headers[i] = header;
				++i;
			}
			return headers;
		}

		/// <summary>
		/// Loads the content data for the printer.
		/// </summary>
		/// <param name="site">The site for which to load data.</param>
		/// <returns></returns>
		DataGridPrinter.CellValue[,] LoadData(NetworkSite site)
		{
			string[][] rows = GetSiteOutput(site);
			// The array is sized for four columns, and each row's last cell is left out, so a
			// five-cell layout row fills exactly four slots.
			DataGridPrinter.CellValue[,] data = new DataGridPrinter.CellValue[rows.GetLength(0), 4];
			for (int ndx = 0; ndx < rows.Length; ++ndx)
				for (int col = 0; col < rows[ndx].Length - 1; ++col)
				{
					data[ndx, col] = DataGridPrinter.CellValue.FromString(rows[ndx][col]);
				}

			return data;
		}

		/// <summary>
		/// This function will be called after printing is completed.
		/// The view can undo all other state changes made in PrepareForPrint
		/// before printing began.
		/// </summary>
		public void ConcludePrint()
		{
			// Nothing to do.
		}

		/// <summary>
		/// Called when the view is about to be closed (the app is closing or the
		/// view is being closed).  This function should decrement any reference counting
		/// done in CreateDetailsView and take other steps to free memory resources used
		/// by the view implementer.
		/// </summary>
		public void CloseView()
		{
			// Free our pointer to the document, to decrement the refcount.			
			m_doc = null;
			// After this, UpdateContents, CurItem and GetPrintImages can no longer be used, since
			// they read m_doc or m_sites.
			m_sites = null;
			this.m_siteGrid.Rows.Clear();
			// The parts grid's columns are removed as well as its rows.
			this.m_siteGrid.Columns.Clear();
		}

		/// <summary>
		/// Returns true if any selected item in the view can be cut into the Clipboard.
		/// </summary>
		public bool CanCut()
		{
			// Cut is not supported for sites
			
			return false;
		}

		/// <summary>
		/// Returns true if any selected item in the view can be copied into the Clipboard.
		/// </summary>
		public bool CanCopy()
		{
			// Only the parts grid's selection counts; the statistics grid and the IHN views' grid
			// do not.
			return this.m_siteGrid.SelectedCells.Count > 0;
		}

		/// <summary>
		/// Returns true if the view can accept the current Clipboard contents as a paste action.
		/// </summary>
		public bool CanPaste()
		{
			// Nothing to paste
			return false;
		}

		/// <summary>
		///	Cuts selected items in the view to the Clipboard.
		/// </summary>
		public void Cut()
		{
			// cut not supported
		}

		/// <summary>
		///	Copies selected items in the view to the Clipboard.
		/// </summary>
		public void Copy()
		{
			// Puts the parts grid's selected cells on the Clipboard in the formats the grid
			// produces for them.
			Clipboard.SetDataObject(m_siteGrid.GetClipboardContent());
		}

		/// <summary>
		/// Pastes the Clipboard contents into the view.
		/// </summary>
		public void Paste()
		{
			// Nothing to paste
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{			
			// F1 opens the application's help at a fixed topic and returns true so the key is
			// treated as handled; other keys go to the base handling.
			if ( keyData == Keys.F1 )
			{
				Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100103");
				return true;
			}
			
			return base.ProcessDialogKey (keyData);
		}

		/// <summary>
		/// Custom Invalidation methods
		/// </summary>
		void NetworkView.Invalidate()
		{
			// Inside an explicit interface implementation, this.Invalidate() binds to Control's
			// public method, not to this member, so these three only forward and do not recurse.
			this.Invalidate();
		}
		void NetworkView.Invalidate(Rectangle area)
		{
			this.Invalidate(area);
		}
		void NetworkView.Invalidate(Region area)
		{
			this.Invalidate(area);
		}
	}
}
