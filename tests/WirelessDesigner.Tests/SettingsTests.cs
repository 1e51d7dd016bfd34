using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Microsoft.Win32;
using Xunit;
using Settings = BelveVik.WirelessDesigner.Properties.Settings;

public class SettingsTests
{
    /// <summary>
    /// Makes an outdoor network in feet and miles of two RLX-IHW sites, North and South, linked 1
    /// mile apart: the start dialog's New, the wizard and NewSiteDlg give North, the diagram adds
    /// South and the document links them, asking the distance with NewLinkDlg.
    /// </summary>
    static WirelessDesignerApp StartLinkedNetwork()
    {
        Settings.Default.Metric = false;
        WirelessDesignerApp app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => ((Button)d.Controls.Find("btNew", true)[0]).PerformClick());
        Ui.AnswerNewNetwork("RLX-IHW", null, "North", "10");
        app.Show();
        Ui.Pump();
        Ui.AnswerNewSite("South", "10");
        Ui.Get<NetworkDiagramView>(app, "m_diagramView").CreateSite(new Point(400, 100));
        Ui.AnswerNewLink("1");
        NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
        Rectangle refresh;
        Assert.NotNull(doc.AddLink(Site(doc, "North"), 1, Site(doc, "South"), 0, out refresh));
        return app;
    }

    static NetworkSite Site(NetworkDocument doc, string name)
    {
        return doc.GetItems().OfType<NetworkSite>().First(s => s.Name == name);
    }

    /// <summary>The Value cell of the Distance row of the link details, freshly shown.</summary>
    static string LinkDetailsDistance(WirelessDesignerApp app)
    {
        TabControl views = Ui.Get<TabControl>(app, "m_views");
        views.SelectedTab = Ui.Get<TabPage>(app, "DiagramTab");
        views.SelectedTab = Ui.Get<TabPage>(app, "LinkDetailsTab");
        Ui.Pump();
        DataGridView grid = Ui.Get<DataGridView>(Ui.Get<object>(app, "m_linkDetailsView"), "m_linkGrid");
        return (string)grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == "Distance").Cells[2].Value;
    }

    /// <summary>
    /// Job 28: Edit > Settings; the smallest icons (Icon size, ImageSizeDlg), band, conversion
    /// length, indoor use, scale to document, metric units, warnings off and part updates on, OK.
    /// The document, the views and the stored settings take them: the link details show the mile
    /// in metres (indoor uses the small unit) and the sites the smallest icon.
    /// </summary>
    [Fact]
    public void SettingsReachDocumentViewsAndStoredSettings()
    {
        Ui.SetPartUpdates(false);
        WirelessDesignerApp app = StartLinkedNetwork();
        try
        {
            NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
            Assert.Equal("1mi", LinkDetailsDistance(app));
            Ui.Next<SettingsDlg>(d =>
            {
                Ui.Next<ImageSizeDlg>(i =>
                {
                    Ui.Get<RadioButton>(i, "m_small").Checked = true;
                    Ui.Click(i, "m_OK");
                });
                // Posted, so that Ui's timer is free to answer the nested ImageSizeDlg. Icon size
                // comes first: its OK reloads the other fields from the document.
                d.BeginInvoke((Action)(() =>
                {
                    Ui.Click(d, "button1");
                    Ui.Get<ComboBox>(d, "m_defaultBand").SelectedIndex = 2;
                    Ui.Get<TextBox>(d, "m_defConLen").Text = "3";
                    Ui.Get<RadioButton>(d, "m_indoor").Checked = true;
                    Ui.Get<CheckBox>(d, "m_scale").Checked = true;
                    Ui.Get<RadioButton>(d, "m_metric").Checked = true;
                    Ui.Get<CheckBox>(d, "m_disableWarn").Checked = true;
                    Ui.Get<CheckBox>(d, "m_enablePartUpdates").Checked = true;
                    Ui.Click(d, "m_OK");
                }));
            });
            Ui.Click(app, "m_settingsItem");

            Assert.Equal("Smallest", doc.IconSize);
            Assert.EndsWith("Smallest", Site(doc, "South").Picture);
            Assert.Equal(2, doc.DefaultRadioBand);
            Assert.Equal(3, doc.DefaultConversionLength.Value);
            Assert.False(doc.OutdoorApplication);
            Assert.False(doc.LightningProtection);
            Assert.True(doc.ScaleToDoc);
            Assert.True(doc.Metric);
            Assert.Equal("1609.344m", LinkDetailsDistance(app));
            Assert.True(Settings.Default.DisableWarnings);
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Belvevik\PWD"))
                Assert.Equal("True", key.GetValue("PartUpdatesEnabled"));
        }
        finally
        {
            Ui.Quit(app);
            Settings.Default.DisableWarnings = false;
            Ui.SetPartUpdates(false);
        }
    }

    /// <summary>
    /// A conversion length outside 1 to 10 feet, or no number, is refused with a message and the
    /// dialog stays open with the document untouched; a valid length then applies everything.
    /// </summary>
    [Fact]
    public void SettingsRefuseConversionLengthOutsideItsRange()
    {
        WirelessDesignerApp app = StartLinkedNetwork();
        try
        {
            NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
            bool outdoorWhileRefused = false;
            Ui.Messages.Clear();
            Ui.MessageAnswer = DialogResult.Retry;
            Ui.Next<SettingsDlg>(d => d.BeginInvoke((Action)(() =>
            {
                TextBox length = Ui.Get<TextBox>(d, "m_defConLen");
                Ui.Get<RadioButton>(d, "m_indoor").Checked = true;
                length.Text = "11";
                Ui.Click(d, "m_OK");
                length.Text = "two";
                Ui.Click(d, "m_OK");
                outdoorWhileRefused = doc.OutdoorApplication && d.Visible;
                length.Text = "10";
                Ui.Click(d, "m_OK");
            })));
            Ui.Click(app, "m_settingsItem");

            Assert.Equal(new[]
            {
                "Invalid Distance|The conversion cable length must be between 1 and 10 Feet.",
                "Invalid Distance|The conversion cable length must be a number."
            }, Ui.Messages);
            Assert.True(outdoorWhileRefused);
            Assert.False(doc.OutdoorApplication);
            Assert.Equal(10, doc.DefaultConversionLength.Value);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// With no network open the settings still show; on OK the program settings (units) are kept
    /// and a message says the network settings need an open network.
    /// </summary>
    [Fact]
    public void SettingsWithoutNetworkKeepProgramSettings()
    {
        Settings.Default.Metric = false;
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            Ui.Messages.Clear();
            bool networkPartEnabled = true;
            Ui.Next<SettingsDlg>(d =>
            {
                networkPartEnabled = Ui.Get<Panel>(d, "m_docPanel").Enabled;
                Ui.Get<RadioButton>(d, "m_metric").Checked = true;
                Ui.Click(d, "m_OK");
            });
            Ui.Click(app, "m_settingsItem");

            Assert.False(networkPartEnabled);
            Assert.True(Ui.Get<bool>(app, "m_isMetric"));
            Assert.Equal("No Network Open|No network is open. The network settings apply only to an open network.", Assert.Single(Ui.Messages));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 29: View > Customize Colors, the Green scheme, OK: the views take its colours, and
    /// they are stored at exit, so the next start uses them.
    /// </summary>
    [Fact]
    public void CustomizedColoursRecolourViewsAndAreKeptAtExit()
    {
        AppColorSet green = CustomizeColorDlg.colorSchemes[3];
        WirelessDesignerApp app = StartLinkedNetwork();
        try
        {
            Ui.Next<CustomizeColorDlg>(d =>
            {
                Ui.Get<ComboBox>(d, "m_colorSchemes").SelectedIndex = 3;
                Ui.Click(d, "m_OK");
            });
            Ui.Click(app, "customizeColorsToolStripMenuItem");

            Assert.Equal(green.diagramBackground, Ui.Get<Control>(app, "m_diagramView").BackColor);
            Assert.Equal(green.partsBackground, Ui.Get<Control>(app, "m_partsView").BackColor);
            Assert.Equal(green.detailsBackground, Ui.Get<Control>(app, "m_linkDetailsView").BackColor);
        }
        finally { Ui.Quit(app); }

        Settings.Default.Reload();
        using (WirelessDesignerApp next = new WirelessDesignerApp(new string[0]))
        {
            Assert.Equal(green.diagramBackground.ToArgb(), next.ApplicationColors.diagramBackground.ToArgb());
            Assert.Equal(green.partsSelectedCell.ToArgb(), next.ApplicationColors.partsSelectedCell.ToArgb());
            Assert.Equal(green.detailsAlternateCell.ToArgb(), next.ApplicationColors.detailsAlternateCell.ToArgb());
        }
    }

    /// <summary>
    /// Job 31: Help > Contents, Index and Search, F1 in the main window and in each view, and F1
    /// and the title-bar help button of each dialog return without an exception (the help file is
    /// a Windows HTML Help file; Mono shows nothing or a message). F1 counts as handled in the
    /// views, and a help button click opens the topic instead of the help cursor.
    /// </summary>
    [Fact]
    public void HelpEntriesReturn()
    {
        WirelessDesignerApp app = StartLinkedNetwork();
        try
        {
            ToolStripMenuItem help = (ToolStripMenuItem)Ui.Get<ToolStripMenuItem>(app, "toolStripMenuItem1").OwnerItem;
            foreach (ToolStripItem item in help.DropDownItems.Cast<ToolStripItem>().Take(3))
            {
                item.PerformClick();
                Ui.Pump();
            }
            Ui.Call(app, "ProcessDialogKey", Keys.F1);
            foreach (string view in new[] { "m_diagramView", "m_partsView", "m_sitePrintView", "m_linkDetailsView" })
                Assert.True((bool)Ui.Call(Ui.Get<object>(app, view), "ProcessDialogKey", Keys.F1), view);

            NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
            Form[] dialogs =
            {
                new SettingsDlg(), new CustomizeColorDlg(), new ImageSizeDlg(), new LPSelectorDlg(),
                new NewSiteDlg(), new NewLinkDlg(), new LocationDlg(), new RadioSelectorDlg(doc),
                new SitePropertiesDlg(doc), new SitePropertiesIH2NDlg(doc), new LinkPropertiesDlg(),
                new PrintSettings(), new NetworkNameDlg()
            };
            foreach (Form dialog in dialogs)
            {
                using (dialog)
                {
                    Ui.Call(dialog, "OnHelpRequested", new HelpEventArgs(Point.Empty));
                    CancelEventArgs click = new CancelEventArgs();
                    Ui.Call(dialog, "OnHelpButtonClicked", click);
                    Assert.True(click.Cancel, dialog.GetType().Name);
                }
            }
        }
        finally { Ui.Quit(app); }
    }
}
