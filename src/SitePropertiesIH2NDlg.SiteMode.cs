/*
 * Lists the antenna modes a site can take, numbered from zero as integers.
 */
namespace BelveVik.WirelessDesigner
{
    public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The antenna mode of a site
        /// </summary>
        public enum SiteMode : int
        {
            SINGLE_ANTENNA = 0,
            DIVERSITY_ANTENNAS = 1,
            FWD_REV_ANTENNAS = 2,
            MIMO = 3,
            INDEPENDENT = 4,
            /// <summary>
            /// One past the highest mode, so it equals the count of modes.
            /// </summary>
            NUM_MODES = 5,
        }
    }
}
