using System.Collections.Generic;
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
}
