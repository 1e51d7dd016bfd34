namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The kind of hardware a component stands for.
    /// </summary>
    public enum HardwareComponent
    {
        MISC,
        RADIO,
        ANTENNA,
        CONVERSION_CABLE,
        EXTENSION_CABLE,
        EXT_CON_CABLES,
        LIGHTNING_PROTECTOR,
        SPLITTER
    }
}
