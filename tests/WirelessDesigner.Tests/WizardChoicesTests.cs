using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using BelveVik.WirelessDesigner;
using BelveVik.WirelessDesigner.Common;
using Xunit;

/// <summary>
/// The New Site Wizard's choices: made into "Question: Answer" strings, saved, loaded and exported.
/// Load opens a ReportForm, so these need a display.
/// </summary>
public class WizardChoicesTests
{
    static readonly string[] Expected = {
        "Network Name: Plant 7", "Environment: Indoors", "Technology: Frequency Hopping",
        "Connection: Serial", "Radio Type: RLX-IFH9S", "Country: United States",
        "Radio Part Number: RLX-IFH9S" };

    /// <summary>
    /// A document over a part set of one radio, one lightning protector and one antenna.
    /// </summary>
    static NetworkDocument NewDocument()
    {
        Radio radio = new Radio(1);
        radio.PartNumber = "RLX-IFH9S";
        radio.Family = "IFH";
        radio.Type = "RLX_IFH9S";
        radio.Country = "US";
        radio.Utility = 1;
        LightningProtector lp = new LightningProtector(2);
        lp.PartNumber = "LP-1";
        lp.Utility = 1;
        Antenna antenna = new Antenna(3);
        antenna.PartNumber = "A-1";
        antenna.Type = "Omni";
        antenna.Utility = 1;

        PartSet parts = new PartSet("RadioParts");
        foreach (var set in new (string name, Type type, Part part)[] {
            ("Antennas", typeof(Antenna), antenna), ("Radios", typeof(Radio), radio),
            ("Cables", typeof(Cable), null), ("LightningProtectors", typeof(LightningProtector), lp),
            ("MiscAccessories", typeof(Part), null), ("Splitters", typeof(Splitter), null) })
        {
            Subset subset = new Subset(set.name);
            subset.ContentsType = set.type;
            if (set.part != null)
            {
                subset.AddPart(set.part);
            }
            parts.AddSubset(subset);
        }

        NetworkDocument doc = new NetworkDocument(new List<Layout>(), new List<WizardRadioType>(),
            new List<RegionWizard>(), parts, new Dictionary<int, Connector>());
        doc.DefaultRadio = radio;
        doc.DefaultLightningProtector = lp;
        doc.DefaultCabledAntenna = antenna;
        return doc;
    }

    static string Export(NetworkDocument doc, ExportTypes type)
    {
        MemoryStream stream = new MemoryStream();
        doc.ExportChoices(stream, type);
        return Encoding.UTF8.GetString(stream.ToArray());
    }

    static string[] Lines(string text)
    {
        return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
    }

    [Fact]
    public void SummaryChoicesLeaveOutEmptyAnswers()
    {
        WizardParams p = new WizardParams();
        p.RadioType = "RLXIC_SG";
        p.RadioPartNumber = "RLXIC-SG";
        Assert.Equal(new[] { "Network Name: Network1", "Environment: Outdoors", "Radio Type: RLXIC-SG",
            "Radio Part Number: RLXIC-SG" }, ucSummary.GetChoices(p));
    }

    [Fact]
    public void ChoicesSurviveSaveLoadAndExport()
    {
        WizardParams p = new WizardParams();
        p.NetworkName = "Plant 7";
        p.IsOutdoors = false;
        p.Technology = "FrequencyHopping";
        p.Connection = "Serial";
        p.RadioType = "RLX_IFH9S";
        p.Country = "United States";
        p.RadioPartNumber = "RLX-IFH9S";
        Assert.Equal(Expected, ucSummary.GetChoices(p));

        NetworkDocument doc = NewDocument();
        doc.Name = "Plant 7";
        doc.Choices = ucSummary.GetChoices(p);

        MemoryStream saved = new MemoryStream();
        StreamWriter writer = new StreamWriter(saved);
        doc.Save(writer);
        writer.Flush();
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(Encoding.UTF8.GetString(saved.ToArray()).TrimStart('\uFEFF'));
        Assert.Equal(Expected, xml.SelectNodes("/NetworkDocument/NetworkChoices/NetworkChoice")
            .Cast<XmlNode>().Select(n => n.InnerText).ToArray());

        NetworkDocument loaded = NewDocument();
        Assert.True(loaded.Load(new StreamReader(new MemoryStream(saved.ToArray()))));

        foreach (NetworkDocument d in new[] { doc, loaded })
        {
            Assert.Equal(new[] { "Network Choices:,Question,Answer" }.Concat(
                Expected.Select(c => ",\"" + c.Replace(": ", "\",\"") + "\",")), Lines(Export(d, ExportTypes.CSV)));

            string[] txt = Lines(Export(d, ExportTypes.TXT));
            Assert.Equal("Network Choices:\tQuestion: Network Name\tAnswer: Plant 7", txt[0]);
            Assert.Equal("\tQuestion: Radio Part Number\tAnswer: RLX-IFH9S", txt[6]);
            Assert.Equal(7, txt.Length);

            XmlDocument export = new XmlDocument();
            export.LoadXml(Export(d, ExportTypes.XML).TrimStart('\uFEFF'));
            Assert.Equal(Expected, export.SelectNodes("/NetworkChoices/NetworkChoice").Cast<XmlNode>()
                .Select(n => n["Question"].InnerText + ": " + n["Answer"].InnerText).ToArray());
        }
    }
}
