/*
 * Nests the SiteMode enumeration of five modes and a trailing count inside the partial form class.
 */
using PSAbout;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
	public partial class SitePropertiesDlg : Form
	{
		#region Public Enumerations
		//////////////////////////////////////////////////////////////////
		// Public Enumerations
		//
		public enum SiteMode
		{
			SINGLE_ANTENNA,
			DIVERSITY_ANTENNAS,
			FWD_REV_ANTENNAS,
			MIMO,
			INDEPENDENT,
			/// <summary>
			/// Equals 5, the count of modes above.
			/// </summary>
			NUM_MODES,
		}
		#endregion
	}
}
