namespace BelveVik.WirelessDesigner.Common
{
    /// <summary>
    /// File formats of the exports, named as the file extensions they are parsed from.
    /// </summary>
    public enum ExportTypes
    {
        CSV,
        TXT,
        XML
    }
}
