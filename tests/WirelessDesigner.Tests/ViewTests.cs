using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using CyteNix.Utilities;
using Xunit;
using Settings = BelveVik.WirelessDesigner.Properties.Settings;

public class ViewTests
{
    /// <summary>
    /// Starts the program with a new outdoor network "Plant" of two RLX-IHW-A sites, North (10 ft
    /// to its antenna) and South (20 ft), linked over 2 miles: start dialog and wizard, NewSiteDlg
    /// for each site (the second through the diagram), NewLinkDlg for the link.
    /// </summary>
    static WirelessDesignerApp TwoLinkedSites()
    {
        Ui.Next<StartDialog>(d => ((Button)d.Controls.Find("btNew", true)[0]).PerformClick());
        WirelessDesignerApp app = new WirelessDesignerApp(new string[0]);
        Ui.AnswerNewNetwork("RLX-IHW", "Plant", "North", "10");
        app.Show();
        Ui.Pump();
        Ui.AnswerNewSite("South", "20");
        Ui.Get<NetworkDiagramView>(app, "m_diagramView").CreateSite(new Point(400, 100));
        NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
        NetworkSite[] sites = doc.GetItems().OfType<NetworkSite>().ToArray();
        Ui.AnswerNewLink("2");
        Ui.Call(doc, "AddLink", sites[0], 1, sites[1], 0, Rectangle.Empty);
        Ui.Pump();
        return app;
    }


    static void Select(WirelessDesignerApp app, string tab)
    {
        TabControl views = Ui.Get<TabControl>(app, "m_views");
        views.SelectedTab = views.TabPages[tab];
        Ui.Pump();
    }

    /// <summary>Runs an export menu item with its file dialog answered; returns what it wrote.</summary>
    static string Export(WirelessDesignerApp app, string item, string extension)
    {
        string path = Path.Combine(Ui.Scratch, item + "." + extension);
        using (Ui.AnswerFiles(path))
            Ui.Click(app, item);
        return File.ReadAllText(path);
    }

    /// <summary>
    /// File > Print Preview of the current tab; returns copies of the pages it shows, taken once
    /// the dialog has made them (closing it clears them for the next showing).
    /// </summary>
    static Bitmap[] Preview(WirelessDesignerApp app)
    {
        Bitmap[] pages = null;
        Func<Form, PreviewPageInfo[]> shown = f => Ui.Get<PreviewPageInfo[]>(((PrintPreviewDialog)f).PrintPreviewControl, "page_infos");
        using (Ui.Answer(f => f is PrintPreviewDialog && shown(f) != null, f =>
        {
            pages = shown(f).Select(p => new Bitmap(p.Image)).ToArray();
            f.Close();
        }))
            Ui.Click(app, "m_printPreviewItem");
        return pages;
    }

    /// <summary>How many rows of the area hold anything but white.</summary>
    static int InkedRows(Bitmap page, Rectangle area)
    {
        int rows = 0;
        for (int y = area.Top; y < area.Bottom; y++)
            if (Enumerable.Range(area.Left, area.Width).Any(x => page.GetPixel(x, y).ToArgb() != Color.White.ToArgb()))
                rows++;
        return rows;
    }

    // Page areas (hundredths of an inch) of a Letter page with the default 1 inch margins: the
    // header's network name, right of the logo; the contents; the footer.
    static readonly Rectangle NameArea = new Rectangle(400, 0, 400, 100);
    static readonly Rectangle ContentsArea = new Rectangle(100, 100, 650, 880);
    static readonly Rectangle FooterArea = new Rectangle(100, 1000, 650, 100);

