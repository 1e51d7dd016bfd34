namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// A connector read from the catalogue, with the codes of its matches that are resolved once
    /// every connector has been read.
    /// </summary>
    class TempConnectorBuilder
    {
        public Connector connector;
        public int[] matchCodes;
    }
}
