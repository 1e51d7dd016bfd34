namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Lists the splitters of the catalogue.
    /// </summary>
    public interface SplitterSelector
    {
        Part[] SelectSplitters();
    }
}
