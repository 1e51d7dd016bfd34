/*
 * Keeps the site properties dialog in step with the radio, cable, lightning protector and antenna
 * parts of its two chains. The first chain uses fields without a suffix and controls ending 1A to
 * 1C, and the second uses fields ending 2N and controls ending 2A to 2C. Properties let the caller
 * set the radio, antenna modes, link counts and position, and some setters push the change
 * straight into the combo boxes and the Site object. Each Refresh method reads one chain's part
 * arrays and writes part numbers, losses or gains in dB, and colors into the matching row of
 * controls, with a part shown red when its Utility is zero or less. RefreshDialog and
 * RefreshIHNDialog run these in a fixed order: save the connection parts, redraw the picture,
 * refresh the rows, then the gain and EIRP boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Represents the form used to set network properties for the IH2N network configuration.
	/// </summary>
	public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Wraps the desired left distance together with the dialog's current units in a new
		/// PhysicalValue, so each call returns a separate object.
		/// </summary>
		public PhysicalValue DesiredPVDistanceLeft2N ()
		{
			PhysicalValue ret = new PhysicalValue ();
			ret = new PhysicalValue (m_desiredDistanceLeft2N, m_units);
			return ret;
		}

		/// <summary>
		/// True when the main antenna is not on the right; the setter stores the inverse in
		/// m_mainOnRight.
		/// </summary>
		public bool MainAntennaFirst {
			get { return !m_mainOnRight; }
			set { m_mainOnRight = !value; }
		}

		/// <summary>
		/// Setting the radio first rebuilds the antenna mode choices and then reinitializes the
		/// configuration, so both steps work from the new radio.
		/// </summary>
		public ActiveComponent SiteConfiguration {
			get { return this.m_siteRadio; }
			set {
				this.m_siteRadio = value;
				this.UpdateAntennaModes ();
				this.InitConfiguration ();
			}
		}

		/// <summary>
		/// Sets the first chain's mode, selects the matching combo entry and copies the mode to
		/// Site.Mode, but does not recompute gains as AntennaMode does.
		/// </summary>
		public NetworkSite.SiteMode SetAntennaMode {
			get { return m_siteMode; }
			set {
				m_siteMode = value;
				m_antennaModes.SelectedIndex = GetAntModeSelectedIndex ((int)m_siteMode);
				Site.Mode = m_siteMode;
			}
		}

		/// <summary>
		/// Same as SetAntennaMode for the second chain, writing Site.Mode2N.
		/// </summary>
		public NetworkSite.SiteMode SetAntennaMode2N {
			get { return m_siteMode2N; }
			set {
				m_siteMode2N = value;
				m_antennaModes2N.SelectedIndex = GetAntModeSelectedIndex ((int)m_siteMode2N);
				Site.Mode2N = m_siteMode2N;
			}
		}

		/// <summary>
		/// Like SetAntennaMode, but afterwards recomputes the gain and EIRP boxes once per entry of
		/// m_radioConns so the new mode shows at once.
		/// </summary>
		public NetworkSite.SiteMode AntennaMode {

			get { return m_siteMode; }
			set {
				m_siteMode = value;
				m_antennaModes.SelectedIndex = GetAntModeSelectedIndex ((int)m_siteMode);
				Site.Mode = m_siteMode;
				for (int i = 0 ; i < m_radioConns.Length ; i++) {
					RefreshGain (i);
				}

			}
		}

		/// <summary>
		/// Second-chain version of AntennaMode, refreshing through RefreshGain2N once per entry of
		/// m_radioConns2N.
		/// </summary>
		public NetworkSite.SiteMode AntennaMode2N {

			get { return m_siteMode2N; }
			set {
				m_siteMode2N = value;
				m_antennaModes2N.SelectedIndex = GetAntModeSelectedIndex ((int)m_siteMode2N);
				Site.Mode2N = m_siteMode2N;
				for (int i = 0 ; i < m_radioConns2N.Length ; i++) {
					RefreshGain2N (i);
				}
			}
		}

		/// <summary> Return the maximum EIRP of a valid antenna. Only valid when Radio != none </summary>
		public double GetMaxEIRP (int index)
		{

			// Multipoint sites use the radio's point-to-multipoint EIRP limit, and all others its
			// point-to-point limit.
			if (IsMultipoint ())
				return m_siteRadio.GetPTMP_EIRP ();
			else
				return m_siteRadio.GetPTP_EIRP ();

		}

		/// <summary> Return the maximum EIRP of a valid antenna. Only valid when Radio != none </summary>
		public double GetMaxEIRP2N (int index)
		{
			// Same choice as GetMaxEIRP but read from the second radio; IsMultipoint decides it
			// for the whole site.
			if (IsMultipoint ())
				return m_siteRadio2N.GetPTMP_EIRP ();
			else
				return m_siteRadio2N.GetPTP_EIRP ();
		}

		/// <summary>
		/// The cable, protector and antenna rows of the first chain evaluate their losses and gains
		/// against this range, so m_siteRadio must be set before they refresh.
		/// </summary>
		public FrequencyRange Frequency {
			get { return m_siteRadio.GetFrequencyRange (); }
		}

		public FrequencyRange Frequency2N {
			get { return m_siteRadio2N.GetFrequencyRange (); }
		}

		/// <summary>
		/// Null when the radio's Details is not a Radio, because of the as cast.
		/// </summary>
		public Radio SiteRadio {
			get { return m_siteRadio.Details as Radio; }
		}

		public Radio SiteRadio2N {
			get { return m_siteRadio2N.Details as Radio; }
		}

		/// <summary>
		/// Indexes the array directly, so antenna must lie within m_siteConCables; the slot may
		/// hold null when no cable is fitted.
		/// </summary>
		public Cable GetConversionCable (int antenna)
		{
			return m_siteConCables [antenna];
		}

		public Cable GetConversionCable2N (int antenna)
		{
			return m_siteConCables2N [antenna];
		}

		/// <summary>
		/// The slot itself must be non-null; the as cast yields null when its Details is not a
		/// LightningProtector.
		/// </summary>
		public LightningProtector GetLightningProtector (int antenna)
		{
			return m_siteLPs [antenna].Details as LightningProtector;
		}

		public LightningProtector GetLightningProtector2N (int antenna)
		{
			return m_siteLPs2N [antenna].Details as LightningProtector;
		}

		/// <summary>
		/// Indexes m_siteExtCables directly; an empty slot returns null.
		/// </summary>
		public Cable GetExtensionCable (int antenna)
		{
			return m_siteExtCables [antenna];
		}

		public Cable GetExtensionCable2N (int antenna)
		{
			return m_siteExtCables2N [antenna];
		}
		/// <summary> Indicate the link counts of the antennas, so we reload the control types.</summary>
		public int[] AntennaLinks {
			// Only stores the array in m_linkCounts; no control is touched here.
			set { m_linkCounts = value; }
		}

		public bool UseLatitudeLongitude {
			get { return m_globPos.Checked; }
			set {
				// Writes are ignored while the checkbox is disabled, so the getter keeps returning
				// its earlier state.
				if (m_globPos.Enabled)
					m_globPos.Checked = value;
			}
		}

		public GlobalPosition GlobalPos {
			get { return m_pos; }
			set {
				m_pos = value;
				// Any assignment, even of the same position, marks the position as initialized.
				m_posInit = true;
			}
		}

		/// <summary> Draw the initial form, from what can be determined </summary>
		private void DrawConfig (int index)
		{

			// The RLXIB_IHN family is always drawn from index 0.
			if (this.SiteRadio.Family == "RLXIB_IHN") {
				index = 0;
			}


			// Erase the drawing and replace it.
			foreach (Control c in m_pictures)
				this.Controls.Remove (c);
			// Pictures of both chains are removed from the form and their lists cleared before any
			// Draw call adds new ones.
			foreach (Control c in m_pictures2N)
				this.Controls.Remove (c);
			m_pictures.Clear ();
			m_pictures2N.Clear ();

			// Reset to the regular top first, so an earlier IH2N-W layout does not leave the radio
			// image shifted.
			m_radioImage.Top = RADIO_REGULAR_TOP;
			// Part numbers containing IH2N-W get their own radio image position, draw both sides
			// and stop here.
			if (m_siteRadio.Details.PartNumber.IndexOf ("IH2N-W") >= 0) {
	
				m_radioImage.Top = IH2NW_TOP;
				m_radioImage.SizeMode = PictureBoxSizeMode.AutoSize;
				m_radioImage.Left = IH2NW_LEFT;
				
				this.DrawIH2NWRight (0, true);
				this.DrawIH2NWLeft (true);
				
				
				return;
			}
			// IHN and RLXIB-ICN part numbers draw only the single-chain picture.
			if (m_siteRadio.Details.PartNumber.IndexOf ("-IHN") >= 0 || m_siteRadio.Details.PartNumber.IndexOf ("RLXIB-ICN") >= 0) {
				this.DrawIHN (true);
				return;
			}
			// Any part number reaching this test lacks IH2N-W, so this branch runs for every
			// remaining radio and draws both chains.
			if (m_siteRadio.Details.PartNumber.IndexOf ("IH2N") >= 0 || m_siteRadio.Details.PartNumber.IndexOf ("IH2N-W") < 0) {
				this.DrawIHN (true);
				this.DrawIH2N (true);
			}
		}

		/// <summary> Refresh the specific common dialog controls.</summary>
		private void RefreshDialog (int index)
		{

			// RLXIB_IHN radios refresh every row of both chains instead of a single index.
			if (this.SiteRadio.Family == "RLXIB_IHN") {
				this.RefreshIHNDialog ();
				return;
			}

			// Save the objects in case we've allocated buffers.. 	
			this.SaveConnectionParts (index);
			// The picture is redrawn after the parts are saved and before the rows; gain comes
			// last since it reads the antennas the rows display.
			this.DrawConfig (index);
			this.RefreshConvCableRow (index);
			this.RefreshLPRow (index);
			this.RefreshExtCableRow (index);
			this.RefreshNControls ();
			this.RefreshAntennaRow (index);
			this.RefreshGain (index);

		}

		private void RefreshIHNDialog ()
		{
			// Connections of both chains are read first; the output counts and the Save calls
			// follow them.
			this.GetRadioConnections ();
			this.GetRadioConnections2N ();

			// These counts bound the antenna and gain loops, while the cable and protector loops
			// below run over their own array lengths.
			int antOutCount = this.AntOutCount ();
			int antOutCountIH2N = this.AntOutCount2N ();

			// The first chain's parts are saved before its rows are refreshed, and the second
			// chain follows the same order.
			this.SaveIHNConnectionParts ();
			for (int i = 0 ; i < antOutCount ; i++) {
				this.RefreshAntennaRow (i);
				this.RefreshGain (i);
			}
			for (int i = 0 ; i < m_siteConCables.Length ; i++)
				this.RefreshConvCableRow (i);
			for (int i = 0 ; i < m_siteLPs.Length ; i++)
				this.RefreshLPRow (i);
			for (int i = 0 ; i < m_siteExtCables.Length ; i++)
				this.RefreshExtCableRow (i);


			this.SaveIHNConnectionParts2N ();
			for (int i = 0 ; i < antOutCountIH2N ; i++) {
				this.RefreshAntennaRow2N (i);
				this.RefreshGain2N (i);
			}
			for (int i = 0 ; i < m_siteConCables2N.Length ; i++)
				this.RefreshConvCableRow2N (i);
			for (int i = 0 ; i < m_siteLPs2N.Length ; i++)
				this.RefreshLPRow2N (i);
			for (int i = 0 ; i < m_siteExtCables2N.Length ; i++)
				this.RefreshExtCableRow2N (i);

			// The picture is drawn once, after the rows of both chains, with index 0.
			this.DrawConfig (0);

			this.RefreshAntennasLeft ();
			this.RefreshAntennasRight ();
			this.RefreshDistanceToAntennaLeft ();
			this.RefreshDistanceToAntennaRight ();
			this.RefreshNControls ();
		}

		public void RefreshDistanceToAntennaLeft ()
		{
			// Apply is enabled only when two left extension cables differ in Length. Example:
			// lengths 10, 10 and 15 compare 10 against 15, so Apply turns on; 10, 10 and an empty
			// slot leave it off, because null slots are skipped.
			bool enableApply = false;
			if (m_siteExtCables != null) {
				for (int i = 0 ; i < m_siteExtCables.Length ; i++) {
					for (int j = 0 ; j < m_siteExtCables.Length ; j++) {
						if (m_siteExtCables [i] != null && m_siteExtCables [j] != null && m_siteExtCables [i].Length != m_siteExtCables [j].Length)
							enableApply = true;
					}
				}
			}
			// The text box shows the stored desired distance whatever the cable lengths are.
			m_distance.Text = m_desiredDistanceLeft2N.ToString ();
			m_applyDistance1.Enabled = enableApply;
		}

		public void RefreshDistanceToAntennaRight ()
		{
			// Same pairwise Length test over the second chain's extension cables, driving the
			// second Apply button.
			bool enableApply = false;
			if (m_siteExtCables2N != null) {
				for (int i = 0 ; i < m_siteExtCables2N.Length ; i++) {
					for (int j = 0 ; j < m_siteExtCables2N.Length ; j++) {
						if (m_siteExtCables2N [i] != null && m_siteExtCables2N [j] != null && m_siteExtCables2N [i].Length != m_siteExtCables2N [j].Length)
							enableApply = true;
					}
				}
			}
			m_distance2.Text = m_desiredDistanceRight2N.ToString ();
			m_applyDistance2.Enabled = enableApply;
		}

		/// <summary> Refresh the controls that are specific to the radio.</summary>
		public void RefreshRadioFreqPower ()
		{

			// The list is cleared first so that bands of an earlier radio never remain.
			m_frequencies.Items.Clear ();
			if (m_siteRadio != null) {
				// The radio picture is looked up in the resources by the name in the radio's Image
				// property.
				m_radioImage.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject (this.SiteRadio.Image);
				m_radio.Text = m_siteRadio.Details.PartNumber;

				// A part with Utility of zero or less is shown in red.
				if (m_siteRadio.Details.Utility <= 0) {
					m_radio.ForeColor = Color.Red;
				}
				else {
					m_radio.ForeColor = Color.Black;
				}

				Radio r = SiteRadio;
				int numBands = r.NumBands ();
				for (int i = 0 ; i < numBands ; i++) {
					Band b = r.GetBand (i);
					// Each band becomes one entry "Low - High MHz", e.g. a band from 5725 to 5850
					// gives "5725 - 5850 MHz"; entries follow band order, so CurrentBandSetting
					// can be used as the selected index.
					m_frequencies.Items.Add (b.frequencyRange.Low + " - " + b.frequencyRange.High + " MHz");
				}
				m_frequencies.SelectedIndex = m_siteRadio.CurrentBandSetting;

			}
			else {
				m_radioImage.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.NoRadio;
				m_radio.Text = PWDStringTable.None;
				m_radio.ForeColor = Color.Black;
			}
			// Power levels are rebuilt after the band list in both branches.
			this.RefreshPowerLevels ();
		}

		public void RefreshRadioFreqPower2N ()
		{
			// Second-chain version that fills m_frequencies2N from the second radio's bands and
			// then its power levels.
			this.m_frequencies2N.Items.Clear ();
			if (this.m_siteRadio2N != null) {
				this.m_radioImage.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.ResourceManager.GetObject (this.SiteRadio.Image);
				this.m_radio.Text = this.m_siteRadio.Details.PartNumber;

				if (this.m_siteRadio2N.Details.Utility <= 0) {
					this.m_radio.ForeColor = Color.Red;
				}
				else {
					this.m_radio.ForeColor = Color.Black;
				}

				Radio r = this.SiteRadio2N;
				int numBands = r.NumBands ();
				for (int i = 0 ; i < numBands ; i++) {
					Band b = r.GetBand (i);
					this.m_frequencies2N.Items.Add (b.frequencyRange.Low + " - " + b.frequencyRange.High + " MHz");
				}
				this.m_frequencies2N.SelectedIndex = this.m_siteRadio2N.CurrentBandSetting;

			}
			else {
				this.m_radioImage.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.NoRadio;
				this.m_radio.Text = PWDStringTable.None;
				this.m_radio.ForeColor = Color.Black;
			}
			this.RefreshPowerLevels2N ();
		}

		public void RefreshPowerLevels ()
		{

			// One entry per transmission level, formatted in dBm from GetTranmitSignalChange.
			m_radioPower.Items.Clear ();
			for (int i = 0 ; i < m_siteRadio.NumTransmissionLevels ; i++) {
				m_radioPower.Items.Add (GlobalFormater.Double2dBm (m_siteRadio.GetTranmitSignalChange (i)));
			}

			// An out-of-range level or -1 falls back to the last entry and is written back to the
			// radio. Example: with 4 levels and a current level of 6 or -1, entry 3 is selected
			// and the radio's level becomes 3; a level of 2 is shown unchanged.
			if (m_siteRadio.CurrentTransmissionLevel > m_siteRadio.NumTransmissionLevels - 1 ||
			        m_siteRadio.CurrentTransmissionLevel == -1) {
				m_radioPower.SelectedIndex = m_siteRadio.NumTransmissionLevels - 1;
				m_siteRadio.CurrentTransmissionLevel = m_siteRadio.NumTransmissionLevels - 1;
			}
			else {
				m_radioPower.SelectedIndex = m_siteRadio.CurrentTransmissionLevel;
			}
		}

		public void RefreshPowerLevels2N ()
		{

			// Second-chain version with the same fallback to the last level.
			this.m_radioPower2N.Items.Clear ();
			for (int i = 0 ; i < this.m_siteRadio2N.NumTransmissionLevels ; i++) {
				this.m_radioPower2N.Items.Add (GlobalFormater.Double2dBm (this.m_siteRadio2N.GetTranmitSignalChange (i)));
			}

			if (this.m_siteRadio2N.CurrentTransmissionLevel > this.m_siteRadio2N.NumTransmissionLevels - 1 ||
			        this.m_siteRadio2N.CurrentTransmissionLevel == -1) {
				this.m_radioPower2N.SelectedIndex = this.m_siteRadio2N.NumTransmissionLevels - 1;
				this.m_siteRadio2N.CurrentTransmissionLevel = this.m_siteRadio2N.NumTransmissionLevels - 1;
			}
			else {
				this.m_radioPower2N.SelectedIndex = this.m_siteRadio2N.CurrentTransmissionLevel;
			}

		}

		public void RefreshConvCableRow (int antIndex)
		{
			// Indices outside 0 to 2 keep the 1A controls set here.
			Button button = m_conversionButton1A;
			Label label = m_conversionLoss1A;
			switch (antIndex) {
			case 0:
				button = m_conversionButton1A;
				label = m_conversionLoss1A;
				break;
			case 1:
				button = m_conversionButton1B;
				label = m_conversionLoss1B;
				break;
			case 2:
				button = m_conversionButton1C;
				label = m_conversionLoss1C;
				break;
			}
			if (m_siteConCables [antIndex] != null) {
				button.Text = m_siteConCables [antIndex].PartNumber;
				// Loss is computed at the average of the first radio's frequency range and shown
				// with a minus sign and one decimal, e.g. a loss of 1.23 gives "-1.2dB".
				label.Text = "-" + m_siteConCables [antIndex].GetCableLoss (Frequency.GetAverageFrequency (), false, 0).ToString ("F1") + "dB";
				if (m_siteConCables [antIndex].Utility <= 0) {
					button.ForeColor = Color.Red;
					
				}
				else {
					button.ForeColor = Color.Black;
				}
			}
			else {
				// An empty slot shows None and zero loss.
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshConvCableRow2N (int antIndex)
		{
			Button button = this.m_conversionButton2A;
			Label label = this.m_conversionLoss2A;
			// Indices 0 to 2 map to the 2A, 2B and 2C rows; loss uses the second radio's average
			// frequency.
			switch (antIndex) {
			case 0:
				button = this.m_conversionButton2A;
				label = this.m_conversionLoss2A;
				break;
			case 1:
				button = this.m_conversionButton2B;
				label = this.m_conversionLoss2B;
				break;
			case 2:
				button = this.m_conversionButton2C;
				label = this.m_conversionLoss2C;
				break;
			}
			if (this.m_siteConCables2N [antIndex] != null) {
				button.Text = this.m_siteConCables2N [antIndex].PartNumber;
				label.Text = "-" + this.m_siteConCables2N [antIndex].GetCableLoss (this.Frequency2N.GetAverageFrequency (), false, 0).ToString ("F1") + "dB";
				if (this.m_siteConCables2N [antIndex].Utility <= 0) {
					button.ForeColor = Color.Red;
				}
				else {
					button.ForeColor = Color.Black;
				}
			}
			else {
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshLPRow (int antIndex)
		{
			Button button = m_lightningButton1A;
			Label label = m_lightningLoss1A;
			switch (antIndex) {
			case 0:
				button = m_lightningButton1A;
				label = m_lightningLoss1A;
				break;
			case 1:
				button = m_lightningButton1B;
				label = m_lightningLoss1B;
				break;
			case 2:
				button = m_lightningButton1C;
				label = m_lightningLoss1C;
				break;
			}
			if (m_siteLPs [antIndex] != null) {
				button.Text = m_siteLPs [antIndex].Details.PartNumber;
				// The protector value comes from GetGain over the whole frequency range and gets
				// no sign prefix.
				label.Text = m_siteLPs [antIndex].Details.GetGain (Frequency).ToString ("F1") + "dB";
				if (m_siteLPs [antIndex].Details.Utility <= 0) {
					button.ForeColor = Color.Red;
					// Index 0 in the form's Controls collection is the front of the z-order, so a
					// red button is drawn above any control overlapping it.
					this.Controls.SetChildIndex (button, 0);
				}
				else
					button.ForeColor = Color.Black;
			}
			else {
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshLPRow2N (int antIndex)
		{
			Button button = this.m_lightningButton2A;
			Label label = this.m_lightningLoss2A;
			switch (antIndex) {
			case 0:
				button = this.m_lightningButton2A;
				label = this.m_lightningLoss2A;
				break;
			case 1:
				button = this.m_lightningButton2B;
				label = this.m_lightningLoss2B;
				break;
			case 2:
				button = this.m_lightningButton2C;
				label = this.m_lightningLoss2C;
				break;
			}
			// Second-chain protector row, evaluated against the second radio's frequency range.
			if (this.m_siteLPs2N [antIndex] != null) {
				button.Text = this.m_siteLPs2N [antIndex].Details.PartNumber;
				label.Text = this.m_siteLPs2N [antIndex].Details.GetGain (this.Frequency2N).ToString ("F1") + "dB";
				if (this.m_siteLPs2N [antIndex].Details.Utility <= 0) {
					button.ForeColor = Color.Red;
					this.Controls.SetChildIndex (button, 0);
				}
				else
					button.ForeColor = Color.Black;
			}
			else {
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshExtCableRow (int antIndex)
		{

			Button button = m_extensionButton1A;
			Label label = m_extensionLoss1A;
			switch (antIndex) {
			case 0:
				button = m_extensionButton1A;
				label = m_extensionLoss1A;
				break;
			case 1:
				button = m_extensionButton1B;
				label = m_extensionLoss1B;
				break;
			case 2:
				button = m_extensionButton1C;
				label = m_extensionLoss1C;
				break;
			}
			if (m_siteExtCables [antIndex] != null) {
				button.Text = m_siteExtCables [antIndex].PartNumber;
				// Extension loss is computed like conversion loss, at the average frequency with a
				// minus sign and one decimal.
				label.Text = "-" + m_siteExtCables [antIndex].GetCableLoss (Frequency.GetAverageFrequency (), false, 0).ToString ("F1") + "dB";
				if (m_siteExtCables [antIndex].Utility <= 0) {
					button.ForeColor = Color.Red;
					this.Controls.SetChildIndex (button, 0);
				}
				else
					button.ForeColor = Color.Black;
			}
			else {
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshExtCableRow2N (int antIndex)
		{
			Button button = this.m_extensionButton1A;
			Label label = this.m_extensionLoss1A;
			// Indices 0 to 2 map to the 2A, 2B and 2C extension rows.
			switch (antIndex) {
			case 0:
				button = this.m_extensionButton2A;
				label = this.m_extensionLoss2A;
				break;
			case 1:
				button = this.m_extensionButton2B;
				label = this.m_extensionLoss2B;
				break;
			case 2:
				button = this.m_extensionButton2C;
				label = this.m_extensionLoss2C;
				break;
			}
			if (this.m_siteExtCables2N [antIndex] != null) {
				button.Text = this.m_siteExtCables2N [antIndex].PartNumber;
				label.Text = "-" + this.m_siteExtCables2N [antIndex].GetCableLoss (this.Frequency2N.GetAverageFrequency (), false, 0).ToString ("F1") + "dB";
				if (this.m_siteExtCables2N [antIndex].Utility <= 0) {
					button.ForeColor = Color.Red;
					this.Controls.SetChildIndex (button, 0);
				}
				else
					button.ForeColor = Color.Black;
			}
			else {
				button.Text = PWDStringTable.None;
				button.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshAntennaRow (int antIndex)
		{
			PictureBox pictureBox = m_antennaPictureBox1A;
			Button antennaButton = m_antennaButton1A;
			Label label = m_antennaGain1A;
			// Index 2 and anything above it use the C row.
			switch (antIndex) {
			case 0:
				pictureBox = m_antennaPictureBox1A;
				antennaButton = m_antennaButton1A;
				label = m_antennaGain1A;
				break;
			case 1:
				pictureBox = m_antennaPictureBox1B;
				antennaButton = m_antennaButton1B;
				label = m_antennaGain1B;
				break;
			default:
				pictureBox = m_antennaPictureBox1C;
				antennaButton = m_antennaButton1C;
				label = m_antennaGain1C;
				break;
			}
			// The length check lets a caller pass an index past the array, which shows the row as
			// empty with None.
			if (m_siteAntennas.Length > antIndex && m_siteAntennas [antIndex] != null) {

				pictureBox.Image = m_siteAntennas [antIndex].Details.Picture;

				antennaButton.Text = m_siteAntennas [antIndex].Details.PartNumber;
				Antenna ant = m_siteAntennas [antIndex].Details as Antenna;
				// Red when Utility is zero or less or the antenna's required frequency range does
				// not contain the radio's; BringToFront keeps the red button visible.
				// antennaButtonRed holds only the state of the last row refreshed in either chain.
				if ((ant.Utility <= 0) || !ant.RequiredFrequency.ContainsFrequency (this.Frequency)) {
					antennaButton.BringToFront ();
					antennaButton.ForeColor = Color.Red;
					antennaButtonRed = true;
				}
				else {
					antennaButton.ForeColor = Color.Black;
					antennaButtonRed = false;
				}


				// Gain is shown with a plus sign and one decimal at the radio's frequency range.
				label.Text = "+" + m_siteAntennas [antIndex].Details.GetGain (this.Frequency).ToString ("F1") + "dB";
			}
			else {
				// Empty slot shows the NoAntenna image, None and zero gain.
				pictureBox.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
				antennaButton.Text = PWDStringTable.None;
				antennaButton.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}

		}

		public void RefreshAntennaRow2N (int antIndex)
		{
			PictureBox pictureBox = this.m_antennaPictureBox2A;
			Button antennaButton = this.m_antennaButton2A;
			Label label = this.m_antennaGain2A;
			switch (antIndex) {
			case 0:
				pictureBox = this.m_antennaPictureBox2A;
				antennaButton = this.m_antennaButton2A;
				label = this.m_antennaGain2A;
				break;
			case 1:
				pictureBox = this.m_antennaPictureBox2B;
				antennaButton = this.m_antennaButton2B;
				label = this.m_antennaGain2B;
				break;
			default:
				pictureBox = this.m_antennaPictureBox2C;
				antennaButton = this.m_antennaButton2C;
				label = this.m_antennaGain2C;
				break;
			}
			// Same checks as RefreshAntennaRow, against the second chain's antennas and frequency
			// range.
			if (this.m_siteAntennas2N.Length > antIndex && this.m_siteAntennas2N [antIndex] != null) {

				pictureBox.Image = this.m_siteAntennas2N [antIndex].Details.Picture;

				antennaButton.Text = this.m_siteAntennas2N [antIndex].Details.PartNumber;
				Antenna ant = this.m_siteAntennas2N [antIndex].Details as Antenna;
				if ((ant.Utility <= 0) || !ant.RequiredFrequency.ContainsFrequency (this.Frequency2N)) {
					antennaButton.BringToFront ();
					antennaButton.ForeColor = Color.Red;
					antennaButtonRed = true;
				}
				else {
					antennaButton.ForeColor = Color.Black;
					antennaButtonRed = false;
				}


				label.Text = "+" + this.m_siteAntennas2N [antIndex].Details.GetGain (this.Frequency2N).ToString ("F1") + "dB";
			}
			else {
				pictureBox.Image = (Image)BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
				antennaButton.Text = PWDStringTable.None;
				antennaButton.ForeColor = Color.Black;
				label.Text = "0.0dB";
			}
		}

		public void RefreshAntennasLeft ()
		{
			// Only rows B and C are handled, and only when their antenna is present; row A is left
			// to other callers.
			if (m_siteAntennas.Length >= 2 && m_siteAntennas [1] != null) {
				m_antennaPictureBox1B.Image = m_siteAntennas [1].Details.Picture;
				RefreshAntennaRow (1);
			}
			if (m_siteAntennas.Length >= 3 && m_siteAntennas [2] != null) {
				m_antennaPictureBox1C.Image = m_siteAntennas [2].Details.Picture;
				RefreshAntennaRow (2);
			}
		}

		public void RefreshAntennasRight ()
		{
			// Second-chain version for rows 2B and 2C.
			if (m_siteAntennas2N.Length >= 2 && m_siteAntennas2N [1] != null) {
				m_antennaPictureBox2B.Image = m_siteAntennas2N [1].Details.Picture;
				RefreshAntennaRow2N (1);
			}
			if (m_siteAntennas2N.Length >= 3 && m_siteAntennas2N [2] != null) {
				m_antennaPictureBox2C.Image = m_siteAntennas2N [2].Details.Picture;
				RefreshAntennaRow2N (2);
			}
		}

		public void ShowAntennaParts1B (bool partsFlag)
		{
			// Shows or hides all twelve controls of row 1B: the antenna, extension, lightning and
			// conversion buttons, their labels and their value labels.
			m_antennaButton1B.Visible = partsFlag;
			m_antennaLabel1B.Visible = partsFlag;
			m_antennaGain1B.Visible = partsFlag;
			m_extensionButton1B.Visible = partsFlag;
			m_extensionLabel1B.Visible = partsFlag;
			m_extensionLoss1B.Visible = partsFlag;
			m_lightningButton1B.Visible = partsFlag;
			m_lightningLabel1B.Visible = partsFlag;
			m_lightningLoss1B.Visible = partsFlag;
			m_conversionButton1B.Visible = partsFlag;
			m_conversionLabel1B.Visible = partsFlag;
			m_conversionLoss1B.Visible = partsFlag;
		}

		public void ShowAntennaParts1C (bool partsFlag)
		{
			m_antennaButton1C.Visible = partsFlag;
			m_antennaLabel1C.Visible = partsFlag;
			m_antennaGain1C.Visible = partsFlag;
			m_extensionButton1C.Visible = partsFlag;
			m_extensionLabel1C.Visible = partsFlag;
			m_extensionLoss1C.Visible = partsFlag;
			m_lightningButton1C.Visible = partsFlag;
			m_lightningLabel1C.Visible = partsFlag;
			m_lightningLoss1C.Visible = partsFlag;
			m_conversionButton1C.Visible = partsFlag;
			m_conversionLabel1C.Visible = partsFlag;
			m_conversionLoss1C.Visible = partsFlag;
		}

		public void ShowAntennaParts2B (bool partsFlag)
		{
			m_antennaButton2B.Visible = partsFlag;
			m_antennaLabel2B.Visible = partsFlag;
			m_antennaGain2B.Visible = partsFlag;
			m_extensionButton2B.Visible = partsFlag;
			m_extensionLabel2B.Visible = partsFlag;
			m_extensionLoss2B.Visible = partsFlag;
			m_lightningButton2B.Visible = partsFlag;
			m_lightningLabel2B.Visible = partsFlag;
			m_lightningLoss2B.Visible = partsFlag;
			m_conversionButton2B.Visible = partsFlag;
			m_conversionLabel2B.Visible = partsFlag;
			m_conversionLoss2B.Visible = partsFlag;
		}

		public void ShowAntennaParts2C (bool partsFlag)
		{
			m_antennaButton2C.Visible = partsFlag;
			m_antennaLabel2C.Visible = partsFlag;
			m_antennaGain2C.Visible = partsFlag;
			m_extensionButton2C.Visible = partsFlag;
			m_extensionLabel2C.Visible = partsFlag;
			m_extensionLoss2C.Visible = partsFlag;
			m_lightningButton2C.Visible = partsFlag;
			m_lightningLabel2C.Visible = partsFlag;
			m_lightningLoss2C.Visible = partsFlag;
			m_conversionButton2C.Visible = partsFlag;
			m_conversionLabel2C.Visible = partsFlag;
			m_conversionLoss2C.Visible = partsFlag;
		}

		public void RefreshAntennaTabsAndTables ()
		{
			// All B and C rows on both sides start hidden; the checks below show only those that
			// have an antenna.
			ShowAntennaParts1B (false);
			ShowAntennaParts1C (false);
			ShowAntennaParts2B (false);
			ShowAntennaParts2C (false);

			// "Left Tab"
			if (!HasMIMO ()) {
				// A tab page is added only when the antenna is present, the site is not MIMO and
				// the page is not already in the tab control, so repeated calls add no duplicates.
				if (m_siteAntennas.Length > 1 && m_siteAntennas [1] != null && !m_tabControl1.TabPages.Contains (tpAnt1B)) {

					m_tabControl1.TabPages.Add (tpAnt1B);
					m_antennaPictureBox1B.Image = m_siteAntennas [1].Details.Picture;
					ShowAntennaParts1B (true);
				}
				if (m_siteAntennas.Length > 2 && m_siteAntennas [2] != null && !m_tabControl1.TabPages.Contains (tpAnt1C)) {

					m_tabControl1.TabPages.Add (tpAnt1C);
					m_antennaPictureBox1C.Image = m_siteAntennas [2].Details.Picture;
					ShowAntennaParts1C (true);
				}
			}

			// "Right Tab"
			if (!HasMIMO2N ()) {
				if (m_siteAntennas2N.Length > 1 && m_siteAntennas2N [1] != null && !m_tabControl2.TabPages.Contains (tpAnt2B)) {

					m_tabControl2.TabPages.Add (tpAnt2B);
					m_antennaPictureBox2B.Image = m_siteAntennas2N [1].Details.Picture;
					ShowAntennaParts2B (true);
				}
				if (m_siteAntennas2N.Length > 2 && m_siteAntennas2N [2] != null && !m_tabControl2.TabPages.Contains (tpAnt2C)) {

					m_tabControl2.TabPages.Add (tpAnt2C);
					m_antennaPictureBox2C.Image = m_siteAntennas2N [2].Details.Picture;
					ShowAntennaParts2C (true);
				}
			}
			// After the tabs change, connections and the dialog are refreshed for index 0.
			RefreshConnections (0);
			RefreshDialog (0);
		}

		public void RefreshDualAntenna ()
		{
			// Reads the first chain's slot 0 antenna, which must be non-null; a Type containing
			// "Dual" replaces the 2A picture with the dual label.
			if ((m_siteAntennas [0].Details as Antenna).Type.Contains ("Dual")) {	
				m_antennaPictureBox2A.Hide ();
				m_dualAntLabel.Show ();	
			}
			else {
				m_antennaPictureBox2A.Show ();
				m_dualAntLabel.Hide ();
			}
		}

		/// <summary> Refresh the netgain row of the antenna</summary>
		private void RefreshGain (int antIn)
		{
			// Placeholders that the switch replaces for each non-null antenna.
			TextBox eirp = new TextBox ();
			TextBox netGain = new TextBox ();
			TextBox maxEIRP = new TextBox ();

			// Every non-null antenna row is refreshed whatever antIn is; antIn only chooses the
			// output read from a MIMO antenna.
			for (int i = 0 ; i < m_siteAntennas.Length ; i++) {
				if (m_siteAntennas [i] != null) {
					switch (i) {
					case 0:
						eirp = m_EIRP1A;
						netGain = m_netGain1A;
						maxEIRP = m_maxEIRP1A;
						break;
					case 1:
						eirp = m_EIRP1B;
						netGain = m_netGain1B;
						maxEIRP = m_maxEIRP1B;
						break;
					default:
						eirp = m_EIRP1C;
						netGain = m_netGain1C;
						maxEIRP = m_maxEIRP1C;
						break;
					}

					double signalOutput;
					double netAntennaGain;
					// The Type test uses slot 0 for every row, so a MIMO antenna in slot 0 makes
					// each row show that antenna's output antIn.
					Antenna antenna = m_siteAntennas [0].Details as Antenna;
					// Ensure we use the correct global antenna type
					if (antenna.Type.Contains ("MIMO")) {
						// Values go through ToString and Double.Parse with the current culture
						// before use.
						signalOutput = Double.Parse (m_siteAntennas [0].GetSignalOutput (antIn).ToString (), CultureInfo.CurrentCulture);
						netAntennaGain = Double.Parse (m_siteAntennas [0].GetNetGain (antIn).ToString (), CultureInfo.CurrentCulture);
					}
					else {
						signalOutput = Double.Parse (m_siteAntennas [i].GetSignalOutput ().ToString (), CultureInfo.CurrentCulture);
						netAntennaGain = Double.Parse (m_siteAntennas [i].GetNetGain ().ToString (), CultureInfo.CurrentCulture);
					}
					eirp.Text = signalOutput.ToString ("F0") + "dBm";

					// only compare rounded values for display
					double eirpMax = Math.Round (GetMaxEIRP (i));
					double localMax = Double.Parse (eirpMax.ToString (), CultureInfo.CurrentCulture);
					// Example: an output of 27.6 rounds to 28 and a limit of 27.4 rounds to 27, so
					// the box turns red; 27.4 against 27.4 stays black.
					if (Math.Round (signalOutput) > localMax)
						eirp.ForeColor = Color.Red;
					else
						eirp.ForeColor = Color.Black;

					// The limit shows as its rounded whole value, and EIRP and net gain are
					// formatted with no decimals.
					maxEIRP.Text = localMax + "dBm";
					netGain.Text = netAntennaGain.ToString ("F0") + "dB";
				}
			}
		}

	}
}
