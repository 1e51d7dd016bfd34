using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Xunit;

/// <summary>
/// Jobs 15, 16 and 28: the site and link property dialogs, the part selectors they open, and the
/// default parts of Settings, driven through the program's own windows.
/// </summary>
public class PropertiesTests
{
    /// <summary>
    /// Makes a network through the start dialog and the wizard with its first site "A" of the
    /// given radio type, as StartTests does.
    /// </summary>
    internal static WirelessDesignerApp NewNetwork(string radioType)
    {
        WirelessDesignerApp app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => ((Button)d.Controls.Find("btNew", true)[0]).PerformClick());
        Ui.AnswerNewNetwork(radioType, null, "A", "10");
        app.Show();
        Ui.Pump();
        return app;
    }

    static NetworkDocument Doc(WirelessDesignerApp app) => Ui.Get<NetworkDocument>(app, "m_doc");

    static NetworkDiagramView View(WirelessDesignerApp app) => Ui.Get<NetworkDiagramView>(app, "m_diagramView");

    static NetworkSite Site(WirelessDesignerApp app, string name) =>
        Doc(app).GetItems().OfType<NetworkSite>().First(s => s.Name == name);

    /// <summary>Double-clicks an item of the diagram, which opens its properties.</summary>
    static void DoubleClick(WirelessDesignerApp app, NetworkItem item)
    {
        NetworkDiagramView view = View(app);
        Rectangle a = item.Area;
        Size s = view.ScrollOffset;
        try
        {
            typeof(NetworkDiagramView).GetMethod("OnMouseDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 2, a.X + a.Width / 2 - s.Width, a.Y + a.Height / 2 - s.Height, 0) });
        }
        catch (System.Reflection.TargetInvocationException e)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
        }
        Ui.Pump();
    }

    /// <summary>
    /// Runs a step on a shown dialog from its own message loop, so message boxes and dialogs the
    /// step opens are answered too (a Ui.Next action runs inside Ui's timer tick).
    /// </summary>
    static void Later(Form f, System.Action step) => f.BeginInvoke((System.Action)(() =>
    {
        try { step(); }
        catch (System.Exception e)
        {
            // The site dialogs save on any close; a failed step closes without that.
            s_error = e;
            f.GetType().GetField("m_saved", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.SetValue(f, true);
            f.Dispose();
        }
    }));

    static System.Exception s_error;

    /// <summary>Adds site "B" beside "A" with the site tool and links A to B over one mile.</summary>
    internal static NetworkLink AddLinkedSite(WirelessDesignerApp app)
    {
        Ui.AnswerNewSite("B", "10");
        NetworkDiagramView view = View(app);
        view.CreateSite(new Point(view.Width / 2 + 200, view.Height / 2));
        Ui.AnswerNewLink("1");
        Rectangle r = Rectangle.Empty;
        return (NetworkLink)Ui.Call(Doc(app), "AddLink", Site(app, "A"), 1, Site(app, "B"), 0, r);
    }

    /// <summary>Opens the properties of a site from the diagram and runs the steps on its dialog.</summary>
    internal static void EditSite(WirelessDesignerApp app, NetworkSite site, System.Action<Form> steps)
    {
        s_error = null;
        System.Action<Form> act = d => Later(d, () => steps(d));
        if (site.Radio.PartNumber.Contains("IH2N")) Ui.Next<SitePropertiesIH2NDlg>(act);
        else Ui.Next<SitePropertiesDlg>(act);
        DoubleClick(app, site);
        Assert.Null(s_error);
    }

    /// <summary>Part numbers of the site's parts and cables, in chain order.</summary>
    internal static string Chain(NetworkSite site)
    {
        List<BelveVik.WirelessDesigner.Component> parts;
        List<Connection> connections;
        site.GetCompAndCon(out parts, out connections);
        return string.Join(" ", parts.Select(c => c.GetDetails().PartNumber)
            .Concat(connections.Where(c => c.Cables != null).SelectMany(c => c.Cables.Select(k => k.PartNumber))));
    }

    /// <summary>Chooses a part in a selector dialog (type and part number) and clicks OK.</summary>
    static void Choose(Form selector, string type, string partNumber)
    {
        Ui.Get<ComboBox>(selector, "m_types").SelectedItem = type;
        ListBox list = Ui.Get<ListBox>(selector, "m_antennas");
        list.SelectedIndex = list.Items.IndexOf(partNumber);
        Ui.Click(selector, "m_OK");
    }

    /// <summary>
    /// Job 15: the site dialog of each kind of radio opens from the diagram with the
    /// radio, antenna and lightning protector of its chain on its buttons and the chain drawn;
    /// Reset after a new name and distance shows the old distance again, and OK then leaves the
    /// site as it was (the dialog has no Cancel).
    /// </summary>
    [Theory]
    [InlineData("RLX-IHW")]
    [InlineData("RLXIB-IHN")]
    [InlineData("RLXIB-IHN-W")]
    [InlineData("RLX2-IH2N")]
    public void SiteDialogOfEachRadioShowsTheChainAndResets(string radioType)
    {
        WirelessDesignerApp app = NewNetwork(radioType);
        try
        {
            NetworkSite site = Site(app, "A");
            string chain = Chain(site);
            List<string> buttons = null;
            int pictures = 0;
            string distance = null;
            Ui.MessageAnswer = DialogResult.Yes;
            EditSite(app, site, d =>
            {
                List<Control> all = new List<Control>();
                for (int i = 0; i < all.Count || i == 0; i++)
                    all.AddRange((i == 0 ? d : all[i - 1]).Controls.Cast<Control>());
                buttons = all.OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToList();
                pictures = all.OfType<PictureBox>().Count(b => b.Visible && b.Image != null);
                Ui.Get<TextBox>(d, "m_name").Text = "Changed";
                Ui.Get<TextBox>(d, "m_distance").Text = "25";
                Ui.Call(d, "OnDistanceChanged1", d, new KeyPressEventArgs('5'));
                Ui.Click(d, "m_applyDistance1");
                Ui.Click(d, "m_reset");
                distance = Ui.Get<TextBox>(d, "m_distance").Text;
                Ui.Click(d, "m_OK");
            });
            Assert.Contains(site.Radio.PartNumber, buttons);
            Assert.Contains(site.Antennas[0].Details.PartNumber, buttons);
            Assert.Contains("LP-25001", buttons);
            Assert.True(pictures >= 3, pictures + " pictures");
            Assert.Equal("A", site.Name);
            Assert.Equal("10", distance);
            Assert.Equal(chain, Chain(site));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 15: an IHN and an IHN-W site open in MIMO mode and offer MIMO and
    /// Independent; Reset asks only its question, and Independent with the MIMO antenna gives the
    /// one message of that rule and stays MIMO.
    /// </summary>
    [Theory]
    [InlineData("RLXIB-IHN")]
    [InlineData("RLXIB-IHN-W")]
    public void IHNSiteDialogOffersMimoAndIndependent(string radioType)
    {
        WirelessDesignerApp app = NewNetwork(radioType);
        try
        {
            NetworkSite site = Site(app, "A");
            string[] modes = null, shown = null;
            Ui.Messages.Clear();
            Ui.MessageAnswer = DialogResult.Yes;
            EditSite(app, site, d =>
            {
                ComboBox box = Ui.Get<ComboBox>(d, "m_antennaModes");
                modes = box.Items.Cast<string>().ToArray();
                string opened = box.Text;
                Ui.Click(d, "m_reset");
                string reset = box.Text;
                box.SelectedItem = PWDStringTable.SiteMode_Indp;
                shown = new[] { opened, reset, box.Text };
                Ui.Click(d, "m_OK");
            });
            Assert.Equal(new[] { PWDStringTable.SiteMode_MIMO, PWDStringTable.SiteMode_Indp }, modes);
            Assert.All(shown, mode => Assert.Equal(PWDStringTable.SiteMode_MIMO, mode));
            Assert.Equal(new[] { PWDStringTable.SitePropDlg_ResetChanges, PWDStringTable.SitePropDlg_IndpNoMimo },
                Ui.Messages.Select(m => m.Substring(m.IndexOf('|') + 1)));
            Assert.Equal(NetworkSite.SiteMode.MIMO, site.Mode);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 15: from the site properties the user changes the antenna (AntennaSelectorDlg) and the
    /// conversion cable (CableSelectorDlg); the site's chain and the link's signal change.
    /// </summary>
    [Fact]
    public void ChangingAntennaAndCableChangesTheChainAndTheLinkBudget()
    {
        WirelessDesignerApp app = NewNetwork("RLXIB-IHN");
        try
        {
            NetworkLink link = AddLinkedSite(app);
            double signal = link.SignalLevel;
            EditSite(app, Site(app, "A"), d =>
            {
                Ui.Next<AntennaSelectorDlg>(s => Choose(s, "MIMO_Omni", "A2505S-OM"));
                Ui.Click(d, "m_antenna");
                Ui.Next<CableSelectorDlg>(s =>
                {
                    Ui.Get<ComboBox>(s, "m_lengths").SelectedItem = "10ft";
                    Ui.Click(s, "m_OK");
                });
                Ui.Click(d, "m_conversionCable");
                Ui.Click(d, "m_OK");
            });
            string chain = Chain(Site(app, "A"));
            Assert.Contains("A2505S-OM", chain);
            Assert.DoesNotContain("A5818NJ-PM", chain);
            Assert.Contains("CV195-RSP-NF-10", chain);
            Assert.NotEqual(signal, link.SignalLevel);
            // Only the first port of the MIMO antenna has the longer cable.
            PassiveComponent antenna = Site(app, "A").Antennas[0];
            Assert.NotEqual(antenna.GetSignalOutput(0), antenna.GetSignalOutput(1));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 28: Settings' default cabled and direct antennas (AntennaSelectorDlg) and
    /// lightning protection (LPSelectorDlg) are used by the next new sites.
    /// </summary>
    [Fact]
    public void SettingsDefaultPartsAreUsedByTheNextNewSite()
    {
        WirelessDesignerApp app = NewNetwork("RLXIB-IHN");
        try
        {
            Ui.Next<SettingsDlg>(d => Later(d, () =>
            {
                Ui.Next<AntennaSelectorDlg>(s => Choose(s, "MIMO_Omni", "A2505S-OM"));
                Ui.Click(d, "m_defCabAnt");
                Ui.Next<AntennaSelectorDlg>(s => Choose(s, "MIMO_Omni", "A2505S-OM"));
                Ui.Click(d, "m_defDirAnt");
                Ui.Next<LPSelectorDlg>(s =>
                {
                    Ui.Get<CheckBox>(s, "m_enableLPs").Checked = false;
                    Ui.Click(s, "m_OK");
                });
                Ui.Click(d, "m_defLP");
                Ui.Click(d, "m_OK");
            }));
            Ui.Click(app, "m_settingsItem");
            NetworkDiagramView view = View(app);
            foreach (string distance in new[] { "10", "0" })
            {
                Ui.AnswerNewSite("S" + distance, distance);
                view.CreateSite(new Point(100, 100 + 10 * distance.Length));
                string chain = Chain(Site(app, "S" + distance));
                Assert.Contains("A2505S-OM", chain);
                Assert.DoesNotContain("A5818NJ-PM", chain);
                Assert.DoesNotContain("LP-", chain);
            }
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 16: the link dialog opens from the diagram with its signal bar at the
    /// link's signal; a new distance refreshed by its button shows each site's own signal; a new
    /// distance, data rate and channel bonding are applied by OK.
    /// </summary>
    [Fact]
    public void LinkDialogShowsTheSignalBarAndAppliesItsChanges()
    {
        WirelessDesignerApp app = NewNetwork("RLXIB-IHN");
        try
        {
            NetworkLink link = AddLinkedSite(app);
            EditSite(app, Site(app, "B"), d =>
            {
                Ui.Get<ComboBox>(d, "m_radioPower").SelectedIndex = 0;
                Ui.Click(d, "m_OK");
            });
            double signal = link.SignalLevel;
            QuantityBar bar = null;
            bool shown = false;
            int current = 0;
            string rate = null;
            string[] signals = null;
            Ui.Next<LinkPropertiesDlg>(d =>
            {
                bar = Ui.Get<QuantityBar>(d, "m_signalLevel");
                shown = bar.Visible;
                current = bar.CurrentQuantity;
                Ui.Get<TextBox>(d, "m_distance").Text = "2";
                Ui.Click(d, "m_refreshLink");
                signals = new[] { Ui.Get<Label>(d, "m_site1Signal").Text, Ui.Get<Label>(d, "m_site2Signal").Text,
                    link.FirstRSSI.ToString("F0") + "dBm", link.SecondRSSI.ToString("F0") + "dBm" };
                Ui.Call(Ui.Get<CheckBox>(d, "m_channelBonding"), "OnClick", System.EventArgs.Empty);
                d.m_dataRate.SelectedIndex = d.m_dataRate.Items.Count - 1;
                rate = d.m_dataRate.Text;
                Ui.Click(d, "m_OK");
            });
            DoubleClick(app, link);
            Assert.True(shown);
            Assert.Equal((int)System.Math.Round(signal), current);
            Assert.True(bar.LowestQuantity < bar.HighestQuantity);
            Assert.Equal(2, link.Distance.Value);
            Assert.NotEqual(signals[2], signals[3]);
            Assert.Equal(signals.Skip(2), signals.Take(2));
            Assert.True(link.ChannelBonding);
            Assert.Equal(rate, link.DataRateText);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Jobs 15 and 16: the mistakes the dialogs check for give their messages: a distance that
    /// is not a number, OK with no antenna or no cable chosen, a link without a distance.
    /// </summary>
    [Fact]
    public void DialogsRefuseMistakesWithTheirMessages()
    {
        WirelessDesignerApp app = NewNetwork("RLXIB-IHN");
        try
        {
            NetworkLink link = AddLinkedSite(app);
            Ui.Messages.Clear();
            Ui.MessageAnswer = DialogResult.Cancel;
            EditSite(app, Site(app, "A"), d =>
            {
                Ui.Get<TextBox>(d, "m_distance").Text = "abc";
                Ui.Call(d, "OnDistanceChanged1", d, new KeyPressEventArgs('c'));
                Ui.Click(d, "m_applyDistance1");
                Ui.Next<AntennaSelectorDlg>(s => Later(s, () =>
                {
                    Ui.Get<ListBox>(s, "m_antennas").SelectedIndex = -1;
                    Ui.Click(s, "m_OK");
                }));
                Ui.Click(d, "m_antenna");
                Ui.Next<CableSelectorDlg>(s => Later(s, () =>
                {
                    Ui.Get<ComboBox>(s, "m_lengths").SelectedIndex = -1;
                    Ui.Click(s, "m_OK");
                }));
                Ui.Click(d, "m_conversionCable");
                Ui.Click(d, "m_OK");
            });
            Ui.Next<LinkPropertiesDlg>(d => Later(d, () =>
            {
                Ui.Get<TextBox>(d, "m_distance").Text = "-5";
                Ui.Click(d, "m_OK");
                Ui.Click(d, "m_cancel");
            }));
            DoubleClick(app, link);
            Assert.Equal(new[] { PWDStringTable.Invalid_Dist_Msg, PWDStringTable.AntSelDlg_NoSelMsg,
                PWDStringTable.CabSelDlg_NoSelMsg, PWDStringTable.NewLnkDlg_NegDistMsg },
                Ui.Messages.Select(m => m.Substring(m.IndexOf('|') + 1)));
            Assert.Equal(1, link.Distance.Value);
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 15: the site dialog keeps a splitter's antennas when it opens again; once
    /// the splitter is removed it has one antenna per radio output, so Diversity gives the linked
    /// site two antennas and Single one.
    /// </summary>
    [Fact]
    public void AntennaSlotsFollowTheRadioOutputsOnceTheSplitterIsGone()
    {
        WirelessDesignerApp app = NewNetwork("RLX-IHW");
        try
        {
            AddLinkedSite(app);
            NetworkSite site = Site(app, "A");
            EditSite(app, site, d =>
            {
                Ui.Next<SplitterSelectorDlg>(l =>
                {
                    Ui.Get<ListBox>(l, "m_splitters").SelectedIndex = 0;
                    Ui.Click(l, "m_OK");
                });
                Ui.Click(d, "m_addSplitterButton");
                Ui.Click(d, "m_OK");
            });
            EditSite(app, site, d => Ui.Click(d, "m_OK"));
            Assert.Equal(3, site.Antennas.Count(a => a != null));
            foreach (string mode in new[] { PWDStringTable.SiteMode_Diversity, PWDStringTable.SiteMode_Single })
            {
                EditSite(app, site, d =>
                {
                    if (site.SplitterComponent != null) Ui.Click(d, "m_removeSplitterButton");
                    Ui.Get<ComboBox>(d, "m_antennaModes").SelectedItem = mode;
                    Ui.Click(d, "m_OK");
                });
                Assert.Equal(mode == PWDStringTable.SiteMode_Single ? 1 : 2, site.Antennas.Count);
            }
            Assert.Equal(NetworkSite.SiteMode.SINGLE_ANTENNA, site.Mode);

            // A second antenna at the radio is a direct one; the network's default conversion
            // length stays.
            double conversion = Doc(app).DefaultConversionLength.Value;
            EditSite(app, site, d =>
            {
                Ui.Get<TextBox>(d, "m_distance").Text = "0";
                Ui.Call(d, "OnDistanceChanged1", d, new KeyPressEventArgs('0'));
                Ui.Click(d, "m_applyDistance1");
                Ui.Get<ComboBox>(d, "m_antennaModes").SelectedItem = PWDStringTable.SiteMode_Diversity;
                Ui.Click(d, "m_OK");
            });
            Assert.Equal(2, site.Antennas.Count);
            Assert.NotEqual(0, conversion);
            Assert.Equal(conversion, Doc(app).DefaultConversionLength.Value);
        }
        finally { Ui.Quit(app); }
    }
}
