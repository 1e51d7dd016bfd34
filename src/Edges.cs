namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Edges of a site, by the index of their connection point (NetworkSite.GetConPointCoord).
    /// </summary>
    public enum Edges
    {
        Left = 0,
        Right = 1
    }
}
