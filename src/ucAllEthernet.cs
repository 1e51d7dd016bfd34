namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the Ethernet frequency hopping radio type; "Help me decide." means none chosen.
    /// </summary>
    public class ucAllEthernet : ucChoiceList
    {
        public ucAllEthernet(WizardParams Params)
            : base(Params, "Select an Ethernet radio:", "Help me decide.",
                   "RLX_IFH9E", "RLX-IFH9E", "Ethernet 900MHz",
                   "RLX_IFH24E", "RLX-IFH24E", "Ethernet 2.4GHz",
                   "RLX_FHE", "RLX-FHE", "Legacy Ethernet 2.4GHz",
                   "RLX_FHES", "RLX-FHES", "Legacy Ethernet 2.4GHz with Serial Server")
        {
        }
    }
}
