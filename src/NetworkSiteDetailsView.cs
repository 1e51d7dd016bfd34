/*
 * A panel view that shows the document's network sites one at a time in a read-only grid of
 * category, field and value, with Previous and Next buttons and a "Site N of M" label.
 * UpdateContents rebuilds the site list from the document and must run before CurItem is set,
 * because UpdateCurItemValues reads that list. CurItem then decides which site fills the grid.
 * Export, printing and the on-screen grid all take their rows from each site's GetExportDetails,
 * so the three outputs share one layout. Copy works on the grid's selected cells, and cut and
 * paste are never offered.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using System.Security.Permissions;
using System.Collections.Generic;
using BelveVik.WirelessDesigner.Common;
using CyteNix.Utilities;

using System.Linq;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Summary description for NetworkSiteDetailsView.
	/// </summary>
	internal class NetworkSiteDetailsView : System.Windows.Forms.Panel, NetworkView
	{
		#region Private member variable
		private NetworkDocument		m_doc;
        /// <summary>
        /// InitializeComponent replaces this instance before the constructor positions it, so the
        /// grid on the panel is the one built there.
        /// </summary>
        private DataGridView m_siteGrid = new DataGridView();
        private DataGridViewTextBoxColumn CatColumn;
        private DataGridViewTextBoxColumn FldColumn;
        private DataGridViewTextBoxColumn ValColumn;

        private Button m_previous = new Button();
        private Button m_next = new Button();
        private Label m_curSiteLabel = new Label();

        /// <summary>
        /// Filled only by UpdateContents and set to null by CloseView; every method that walks it
        /// assumes it is set.
        /// </summary>
        private NetworkSite[] m_sites;
        /// <summary>
        /// Zero-based index into m_sites. The CurItem setter rejects negative values, and
        /// UpdateCurItemValues pulls values past the end back to the last site.
        /// </summary>
        private int m_curItem;
		#endregion

        public event EnableInterfaceItem EnableCopy;
        public event EnableInterfaceItem EnableCut;
        public event EnableInterfaceItem EnablePaste;

		#region Constructor/Destructor
		public NetworkSiteDetailsView(NetworkDocument doc)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_doc = doc;

            // Controls are configured with layout suspended so the panel lays out once, at
            // PerformLayout, instead of after every property change.
            this.SuspendLayout();
            m_previous.Anchor = AnchorStyles.Bottom;
            m_previous.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_previous.Location = new System.Drawing.Point(159, 632);
            m_previous.Name = "m_previous";
            m_previous.Size = new System.Drawing.Size(180, 25);
            m_previous.TabIndex = 15;
            m_previous.Text = PWDStringTable.DtlVw_Prev;
            m_previous.UseVisualStyleBackColor = true;
            m_previous.Click += OnClickPrevious;
            m_next.Anchor = AnchorStyles.Bottom;
            m_next.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_next.Location = new System.Drawing.Point(494, 632);
            m_next.Name = "m_next";
            m_next.Size = new System.Drawing.Size(180, 25);
            m_next.TabIndex = 16;
            m_next.Text = PWDStringTable.Next;
            m_next.UseVisualStyleBackColor = true;
            m_next.Click += OnClickNext;
            m_curSiteLabel.Anchor = AnchorStyles.Bottom;
            m_curSiteLabel.AutoSize = true;
            m_curSiteLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_curSiteLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            m_curSiteLabel.Location = new System.Drawing.Point(380, 635);
            m_curSiteLabel.Name = "label1";
            m_curSiteLabel.Size = new System.Drawing.Size(123, 17);
            m_curSiteLabel.TabIndex = 18;
            m_curSiteLabel.Text = "";

            this.ClientSize = new System.Drawing.Size(832, 667);
            m_siteGrid.Size = new Size(808, 614);
            m_siteGrid.Location = new System.Drawing.Point(12, 12);
            // Each selection change re-reports through EnableCopy whether Copy is possible.
            m_siteGrid.SelectionChanged += OnSelectionChanged;

            this.Controls.Add(m_siteGrid);
            this.Controls.Add(m_curSiteLabel);
            this.Controls.Add(m_previous);
            this.Controls.Add(m_next);
            this.Name = "NetworkLinkDetailsView";

            this.ResumeLayout(false);
            this.PerformLayout();
		}

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkSiteDetailsView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_siteGrid = new System.Windows.Forms.DataGridView();
            this.CatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();

            ((System.ComponentModel.ISupportInitialize)(this.m_siteGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_siteGrid
            // 
            this.m_siteGrid.AllowUserToAddRows = false;
            this.m_siteGrid.AllowUserToDeleteRows = false;
            this.m_siteGrid.AllowUserToResizeColumns = true;
            this.m_siteGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            this.m_siteGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.m_siteGrid, "m_siteGrid");
            this.m_siteGrid.BackgroundColor = System.Drawing.Color.White;
            this.m_siteGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_siteGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_siteGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CatColumn,
            this.FldColumn,
            this.ValColumn});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_siteGrid.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_siteGrid.Name = "m_siteGrid";
            this.m_siteGrid.ReadOnly = true;
            this.m_siteGrid.RowHeadersVisible = false;
            this.m_siteGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_siteGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_siteGrid.ShowEditingIcon = false;
            this.m_siteGrid.MaximumSize = new System.Drawing.Size(0, 700);

            // CatColumn
            // 
            this.CatColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.CatColumn, "CatColumn");
            this.CatColumn.Name = "CatColumn";
            this.CatColumn.ReadOnly = true;
            this.CatColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.CatColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FldColumn
            // 
            this.FldColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            resources.ApplyResources(this.FldColumn, "FldColumn");
            this.FldColumn.Name = "FldColumn";
            this.FldColumn.ReadOnly = true;
            this.FldColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.FldColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ValColumn
            // 
            this.ValColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ValColumn.MinimumWidth = 200;
            resources.ApplyResources(this.ValColumn, "ValColumn");
            this.ValColumn.Name = "ValColumn";
            this.ValColumn.ReadOnly = true;
            this.ValColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ValColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            ((System.ComponentModel.ISupportInitialize)(this.m_siteGrid)).EndInit();
            this.ResumeLayout(false);

        }

		#endregion

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Listeners are optional; with none attached, nothing is raised.
            if (EnableCopy != null) EnableCopy(CanCopy());
        }

#region NetworkView Members

        /// <summary>
        /// The site list is refreshed first so the file matches the document, not the last state of
        /// the view. Disposing the StreamWriter at the end of the using block also closes the
        /// caller's stream, including in the XML case where the writer itself is never written to.
        /// </summary>
        public void Export(Stream stream, ExportTypes type)
        {
            using (StreamWriter writer = new StreamWriter(stream))
            {
                UpdateContents();

                switch (type)
                {
                    case ExportTypes.CSV:
                        foreach (var site in m_sites)
                        {
                            var details = GetSiteOutput(site);
                            foreach (var row in details)
                            {
                                foreach (var cell in row)
                                {
                                    // Every cell is wrapped in double quotes and followed by a
                                    // comma, so each line ends with a trailing comma; a blank line
                                    // separates sites.
                                    writer.Write("\"" + cell + "\",");
                                }
                                writer.WriteLine();
                            }
                            writer.WriteLine();
                        }
                        writer.Flush();
                        break;
                    case ExportTypes.TXT:
                        {
                            foreach (var site in m_sites)
                            {
                                var details = GetSiteOutput(site);
                                foreach (var row in details)
                                {
                                    foreach (var cell in row)
                                    {
                                        // Cells are tab-separated, with a tab after the last cell
                                        // as well.
                                        writer.Write(cell + "\t");
                                    }
                                    writer.WriteLine();
                                }
                                writer.WriteLine();
                            }
                            writer.Flush();
                        }
                        break;
                    case ExportTypes.XML:

                        XmlWriterSettings settings = new XmlWriterSettings();
                        settings.Indent = true;
                        settings.IndentChars = "\t";
                        settings.OmitXmlDeclaration = false;

                        // The XmlWriter writes straight to the raw stream, not through the
                        // StreamWriter, and is flushed rather than disposed.
                        XmlWriter xmlWriter = XmlWriter.Create(stream, settings);

                        xmlWriter.WriteComment("Network Site Details:");
                        xmlWriter.WriteComment("Generated: " + DateTime.Today.ToLongDateString());
                        xmlWriter.WriteStartElement("NetworkSites");

                        foreach (var site in m_sites)
                        {
                            xmlWriter.WriteStartElement("NetworkSite");
                            var details = GetSiteOutput(site);

                            int index = 0;
                            string fieldName;

                            // Rows are category, field, value. Rows with an empty category that
                            // come before the first named category become elements directly under
                            // NetworkSite, with spaces removed from the field name and # replaced
                            // by Number.
                            for (; index < details.Length && String.IsNullOrEmpty(details[index][0]); ++index)
                            {
                                fieldName = details[index][1].Replace(" ", "");
                                fieldName = fieldName.Replace("#", "Number");

                                xmlWriter.WriteElementString(fieldName, details[index][2]);
                            }

                            // A named category opens a child element, with spaces and colons
                            // removed from its name. Later rows with an empty category stay inside
                            // it until the next named category closes it and opens another.
                            // Example: ["General:", "Site #", "5"] then ["", "Name", "A"] give
                            // <General><SiteNumber>5</SiteNumber><Name>A</Name></General>.
                            if (index < details.Length)
                            {
                                fieldName = details[index][0].Replace(" ", "");
                                fieldName = fieldName.Replace(":", "");
                                xmlWriter.WriteStartElement(fieldName);

                                fieldName = details[index][1].Replace(" ", "");
                                fieldName = fieldName.Replace("#", "Number");

                                xmlWriter.WriteElementString(fieldName, details[index][2]);
                                ++index;

                                for (; index < details.Length; ++index)
                                {
                                    if (!String.IsNullOrEmpty(details[index][0]))
                                    {
                                        // Close the local element
                                        xmlWriter.WriteEndElement();

                                        fieldName = details[index][0].Replace(" ", "");
                                        fieldName = fieldName.Replace(":", "");
                                        xmlWriter.WriteStartElement(fieldName);
                                    }

                                    fieldName = details[index][1].Replace(" ", "");
                                    fieldName = fieldName.Replace("#", "Number");

                                    xmlWriter.WriteElementString(fieldName, details[index][2]);
                                }

                                // Close this category
                                xmlWriter.WriteEndElement();
                            }
                            // Close the site
                            xmlWriter.WriteEndElement();
                        }
                        // Close everything
                        xmlWriter.WriteEndElement();
                        // This flush is what pushes the XML out, because xmlWriter is never
                        // disposed; without it, buffered output would not reach the stream before
                        // the StreamWriter closes it.
                        xmlWriter.Flush();
                        break;
                }
            }
        }
#endregion

#region Public properties

        /// <summary>
        /// Setting the panel colour also sets the grid background, so no area of a different colour
        /// shows around the rows.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.m_siteGrid.BackgroundColor = value;
            }
        }

        public Color DefaultCells
        {
            get
            {
                return this.m_siteGrid.DefaultCellStyle.BackColor;
            }
            set
            {
                this.m_siteGrid.DefaultCellStyle.BackColor = value;
            }
        }

        public Color AlternateCells
        {
            get
            {
                return this.m_siteGrid.AlternatingRowsDefaultCellStyle.BackColor;
            }
            set
            {
                this.m_siteGrid.AlternatingRowsDefaultCellStyle.BackColor = value;
            }
        }

        /// <summary>
        /// The colour is applied to both the normal and alternating row styles so a selected cell
        /// looks the same on every row.
        /// </summary>
        public Color SelectedCells
        {
            get
            {
                return this.m_siteGrid.DefaultCellStyle.SelectionBackColor;
            }
            set
            {
                this.m_siteGrid.DefaultCellStyle.SelectionBackColor = value;
                this.m_siteGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = value;
            }
        }

        public int CurItem
        {
            get
            {
                return m_curItem;
            }
            set
            {
                // Negative values are ignored, so Previous on the first site does nothing. Values
                // past the last site are clamped later, in UpdateCurItemValues.
                if (value >= 0)
                {
                    m_curItem = value;
                    UpdateCurItemValues();
                }
            }
        }

        /// <summary>
        /// Syncs the label, the buttons and the grid with m_curItem. Example with 3 sites:
        /// GetUpperBound(0) is 2, so index 5 becomes 2, Next is disabled and the label reads "Site
        /// 3 of 3". With no sites, the grid is emptied, both buttons are disabled and m_curItem is
        /// left unchanged.
        /// </summary>
        private void UpdateCurItemValues()
        {
            if (m_sites.Length == 0)
            {
                m_curSiteLabel.Text = "No Sites";
                m_next.Enabled = false;
                m_previous.Enabled = false;
                m_siteGrid.Rows.Clear();
            }
            else
            {
                if (m_curItem >= m_sites.Length)
                {
                    m_curItem = m_sites.GetUpperBound(0);
                }

                m_previous.Enabled = m_curItem > 0;
                m_next.Enabled = m_curItem < m_sites.GetUpperBound(0);
                m_curSiteLabel.Text = String.Format("Site {0} of {1}", m_curItem + 1, m_sites.Length);
                DisplaySite(m_sites[m_curItem]);

            }
        }

        private void OnClickNext(object sender, EventArgs e)
        {
            CurItem = m_curItem + 1;
        }
        private void OnClickPrevious(object sender, EventArgs e)
        {
            CurItem = m_curItem - 1;
        }


        /// <summary>
        /// Keeps only the document items that are NetworkSite, in document order. The current index
        /// is kept, so the view stays at the same position, clamped if the list shrank.
        /// </summary>
        public void UpdateContents()
        {
            List<NetworkSite> sites = new List<NetworkSite>();
            foreach (var item in m_doc.GetItems())
            {
                if (item is NetworkSite)
                {
                    sites.Add(item as NetworkSite);
                }
            }

            m_sites = sites.ToArray();
            UpdateCurItemValues();
        }

        private void DisplaySite(NetworkSite site)
        {
            m_siteGrid.Rows.Clear();
            foreach (var row in  GetSiteOutput(site))
            {
                // Each string[] row binds to the params object[] argument of Rows.Add, so its
                // elements fill the category, field and value columns in order.
                m_siteGrid.Rows.Add(row);
            }
        }

        /// <summary>
        /// The single source of rows for display, export and printing.
        /// </summary>
        private string[][] GetSiteOutput(NetworkSite site)
        {
            return site.GetExportDetails();
        }

        public NetworkDocument Doc
        {
            get { return m_doc; }
        }


        #region Printing Calls

        public void PrepareForPrint(Color pageColor)
        {
            // Clears the current cell and the selection so no highlight is left on the grid while
            // printing.
            m_siteGrid.CurrentCell = null;
            m_siteGrid.ClearSelection();
        }

        /// <summary>
        /// Builds one page image per site, each scaled to fit a page, using shared headers and
        /// options. The Graphics from CreateGraphics is passed to DataGridPrinter.Print for every
        /// site and is disposed before returning.
        /// </summary>
        public PrintImage[] GetPrintImages(bool printBackground)
        {
            List<PrintImage> images = new List<PrintImage>();

            Graphics graphics = CreateGraphics();

            CyteNix.Utilities.DataGridPrinter.DataGridPrintOptions options = SetupPrintOptions(printBackground);

            CyteNix.Utilities.DataGridPrinter.CellValue[] headers = LoadHeaders();

            foreach (var site in m_sites)
            {
                var image = new PrintImage();
                image.FitOnPage = true;
                image.Outline = false;

                var dataRows = LoadData(site);
                image.Contents = CyteNix.Utilities.DataGridPrinter.Print(graphics, headers, null, dataRows, options);
                images.Add(image);
            }

            graphics.Dispose();
            return images.ToArray();
        }


        /// <summary>
        /// Print styles copy the grid's colours but use 9-point versions of its fonts. The fill
        /// argument controls only the row backgrounds; the column header is always filled, and row
        /// headers are hidden.
        /// </summary>
        private CyteNix.Utilities.DataGridPrinter.DataGridPrintOptions SetupPrintOptions(bool fill )
        {
            CyteNix.Utilities.DataGridPrinter.DataGridPrintOptions options = new CyteNix.Utilities.DataGridPrinter.DataGridPrintOptions();
            DataGridViewCellStyle style = m_siteGrid.DefaultCellStyle;

            options.defaultRowStyle.contentsFont = new Font(style.Font.Name, 9.0f);
            options.defaultRowStyle.fill = fill;
            options.defaultRowStyle.backColor = style.BackColor;
            // FromArgb(255, colour) forces the text colour to full opacity.
            options.defaultRowStyle.foreColor = Color.FromArgb(255, style.ForeColor);
            options.defaultRowStyle.padding = new Padding(2, 2, 2, 2);
            options.defaultRowStyle.visible = true;

            style = m_siteGrid.AlternatingRowsDefaultCellStyle;
            options.alternateRowStyle.contentsFont = options.defaultRowStyle.contentsFont;
            options.alternateRowStyle.fill = fill;
            options.alternateRowStyle.backColor = style.BackColor;
            options.alternateRowStyle.foreColor = Color.FromArgb(255, style.ForeColor);
            options.alternateRowStyle.padding = new Padding(2, 2, 2, 2);
            options.alternateRowStyle.visible = true;

            style = m_siteGrid.ColumnHeadersDefaultCellStyle;
            options.colHeaderStyle.contentsFont = new Font(style.Font.Name, 9.0f, FontStyle.Bold);
            options.colHeaderStyle.fill = true;
            options.colHeaderStyle.backColor = style.BackColor;
            options.colHeaderStyle.foreColor = style.ForeColor;
            options.colHeaderStyle.padding = new Padding(1, 1, 1, 1);
            options.colHeaderStyle.visible = true;

            options.rowHeaderStyle.visible = false;

            options.gridColor = m_siteGrid.GridColor;
            return options;
        }

        private CyteNix.Utilities.DataGridPrinter.CellValue[] LoadHeaders()
        {
            // Header cells are taken from the grid's columns in column-collection order, using
            // their formatted header text.
            CyteNix.Utilities.DataGridPrinter.CellValue[] values = new CyteNix.Utilities.DataGridPrinter.CellValue[m_siteGrid.ColumnCount];

            int i = 0;
            foreach (DataGridViewColumn col in m_siteGrid.Columns)
            {
                var value = new CyteNix.Utilities.DataGridPrinter.CellValue(col.HeaderCell.FormattedValue, col.HeaderCell.FormattedValueType);
                values[i] = value;
                i++;
            }

            return values;
        }

        private CyteNix.Utilities.DataGridPrinter.CellValue[,] LoadData(NetworkSite site)
        {
            // Currently the values are always strings
            string[][] exportDetails = GetSiteOutput(site);
            // The table is always three columns wide, with one row per export row. A shorter row
            // leaves null cells, and the loop assumes no row has more than three cells.
            CyteNix.Utilities.DataGridPrinter.CellValue[,] data = new CyteNix.Utilities.DataGridPrinter.CellValue[exportDetails.GetLength(0), 3];

            for (int row = 0; row < exportDetails.Length; row++)
            {
                for (int col = 0; col < exportDetails[row].Length; col++)
                {
                    data[row, col] = DataGridPrinter.CellValue.FromString(exportDetails[row][col]);
                }
            }

            return data;
        }

        /// <summary>
        /// Nothing is held after printing, so there is nothing to release.
        /// </summary>
        public void ConcludePrint()
        {
        }
        #endregion

        /// <summary>
        /// Drops the document and site references and empties the grid. After this the view must
        /// not be refreshed, exported or printed, since those paths use m_doc or m_sites.
        /// </summary>
        public void CloseView()
        {
            m_doc = null;
            m_sites = null;
            m_siteGrid.Rows.Clear();
            m_siteGrid.Columns.Clear();
        }

        public bool CanCut()
        {
            return false;
        }

        public bool CanCopy()
        {
            // Copy is possible whenever any cell is selected; the grid being read-only does not
            // affect copying.
            return m_siteGrid.SelectedCells.Count > 0;
        }

        public bool CanPaste()
        {
            return false;
        }

        public void Cut()
        {
        }

        public void Copy()
        {
            // GetClipboardContent packages the selected cells in the formats the grid provides,
            // such as text and HTML.
            Clipboard.SetDataObject(m_siteGrid.GetClipboardContent());
        }

        public void Paste()
        {
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // F1 opens this view's help topic, and returning true marks the key as handled so it
            // goes no further.
            if (keyData == Keys.F1)
            {
                Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100103");
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// The explicit NetworkView members forward to Control.Invalidate so callers holding the
        /// interface can request a repaint of all or part of the panel.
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

    }
}
