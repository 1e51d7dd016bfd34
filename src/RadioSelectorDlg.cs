/*
 * A modal dialog for choosing a radio through cascading lists: type, then country, then band, then
 * power level. Each list's selection event fills the next list, and m_desiredType and
 * m_desiredCountry carry the preferred choice down that chain. The radio itself is looked up
 * through the RadioSelector. When a parent component is given, OK checks splitter and diversity
 * limits and then applies the part, band and power to that component as performed actions. The
 * caller can read those actions back through GetPerformedAction.
 */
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
  /// This is a dialog for setting up a radio with options for Radio Types, Countries,
  /// and then one possible radio.
  /// 
  /// In order to work successfully, the dialog requires that RadioSelector objects be 
  /// provided to it that contains all radios to set up. 
  /// </summary>
  public class RadioSelectorDlg : System.Windows.Forms.Form
  {
    #region ================================= Members      ========================================
    /// <summary>
    /// Source of the type lists, country lists and radio lookups, and set by both constructors
    /// before any list is loaded.
    /// </summary>
    private RadioSelector m_selector;
    /// <summary>
    /// The component being configured. When it is null the dialog only browses, and OK applies
    /// nothing.
    /// </summary>
    private ActiveComponent m_parent;
    /// <summary>
    /// The splitter and diversity flags are set only through SetRadio and are checked in OnOK
    /// against the chosen radio.
    /// </summary>
    private bool m_hasSplitter;
    private bool m_hasDiversity;
    private Radio m_selectedRadio;
    /// <summary>
    /// Stays null unless OK actually applies changes to the parent.
    /// </summary>
    private ActionGroup m_selectionAction = null;

    /// <summary>
    /// The preferred type and country are reselected whenever their lists are refilled, so a
    /// country survives a change of type when the new type also offers it.
    /// </summary>
    private string m_desiredType = "RLXIB_IHW";
    private string m_desiredCountry = "USA";

    private System.Windows.Forms.PictureBox m_radioImage;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button m_OK;
    private System.Windows.Forms.Button m_cancel;
    private System.Windows.Forms.TextBox m_deviceTypes;
    private System.Windows.Forms.TextBox m_partNumber;
    private System.Windows.Forms.ComboBox m_radioTypes;
    private System.Windows.Forms.ComboBox m_countries;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.ComboBox m_powerOut;
    private TextBox m_description;
    private ComboBox m_bandChoice;
    private Label label2_PowerLevel;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region ============================= Initialization ==========================================
    /// <summary>
    /// This constructor does not load the type list, so the lists stay empty until SetRadio is
    /// called.
    /// </summary>
    public RadioSelectorDlg(RadioSelector selector)
    {
      this.InitializeComponent();
      m_selector = selector;
    }

    /// <summary>
    /// Preselects the parent's current type and country when its Details is a Radio, then loads the
    /// lists so the dialog opens on that radio.
    /// </summary>
    public RadioSelectorDlg(RadioSelector selector, ActiveComponent radio)
    {
      this.InitializeComponent();
      m_selector = selector;
      m_parent = radio;

      Radio deets = radio.Details as Radio;
      if (deets != null)
      {
        m_desiredType = deets.Type;
        m_desiredCountry = deets.Country;
      }
      LoadRadioTypes();
    }

    /// <summary>
    /// Reloads the whole chain for the given radio, then applies the band. Setting the band
    /// rebuilds the power list and selects its last entry, so the power level must come after it. A
    /// powerLevel of -1 keeps that default, and an index past the end falls back to the last entry.
    /// </summary>
    public void SetRadio(Radio selectedRadio, int bandSetting, int powerLevel, bool hasSplitter, bool hasDiversity)
    {
      m_desiredType = selectedRadio.Type;
      m_desiredCountry = selectedRadio.Country;
      m_hasSplitter = hasSplitter;
      m_hasDiversity = hasDiversity;
      this.LoadRadioTypes();

      m_bandChoice.SelectedIndex = bandSetting;
      if (powerLevel != -1)
      {
        try 
        { 
          m_powerOut.SelectedIndex = powerLevel; 
        }
        catch (System.ArgumentOutOfRangeException)
        { m_powerOut.SelectedIndex = m_powerOut.Items.Count - 1; }
      }
    }

    /// <summary>
    /// Null until a country selection resolves to a radio, and reset whenever a later lookup fails.
    /// </summary>
    public Radio SelectedRadio
    {
      get { return m_selectedRadio; }
    }
    /// <summary>
    /// The band and power properties read the combo boxes live and return -1 when nothing is
    /// selected.
    /// </summary>
    public int BandSetting
    {
      get { return m_bandChoice.SelectedIndex; }
    }
    public ActiveComponent Parent
    {
      get { return m_parent; }
    }
    public bool HasSplitter
    {
      get { return m_hasSplitter; }
    }
    public bool HasDiversity
    {
      get { return m_hasDiversity; }
    }
    public int PowerLevel
    {
      get { return m_powerOut.SelectedIndex; }
    }

    #endregion // Initialization

    #region ============================ Internal functions =======================================
    /// <summary>
    /// Dependent controls are cleared first so no stale details remain. Assigning SelectedItem at
    /// the end starts the type-to-country-to-band chain.
    /// </summary>
    private void LoadRadioTypes()
    {
      String[] types = m_selector.GetRadioTypes();
      m_radioTypes.Items.Clear();
      m_countries.Items.Clear();
      m_partNumber.Clear();
      m_deviceTypes.Clear();
      m_powerOut.Items.Clear();
      m_bandChoice.Items.Clear();
      m_description.Clear();

      foreach (String s in types)
        this.m_radioTypes.Items.Add(s);

      m_radioTypes.SelectedItem = this.m_desiredType;
    }

    private void OnNewRadioType(object sender, System.EventArgs e)
    {
      // The cast leaves m_desiredType null if nothing is selected, and the Contains call on the
      // next lines needs it to be set.
      m_desiredType = m_radioTypes.SelectedItem as String;
      String[] countries = m_selector.GetCountries(m_desiredType);
      m_countries.Items.Clear();
      m_partNumber.Clear();
      m_deviceTypes.Clear();
      m_powerOut.Items.Clear();
      m_bandChoice.Items.Clear();
      m_description.Clear();

      // Types containing "RLXIC", or equal to "ICX30_HWC", hide the power controls.
      if (m_desiredType.Contains("RLXIC") || m_desiredType == "ICX30_HWC") // Repeater Cellular
      {
        label2_PowerLevel.Visible = false;
        m_powerOut.Visible = false;
      }
      else
      {
        label2_PowerLevel.Visible = true;
        m_powerOut.Visible = true;
      }

      foreach (String s in countries)
        this.m_countries.Items.Add(s);

      // Selecting the remembered country fires OnNewCountry, which looks up the radio.
      m_countries.SelectedItem = this.m_desiredCountry;
    }

    private void OnNewCountry(object sender, System.EventArgs e)
    {
    m_desiredCountry = m_countries.SelectedItem as String;
    // When no radio matches the type and country, the else branch clears every detail field.
    m_selectedRadio = this.m_selector.SelectRadio(m_desiredType, m_desiredCountry);
    if(this.m_selectedRadio != null)
    {
      m_partNumber.Text = m_selectedRadio.PartNumber;
      m_deviceTypes.Text = m_selectedRadio.DeviceType;
      m_description.Text = m_selectedRadio.Description;
      this.m_bandChoice.Items.Clear();
      for(int i = 0; i < m_selectedRadio.NumBands(); i++)
      {
        Band band = m_selectedRadio.GetBand(i);
        this.m_bandChoice.Items.Add(band.frequencyRange.Low + " - " + band.frequencyRange.High + "MHz");
      }
      // Reuses the parent's current band when it is within range, otherwise band 0. For example, a
      // parent on band 2 with only two bands listed gets band 0. Setting SelectedIndex fires
      // OnNewBandSetting.
      if ((m_parent != null) && (m_parent.CurrentBandSetting < m_bandChoice.Items.Count))
        m_bandChoice.SelectedIndex = m_parent.CurrentBandSetting;
      else
        m_bandChoice.SelectedIndex = 0;
    }
    else
    {
      m_partNumber.Clear();
      m_deviceTypes.Clear();
      m_powerOut.Items.Clear();
      m_bandChoice.Items.Clear();
      m_description.Clear();
    }
    }

    public void OnNewBandSetting(object sender, System.EventArgs e)
    {
      // The power list holds the band's dBm levels shown in mW, and the last listed level is
      // selected by default.
      Band band = m_selectedRadio.GetBand(m_bandChoice.SelectedIndex);
      m_powerOut.Items.Clear();
      foreach(double power in band.powerLevels)
          m_powerOut.Items.Add(Measurements.ConvertDBMToMW(power) + "mW"); 
      if(m_powerOut.Items.Count > 0)
        m_powerOut.SelectedIndex = m_powerOut.Items.Count - 1;
    }
    /// <summary>
    /// Returns null after Cancel, after browsing without a parent, or when the IHN rules block the
    /// change.
    /// </summary>
    public CyteNix.Utilities.Action GetPerformedAction()
    {
      return m_selectionAction;
    }
    /// <summary>
    /// Validation runs in order, and any failed check returns and keeps the dialog open. The one
    /// exception is Cancel on the no-selection prompt, which closes with DialogResult.Cancel.
    /// </summary>
    private void OnOK(object sender, System.EventArgs e)
    {
      if (m_selectedRadio == null)
      {
        DialogResult res = MessageBox.Show(this, PWDStringTable.RadSelDlg_NoSelMsg, PWDStringTable.No_Selection,
          MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
        if (res == DialogResult.Retry)
          return; // Don't exit because no SelectedRadio
        this.DialogResult = DialogResult.Cancel;
        this.Close(); // We won't be setting the radio so exiting here.
        return;
      }

      // Checked after the radio, so this catches a found radio whose region text is empty.
      if (this.m_countries.Text == "")
      {
        MessageBox.Show(this, WirelessDesigner.PWDStringTable.RadSelDlg_NoRegionMsg, WirelessDesigner.PWDStringTable.No_Selection,
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }


      if (m_parent != null) // This is being used to set it up (not just searching)
      {
        // A splitter cannot be used with a cellular radio
        if (SelectedRadio.PartNumber.Contains("RLXIC") || SelectedRadio.PartNumber.Contains("ICX30-HWC"))
        {
          if (HasSplitter)
          {
            MessageBox.Show(PWDStringTable.SitePropDlg_NoSprWCellular, PWDStringTable.SitePropDlg_NoSprWCellularCap,
              MessageBoxButtons.OK, MessageBoxIcon.Error);
            return;
          }
        }

        // Diversity antennas need a second output on the radio
        if (HasDiversity && SelectedRadio.AuxiliaryOutputs == null && SelectedRadio.Outputs.Length <= 1)
        {
          MessageBox.Show(SelectedRadio.PartNumber + PWDStringTable.RadSelDlg_DivAnt, PWDStringTable.RadSelDlg_DivAntCap,
            MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        // Changes are applied when the chosen family lacks "IHN", or when both the parent's part
        // and the chosen part are IHN-W. A regular IHN parent given an IHN-W radio only shows a
        // message. Any other mix closes with OK and records no actions.
        if (!SelectedRadio.Family.Contains("IHN") ||
          (m_parent.Details.PartNumber.Contains("IHN-W") && SelectedRadio.PartNumber.Contains("IHN-W")))
        {
          // Each action is performed at once and then added to the group, so the caller gets the
          // full set in one object.
          m_selectionAction = new CyteNix.Utilities.ActionGroup();

          NewComponentPartAction a = new NewComponentPartAction(SelectedRadio, m_parent);
          a.Perform();
          m_selectionAction.AddAction(a);

          Connection conn = m_parent.GetOutputConnection(0);
          // SetIntAction takes the new value, the parent's old value and the parent's setter. The
          // band is applied after the part change, and the power after the band.
          SetIntAction b = new SetIntAction(m_bandChoice.SelectedIndex, m_parent.CurrentBandSetting, new SetIntAction.SetIntSetting(m_parent.SetCurrentBandSetting));
          b.Perform();
          m_selectionAction.AddAction(b);

          SetIntAction c = new SetIntAction(m_powerOut.SelectedIndex, m_parent.CurrentTransmissionLevel, new SetIntAction.SetIntSetting(m_parent.SetCurrentTransmissionLevel));
          c.Perform();
          m_selectionAction.AddAction(c);
        }
        else if (isRegularIHN(m_parent.Details.PartNumber.ToString()) && SelectedRadio.PartNumber.Contains("IHN-W"))
        {
          MessageBox.Show(PWDStringTable.SitePropDlg_UseSiteTool_IHNW, PWDStringTable.SitePropDlg_UseSiteToolCap,
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    /// <summary>
    /// True when the part number contains "IHN" but not "IHN-W". For example, "IHN-W2" gives false.
    /// </summary>
    private bool isRegularIHN(string partNum)
    {
      if (partNum.Contains("IHN") && !partNum.Contains("IHN-W"))
      {
        return true;
      }
      return false;
    }

    private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      // Opens the same help topic as the title-bar help button.
      System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100112");
    }

    private void OnHelpButton(object sender, CancelEventArgs e)
    {
      System.Windows.Forms.Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100112");
      // Cancelling stops the form's default help-button handling after the topic is shown.
      e.Cancel = true;
    }
    #endregion // Internal functions

    #region =============================== Cleanup stuff =========================================

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // The designer's components are released only on an explicit Dispose, not during
      // finalization.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadioSelectorDlg));
      this.label2_PowerLevel = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.m_OK = new System.Windows.Forms.Button();
      this.m_cancel = new System.Windows.Forms.Button();
      this.m_radioImage = new System.Windows.Forms.PictureBox();
      this.m_deviceTypes = new System.Windows.Forms.TextBox();
      this.m_partNumber = new System.Windows.Forms.TextBox();
      this.m_radioTypes = new System.Windows.Forms.ComboBox();
      this.m_countries = new System.Windows.Forms.ComboBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.m_bandChoice = new System.Windows.Forms.ComboBox();
      this.m_description = new System.Windows.Forms.TextBox();
      this.m_powerOut = new System.Windows.Forms.ComboBox();
      System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label4 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
      System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // label2_PowerLevel
      // 
      resources.ApplyResources(this.label2_PowerLevel, "label2_PowerLevel");
      this.label2_PowerLevel.Name = "label2_PowerLevel";
      // 
      // label3
      // 
      resources.ApplyResources(label3, "label3");
      label3.Name = "label3";
      // 
      // label4
      // 
      resources.ApplyResources(label4, "label4");
      label4.Name = "label4";
      // 
      // label5
      // 
      resources.ApplyResources(label5, "label5");
      label5.Name = "label5";
      // 
      // label6
      // 
      resources.ApplyResources(label6, "label6");
      label6.Name = "label6";
      // 
      // label7
      // 
      resources.ApplyResources(label7, "label7");
      label7.Name = "label7";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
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
      // m_radioImage
      // 
      this.m_radioImage.Image = global::BelveVik.WirelessDesigner.Properties.Resources.Radio;
      resources.ApplyResources(this.m_radioImage, "m_radioImage");
      this.m_radioImage.Name = "m_radioImage";
      this.m_radioImage.TabStop = false;
      // 
      // m_deviceTypes
      // 
      resources.ApplyResources(this.m_deviceTypes, "m_deviceTypes");
      this.m_deviceTypes.Name = "m_deviceTypes";
      this.m_deviceTypes.ReadOnly = true;
      // 
      // m_partNumber
      // 
      resources.ApplyResources(this.m_partNumber, "m_partNumber");
      this.m_partNumber.Name = "m_partNumber";
      this.m_partNumber.ReadOnly = true;
      // 
      // m_radioTypes
      // 
      this.m_radioTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_radioTypes.FormattingEnabled = true;
      resources.ApplyResources(this.m_radioTypes, "m_radioTypes");
      this.m_radioTypes.Name = "m_radioTypes";
      this.m_radioTypes.SelectedIndexChanged += new System.EventHandler(this.OnNewRadioType);
      // 
      // m_countries
      // 
      this.m_countries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_countries.FormattingEnabled = true;
      resources.ApplyResources(this.m_countries, "m_countries");
      this.m_countries.Name = "m_countries";
      this.m_countries.SelectedIndexChanged += new System.EventHandler(this.OnNewCountry);
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.m_bandChoice);
      this.groupBox1.Controls.Add(this.m_description);
      this.groupBox1.Controls.Add(label7);
      this.groupBox1.Controls.Add(this.m_powerOut);
      this.groupBox1.Controls.Add(label4);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.m_OK);
      this.groupBox1.Controls.Add(this.m_cancel);
      this.groupBox1.Controls.Add(this.label2_PowerLevel);
      this.groupBox1.Controls.Add(this.m_partNumber);
      this.groupBox1.Controls.Add(label3);
      this.groupBox1.Controls.Add(this.m_deviceTypes);
      resources.ApplyResources(this.groupBox1, "groupBox1");
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.TabStop = false;
      // 
      // m_bandChoice
      // 
      this.m_bandChoice.FormattingEnabled = true;
      resources.ApplyResources(this.m_bandChoice, "m_bandChoice");
      this.m_bandChoice.Name = "m_bandChoice";
      this.m_bandChoice.SelectedIndexChanged += new System.EventHandler(this.OnNewBandSetting);
      // 
      // m_description
      // 
      resources.ApplyResources(this.m_description, "m_description");
      this.m_description.Name = "m_description";
      this.m_description.ReadOnly = true;
      // 
      // m_powerOut
      // 
      this.m_powerOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.m_powerOut.FormattingEnabled = true;
      resources.ApplyResources(this.m_powerOut, "m_powerOut");
      this.m_powerOut.Name = "m_powerOut";
      // 
      // RadioSelectorDlg
      // 
      this.AcceptButton = this.m_OK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.m_cancel;
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(label6);
      this.Controls.Add(label5);
      this.Controls.Add(this.m_countries);
      this.Controls.Add(this.m_radioTypes);
      this.Controls.Add(this.m_radioImage);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "RadioSelectorDlg";
      this.ShowInTaskbar = false;
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
      ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion // Windows Form Designer generated code
    #endregion // Cleanup stuff
  }
}
