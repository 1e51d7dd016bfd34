using System;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the technology after "Help me decide."; frequency hopping goes on to
    /// the connection page.
    /// </summary>
    public class ucTechnology : ucChoiceList
    {
        /// <summary>
        /// Kept value, shown text and description of each technology.
        /// </summary>
        private static readonly string[] s_technologies = {
            "80211", "802.11 Infrastructure", "Data rates to 300 Mbps; 802.11 devices",
            "WirelessIO", "Wireless IO", "Remote analog and digital signals",
            "Cellular", "Cellular", "Widest coverage; fee based on usage",
            "FrequencyHopping", "Frequency Hopping", "Robust private network; 20+ miles" };

        public ucTechnology(WizardParams Params)
            : base(Params, "Select a technology:", "", s_technologies)
        {
        }

        protected override string Choice
        {
            get { return m_params.Technology; }
            set { m_params.Technology = value; }
        }

        /// <summary>
        /// The shown text of a Technology value; other values come back unchanged.
        /// </summary>
        public static string TextOf(string technology)
        {
            int i = Array.IndexOf(s_technologies, technology);
            return (i < 0) ? technology : s_technologies[i + 1];
        }
    }
}
