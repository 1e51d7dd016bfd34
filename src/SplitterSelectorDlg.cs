using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CyteNix.Utilities;
using BelveVik.WirelessDesigner.Common;
using BelveVik.WirelessDesigner.Properties;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// The Splitter Selector
    /// </summary>
    public partial class SplitterSelectorDlg : Form
    {
        #region Fields

        /// <summary>
        /// The SplitterSelector class
        /// </summary>
        private SplitterSelector m_selector;

        /// <summary>
        /// The type
        /// </summary>
        private string m_type;

        /// <summary>
        /// The radio name
        /// </summary>
        private string m_radioName;

        /// <summary>
        /// The array of current parts
        /// </summary>
        private Part[] m_currentSplitters;

        /// <summary>
        /// The required frequency range
        /// </summary>
        private FrequencyRange m_frRange;


        /// <summary>
        /// The splitter component
        /// </summary>
        private PassiveComponent m_splitter;

        /// <summary>
        /// The new component part action
        /// </summary>
        private NewComponentPartAction m_selectionAction;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selector">The splitter selector</param>
        public SplitterSelectorDlg(SplitterSelector selector)
        {
            init(selector, null, null, "");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selector">The splitter selector</param>
        /// <param name="range">The frequency range</param>
        public SplitterSelectorDlg(SplitterSelector selector, FrequencyRange range)
        {
            init(selector, range, null, "");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selector">The splitter selector</param>
        /// <param name="range">The frequency range</param>
        /// <param name="splitterComponent">The PassiveComponent splitter</param>
        public SplitterSelectorDlg(SplitterSelector selector, FrequencyRange range, 
            PassiveComponent splitterComponent)
        {
            init(selector, range, splitterComponent, "");
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="selector">The splitter selector</param>
        /// <param name="frequency">The frequency</param>
        /// <param name="component">The PassiveComponent splitter</param>
        /// <param name="radioName">The name of the radio</param>
        public SplitterSelectorDlg(SplitterSelector selector, 
            FrequencyRange frequency, PassiveComponent component, string radioName)
        {
            init(selector, frequency, component, radioName);
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Initialization
        /// </summary>
        /// <param name="s">The selector</param>
        /// <param name="r">The range</param>
        /// <param name="c">The component</param>
        /// <param name="n">The name</param>
        private void init(SplitterSelector s, FrequencyRange r, 
            PassiveComponent c, string n)
        {
            // This must run before the list is filled, because m_splitters is created here.
            InitializeComponent();

            m_selector = s;
            m_frRange = r;
            m_splitter = c;
            m_radioName = n;

            // Add the items to the list
            m_currentSplitters = m_selector.SelectSplitters();
            // List position i always shows m_currentSplitters[i]. SelectedSplitter relies on this,
            // so items must not be sorted or added any other way.
            foreach (Part split1 in m_currentSplitters)
            {
                m_splitters.Items.Add(split1.PartNumber);
            }
        }

        /// <summary>
        /// Gets or sets the selected splitter
        /// </summary>
        public Splitter SelectedSplitter
        {
            get
            {
                // Returns null both when nothing is selected and when the part at that position is
                // not a Splitter.
                if (m_splitters.SelectedIndex != -1)
                    return m_currentSplitters[m_splitters.SelectedIndex] 
                        as Splitter;
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Selects by part number, so when part numbers repeat, the first matching
                    // entry is chosen.
                    m_splitters.SelectedItem = value.PartNumber;
                }
                else
                {
                    // A null value empties the whole list and the gain box, not just the
                    // selection, so nothing can be picked afterwards.
                    m_splitters.Items.Clear();
                    m_gain.Clear();
                }
            }
        }

        /// <summary>
        /// Gets or sets the radio name
        /// </summary>
        public string RadioName
        {
            get
            {
                return m_radioName;
            }
            set
            {
                m_radioName = value;
            }
        }

        /// <summary>
        /// Called when a splitter is selected
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event</param>
        private void OnSelectSplitter(object sender, EventArgs e)
        {
            if (m_splitters.SelectedIndex != -1)
            {
                Splitter selectedSplitter = m_currentSplitters[m_splitters.SelectedIndex] 
                    as Splitter;
                m_gain.Text = 
                    selectedSplitter.GetGain(m_frRange).ToString()
                    + " dBi";
                m_frequencyRange.Text =
                    selectedSplitter.RequiredFrequency.Low.ToString() + " - " +
                    selectedSplitter.RequiredFrequency.High.ToString() + " MHz";
                m_connector.Text =
                    selectedSplitter.Input.Name;
                m_description.Text = selectedSplitter.Description;
                m_splitterPicture.Image = selectedSplitter.Picture;
            }
            else
            {
                m_gain.Clear();
                m_frequencyRange.Clear();
                m_connector.Clear();
            }
        }

        /// <summary>
        /// Called when an item is double cliked
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event</param>
        private void OnDoubleClickItem(object sender, EventArgs e)
        {
            if (m_splitters.SelectedIndex != -1)
            {
                OnOK(sender, e);
            }
        }

        /// <summary>
        /// Gets the performed action
        /// </summary>
        /// <returns>The performed action</returns>
        public CyteNix.Utilities.Action GetPerformedAction()
        {
            // Null unless OK replaced an existing part and the user kept the result. The returned
            // action has already been performed.
            return m_selectionAction;
        }

        /// <summary>
        /// Called when OK is clicked
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The event</param>
        private void OnOK(object sender, EventArgs e)
        {
            // The checks run in order: a selection must exist, then the band is checked, then the
            // connector. The part is swapped before the connector check because the input
            // connection is only judged against the new part once it is in place.
            Splitter newSplitter = this.SelectedSplitter;
            // If no splitter was selected
            if (newSplitter == null)
            {
                // Display a confirmation message warning that no 
                // splitter was selected
                if (MessageBox.Show(this, 
                        PWDStringTable.SplitterSelDlg_NoSelMsg,
                        PWDStringTable.No_Selection,
                        MessageBoxButtons.RetryCancel, 
                        MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    // Cancel on the prompt closes the whole dialog; Retry returns to the list.
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                return;
            }
            // Splitter
            // Frequency range valid for splitter
            if (!Settings.Default.DisableWarnings 
                    && !newSplitter.RequiredFrequency.ContainsFrequency(m_frRange))
            {
                // Bad frequency range, display a message
                if (MessageBox.Show(this,
                    PWDStringTable.SplitterSelDlg_BadFreqMsg,
                    PWDStringTable.SplitterSelDlg_BadFreqCap,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Warning) == DialogResult.No) // If they do not want to continue
                {
                    // Get back to the dialog
                    return;
                }
            }

            //  Connector fits
            // If a splitter is already there, actually replace the component
            if ( HasSplitter() )
            {
                // Only an existing component gets its part replaced here. Otherwise no action is
                // created, and OK just returns the selection.
                m_selectionAction = new NewComponentPartAction( newSplitter, m_splitter );
                m_selectionAction.Perform();
                Connection con = m_splitter.InputConnection;
                // With warnings disabled, the check is skipped entirely. Otherwise Update is tried
                // only when the connection is not already valid.
                if ( !Settings.Default.DisableWarnings && !con.Valid && !con.Update(con.DesiredMaxCableCount) )
                {
                    // Connection is invalid. Update fails
                    bool cant_resolve = false;
                    // A zero-length connection gets the not-fit message, and any other length gets
                    // the no-connection message. Answering No to either undoes the swap.
                    if ( con.LengthQuantity == 0 )
                    {
                        // Zero length
                        if ( MessageBox.Show(this,
                        PWDStringTable.SplitterSelDlg_NotFitMsg,
                        PWDStringTable.SplitterSelDlg_NotFitCap,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning) == DialogResult.No)
                        {
                            cant_resolve = true;
                        }

                    }
                    else
                    {
                        if ( MessageBox.Show( this, PWDStringTable.SplitterSelDlg_NoConMsg,
                        PWDStringTable.SplitterSelDlg_NoConCap,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning ) == DialogResult.No )
                        {
                            cant_resolve = true;
                        }
                    }
                    if ( cant_resolve )
                    {
                        // Undo and dont close
                        m_selectionAction.Undo();
                        // Cleared so that GetPerformedAction does not return an undone action
                        // while the dialog stays open.
                        m_selectionAction = null;
                        return;
                    }
                }
            }

            // Reached with no action when there was no existing part, or with the swap kept when
            // it fit or the user accepted it.
            DialogResult = DialogResult.OK;
            Close();

        }

        /// <summary>
        /// Called when help is requested
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="hlpevent">The help event</param>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Bring up help
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, 
                HelpNavigator.TopicId, "100105");
        }

        /// <summary>
        /// Called when help is requested
        /// </summary>
        /// <param name="sender">The event sender</param>
        /// <param name="e">The cancel event</param>
        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            // Bring up the help
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, 
                HelpNavigator.TopicId, "100105");
            e.Cancel = true;
        }

        private void m_cancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult of Cancel is what ShowDialog returns.
            this.Close();
        }

        private void m_splitters_SelectedValueChanged(object sender, EventArgs e)
        {
            // When the selection is cleared or is not a Splitter, the previous details stay on
            // screen.
            if (SelectedSplitter == null)
                return;
            m_description.Text = SelectedSplitter.Description;
            m_frequencyRange.Text = SelectedSplitter.RequiredFrequency.Low.ToString() + " - " + SelectedSplitter.RequiredFrequency.High.ToString() + " MHz";
            m_connector.Text = SelectedSplitter.Input.Name;
            // GetGain ignores the range, so this shows minus the loss; a loss of 3 shows "-3 dB".
            m_gain.Text = SelectedSplitter.GetGain(SelectedSplitter.RequiredFrequency).ToString() + " dB";
            // The picture comes from resources by ImageName. A name not found there yields null,
            // which leaves the picture box empty.
            m_splitterPicture.Image = (Image)Resources.ResourceManager.GetObject(SelectedSplitter.ImageName);
        }
        #endregion

        private void SplitterSelectorDlg_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor and after any SelectedSplitter preset, so an
            // existing component's part takes precedence over that preset.
            if (HasSplitter())
            {
                for (int i = 0; i < m_splitters.Items.Count; i++)
                {
                    // There is no break, so when part numbers repeat, the last match stays
                    // selected.
                    if ( m_splitters.Items[i].ToString() == m_splitter.Details.PartNumber )
                    {
                        m_splitters.SelectedItem = m_splitters.Items[i];
                    }
                }
            }
            // Select the first item
            else if ( m_splitters.SelectedValue == null && m_splitters.Items.Count > 0 )
            {
                m_splitters.SelectedItem = m_splitters.Items[0];
            }
        }
        private bool HasSplitter()
        {
            // True only when a component, its details and its part number all exist. This decides
            // whether OK replaces a part or just returns the selection.
            if (m_splitter != null
            && m_splitter.Details != null
            && m_splitter.Details.PartNumber != null)
            {
                return true;
            }
            return false;
        }
    }
}
