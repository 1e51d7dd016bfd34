using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using CyteNix.Utilities;
using Settings = BelveVik.WirelessDesigner.Properties.Settings;
using Xunit;

/// <summary>
/// The program's start, files and exit: catalogue and settings at start, open from the command
/// line and through File > Open, Save / Save As, Close, Exit, the part-catalogue update and About.
/// </summary>
public class FileJobTests
{
    const string Product = " - Wireless Designer";

    static FileJobTests()
    {
        // Ui first: it moves the user settings to its scratch folder before they are first read.
        Ui.Messages.Clear();
    }

    static string Scratch(string name)
    {
        string path = Path.Combine(Ui.Scratch, name);
        File.Delete(path);
        return path;
    }

    /// <summary>File > New: network "Plant" with the wizard's radio row <paramref name="radio"/> and site "North".</summary>
    static void NewNetwork(WirelessDesignerApp app, string radio)
    {
        Ui.AnswerNewNetwork(radio, "Plant", "North", "10");
        Ui.Click(app, "m_newItem");
    }

    /// <summary>Makes and saves a network through the program; returns the file.</summary>
    static string SavedNetwork(string radio, string name)
    {
        string path = Scratch(name);
        WirelessDesignerApp app = Ui.StartApp();
        NewNetwork(app, radio);
        using (Ui.AnswerFiles(path))
            Ui.Click(app, "m_saveAsItem");
        Ui.Quit(app);
        return path;
    }

