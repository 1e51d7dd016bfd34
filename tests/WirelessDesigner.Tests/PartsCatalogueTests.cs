/*
 * Checks that the shipped parts catalogue loads and matches its schema, and that a record with an
 * unusable field is dropped without losing the others. Each loading test builds an
 * XMLDataCollection from an XML document and the shipped XSD. It loads connectors first and passes
 * that dictionary to each part loader, then calls Close. The asserted counts are the shipped
 * file's contents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using BelveVik.WirelessDesigner;
using Xunit;

/// <summary>
/// Loads the shipped parts catalogue the way WirelessDesignerApp.LoadPartSet does.
/// </summary>
public class PartsCatalogueTests
{
    /// <summary>
    /// The catalogue files are copied next to the program, and from there into this test's output.
    /// </summary>
    private static string Shipped(string name)
    {
        // BaseDirectory is the test output folder, so the catalogue must be copied there at build
        // for these tests to find it.
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
    }

    private static Stream Open(string name)
    {
        // The caller owns the returned stream and must dispose it.
        return File.OpenRead(Shipped(name));
    }

    [Fact]
    public void ShippedCatalogueLoadsEveryRecordKind()
    {
        XMLDataCollection data = new XMLDataCollection(Shipped("PartsCollection.xml"), Shipped("PartsCollection.xsd"));
        Dictionary<int, Connector> connectors = data.LoadConnectors();
        // Every part loader is given the connector dictionary, so connectors are loaded before any
        // of them.
        Subset radios = data.LoadRadios(connectors, WirelessDesignerApp.RADIO_SET);
        int bands = 0;
        foreach (Part radio in radios.GetParts())
        {
            // NumBands is on Radio, so every part in the radio subset must be a Radio or this cast
            // throws.
            bands += ((Radio)radio).NumBands();
        }

        // These numbers are the shipped file's record counts, so any edit to the catalogue needs
        // them updated.
        Assert.Equal(6, connectors.Count);
        Assert.Equal(7, data.LoadAntennas(connectors, WirelessDesignerApp.ANTENNA_SET).NumParts);
        Assert.Equal(21, radios.NumParts);
        Assert.Equal(45, bands);
        Assert.Equal(12, data.LoadCables(connectors, WirelessDesignerApp.CABLE_SET).NumParts);
        Assert.Equal(2, data.LoadLightningProtectors(connectors, WirelessDesignerApp.LIGHTNING_SET).NumParts);
        Assert.Equal(1, data.LoadSplitters(connectors, WirelessDesignerApp.SPLITTER_SET).NumParts);
        Assert.Equal(1, data.LoadMiscAccessories(WirelessDesignerApp.ACCESSORY_SET).NumParts);
        Assert.Equal(21, data.LoadRegionWizard().Count);
        Assert.Equal(25, data.LoadWizardRadioTypes().Count);
        Assert.Equal(11, data.LoadLayouts().Count);
        data.Close();
    }

    [Fact]
    public void ShippedCatalogueMatchesItsSchema()
    {
        List<string> problems = new List<string>();
        XmlReaderSettings settings = new XmlReaderSettings();
        settings.ValidationType = ValidationType.Schema;
        using (Stream xsd = Open("PartsCollection.xsd"))
        {
            // Schemas.Add reads the schema at once, so the stream can be closed when the using
            // block ends.
            settings.Schemas.Add(null, XmlReader.Create(xsd));
        }
        // With a handler attached, validation errors and warnings are passed to it instead of
        // thrown, so every problem is gathered rather than just the first.
        settings.ValidationEventHandler += (sender, e) => problems.Add(e.Message);

        using (XmlReader reader = XmlReader.Create(Shipped("PartsCollection.xml"), settings))
        {
            // Validation happens as the reader advances, so the document is read to its end with
            // nothing else done.
            while (reader.Read())
            {
            }
        }

        Assert.Empty(problems);
    }

    [Fact]
    public void RecordWithBadFieldIsSkipped()
    {
        // Each pair of records has one usable record and one with a field the test expects to be
        // rejected: antenna gain "high", radio utility "x" and cable length "12.5".
        string xml =
            "<PartCollection>" +
            "<Connectors>" +
            "<Connector><Code>10</Code><Name>RP_SMA_jack</Name><Matches>11</Matches></Connector>" +
            "<Connector><Code>11</Code><Name>RP_SMA_plug</Name><Matches>10</Matches></Connector>" +
            "</Connectors>" +
            "<Antennas>" +
            Antenna(1, "2") + Antenna(2, "high") +
            "</Antennas>" +
            "<Bands>" + Band(10, 3) + Band(11, 4) + "</Bands>" +
            "<Radios>" + Radio(3, "10") + Radio(4, "x") + "</Radios>" +
            "<CableLosses><Entry><CableType>LMR_195</CableType><Frequency>2400</Frequency><LossPer100Feet>19</LossPer100Feet></Entry></CableLosses>" +
            "<Cables>" + Cable(5, "2") + Cable(6, "12.5") + "</Cables>" +
            "</PartCollection>";

        // The XML goes in as a UTF-8 stream, through the constructor that takes streams instead of
        // paths.
        using (Stream document = new MemoryStream(Encoding.UTF8.GetBytes(xml)))
        {
            XMLDataCollection data = new XMLDataCollection(document, Open("PartsCollection.xsd"));
            Dictionary<int, Connector> connectors = data.LoadConnectors();
            Subset antennas = data.LoadAntennas(connectors, WirelessDesignerApp.ANTENNA_SET);
            Subset radios = data.LoadRadios(connectors, WirelessDesignerApp.RADIO_SET);
            Subset cables = data.LoadCables(connectors, WirelessDesignerApp.CABLE_SET);

            // Both connectors survive, and from each pair only the record with the usable field is
            // loaded, looked up by its ID as an unsigned value.
            Assert.Equal(2, connectors.Count);
            Assert.Equal(1, antennas.NumParts);
            Assert.NotNull(antennas.GetPart(1u));
            Assert.Equal(1, radios.NumParts);
            Assert.NotNull(radios.GetPart(3u));
            Assert.Equal(1, cables.NumParts);
            Assert.NotNull(cables.GetPart(5u));
            data.Close();
        }
    }

    /// <summary>
    /// Builds one complete antenna record on connector 11; only ID, part number and gain vary.
    /// </summary>
    private static string Antenna(int id, string gain)
    {
        return "<Antenna><ID>" + id + "</ID><PartNumber>A" + id + "</PartNumber><Type>Omni</Type><MinFrequency>2400</MinFrequency>" +
            "<MaxFrequency>2500</MaxFrequency><Gain>" + gain + "</Gain><Connector>11</Connector><Mount>Direct</Mount><Utility>10</Utility>" +
            "<Description>Antenna</Description><ImgName>OmniSmall</ImgName><PigTailLength>0</PigTailLength><PigTailType></PigTailType></Antenna>";
    }

    private static string Band(int id, int radio)
    {
        // Band 10 belongs to radio 3 and band 11 to radio 4, so the skipped radio also has a band
        // that refers to it.
        return "<BandEntry><BandID>" + id + "</BandID><RadioID>" + radio + "</RadioID><FrequencyLow>2412</FrequencyLow><FrequencyHigh>2462</FrequencyHigh>" +
            "<Power>1;50</Power><PTMP_EIRP>36</PTMP_EIRP><PTP_EIRP>36</PTP_EIRP><GoodSignalLevel>-70;-52</GoodSignalLevel>" +
            "<ModerateSignalLevel>-80;-62</ModerateSignalLevel><WeakSignalLevel>-90;-72</WeakSignalLevel><DataRate>6;54</DataRate></BandEntry>";
    }

    private static string Radio(int id, string utility)
    {
        // Builds one radio on connector 10; only ID, part number and utility vary.
        return "<Radio><ID>" + id + "</ID><PartNumber>R" + id + "</PartNumber><RadioFamily>RLX_IH</RadioFamily><RadioType>RLX_IHW</RadioType>" +
            "<Country>United States</Country><DeviceType>Access Point</DeviceType><IconName>RadioSmall</IconName><ImgName>Radio</ImgName>" +
            "<Connectors>10</Connectors><PowerSupply>24 VDC</PowerSupply><Utility>" + utility + "</Utility><Description>Radio</Description></Radio>";
    }

    private static string Cable(int id, string length)
    {
        // Builds one cable with connector 11 at both ends; the length goes in as given.
        return "<Cable><ID>" + id + "</ID><PartNumber>C" + id + "</PartNumber><Type>LMR_195</Type><ImgName>ConvCable</ImgName>" +
            "<Connector1>11</Connector1><Connector2>11</Connector2><Length>" + length + "</Length><Utility>10</Utility><Description>Cable</Description></Cable>";
    }
}
