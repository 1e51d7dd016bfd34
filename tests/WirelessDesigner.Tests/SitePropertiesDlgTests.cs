/*
 * Drives the site properties dialog through its private controls and handlers, looked up by name,
 * then checks the site model after OK and again after one Undo from the application menu.
 */
using System.Linq;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Xunit;

public class SitePropertiesDlgTests
{
    /// <summary>
    /// Job 15: the properties of a site with a plain radio, opened from the diagram;
    /// OK applies the name, distance, location, power, enclosure and splitter the user changed,
    /// and one Undo takes the name, distance and location back.
    /// </summary>
    [Fact]
    public void OkAppliesTheChangesAndUndoTakesThemBack()
    {
        WirelessDesignerApp app = PropertiesTests.NewNetwork("RLX-IHW");
        // The finally block quits the application even when an assertion fails.
        try
        {
            NetworkSite site = Ui.Get<NetworkDocument>(app, "m_doc").GetItems().OfType<NetworkSite>().Single();
            // The power is read before editing so the later check can prove that choosing index 0
            // changed it.
            int power = site.Hardware.CurrentTransmissionLevel;
            PropertiesTests.EditSite(app, site, d =>
            {
                Ui.Get<TextBox>(d, "m_name").Text = "Renamed";
                Ui.Get<TextBox>(d, "m_distance").Text = "25";
                // Setting Text raises no key press, so the distance handler is called directly
                // before the apply button is clicked.
                Ui.Call(d, "OnDistanceChanged1", d, new KeyPressEventArgs('5'));
                Ui.Click(d, "m_applyDistance1");
                Ui.Get<ComboBox>(d, "m_radioPower").SelectedIndex = 0;
                Ui.Get<CheckBox>(d, "m_useEnclosure").Checked = true;
                // The location dialog handler is registered before the click that opens the
                // dialog.
                Ui.Next<LocationDlg>(l =>
                {
                    l.Latitude = 60.5;
                    l.Longitude = 10.25;
                    Ui.Click(l, "m_OK");
                });
                Ui.Click(d, "m_location");
                Ui.Next<SplitterSelectorDlg>(l =>
                {
                    Ui.Get<ListBox>(l, "m_splitters").SelectedIndex = 0;
                    Ui.Click(l, "m_OK");
                });
                Ui.Click(d, "m_addSplitterButton");
                Ui.Click(d, "m_OK");
            });
            Assert.Equal("Renamed", site.Name);
            Assert.Equal(25, site.AntennaHeightQuantities[0]);
            Assert.NotEqual(power, site.Hardware.CurrentTransmissionLevel);
            Assert.True(site.UseEnclosure);
            Assert.Equal(60.5, site.SitePosition.latitude, 3);
            Assert.Equal("SP3-NF-2458", site.SplitterComponent.Details.PartNumber);

            Ui.Click(app, "m_undoItem");
            // After Undo, the site should be back at the name and distance it had when created.
            Assert.Equal("A", site.Name);
            Assert.Equal(10, site.AntennaHeightQuantities[0]);
            Assert.False(site.HasGlobalPosition);
        }
        finally { Ui.Quit(app); }
    }
}
