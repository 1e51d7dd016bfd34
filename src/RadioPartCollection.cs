/*
 * Declares a source of the parts catalogue, filled by Load from an XML stream and a schema stream.
 * Connectors are loaded first into a dictionary keyed by integer, and the antenna, radio, cable,
 * lightning protector and splitter loaders each take that dictionary.
 */
using System.Collections.Generic;
using System.IO;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// A source of the parts catalogue.
    /// </summary>
    interface RadioPartCollection
    {
        void Load(Stream xmlStream, Stream schemaStream);
        void Close();
        void PrepareForLoad();
        Dictionary<int, Connector> LoadConnectors();
        Subset LoadAntennas(Dictionary<int, Connector> connectors, string name);
        Subset LoadRadios(Dictionary<int, Connector> connectors, string name);
        Subset LoadCables(Dictionary<int, Connector> connectors, string name);
        Subset LoadLightningProtectors(Dictionary<int, Connector> connectors, string name);
        Subset LoadSplitters(Dictionary<int, Connector> connectors, string name);
        /// <summary>
        /// Unlike the other part loaders, this one takes no connector dictionary.
        /// </summary>
        Subset LoadMiscAccessories(string name);
        List<RegionWizard> LoadRegionWizard();
        List<WizardRadioType> LoadWizardRadioTypes();
        List<Layout> LoadLayouts();
        string LoadMinVersion();
    }
}
