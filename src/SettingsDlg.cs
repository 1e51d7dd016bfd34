/*
 * Edits a network document's defaults and some application options in a modal dialog. The Doc
 * setter copies the document's default radio, band, power, parts, lightning-protection flag,
 * conversion length and display options into fields and controls. The change handlers update those
 * fields through child selector dialogs, and OnOK writes them back to the document as actions
 * passed to PerformAction. The document panel is enabled only when the document has a default
 * radio, which keeps the radio, antenna and image handlers from running on empty fields. The
 * part-updates flag is stored as a registry value under the local machine hive; the constructor
 * reads it, and OnOK writes it back only after its checkbox has changed.
 */
using Microsoft.Win32;
using BelveVik.WirelessDesigner.Common;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Assign Doc, directly or through ShowDialog(ref), before the form opens. Nothing in the
    /// document panel is applied until OK has accepted the conversion length.
    /// </summary>
    public class SettingsDlg : Form
    {
        #region Member Variables
        /// <summary>
        /// Document being edited. When it is null, the document panel stays disabled and OnOK only
        /// closes the form with OK.
        /// </summary>
        private NetworkDocument m_docRef;
        /// <summary>
        /// Frequency range of the selected band, passed to both antenna selectors. It is set by the
        /// Doc setter and by OnChangeRadio.
        /// </summary>
        private FrequencyRange m_range;
        /// <summary>
        /// Its band list fills m_defaultBand, and its part number sets the minimum conversion
        /// length through NeedConvCable.
        /// </summary>
        private Radio m_radio;
        /// <summary>
        /// Power level carried from the document to RadioSelectorDlg and back to OnOK; no control
        /// here shows it.
        /// </summary>
        private int m_powLev;
        /// <summary>
        /// Read from the document and written back in OnOK, but no handler here changes it;
        /// OnChangeLP edits only m_lpEnabled.
        /// </summary>
        private LightningProtector m_lightning;
        /// <summary>
        /// Whether new sites get the default lightning protector; chosen with LPSelectorDlg.
        /// </summary>
        private bool m_lpEnabled;
        private Antenna m_cableAnt;
        /// <summary>
        /// Can be null. The button then keeps its designer text, and OnOK passes null to the part
        /// action.
        /// </summary>
        private Antenna m_dirAnt;
        /// <summary>
        /// Starts as 2 feet. The Doc setter replaces it with the document's length and converts it
        /// to the selected unit.
        /// </summary>
        private PhysicalValue m_conversionDistance = new PhysicalValue(2.0, PhysicalValue.FEET);
        /// <summary>
        /// Set from ImageSizeDlg on OK and exposed through ImageString. It is not written to the
        /// document here.
        /// </summary>
        private string m_imageString;
        /// <summary>
        /// Set by any CheckedChanged of m_enablePartUpdates, including one raised while the
        /// constructor loads the stored value. It gates the registry write in OnOK.
        /// </summary>
        private bool m_autoUpdateChanged;
        #endregion

        #region Controls
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.CheckBox m_scale;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton m_indoor;
        private System.Windows.Forms.RadioButton m_outdoor;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label m_conLenLabel;
        private System.Windows.Forms.Button m_defCabAnt;
        private System.Windows.Forms.Button m_defDirAnt;
        private System.Windows.Forms.Button m_defLP;
        private System.Windows.Forms.Button m_defRadio;
        private System.Windows.Forms.TextBox m_defConLen;
        private System.Windows.Forms.FontDialog m_fontDlg;
        private System.Windows.Forms.Button m_siteFontButton;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox m_measuringUnitsGroup;
        private System.Windows.Forms.RadioButton m_english;
        private System.Windows.Forms.RadioButton m_metric;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Holds every document-specific group. It is disabled unless Doc has a default radio.
        /// </summary>
        private System.Windows.Forms.Panel m_docPanel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label m_docLabel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox m_networkName;
        private System.Windows.Forms.CheckBox m_disableWarn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox m_defaultBand;
        private System.Windows.Forms.CheckBox m_showDetailBox;
        private System.Windows.Forms.CheckBox m_enablePartUpdates;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        public SettingsDlg()
        {
            // The controls must exist before the stored flag can be applied to the checkbox.
            InitializeComponent();

            bool isOn = m_enablePartUpdates.Checked;
            // ReadRegistry overwrites isOn on every path. The box is checked only when the stored
            // value reads as "True"; it is cleared when the key or value is missing or access
            // fails.
            ReadRegistry(Registry.LocalMachine,
                "Software\\Belvevik\\PWD", "PartUpdatesEnabled", ref isOn);
            // Assigning Checked raises CheckedChanged when the stored value differs from the
            // designer default, and that sets m_autoUpdateChanged.
            m_enablePartUpdates.Checked = isOn;

            // Stays disabled until Doc is given a document that has a default radio.
            m_docPanel.Enabled = false;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Called to show the dialog without a parent window.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog(ref NetworkDocument settingsDoc)
        {
            // Returned as Cancel if assigning Doc throws before the form opens.
            System.Windows.Forms.DialogResult ret = System.Windows.Forms.DialogResult.Cancel;

            try
            {
                this.Doc = settingsDoc;
                ret = base.ShowDialog();
                // OnChangeImageSize can replace Doc, so the current document goes back to the
                // caller through the ref parameter.
                settingsDoc = this.Doc;
                // These lines run after the form has closed and read Doc.Metric. With a null
                // document they throw, which leads to the message below while ret keeps the form's
                // result.
                m_metric.Checked = Doc.Metric;
                m_english.Checked = !(Doc.Metric);

            }
            catch (Exception)
            {
                // Catches any exception in the block, whether from loading the document, showing
                // the form or reading Metric afterwards.
                MessageBox.Show(PWDStringTable.SetDlg_NoOpenFile, PWDStringTable.SetDlg_NoOpenFileCap,
                                System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return ret;
        }

        #endregion

        #region Properties

        public NetworkDocument Doc
        {
            set
            {
                m_docRef = value;
                // A null document and a document without a default radio both only disable the
                // panel. The fields keep whatever values they held before.
                if (value != null)
                {
                    if (m_docRef.DefaultRadio != null)
                    {
                        m_docPanel.Enabled = true;

                        m_outdoor.Checked = m_docRef.OutdoorApplication;
                        m_indoor.Checked = !m_docRef.OutdoorApplication;

                        m_radio = m_docRef.DefaultRadio;
                        this.m_defRadio.Text = m_radio.PartNumber;

                        m_powLev = m_docRef.DefaultRadioPower;

                        m_lightning = m_docRef.DefaultLightningProtector;
                        m_defLP.Text = m_lightning.PartNumber;
                        // OnChangeLP edits this flag, and OnOK applies it before the outdoor
                        // setting.
                        m_lpEnabled = m_docRef.LightningProtection;

                        m_cableAnt = m_docRef.DefaultCabledAntenna;
                        m_defCabAnt.Text = m_cableAnt.PartNumber;

                        m_dirAnt = m_docRef.DefaultDirectAntenna;
                        if (m_dirAnt != null)
                            m_defDirAnt.Text = m_dirAnt.PartNumber;


                        // The conversion below follows the units radio buttons as they are now.
                        // Setting MetricUnits before Doc therefore decides the unit shown.
                        m_conversionDistance = m_docRef.DefaultConversionLength;
                        this.m_showDetailBox.Checked = m_docRef.ShowDetailBox;

                        // Must run before SelectedIndex is set, because the index refers to the
                        // item list it rebuilds.
                        this.InitBands();
                        m_defaultBand.SelectedIndex = m_docRef.DefaultRadioBand;

                        if (this.MetricUnits)
                        {
                            m_conversionDistance.Convert(new PhysicalValue.Unit(PhysicalValue.UnitType.MetricDistance, 1));
                        }
                        else
                        {
                            m_conversionDistance.Convert(new PhysicalValue.Unit(PhysicalValue.UnitType.EnglishDistance, 1));
                        }
                        // Replace has an effect only while the label still holds the UNITS token.
                        // The unit name is filled in on the first assignment, and later calls
                        // leave the label unchanged.
                        this.m_conLenLabel.Text = this.m_conLenLabel.Text.Replace("UNITS", PhysicalValue.GetUnitName(m_conversionDistance.UnitDetails));
                        // OnOK parses this text back as a value in the same unit.
                        m_defConLen.Text = m_conversionDistance.Value.ToString();


                        m_scale.Checked = m_docRef.ScaleToDoc;

                        // This range limits both antenna selectors to the band loaded from the
                        // document, until another radio or band is chosen.
                        m_range = m_radio.GetBand(m_docRef.DefaultRadioBand).frequencyRange;
                    }
                    else
                    {
                        m_docPanel.Enabled = false;
                    }
                }
                else
                {
                    m_docPanel.Enabled = false;
                }
            }
            get
            {
                return m_docRef;
            }
        }

        /// <summary>
        /// Adds one entry per band in the radio's order, so item index equals band index. For
        /// example, a band with Low 5725 and High 5850 appears as "5725 - 5850 MHz".
        /// </summary>
        private void InitBands()
        {
            this.m_defaultBand.Items.Clear();
            for (int i = 0; i < m_radio.NumBands(); i++)
            {
                Band currBand = m_radio.GetBand(i);
                m_defaultBand.Items.Add(currBand.frequencyRange.Low + " - " + currBand.frequencyRange.High + " MHz");
            }
        }

        public bool MetricUnits
        {
            set
            {
                m_metric.Checked = value;
                m_english.Checked = !value;
                // Without a document only the radio buttons change. With one, the length is
                // converted and its text refreshed.
                if (m_docRef != null)
                {
                    // The getter reads m_metric.Checked, which was just set, so this branch
                    // follows value.
                    if (MetricUnits)
                    {
                        m_conversionDistance.Convert(new PhysicalValue.Unit(PhysicalValue.UnitType.MetricDistance, 1));
                    }
                    else
                    {
                        m_conversionDistance.Convert(new PhysicalValue.Unit(PhysicalValue.UnitType.EnglishDistance, 1));
                    }
                    this.m_conLenLabel.Text = this.m_conLenLabel.Text.Replace("UNITS", PhysicalValue.GetUnitName(m_conversionDistance.UnitDetails));
                    m_defConLen.Text = m_conversionDistance.Value.ToString();
                }

            }
            get
            {
                // The radio button is the only stored state; OnOK copies it to Doc.Metric.
                return m_metric.Checked;
            }
        }

        /// <summary>
        /// Only wraps the checkbox; OnOK does not write it to the document.
        /// </summary>
        public bool DisableWarnings
        {
            set
            {
                m_disableWarn.Checked = value;
            }
            get
            {
                return m_disableWarn.Checked;
            }
        }

        /// <summary>
        /// Only wraps the text box; OnOK does not write it to the document.
        /// </summary>
        public string NetworkName
        {
            set
            {
                m_networkName.Text = value;
            }
            get
            {
                return m_networkName.Text;
            }
        }

        public Font SiteFont
        {
            get
            {
                // FontDialog changes its Font only when the user confirms, so a cancelled
                // OnChangeFont leaves this value as it was.
                return this.m_fontDlg.Font;
            }
            set
            {
                this.m_fontDlg.Font = value;
            }
        }

        public string ImageString
        {
            set
            {
                m_imageString = value;
            }
            get
            {
                return m_imageString;
            }
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles the change radio click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnChangeRadio(object sender, EventArgs e)
        {
            // The document is cast to RadioSelector so the selector can use it as its source.
            RadioSelectorDlg dlg = new RadioSelectorDlg((RadioSelector)m_docRef);
            // Opens with the current radio, band index and power. A cancelled dialog therefore
            // leaves all three unchanged.
            dlg.SetRadio(m_radio, m_defaultBand.SelectedIndex, m_powLev, false, false);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_radio = dlg.SelectedRadio;
                m_defRadio.Text = m_radio.PartNumber;

                // Rebuilds the list for the new radio before the band index is applied to it.
                this.InitBands();
                m_defaultBand.SelectedIndex = dlg.BandSetting;
                // The new band's range limits later antenna choices. Antennas already chosen are
                // kept as they are.
                m_range = m_radio.GetBand(dlg.BandSetting).frequencyRange;

                m_powLev = dlg.PowerLevel;
            }
        }

        /// <summary>
        /// Handles the ChangeCabledAnt click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnChangeCabledAnt(object sender, EventArgs e)
        {
            // Choices are limited to m_range. A cancelled dialog keeps the current cabled antenna.
            AntennaSelectorDlg dlg = new AntennaSelectorDlg((AntennaSelector)m_docRef, m_range);
            dlg.SelectedAntenna = m_cableAnt;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_cableAnt = dlg.SelectedAntenna;
                m_defCabAnt.Text = m_cableAnt.PartNumber;
            }
        }

        /// <summary>
        /// Handles the ChangedirMountAnt click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnChangeDirMountAnt(object sender, EventArgs e)
        {
            // Same flow as the cabled antenna, applied to m_dirAnt.
            AntennaSelectorDlg dlg = new AntennaSelectorDlg((AntennaSelector)m_docRef, m_range);
            dlg.SelectedAntenna = m_dirAnt;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_dirAnt = dlg.SelectedAntenna;
                m_defDirAnt.Text = m_dirAnt.PartNumber;
            }
        }

        /// <summary>
        /// Handles the default lightning protector click: LPSelectorDlg turns the protector of
        /// new sites on or off. A cancelled selection keeps the current choice.
        /// </summary>
        private void OnChangeLP(object sender, EventArgs e)
        {
            LPSelectorDlg dlg = new LPSelectorDlg();
            dlg.LPEnabled = m_lpEnabled;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                m_lpEnabled = dlg.LPEnabled;
            }
        }

        /// <summary>
        /// Handles the update plot site fonts clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnChangeFont(object sender, EventArgs e)
        {
            // The result is not checked. SiteFont reads the dialog's Font afterwards.
            this.m_fontDlg.ShowDialog();
        }

        /// <summary>
        /// Handles the OnChangeImageSize
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnChangeImageSize(object sender, EventArgs e)
        {
            ImageSizeDlg dlg = new ImageSizeDlg();

            dlg.Doc = this.Doc;
            // m_radio is set only when the document panel is enabled, which is the panel that
            // holds this button.
            dlg.RadioType = this.m_radio.Type;
            dlg.SiteImage = this.Doc.IconSize;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.m_imageString = dlg.SiteImage;
                // Assigning Doc reruns the setter, which reloads radio, band, power, parts, length
                // and options from the document. Changes made earlier in this dialog but not yet
                // applied are replaced.
                this.Doc = dlg.Doc;
                // Reloads the document's icons after the image setting has changed.
                this.Doc.ReloadAllIcons();
            }

        }

        /// <summary>
        /// Handles the OK click
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnOK(object sender, EventArgs e)
        {
            // Without a document, only the dialog result is set.
            if (m_docRef != null)
            {
                double input;
                Boolean validConvertLength = Double.TryParse(m_defConLen.Text, out input);


                if (validConvertLength)
                {
                    // The valid range is 1 to 10 of Cable.DEFAULT_CABLE_UNITS, expressed in the
                    // length's current unit. When NeedConvCable returns false, the minimum drops
                    // to 0, so 0.5 is then accepted while it is refused otherwise.
                    double min = PhysicalValue.GetDistance(1, Cable.DEFAULT_CABLE_UNITS, m_conversionDistance.UnitDetails);
                    if (!NeedConvCable())
                        min = PhysicalValue.GetDistance(0, Cable.DEFAULT_CABLE_UNITS, m_conversionDistance.UnitDetails);  
                    double max = PhysicalValue.GetDistance(10, Cable.DEFAULT_CABLE_UNITS, m_conversionDistance.UnitDetails);

                    // Choosing Cancel closes with Cancel and applies nothing. Choosing Retry
                    // selects the text, and the return leaves the form open because DialogResult
                    // was not set.
                    if ((input > max) || input < min)
                    {
                        if (MessageBox.Show(this, PWDStringTable.SetDlg_ConCabDistRnge + ' ' + min + ' ' + PWDStringTable.Conjunction
                                         + ' ' + max + ' ' + PhysicalValue.GetUnitName(m_conversionDistance.UnitDetails) + '.', PWDStringTable.Invalid_Dist_Cap,
                                        MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        {
                            this.DialogResult = DialogResult.Cancel;
                            this.Close();
                        }
                        m_defConLen.Select();
                        m_defConLen.SelectAll();
                        return;
                    }
                    else
                    {
                        // The parsed number is taken as a value in the displayed unit and applied
                        // before every other setting.
                        m_conversionDistance.Value = input;
                        NewConLengthAction action = new NewConLengthAction(m_conversionDistance, m_docRef);
                        m_docRef.PerformAction(action);
                    }
                }
                else
                {
                    // Non-numeric text gets the same Retry and Cancel handling as an out-of-range
                    // value.
                    if (MessageBox.Show(this, PWDStringTable.SetDlg_InvConCabDist,
                                        PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    m_defConLen.Select();
                    m_defConLen.SelectAll();
                    return;
                }

                // Before the outdoor setting, which sets lightning protection to match when it changes.
                SetBoolAction lpAction = new SetBoolAction(m_lpEnabled, m_docRef.LightningProtection, v => m_docRef.LightningProtection = v);
                m_docRef.PerformAction(lpAction);

                // Each action receives the new value, the document's current value and a setter
                // delegate. The document applies it through PerformAction.
                SetBoolAction act1 = new SetBoolAction(m_outdoor.Checked, m_docRef.OutdoorApplication, new SetBoolAction.SetBoolSetting(m_docRef.SetOutdoorApplication));
                m_docRef.PerformAction(act1);

                // Parts are cast to Part so one action type can handle the radio, the protector
                // and both antennas.
                NewDocPartAction action1 = new NewDocPartAction((Part)m_radio, (Part)m_docRef.DefaultRadio, new NewDocPartAction.SetPart(m_docRef.SetDefaultRadio));
                m_docRef.PerformAction(action1);

                // The combo index is used as the band number, which matches InitBands's
                // one-entry-per-band order.
                SetIntAction action2 = new SetIntAction(m_defaultBand.SelectedIndex, m_docRef.DefaultRadioBand, new SetIntAction.SetIntSetting(m_docRef.SetDefaultRadioBand));
                m_docRef.PerformAction(action2);

                SetIntAction action3 = new SetIntAction(m_powLev, m_docRef.DefaultRadioPower, new SetIntAction.SetIntSetting(m_docRef.SetDefaultRadioPower));
                m_docRef.PerformAction(action3);

                action1 = new NewDocPartAction((Part)m_lightning, (Part)m_docRef.DefaultLightningProtector, new NewDocPartAction.SetPart(m_docRef.SetDefaultLightningProtector));
                m_docRef.PerformAction(action1);

                action1 = new NewDocPartAction((Part)m_cableAnt, (Part)m_docRef.DefaultCabledAntenna, new NewDocPartAction.SetPart(m_docRef.SetDefaultCabledAntenna));
                m_docRef.PerformAction(action1);

                action1 = new NewDocPartAction((Part)m_dirAnt, (Part)m_docRef.DefaultDirectAntenna, new NewDocPartAction.SetPart(m_docRef.SetDefaultDirectAntenna));
                m_docRef.PerformAction(action1);

                // Unlike the plain bool action, this action also receives the document.
                ComplexSetBoolAction action4 = new ComplexSetBoolAction(m_scale.Checked, m_docRef.ScaleToDoc, m_docRef, new ComplexSetBoolAction.SetBoolSetting(m_docRef.SetScaleToDoc));
                m_docRef.PerformAction(action4);

                SetBoolAction action5 = new SetBoolAction(this.m_showDetailBox.Checked, m_docRef.ShowDetailBox, new SetBoolAction.SetBoolSetting(m_docRef.SetShowDetailBox));
                m_docRef.PerformAction(action5);

                // Set directly rather than through an action.
                m_docRef.Metric = m_metric.Checked;

                // Written only after the checkbox has changed.
                if (m_autoUpdateChanged)
                    WriteRegistry(Registry.LocalMachine,
                        "Software\\Belvevik\\PWD", "PartUpdatesEnabled",
                        m_enablePartUpdates.Checked);
            }

            // Setting DialogResult on a modal form ends it; Close follows.
            DialogResult = System.Windows.Forms.DialogResult.OK;

            Close();
        }

        private void m_enablePartUpdates_CheckedChanged(object sender, EventArgs e)
        {
            // Fires on every change, whether made by the user or in code.
            m_autoUpdateChanged = true;
        }

        /// <summary>
        /// Determines whether a conversion cable is needed.
        /// </summary>
        private bool NeedConvCable()
        {
            // Contains is a case-sensitive ordinal match. A part number containing any of these
            // three patterns returns false, which lowers the minimum conversion length to 0; every
            // other radio needs at least 1.
            if (m_radio.PartNumber.Contains("IHW-66") ||     
                m_radio.PartNumber.Contains("IH2N-W") ||
                m_radio.PartNumber.Contains("IHN-W"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Handles the help invoked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="hlpevent">The <see cref="HelpEventArgs"/> instance containing the event data.</param>
        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens help topic "100113" from the application's help location when F1 is pressed.
            System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100113");
        }

        /// <summary>
        /// Handles the help button clicked
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="CancelEventArgs"/> instance containing the event data.</param>
        private void OnHelpButton(object sender, CancelEventArgs e)
        {
            System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100113"); 
            // Cancelling stops the form from entering its pointer help mode after the topic has
            // opened.
            e.Cancel = true;
        }

        #endregion

        /// <summary>
        /// Creates the subkey when it is missing. Any exception, such as no write access to the
        /// local machine hive, is caught so that OnOK still closes.
        /// </summary>
        private static void WriteRegistry(RegistryKey parentKey, string subKey, string valueName, bool value)
        {
            try
            {
                //open the key in write mode, a rights issue might occur
                RegistryKey theKey = parentKey.OpenSubKey(subKey, true);
                if (theKey == null)
                    theKey = parentKey.CreateSubKey(subKey);
                // RegistryKey.SetValue stores a bool as its string form, "True" or "False", which
                // is what ReadRegistry compares against.
                theKey.SetValue(valueName, value);
            }
            catch (Exception)
            {
                //if there was an exception then set the value to false
                value = false;
            }
        }

        /// <summary>
        /// Every path assigns value, so the incoming value is never used.
        /// </summary>
        private static void ReadRegistry(RegistryKey parentKey, string subKey, string valueName, ref bool value)
        {
            try
            {
                //open the key in read mode
                RegistryKey theKey = parentKey.OpenSubKey(subKey, false);
                if (theKey != null)
                {
                    object v = theKey.GetValue(valueName);
                    // Compares the string form only. "True" reads as true; "true", a DWORD of 1 or
                    // any other value reads as false.
                    if (v == null || v.ToString() != "True")
                        value = false;
                    else
                        value = true;
                }
                else
                    //if the key does not exist then set the value to false
                    value = false;
            }
            catch (Exception)
            {
                //if there was an exception then set the value to false
                value = false;
            }
        }

        #region Clean up
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsDlg));
            this.m_showDetailBox = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.m_siteFontButton = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_scale = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.m_defaultBand = new System.Windows.Forms.ComboBox();
            this.m_defCabAnt = new System.Windows.Forms.Button();
            this.m_defDirAnt = new System.Windows.Forms.Button();
            this.m_defLP = new System.Windows.Forms.Button();
            this.m_defRadio = new System.Windows.Forms.Button();
            this.m_defConLen = new System.Windows.Forms.TextBox();
            this.m_conLenLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_indoor = new System.Windows.Forms.RadioButton();
            this.m_outdoor = new System.Windows.Forms.RadioButton();
            this.m_fontDlg = new System.Windows.Forms.FontDialog();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.m_measuringUnitsGroup = new System.Windows.Forms.GroupBox();
            this.m_english = new System.Windows.Forms.RadioButton();
            this.m_metric = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_enablePartUpdates = new System.Windows.Forms.CheckBox();
            this.m_disableWarn = new System.Windows.Forms.CheckBox();
            this.m_docPanel = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_networkName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_docLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.GroupBox groupBox3;
            groupBox3 = new System.Windows.Forms.GroupBox();
            groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_measuringUnitsGroup.SuspendLayout();
            this.panel1.SuspendLayout();
            this.m_docPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(this.m_showDetailBox);
            groupBox3.Controls.Add(this.button1);
            groupBox3.Controls.Add(this.m_siteFontButton);
            groupBox3.Controls.Add(this.m_scale);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // m_showDetailBox
            // 
            resources.ApplyResources(this.m_showDetailBox, "m_showDetailBox");
            this.m_showDetailBox.Name = "m_showDetailBox";
            this.m_showDetailBox.UseVisualStyleBackColor = true;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnChangeImageSize);
            // 
            // m_siteFontButton
            // 
            resources.ApplyResources(this.m_siteFontButton, "m_siteFontButton");
            this.m_siteFontButton.Name = "m_siteFontButton";
            this.m_siteFontButton.UseVisualStyleBackColor = true;
            this.m_siteFontButton.Click += new System.EventHandler(this.OnChangeFont);
            // 
            // m_scale
            // 
            resources.ApplyResources(this.m_scale, "m_scale");
            this.m_scale.Name = "m_scale";
            this.m_scale.UseVisualStyleBackColor = true;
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.m_defaultBand);
            this.groupBox2.Controls.Add(this.m_defCabAnt);
            this.groupBox2.Controls.Add(this.m_defDirAnt);
            this.groupBox2.Controls.Add(this.m_defLP);
            this.groupBox2.Controls.Add(this.m_defRadio);
            this.groupBox2.Controls.Add(this.m_defConLen);
            this.groupBox2.Controls.Add(this.m_conLenLabel);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // m_defaultBand
            // 
            this.m_defaultBand.FormattingEnabled = true;
            resources.ApplyResources(this.m_defaultBand, "m_defaultBand");
            this.m_defaultBand.Name = "m_defaultBand";
            // 
            // m_defCabAnt
            // 
            resources.ApplyResources(this.m_defCabAnt, "m_defCabAnt");
            this.m_defCabAnt.Name = "m_defCabAnt";
            this.m_defCabAnt.UseVisualStyleBackColor = true;
            this.m_defCabAnt.Click += new System.EventHandler(this.OnChangeCabledAnt);
            // 
            // m_defDirAnt
            // 
            resources.ApplyResources(this.m_defDirAnt, "m_defDirAnt");
            this.m_defDirAnt.Name = "m_defDirAnt";
            this.m_defDirAnt.UseVisualStyleBackColor = true;
            this.m_defDirAnt.Click += new System.EventHandler(this.OnChangeDirMountAnt);
            // 
            // m_defLP
            // 
            resources.ApplyResources(this.m_defLP, "m_defLP");
            this.m_defLP.Name = "m_defLP";
            this.m_defLP.UseVisualStyleBackColor = true;
            this.m_defLP.Click += new System.EventHandler(this.OnChangeLP);
            // 
            // m_defRadio
            // 
            resources.ApplyResources(this.m_defRadio, "m_defRadio");
            this.m_defRadio.Name = "m_defRadio";
            this.m_defRadio.UseVisualStyleBackColor = true;
            this.m_defRadio.Click += new System.EventHandler(this.OnChangeRadio);
            // 
            // m_defConLen
            // 
            resources.ApplyResources(this.m_defConLen, "m_defConLen");
            this.m_defConLen.Name = "m_defConLen";
            // 
            // m_conLenLabel
            // 
            resources.ApplyResources(this.m_conLenLabel, "m_conLenLabel");
            this.m_conLenLabel.Name = "m_conLenLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_indoor);
            this.groupBox1.Controls.Add(this.m_outdoor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // m_indoor
            // 
            resources.ApplyResources(this.m_indoor, "m_indoor");
            this.m_indoor.Name = "m_indoor";
            this.m_indoor.TabStop = true;
            this.m_indoor.UseVisualStyleBackColor = true;
            // 
            // m_outdoor
            // 
            resources.ApplyResources(this.m_outdoor, "m_outdoor");
            this.m_outdoor.Name = "m_outdoor";
            this.m_outdoor.TabStop = true;
            this.m_outdoor.UseVisualStyleBackColor = true;
            // 
            // m_fontDlg
            // 
            this.m_fontDlg.FontMustExist = true;
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // m_measuringUnitsGroup
            // 
            this.m_measuringUnitsGroup.Controls.Add(this.m_english);
            this.m_measuringUnitsGroup.Controls.Add(this.m_metric);
            resources.ApplyResources(this.m_measuringUnitsGroup, "m_measuringUnitsGroup");
            this.m_measuringUnitsGroup.Name = "m_measuringUnitsGroup";
            this.m_measuringUnitsGroup.TabStop = false;
            // 
            // m_english
            // 
            resources.ApplyResources(this.m_english, "m_english");
            this.m_english.Name = "m_english";
            this.m_english.TabStop = true;
            this.m_english.UseVisualStyleBackColor = true;
            // 
            // m_metric
            // 
            resources.ApplyResources(this.m_metric, "m_metric");
            this.m_metric.Name = "m_metric";
            this.m_metric.TabStop = true;
            this.m_metric.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.m_enablePartUpdates);
            this.panel1.Controls.Add(this.m_disableWarn);
            this.panel1.Controls.Add(this.m_measuringUnitsGroup);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // m_enablePartUpdates
            // 
            resources.ApplyResources(this.m_enablePartUpdates, "m_enablePartUpdates");
            this.m_enablePartUpdates.Name = "m_enablePartUpdates";
            this.m_enablePartUpdates.UseVisualStyleBackColor = true;
            this.m_enablePartUpdates.CheckedChanged += new System.EventHandler(this.m_enablePartUpdates_CheckedChanged);
            // 
            // m_disableWarn
            // 
            resources.ApplyResources(this.m_disableWarn, "m_disableWarn");
            this.m_disableWarn.Name = "m_disableWarn";
            this.m_disableWarn.UseVisualStyleBackColor = true;
            // 
            // m_docPanel
            // 
            this.m_docPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_docPanel.Controls.Add(this.groupBox4);
            this.m_docPanel.Controls.Add(groupBox3);
            this.m_docPanel.Controls.Add(this.groupBox2);
            this.m_docPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.m_docPanel, "m_docPanel");
            this.m_docPanel.Name = "m_docPanel";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_networkName);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // m_networkName
            // 
            resources.ApplyResources(this.m_networkName, "m_networkName");
            this.m_networkName.Name = "m_networkName";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // m_docLabel
            // 
            resources.ApplyResources(this.m_docLabel, "m_docLabel");
            this.m_docLabel.Name = "m_docLabel";
            // 
            // SettingsDlg
            // 
            this.AcceptButton = this.m_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.m_docLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_docPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsDlg";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_measuringUnitsGroup.ResumeLayout(false);
            this.m_measuringUnitsGroup.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_docPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }


}