    /// <summary>Job 1: the catalogue and the stored user settings are loaded at start.</summary>
    [Fact]
    public void StartLoadsCatalogueAndUserSettings()
    {
        Color stored = Settings.Default.BackgroundColor;
        Settings.Default.BackgroundColor = Color.Olive;
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            Assert.Equal(Color.Olive, Ui.Get<AppColorSet>(app, "m_applicationColors").diagramBackground);
            Assert.NotNull(Ui.Get<PartSet>(app, "m_partSet").FindPart("RLX-IHW-A"));
        }
        finally
        {
            Ui.Quit(app);
            Settings.Default.BackgroundColor = stored;
            Settings.Default.Save();
        }
    }

    /// <summary>Job 2: a .wdd named on the command line is opened and the start dialog is skipped.</summary>
    [Fact]
    public void CommandLineFileIsOpened()
    {
        string path = SavedNetwork("RLX-IHW", "Cmd.wdd");
        bool startDialog = false;
        WirelessDesignerApp app = new WirelessDesignerApp(new[] { path });
        Ui.Next<StartDialog>(d => { startDialog = true; d.DialogResult = DialogResult.Cancel; });
        app.Show();
        Ui.Pump();
        try
        {
            Assert.False(startDialog);
            Assert.Equal("Plant", Ui.Get<NetworkDocument>(app, "m_doc").Name);
            Assert.EndsWith("Cmd.wdd" + Product, app.Text);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 2: a network opened from the command line keeps its lightning protection setting.</summary>
    [Fact]
    public void OpenKeepsLightningProtection()
    {
        // Cellular radios get no lightning protection, also outdoors.
        string path = SavedNetwork("RLXIC-SV", "Cell.wdd");
        WirelessDesignerApp app = Ui.StartApp(path);
        try
        {
            NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
            Assert.True(doc.OutdoorApplication);
            Assert.False(doc.LightningProtection);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 6: an IH2N site keeps the antenna distance of each radio through Save As and Open.</summary>
    [Fact]
    public void OpenKeepsTheAntennaDistancesOfBothRadios()
    {
        string path = Scratch("Dual.wdd");
        WirelessDesignerApp app = Ui.StartApp();
        NewNetwork(app, "RLX2-IH2N");
        PropertiesTests.EditSite(app, Ui.Get<NetworkDocument>(app, "m_doc").GetItems().OfType<NetworkSite>().Single(), d =>
        {
            Ui.Get<TextBox>(d, "m_distance2").Text = "25";
            Ui.Call(d, "OnDistanceChanged2", d, new KeyPressEventArgs('5'));
            Ui.Click(d, "m_applyDistance2");
            Ui.Click(d, "m_OK");
        });
        using (Ui.AnswerFiles(path))
            Ui.Click(app, "m_saveAsItem");
        Ui.Quit(app);
        app = Ui.StartApp(path);
        try
        {
            NetworkSite site = Ui.Get<NetworkDocument>(app, "m_doc").GetItems().OfType<NetworkSite>().Single();
            Assert.Equal(10, site.DesiredDistanceLeft2N);
            Assert.Equal(25, site.DesiredDistanceRight2N);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 6: File > Open loads the file; parts the catalogue no longer offers (RLX-IH-A has
    /// Utility 0) are listed in the report, by group.
    /// </summary>
    [Fact]
    public void OpenReportsObsoleteParts()
    {
        // A network saved while RLX-IH-A was still offered: the file's radio is made that one.
        string path = SavedNetwork("RLX-IHW", "Obsolete.wdd");
        File.WriteAllText(path, File.ReadAllText(path).Replace("part_number=\"RLX-IHW-A\" band_setting", "part_number=\"RLX-IH-A\" band_setting").Replace("id=\"200\"", "id=\"201\""));
        WirelessDesignerApp app = Ui.StartApp();
        List<string> report = new List<string>();
        Ui.Next<ReportForm>(r =>
        {
            foreach (GroupBox g in r.Controls.OfType<GroupBox>())
                report.AddRange(g.Controls.OfType<Label>().Select(l => g.Text + ": " + l.Text));
            r.Close();
        });
        using (Ui.AnswerFiles(path))
            Ui.Click(app, "m_openItem");
        try
        {
            Assert.Contains("Site \"North\": Radio: RLX-IH-A", report);
            Assert.Equal("Plant", Ui.Get<NetworkDocument>(app, "m_doc").Name);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 7: the first Save goes through Save As; later Saves write to that file without asking;
    /// the title carries the file name and a star while there are unsaved changes.
    /// </summary>
    [Fact]
    public void SaveAsThenSaveAndTitleStar()
    {
        string path = Scratch("Saved.wdd"), other = Scratch("Other.wdd");
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            NewNetwork(app, "RLX-IHW");
            Assert.Equal("*" + Product, app.Text);
            using (Ui.AnswerFiles(path))
                Ui.Click(app, "m_saveItem");
            Assert.EndsWith("Saved.wdd" + Product, app.Text);

            Ui.AnswerNewSite("South", "10");
            Ui.Get<NetworkDiagramView>(app, "m_diagramView").CreateSite(new Point(40, 40));
            Assert.EndsWith("Saved.wdd*" + Product, app.Text);
            using (Ui.AnswerFiles(other))
                Ui.Click(app, "m_saveItem");
            Assert.False(File.Exists(other));
            Assert.Contains("name=\"South\"", File.ReadAllText(path));
            Assert.EndsWith("Saved.wdd" + Product, app.Text);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 8: closing a modified network asks; Cancel keeps it, Yes saves and closes.</summary>
    [Fact]
    public void CloseAsksToSaveWhenModified()
    {
        string path = Scratch("Closed.wdd");
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            NewNetwork(app, "RLX-IHW");
            Ui.Messages.Clear();
            Ui.MessageAnswer = DialogResult.Cancel;
            Ui.Click(app, "m_closeItem");
            Assert.Equal(PWDStringTable.Main_DocModCap + "|" + PWDStringTable.Main_DocModMsg, Assert.Single(Ui.Messages));
            Assert.NotNull(Ui.Get<NetworkDocument>(app, "m_doc"));

            Ui.MessageAnswer = DialogResult.Yes;
            using (Ui.AnswerFiles(path))
                Ui.Click(app, "m_closeItem");
            Assert.True(File.Exists(path));
            Assert.Null(Ui.Get<NetworkDocument>(app, "m_doc"));
            Assert.Equal("Wireless Designer", app.Text);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>Job 9: File > Exit stores the print options and units in the user settings.</summary>
    [Fact]
    public void ExitStoresSettings()
    {
        Dictionary<string, object> before = Settings.Default.Properties.Cast<SettingsProperty>().ToDictionary(p => p.Name, p => Settings.Default[p.Name]);
        WirelessDesignerApp app = Ui.StartApp();
        typeof(WirelessDesignerApp).GetField("m_isMetric", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, !Settings.Default.Metric);
        typeof(WirelessDesignerApp).GetField("m_scale", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, 0.5);
        Ui.Click(app, "m_exitItem");
        Settings.Default.Reload();
        try
        {
            Assert.True(app.IsDisposed);
            Assert.Equal(!(bool)before["Metric"], Settings.Default.Metric);
            Assert.Equal(0.5, Settings.Default.PrintScale);
        }
        finally
        {
            foreach (KeyValuePair<string, object> setting in before) Settings.Default[setting.Key] = setting.Value;
            Settings.Default.Save();
        }
    }

    /// <summary>
    /// Writes Temp_PartsCollection.xml/.xsd, as a download leaves them, beside the catalogue: the
    /// live catalogue with RLX-IH-A offered again and the given minimum program version.
    /// </summary>
    static void WriteTempCatalogue(string minVersion)
    {
        string dir = Application.StartupPath;
        string xml = File.ReadAllText(Path.Combine(dir, "PartsCollection.xml"))
            .Replace("<Utility>0</Utility><Description>802.11b", "<Utility>10</Utility><Description>802.11b")
            .Replace("</PartCollection>", "<Version><MinVersion>" + minVersion + "</MinVersion></Version></PartCollection>");
        File.WriteAllText(Path.Combine(dir, "Temp_PartsCollection.xml"), xml);
        File.Copy(Path.Combine(dir, "PartsCollection.xsd"), Path.Combine(dir, "Temp_PartsCollection.xsd"), true);
    }

    /// <summary>Starts the program with part updates on or off and lets the update check finish.</summary>
    static WirelessDesignerApp StartWithUpdates(bool enabled)
    {
        Ui.SetPartUpdates(enabled);
        Ui.Messages.Clear();
        // As under the program's Application.Run, the worker's result comes back to the window's thread.
        SynchronizationContext test = SynchronizationContext.Current;
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        WirelessDesignerApp app = Ui.StartApp();
        for (int i = 0; i < 300 && Ui.Get<System.ComponentModel.BackgroundWorker>(app, "m_partsCollectionBgWorker").IsBusy; i++)
        {
            Ui.Pump();
            Thread.Sleep(10);
        }
        Ui.Pump();
        SynchronizationContext.SetSynchronizationContext(test);
        return app;
    }

    /// <summary>
    /// Job 3, the version decision: with updates on, a Temp_ catalogue that fits this program
    /// (minimum version up to PWD_VERSION 4.6.009) is offered, one that needs a newer program only
    /// brings the new-version message; with updates off nothing is asked. No answer replaces nothing.
    /// </summary>
    [Theory]
    [InlineData(true, "4.6.009", "WDApp_PartsOutDatedCap")]
    [InlineData(true, "4.6.10", "WDAPP_NewVerCap")]
    [InlineData(false, "4.6.009", null)]
    public void UpdateCheckDecidesByMinimumVersion(bool enabled, string minVersion, string caption)
    {
        string live = File.ReadAllText(Path.Combine(Application.StartupPath, "PartsCollection.xml"));
        WriteTempCatalogue(minVersion);
        WirelessDesignerApp app = StartWithUpdates(enabled);
        try
        {
            Assert.Equal(caption == null ? new string[0] : new[] { PWDStringTable.ResourceManager.GetString(caption) },
                         Ui.Messages.Select(m => m.Split('|')[0]));
        }
        finally
        {
            Ui.Quit(app);
            Ui.SetPartUpdates(false);
            File.Delete(Path.Combine(Application.StartupPath, "Temp_PartsCollection.xml"));
            File.Delete(Path.Combine(Application.StartupPath, "Temp_PartsCollection.xsd"));
        }
        Assert.Equal(live, File.ReadAllText(Path.Combine(Application.StartupPath, "PartsCollection.xml")));
    }

    /// <summary>
    /// Job 3: Yes to the offered catalogue replaces PartsCollection.xml/.xsd with the Temp_ files
    /// when the program closes, keeps the old ones as Backup_, and the next start loads the new parts.
    /// </summary>
    [Fact]
    public void UpdateYesReplacesCatalogueOnClose()
    {
        string dir = Application.StartupPath;
        string live = File.ReadAllText(Path.Combine(dir, "PartsCollection.xml"));
        WriteTempCatalogue("4.6.0");
        Ui.MessageAnswer = DialogResult.Yes;
        WirelessDesignerApp app = StartWithUpdates(true);
        Ui.SetPartUpdates(false);
        Ui.Quit(app);
        try
        {
            Assert.Equal(live, File.ReadAllText(Path.Combine(dir, "Backup_PartsCollection.xml")));
            Assert.True(File.Exists(Path.Combine(dir, "Backup_PartsCollection.xsd")));
            Assert.False(File.Exists(Path.Combine(dir, "Temp_PartsCollection.xml")));
            app = Ui.StartApp();
            Assert.Equal(10, Ui.Get<PartSet>(app, "m_partSet").FindPart("RLX-IH-A").Utility);
            Ui.Quit(app);
        }
        finally
        {
            foreach (string ext in new[] { ".xml", ".xsd" })
            {
                File.Delete(Path.Combine(dir, "Temp_PartsCollection" + ext));
                if (File.Exists(Path.Combine(dir, "Backup_PartsCollection" + ext)))
                    File.Replace(Path.Combine(dir, "Backup_PartsCollection" + ext), Path.Combine(dir, "PartsCollection" + ext), null);
            }
        }
    }

    /// <summary>Job 32: Help > About shows the program's name, version, picture and company data.</summary>
    [Fact]
    public void AboutShowsProgramData()
    {
        WirelessDesignerApp app = Ui.StartApp();
        PSAbout.PS_About_AboutData data = null;
        Ui.Next<PSAbout.AboutBox>(b => { data = b.Settings; b.Close(); });
        ToolStripMenuItem help = Ui.Get<MenuStrip>(app, "m_mainMenu").Items.OfType<ToolStripMenuItem>().Last();
        help.DropDownItems.OfType<ToolStripMenuItem>().Last().PerformClick();
        Ui.Pump();
        try
        {
            Assert.Equal("Wireless Designer", data.appName);
            Assert.Equal("Version 4.6   Build: 009", data.appVersion1);
            Assert.NotNull(data.image);
            Assert.Contains("BelveVik Technology Inc.", data.companyInfo);
        }
        finally { Ui.Quit(app); }
    }
}
