using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;
using BelveVik.WirelessDesigner.Properties;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The Cable Selector: one cable of a connection, chosen by the connectors it joins, its type
    /// and its length. SelectedCable is null after OK when the user chose to remove the cable.
    /// </summary>
    public partial class CableSelectorDlg : Form
    {
        #region Fields

        /// <summary>
        /// The CableSelector (the document)
        /// </summary>
        private CableSelector m_selector;

        /// <summary>
        /// The connectors the cable's input end and output end may mate with
        /// </summary>
        private Connector[] m_inputOptions;
        private Connector[] m_outputOptions;

        /// <summary>
        /// The options in place when the dialog opened; choosing others adjusts the neighbours
        /// </summary>
        private int m_selectionA;
        private int m_selectionB;

        /// <summary>
        /// The lengths listed, in Cable.DEFAULT_CABLE_UNITS; list position i shows m_lengthValues[i]
        /// </summary>
        private int[] m_lengthValues = new int[0];

        /// <summary>
        /// The length to preselect when the type or the connectors change
        /// </summary>
        private int m_desiredLength;

        /// <summary>
        /// The cable of the chosen connectors, type and length, or null
        /// </summary>
        private Cable m_cable;

        private PhysicalValue.UnitType m_units = PhysicalValue.UnitType.EnglishDistance;
        private double m_frequency;
        private bool m_removed;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selector">The cable selector</param>
        /// <param name="selectionA">The index of the current input option</param>
        /// <param name="inputOptions">The connectors the cable's input may mate with</param>
        /// <param name="selectionB">The index of the current output option</param>
        /// <param name="outputOptions">The connectors the cable's output may mate with</param>
        /// <param name="positions">False keeps the connectors of both ends as they are</param>
        public CableSelectorDlg(CableSelector selector, int selectionA, Connector[] inputOptions,
            int selectionB, Connector[] outputOptions, bool positions)
        {
            InitializeComponent();

            m_selector = selector;
            m_inputOptions = inputOptions;
            m_outputOptions = outputOptions;
            m_selectionA = selectionA;
            m_selectionB = selectionB;

            foreach (Connector c in inputOptions)
            {
                m_connectorA.Items.Add(c.Name);
            }
            foreach (Connector c in outputOptions)
            {
                m_connectorB.Items.Add(c.Name);
            }
            m_connectorA.Enabled = positions && inputOptions.Length > 1;
            m_connectorB.Enabled = positions && outputOptions.Length > 1;
            // An index past the options (the current connector is not among them) selects nothing.
            if (selectionA < inputOptions.Length)
            {
                m_connectorA.SelectedIndex = selectionA;
            }
            if (selectionB < outputOptions.Length)
            {
                m_connectorB.SelectedIndex = selectionB;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Sets the units the lengths are shown in
        /// </summary>
        public PhysicalValue.UnitType Units
        {
            set
            {
                m_units = value;
                FillLengths();
            }
        }

        /// <summary>
        /// Sets the frequency (MHz) the loss is shown for
        /// </summary>
        public double Frequency
        {
            set
            {
                m_frequency = value;
                ShowCable();
            }
        }

        /// <summary>
        /// Gets or sets the selected cable; null when nothing is selected or the cable is removed
        /// </summary>
        public Cable SelectedCable
        {
            get
            {
                return m_removed ? null : m_cable;
            }
            set
            {
                if (value == null)
                    return;
                m_desiredLength = value.Length;
                m_types.SelectedItem = value.Type;
                FillLengths();
            }
        }

        /// <summary>
        /// True when the input end was moved to another connector, so the cable before must change
        /// </summary>
        public bool Adjust1stCable
        {
            get { return !m_removed && m_connectorA.SelectedIndex != m_selectionA; }
        }

        /// <summary>
        /// True when the output end was moved to another connector, so the cable after must change
        /// </summary>
        public bool Adjust2ndCable
        {
            get { return !m_removed && m_connectorB.SelectedIndex != m_selectionB; }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// The pairs of cable connectors that mate with the chosen input and output options
        /// </summary>
        private List<Connector[]> MatePairs()
        {
            List<Connector[]> pairs = new List<Connector[]>();
            if (m_connectorA.SelectedIndex < 0 || m_connectorB.SelectedIndex < 0)
                return pairs;
            foreach (Connector a in m_inputOptions[m_connectorA.SelectedIndex].Matches)
            {
                foreach (Connector b in m_outputOptions[m_connectorB.SelectedIndex].Matches)
                {
                    pairs.Add(new Connector[] { a, b });
                }
            }
            return pairs;
        }

        /// <summary>
        /// Lists the cable types for the chosen connectors, keeping the chosen type if it is there
        /// </summary>
        private void OnChangeConnectors(object sender, EventArgs e)
        {
            string type = m_types.SelectedItem as string;
            m_types.Items.Clear();
            foreach (Connector[] pair in MatePairs())
            {
                string[] types = m_selector.FindTypes(pair[0], pair[1]);
                if (types == null)
                    continue;
                foreach (string t in types)
                {
                    if (!m_types.Items.Contains(t))
                        m_types.Items.Add(t);
                }
            }
            m_types.SelectedItem = type;
            if (m_types.SelectedIndex < 0 && m_types.Items.Count > 0)
                m_types.SelectedIndex = 0;
        }

        private void OnSelectType(object sender, EventArgs e)
        {
            FillLengths();
        }

        /// <summary>
        /// Lists the lengths of the chosen type and selects the one nearest the desired length
        /// </summary>
        private void FillLengths()
        {
            string type = m_types.SelectedItem as string;
            List<int> lengths = new List<int>();
            Cable nearest = null;
            if (type != null)
            {
                foreach (Connector[] pair in MatePairs())
                {
                    int[] found = m_selector.FindLengths(pair[0], pair[1], type);
                    if (found == null)
                        continue;
                    foreach (int l in found)
                    {
                        if (!lengths.Contains(l))
                            lengths.Add(l);
                    }
                    if (nearest == null)
                        nearest = m_selector.MatchCable(pair[0], pair[1], type,
                            new PhysicalValue(m_desiredLength, Cable.DEFAULT_CABLE_UNITS));
                }
            }
            lengths.Sort();
            m_lengthValues = lengths.ToArray();

            PhysicalValue.Unit unit = new PhysicalValue.Unit(m_units, PhysicalValue.MEDIUM_LEVEL);
            m_lengths.Items.Clear();
            foreach (int l in m_lengthValues)
            {
                m_lengths.Items.Add(PhysicalValue.ToString("0.##",
                    PhysicalValue.GetDistance(l, Cable.DEFAULT_CABLE_UNITS, unit), unit));
            }
            // Selecting here must not move the desired length, only the user's choice does.
            int desired = m_desiredLength;
            if (nearest != null)
                m_lengths.SelectedIndex = Array.IndexOf(m_lengthValues, nearest.Length);
            m_desiredLength = desired;
            FindCable();
        }

        /// <summary>
        /// Called when a length is chosen
        /// </summary>
        private void OnSelectLength(object sender, EventArgs e)
        {
            if (m_lengths.SelectedIndex >= 0)
                m_desiredLength = m_lengthValues[m_lengths.SelectedIndex];
            FindCable();
        }

        /// <summary>
        /// Looks up the cable of the chosen connectors, type and length
        /// </summary>
        private void FindCable()
        {
            m_cable = null;
            string type = m_types.SelectedItem as string;
            if (type != null && m_lengths.SelectedIndex >= 0)
            {
                PhysicalValue length = new PhysicalValue(m_lengthValues[m_lengths.SelectedIndex], Cable.DEFAULT_CABLE_UNITS);
                foreach (Connector[] pair in MatePairs())
                {
                    m_cable = m_selector.FindCable(pair[0], pair[1], type, length);
                    if (m_cable != null)
                        break;
                }
            }
            ShowCable();
        }

        /// <summary>
        /// Shows the part number, the loss at the frequency and the description of the cable
        /// </summary>
        private void ShowCable()
        {
            if (m_cable == null)
            {
                m_partNumber.Clear();
                m_loss.Clear();
                m_description.Clear();
                return;
            }
            m_partNumber.Text = m_cable.PartNumber;
            m_loss.Text = m_cable.GetCableLoss(m_frequency, false, 0).ToString("F1") + " dB";
            m_description.Text = m_cable.Description;
        }

        /// <summary>
        /// Called when OK is clicked: a cable must be chosen, and moving an end to another
        /// connector is confirmed because it changes the neighbouring cable.
        /// </summary>
        private void OnOK(object sender, EventArgs e)
        {
            if (m_cable == null)
            {
                // Retry returns to the dialog, Cancel closes it.
                if (MessageBox.Show(this, PWDStringTable.CabSelDlg_NoSelMsg,
                        PWDStringTable.CabSelDlg_NoSelCap, MessageBoxButtons.RetryCancel,
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                return;
            }
            if (!Settings.Default.DisableWarnings && (Adjust1stCable || Adjust2ndCable)
                && MessageBox.Show(this, PWDStringTable.CabSelDlg_AdjCabMsg,
                    PWDStringTable.CabSelDlg_AdjCabCap, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called when Remove is clicked: after the user confirms, OK is returned with no cable.
        /// The question warns when the connectors on either side do not mate with each other.
        /// </summary>
        private void OnRemove(object sender, EventArgs e)
        {
            bool fit = m_connectorA.SelectedIndex >= 0 && m_connectorB.SelectedIndex >= 0
                && m_inputOptions[m_connectorA.SelectedIndex].Fit(m_outputOptions[m_connectorB.SelectedIndex]);
            if (MessageBox.Show(this,
                    fit ? PWDStringTable.CabSelDlg_CnfrmRemMsg : PWDStringTable.CabSelDlg_RemNotFitMsg,
                    PWDStringTable.CabSelDlg_CnfrmRemCap, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_removed = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion
    }
}
