namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the cellular radio type; "Help me decide." means none chosen.
    /// </summary>
    public class ucAllCellular : ucChoiceList
    {
        public ucAllCellular(WizardParams Params)
            : base(Params, "Select a cellular radio:", "Help me decide.",
                   "RLXIC_SG", "RLXIC-SG", "Serial GSM",
                   "RLXIC_SV", "RLXIC-SV", "Serial Verizon",
                   "RLXIC_EH", "RLXIC-EH", "Ethernet HSUPA")
        {
        }
    }
}
