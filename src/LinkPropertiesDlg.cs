/*
 * Shows and edits the properties of one wireless link between two sites: its distance, its data
 * rate, channel bonding, and a signal meter that compares the link's RSSI with the thresholds for
 * the chosen rate. The caller must set Link, DataRate, SignalStrength, RSSI and DataRateIndex
 * before calling ShowDataRates or SetSignalLevel, because both read those fields without null
 * checks. Two index spaces are in play: the position in the rate combo, and the index into the
 * SignalLevels arrays. GetPartsDataRateIndex maps combo text to the array index, and
 * GetSelectedIndex maps a stored index back to a combo position. A rate change, a bonding toggle,
 * a click on the form or the refresh button asks NetworkLink to recompute status and RSSI, then
 * redraws the meter.
 */
namespace BelveVik.WirelessDesigner
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
	using BelveVik.WirelessDesigner.Common;
    using CyteNix.Utilities;

    /// <summary>
    /// Summary description for LinkPropertiesDlg.
    /// </summary>
    internal class LinkPropertiesDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label m_RSSI;
        private System.Windows.Forms.Label m_distanceLabel;
        private System.Windows.Forms.TextBox m_distance;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.TextBox m_status;
        private System.Windows.Forms.Label m_message;

        /// <summary>
        /// m_dataRateIndex is written from the combo's SelectedIndex and is clamped by
        /// ValidateRateIndex. m_partsFileRateIndex indexes the SignalLevels threshold arrays.
        /// m_prevRateIndex keeps the link's index from before the last rate change. All three start
        /// at -1 until a caller or handler sets them.
        /// </summary>
        private int m_dataRateIndex = -1,
        m_partsFileRateIndex = -1,
        m_prevRateIndex = -1;
        /// <summary>
        /// Rate values from the parts data. ShowDataRates matches their integer parts against the
        /// rate constants below, and a value of exactly 0 is listed as "Not Applicable".
        /// </summary>
        private double[] m_dataRateVal = null;
        /// <summary>
        /// Holds the goodSignal, moderateSignal and weakSignal arrays in dBm, one entry per
        /// parts-file rate index.
        /// </summary>
        private SignalLevels m_signalStrength;
        /// <summary>
        /// Link RSSI in dBm. Convert.ToInt32 rounds it to a whole number before it is given to the
        /// meter.
        /// </summary>
        private double m_rssiVal;
        /// <summary>
        /// Distance parsed by OnOK. It takes its unit from the Units setter, and the Distance
        /// getter returns it.
        /// </summary>
        private PhysicalValue m_distanceVal = new PhysicalValue();

        private NetworkLink m_link = null;

        /// <summary>
        /// Together with m_frenselZoneVal, only receives the unit chosen in Units; the displayed
        /// heights come from m_link instead.
        /// </summary>
        private PhysicalValue m_earthCurveVal = new PhysicalValue();
        private PhysicalValue m_frenselZoneVal = new PhysicalValue();

        /// <summary>
        /// Signal meter created in code and placed over m_placeholder's bounds in the constructor.
        /// </summary>
        private QuantityBar m_signalLevel = new QuantityBar();

        /// <summary>
        /// When false, ShowPathStudyMsg does nothing.
        /// </summary>
        private bool m_outDoorApplication;

        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label m_goodLevel;
        private System.Windows.Forms.Label m_moderateLevel;
        private System.Windows.Forms.Label m_weakLevel;
        private System.Windows.Forms.Label m_brokenLevel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label m_site1Signal;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label m_site1Name;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label m_site2Name;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label m_site2Signal;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label m_freeSpaceLoss;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label m_earthCurveLabel;
        private System.Windows.Forms.Label m_fresnelZoneLabel;
        private System.Windows.Forms.GroupBox m_infoBox;
        private System.Windows.Forms.PictureBox m_infoIcon;
        private System.Windows.Forms.Label m_earthCurvatureHeight;
        private System.Windows.Forms.Label m_frenselZone;
        private System.Windows.Forms.Label m_pathStudyMsg;
        private System.Windows.Forms.Label m_lblChannelBonding;
        private System.Windows.Forms.CheckBox m_channelBonding;
        private PictureBox m_placeholder;

        /// <summary>
        /// Margin in dB added above the good threshold and below the weak threshold, so the meter's
        /// range extends past both thresholds.
        /// </summary>
        public int QUANTITY_SPACER = 2;

        public ComboBox m_dataRate;
        private Button m_refreshLink;

        public LinkPropertiesDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();

            // Builds a 36x36 bitmap from the system information icon for the info box.
            Icon information = new Icon(SystemIcons.Information, 36, 36);
            Bitmap bitmap = information.ToBitmap();
            m_infoIcon.Image = bitmap;

            //setup the signal meter
            m_signalLevel.DrawingOrientation = QuantityBar.Orientation.Left_to_Right;
            // The meter copies the location and size of the designer placeholder, so the layout
            // can be changed in the designer without touching this code.
            m_signalLevel.Location = m_placeholder.Location;
            m_signalLevel.Size = m_placeholder.Size;
            // Default range of -100 to -60 dBm; SetSignalLevel and SetSignalProblem replace it.
            m_signalLevel.HighestQuantity = -60;
            m_signalLevel.LowestQuantity = -100;
            m_signalLevel.Name = "m_signalLevel";
            m_signalLevel.Outline = Pens.Black;
            this.Controls.Add(m_signalLevel);
        }

        public PhysicalValue.Unit Units
        {
            set
            {
                // Replaces the "UNIT" token in the label text. After the first set the token is
                // gone, so setting Units a second time changes only the stored units, not the
                // labels.
                m_distanceLabel.Text = m_distanceLabel.Text.Replace("UNIT", PhysicalValue.GetUnitName(value));
                m_distanceVal.UnitDetails = value;

                // Earth-curve and Fresnel labels use "meters" for MetricDistance and "feet" for
                // any other unit type; only the distance label uses GetUnitName.
                string unitText = "feet";
                if (value.unit == PhysicalValue.UnitType.MetricDistance)
                {
                    unitText = "meters";
                }
                m_earthCurveLabel.Text = m_earthCurveLabel.Text.Replace("UNIT", unitText);
                m_earthCurveVal.UnitDetails = value;

                unitText = "feet";
                if (value.unit == PhysicalValue.UnitType.MetricDistance)
                {
                    unitText = "meters";
                }
                m_fresnelZoneLabel.Text = m_fresnelZoneLabel.Text.Replace("UNIT", unitText);
                m_frenselZoneVal.UnitDetails = value;
            }
        }

        public void ShowPathStudyMsg()
        {
            // Shows the info box only for outdoor applications, and swaps in the default-size
            // information icon.
            if (m_outDoorApplication)
            {
                m_infoBox.Visible = true;
                m_infoIcon.Image = SystemIcons.Information.ToBitmap();
            }
        }

        public void SetSiteDetails(string name1, double signal1, 
                                   string name2, double signal2)
        {
            m_site1Name.Text = name1;
            // Rounds to whole dBm; for example, -72.4 is shown as "-72dBm".
            m_site1Signal.Text = string.Format("{0}dBm", signal1.ToString("F0"));

            m_site2Name.Text = name2;
            m_site2Signal.Text = string.Format("{0}dBm", signal2.ToString("F0"));
        }

        /// <summary>
        /// Redraws the legend and the meter for the current rate. It clamps the rate index, maps it
        /// to a parts-file index, computes the four threshold bands, sets the meter's range and
        /// colours, then writes the RSSI and the link's path figures. It hides any message left by
        /// SetSignalProblem.
        /// </summary>
        public void SetSignalLevel()
        {
            //set message to be invisible
            m_message.Visible = false;

            // With channel bonding on, every threshold and both meter bounds move up by 4 dB.
            int spacer = 0;
            if (m_link.ChannelBonding)
                spacer = 4;

            // Clamp first, because for non-IHN links GetPartsDataRateIndex returns m_dataRateIndex
            // unchanged and it is used directly as an array index below.
            ValidateRateIndex();

            m_partsFileRateIndex = this.GetPartsDataRateIndex();

            // Example without bonding: good -65.4, moderate -75.6, weak -85 give excellent -65,
            // good -76, slightlyLow -77, poor -85. The legend then reads " > -65", "[-65, -76]",
            // "[-77, -85]", " < -85". With bonding, each value is 4 higher.
            int excellent = Convert.ToInt32(Math.Round(m_signalStrength.goodSignal[m_partsFileRateIndex])) + spacer;
            int good = Convert.ToInt32(Math.Round(m_signalStrength.moderateSignal[m_partsFileRateIndex])) + spacer;
            int slightlyLow = Convert.ToInt32((Math.Round(m_signalStrength.moderateSignal[m_partsFileRateIndex]))) - 1 + spacer ;
            int poor = Convert.ToInt32(Math.Round(m_signalStrength.weakSignal[m_partsFileRateIndex])) + spacer ;

            m_goodLevel.Text = " > " +
                (excellent);
            m_moderateLevel.Text = "[" + (excellent) +
                ", " + (good) + "]";
            m_weakLevel.Text = "[" + (slightlyLow) + ", " +
                (poor) + "]";
            m_brokenLevel.Text = " < " + (poor);

            m_signalLevel.Fill = true;

            // Convert.ToInt32 rounds to the nearest integer; with the example above, the meter
            // runs from -87 up to -63 dBm.
            m_signalLevel.HighestQuantity = Convert.ToInt32(m_signalStrength.goodSignal[m_partsFileRateIndex])
                + QUANTITY_SPACER + spacer;

            m_signalLevel.LowestQuantity = Convert.ToInt32(m_signalStrength.weakSignal[m_partsFileRateIndex])
                - QUANTITY_SPACER + spacer;

            // The meter's current value is the link RSSI rounded to whole dBm.
            m_signalLevel.CurrentQuantity = Convert.ToInt32(m_rssiVal);

            //make the colors
            m_signalLevel.LowColor = NetworkLink.GetLinkPen(NetworkLink.LinkStatus.Poor).Color;
            // The meter's low and high ends take the Poor and Excellent link colours, and the Good
            // colour is anchored at the moderate threshold.
            m_signalLevel.HighColor = NetworkLink.GetLinkPen(NetworkLink.LinkStatus.Excellent).Color;
            m_signalLevel.SetColorPosition(NetworkLink.GetLinkPen(NetworkLink.LinkStatus.Good).Color,
                Convert.ToInt32(m_signalStrength.moderateSignal[m_partsFileRateIndex]));

            m_RSSI.Text = m_rssiVal.ToString("F0") + "dBm";

            // Free-space loss is shown with one decimal, earth-curvature height with two, Fresnel
            // zone with one.
            m_freeSpaceLoss.Text = string.Format("{0}db", m_link.FreeSpaceLoss.ToString("F1"));
            m_earthCurvatureHeight.Text = string.Format("{0}", m_link.EarthCurvatureHeight.ToString("F2"));
            m_frenselZone.Text = string.Format("{0}", m_link.FrenselZone.ToString("F1"));
        }

        /// <summary>
        /// Pulls an index that is too large down to the last valid one; for example, with 4
        /// threshold entries an index of 6 becomes 3. Negative indexes are left unchanged.
        /// </summary>
        public void ValidateRateIndex()
        {
            //this is done in the event that the parts file on disk
            //is changed to have less operating data rates. If they
            //were to load a network file that had higher data rates
            //that had less operating settings, this would produce a crash.
            if (m_signalStrength.goodSignal.Length <= m_dataRateIndex)
                m_dataRateIndex = m_signalStrength.goodSignal.Length - 1;
        }

        /// <summary>
        /// Gets the index of the parts file data rates.
        /// </summary>
        private int GetPartsDataRateIndex()
        {
            // Side effect: copies the combo's current text to the link on every call.
            m_link.DataRateText = m_dataRate.Text;


            // The text-to-index mapping applies only when both radio families contain "IHN". The
            // returned values 2 to 7 equal the MCS_x_INDEX constants. Any other text falls through
            // to m_dataRateIndex.
            if (((Radio)m_link.First.Hardware.Details).Family.Contains("IHN") &&
                ((Radio)m_link.Second.Hardware.Details).Family.Contains("IHN"))
            {
                // "6 Mbps" and "54 Mbps" need exact matches. The MCS entries are matched by
                // prefix, because their text also carries a rate that depends on bonding.
                if (m_dataRate.Text == "6 Mbps")
                    return 0;
                if (m_dataRate.Text == "54 Mbps")
                    return 1;
                if (m_dataRate.Text.Contains("MCS0"))
                    return 2;
                if (m_dataRate.Text.Contains("MCS8"))
                    return 3;
                if (m_dataRate.Text.Contains("MCS4"))
                    return 4;
                if (m_dataRate.Text.Contains("MCS7"))
                    return 5;
                if (m_dataRate.Text.Contains("MCS12"))
                    return 6;
                if (m_dataRate.Text.Contains("MCS15"))
                    return 7;
            }

            return m_dataRateIndex;
        }

        /// <summary>
        /// Reverse of GetPartsDataRateIndex: it treats m_dataRateIndex as a parts-file index and
        /// returns the combo position of that rate in the list ShowDataRates builds for the same
        /// mode and bonding state.
        /// </summary>
        public int GetSelectedIndex()
        {
            if (((Radio)m_link.First.Hardware.Details).Family.Contains("IHN") &&
                ((Radio)m_link.Second.Hardware.Details).Family.Contains("IHN"))
            {
                // If either site is INDEPENDENT, the list holds only 6, 54, MCS0, MCS4 and MCS7,
                // so the positions are compacted: with bonding MCS0, MCS4 and MCS7 become 0 to 2,
                // and without bonding all five become 0 to 4.
                if (m_link.First.Mode == NetworkSite.SiteMode.INDEPENDENT ||
                    m_link.Second.Mode == NetworkSite.SiteMode.INDEPENDENT)
                {
                    if (m_link.ChannelBonding)
                    {
                        if (m_dataRateIndex == MCS_0_INDEX)
                            return 0;
                        if (m_dataRateIndex == MCS_4_INDEX)
                            return 1;
                        if (m_dataRateIndex == MCS_7_INDEX)
                            return 2;

                        return m_dataRateIndex;
                    }
                    else
                    {
                        if (m_dataRateIndex == 0)
                            return 0;
                        if (m_dataRateIndex == 1)
                            return 1;
                        if (m_dataRateIndex == MCS_0_INDEX)
                            return 2;
                        if (m_dataRateIndex == MCS_4_INDEX)
                            return 3;
                        if (m_dataRateIndex == MCS_7_INDEX)
                            return 4;

                        return m_dataRateIndex;
                    }
                }
                else
                {
                    // Non-independent bonded lists drop 6 and 54, so MCS0 through MCS15 shift down
                    // by two to positions 0 to 5. Unbonded lists keep parts order, so the index is
                    // returned unchanged.
                    if (m_link.ChannelBonding)
                    {
                        if (m_dataRateIndex == MCS_0_INDEX)
                            return 0;
                        if (m_dataRateIndex == MCS_8_INDEX)
                            return 1;
                        if (m_dataRateIndex == MCS_4_INDEX)
                            return 2;
                        if (m_dataRateIndex == MCS_7_INDEX)
                            return 3;
                        if (m_dataRateIndex == MCS_12_INDEX)
                            return 4;
                        if (m_dataRateIndex == MCS_15_INDEX)
                            return 5;

                        return m_dataRateIndex;
                    }
                }
            }

            return m_dataRateIndex;
        }

        /// <summary>
        /// Parts-file indexes of the MCS rates, matching the values returned by
        /// GetPartsDataRateIndex.
        /// </summary>
        public const int MCS_0_INDEX = 2;
        public const int MCS_8_INDEX = 3;
        public const int MCS_4_INDEX = 4;
        public const int MCS_7_INDEX = 5;
        public const int MCS_12_INDEX = 6;
        public const int MCS_15_INDEX = 7;

        /// <summary>
        /// Integer rate values that ShowDataRates matches entries of m_dataRateVal against. The
        /// _CB_ values are used only as display text when channel bonding is on.
        /// </summary>
        public const int MBPS_6 = 6;
        public const int MCS_0_RATE = 7;
        public const int MCS_4_RATE = 44;
        public const int MBPS_54 = 54;
        public const int MCS_7_RATE = 72;

        public const int MCS_0_CB_RATE = 15;
        public const int MCS_4_CB_RATE = 90;
        public const int MCS_7_CB_RATE = 150;

        public const int MCS_8_RATE = 14;
        public const int MCS_12_RATE = 87;
        public const int MCS_15_RATE = 144;

        public const int MCS_8_CB_RATE = 30;
        public const int MCS_12_CB_RATE = 180;
        public const int MCS_15_CB_RATE = 300;

        /// <summary>
        /// An entry exactly equal to this is shown as "Not Applicable" for non-IHN links.
        /// </summary>
        public const int NA_RATE = 0;

        /// <summary>
        /// Fills the data rate list for the current link.
        /// </summary>
        public void ShowDataRates(bool reset)
        {
            // Rebuilds the list from scratch, so an existing selection is lost unless reset
            // restores one.
            m_dataRate.Items.Clear();

            if (((Radio)m_link.First.Hardware.Details).Family.Contains("IHN") &&
                    ((Radio)m_link.Second.Hardware.Details).Family.Contains("IHN"))
            {
                if (m_link.First.Mode == NetworkSite.SiteMode.INDEPENDENT ||
                    m_link.Second.Mode == NetworkSite.SiteMode.INDEPENDENT)
                {
                    // Items are added in the order of m_dataRateVal. Values that match no case are
                    // skipped, and 6 and 54 Mbps are left out while bonding is on.
                    for (int i = 0; i < m_dataRateVal.Length; i++)
                    {
                        // The cast truncates, so 6.5 would match MBPS_6.
                        switch ((int)m_dataRateVal[i])
                        {
                            case MBPS_6:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format(MBPS_6 + " Mbps"));
                                break;
                            case MBPS_54:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format(MBPS_54 + " Mbps"));
                                break;
                            case MCS_0_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS0: " + MCS_0_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS0: " + MCS_0_CB_RATE + " Mbps"));
                                break;
                            case MCS_4_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS4: " + MCS_4_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS4: " + MCS_4_CB_RATE + " Mbps"));
                                break;
                            case MCS_7_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS7: " + MCS_7_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS7: " + MCS_7_CB_RATE + " Mbps"));
                                break;
                        }
                    }
                }
                else
                {
                    // Non-independent IHN links also offer MCS8, MCS12 and MCS15.
                    for (int i = 0; i < m_dataRateVal.Length; i++)
                    {
                        switch ((int)m_dataRateVal[i])
                        {
                            case MBPS_6:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format(MBPS_6 + " Mbps"));
                                break;
                            case MBPS_54:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format(MBPS_54 + " Mbps"));
                                break;
                            case MCS_0_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS0: " + MCS_0_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS0: " + MCS_0_CB_RATE + " Mbps"));
                                break;
                            case MCS_8_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS8: " + MCS_8_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS8: " + MCS_8_CB_RATE + " Mbps"));
                                break;
                            case MCS_4_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS4: " + MCS_4_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS4: " + MCS_4_CB_RATE + " Mbps"));
                                break;
                            case MCS_7_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS7: " + MCS_7_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS7: " + MCS_7_CB_RATE + " Mbps"));
                                break;
                            case MCS_12_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS12: " + MCS_12_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS12: " + MCS_12_CB_RATE + " Mbps"));
                                break;
                            case MCS_15_RATE:
                                if (!m_link.ChannelBonding)
                                    m_dataRate.Items.Add(string.Format("MCS15: " + MCS_15_RATE + " Mbps"));
                                else
                                    m_dataRate.Items.Add(string.Format("MCS15: " + MCS_15_CB_RATE + " Mbps"));
                                break;
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < m_dataRateVal.Length; i++)
                {
                    // For other radios every entry is listed; for example, 11 becomes "11.00
                    // Mbps", with two spaces.
                    if (m_dataRateVal[i] == NA_RATE) // n/a
                        m_dataRate.Items.Add("Not Applicable");
                    else
                        m_dataRate.Items.Add(String.Format("{0}  Mbps", m_dataRateVal[i].ToString("F2")));
                }
            }

            // with performance links the number of datarates can 
            // change frequently, make sure the index is not out of bounds
            if (reset)
            {
                // Setting SelectedIndex throws ArgumentOutOfRangeException when the index is
                // outside the rebuilt list, and the exception is ignored here. A valid index
                // raises SelectedIndexChanged, which runs OnDataRateChange and recomputes the
                // link.
                try
                {
                    m_dataRate.SelectedIndex = this.GetSelectedIndex();
                }
                catch (Exception) { }
            }
            m_link.DataRateText = m_dataRate.Text;
        }

        public void SetSignalProblem(string text)
        {
            // Shows that the signal cannot be computed: the meter is collapsed to the single value
            // 1 and left unfilled, RSSI reads N/A and the message is shown. The next
            // SetSignalLevel call hides the message again.
            m_signalLevel.Fill = false;
            m_RSSI.Text = "N/A";
            m_message.Text = text;
            m_message.Visible = true;

            m_signalLevel.LowestQuantity = 1;
            m_signalLevel.HighestQuantity = 1;
            m_signalLevel.CurrentQuantity = 1;
        }

        public bool IsOutDoorApplication
        {
            get { return m_outDoorApplication; }
            set { m_outDoorApplication = value; }
        }

        public int PartsFileRateIndex
        {
            get { return m_partsFileRateIndex; }
            set { m_partsFileRateIndex = value; }
        }

        public string DataRateText
        {
            get { return m_dataRate.Text; }
        }

        public bool EnableDistance
        {
            set
            {
                m_distance.Enabled = value;
            }
            get
            {
                return m_distance.Enabled;
            }
        }

        /// <summary>
        /// The getter returns the value stored by the last OK attempt; the setter writes only the
        /// text box, which OnOK parses again.
        /// </summary>
        public double Distance
        {
            get 
            {
                return m_distanceVal.Value;
            }
            set
            {
                m_distance.Text = value.ToString();
            }
        }

        public int DataRateIndex
        {
            get { return m_dataRateIndex; }
            set { m_dataRateIndex = value; }
        }

        public int PreviousRateIndex
        {
            get { return m_prevRateIndex; }
            set { m_prevRateIndex = value; }
        }

        public double[] DataRate
        {
            get { return m_dataRateVal; }
            set { m_dataRateVal = value; }
        }

        public SignalLevels SignalStrength
        {
            get { return m_signalStrength; }
            set { m_signalStrength = value; }
        }

        public double RSSI
        {
            get { return m_rssiVal; }
            set { m_rssiVal = value; }
        }


        public NetworkLink Link
        {
            get { return m_link; }
            set { m_link = value; }
        }

        public NetworkLink.LinkStatus Status
        {
            set
            {
                // Shows the enum member's name in the link colour for that status.
                m_status.Text = Enum.GetName(typeof(NetworkLink.LinkStatus), value);
                m_status.ForeColor = NetworkLink.GetLinkPen(value).Color;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinkPropertiesDlg));
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
            System.Windows.Forms.Label label14;
            System.Windows.Forms.Label label8;
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.m_goodLevel = new System.Windows.Forms.Label();
            this.m_moderateLevel = new System.Windows.Forms.Label();
            this.m_weakLevel = new System.Windows.Forms.Label();
            this.m_brokenLevel = new System.Windows.Forms.Label();
            this.m_RSSI = new System.Windows.Forms.Label();
            this.m_distanceLabel = new System.Windows.Forms.Label();
            this.m_distance = new System.Windows.Forms.TextBox();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_status = new System.Windows.Forms.TextBox();
            this.m_message = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.m_site1Signal = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_site1Name = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_site2Name = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.m_site2Signal = new System.Windows.Forms.Label();
            this.m_dataRate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.m_freeSpaceLoss = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.m_earthCurveLabel = new System.Windows.Forms.Label();
            this.m_fresnelZoneLabel = new System.Windows.Forms.Label();
            this.m_infoBox = new System.Windows.Forms.GroupBox();
            this.m_pathStudyMsg = new System.Windows.Forms.Label();
            this.m_earthCurvatureHeight = new System.Windows.Forms.Label();
            this.m_frenselZone = new System.Windows.Forms.Label();
            this.m_lblChannelBonding = new System.Windows.Forms.Label();
            this.m_channelBonding = new System.Windows.Forms.CheckBox();
            this.m_refreshLink = new System.Windows.Forms.Button();
            this.m_infoIcon = new System.Windows.Forms.PictureBox();
            this.m_placeholder = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label14 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_infoBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_infoIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_placeholder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            tableLayoutPanel1.Controls.Add(this.label5, 0, 2);
            tableLayoutPanel1.Controls.Add(this.label6, 0, 3);
            tableLayoutPanel1.Controls.Add(this.m_goodLevel, 1, 0);
            tableLayoutPanel1.Controls.Add(this.m_moderateLevel, 1, 1);
            tableLayoutPanel1.Controls.Add(this.m_weakLevel, 1, 2);
            tableLayoutPanel1.Controls.Add(this.m_brokenLevel, 1, 3);
            tableLayoutPanel1.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_goodLevel
            // 
            resources.ApplyResources(this.m_goodLevel, "m_goodLevel");
            this.m_goodLevel.Name = "m_goodLevel";
            // 
            // m_moderateLevel
            // 
            resources.ApplyResources(this.m_moderateLevel, "m_moderateLevel");
            this.m_moderateLevel.Name = "m_moderateLevel";
            // 
            // m_weakLevel
            // 
            resources.ApplyResources(this.m_weakLevel, "m_weakLevel");
            this.m_weakLevel.Name = "m_weakLevel";
            // 
            // m_brokenLevel
            // 
            resources.ApplyResources(this.m_brokenLevel, "m_brokenLevel");
            this.m_brokenLevel.Name = "m_brokenLevel";
            // 
            // label14
            // 
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // m_RSSI
            // 
            resources.ApplyResources(this.m_RSSI, "m_RSSI");
            this.m_RSSI.Name = "m_RSSI";
            // 
            // m_distanceLabel
            // 
            resources.ApplyResources(this.m_distanceLabel, "m_distanceLabel");
            this.m_distanceLabel.Name = "m_distanceLabel";
            // 
            // m_distance
            // 
            resources.ApplyResources(this.m_distance, "m_distance");
            this.m_distance.Name = "m_distance";
            // 
            // m_OK
            // 
            resources.ApplyResources(this.m_OK, "m_OK");
            this.m_OK.Name = "m_OK";
            this.m_OK.UseVisualStyleBackColor = true;
            this.m_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // m_status
            // 
            this.m_status.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.m_status, "m_status");
            this.m_status.ForeColor = System.Drawing.Color.Lime;
            this.m_status.Name = "m_status";
            this.m_status.ReadOnly = true;
            // 
            // m_message
            // 
            resources.ApplyResources(this.m_message, "m_message");
            this.m_message.Name = "m_message";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // m_site1Signal
            // 
            resources.ApplyResources(this.m_site1Signal, "m_site1Signal");
            this.m_site1Signal.Name = "m_site1Signal";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_site1Name);
            this.groupBox1.Controls.Add(label14);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.m_site1Signal);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_site1Name
            // 
            this.m_site1Name.AutoEllipsis = true;
            resources.ApplyResources(this.m_site1Name, "m_site1Name");
            this.m_site1Name.Name = "m_site1Name";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.m_site2Name);
            this.groupBox2.Controls.Add(label8);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.m_site2Signal);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // m_site2Name
            // 
            this.m_site2Name.AutoEllipsis = true;
            resources.ApplyResources(this.m_site2Name, "m_site2Name");
            this.m_site2Name.Name = "m_site2Name";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // m_site2Signal
            // 
            resources.ApplyResources(this.m_site2Signal, "m_site2Signal");
            this.m_site2Signal.Name = "m_site2Signal";
            // 
            // m_dataRate
            // 
            this.m_dataRate.FormattingEnabled = true;
            resources.ApplyResources(this.m_dataRate, "m_dataRate");
            this.m_dataRate.Name = "m_dataRate";
            this.m_dataRate.SelectedIndexChanged += new System.EventHandler(this.OnDataRateChange);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // m_freeSpaceLoss
            // 
            resources.ApplyResources(this.m_freeSpaceLoss, "m_freeSpaceLoss");
            this.m_freeSpaceLoss.Name = "m_freeSpaceLoss";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // m_earthCurveLabel
            // 
            resources.ApplyResources(this.m_earthCurveLabel, "m_earthCurveLabel");
            this.m_earthCurveLabel.Name = "m_earthCurveLabel";
            // 
            // m_fresnelZoneLabel
            // 
            resources.ApplyResources(this.m_fresnelZoneLabel, "m_fresnelZoneLabel");
            this.m_fresnelZoneLabel.Name = "m_fresnelZoneLabel";
            // 
            // m_infoBox
            // 
            this.m_infoBox.BackColor = System.Drawing.Color.Transparent;
            this.m_infoBox.Controls.Add(this.m_infoIcon);
            this.m_infoBox.Controls.Add(this.m_pathStudyMsg);
            resources.ApplyResources(this.m_infoBox, "m_infoBox");
            this.m_infoBox.Name = "m_infoBox";
            this.m_infoBox.TabStop = false;
            // 
            // m_pathStudyMsg
            // 
            resources.ApplyResources(this.m_pathStudyMsg, "m_pathStudyMsg");
            this.m_pathStudyMsg.Name = "m_pathStudyMsg";
            this.m_pathStudyMsg.UseWaitCursor = true;
            // 
            // m_earthCurvatureHeight
            // 
            resources.ApplyResources(this.m_earthCurvatureHeight, "m_earthCurvatureHeight");
            this.m_earthCurvatureHeight.Name = "m_earthCurvatureHeight";
            // 
            // m_frenselZone
            // 
            resources.ApplyResources(this.m_frenselZone, "m_frenselZone");
            this.m_frenselZone.Name = "m_frenselZone";
            // 
            // m_lblChannelBonding
            // 
            resources.ApplyResources(this.m_lblChannelBonding, "m_lblChannelBonding");
            this.m_lblChannelBonding.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblChannelBonding.Name = "m_lblChannelBonding";
            // 
            // m_channelBonding
            // 
            resources.ApplyResources(this.m_channelBonding, "m_channelBonding");
            this.m_channelBonding.Name = "m_channelBonding";
            this.m_channelBonding.UseVisualStyleBackColor = true;
            this.m_channelBonding.Click += new System.EventHandler(this.OnChangeChannelBonding);
            // 
            // m_refreshLink
            // 
            this.m_refreshLink.Image = global::BelveVik.WirelessDesigner.Properties.Resources.refresh;
            resources.ApplyResources(this.m_refreshLink, "m_refreshLink");
            this.m_refreshLink.Name = "m_refreshLink";
            this.m_refreshLink.UseVisualStyleBackColor = true;
            this.m_refreshLink.Click += new System.EventHandler(this.m_refreshLink_Click);
            // 
            // m_infoIcon
            // 
            this.m_infoIcon.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_infoIcon, "m_infoIcon");
            this.m_infoIcon.Name = "m_infoIcon";
            this.m_infoIcon.TabStop = false;
            // 
            // m_placeholder
            // 
            resources.ApplyResources(this.m_placeholder, "m_placeholder");
            this.m_placeholder.Name = "m_placeholder";
            this.m_placeholder.TabStop = false;
            // 
            // pictureBox4
            // 
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox3
            // 
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // LinkPropertiesDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_refreshLink);
            this.Controls.Add(this.m_channelBonding);
            this.Controls.Add(this.m_lblChannelBonding);
            this.Controls.Add(this.m_infoBox);
            this.Controls.Add(this.m_frenselZone);
            this.Controls.Add(this.m_earthCurvatureHeight);
            this.Controls.Add(this.m_fresnelZoneLabel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.m_earthCurveLabel);
            this.Controls.Add(this.m_freeSpaceLoss);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.m_dataRate);
            this.Controls.Add(this.m_placeholder);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.label11);
            this.Controls.Add(tableLayoutPanel1);
            this.Controls.Add(this.m_message);
            this.Controls.Add(this.m_status);
            this.Controls.Add(label2);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_distance);
            this.Controls.Add(this.m_distanceLabel);
            this.Controls.Add(this.m_RSSI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinkPropertiesDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.Click += new System.EventHandler(this.LinkPropertiesDlg_Click);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_infoBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_infoIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_placeholder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void OnOK(object sender, EventArgs e)
        {
            bool ret = true;

            double distance;
            // On a parse failure, distance is 0 here, so the non-positive check below also fails.
            if (!double.TryParse(m_distance.Text, out distance))
            {
                MessageBox.Show(this, PWDStringTable.NewLnkDlg_NoDistMsg,
                    PWDStringTable.NewLnkDlg_NoDistCap);
                ret = false;
            }
            // The value is stored before validation, so Distance returns even a rejected entry.
            m_distanceVal.Value = distance;
            if (distance <= 0.0)
            {
                MessageBox.Show(this, PWDStringTable.NewLnkDlg_NegDistMsg,
                    PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ret = false;
            }
            else if (Link.First.Radio.Family == "RLX_FH")
            {
                if (m_distanceVal.UnitGroup == PhysicalValue.UnitType.EnglishDistance &&
                    m_distanceVal > NetworkLink.MAX_ENGLISH)
                {
                    MessageBox.Show(this, string.Format("{0} {1} {2}",
                        PWDStringTable.NewLnkDlg_MxDistMsg, NetworkLink.MAX_ENGLISH.Value,
                        PhysicalValue.GetUnitName(NetworkLink.MAX_ENGLISH.UnitDetails)),
                        "Distance Too Large", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ret = false;
                }
                else if (m_distanceVal.UnitGroup == PhysicalValue.UnitType.MetricDistance &&
                    m_distanceVal > NetworkLink.MAX_METRIC)
                {
                    MessageBox.Show(this, string.Format("{0} {1} {2}",
                        PWDStringTable.NewLnkDlg_MxDistMsg, NetworkLink.MAX_METRIC.Value,
                        PhysicalValue.GetUnitName(NetworkLink.MAX_METRIC.UnitDetails)),
                        "Distance Too Large", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ret = false;
                }               
            }

            // Closes with OK only if every check passed; otherwise keeps the dialog open and
            // selects the distance text for correction.
            if (ret)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                m_distance.Select();
                m_distance.SelectAll();
            }
        }

        public void RefreshChannelBonding()
        {
            // Bonding can be chosen only when both radio families contain "IHN"; otherwise it is
            // cleared and greyed out. Setting Checked in code does not raise Click, so
            // OnChangeChannelBonding does not run here.
            if (m_link.First.Radio.Family.Contains("IHN") &&
                m_link.Second.Radio.Family.Contains("IHN"))
            {
                m_channelBonding.Enabled = true;
                m_lblChannelBonding.ForeColor = Color.Black;
                if (m_link.ChannelBonding)
                    m_channelBonding.Checked = true;
                else
                    m_channelBonding.Checked = false;
            }
            else
            {
                m_lblChannelBonding.ForeColor = Color.Gray;
                m_channelBonding.Checked = false;
                m_channelBonding.Enabled = false;
            }
        }

        /// <summary>
        /// Runs for user selections and for SelectedIndex set by ShowDataRates.
        /// </summary>
        private void OnDataRateChange(object sender, EventArgs e)
        {
            // Reads the link's own index before SetRateIndex overwrites it.
            m_prevRateIndex = m_link.DataRateIndex;
            m_link.SetRateIndex(m_dataRate.SelectedIndex);
            m_dataRateIndex = m_dataRate.SelectedIndex;

            m_partsFileRateIndex = GetPartsDataRateIndex();

            // The first call redraws the thresholds for the new rate using the old RSSI.
            // UpdateLinkStatus then recomputes the RSSI for each end, using each site's antenna
            // index toward the other, and the second call redraws the meter with the new value.
            this.SetSignalLevel();

            m_link.UpdateLinkStatus(m_link.First.GetAntennaIndex(m_link.Second.Name),
                m_link.Second.GetAntennaIndex(m_link.First.Name));

            //show RSSI of each site
            m_site1Signal.Text = string.Format("{0}dBm", m_link.FirstRSSI.ToString("F0"));
            m_site2Signal.Text = string.Format("{0}dBm", m_link.SecondRSSI.ToString("F0"));
            m_RSSI.Text = string.Format("{0}dBm", m_link.SignalLevel.ToString("F0"));
            m_rssiVal = m_link.SignalLevel;

            this.SetSignalLevel();
            this.Status = m_link.SignalStatus;

            this.Refresh();
        }

        private void OnChangeChannelBonding(object sender, EventArgs e)
        {
            if (m_channelBonding.Checked)
            {
                // Both branches restart at index 0 so that the rebuilt list, whose length depends
                // on bonding, gets an index that GetSelectedIndex maps to its first position.
                m_link.ChannelBonding = true;
                m_dataRateIndex = 0;
            }
            else
            {
                m_link.ChannelBonding = false;
                m_dataRateIndex = 0;
            }

            // Rebuilding with reset selects an item, which triggers OnDataRateChange to recompute
            // the signal for the new bonding state.
            this.ShowDataRates(true);
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens help topic "100107" from the application's help file, both for F1 and for the
            // title-bar help button.
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId,
                "100107");
        }

        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId,
                "100107");

            // Cancelling stops the form from switching to the context-help cursor after help has
            // opened.
            e.Cancel = true;
        }

        private void LinkPropertiesDlg_Click(object sender, EventArgs e)
        {
            double distance;
            // Recomputes only when the text parses and differs exactly from the link's stored
            // distance in the link's own unit group; otherwise the click does nothing.
            if (!double.TryParse(m_distance.Text, out distance) ||
                Link.Distance.Get(Link.Distance.UnitGroup) == distance)
                return;

            // The link takes the new distance before UpdateLinkStatus, so the new RSSI values
            // reflect it.
            Link.SetDistanceQuantity(distance);

            m_link.UpdateLinkStatus(m_link.First.GetAntennaIndex(m_link.Second.Name),
                m_link.Second.GetAntennaIndex(m_link.First.Name));

            m_site1Signal.Text = string.Format("{0}dBm", m_link.FirstRSSI.ToString("F0"));
            m_site2Signal.Text = string.Format("{0}dBm", m_link.SecondRSSI.ToString("F0"));
            m_RSSI.Text = string.Format("{0}dBm", m_link.SignalLevel.ToString("F0"));
            m_rssiVal = m_link.SignalLevel;

            // Called after m_rssiVal is updated so that the meter shows the recomputed level.
            this.SetSignalLevel();
            this.Status = m_link.SignalStatus;

            this.Refresh();
        }

        private void m_refreshLink_Click(object sender, EventArgs e)
        {
            double distance;
            // Same update path as a click on the form: parse, compare with the link's distance,
            // then recompute the status, site RSSI labels and meter.
            if (!double.TryParse(m_distance.Text, out distance) ||
                Link.Distance.Get(Link.Distance.UnitGroup) == distance)
                return;

            Link.SetDistanceQuantity(distance);

            m_link.UpdateLinkStatus(m_link.First.GetAntennaIndex(m_link.Second.Name),
                m_link.Second.GetAntennaIndex(m_link.First.Name));

            m_site1Signal.Text = string.Format("{0}dBm", m_link.FirstRSSI.ToString("F0"));
            m_site2Signal.Text = string.Format("{0}dBm", m_link.SecondRSSI.ToString("F0"));
            m_RSSI.Text = string.Format("{0}dBm", m_link.SignalLevel.ToString("F0"));
            m_rssiVal = m_link.SignalLevel;

            this.SetSignalLevel();
            this.Status = m_link.SignalStatus;

            this.Refresh();
        }
    }
}
