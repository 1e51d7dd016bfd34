namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the Wireless IO radio type; "Help me decide." means none chosen.
    /// </summary>
    public class ucAllWirelessIO : ucChoiceList
    {
        public ucAllWirelessIO(WizardParams Params)
            : base(Params, "Select a Wireless IO radio:", "Help me decide.",
                   "ILX34_AENWG", "ILX34-AENWG", "802.11g Ethernet/IP")
        {
        }
    }
}
