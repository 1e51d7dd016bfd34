/*
 * Modal dialog that gathers the data for a new site: a name, a radio-to-antenna distance, an
 * optional latitude and longitude, and the document's default radio. Before the dialog is shown,
 * the caller sets Doc and Radios and calls RefreshControls. Units should also be set first,
 * because it rewrites the distance label. OnOK validates the name and distance and stores the
 * parsed distance, and afterwards the caller reads SiteName, RadioAntennaDistance,
 * HasLatitudeLongitude, SiteLocation and Radio. The location check box and the radio button each
 * open a child dialog and copy its result back.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using BelveVik.WirelessDesigner.Common ;

//
// NewSiteDlg
//
// This module defines the member function of the class NewSiteDlg.  A
// NewSiteDlg object is used to obtain information from the user need to create a
// WirelessNetwork object.
//

namespace BelveVik.WirelessDesigner {
    //*************************************CLASS DECLARATION*********************

    public class NewSiteDlg : System.Windows.Forms.Form {
        //----------------------------------CONSTRUCTOR------------------------

        public NewSiteDlg() {
            InitializeComponent();
        }

        public string SiteName {
            get {
                return m_name.Text;
            }
        }

        public NetworkDocument Doc {
            set {
                m_doc = value;
            }
        }

        /// <summary>
        /// Looks up, in the Subset given through Radios, the part whose number matches the
        /// document's DefaultRadio at call time. Both Radios and Doc must be set first.
        /// </summary>
        public Radio Radio {
            get {
                return (Radio)m_radios.GetPart(m_doc.DefaultRadio.PartNumber);
            }
        }

        public Subset Radios {
            set {
                m_radios = value;
            }
        }

        //-------------------------------------------------------------
        public BelveVik.WirelessDesigner.Common.PhysicalValue.UnitType Units {
            set {
                m_units.unit = value;
                // Replacing "UNITS" works only once, because the placeholder is gone after the
                // first call. A second set changes m_units but leaves the label text as it was.
                m_distanceLabel.Text = m_distanceLabel.Text.Replace("UNITS", BelveVik.WirelessDesigner.Common.PhysicalValue.GetUnitName(m_units));
            }
        }

        //-------------------------------------------------------------
        public BelveVik.WirelessDesigner.Common.PhysicalValue RadioAntennaDistance {
            get {
                // Uses the value OnOK parsed. Before a successful OnOK, m_distanceVal is 0, so
                // this gives zero in m_units.
                return new BelveVik.WirelessDesigner.Common.PhysicalValue(m_distanceVal, m_units);
            }
        }

        //-------------------------------------------------------------
        public bool LatituteLongitudeEnabled {
            get {
                return m_location.Enabled;
            }
            set {
                m_location.Enabled = value;
            }
        }

        //-------------------------------------------------------------
        public bool HasLatitudeLongitude {
            // True only after a LocationDlg was accepted and the check box has not been cleared
            // since.
            get {
                return m_location.Checked;
            }
        }

        //-------------------------------------------------------------
        public GlobalPosition SiteLocation {
            get {
                // Still holds the last accepted coordinates after the check box is cleared, so
                // callers check HasLatitudeLongitude first.
                return m_pos;
            }
        }

        //-------------------------------------------------------------
        public void RefreshControls(string latitude, string longitude) {
            m_radio.Text = m_doc.DefaultRadio.PartNumber;
            // An empty latitude leaves the coordinate box as it is, so RefreshControls("", "")
            // refreshes only the radio part number.
            if (latitude != "") {
                // Display formatted startup Latitude and Longitude
                m_coords.Lines = new [] { latitude, longitude };
            }
        }

        //*****************************MEMBER FUNCTIONS******************************

        private void OnLocation(object sender, System.EventArgs e) {
            // The check box has AutoCheck off, so this handler alone decides Checked. A click on a
            // checked box clears it without resetting m_pos or m_posInit, so the next LocationDlg
            // starts from the old coordinates.
            if (m_location.Checked) {
                // Clear location information
                m_location.BackColor = Color.Silver;
                m_location.Checked = false;
                return;
            }
            LocationDlg dlg = new LocationDlg();
            if (m_posInit) {
                dlg.Latitude = m_pos.latitude;
                dlg.Longitude = m_pos.longitude;
            }
            // When LocationDlg is cancelled, the position, the flag and the colour all stay
            // unchanged.
            if (dlg.ShowDialog() == DialogResult.OK) {
                m_pos.latitude = dlg.Latitude;
                m_pos.longitude = dlg.Longitude;
                m_location.BackColor = Color.Green;
                m_location.Checked = true;
                m_posInit = true;
                RefreshControls(dlg.FormatedLatitude, dlg.FormatedLongitude);
            }
        }

        private void OnOK(object sender, System.EventArgs e) {
            // Name is checked before distance. Each failure explains the problem, selects the bad
            // text and returns with the dialog still open, because m_OK has no DialogResult of its
            // own.
            if (m_name.Text == "") {
                MessageBox.Show(this, WirelessDesigner.PWDStringTable.NewSiteDlg_NoName, WirelessDesigner.PWDStringTable.InvalidEntryCap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_name.Select();
                m_name.SelectAll();
                return;
            }
            // Uses the current culture, so "12.5" gives 12.5 where '.' is the decimal separator,
            // and "abc" fails. Zero and negative numbers pass.
            if (!(double.TryParse(m_distance.Text, out m_distanceVal))) {
                MessageBox.Show(this, WirelessDesigner.PWDStringTable.NewSiteDlg_NoDistMsg, WirelessDesigner.PWDStringTable.Invalid_Dist_Cap, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                m_distance.Select();
                m_distance.SelectAll();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100110");
        }

        private void OnHelpButton(object sender, System.ComponentModel.CancelEventArgs e) {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100110");
            e.Cancel = true;
        }

        //---------------------------------------------------------------
        private void btnRadioType_Click(object sender, System.EventArgs e) {
            RadioSelectorDlg dlg = new RadioSelectorDlg(m_doc);
            // Seeds the selector with the document's current default radio.
            dlg.SetRadio(m_doc.DefaultRadio, 0, -1, false, false);
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                // Update default part numbers, user has re-specified the parts
                m_doc.UpdateDefaultParts(dlg.SelectedRadio.PartNumber);
                m_doc.DefaultRadioBand = dlg.BandSetting;
                m_doc.DefaultRadioPower = dlg.PowerLevel;
                RefreshControls("", "");
            }
        }
        //---------------------------------DATA MEMBERS----------------------
        private double m_distanceVal = new double();
        /// <summary>
        /// Set after the first accepted LocationDlg and never reset, so it lets OnLocation prefill
        /// later dialogs.
        /// </summary>
        private bool m_posInit;
        /// <summary>
        /// Defaults to feet until the Units setter replaces its unit.
        /// </summary>
        private BelveVik.WirelessDesigner.Common.PhysicalValue.Unit m_units = BelveVik.WirelessDesigner.Common.PhysicalValue.FEET;
        private GlobalPosition m_pos = new GlobalPosition();
        private Subset m_radios;
        /// <summary>
        /// Must be assigned through Doc before RefreshControls, Radio or the radio button is used,
        /// since each of them dereferences it.
        /// </summary>
        private NetworkDocument m_doc;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox m_name;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.CheckBox m_location;
        private System.Windows.Forms.Label m_distanceLabel;
        private System.Windows.Forms.TextBox m_distance;
        private System.Windows.Forms.Button btnRadioType;
        private System.Windows.Forms.TextBox m_radio;
        private System.Windows.Forms.TextBox m_coords;
        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewSiteDlg));
            this.m_name = new System.Windows.Forms.TextBox();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_location = new System.Windows.Forms.CheckBox();
            this.m_distanceLabel = new System.Windows.Forms.Label();
            this.m_distance = new System.Windows.Forms.TextBox();
            this.btnRadioType = new System.Windows.Forms.Button();
            this.m_radio = new System.Windows.Forms.TextBox();
            this.m_coords = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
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
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // m_name
            // 
            resources.ApplyResources(this.m_name, "m_name");
            this.m_name.Name = "m_name";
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
            // m_location
            // 
            resources.ApplyResources(this.m_location, "m_location");
            this.m_location.AutoCheck = false;
            this.m_location.BackColor = System.Drawing.Color.Silver;
            this.m_location.Name = "m_location";
            this.m_location.UseVisualStyleBackColor = false;
            this.m_location.Click += new System.EventHandler(this.OnLocation);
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
            // btnRadioType
            // 
            resources.ApplyResources(this.btnRadioType, "btnRadioType");
            this.btnRadioType.Name = "btnRadioType";
            this.btnRadioType.UseVisualStyleBackColor = true;
            this.btnRadioType.Click += new System.EventHandler(this.btnRadioType_Click);
            // 
            // m_radio
            // 
            resources.ApplyResources(this.m_radio, "m_radio");
            this.m_radio.Name = "m_radio";
            this.m_radio.ReadOnly = true;
            // 
            // m_coords
            // 
            resources.ApplyResources(this.m_coords, "m_coords");
            this.m_coords.Name = "m_coords";
            this.m_coords.ReadOnly = true;
            // 
            // NewSiteDlg
            // 
            this.AcceptButton = this.m_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.m_coords);
            this.Controls.Add(this.m_radio);
            this.Controls.Add(label3);
            this.Controls.Add(label2);
            this.Controls.Add(this.btnRadioType);
            this.Controls.Add(this.m_distance);
            this.Controls.Add(this.m_distanceLabel);
            this.Controls.Add(this.m_location);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(label1);
            this.Controls.Add(this.m_name);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewSiteDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
