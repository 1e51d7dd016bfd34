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
        Ui.AnswerNewNetwork("RLX-IHW", "Plant", "North", "10");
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
