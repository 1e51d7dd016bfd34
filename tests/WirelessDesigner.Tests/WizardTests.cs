using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Xunit;

/// <summary>
/// Jobs 4, 5 and 21: the New Site Wizard's branches as File > New runs them, the pages'
/// messages for Next without a choice, the start dialog's Open and Exit, and the export of the
/// wizard's choices after Save and Open.
/// </summary>
public class WizardTests
{
    /// <summary>
    /// File > New with the wizard answered by <paramref name="steps"/>. The steps are posted to the
    /// wizard's message loop, so that Ui answers their message boxes (its timer does not tick
    /// inside its own handler); a wizard they leave open is closed, and their failure rethrown.
    /// </summary>
    static void NewNetwork(WirelessDesignerApp app, Action<NewSiteWizard> steps)
    {
        Exception failure = null;
        Ui.Next<NewSiteWizard>(w => w.BeginInvoke((Action)(() =>
        {
            try { steps(w); }
            catch (Exception e) { failure = e; }
            if (w.DialogResult == DialogResult.None) w.Close();
        })));
        Ui.AnswerNewSite("North", "10");
        Ui.Click(app, "m_newItem");
        if (failure != null) throw failure;
    }

    /// <summary>Selects the item of a wizard list page whose kept value is <paramref name="value"/>.</summary>
    static void Pick(NewSiteWizard w, string page, string value)
    {
        ListView list = Ui.Get<ListView>(Ui.Get<object>(w, page), "m_list");
        list.Items.Cast<ListViewItem>().First(i => (string)i.Tag == value).Selected = true;
    }

    static void Country(NewSiteWizard w, string country)
    {
        Ui.Get<ucCountry>(w, "m_ucCountry").listView1.Items.Cast<ListViewItem>().First(i => i.Text == country).Selected = true;
    }

    /// <summary>
    /// From the name page through "Help me decide." (the radio tree's first node, selected when the
    /// tree takes the focus), the technology page and for frequency hopping the connection page, to
    /// the family page's radio in the United States, and Finish.
    /// </summary>
    static void Decide(NewSiteWizard w, string technology, string connection, string page, string radioType)
    {
        Ui.Click(w, "m_next");
        Ui.Click(w, "m_next");
        Pick(w, "m_ucTechnology", technology);
        Ui.Click(w, "m_next");
        if (connection != "")
        {
            Pick(w, "m_ucConnection", connection);
            Ui.Click(w, "m_next");
        }
        Pick(w, page, radioType);
        Ui.Click(w, "m_next");
        Country(w, "United States");
        Ui.Click(w, "m_next");
        Ui.Click(w, "m_finishButton");
    }

    static NetworkSite FirstSite(WirelessDesignerApp app)
    {
        return Ui.Get<List<NetworkItem>>(Ui.Get<NetworkDocument>(app, "m_doc"), "m_items").OfType<NetworkSite>().Single();
    }

