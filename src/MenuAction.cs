namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The choices of the start dialog. The order is the index into the application's actions.
    /// </summary>
    public enum MenuAction
    {
        NEW,
        OPEN,
        EXIT
    }

    /// <summary>
    /// An action the start dialog makes the application perform.
    /// </summary>
    public delegate void PerformAction();
}
