using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using BelveVik.WirelessDesigner.Common;
using Xunit;

public class CableChoiceTests
{
    /// <summary>
    /// A cable picked for a length is the shortest of the type that reaches it (the length cutoff
    /// of BinarySearch.FindCutoff); past the longest there is none.
    /// </summary>
    [Fact]
    public void CableForLengthIsShortestThatReaches()
    {
        WirelessDesignerApp app = Ui.StartApp();
        try
        {
            NetworkDocument doc = new NetworkDocument(Ui.Get<List<Layout>>(app, "m_allLayouts"),
                Ui.Get<List<WizardRadioType>>(app, "m_allWizardRadioTypes"), Ui.Get<List<RegionWizard>>(app, "m_allRegionWizards"),
                Ui.Get<PartSet>(app, "m_partSet"), Ui.Get<Dictionary<int, Connector>>(app, "m_connectors"));
            Connector nPlug = Ui.Get<Dictionary<int, Connector>>(app, "m_connectors")[50];

            Assert.Equal("EX400-NM-010", doc.FindCable(nPlug, nPlug, "LMR_400", new PhysicalValue(10, PhysicalValue.FEET)).PartNumber);
            Assert.Equal("EX400-NM-050", doc.FindCable(nPlug, nPlug, "LMR_400", new PhysicalValue(30, PhysicalValue.FEET)).PartNumber);
            Assert.Equal("EX400-NM-025", doc.FindCable(nPlug, nPlug, "LMR_400", new PhysicalValue(7, PhysicalValue.METERS)).PartNumber);
            Assert.Null(doc.FindCable(nPlug, nPlug, "LMR_400", new PhysicalValue(101, PhysicalValue.FEET)));
        }
        finally { Ui.Quit(app); }
    }

    /// <summary>
    /// Job 15: a site whose antenna is moved to 60 ft in its dialog gets the one extension cable
    /// that reaches, the 100 ft one, as the connection's single-cable request picks it.
    /// </summary>
    [Fact]
    public void SiteBeyondFiftyFeetGetsTheHundredFootCable()
    {
        WirelessDesignerApp app = PropertiesTests.NewNetwork("RLXIB-IHN-W");
        try
        {
            NetworkSite site = Ui.Get<NetworkDocument>(app, "m_doc").GetItems().OfType<NetworkSite>().Single();
            PropertiesTests.EditSite(app, site, d =>
            {
                Ui.Get<TextBox>(d, "m_distance").Text = "60";
                Ui.Call(d, "OnDistanceChanged1", d, new KeyPressEventArgs('0'));
                Ui.Click(d, "m_applyDistance1");
                Ui.Click(d, "m_OK");
            });
            Assert.True(site.Valid);
            Assert.Contains("EX400-NM-100", PropertiesTests.Chain(site));
        }
        finally { Ui.Quit(app); }
    }
}
