namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Lists the antennas of the catalogue by type.
    /// </summary>
    public interface AntennaSelector
    {
        string[] GetAntennaTypes();
        Part[] SelectAntennasByType(string type);
    }
}
