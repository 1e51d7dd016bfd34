namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The tools of the diagram view.
    /// </summary>
    public enum ToolType
    {
        PICK,
        SITE,
        LINK
    }
}