    /// <summary>
    /// "Help me decide." leads through the technology page, and for frequency hopping the
    /// connection page, to each family page; its radio and country make the first site.
    /// </summary>
    [Theory]
    [InlineData("80211", "", "m_ucAll80211", "RLX_IHW", "RLX-IHW-A")]
    [InlineData("WirelessIO", "", "m_ucAllWireless", "ILX34_AENWG", "ILX34-AENWG")]
    [InlineData("Cellular", "", "m_ucAllCellular", "RLXIC_SG", "RLXIC-SG")]
    [InlineData("FrequencyHopping", "Ethernet", "m_ucAllEthernet", "RLX_IFH9E", "RLX-IFH9E")]
    [InlineData("FrequencyHopping", "Serial", "m_ucAllSerial", "RLX_IFH9S", "RLX-IFH9S")]
    public void HelpMeDecideReachesEachFamily(string technology, string connection, string page, string radioType, string partNumber)
    {
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            Ui.Messages.Clear();
            NewNetwork(app, w => Decide(w, technology, connection, page, radioType));
            Assert.Empty(Ui.Messages);
            Assert.Equal(partNumber, FirstSite(app).Radio.PartNumber);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Next on a page without a usable choice shows that page's message and stays; Previous
    /// goes back through the pages of the branches; Cancel leaves no network.
    /// </summary>
    [Fact]
    public void NextWithoutChoiceShowsThePagesMessage()
    {
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            Ui.Messages.Clear();
            int page = -1;
            NewNetwork(app, w =>
            {
                Ui.Click(w, "m_next");
                TreeView tree = Ui.Get<ucAllRadios>(w, "m_ucAllRadios").treeView1;
                tree.SelectedNode = tree.Nodes[1];
                Ui.Click(w, "m_next");
                tree.SelectedNode = tree.Nodes[0];
                Ui.Click(w, "m_next");
                Ui.Click(w, "m_next");
                foreach (string technology in new[] { "80211", "WirelessIO", "Cellular" })
                {
                    Pick(w, "m_ucTechnology", technology);
                    Ui.Click(w, "m_next");
                    Ui.Click(w, "m_next");
                    Ui.Click(w, "m_back");
                }
                Pick(w, "m_ucTechnology", "FrequencyHopping");
                Ui.Click(w, "m_next");
                Ui.Click(w, "m_next");
                foreach (string connection in new[] { "Ethernet", "Serial" })
                {
                    Pick(w, "m_ucConnection", connection);
                    Ui.Click(w, "m_next");
                    Ui.Click(w, "m_next");
                    Ui.Click(w, "m_back");
                }
                Pick(w, "m_ucConnection", "Serial");
                Ui.Click(w, "m_next");
                Pick(w, "m_ucAllSerial", "RLX_IFH9S");
                Ui.Click(w, "m_next");
                Ui.Click(w, "m_next");
                Country(w, "Germany");
                Ui.Click(w, "m_next");
                page = Ui.Get<int>(w, "m_currentIndex");
                Ui.Click(w, "m_cancel");
            });
            string selRadio = PWDStringTable.Wiz_BadDataCap + "|" + PWDStringTable.Wiz_SelRadio;
            Assert.Equal(new[] {
                PWDStringTable.Wiz_BadRT + "|" + PWDStringTable.Wiz_SelRT,
                PWDStringTable.Wiz_BadDataCap + "|" + PWDStringTable.Wiz_SelTech,
                selRadio, selRadio, selRadio,
                PWDStringTable.Wiz_BadDataCap + "|" + PWDStringTable.Wiz_SelConnType,
                selRadio, selRadio,
                PWDStringTable.Wiz_BadLoc + "|" + PWDStringTable.Wiz_SelLoc,
                PWDStringTable.Wiz_BadLoc + "|" + PWDStringTable.Wiz_SelDiff1 + "RLX-IFH9S" + PWDStringTable.Wiz_SelDiff2 +
                    "Germany.\r\n\r\n " + PWDStringTable.Wiz_SelDiff3 }, Ui.Messages);
            Assert.Equal(2, page);
            Assert.False(Ui.Get<bool>(app, "m_openDoc"));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// The summary leaves out the choices not made (a radio picked directly skips technology,
    /// connection and country), as the export splits each choice into question and answer.
    /// </summary>
    [Fact]
    public void SummaryLeavesOutChoicesNotMade()
    {
        WizardParams p = new WizardParams();
        p.RadioType = "RLXIC_SG";
        p.RadioPartNumber = "RLXIC-SG";
        Assert.Equal(new[] { "Network Name: Network1", "Environment: Outdoors", "Radio Type: RLXIC-SG",
            "Radio Part Number: RLXIC-SG" }, ucSummary.GetChoices(p));
    }

    /// <summary>
    /// The wizard approves only radios the catalogue still offers, so that the first site's
    /// Change... (RadioSelectorDlg, which lists no obsolete radio) can show its radio.
    /// </summary>
    [Fact]
    public void WizardApprovesOnlyOfferedRadios()
    {
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            PartSet parts = Ui.Get<PartSet>(app, "m_partSet");
            foreach (RegionWizard rw in Ui.Get<List<RegionWizard>>(app, "m_allRegionWizards").Where(r => r.Approved == "Y"))
            {
                Assert.True(parts.FindPart(rw.PartNumber).Utility > 0, rw.PartNumber);
            }
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>The start dialog's Exit closes the program.</summary>
    [Fact]
    public void StartDialogExitCloses()
    {
        WirelessDesignerApp app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => Ui.Click(d, "btClose"));
        app.Show();
        Ui.Pump();
        Assert.True(app.IsDisposed);
    }

    /// <summary>
    /// The choices of a network made through the wizard are exported as CSV, TXT or XML after the
    /// extension of the chosen file name, after Save As and the start dialog's Open.
    /// </summary>
    [Fact]
    public void ChoicesExportAfterSaveAndOpen()
    {
        string dir = Path.Combine(Ui.Scratch, "wizard");
        Directory.CreateDirectory(dir);
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            NewNetwork(app, w =>
            {
                Ui.Get<TextBox>(Ui.Get<object>(w, "m_ucNetworkName"), "m_name").Text = "Plant";
                Decide(w, "FrequencyHopping", "Serial", "m_ucAllSerial", "RLX_IFH9S");
            });
            using (Ui.AnswerFiles(Path.Combine(dir, "Plant.wdd")))
                Ui.Click(app, "m_saveAsItem");
        }
        finally { Ui.Quit(app); }

        app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => Ui.Click(d, "btOpen"));
        using (Ui.AnswerFiles(Path.Combine(dir, "Plant.wdd")))
        {
            app.Show();
            Ui.Pump();
        }
        try
        {
            Assert.Equal("RLX-IFH9S", FirstSite(app).Radio.PartNumber);
            foreach (string ext in new[] { "csv", "txt", "xml" })
            {
                using (Ui.AnswerFiles(Path.Combine(dir, "Plant." + ext)))
                    Ui.Click(app, "m_exportWizardChoicesItem");
            }
        }
        finally { Ui.Quit(app); }

        string[] choices = { "Network Name: Plant", "Environment: Outdoors", "Technology: Frequency Hopping",
            "Connection: Serial", "Radio Type: RLX-IFH9S", "Country: United States", "Radio Part Number: RLX-IFH9S" };
        Assert.Equal(new[] { "Network Choices:,Question,Answer" }.Concat(choices.Select(c => ",\"" + c.Replace(": ", "\",\"") + "\","))
            .Concat(new[] { "" }), File.ReadAllLines(Path.Combine(dir, "Plant.csv")));
        Assert.Equal(choices.Select((c, i) => (i == 0 ? "Network Choices:" : "") + "\tQuestion: " + c.Replace(": ", "\tAnswer: ")),
            File.ReadAllLines(Path.Combine(dir, "Plant.txt")));
        System.Xml.XmlDocument xml = new System.Xml.XmlDocument();
        xml.Load(Path.Combine(dir, "Plant.xml"));
        Assert.Equal(choices, xml.SelectNodes("/NetworkChoices/NetworkChoice").Cast<System.Xml.XmlNode>()
            .Select(n => n["Question"].InnerText + ": " + n["Answer"].InnerText));
    }
}
