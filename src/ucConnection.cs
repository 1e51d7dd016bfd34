namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing how a frequency hopping radio connects: "Ethernet" or "Serial".
    /// </summary>
    public class ucConnection : ucChoiceList
    {
        public ucConnection(WizardParams Params)
            : base(Params, "Select a connection:", "",
                   "Ethernet", "Ethernet", "Radio with an Ethernet port",
                   "Serial", "Serial", "Radio with a serial port")
        {
        }

        protected override string Choice
        {
            get { return m_params.Connection; }
            set { m_params.Connection = value; }
        }
    }
}
