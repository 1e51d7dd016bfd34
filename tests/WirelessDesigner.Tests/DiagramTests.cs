using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Xunit;

/// <summary>
/// Editing on the diagram: the tools, adding and linking sites, selecting, moving, deleting,
/// zooming, the clipboard and undo, driven through the view's mouse and key handlers and the
/// main window's menus and toolbars.
/// </summary>
public class DiagramTests : IDisposable
{
    WirelessDesignerApp m_app;
    NetworkDiagramView m_view;
    NetworkDocument m_doc;

    /// <summary>
    /// Makes a network through the start dialog and the wizard (radio type as named in the
    /// wizard's tree); its first site "A" lies in the middle of the view.
    /// </summary>
    void NewNetwork(string radioType = "RLX-IHW")
    {
        m_app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => ((Button)d.Controls.Find("btNew", true)[0]).PerformClick());
        Ui.AnswerNewNetwork(radioType, null, "A", "0");
        // Mono's CopyFromScreen (the snapshot behind rubber bands and drags) fails for a view
        // reaching past the screen, so the window is kept from cascading down the screen.
        m_app.StartPosition = FormStartPosition.Manual;
        m_app.Location = Point.Empty;
        // The real pointer is kept off the window, so it moves nothing while a drag is simulated.
        Cursor.Position = new Point(1270, 1010);
        m_app.Show();
        Ui.Pump();
        m_view = Ui.Get<NetworkDiagramView>(m_app, "m_diagramView");
        m_doc = Ui.Get<NetworkDocument>(m_app, "m_doc");
        Ui.Messages.Clear();
    }

    public void Dispose()
    {
        if (m_app != null) Ui.Quit(m_app);
    }

    void Mouse(string handler, Point p, MouseButtons button = MouseButtons.Left)
    {
        Ui.Call(m_view, handler, new MouseEventArgs(button, 1, p.X, p.Y, 0));
        Ui.Pump();
    }

    /// <summary>
    /// Presses at from, leaves the drag box and moves on by to - from. A moved item follows the
    /// pointer from where it left the drag box.
    /// </summary>
    void Drag(Point from, Point to)
    {
        Size start = new Size(6, 6);
        Mouse("OnMouseDown", from);
        Mouse("OnMouseMove", Point.Add(from, start));
        Mouse("OnMouseMove", Point.Add(to, start));
        Mouse("OnMouseUp", Point.Add(to, start));
    }

    void Click(Point p)
    {
        Mouse("OnMouseDown", p);
        Mouse("OnMouseUp", p);
    }

    void Key(Control c, Keys key)
    {
        Ui.Call(c, "ProcessDialogKey", key);
        Ui.Pump();
    }

    Point Center(NetworkItem item)
    {
        return Point.Subtract(new Point(item.X + item.Width / 2, item.Y + item.Height / 2), m_view.ScrollOffset);
    }

    /// <summary>Adds a site with the site tool, clicking at p; a part number first makes that radio the default.</summary>
    NetworkSite AddSite(string name, Point p, string partNumber = null)
    {
        if (partNumber != null) m_doc.UpdateDefaultParts(partNumber);
        Key(m_app, Keys.Control | Keys.D2);
        Ui.AnswerNewSite(name, "0");
        Click(p);
        return Site(name);
    }

    /// <summary>
    /// Drags with the link tool from a connection point of one site to one of another; miles
    /// answers the NewLinkDlg (null: the link is to be refused, a NewLinkDlg is cancelled).
    /// </summary>
    NetworkLink Link(NetworkSite from, int fromPoint, NetworkSite to, int toPoint, string miles = "0.621")
    {
        Key(m_app, Keys.Control | Keys.D3);
        if (miles != null) Ui.AnswerNewLink(miles);
        else Ui.Next<NewLinkDlg>(d => d.DialogResult = DialogResult.Cancel);
        Drag(from.GetConPointCoord(fromPoint, m_view.ScrollOffset), to.GetConPointCoord(toPoint, m_view.ScrollOffset));
        return NetworkLink.GetLink(from, to);
    }

    NetworkSite Site(string name)
    {
        return m_doc.GetItems().OfType<NetworkSite>().FirstOrDefault(s => s.Name == name);
    }

    /// <summary>
    /// Job 10: the tools are chosen by the toolbox, Ctrl+1/2/3 and the diagram's
    /// context menu, each showing in the others, and the site and link tools set their cursors.
    /// </summary>
    [Fact]
    public void ToolsFollowToolboxKeysAndContextMenu()
    {
        NewNetwork();
        Assert.Equal(ToolType.SITE, m_view.Tool);
        Assert.Same(Ui.Get<Cursor>(m_view, "radioCursor"), m_view.Cursor);

        Key(m_app, Keys.Control | Keys.D1);
        Assert.Equal(ToolType.PICK, m_view.Tool);
        Assert.True(Ui.Get<ToolStripButton>(m_app, "m_pickTool").Checked);

        Ui.Click(m_app, "m_linkTool");
        Assert.Equal(ToolType.LINK, m_view.Tool);
        Assert.Equal(Cursors.No, m_view.Cursor);
        Mouse("OnMouseMove", Site("A").GetConPointCoord(1, m_view.ScrollOffset));
        Assert.Same(Ui.Get<Cursor>(m_view, "linkCursor"), m_view.Cursor);

        Ui.Click(m_view, "m_siteToolItem");
        Assert.Equal(ToolType.SITE, m_view.Tool);
        Assert.True(Ui.Get<ToolStripButton>(m_app, "m_siteTool").Checked);
        Assert.False(Ui.Get<ToolStripButton>(m_app, "m_linkTool").Checked);

        // With the network closed there is no diagram, and the tool keys do nothing.
        Ui.Click(m_app, "m_closeItem");
        Key(m_app, Keys.Control | Keys.D2);
        Assert.Null(Ui.Get<NetworkDiagramView>(m_app, "m_diagramView"));
    }

    /// <summary>Job 11: a site tool click and the context menu's Add Site add a site centred where clicked.</summary>
    [Fact]
    public void SiteToolAndAddSiteMenuAddSitesWhereClicked()
    {
        NewNetwork();
        NetworkSite b = AddSite("B", new Point(800, 150));
        Assert.Equal(new Point(800, 150), Center(b));

        Key(m_app, Keys.Control | Keys.D1);
        Mouse("OnMouseDown", new Point(150, 500), MouseButtons.Right);
        ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(m_view, "m_contextMenu");
        Assert.True(menu.Visible);
        Ui.AnswerNewSite("C", "0");
        menu.Items["m_addSiteItem"].PerformClick();
        menu.Close();
        Ui.Pump();
        Assert.Equal(new Point(150, 500), Center(Site("C")));
        Assert.Equal(3, m_doc.GetItems().Length);
    }

    /// <summary>
    /// Job 12: a link tool drag between connection points asks the distance (the sites have no
    /// positions) and links the sites on those points, also when the site dropped on has more
    /// links and so becomes the link's first site.
    /// </summary>
    [Fact]
    public void LinkToolDragLinksTwoSites()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 100)));
        NetworkSite c = AddSite("C", Point.Add(Center(a), new Size(300, -150)));

        NetworkLink link = Link(a, 1, b, 0, "2.5");
        Assert.Contains(link, m_doc.GetItems());
        Assert.Equal(2.5, link.Distance.Value);
        Assert.Equal(1, a.GetConnectionPoint("B"));
        Assert.Equal(0, b.GetConnectionPoint("A"));

        link = Link(c, 0, b, 1);
        Assert.Same(b, link.First);
        Assert.Equal(0, c.GetConnectionPoint("B"));
        Assert.Equal(1, b.GetConnectionPoint("C"));
    }

    /// <summary>Job 12: between sites with positions the link takes their distance and asks nothing.</summary>
    [Fact]
    public void LinkBetweenPlacedSitesTakesTheirDistance()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        a.SitePosition = new GlobalPosition(45, -93);
        b.SitePosition = new GlobalPosition(45.009, -93);

        Assert.InRange(Link(a, 1, b, 0, null).Distance.Value, 0.62, 0.625);
    }

    /// <summary>
    /// Jobs 5 and 12: a new network of each radio type the wizard offers gets a second site
    /// whose dialog opens and closes with OK (its warnings answered Yes), linked 1 km away with a
    /// good signal (Wireless IO and the client link to an 802.11 access point), or the message of
    /// the link rule that forbids the pair.
    /// </summary>
    [Fact]
    public void NewNetworkOfEachFamilyLinksAtOneKilometreWithGoodSignal()
    {
        var families = new (string type, string second, string refusal)[] {
            ("RLX-IHW", null, null), ("RLXIB-IHN", null, null), ("RLXIB-IHN-W", "RLX2-IHN-A", null), ("RLX2-IH2N", null, null),
            ("RLX-IFH9E", null, null), ("RLX-IFH9S", null, null), ("ILX34-AENWG", "RLX-IHW-A", null),
            ("RLXIB-IHW", null, null), ("RLXIB-IHW-66", null, null), ("RLXIB-IHG", null, null), ("RLX-IHW-66", null, null),
            ("RLXIB-IESC", "RLXIB-IHW-A", null), ("RLX-IFH24S", null, null), ("RLX-IFH24E", null, null),
            ("RLX-FHS", null, null), ("RLX-FHE", null, null), ("RLX-FHES", null, null),
            ("RLXIB-IESC", null, PWDStringTable.NoLink_IESC_2_IESC), ("RLX-IFH24S", "RLX-IFH24E", PWDStringTable.NoLink_IFH24S_2_IFH24E),
            ("RLXIC-SV", null, PWDStringTable.NoLink_Cellular), ("RLXIC-EH", null, PWDStringTable.NoLink_Cellular) };
        foreach (var (type, second, refusal) in families)
        {
            NewNetwork(type);
            NetworkSite a = Site("A");
            AddSite("B", Point.Add(Center(a), new Size(300, 0)), second);
            Ui.MessageAnswer = DialogResult.Yes;
            PropertiesTests.EditSite(m_app, a, d => Ui.Click(d, "m_OK"));
            Ui.MessageAnswer = DialogResult.No;
            Ui.Messages.Clear();
            NetworkLink link = Link(a, 1, Site("B"), 0, refusal == null ? "0.6214" : null);
            if (refusal == null)
            {
                Assert.True(link != null, type + " " + string.Join(" ", Ui.Messages));
                Assert.True(link.SignalStatus == NetworkLink.LinkStatus.Good || link.SignalStatus == NetworkLink.LinkStatus.Excellent,
                    type + ": " + link.SignalStatus);
            }
            else
            {
                Assert.Null(link);
                Assert.Equal(refusal, Ui.Messages.Single().Substring(Ui.Messages.Single().IndexOf('|') + 1));
            }
            Ui.Quit(m_app);
            m_app = null;
        }
    }

    /// <summary>
    /// Job 12: the document refuses links its rules forbid (cellular radios, IFH9E with IFH9S, a
    /// loop) and the view refuses a second link between the same sites, each adding nothing.
    /// </summary>
    [Fact]
    public void ForbiddenLinksAreRefused()
    {
        NewNetwork("RLX-IFH9E");
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(250, 0)));
        NetworkSite c = AddSite("C", Point.Add(Center(a), new Size(250, 200)));
        NetworkSite s = AddSite("S", Point.Add(Center(a), new Size(-250, 0)), "RLX-IFH9S");
        NetworkSite cell = AddSite("Cell", Point.Add(Center(a), new Size(-250, 200)), "RLXIC-SG");
        Assert.NotNull(Link(a, 1, b, 0));
        Assert.NotNull(Link(b, 1, c, 1));
        int items = m_doc.GetItems().Length;
        Ui.Messages.Clear();

        Assert.Null(Link(s, 1, a, 0, null));
        Assert.Null(Link(a, 0, cell, 1, null));
        Assert.Null(Link(c, 0, a, 1, null));
        Link(b, 1, a, 1, null);
        Assert.Single(b.Links, l => l.Other(b) == a);
        Assert.Equal(items, m_doc.GetItems().Length);
        Assert.Equal(new[] { PWDStringTable.NoLink_IFH9S_2_IFH9E, PWDStringTable.NoLink_Cellular, PWDStringTable.Doc_LinkCycle },
            Ui.Messages.Select(m => m.Substring(m.IndexOf('|') + 1)));
    }

    /// <summary>
    /// Job 13: a click selects, a box around items selects them, dragging moves the selection,
    /// arrow keys nudge it and Ctrl+A selects all.
    /// </summary>
    [Fact]
    public void SelectBoxSelectMoveAndSelectAll()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        NetworkLink link = Link(a, 1, b, 0);
        Key(m_app, Keys.Control | Keys.D1);
        List<NetworkItem> selection = m_view.GetSelectedItems();

        Click(Center(b));
        Assert.Equal(new NetworkItem[] { b }, selection);

        Drag(new Point(a.X - 20, a.Y - 20), new Point(b.X + b.Width + 20, b.Y + b.Height + 20));
        Assert.Equal(3, selection.Count);

        Point aAt = a.Position, bAt = b.Position;
        Drag(Center(a), Point.Add(Center(a), new Size(40, 30)));
        Assert.Equal(Point.Add(aAt, new Size(40, 30)), a.Position);
        Assert.Equal(Point.Add(bAt, new Size(40, 30)), b.Position);

        Key(m_view, Keys.Right);
        Key(m_view, Keys.Down);
        Assert.Equal(Point.Add(aAt, new Size(45, 35)), a.Position);

        Click(new Point(20, 20));
        Assert.Empty(selection);
        Key(m_view, Keys.Control | Keys.A);
        Assert.Equal(new HashSet<NetworkItem> { a, b, link }, new HashSet<NetworkItem>(selection));
    }

    /// <summary>
    /// Job 14: the Delete key removes the selection with the links of its sites; the item
    /// context menu's Delete removes the item it opened on.
    /// </summary>
    [Fact]
    public void DeleteKeyAndContextMenuDeleteItems()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        NetworkSite c = AddSite("C", Point.Add(Center(a), new Size(0, 200)));
        Link(a, 1, b, 0);
        Key(m_app, Keys.Control | Keys.D1);

        Click(Center(b));
        Key(m_view, Keys.Delete);
        Assert.Equal(new NetworkItem[] { a, c }, m_doc.GetItems());
        Assert.Empty(a.Links);

        Mouse("OnMouseDown", Center(c), MouseButtons.Right);
        Assert.Equal(new NetworkItem[] { c }, m_view.GetSelectedItems());
        Ui.Call(m_view, "OnDeleteSelectedItems", m_view, EventArgs.Empty);
        Assert.Equal(new NetworkItem[] { a }, m_doc.GetItems());
    }

    /// <summary>Job 14 for IH2N sites: deleting one also removes the link on its second radio.</summary>
    [Fact]
    public void DeletingIH2NSiteRemovesTheLinkOfItsSecondRadio()
    {
        NewNetwork("RLX2-IH2N");
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        Ui.AnswerNewLink("0.621");
        Ui.Call(m_doc, "AddLink", b, 1, a, 3, Rectangle.Empty);
        Assert.Single(a.Links2N);
        Key(m_app, Keys.Control | Keys.D1);

        Click(Center(a));
        Key(m_view, Keys.Delete);
        Assert.Equal(new NetworkItem[] { b }, m_doc.GetItems());
        Assert.Empty(b.Links);
    }

    /// <summary>
    /// Undo of a delete makes the deleted link again from the right edge of the site on the left
    /// to the left edge of the other, whatever points it had (DeleteItemAction with Edges).
    /// </summary>
    [Fact]
    public void UndoRemakesDeletedLinkOnFacingEdges()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        Link(b, 1, a, 0);
        Key(m_app, Keys.Control | Keys.D1);

        Click(Center(b));
        Key(m_view, Keys.Delete);
        Ui.AnswerNewLink("1");
        Ui.Click(m_app, "m_undoItem");

        Assert.NotNull(NetworkLink.GetLink(a, b));
        Assert.True(a.GetConPointCoord(a.GetConnectionPoint("B")).X > a.X + a.Width / 2);
        Assert.True(b.GetConPointCoord(b.GetConnectionPoint("A")).X < b.X + b.Width / 2);
    }

    /// <summary>
    /// Job 17: zoom in and out scale the distances between items by 1.5 and 0.75, fit centres a
    /// lone site and spreads several over the view, and Update View Size moves items out of
    /// negative positions.
    /// </summary>
    [Fact]
    public void ZoomFitAndUpdateViewSize()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        a.Position = new Point(10, 10);
        Ui.Click(m_app, "m_fitToScreenButton");
        Assert.Equal(new Point((m_view.Width - a.Width) / 2, (m_view.Height - a.Height) / 2), a.Position);
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(200, 0)));
        int apart = b.X - a.X;

        Ui.Click(m_app, "m_zoomInButton");
        Assert.InRange(b.X - a.X, apart * 1.5 - 1, apart * 1.5 + 1);
        Ui.Click(m_app, "m_zoomOutButton");
        Assert.InRange(b.X - a.X, apart * 1.125 - 1, apart * 1.125 + 1);

        Ui.Click(m_app, "m_fitToScreenButton");
        Assert.Equal(0, a.X);
        Assert.InRange(b.X + b.Width, m_view.Width - 1, m_view.Width);

        a.Position = new Point(-50, a.Y);
        Ui.Click(m_app, "m_updateViewSizeItem");
        Assert.Equal(0, a.X);
        Assert.True(b.X > 0);
    }

    /// <summary>
    /// Job 18: Copy puts the selected items on the clipboard as XML and Paste adds copies with
    /// new names; Cut removes them; in the parts list Copy takes the selected cells.
    /// </summary>
    [Fact]
    public void CutCopyPasteItemsAndGridCells()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        Link(a, 1, b, 0);
        Key(m_app, Keys.Control | Keys.D1);

        Key(m_view, Keys.Control | Keys.A);
        Ui.Click(m_app, "m_copyItem");
        Assert.Contains("<NetworkItems>", Clipboard.GetText());
        Ui.Click(m_app, "m_pasteItem");
        Assert.NotNull(NetworkLink.GetLink(Site("A1"), Site("B1")));
        Assert.Equal(6, m_doc.GetItems().Length);

        Click(new Point(5, 5));
        Click(Center(Site("B1")));
        Ui.Click(m_app, "m_cutItem");
        Assert.Null(Site("B1"));
        Assert.Contains("name=\"B1\"", Clipboard.GetText());

        Ui.Get<TabControl>(m_app, "m_views").SelectedTab = Ui.Get<TabPage>(m_app, "PartsTab");
        Ui.Pump();
        Ui.Get<DataGridView>(Ui.Get<NetworkPartsView>(m_app, "m_partsView"), "m_dataGrid").SelectAll();
        Ui.Pump();
        Ui.Click(m_app, "m_copyItem");
        Assert.Contains("RLX-IHW-A\t3\t", Clipboard.GetText());
    }

    /// <summary>
    /// Job 28's scale to document on the diagram: the origin alone gives no scale; a drag moves a
    /// site with the sites linked to it each time; a new position of the origin places the other
    /// positioned sites again and leaves a site without one where it is.
    /// </summary>
    [Fact]
    public void ScaleToDocumentPlacesPositionedSites()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        a.SitePosition = new GlobalPosition(60, 10);
        m_doc.ScaleToDoc = true;
        m_doc.ScaleToDoc = false;
        m_doc.ScaleToDoc = true;
        Assert.False(m_view.IsGraphicsUnit);

        m_doc.ScaleToDoc = false;
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(200, 0)));
        NetworkSite c = AddSite("C", Point.Add(Center(a), new Size(400, 0)));
        NetworkSite d = AddSite("D", Point.Add(Center(a), new Size(0, 200)));
        Link(b, 1, c, 0);
        c.SitePosition = new GlobalPosition(60.002, 10.004);
        m_doc.ScaleToDoc = true;
        Assert.True(m_view.IsGraphicsUnit);

        Key(m_app, Keys.Control | Keys.D1);
        Drag(Center(a), Point.Add(Center(a), new Size(0, 20)));
        Point cAt = c.Position;
        Click(new Point(20, 20));
        Drag(Center(b), Point.Add(Center(b), new Size(0, 20)));
        Assert.Equal(Point.Add(cAt, new Size(0, 20)), c.Position);

        Size dFromA = new Size(d.X - a.X, d.Y - a.Y);
        PropertiesTests.EditSite(m_app, a, dlg =>
        {
            Ui.Next<LocationDlg>(l =>
            {
                l.Latitude = 60.001;
                Ui.Click(l, "m_OK");
            });
            Ui.Click(dlg, "m_location");
            Ui.Click(dlg, "m_OK");
        });
        Assert.Equal(60.001, a.SitePosition.latitude, 6);
        Assert.Equal(dFromA, new Size(d.X - a.X, d.Y - a.Y));
    }

    /// <summary>Job 19: Edit > Undo takes back an added site and a move, Redo does them again.</summary>
    [Fact]
    public void UndoRedoFromEditMenu()
    {
        NewNetwork();
        NetworkSite a = Site("A");
        NetworkSite b = AddSite("B", Point.Add(Center(a), new Size(300, 0)));
        Key(m_app, Keys.Control | Keys.D1);
        Point bAt = b.Position;
        Drag(Center(b), Point.Add(Center(b), new Size(0, 100)));

        Ui.Click(m_app, "m_undoItem");
        Assert.Equal(bAt, b.Position);
        Ui.Click(m_app, "m_undoItem");
        Assert.Null(Site("B"));
        Ui.Click(m_app, "m_redoItem");
        Ui.Click(m_app, "m_redoItem");
        Assert.Same(b, Site("B"));
        Assert.Equal(Point.Add(bAt, new Size(0, 100)), b.Position);
        Assert.False(Ui.Get<ToolStripMenuItem>(m_app, "m_redoItem").Enabled);

        // A drop past the left edge shifts every site right; one Undo takes the whole move back.
        Point aAt = a.Position;
        bAt = b.Position;
        Drag(Center(b), Point.Subtract(Center(b), new Size(b.X + 50, 0)));
        Assert.NotEqual(aAt, a.Position);
        Ui.Click(m_app, "m_undoItem");
        Assert.Equal(aAt, a.Position);
        Assert.Equal(bAt, b.Position);
    }
}
