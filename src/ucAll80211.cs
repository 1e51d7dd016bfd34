/*
 * Offers seven 802.11 radio types, plus a choice of none, on a wizard choice page.
 */
namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Wizard page choosing the 802.11 radio type; "Help me decide." means none chosen.
    /// </summary>
    public class ucAll80211 : ucChoiceList
    {
        /// <summary>
        /// After the caption and the none text come groups of three strings; in each group, turning
        /// the first string's underscores into hyphens gives the second, as ucSummary does to
        /// RadioType.
        /// </summary>
        public ucAll80211(WizardParams Params)
            : base(Params, "Select an 802.11 radio:", "Help me decide.",
                   "RLXIB_IHW", "RLXIB-IHW", "802.11ag",
                   "RLXIB_IHW_66", "RLXIB-IHW-66", "802.11ag IP-66",
                   "RLXIB_IHG", "RLXIB-IHG", "802.11g High Power",
                   "RLXIB_IESC", "RLXIB-IESC", "802.11ag Client",
                   "RLX_IH", "RLX-IH", "Legacy 802.11b High Power",
                   "RLX_IHW", "RLX-IHW", "Legacy 802.11ag",
                   "RLX_IHW_66", "RLX-IHW-66", "Legacy 802.11ag IP-66")
        {
        }
    }
}
