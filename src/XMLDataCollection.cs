/*
 * Builds radio part objects from an XML parts catalogue that is checked against an XML schema as
 * it is read. Load parses the whole catalogue once into m_xmlDoc, and each Load* method then walks
 * that in-memory tree; if loading failed or Close has run, they return null. LoadConnectors has to
 * run first, because the dictionary it returns, keyed by connector code, is how the antenna,
 * radio, cable, lightning protector and splitter loaders resolve connector references. Each record
 * is parsed inside its own try block, so a malformed record is logged through
 * WirelessDesignerApp.WriteEvent and skipped while the rest still load.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Globalization;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Keeps one parsed catalogue document and the two streams it came from. A record whose
    /// required child element is missing fails because node["X"] yields null and reading InnerText
    /// throws; that exception is caught by the record's try block.
    /// </summary>
    class XMLDataCollection : RadioPartCollection
    {

        /// <summary>
        /// Kept only so Close can close it; Load leaves it open after reading the schema.
        /// </summary>
        private Stream m_schemaStream = null;
        /// <summary>
        /// Created with CloseInput set, so closing it in Close also closes the catalogue stream
        /// passed to Load.
        /// </summary>
        private XmlReader m_xmlReader = null;
        /// <summary>
        /// The parsed catalogue. Null before Load, after a failed Load and after Close, and every
        /// Load* method checks it first.
        /// </summary>
        private XmlDocument m_xmlDoc = null;
        /// <summary>
        /// The fixed culture for most numeric parsing, so catalogue values are read with the same
        /// separators whatever the user's locale is.
        /// </summary>
        private static CultureInfo XMLBaseCulture;

        #region Construction
        static XMLDataCollection()
        {
            // GetCultureInfo returns a cached, read-only culture, so one shared instance serves
            // every parse.
            XMLBaseCulture = CultureInfo.GetCultureInfo("en-US");
        }

        public XMLDataCollection() { }

        /// <summary>
        /// Each FileStream constructor throws if its file does not exist, so that failure reaches
        /// the caller before Load runs; the opened streams are then owned by this object and
        /// released by Close.
        /// </summary>
        public XMLDataCollection(string xmlFile, string schemaFile)
            : this(new FileStream(xmlFile, FileMode.Open), new FileStream(schemaFile, FileMode.Open))
        { }

        /// <summary>
        /// Load catches its own exceptions, so construction succeeds even when the catalogue is
        /// unreadable; callers find out only when the Load* methods return null.
        /// </summary>
        public XMLDataCollection(Stream xmlStream, Stream schemaStream)
        {
            this.Load(xmlStream, schemaStream);
        }

        #endregion

        #region Public Interface

        /// <summary>
        /// Reads the schema first, then validates the catalogue while XmlDocument.Load consumes it.
        /// Because a ValidationEventHandler is attached, schema validation errors are passed to
        /// ValidationCallBack and logged instead of thrown. Only exceptions such as malformed XML
        /// or a DTD end the load, and those lead to Close.
        /// </summary>
        public void Load(Stream xmlStream, Stream schemaStream)
        {
            // Stored before the try so that Close can release it even if reading the schema
            // throws.
            m_schemaStream = schemaStream;

            try
            {
                XmlSchemaSet schemaSet = new XmlSchemaSet();

                // Problems found while reading the schema itself go to the same logging callback.
                schemaSet.Add(XmlSchema.Read(schemaStream, new ValidationEventHandler(ValidationCallBack)));

                XmlReaderSettings settings = new XmlReaderSettings();
                // A catalogue with a DTD makes the reader throw an XmlException; the catch block
                // below handles it.
                settings.ProhibitDtd = true;
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = schemaSet;
                // Closing the reader closes the catalogue file too.
                settings.CloseInput = true;
                settings.ValidationEventHandler += new ValidationEventHandler(ValidationCallBack);

                // The reader is kept in a field rather than disposed here, because disposing it is
                // what closes the catalogue stream.
                m_xmlReader = XmlReader.Create(xmlStream, settings);
                m_xmlDoc = new XmlDocument();
                m_xmlDoc.Load(m_xmlReader);
            }
            catch (Exception)
            {
                // Leaves m_xmlDoc null, which every Load* method treats as "no data".
                this.Close();
            }
        }

        /// <summary>
        /// Each resource is nulled after it is closed, so a second call does nothing. Afterwards
        /// Load must be called again before any Load* method returns data.
        /// </summary>
        public void Close()
        {
            if (m_schemaStream != null)
            {
                m_schemaStream.Close();
                m_schemaStream = null;
            }

            if (m_xmlReader != null)
            {
                m_xmlReader.Close();
                m_xmlReader = null;
            }

            m_xmlDoc = null;
        }

        public void PrepareForLoad() { }

        /// <summary>
        /// Works in two passes, so a connector can list a match that is defined later in the file.
        /// The first pass creates every connector and keeps its raw match codes. The second pass
        /// turns those codes into connector objects and drops codes that name no loaded connector.
        /// For example, a connector whose Matches text is "2;7", with no connector 7 in the file,
        /// ends up matching only connector 2.
        /// </summary>
        public Dictionary<int, Connector> LoadConnectors()
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            Dictionary<int, Connector> connectors = new Dictionary<int, Connector>();
            List<TempConnectorBuilder> builder = new List<TempConnectorBuilder>();
            // Selects Connector elements that are direct children of a Connectors element at any
            // depth.
            foreach (XmlNode node in m_xmlDoc.SelectNodes("descendant::Connectors/Connector"))
            {
                try
                {
                    TempConnectorBuilder b = new TempConnectorBuilder();
                    b.connector = new Connector();

                    b.connector.Code = int.Parse(node["Code"].InnerText, XMLBaseCulture.NumberFormat);
                    b.connector.Name = node["Name"].InnerText;

                    // Split(';') never returns an empty array, so an empty Matches text gives one
                    // empty entry that int.Parse rejects. The whole connector is then logged and
                    // skipped.
                    string[] matches = node["Matches"].InnerText.Split(';');
                    b.matchCodes = new int[matches.Length];
                    for (int i = 0; i < matches.Length; ++i)
                    {
                        b.matchCodes[i] = int.Parse(matches[i], XMLBaseCulture.NumberFormat);
                    }

                    builder.Add(b);
                    // A second connector with a code already in the dictionary makes Add throw;
                    // that record is logged, and the dictionary keeps the first connector with
                    // that code.
                    connectors.Add(b.connector.Code, b.connector);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid connector record. Details: {0}", e.ToString());
                }
            }

            // Second pass. By now every valid connector is in the dictionary, so forward
            // references resolve.
            foreach (TempConnectorBuilder b in builder)
            {
                List<Connector> matches = new List<Connector>();
                for (int i = 0; i < b.matchCodes.Length; ++i)
                {
                    Connector matchingConnector;
                    if (connectors.TryGetValue(b.matchCodes[i], out matchingConnector))
                    {
                        matches.Add(matchingConnector);
                    }
                }

                b.connector.Matches = matches.ToArray();
            }

            return connectors;
        }

        /// <summary>
        /// Reads Antenna elements at any depth. An antenna is added only when its Connector code is
        /// in the given dictionary; an unknown code drops it without a log entry.
        /// </summary>
        public Subset LoadAntennas(Dictionary<int, Connector> connectors, string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            Subset partSubset = new Subset(name);
            partSubset.ContentsType = typeof(Antenna);

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Antenna"))
            {
                try
                {
                    Antenna antenna = new Antenna(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat));

                    antenna.PartNumber = node["PartNumber"].InnerText;
                    antenna.Type = node["Type"].InnerText;

                    // FrequencyRange receives the high value first and the low value second, the
                    // same order used by the band, lightning protector and splitter loaders.
                    double frequencyHigh = Convert.ToDouble(node["MaxFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    double frequencyLow = Convert.ToDouble(node["MinFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    antenna.RequiredFrequency = new FrequencyRange(frequencyHigh, frequencyLow);
                    antenna.SetGain(Convert.ToDouble(node["Gain"].InnerText, XMLBaseCulture.NumberFormat));
                    Connector outputConnector;
                    if (connectors.TryGetValue(int.Parse(node["Connector"].InnerText, XMLBaseCulture.NumberFormat), out outputConnector))
                    {
                        antenna.Input = outputConnector;
                        antenna.Mounting = node["Mount"].InnerText;
                        antenna.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                        antenna.Description = node["Description"].InnerText;
                        // The picture is looked up among the embedded resources by the Type text,
                        // not by ImgName. ResourceManager.GetObject returns null when no resource
                        // has that name, and the check below then uses the generic antenna image.
                        antenna.Picture = Properties.Resources.ResourceManager.GetObject(node["Type"].InnerText) as Image;
                        antenna.ImageName = node["ImgName"].InnerText;
                        antenna.PigTailLength = int.Parse(node["PigTailLength"].InnerText, XMLBaseCulture.NumberFormat);
                        antenna.PigTailType = node["PigTailType"].InnerText;
                        if (antenna.Picture == null)
                            antenna.Picture = Properties.Resources.Antenna;

                        partSubset.AddPart(antenna);
                    }
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid antenna record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }

        /// <summary>
        /// Runs in two phases. First it groups every band entry by its RadioID, with each group
        /// kept sorted by band ID. Then it builds the radios and gives each one its group. A radio
        /// with no group is logged and skipped, and a band whose RadioID matches no radio is never
        /// used.
        /// </summary>
        public Subset LoadRadios(Dictionary<int, Connector> connectors, string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            //
            // create bands list
            //

            Dictionary<uint, List<Band>> banddictionary = new Dictionary<uint, List<Band>>();
            // Only the first Bands element in document order is read, and only its direct
            // BandEntry children become bands.
            XmlNode bandsNode = m_xmlDoc.SelectSingleNode("descendant::Bands");
            XmlNodeList bandNodeList = bandsNode.SelectNodes("child::BandEntry"); // only direct children
            foreach (XmlNode node in bandNodeList)
            {
                try
                {
                    Band band = new Band();
                    band.ID = uint.Parse(node["BandID"].InnerText, XMLBaseCulture.NumberFormat);
                    band.radioID = uint.Parse(node["RadioID"].InnerText, XMLBaseCulture.NumberFormat);
                    double frequencyHigh = double.Parse(node["FrequencyHigh"].InnerText, XMLBaseCulture.NumberFormat);
                    double frequencyLow = double.Parse(node["FrequencyLow"].InnerText, XMLBaseCulture.NumberFormat);
                    band.frequencyRange = new FrequencyRange(frequencyHigh, frequencyLow);

                    // Entries are kept in their written order, so a Power text of "100;200" gives
                    // two levels, each converted by Measurements.ConvertMWToDBM.
                    string[] powerEntries = node["Power"].InnerText.Split(';');
                    double[] powerLevels = new double[powerEntries.Length];
                    for (int i = 0; i < powerEntries.Length; ++i)
                    {
                        // important note: stored in MW, converted, stored in DBM
                        powerLevels[i] = Measurements.ConvertMWToDBM(double.Parse(powerEntries[i], XMLBaseCulture.NumberFormat));
                    }
                    band.powerLevels = powerLevels;

                    band.ptmpEIRP = double.Parse(node["PTMP_EIRP"].InnerText, XMLBaseCulture.NumberFormat);
                    band.ptpEIRP = double.Parse(node["PTP_EIRP"].InnerText, XMLBaseCulture.NumberFormat);

                    // The good, moderate and weak lists are parsed the same way, one value per
                    // semicolon-separated entry; their lengths are not compared with each other or
                    // with the power list.
                    string[] signalEntries = node["GoodSignalLevel"].InnerText.Split(';');
                    double[] goodSignal = new double[signalEntries.Length];
                    for (int i = 0; i < signalEntries.Length; ++i)
                    {
                        goodSignal[i] = double.Parse(signalEntries[i], XMLBaseCulture.NumberFormat);
                    }

                    signalEntries = node["ModerateSignalLevel"].InnerText.Split(';');
                    double[] moderateSignal = new double[signalEntries.Length];
                    for (int i = 0; i < signalEntries.Length; ++i)
                    {
                        moderateSignal[i] = double.Parse(signalEntries[i], XMLBaseCulture.NumberFormat);
                    }

                    signalEntries = node["WeakSignalLevel"].InnerText.Split(';');
                    double[] weakSignal = new double[signalEntries.Length];
                    for (int i = 0; i < signalEntries.Length; ++i)
                    {
                        weakSignal[i] = double.Parse(signalEntries[i], XMLBaseCulture.NumberFormat);
                    }

                    band.signalLevels = new SignalLevels(goodSignal, moderateSignal, weakSignal, 0);

                    string[] dataRateEntries = node["DataRate"].InnerText.Split(';');
                    // When the first entry contains "n/a", the band keeps no dataRates, and the
                    // text is never passed to double.Parse, so the band still loads.
                    if ((dataRateEntries.Length > 0) &&
                        (dataRateEntries[0].Contains("n/a") == false)) //EN-2516
                    {
                        double[] dataRates = new double[dataRateEntries.Length];
                        for (int i = 0; i < dataRateEntries.Length; ++i)
                        {
                            dataRates[i] = double.Parse(dataRateEntries[i], XMLBaseCulture.NumberFormat);
                        }
                        
                        band.dataRates = dataRates;
                    }

                    // Inserts the band into its radio's list at the position that keeps band IDs
                    // ascending. For example, with IDs [2, 5, 9] and a new ID of 6, the loop
                    // counts 2 and 5, stops at 9, and inserts at index 2, giving [2, 5, 6, 9]. A
                    // band whose ID equals an existing one goes in before it.
                    List<Band> bandForKey;
                    if (banddictionary.TryGetValue(band.radioID, out bandForKey))
                    {
                        IEnumerator<Band> itor = bandForKey.GetEnumerator();
                        int retValue = 0;
                        while (itor.MoveNext() && itor.Current.ID < band.ID)
                        {
                            retValue++;
                        }
                        bandForKey.Insert(retValue, band);
                    }
                    else
                    {
                        bandForKey = new List<Band>();
                        bandForKey.Add(band);
                        banddictionary.Add(band.radioID, bandForKey);
                    }
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid band entry. Details: {0}", e.ToString());
                }
            }

            //
            // create radios
            //

            Subset partSubset = new Subset(name);
            partSubset.ContentsType = typeof(Radio);

            // Reads Radio elements at any depth in the document.
            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Radio"))
            {
                try
                {
                    Radio radio = new Radio(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat));

                    radio.PartNumber = node["PartNumber"].InnerText;
                    radio.Family = node["RadioFamily"].InnerText;
                    radio.Type = node["RadioType"].InnerText;
                    radio.Country = node["Country"].InnerText;
                    radio.DeviceType = node["DeviceType"].InnerText;
                    radio.Icon = node["IconName"].InnerText;
                    radio.Image = node["ImgName"].InnerText;
                    // DefaultLP is the only optional text child of a radio here; when it is
                    // absent, the value becomes an empty string instead of failing the record.
                    if (node["DefaultLP"] != null)
                        radio.DefaultLP = node["DefaultLP"].InnerText;
                    else
                        radio.DefaultLP = "";

                    string[] connectorEntries = node["Connectors"].InnerText.Split(';');
                    Connector[] connectorsForRadio = new Connector[connectorEntries.Length];
                    for (int i = 0; i < connectorEntries.Length; ++i)
                    {
                        // TryGetValue writes straight into the array slot. Unlike the antenna
                        // loader, an unknown connector code throws, so the radio is logged and
                        // skipped rather than dropped silently.
                        if (connectors.TryGetValue(int.Parse(connectorEntries[i], XMLBaseCulture.NumberFormat), out connectorsForRadio[i]) == false)
                        {
                            throw new XmlException(string.Format("Invalid connector listed for radio with ID: {0}", radio.ID));
                        }
                    }

                    radio.Outputs = connectorsForRadio;

                    // AuxConnectors is optional and must be a direct child; when it is absent,
                    // AuxiliaryOutputs is not assigned at all.
                    XmlNode auxConnNode = node.SelectSingleNode("child::AuxConnectors");
                    if (auxConnNode != null)
                    {
                        connectorEntries = auxConnNode.InnerText.Split(';');
                        connectorsForRadio = new Connector[connectorEntries.Length];
                        for (int i = 0; i < connectorEntries.Length; ++i)
                        {
                            if (connectors.TryGetValue(int.Parse(connectorEntries[i], XMLBaseCulture.NumberFormat), out connectorsForRadio[i]) == false)
                            {
                                throw new XmlException(string.Format("Invalid connector listed for radio with ID: {0}", radio.ID));
                            }
                        }

                        radio.AuxiliaryOutputs = connectorsForRadio;
                    }

                    radio.PowerSupply = node["PowerSupply"].InnerText;
                    radio.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                    radio.Description = node["Description"].InnerText;

                    List<Band> bandsForRadio;
                    // The bands handed over are already in ascending ID order from the insertion
                    // step above.
                    if(banddictionary.TryGetValue(radio.ID, out bandsForRadio))
                        radio.SetBands(bandsForRadio.ToArray());
                    else
                        throw new XmlException(string.Format("No bands specified for radio with ID: {0}!", radio.ID));
                    

                    partSubset.AddPart(radio);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid radio record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }

        /// <summary>
        /// First builds a table of loss entries keyed by CableType, with the entries in document
        /// order, and then builds the cables. A cable is added only when both connector codes
        /// resolve and its Type has at least one loss entry; otherwise it is dropped without a log
        /// entry.
        /// </summary>
        public Subset LoadCables(Dictionary<int, Connector> connectors, string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            Subset partSubset = new Subset(name);
            partSubset.ContentsType = typeof(Cable);
            // Reused as the out target both while building the table and when looking up each
            // cable's losses.
            List<LossByFrequency> cableLoss = null;
            Dictionary<string, List<LossByFrequency>> lossTable = new Dictionary<string, List<LossByFrequency>>();
            // Entry elements are matched at any depth; each needs CableType, Frequency and
            // LossPer100Feet children.
            foreach (XmlNode entry in m_xmlDoc.GetElementsByTagName("Entry"))
            {
                try
                {
                    LossByFrequency loss = new LossByFrequency();
                    String s = entry["CableType"].InnerText;
                    loss.frequency = Convert.ToDouble(entry["Frequency"].InnerText, XMLBaseCulture.NumberFormat);
                    loss.lossPer100Feet = Convert.ToDouble(entry["LossPer100Feet"].InnerText, XMLBaseCulture.NumberFormat);

                    if (lossTable.TryGetValue(s, out cableLoss))
                    {
                        cableLoss.Add(loss);
                    }
                    else
                    {
                        cableLoss = new List<LossByFrequency>();
                        cableLoss.Add(loss);
                        lossTable.Add(s, cableLoss);
                    }
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid cable loss entry. Details: {0}", e.ToString());
                }
            }

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Cable"))
            {
                try
                {
                    Cable cable = new Cable(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat));
                    cable.PartNumber = node["PartNumber"].InnerText;
                    cable.Type = node["Type"].InnerText;
                    cable.ImageName = node["ImgName"].InnerText;

                    Connector connector1;
                    Connector connector2;
                    int id1 = int.Parse(node["Connector1"].InnerText, XMLBaseCulture.NumberFormat);
                    int id2 = int.Parse(node["Connector2"].InnerText, XMLBaseCulture.NumberFormat);
                    // Passing the lower code first means SetConnectors always gets the connectors
                    // in code order. For example, Connector1 = 7 and Connector2 = 3 gives
                    // SetConnectors(connector 3, connector 7).
                    if (connectors.TryGetValue(Math.Min(id1, id2), out connector1) &&
                        connectors.TryGetValue(Math.Max(id1, id2), out connector2))
                    {
                        cable.SetConnectors(connector1, connector2);
                        // Convert.ToInt32 with a format provider parses an integer string, so a
                        // Length such as "12.5" throws and the cable is logged and skipped.
                        cable.Length = Convert.ToInt32(node["Length"].InnerText, XMLBaseCulture.NumberFormat);
                        cable.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                        cable.Description = node["Description"].InnerText;

                        // Matched exactly against the CableType keys of the table, so Type text
                        // must equal the CableType text in the loss entries.
                        if (lossTable.TryGetValue(cable.Type, out cableLoss))
                        {
                            cable.SetCableLoss(cableLoss);
                            partSubset.AddPart(cable);
                        }
                    }
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid cable record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }

        /// <summary>
        /// Connector1 becomes the single input and Connector2 the single output, in that order and
        /// without the reordering the cable loader does. If either code is unknown, the record is
        /// skipped without a log entry.
        /// </summary>
        public Subset LoadLightningProtectors(Dictionary<int, Connector> connectors, string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            Subset partSubset = new Subset(name);
            partSubset.ContentsType = typeof(LightningProtector);

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("LightningProtector"))
            {
                try
                {
                    LightningProtector lp = new LightningProtector(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat));
                    lp.PartNumber = node["PartNumber"].InnerText;
                    double frequencyHigh = Convert.ToDouble(node["MaxFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    double frequencyLow = Convert.ToDouble(node["MinFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    lp.RequiredFrequency = new FrequencyRange(frequencyHigh, frequencyLow);

                    Connector inputConnector;
                    Connector outputConnector;
                    if (connectors.TryGetValue(int.Parse(node["Connector1"].InnerText, XMLBaseCulture.NumberFormat), out inputConnector)
                        && connectors.TryGetValue(int.Parse(node["Connector2"].InnerText, XMLBaseCulture.NumberFormat), out outputConnector))
                    {
                        lp.Input = inputConnector;
                        lp.Outputs = new Connector[] { outputConnector };
                        lp.SetLoss(Convert.ToDouble(node["Loss"].InnerText, XMLBaseCulture.NumberFormat));
                        lp.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                        lp.Description = node["Description"].InnerText;
                        lp.ImageName = node["ImgName"].InnerText;
                        partSubset.AddPart(lp);
                    }
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid lightning protector record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }

        /// <summary>
        /// Reads Splitter elements at any depth. Connectors here holds one code, so a semicolon
        /// list fails int.Parse and the record is logged and skipped.
        /// </summary>
        public Subset LoadSplitters(Dictionary<int, Connector> connectors, string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }
            Subset partSubset = new Subset(name);
            partSubset.ContentsType = typeof(Splitter);

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Splitter"))
            {
                try
                {
                    double frequencyHigh = Convert.ToDouble(node["MaxFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    double frequencyLow = Convert.ToDouble(node["MinFrequency"].InnerText, XMLBaseCulture.NumberFormat);
                    // Built before the splitter because the Splitter constructor takes the range.
                    FrequencyRange freqRange = new FrequencyRange(frequencyHigh, frequencyLow);

                    Splitter splitter = new Splitter(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat), freqRange);
                    splitter.PartNumber = node["PartNumber"].InnerText;

                    Connector connector;
                    connectors.TryGetValue(int.Parse(node["Connectors"].InnerText, XMLBaseCulture.NumberFormat), out connector);
                    splitter.Input = connector;
                    // One connector object serves as the input and as each of the three outputs.
                    splitter.Outputs = new Connector[] { connector, connector, connector };
                    splitter.SetLoss(Convert.ToDouble(node["Loss"].InnerText, XMLBaseCulture.NumberFormat));
                    splitter.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                    splitter.Description = node["Description"].InnerText;
                    splitter.ImageName = node["ImgName"].InnerText;
                    partSubset.AddPart(splitter);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Parts file contains an invalid Splitter record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }

        /// <summary>
        /// Copies each RegionWizard element's text children into a RegionWizard entry, in document
        /// order. Only a missing child or a non-integer ConvCabledLength makes a record fail.
        /// </summary>
        public List<RegionWizard> LoadRegionWizard()
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            List<RegionWizard> regionWizardEntries = new List<RegionWizard>();

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("RegionWizard"))
            {
                try
                {
                    RegionWizard regionWizard = new RegionWizard();

                    regionWizard.PartNumber = node["PartNumber"].InnerText;
                    regionWizard.RadioType = node["RadioType"].InnerText;
                    regionWizard.Region = node["Region"].InnerText;
                    regionWizard.Country = node["Country"].InnerText;
                    regionWizard.Approved = node["Approved"].InnerText;
                    regionWizard.CabledAntenna = node["CabledAntenna"].InnerText;
                    regionWizard.DirectAntenna = node["DirectAntenna"].InnerText;
                    regionWizard.IndoorCabledAntenna = node["IndoorCabledAntenna"].InnerText;
                    regionWizard.IndoorDirectAntenna = node["IndoorDirectAntenna"].InnerText;
                    regionWizard.LightningProtector = node["LightningProtector"].InnerText;
                    // Uses the int.Parse overload with no format provider, unlike the part
                    // loaders.
                    regionWizard.ConvCableLength = int.Parse(node["ConvCabledLength"].InnerText);

                    regionWizardEntries.Add(regionWizard);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("RadioPartTable contains an invalid Region Wizard record. Details: {0}", e.ToString());
                }
            }

            return regionWizardEntries;
        }

        /// <summary>
        /// Every field is copied as text, so a record fails only when one of the eight children is
        /// missing.
        /// </summary>
        public List<WizardRadioType> LoadWizardRadioTypes()
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            List<WizardRadioType> wizardRadioTypeEntries = new List<WizardRadioType>();

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("WizardRadioType"))
            {
                try
                {
                    WizardRadioType wizardRadioType = new WizardRadioType();

                    wizardRadioType.Category = node["Category"].InnerText;
                    wizardRadioType.RadioType = node["RadioType"].InnerText;
                    wizardRadioType.Title = node["Title"].InnerText;
                    wizardRadioType.Features = node["Features"].InnerText;
                    wizardRadioType.Band = node["Band"].InnerText;
                    wizardRadioType.Power = node["Power"].InnerText;
                    wizardRadioType.Temperature = node["Temperature"].InnerText;
                    wizardRadioType.Environment = node["Environment"].InnerText;

                    wizardRadioTypeEntries.Add(wizardRadioType);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("RadioPartTable contains an invalid WizardRadioType record. Details: {0}", e.ToString());
                }
            }

            return wizardRadioTypeEntries;
        }

        /// <summary>
        /// Parsed with the int.Parse and bool.Parse overloads that take no format provider.
        /// bool.Parse accepts "true" or "false" in any letter case, but not "1" or "0".
        /// </summary>
        public List<Layout> LoadLayouts()
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            List<Layout> layoutEntries = new List<Layout>();

            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Layout"))
            {
                try
                {
                    Layout layout = new Layout();

                    layout.ID = int.Parse(node["ID"].InnerText);
                    layout.ImgName = node["ImgName"].InnerText;
                    layout.RadioName = node["Radio"].InnerText;
                    layout.RadioFamily = node["RadioFamily"].InnerText;
                    layout.HasLP = bool.Parse(node["HasLP"].InnerText);
                    layout.HasMIMO = bool.Parse(node["HasMIMO"].InnerText);
                    layout.HasSplitter = bool.Parse(node["HasSplitter"].InnerText);
                    layout.CableCount = int.Parse(node["CableCount"].InnerText);
                    layout.AntennaCount = int.Parse(node["AntennaCount"].InnerText);
                    layout.Description = node["Description"].InnerText;
                    layout.AntennaTypeA = node["AntennaTypeA"].InnerText;
                    layout.AntennaTypeB = node["AntennaTypeB"].InnerText;
                    layout.AntennaTypeC = node["AntennaTypeC"].InnerText;

                    layoutEntries.Add(layout);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("RadioPartTable contains an invalid Layout record. Details: {0}", e.ToString());
                }
            }

            return layoutEntries;
        }

        /// <summary>
        /// Returns "0.0.0" when the catalogue has no Version element. If there are several, the
        /// last one with a MinVersion child wins, and one without that child is logged while the
        /// earlier value is kept.
        /// </summary>
        public string LoadMinVersion()
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            String minVersion = "0.0.0";
            foreach (XmlNode node in m_xmlDoc.GetElementsByTagName("Version"))
            {
                try
                {
                    minVersion = node["MinVersion"].InnerText;
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("RadioPartTable contains an invalid SWVersion record. Details: {0}", e.ToString());
                }
            }

            return minVersion;
        }
        #endregion

        /// <summary>
        /// Unlike the other loaders, this uses an absolute path, so only Accessory elements
        /// directly under MiscAccessories under the root PartCollection element are read.
        /// </summary>
        public Subset LoadMiscAccessories(string name)
        {
            if (m_xmlDoc == null)
            {
                return null;
            }

            Subset partSubset = new Subset(name);
            // Entries are plain Part objects, built from just ID, PartNumber, Utility and
            // Description.
            partSubset.ContentsType = typeof(Part);

            foreach (XmlNode node in m_xmlDoc.SelectNodes("/PartCollection/MiscAccessories/Accessory"))
            {
                try
                {
                    Part part = new Part(uint.Parse(node["ID"].InnerText, XMLBaseCulture.NumberFormat));

                    part.PartNumber = node["PartNumber"].InnerText;
                    part.Utility = int.Parse(node["Utility"].InnerText, XMLBaseCulture.NumberFormat);
                    part.Description = node["Description"].InnerText;

                    partSubset.AddPart(part);
                }
                catch (Exception e)
                {
                    WirelessDesignerApp.WriteEvent("Database contains an invalid accessory record. Details: {0}", e.ToString());
                }
            }

            return partSubset;
        }
        #region Private Functions
        /// <summary>
        /// Handles warnings and errors both from reading the schema and from validating the
        /// catalogue. It only logs them, so validation problems never stop a load by themselves.
        /// </summary>
        private static void ValidationCallBack(object sender, ValidationEventArgs args)
        {
            WirelessDesignerApp.WriteEvent(args.Severity.ToString() + " " + args.Message + " " + args.Exception.ToString());
        }
        #endregion
    }
}
