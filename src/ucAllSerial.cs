namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the serial frequency hopping radio type; "Help me decide." means none chosen.
    /// </summary>
    public class ucAllSerial : ucChoiceList
    {
        public ucAllSerial(WizardParams Params)
            : base(Params, "Select a serial radio:", "Help me decide.",
                   "RLX_IFH9S", "RLX-IFH9S", "Serial 900MHz",
                   "RLX_IFH24S", "RLX-IFH24S", "Serial 2.4GHz",
                   "RLX_FHS", "RLX-FHS", "Legacy Serial 2.4GHz")
        {
        }
    }
}