    /// <summary>
    /// Job 20: each tab shows its view of the network; Next and Previous step through the sites,
    /// and the link view counts its single link.
    /// </summary>
    [Fact]
    public void TabsShowTheViewsAndNextPreviousStepThroughSites()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            Select(app, "PartsTab");
            DataGridView parts = Ui.Get<DataGridView>(Ui.Get<object>(app, "m_partsView"), "m_dataGrid");
            Assert.Contains(parts.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "RLX-WPK001");
            Assert.Equal("2", parts.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "RLX-IHW-A").Cells[1].Value);

            Select(app, "SiteDetailsTab");
            object sites = Ui.Get<object>(app, "m_sitePrintView");
            Assert.Equal("Site 1 of 2", Ui.Get<Label>(sites, "m_curSiteLabel").Text);
            Assert.False(Ui.Get<Button>(sites, "m_previous").Enabled);
            Ui.Click(sites, "m_next");
            Assert.Equal("Site 2 of 2", Ui.Get<Label>(sites, "m_curSiteLabel").Text);
            Assert.Equal("South", Ui.Get<DataGridView>(sites, "m_siteStatsGrid").Rows[0].Cells[1].Value);
            Assert.Contains(Ui.Get<DataGridView>(sites, "m_siteGrid").Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[2].Value == "EX400-NM-025");
            Assert.False(Ui.Get<Button>(sites, "m_next").Enabled);
            Ui.Click(sites, "m_previous");
            Assert.Equal("North", Ui.Get<DataGridView>(sites, "m_siteStatsGrid").Rows[0].Cells[1].Value);

            Select(app, "LinkDetailsTab");
            object links = Ui.Get<object>(app, "m_linkDetailsView");
            Assert.Equal("Link 1 of 1", Ui.Get<Label>(links, "m_curLinkLabel").Text);
            Assert.Equal("South", Ui.Get<DataGridView>(links, "m_linkGrid").Rows[1].Cells[2].Value);

            // Copy follows the cells selected in the details grids. Mono's grid does not raise
            // SelectionChanged for a selection made in code, so the test raises it as a click does.
            ToolStripMenuItem copy = Ui.Get<ToolStripMenuItem>(app, "m_copyItem");
            foreach (DataGridView grid in new[] { Ui.Get<DataGridView>(links, "m_linkGrid"), Ui.Get<DataGridView>(sites, "m_siteGrid") })
            {
                grid.ClearSelection();
                Ui.Call(grid, "OnSelectionChanged", EventArgs.Empty);
                Assert.False(copy.Enabled);
                grid.SelectAll();
                Ui.Call(grid, "OnSelectionChanged", EventArgs.Empty);
                Assert.True(copy.Enabled);
            }
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 20 for a two-radio IH2N site: the Site Details tab lays out both radios' parts beside
    /// the site picture (Mono resized the docked, self-sizing parts grid without end).
    /// </summary>
    [Fact]
    public void SiteDetailsOfIH2NSiteListsBothRadiosParts()
    {
        WirelessDesignerApp app = PropertiesTests.NewNetwork("RLX2-IH2N");
        try
        {
            Select(app, "SiteDetailsTab");
            DataGridView parts = Ui.Get<TableLayoutPanel>(Ui.Get<object>(app, "m_sitePrintView"), "m_tableLayoutPanel")
                .Controls.OfType<DataGridView>().First(g => g.Name == "m_siteDetailsGrid");
            Assert.Equal("RLX2-IH2N-A", parts.Rows[0].Cells[1].Value);
            Assert.Contains(parts.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells[0].Value == "B5");
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 22: File > Export Details > Site Details writes every site in the chosen format.</summary>
    [Fact]
    public void ExportSiteDetailsWritesTheFormatOfTheExtension()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            string csv = Export(app, "m_siteDetailsItem", "csv");
            Assert.Contains("\"Site Name\",\"North\",", csv);
            Assert.Contains("\"Extension Cable\",\"EX400-NM-025\",", csv);
            Assert.Contains("\tAntenna\tA2415NJ-DY\t", Export(app, "m_siteDetailsItem", "txt"));
            string xml = Export(app, "m_siteDetailsItem", "xml");
            Assert.Equal(2, System.Xml.Linq.XDocument.Parse(xml).Root.Elements("NetworkSite").Count());
            Assert.Contains("<ExtensionCable>EX400-NM-010</ExtensionCable>", xml);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 23: File > Export Details > Link Details writes the link in the chosen format.</summary>
    [Fact]
    public void ExportLinkDetailsWritesTheFormatOfTheExtension()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            Assert.Contains("\"\",\"Distance\",\"2mi\",", Export(app, "m_linkDetailsItem", "csv"));
            Assert.Contains("Link Details\tFirst Site\tNorth\t", Export(app, "m_linkDetailsItem", "txt"));
            Assert.Contains("<SecondSite>South</SecondSite>", Export(app, "m_linkDetailsItem", "xml"));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 24: File > Export Parts List writes the parts, with the outdoor kit, in the chosen format.</summary>
    [Fact]
    public void ExportPartsListWritesTheFormatOfTheExtension()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            string csv = Export(app, "m_exportPartsItem", "csv");
            Assert.StartsWith("Part #,Quantity,Description", csv);
            Assert.Contains("\"RLX-IHW-A\",\"2\",", csv);
            Assert.Contains("Part #: RLX-WPK001 \tQuantity: 1 \t", Export(app, "m_exportPartsItem", "txt"));
            Assert.Contains("<PartNumber>EX400-NM-010</PartNumber>", Export(app, "m_exportPartsItem", "xml"));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 25: Print Preview of each tab shows the header (network name), the footer and the
    /// view's contents, one page for the diagram, the parts list and the link, one per site; the
    /// site pages (printed last) hold the whole details panel.
    /// </summary>
    [Fact]
    public void PrintPreviewOfEachTabShowsHeaderFooterAndContents()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            foreach (var tab in new[] { Tuple.Create("DiagramTab", 1), Tuple.Create("PartsTab", 1), Tuple.Create("LinkDetailsTab", 1), Tuple.Create("SiteDetailsTab", 2) })
            {
                Select(app, tab.Item1);
                Bitmap[] pages = Preview(app);
                Assert.Equal(tab.Item2, pages.Length);
                foreach (Bitmap page in pages)
                {
                    Assert.True(InkedRows(page, NameArea) > 5, tab.Item1 + " header");
                    Assert.True(InkedRows(page, FooterArea) > 5, tab.Item1 + " footer");
                    Assert.True(InkedRows(page, ContentsArea) > 50, tab.Item1 + " contents");
                }
            }
            Control panel = Ui.Get<Control>(Ui.Get<object>(app, "m_sitePrintView"), "m_tableLayoutPanel");
            Assert.All(Ui.Get<PrintImage[]>(app, "m_printImages"), i => Assert.Equal(panel.Height + 5, i.Contents.Height));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 25: File > Print after a preview goes to the printer (here a file), and a preview after
    /// a print is a preview again.
    /// </summary>
    [Fact]
    public void PrintAfterPreviewPrintsAndPreviewAfterPrintPreviews()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        string file = Path.Combine(Ui.Scratch, "print.ps");
        try
        {
            Preview(app);
            using (Ui.AnswerFiles(file))
            {
                using (Ui.AnswerCommon<PrintDialog>((d, f) =>
                {
                    Ui.Get<CheckBox>(d, "chkbox_print").Checked = true;
                    ((Button)f.AcceptButton).PerformClick();
                }))
                    Ui.Click(app, "m_printItem");
                string ps = File.ReadAllText(file);
                Assert.StartsWith("%!PS", ps);
                Assert.Single(ps.Split('\n'), l => l.StartsWith("%%Page:"));
                // Mono's status dialog asks for a file name whenever the printer settings print
                // to a file, previews too; the user unticks it.
                Ui.Get<PrintDocument>(app, "m_printDoc").PrinterSettings.PrintToFile = false;
                Assert.Single(Preview(app));
            }
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 26: File > Page Setup sets the pages the next print lays out, and is kept after a restart.
    /// (Mono's PageBounds and preview pages stay portrait; the margin bounds follow the setup.)
    /// </summary>
    [Fact]
    public void PageSetupIsUsedAndKeptAfterRestart()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            using (Ui.AnswerCommon<PageSetupDialog>((d, f) =>
            {
                Ui.Get<RadioButton>(d, "radio_landscape").Checked = true;
                Ui.Click(d, "button_ok");
            }))
                Ui.Click(app, "m_pageLayoutItem");
            Rectangle bounds = Rectangle.Empty;
            Ui.Get<PrintDocument>(app, "m_printDoc").PrintPage += (s, e) => bounds = e.MarginBounds;
            Preview(app);
            Assert.True(bounds.Width > bounds.Height);
            Ui.Quit(app);

            Settings.Default.Reload();
            app = Ui.StartApp();
            Assert.True(Ui.Get<PrintDocument>(app, "m_printDoc").DefaultPageSettings.Landscape);
        }
        finally
        {
            if (!app.IsDisposed) Ui.Quit(app);
            Settings.Default.Reset();
        }
    }

    /// <summary>
    /// Job 27: File > Print Settings (scale, fit to page, background, header font) shows in the
    /// next preview and is kept after a restart.
    /// </summary>
    [Fact]
    public void PrintSettingsShowInThePreviewAndAreKeptAfterRestart()
    {
        WirelessDesignerApp app = TwoLinkedSites();
        try
        {
            Bitmap before = Preview(app)[0];
            Color background = Ui.Get<NetworkDiagramView>(app, "m_diagramView").BackColor;
            Font font = new Font(FontFamily.GenericSerif, 24);
            Ui.Next<PrintSettings>(d =>
            {
                d.HeaderFont = font;
                d.DrawBackground = false;
                d.PrintScale = 4;
                d.FitToPage = false;
                Ui.Click(d, "m_OK");
            });
            Ui.Click(app, "m_applicationPrintSettingsItem");
            Bitmap[] after = Preview(app);

            Assert.True(after.Length > 1);
            Assert.True(InkedRows(after[0], NameArea) > InkedRows(before, NameArea));
            Func<Bitmap, bool> hasBackground = p => Enumerable.Range(ContentsArea.Top, 200).Any(y => p.GetPixel(150, y).ToArgb() == background.ToArgb());
            Assert.True(hasBackground(before));
            Assert.False(hasBackground(after[0]));
            Ui.Quit(app);

            Settings.Default.Reload();
            app = Ui.StartApp();
            Assert.Equal(font.Name, Ui.Get<Font>(app, "m_printFont").Name);
            Assert.Equal(24, Ui.Get<Font>(app, "m_printFont").SizeInPoints);
            Assert.False(Ui.Get<bool>(app, "m_printBackground"));
            Assert.Equal(4, Ui.Get<double>(app, "m_scale"));
            Assert.False(Ui.Get<bool>(app, "m_fitToPage"));
        }
        finally
        {
            if (!app.IsDisposed) Ui.Quit(app);
            Settings.Default.Reset();
        }
    }

    /// <summary>Job 30: View > Toolbars shows and hides each toolbar.</summary>
    [Fact]
    public void ToolbarsMenuShowsAndHidesTheToolbars()
    {
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            foreach (var pair in new[] { Tuple.Create("m_standardToolbarItem", "m_toolbar"), Tuple.Create("m_toolboxToolbarItem", "m_toolPalette"), Tuple.Create("m_zoomToolbarItem", "m_viewSizeBar") })
            {
                ToolStrip bar = Ui.Get<ToolStrip>(app, pair.Item2);
                Assert.True(bar.Visible);
                Ui.Click(app, pair.Item1);
                Assert.False(bar.Visible);
                Ui.Click(app, pair.Item1);
                Assert.True(bar.Visible);
            }
        }
        finally { Ui.Quit(app); }
    }
}
