/*
 * Shows the links of a network document one at a time in a read-only grid of category, field and
 * value rows, with previous and next buttons and a "link N of M" label. UpdateContents copies each
 * NetworkLink from the document into m_links, then UpdateCurItemValues clamps the current index,
 * sets the button states and calls DisplayLink, which fills the grid from GetLinkOutput.
 * GetLinkOutput is the one row source for the grid, the CSV, TXT and XML export and printing, so a
 * change to its rows shows in all of them. The constructor needs a non-null document, since it
 * ends by calling UpdateContents.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;

using BelveVik.WirelessDesigner.Common;
using CyteNix.Utilities;
using static CyteNix.Utilities.DataGridPrinter;

#endregion

namespace BelveVik.WirelessDesigner {
  /// <summary>
  /// Panel that implements NetworkView; the grid, buttons and label are its child controls.
  /// </summary>
  class NetworkLinkDetailsView : Panel, NetworkView {
    #region Events

    /// <summary>
    /// EnableCopy is raised from OnSelectionChanged with the result of CanCopy, so the host can
    /// update its Copy command.
    /// </summary>
    public event EnableInterfaceItem EnableCopy;
    public event EnableInterfaceItem EnableCut;
    public event EnableInterfaceItem EnablePaste;

    #endregion

    #region NetworkView Members

    /// <summary>
    /// Set once by the constructor and read by UpdateContents; CloseView sets it to null.
    /// </summary>
    private NetworkDocument m_doc;

    public NetworkDocument Doc {
      get { return m_doc; }
    }

    /// <summary>
    /// Calls UpdateContents first so the export matches the document's current links even if the
    /// grid is stale; disposing the StreamWriter at the end of the using block also closes the
    /// given stream.
    /// </summary>
    public void Export(Stream stream, ExportTypes type) {
      using(StreamWriter writer = new StreamWriter(stream)) {
        UpdateContents();

        switch(type) {
          case ExportTypes.CSV:
            foreach(NetworkLink link in this.m_links) {
              foreach(string[] line in this.GetLinkOutput(link)) {
                foreach(string val in line) {
                  // Each value is wrapped in double quotes and followed by a comma, so every row
                  // ends with a trailing comma; a blank line separates links.
                  writer.Write('\"' + val + "\",");
                }
                writer.WriteLine();
              }
              writer.WriteLine();
            }
            writer.Flush();
            break;
          case ExportTypes.TXT:
            foreach(NetworkLink link in this.m_links) {
              foreach(string[] line in this.GetLinkOutput(link)) {
                foreach(string val in line) {
                  // Values are tab-separated with a trailing tab, one row per line and a blank
                  // line between links.
                  writer.Write(val + "\t");
                }
                writer.WriteLine();
              }
              writer.WriteLine();
            }
            writer.Flush();
            break;
          case ExportTypes.XML:
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = ("\t");
            settings.OmitXmlDeclaration = false;

            // The XmlWriter writes straight to the stream, not through the StreamWriter, and its
            // Flush below pushes the XML out before the using block disposes the writer.
            XmlWriter xmlwriter = XmlWriter.Create(stream, settings);
            xmlwriter.WriteComment("Network Link Details:");
            xmlwriter.WriteComment("Generated: " + DateTime.Today.ToLongDateString());

            xmlwriter.WriteStartElement("NetworkLinks");
            foreach(NetworkLink link in this.m_links) {
              xmlwriter.WriteStartElement("NetworkLink");
              string[][] contents = this.GetLinkOutput(link);
              int i = 0;

              // looks for "cat:" asignments, starting at top of list.
              // assumes a top level object is the category, followed by items in that category,
              // followed by the next category, etc.
              for(i = 0; i < contents.Length && string.IsNullOrEmpty(contents[i][0]); i++) {
                // Rows before the first category become direct children of NetworkLink; with
                // GetLinkOutput's rows this loop runs zero times, because the first row carries a
                // category.
                string elementName = contents[i][1].Replace(" ", "");
                // Element names come from the field label with spaces removed and "#" replaced, so
                // a label such as "Site #" becomes "SiteNumber".
                elementName = elementName.Replace("#", "Number");
                xmlwriter.WriteElementString(elementName, contents[i][2]);
              }

              if(i < contents.Length) {
                // The first category opens a nested element named from its text without spaces or
                // colons, for example "Link Info:" becomes "LinkInfo", and its own field is
                // written inside it.
                string elementName = contents[i][0].Replace(" ", "");
                elementName = elementName.Replace(":", "");
                xmlwriter.WriteStartElement(elementName);

                elementName = contents[i][1].Replace(" ", "");
                elementName = elementName.Replace("#", "Number");
                xmlwriter.WriteElementString(elementName, contents[i][2]);
                i++;

                // A row with a non-empty category closes the open category element and opens a new
                // one; rows with an empty category go into the open one. For the five rows of
                // GetLinkOutput, one category element holds all five fields.
                for(; i < contents.Length; i++) {
                  if(!string.IsNullOrEmpty(contents[i][0])) {
                    xmlwriter.WriteEndElement();
                    elementName = contents[i][0].Replace(" ", "");
                    elementName = elementName.Replace(":", "");
                    xmlwriter.WriteStartElement(elementName);
                  }
                  elementName = contents[i][1].Replace(" ", "");
                  elementName = elementName.Replace("#", "Number");
                  xmlwriter.WriteElementString(elementName, contents[i][2]);
                }

                // Closes the last open category element; the next call closes the NetworkLink
                // element.
                xmlwriter.WriteEndElement();
              }

              xmlwriter.WriteEndElement();
            }
            // Closes the NetworkLinks root.
            xmlwriter.WriteEndElement();
            xmlwriter.Flush();
            break;
          default:
            break;
        }
      }
    }

    #endregion

    #region General Event Responders

    private void OnSelectionChanged(object sender, EventArgs e) {
      if(this.EnableCopy != null)
        this.EnableCopy(this.CanCopy());
    }

    #endregion

    #region View Settings Delegation

    /// <summary>
    /// Also sets the grid background, so the grid's empty area matches the panel.
    /// </summary>
    public override Color BackColor {
      get { return base.BackColor; }
      set {
        base.BackColor = value;
        this.m_linkGrid.BackgroundColor = value;
      }
    }

    /// <summary>
    /// Only the non-alternating rows; alternating rows are set through AlternateCells.
    /// </summary>
    public Color DefaultCells {
      get { return this.m_linkGrid.DefaultCellStyle.BackColor; }
      set { this.m_linkGrid.DefaultCellStyle.BackColor = value; }
    }

    public Color AlternateCells {
      get { return this.m_linkGrid.AlternatingRowsDefaultCellStyle.BackColor; }
      set { this.m_linkGrid.AlternatingRowsDefaultCellStyle.BackColor = value; }
    }

    /// <summary>
    /// Both styles are set because the alternating style keeps its own selection color, Gray from
    /// InitializeComponent, otherwise.
    /// </summary>
    public Color SelectedCells {
      get { return this.m_linkGrid.DefaultCellStyle.SelectionBackColor; }
      set {
        this.m_linkGrid.DefaultCellStyle.SelectionBackColor = value;
        this.m_linkGrid.AlternatingRowsDefaultCellStyle.SelectionBackColor = value;
      }
    }

    #endregion

    #region Component Designer generated code
    private System.Windows.Forms.DataGridView m_linkGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn CatColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn FldColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn ValColumn;
    #endregion

    #region Member Variables

    /// <summary>
    /// Created here and placed by the constructor; the grid and its columns are created in
    /// InitializeComponent instead.
    /// </summary>
    private Button m_previous = new Button();
    private Button m_next = new Button();
    private Label m_curLinkLabel = new Label();

    /// <summary>
    /// Snapshot of the document's links, rebuilt by UpdateContents; m_curItem indexes into it and
    /// is clamped by UpdateCurItemValues.
    /// </summary>
    private NetworkLink[] m_links;
    private int m_curItem;

    #endregion

    #region Constructor

    public NetworkLinkDetailsView(NetworkDocument doc) {
      // Must run first because it creates m_linkGrid, which the following lines size, hook and
      // add.
      this.InitializeComponent();

      this.m_doc = doc;

      this.SuspendLayout();

      // main panel
      this.ClientSize = new System.Drawing.Size(832, 667);
      // grid
      this.m_linkGrid.Size = new System.Drawing.Size(808, 614);
      this.m_linkGrid.Location = new System.Drawing.Point(12, 12);
      // Keeps the host's Copy command in step with the grid selection.
      this.m_linkGrid.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
      this.Controls.Add(this.m_linkGrid);

      // current link label
      this.m_curLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.m_curLinkLabel.AutoSize = true;
      this.m_curLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.m_curLinkLabel.Font = new System.Drawing.Font(
       "Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
       System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_curLinkLabel.Location = new System.Drawing.Point(380, 635);
      this.m_curLinkLabel.Name = "label1";
      this.m_curLinkLabel.Size = new System.Drawing.Size(123, 17);
      this.m_curLinkLabel.TabIndex = 18;
      this.m_curLinkLabel.Text = "";
      this.Controls.Add(this.m_curLinkLabel);

      // previous button
      this.m_previous.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.m_previous.Font = new System.Drawing.Font(
        "Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // Positions are fixed pixel values laid out for the 832 by 667 client size set above.
      this.m_previous.Location = new System.Drawing.Point(159, 632);
      this.m_previous.Name = "m_previous";
      this.m_previous.Size = new System.Drawing.Size(180, 25);
      this.m_previous.TabIndex = 15;
      this.m_previous.Text = PWDStringTable.DtlVw_Prev;
      this.m_previous.UseVisualStyleBackColor = true;
      // Each button moves CurItem by one; the CurItem setter and UpdateCurItemValues handle the
      // ends of the list.
      this.m_previous.Click += new System.EventHandler(this.OnClickPrevious);
      this.Controls.Add(this.m_previous);
      // next button
      this.m_next.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.m_next.Font = new System.Drawing.Font(
        "Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold,
        System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.m_next.Location = new System.Drawing.Point(494, 632);
      this.m_next.Name = "m_next";
      this.m_next.Size = new System.Drawing.Size(180, 25);
      this.m_next.TabIndex = 16;
      this.m_next.Text = PWDStringTable.Next;
      this.m_next.UseVisualStyleBackColor = true;
      this.m_next.Click += new System.EventHandler(this.OnClickNext);
      this.Controls.Add(this.m_next);

      //
      this.Name = "NetworkLinkDetailsView";
      this.ResumeLayout(false);
      this.PerformLayout();

      // Fills m_links and shows the link at m_curItem, which is 0 at this point, so the first link
      // appears.
      this.UpdateContents();
    }

    

    /// <summary>
    /// Builds the grid with three read-only, unsortable, fixed-width columns, no user added or
    /// deleted rows, cell selection and light gray alternating rows; ApplyResources loads further
    /// settings for the grid and columns from the class resources.
    /// </summary>
    private void InitializeComponent() {
      System.Windows.Forms.DataGridViewCellStyle linkGrid_altCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle linkGrid_cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkLinkDetailsView));
      this.m_linkGrid = new System.Windows.Forms.DataGridView();
      this.CatColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.FldColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ValColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.m_linkGrid)).BeginInit();
      this.SuspendLayout();

      // 
      // m_linkGrid
      // 
      this.m_linkGrid.AllowUserToAddRows = false;
      this.m_linkGrid.AllowUserToDeleteRows = false;
      this.m_linkGrid.AllowUserToResizeColumns = false;
      this.m_linkGrid.AllowUserToResizeRows = false;
      linkGrid_altCellStyle.BackColor = System.Drawing.Color.LightGray;
      linkGrid_altCellStyle.SelectionBackColor = System.Drawing.Color.Gray;
      this.m_linkGrid.AlternatingRowsDefaultCellStyle = linkGrid_altCellStyle;
      resources.ApplyResources(this.m_linkGrid, "m_linkGrid");
      this.m_linkGrid.BackgroundColor = System.Drawing.Color.White;
      this.m_linkGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.m_linkGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.m_linkGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CatColumn,
            this.FldColumn,
            this.ValColumn});
      linkGrid_cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      linkGrid_cellStyle.BackColor = System.Drawing.Color.White;
      linkGrid_cellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      linkGrid_cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      linkGrid_cellStyle.SelectionBackColor = System.Drawing.Color.Gray;
      linkGrid_cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
      linkGrid_cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
      this.m_linkGrid.DefaultCellStyle = linkGrid_cellStyle;
      this.m_linkGrid.Name = "m_linkGrid";
      this.m_linkGrid.ReadOnly = true;
      this.m_linkGrid.RowHeadersVisible = false;
      this.m_linkGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
      this.m_linkGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
      this.m_linkGrid.ShowEditingIcon = false;
      // 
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
      this.ValColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      resources.ApplyResources(this.ValColumn, "ValColumn");
      this.ValColumn.Name = "ValColumn";
      this.ValColumn.ReadOnly = true;
      this.ValColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.ValColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
      ((System.ComponentModel.ISupportInitialize)(this.m_linkGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    #region Public NetworkView Methods

    /// <summary>
    /// Drops the document and link array and empties the grid's rows and columns.
    /// </summary>
    public void CloseView() {
      this.m_doc = null;
      this.m_links = null;
      this.m_linkGrid.Rows.Clear();
      this.m_linkGrid.Columns.Clear();
    }

    /// <summary>
    /// Pushes the color into both cell styles; SetupPrintOptions later reads these styles for
    /// printing.
    /// </summary>
    public override System.Drawing.Color ForeColor {
      get {
        return base.ForeColor;
      }
      set {
        base.ForeColor = value;
        this.m_linkGrid.DefaultCellStyle.ForeColor = value;
        this.m_linkGrid.AlternatingRowsDefaultCellStyle.ForeColor = value;
      }
    }

    /// <summary>
    /// Negative values are ignored, so Previous at index 0 changes nothing; values past the end are
    /// clamped by UpdateCurItemValues, so with 3 links setting 7 leaves m_curItem at 2.
    /// </summary>
    public int CurItem {
      get { return this.m_curItem; }
      set {
        if(value >= 0) {
          this.m_curItem = value;

          this.UpdateCurItemValues();
        }
      }
    }

    /// <summary>
    /// With no links it shows the no-link text, disables both buttons and clears the grid.
    /// </summary>
    private void UpdateCurItemValues() {
      if(this.m_links.Length == 0) {
        this.m_curLinkLabel.Text = PWDStringTable.LnkDtlVw_NoLnk;
        this.m_next.Enabled = false;
        this.m_previous.Enabled = false;
        this.m_linkGrid.Rows.Clear();
      } else {
        // GetUpperBound(0) is Length minus 1, so an index past the end becomes the last link.
        if(this.m_curItem >= this.m_links.Length) {
          this.m_curItem = this.m_links.GetUpperBound(0);
        }
        // With 4 links and m_curItem 0, Previous is disabled, Next enabled and the label shows 1
        // out of 4.
        this.m_previous.Enabled = (this.m_curItem > 0);
        this.m_next.Enabled = (this.m_curItem < this.m_links.GetUpperBound(0));
        this.m_curLinkLabel.Text = String.Format("{0} {1} {2} {3}",
          PWDStringTable.LnkDtlVw_Lnk,
          this.m_curItem + 1,
          PWDStringTable.DtlVw_OutOf,
          this.m_links.Length);

        this.DisplayLink(this.m_links[this.m_curItem]);
      }
    }

    #endregion

    #region Event response methods

    private void OnClickNext(object sender, EventArgs e) {
      this.CurItem = this.m_curItem + 1;
    }

    private void OnClickPrevious(object sender, EventArgs e) {
      this.CurItem = this.m_curItem - 1;
    }

    #endregion

    #region GUI control methods

    /// <summary>
    /// Keeps the document's order and keeps m_curItem, so if links were removed the view falls back
    /// to the last one.
    /// </summary>
    public void UpdateContents() {
      List<NetworkLink> links = new List<NetworkLink>();
      foreach(NetworkItem item in this.m_doc.GetItems()) {
        if((item as NetworkLink) != null) {
          links.Add(item as NetworkLink);
        }
      }
      this.m_links = links.ToArray();

      this.UpdateCurItemValues();
    }

    private void DisplayLink(NetworkLink link) {
      // Clearing first stops rows of the previous link from staying in the grid.
      this.m_linkGrid.Rows.Clear();

      foreach(string[] line in this.GetLinkOutput(link)) {
        this.m_linkGrid.Rows.Add(line);
      }
    }

    /// <summary>
    /// Returns five rows of category, field and value; only the first row has a category, which the
    /// XML export reads as one group. The signal level is shown with no decimals plus "dBm", so
    /// -67.4 becomes "-67dBm", and the status is the enum member's name.
    /// </summary>
    private string[][] GetLinkOutput(NetworkLink link) {
      List<string[]> fields = new List<string[]>();

      fields.Add(new string[] { PWDStringTable.LnkDtlVw_Ctgry, PWDStringTable.LnkDtlVw_1Site, link.First.Name });
      fields.Add(new string[] { String.Empty, PWDStringTable.LnkDtlVw_2Site, link.Second.Name });
      fields.Add(new string[] { String.Empty, PWDStringTable.LnkDtlVw_SigLev, link.SignalLevel.ToString("F0") + "dBm" });
      fields.Add(new string[] { String.Empty, PWDStringTable.LnkDtlVw_Stat, Enum.GetName(typeof(NetworkLink.LinkStatus),link.SignalStatus) });
      fields.Add(new string[] { String.Empty, PWDStringTable.LnkDtlVw_Dist, link.Distance.ToString() });


      return fields.ToArray();
    }
    #endregion

    #region Printing

    public void PrepareForPrint(Color pageColor) {
      // Removes the current cell and any selection from the grid before printing.
      this.m_linkGrid.CurrentCell = null;
      this.m_linkGrid.ClearSelection();
    }

    /// <summary>
    /// Makes one page image per link, all links rather than only the shown one, each fitted to the
    /// page width; with no links the result is empty.
    /// </summary>
    public PrintImage[] GetPrintImages(bool printBackground) {
      List<PrintImage> prints = new List<PrintImage>();

      // Used only to measure and draw the page contents, and disposed after the loop.
      Graphics graphics = this.CreateGraphics();

      DataGridPrintOptions options = this.SetupPrintOptions(printBackground);

      // Headers and options are built once and shared by every link's image.
      CellValue[] headers = this.LoadHeaders();

      foreach(NetworkLink curLink in this.m_links) {
        PrintImage curPrint = new PrintImage();
        curPrint.FitOnPage = false;
        curPrint.FitPageWidth = true;
        curPrint.Outline = false;

        CellValue[,] values = this.LoadData(curLink);
        curPrint.Contents = DataGridPrinter.Print(
          graphics, headers, null, values, options);

        prints.Add(curPrint);
      }

      graphics.Dispose();

      return prints.ToArray();
    }

    /// <summary>
    /// Copies the grid's cell styles into print styles, keeping the font name but fixing the size
    /// at 9 points; fill only controls whether row backgrounds are painted.
    /// </summary>
    private DataGridPrintOptions SetupPrintOptions(bool fill) {
      DataGridPrintOptions ret = new DataGridPrintOptions();
      DataGridViewCellStyle dgvStyle = this.m_linkGrid.DefaultCellStyle;

      ret.defaultRowStyle.contentsFont = new Font(dgvStyle.Font.Name, 9f);
      ret.defaultRowStyle.fill = fill;
      ret.defaultRowStyle.backColor = dgvStyle.BackColor;
      // The alpha is forced to 255 so the printed text is fully opaque whatever alpha the grid
      // color has.
      ret.defaultRowStyle.foreColor = Color.FromArgb(255, dgvStyle.ForeColor);
      ret.defaultRowStyle.padding = new Padding(2, 2, 2, 2);
      ret.defaultRowStyle.visible = true;

      dgvStyle = this.m_linkGrid.AlternatingRowsDefaultCellStyle;

      ret.alternateRowStyle.contentsFont = ret.defaultRowStyle.contentsFont;
      ret.alternateRowStyle.fill = fill;
      ret.alternateRowStyle.backColor = dgvStyle.BackColor;
      ret.alternateRowStyle.foreColor = Color.FromArgb(255, dgvStyle.ForeColor);
      ret.alternateRowStyle.padding = new Padding(2, 2, 2, 2);
      ret.alternateRowStyle.visible = true;

      dgvStyle = this.m_linkGrid.ColumnHeadersDefaultCellStyle;

      ret.colHeaderStyle.contentsFont = new Font(
        dgvStyle.Font.Name, 9f, FontStyle.Bold);
      // Headers are always filled, whatever the fill argument.
      ret.colHeaderStyle.fill = true;
      ret.colHeaderStyle.backColor = dgvStyle.BackColor;
      ret.colHeaderStyle.foreColor = dgvStyle.ForeColor;
      ret.colHeaderStyle.padding = new Padding(1, 1, 1, 1);
      ret.colHeaderStyle.visible = true;

      ret.rowHeaderStyle.visible = false;

      ret.gridColor = this.m_linkGrid.GridColor;

      return ret;
    }

    private CellValue[] LoadHeaders() {
      // One header per grid column, in column order.
      CellValue[] headers = new CellValue[this.m_linkGrid.ColumnCount];

      int index = 0;
      foreach(DataGridViewColumn column in this.m_linkGrid.Columns) {
        // HeaderText: Mono's header cells throw on FormattedValue (row index -1).
        CellValue curVal = new CellValue(column.HeaderText, column.HeaderCell.FormattedValueType);
        headers[index] = curVal;

        index++;
      }

      return headers;
    }

    private CellValue[,] LoadData(NetworkLink link) {
      string[][] vals = this.GetLinkOutput(link);
      // Sized rows by three to match the grid's three columns; a shorter row leaves its last cells
      // null, and a longer one would overrun the array.
      CellValue[,] ret = new CellValue[vals.GetLength(0), 3];

      for(int i = 0; i < vals.Length; i++) {
        for(int j = 0; j < vals[i].Length; j++) {
          ret[i, j] = CellValue.FromString(vals[i][j]);
        }
      }

      return ret;
    }

    /// <summary>
    /// Nothing to restore after printing.
    /// </summary>
    public void ConcludePrint() { }

    #endregion

    #region Clipboard Commands

    /// <summary>
    /// Cut and paste are always unavailable because the grid is read-only.
    /// </summary>
    public bool CanCut() {
      return false;
    }

    public bool CanCopy() {
      return this.m_linkGrid.SelectedCells.Count > 0;
    }

    public bool CanPaste() {
      return false;
    }

    public void Cut() { }
    public void Copy() {
      // Puts the selected cells' contents, as the grid formats them, on the clipboard.
      Clipboard.SetDataObject(this.m_linkGrid.GetClipboardContent());
    }
    public void Paste() { }

    #endregion

    #region Window Overrides

    /// <summary>
    /// Overload the function for key commands.
    /// </summary>
    protected override bool ProcessDialogKey(Keys keyData) {
      //Hook up F1 to help..
      if(keyData == Keys.F1) {
        // Show Help Window
        Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100104");
        // Returning true marks F1 as handled, so the base dialog key handling never sees it.
        return true;
      }
      return base.ProcessDialogKey(keyData);
    }

    #endregion

    #region UI Delegation

    /// <summary>
    /// These explicit interface members forward to the Control Invalidate overloads; inside the
    /// class, this.Invalidate binds to the Control method, not back to the interface member.
    /// </summary>
    void NetworkView.Invalidate() {
      this.Invalidate();
    }

    void NetworkView.Invalidate(Rectangle area) {
      this.Invalidate(area);
    }

    void NetworkView.Invalidate(Region area) {
      this.Invalidate(area);
    }

    #endregion
  }
}
