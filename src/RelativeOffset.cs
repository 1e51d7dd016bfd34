namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Offset of a connection point relative to a part's image. Parts only carry these along.
    /// </summary>
    public struct RelativeOffset
    {
    }
}
