using System;
using System.Drawing;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;
using BelveVik.WirelessDesigner.Properties;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The Antenna Selector: the catalogue's antennas by type, checked against the radio's
    /// frequency range and, for an antenna already on a site, against its input connection.
    /// </summary>
    public partial class AntennaSelectorDlg : Form
    {
        #region Fields

        /// <summary>
        /// The AntennaSelector (the document)
        /// </summary>
        private AntennaSelector m_selector;

        /// <summary>
        /// The antennas of the chosen type; list position i shows m_currentAntennas[i]
        /// </summary>
        private Part[] m_currentAntennas = new Part[0];

        /// <summary>
        /// The required frequency range
        /// </summary>
        private FrequencyRange m_frRange;

        /// <summary>
        /// The antenna component, or null when only a part is chosen
        /// </summary>
        private PassiveComponent m_antenna;

        /// <summary>
        /// The new component part action
        /// </summary>
        private NewComponentPartAction m_selectionAction;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for choosing a part only
        /// </summary>
        /// <param name="selector">The antenna selector</param>
        /// <param name="range">The frequency range</param>
        public AntennaSelectorDlg(AntennaSelector selector, FrequencyRange range)
            : this(selector, range, null, "")
        {
        }

        /// <summary>
        /// Constructor for replacing the part of an antenna component
        /// </summary>
        /// <param name="selector">The antenna selector</param>
        /// <param name="range">The frequency range</param>
        /// <param name="component">The antenna component</param>
        /// <param name="radioName">The name of the radio</param>
        public AntennaSelectorDlg(AntennaSelector selector, FrequencyRange range,
            PassiveComponent component, string radioName)
        {
            InitializeComponent();

            m_selector = selector;
            m_frRange = range;
            m_antenna = component;

            string[] types = m_selector.GetAntennaTypes();
            if (types != null)
            {
                m_types.Items.AddRange(types);
            }
            if (m_types.Items.Count > 0)
            {
                m_types.SelectedIndex = 0;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the selected antenna; null when nothing is selected
        /// </summary>
        public Antenna SelectedAntenna
        {
            get
            {
                if (m_antennas.SelectedIndex != -1)
                    return m_currentAntennas[m_antennas.SelectedIndex] as Antenna;
                return null;
            }
            set
            {
                if (value == null)
                    return;
                m_types.SelectedItem = value.Type;
                for (int i = 0; i < m_currentAntennas.Length; i++)
                {
                    if (m_currentAntennas[i].PartNumber == value.PartNumber)
                    {
                        m_antennas.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the performed action
        /// </summary>
        /// <returns>The performed action; null unless OK replaced the part of a component</returns>
        public CyteNix.Utilities.Action GetPerformedAction()
        {
            return m_selectionAction;
        }

        /// <summary>
        /// Fills the antenna list with the antennas of the chosen type
        /// </summary>
        private void OnSelectType(object sender, EventArgs e)
        {
            m_antennas.Items.Clear();
            m_currentAntennas = m_selector.SelectAntennasByType(m_types.SelectedItem as string) ?? new Part[0];
            foreach (Part part in m_currentAntennas)
            {
                m_antennas.Items.Add(part.PartNumber);
            }
        }

        /// <summary>
        /// Shows the details of the chosen antenna
        /// </summary>
        private void OnSelectAntenna(object sender, EventArgs e)
        {
            Antenna antenna = SelectedAntenna;
            if (antenna == null)
            {
                m_gain.Clear();
                m_frequencyRange.Clear();
                m_connector.Clear();
                m_description.Clear();
                m_antennaPicture.Image = null;
                return;
            }
            m_gain.Text = antenna.GetGain(m_frRange).ToString() + " dBi";
            m_frequencyRange.Text = antenna.RequiredFrequency.Low.ToString() + " - "
                + antenna.RequiredFrequency.High.ToString() + " MHz";
            m_connector.Text = antenna.Input.Name;
            m_description.Text = antenna.Description;
            m_antennaPicture.Image = Resources.ResourceManager.GetObject(antenna.ImageName) as Image;
        }

        /// <summary>
        /// Called when an antenna is double clicked
        /// </summary>
        private void OnDoubleClickItem(object sender, EventArgs e)
        {
            if (m_antennas.SelectedIndex != -1)
            {
                OnOK(sender, e);
            }
        }

        /// <summary>
        /// Called when OK is clicked: a selection must exist, then the band is checked, then the
        /// connection of a component whose part is replaced.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            Antenna newAntenna = SelectedAntenna;
            if (newAntenna == null)
            {
                // Retry returns to the list, Cancel closes the dialog.
                if (MessageBox.Show(this, PWDStringTable.AntSelDlg_NoSelMsg,
                        PWDStringTable.No_Selection, MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                return;
            }
            if (!Settings.Default.DisableWarnings
                && !newAntenna.RequiredFrequency.ContainsFrequency(m_frRange))
            {
                if (MessageBox.Show(this, PWDStringTable.AntSelDlg_BadFreqMsg,
                        PWDStringTable.AntSelDlg_BadFreqCap, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
            }

            if (m_antenna != null && m_antenna.Details != null)
            {
                m_selectionAction = new NewComponentPartAction(newAntenna, m_antenna);
                m_selectionAction.Perform();
                Connection con = m_antenna.InputConnection;
                if (!Settings.Default.DisableWarnings && con != null && !con.Valid
                    && !con.Update(con.DesiredMaxCableCount))
                {
                    // A direct mount (zero length) gets the not-fit message, a cable the
                    // no-connection message. No undoes the swap and keeps the dialog open.
                    string msg = con.LengthQuantity == 0 ? PWDStringTable.AntSelDlg_NotFitMsg : PWDStringTable.AntSelDlg_NoConMsg;
                    string cap = con.LengthQuantity == 0 ? PWDStringTable.AntSelDlg_NotFitCap : PWDStringTable.AntSelDlg_NoConCap;
                    if (MessageBox.Show(this, msg, cap, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        m_selectionAction.Undo();
                        m_selectionAction = null;
                        return;
                    }
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion
    }
}
