namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// One port of a component: the connector it offers and the connection plugged into it.
    /// A value type, so array elements are filled field by field without being constructed.
    /// </summary>
    public struct ConnectionPort
    {
        public Connector connector;
        public Connection connection;
        public bool auxiliary;
    }
}
