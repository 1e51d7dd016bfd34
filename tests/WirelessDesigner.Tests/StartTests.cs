using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Jobs 4 and 5: the start dialog's New runs the New Site Wizard (network name, radio type,
    /// country, summary); Finish opens the network with its first site of the chosen radio.
    /// </summary>
    [Fact]
    public void StartDialogNewMakesNetworkWithFirstSite()
    {
        WirelessDesignerApp app = new WirelessDesignerApp(new string[0]);
        Ui.Next<StartDialog>(d => ((Button)d.Controls.Find("btNew", true)[0]).PerformClick());
        Ui.Next<NewSiteWizard>(w =>
        {
            Ui.Get<TextBox>(Ui.Get<object>(w, "m_ucNetworkName"), "m_name").Text = "Plant";
            w.ShowNextScreen();
            TreeView tree = Ui.Get<ucAllRadios>(w, "m_ucAllRadios").treeView1;
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "RLX-IHW");
            w.ShowNextScreen();
            ListView countries = Ui.Get<ucCountry>(w, "m_ucCountry").listView1;
            countries.Items.Cast<ListViewItem>().First(i => i.Text == "United States").Selected = true;
            w.ShowNextScreen();
            Ui.Click(w, "m_finishButton");
        });
        Ui.Next<NewSiteDlg>(d =>
        {
            Ui.Get<TextBox>(d, "m_name").Text = "North";
            Ui.Get<TextBox>(d, "m_distance").Text = "10";
            Ui.Click(d, "m_OK");
        });
        app.Show();
        Ui.Pump();
        try
        {
            NetworkDocument doc = Ui.Get<NetworkDocument>(app, "m_doc");
            Assert.Equal("Plant", doc.Name);
            NetworkSite site = Assert.Single(Ui.Get<System.Collections.Generic.List<NetworkItem>>(doc, "m_items").OfType<NetworkSite>());
            Assert.Equal("North", site.Name);
            Assert.Equal("RLX-IHW-A", site.Radio.PartNumber);
        }
        finally { Ui.Quit(app); }
    }
}
