using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using BelveVik.WirelessDesigner.Common;
using Xunit;

public class SitePropertiesDlgTests
{
    /// <summary>
    /// A plain radio with a conversion cable, lightning protector, extension cable and antenna.
    /// </summary>
    private const string Catalogue = @"<PartCollection>
<Connectors>
 <Connector><Code>1</Code><Name>N_jack</Name><Matches>2</Matches></Connector>
 <Connector><Code>2</Code><Name>N_plug</Name><Matches>1</Matches></Connector>
 <Connector><Code>3</Code><Name>RP_SMA_jack</Name><Matches>4</Matches></Connector>
 <Connector><Code>4</Code><Name>RP_SMA_plug</Name><Matches>3</Matches></Connector>
</Connectors>
<Antenna><ID>10</ID><PartNumber>ANT-OMNI</PartNumber><Type>Omni</Type><MinFrequency>2400</MinFrequency><MaxFrequency>2500</MaxFrequency><Gain>8</Gain><Connector>1</Connector><Mount>Mast</Mount><Utility>3</Utility><Description>Omni</Description><ImgName>Omni</ImgName><PigTailLength>0</PigTailLength><PigTailType></PigTailType></Antenna>
<Bands>
 <BandEntry><BandID>1</BandID><RadioID>100</RadioID><FrequencyLow>2400</FrequencyLow><FrequencyHigh>2483</FrequencyHigh><Power>10;50;100</Power><PTMP_EIRP>36</PTMP_EIRP><PTP_EIRP>36</PTP_EIRP><GoodSignalLevel>-70</GoodSignalLevel><ModerateSignalLevel>-80</ModerateSignalLevel><WeakSignalLevel>-90</WeakSignalLevel><DataRate>11</DataRate></BandEntry>
</Bands>
<Radio><ID>100</ID><PartNumber>RLX2-IHX</PartNumber><RadioFamily>RLX2-IH</RadioFamily><RadioType>RLX2_IH</RadioType><Country>US</Country><DeviceType>AP</DeviceType><IconName>IH</IconName><ImgName>IH</ImgName><Connectors>3;3</Connectors><PowerSupply>24V</PowerSupply><Utility>3</Utility><Description>Radio</Description></Radio>
<Entry><CableType>CONV</CableType><Frequency>2400</Frequency><LossPer100Feet>20</LossPer100Feet></Entry>
<Entry><CableType>LMR_400</CableType><Frequency>2400</Frequency><LossPer100Feet>6.8</LossPer100Feet></Entry>
<Cable><ID>200</ID><PartNumber>CONV-6</PartNumber><Type>CONV</Type><ImgName>c</ImgName><Connector1>4</Connector1><Connector2>2</Connector2><Length>6</Length><Utility>3</Utility><Description>Conversion</Description></Cable>
<Cable><ID>210</ID><PartNumber>LMR-25</PartNumber><Type>LMR_400</Type><ImgName>c</ImgName><Connector1>2</Connector1><Connector2>2</Connector2><Length>25</Length><Utility>3</Utility><Description>Extension</Description></Cable>
<LightningProtector><ID>300</ID><PartNumber>LP-N</PartNumber><MinFrequency>0</MinFrequency><MaxFrequency>6000</MaxFrequency><Connector1>1</Connector1><Connector2>1</Connector2><Loss>-0.5</Loss><Utility>3</Utility><Description>LP</Description><ImgName>lp</ImgName></LightningProtector>
<RegionWizard><PartNumber>RLX2-IHX</PartNumber><RadioType>RLX2_IH</RadioType><Region>NA</Region><Country>US</Country><Approved>Y</Approved><CabledAntenna>ANT-OMNI</CabledAntenna><DirectAntenna>ANT-OMNI</DirectAntenna><IndoorCabledAntenna></IndoorCabledAntenna><IndoorDirectAntenna></IndoorDirectAntenna><LightningProtector>LP-N</LightningProtector><ConvCabledLength>3</ConvCabledLength></RegionWizard>
<MiscAccessories></MiscAccessories>
</PartCollection>";

    [Fact]
    public void OkAppliesTheNewNameAndUndoTakesItBack()
    {
        XMLDataCollection data = new XMLDataCollection(new MemoryStream(Encoding.UTF8.GetBytes(Catalogue)),
            new MemoryStream(Encoding.UTF8.GetBytes("<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'/>")));
        Dictionary<int, Connector> connectors = data.LoadConnectors();
        PartSet parts = new PartSet("RadioParts");
        parts.AddSubset(data.LoadAntennas(connectors, WirelessDesignerApp.ANTENNA_SET));
        parts.AddSubset(data.LoadRadios(connectors, WirelessDesignerApp.RADIO_SET));
        parts.AddSubset(data.LoadCables(connectors, WirelessDesignerApp.CABLE_SET));
        parts.AddSubset(data.LoadLightningProtectors(connectors, WirelessDesignerApp.LIGHTNING_SET));
        parts.AddSubset(data.LoadMiscAccessories(WirelessDesignerApp.ACCESSORY_SET));
        parts.AddSubset(data.LoadSplitters(connectors, WirelessDesignerApp.SPLITTER_SET));
        NetworkDocument doc = new NetworkDocument(new List<Layout>(), new List<WizardRadioType>(), data.LoadRegionWizard(), parts, connectors);
        doc.OutdoorApplication = true;
        doc.LightningProtection = true;
        doc.UpdateDefaultParts("RLX2-IHX");

        NetworkSite site = new NetworkSite();
        site.Name = "Site1";
        site.PhysicalUnit = PhysicalValue.FEET;
        site.AntennaHeightQuantities = new double[] { 20 };
        Assert.True(doc.CreateDefaultConnections(site, 20));
        doc.PerformAction(new NewItemAction(site, doc));

        // The dialog is modal, so it is driven from a timer tick inside its message loop: the
        // name is typed into its name box and its OK button is clicked.
        Exception error = null;
        Timer timer = new Timer();
        timer.Interval = 300;
        timer.Tick += delegate
        {
            timer.Stop();
            foreach (Form form in Application.OpenForms)
            {
                if (form is SitePropertiesDlg)
                {
                    try
                    {
                        form.Controls.Find("m_name", true)[0].Text = "Renamed";
                        ((Button)form.Controls.Find("m_OK", true)[0]).PerformClick();
                    }
                    catch (Exception e)
                    {
                        error = e;
                        form.Close();
                    }
                    break;
                }
            }
        };
        timer.Start();

        Rectangle refresh;
        bool changed = site.DisplayDetails(doc, out refresh);
        if (error != null)
            throw error;
        Assert.True(changed);
        Assert.Equal("Renamed", site.Name);

        // OK records the rename and the other site settings as undoable actions.
        while (site.Name != "Site1" && doc.UndoAction())
        {
        }
        Assert.Equal("Site1", site.Name);
        Assert.Contains(site, doc.GetItems());
    }
}
