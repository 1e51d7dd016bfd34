namespace BelveVik.WirelessDesigner
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public class NewSiteWizard : Form
    {

        // Construct array of user controls
        UserControl[] m_wizardControl = new UserControl[11];
        const int NETWORK_NAME_CTRL = 0;
        const int ALL_RADIOS_CTRL = 1;
        const int COUNTRY_CTRL = 2;
        const int SUMMARY_CTRL = 3;
        const int TECHNOLOGY_CTRL = 4;
        const int ALL_80211_CTRL = 5;
        const int ALL_WIRELESS_CTRL = 6;
        const int ALL_CELLULAR_CTRL = 7;
        const int CONNECTION_CTRL = 8;
        const int ALL_SERIAL_CTRL = 9;
        const int ALL_ETHERNET_CTRL = 10;

        ucAllRadios m_ucAllRadios;
        ucNetworkName m_ucNetworkName;
        ucCountry m_ucCountry;
        ucSummary m_ucSummary;
        ucTechnology m_ucTechnology;
        ucAll80211 m_ucAll80211;
        ucAllWirelessIO m_ucAllWireless;
        ucAllCellular m_ucAllCellular;
        ucConnection m_ucConnection;
        ucAllSerial m_ucAllSerial;
        ucAllEthernet m_ucAllEthernet;

        WizardParams m_params = new WizardParams();
        int m_currentIndex;
        NetworkDocument m_doc;
        PictureBox pictureBox1;
        Label m_captionLabel;
        Label m_stepLabel;
        Button m_cancel;
        Button m_back;
        Button m_next;
        Panel m_wizardPanel;
        Button m_finishButton;

        public NewSiteWizard(NetworkDocument networkDoc)
            {
            InitializeComponent();

            // Set member document.
            m_doc = networkDoc;

            // Build user controls and place them in the array
            m_ucNetworkName = new ucNetworkName(m_params);
            m_ucNetworkName.OnDirty(new ucNetworkName.CtrlDirty(ucNetworkName_OnDirty));
            m_wizardControl[NETWORK_NAME_CTRL] = m_ucNetworkName;

            m_ucAllRadios = new ucAllRadios(m_params, m_doc.AllWizardRadioTypes);
            m_ucAllRadios.OnDirty(new ucAllRadios.CtrlDirty(ucAllRadios_OnDirty));
            m_wizardControl[ALL_RADIOS_CTRL] = m_ucAllRadios;

            m_ucCountry = new ucCountry(m_params);
            m_ucCountry.OnDirty(new ucCountry.CtrlDirty(ucCountry_OnDirty));
            m_wizardControl[COUNTRY_CTRL] = m_ucCountry;

            m_ucSummary = new ucSummary(m_params);
            m_wizardControl[SUMMARY_CTRL] = m_ucSummary;

            m_ucTechnology = new ucTechnology(m_params);
            m_ucTechnology.OnDirty(new ucTechnology.CtrlDirty(ucTechnology_OnDirty));
            m_wizardControl[TECHNOLOGY_CTRL] = m_ucTechnology;

            m_ucAll80211 = new ucAll80211(m_params);
            m_ucAll80211.OnDirty(new ucAll80211.CtrlDirty(ucAll80211_OnDirty));
            m_wizardControl[ALL_80211_CTRL] = m_ucAll80211;

            m_ucAllWireless = new ucAllWirelessIO(m_params);
            m_ucAllWireless.OnDirty(new ucAllWirelessIO.CtrlDirty(ucAllWireless_OnDirty));
            m_wizardControl[ALL_WIRELESS_CTRL] = m_ucAllWireless;

            m_ucAllCellular = new ucAllCellular(m_params);
            m_ucAllCellular.OnDirty(new ucAllCellular.CtrlDirty(ucAllCellular_OnDirty));
            m_wizardControl[ALL_CELLULAR_CTRL] = m_ucAllCellular;

            m_ucConnection = new ucConnection(m_params);
            m_ucConnection.OnDirty(new ucConnection.CtrlDirty(ucConnection_OnDirty));
            m_wizardControl[CONNECTION_CTRL] = m_ucConnection;

            m_ucAllSerial = new ucAllSerial(m_params);
            m_ucAllSerial.OnDirty(new ucAllSerial.CtrlDirty(ucAllSerial_OnDirty));
            m_wizardControl[ALL_SERIAL_CTRL] = m_ucAllSerial;

            m_ucAllEthernet = new ucAllEthernet(m_params);
            m_ucAllEthernet.OnDirty(new ucAllEthernet.CtrlDirty(ucAllEthernet_OnDirty));
            m_wizardControl[ALL_ETHERNET_CTRL] = m_ucAllEthernet;
            }

        public NetworkDocument Doc
        {
            set { m_doc = value; }
        }

        public WizardParams Params
        {
            get { return m_params; }
            set 
				{ 
				m_params = value;
				}
        }

        // Collect dirty info from controls
        private void ucNetworkName_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucNetworkName.Params;
		}

        private void ucAllRadios_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAllRadios.Params;
		if (Params.Approved == "DblClick")
			{
			ShowNextScreen();
			}
		else
			m_ucAllRadios.RefreshControls();

		}

        private void ucCountry_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucCountry.Params;
		if (Params.Approved == "DblClick")
			{
			ShowNextScreen();
			}
		}

        private void ucTechnology_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucTechnology.Params;
		}

        private void ucAll80211_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAll80211.Params;
		}

        private void ucAllWireless_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAllWireless.Params;
		}

        private void ucAllCellular_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAllCellular.Params;
		}

        private void ucConnection_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucConnection.Params;
		}

        private void ucAllSerial_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAllSerial.Params;
		}

        private void ucAllEthernet_OnDirty(object sender, EventArgs e)
		{
		Params = m_ucAllEthernet.Params;
		}

        private void NewSiteWizard_Load(object sender, EventArgs e)
		{
            ShowUserControl(0, "m_ucNetworkName");
		}

        private void ShowUserControl(int uc, string ucName)
		{
            InitializeControl(ucName);

            UpdateNavButtons(uc);

            m_wizardPanel.SuspendLayout();
            m_wizardPanel.Controls.Add(m_wizardControl[uc]);
            m_wizardControl[uc].Name = ucName;
            m_wizardControl[uc].Dock = DockStyle.Fill;
            m_wizardControl[uc].Location = new Point(0, 0);
            m_wizardControl[uc].Size = m_wizardPanel.Size;
            m_wizardControl[uc].TabIndex = 0;
            m_wizardControl[uc].Visible = true;

            if (m_currentIndex != uc)
                {
                m_wizardControl[m_currentIndex].Visible = false;
                }
            m_currentIndex = uc;
            m_wizardPanel.ResumeLayout();
		}

        private void ShowUserControl(int uc)
		{
            UpdateNavButtons(uc);

            m_wizardPanel.SuspendLayout();
            m_wizardControl[uc].Visible = true;

            if (m_currentIndex != uc)
                {
                m_wizardControl[m_currentIndex].Visible = false;
                }
            m_currentIndex = uc;
            m_wizardPanel.ResumeLayout();
		}

        private void UpdateNavButtons(int uc)
		{
            // Enable navigation buttons based on control selected
            switch (uc)
                {
                case NETWORK_NAME_CTRL:
                m_back.Visible = false;
                break;

                case SUMMARY_CTRL:
                m_next.Visible = false;
                m_finishButton.Visible = true;
                m_cancel.Visible = false;
                break;

                default:
                m_next.Text = "Next >";
                m_next.Visible = true;
                m_finishButton.Visible = false;
                m_back.Visible = true;
                m_cancel.Visible = true;
                break;
                }
		}

        private List<RegionWizard> FilterRegionWizards(string radioType)
		{
		// Create filtered list of possible countries for this radio type
		// First put all RegionWizards in a temp list, and then remove all
		// that do not match the selected radio type.
		//
		List<RegionWizard> wizardList = new List<RegionWizard>(m_doc.AllRegionWizards);

		BelveVik.WirelessDesigner.RegionWizard[] wizardArray;
		wizardArray = m_doc.AllRegionWizards.ToArray();
		for (int ii = wizardArray.Length - 1; ii >= 0; ii--)
			{
			if (wizardArray[ii].RadioType != radioType)
				{
				wizardList.RemoveAt(ii);
				}
			}

		return wizardList;
		}

        private void InitializeControl(string ucName)
		{
		switch (ucName)
			{
			case "m_ucAllEthernet":
			if (m_ucAllEthernet == null)
				{
				m_ucAllEthernet = new ucAllEthernet(m_params);
				m_wizardControl[ALL_ETHERNET_CTRL] = m_ucAllEthernet;
				}
			break;

			case "m_ucAllSerial":
			if (m_ucAllSerial == null)
				{
				m_ucAllSerial = new ucAllSerial(m_params);
				m_wizardControl[ALL_SERIAL_CTRL] = m_ucAllSerial;
				}
			break;

			case "m_ucConnection":
			if (m_ucConnection == null)
				{
				m_ucConnection = new ucConnection(m_params);
				m_wizardControl[CONNECTION_CTRL] = m_ucConnection;
				}
			break;

			case "m_ucAll80211":
			if (m_ucAll80211 == null)
				{
				m_ucAll80211 = new ucAll80211(m_params);
				m_wizardControl[ALL_80211_CTRL] = m_ucAll80211;
				}
			break;

			case "m_ucAllWireless":
			if (m_ucAllWireless == null)
				{
				m_ucAllWireless = new ucAllWirelessIO(m_params);
				m_wizardControl[ALL_WIRELESS_CTRL] = m_ucAllWireless;
				}
			break;

			case "m_ucAllCellular":
			if (m_ucAllCellular == null)
				{
				m_ucAllCellular = new ucAllCellular(m_params);
				m_wizardControl[ALL_CELLULAR_CTRL] = m_ucAllCellular;
				}
			break;

			case "m_ucTechnology":
			if (m_ucTechnology == null)
				{
				m_ucTechnology = new ucTechnology(m_params);
				m_wizardControl[TECHNOLOGY_CTRL] = m_ucTechnology;
				}
			break;

			case "m_ucCountry":
			if (m_ucCountry == null)
				{
				m_ucCountry = new ucCountry(m_params);
				m_wizardControl[COUNTRY_CTRL] = m_ucCountry;
				}
			break;

			case "m_ucSummary":
			if (m_ucSummary == null)
				{
				m_ucSummary = new ucSummary(m_params);
				m_wizardControl[SUMMARY_CTRL] = m_ucSummary;
				}
			break;

			case "m_ucAllRadios":
			if (m_ucAllRadios == null)
				{
				m_ucAllRadios = new ucAllRadios(m_params, m_doc.AllWizardRadioTypes);
				m_wizardControl[ALL_RADIOS_CTRL] = m_ucAllRadios;
				}
			break;

			case "m_ucNetworkName":
			if (m_ucNetworkName == null)
				{
				m_ucNetworkName = new ucNetworkName(m_params);
				m_wizardControl[NETWORK_NAME_CTRL] = m_ucNetworkName;
				}
			break;
			}
		}



        private void m_next_Click(object sender, EventArgs e)
		{
		ShowNextScreen();
		}

        private void m_back_Click(object sender, EventArgs e)
		{
		ShowPreviousScreen();
		}

        public void ShowNextScreen()
		{
		// Use m_currentIndex to determine what screen is visible
		// and compute next screen.
            switch (m_currentIndex)
                {
                case 0:    // NetworkName control
                // Save settings from NetworkName control
                // should be done in event
				
				// Show AllRadios control
				ShowUserControl(ALL_RADIOS_CTRL, "m_ucAllRadios");
				
				// set wizard title
                m_captionLabel.Text = PWDStringTable.Wiz_DetRT;
                m_stepLabel.Text = PWDStringTable.Wiz_Step2;

                m_ucAllRadios.RefreshControls();      // ready to display UI
                break;

                case ALL_RADIOS_CTRL:  // AllRadios control
                // Determine if user requested help choosing wireless type
                if (Params.RadioType == "Help me decide.")
                    {


                    // Display Technology control
                    m_ucTechnology.RefreshControls();
                    ShowUserControl(TECHNOLOGY_CTRL, "m_ucTechnology");
                    }
                // Otherwise show summary, for RLX-IC-S radios.
                else if (Params.RadioType.Contains("RLXIC_S"))
                    {
                    m_params.LightningProtector = "LP-901";
                    m_params.RadioPartNumber = Params.RadioType.Replace('_', '-');

                    m_captionLabel.Text = PWDStringTable.Wiz_Summary;
                    m_stepLabel.Text = PWDStringTable.Wiz_Step4;
                    m_ucSummary.RefreshControls(Params);
                    ShowUserControl(SUMMARY_CTRL, "m_ucSummary");
                    }
                else
                    {
                    List<RegionWizard> wizLst = new List<RegionWizard>(FilterRegionWizards(Params.RadioType));
                    if (wizLst.Count == 0)
                        {
                        MessageBox.Show(PWDStringTable.Wiz_SelRT,
							PWDStringTable.Wiz_BadRT,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        return;
                        }

                    m_ucCountry.RefreshControls(wizLst);
                    m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
                    m_stepLabel.Text = PWDStringTable.Wiz_Step3;
                    ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
                    }
                break;

                case COUNTRY_CTRL:  // Country control
                // Verify all info set
                if (m_ucCountry.listView1.SelectedItems.Count == 0)
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelLoc,
						PWDStringTable.Wiz_BadLoc,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                // Verify the radio and location pair are supported.
                //
                if (Params.RadioPartNumber == "NA")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelDiff1 + Params.RadioType.Replace('_', '-').Trim() + 
						PWDStringTable.Wiz_SelDiff2 + Params.Country.Trim() + ".\r\n\r\n " + PWDStringTable.Wiz_SelDiff3,
						PWDStringTable.Wiz_BadLoc,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }

                if ((Params.RadioPartNumber == "") || (Params.RadioPartNumber == null))
                    {
                    MessageBox.Show(PWDStringTable.Wiz_GoBack,
						PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }

                m_captionLabel.Text = PWDStringTable.Wiz_Summary;
                m_stepLabel.Text = PWDStringTable.Wiz_Step4;
                m_ucSummary.RefreshControls(Params);
                ShowUserControl(SUMMARY_CTRL, "m_ucSummary");
                break;

                case TECHNOLOGY_CTRL:  // Technology Control
                if (Params.Technology == "")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelTech,
						PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                if (Params.Technology == "80211")
                    {
                    ShowUserControl(ALL_80211_CTRL, "m_ucAll80211");
                    }
                else if (Params.Technology == "WirelessIO")
                    {
                    ShowUserControl(ALL_WIRELESS_CTRL, "m_ucAllWireless");
                    }
                else if (Params.Technology == "Cellular")
                    {
                    ShowUserControl(ALL_CELLULAR_CTRL, "m_ucAllCellular");
                    }
                else
                    {
                    ShowUserControl(CONNECTION_CTRL, "m_ucConnection");
                    }
                break;

                case ALL_80211_CTRL:
                if (Params.RadioType == "Help me decide.")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelRadio,
					PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                m_ucCountry.RefreshControls(FilterRegionWizards(Params.RadioType));
                m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
                m_stepLabel.Text = PWDStringTable.Wiz_Step3;
                ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
                break;

                case ALL_WIRELESS_CTRL:
                if (Params.RadioType == "Help me decide.")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelRadio,
					PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                m_ucCountry.RefreshControls(FilterRegionWizards(Params.RadioType));
                m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
                m_stepLabel.Text = PWDStringTable.Wiz_Step3;
                ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
                break;

                case ALL_CELLULAR_CTRL:
                if (Params.RadioType == "Help me decide.")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelRadio, PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                m_ucCountry.RefreshControls(FilterRegionWizards(Params.RadioType));
                m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
                m_stepLabel.Text = PWDStringTable.Wiz_Step3;
                ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
                break;


                case CONNECTION_CTRL:
                if (Params.Connection == "")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelConnType,
						PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                else if (Params.Connection == "Ethernet")
                    {
                    m_ucAllEthernet.RefreshControls();
                    ShowUserControl(ALL_ETHERNET_CTRL, "m_ucAllEthernet");
                    }
                else
                    {
                    m_ucAllSerial.RefreshControls();
                    ShowUserControl(ALL_SERIAL_CTRL, "m_ucAllSerial");
                    }
                break;

                case ALL_ETHERNET_CTRL:
                if (Params.RadioType == "Help me decide.")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelRadio,
                        PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                m_ucCountry.RefreshControls(FilterRegionWizards(Params.RadioType));
                m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
                m_stepLabel.Text = PWDStringTable.Wiz_Step3;
                ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
                break;

                case ALL_SERIAL_CTRL:
                if (Params.RadioType == "Help me decide.")
                    {
                    MessageBox.Show(PWDStringTable.Wiz_SelRadio,
						PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }

                // Accommodate RLXIC_1C20 as a special case
                if (Params.RadioType.Contains("RLXIC"))
					{
					m_params.LightningProtector = "LP-901";

					m_captionLabel.Text = PWDStringTable.Wiz_Summary;
					m_stepLabel.Text = PWDStringTable.Wiz_Step4;
					m_ucSummary.RefreshControls(Params);
					ShowUserControl(SUMMARY_CTRL, "m_ucSummary");
					}
				else
					{
					m_ucCountry.RefreshControls(FilterRegionWizards(Params.RadioType));
					m_captionLabel.Text = PWDStringTable.Wiz_DetLoc;
					m_stepLabel.Text = PWDStringTable.Wiz_Step3;
					ShowUserControl(COUNTRY_CTRL, "m_ucCountry");
					}
				break;

                case SUMMARY_CTRL:
                if (Params.RadioPartNumber == "" || Params.RadioPartNumber == null)
                    {
                    MessageBox.Show(PWDStringTable.Wiz_GoBack,
						PWDStringTable.Wiz_BadDataCap,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    return;
                    }
                Close();
                break;
                }

		}

		private void ShowPreviousScreen()
		{
		// Use m_currentIndex to determine what screen is visible
		// and compute previous screen.
		switch (m_currentIndex)
			{
			case NETWORK_NAME_CTRL:
			// Hitting her means a bug because the back button is not
			// visible. Deal with this gracefully
			return;

			case ALL_RADIOS_CTRL:    // AllRadios control
			// set wizard title
			m_captionLabel.Text = "Environment";
			m_stepLabel.Text = "Step 1 of 4";
				
			// Show NetworkName control
			ShowUserControl(NETWORK_NAME_CTRL);

			break;

			case TECHNOLOGY_CTRL:   // Technology control
			Params.Technology = "";
			// Show AllRadios control
			ShowUserControl(ALL_RADIOS_CTRL);
			m_ucAllRadios.RefreshControls();
			break;

			case COUNTRY_CTRL:   // country control
			// Hitting this control the user can go to technology or allradios
			Params.Country = "";
			m_captionLabel.Text = "Determining Radio Type";
			m_stepLabel.Text = "Step 2 of 4";
			if (Params.Connection == "" && Params.Technology == "")
				{
				ShowUserControl(ALL_RADIOS_CTRL);
				m_ucAllRadios.RefreshControls();
				}
			else if (Params.Connection == "" && Params.Technology == "80211")
				{
				m_ucAll80211.RefreshControls();
				ShowUserControl(ALL_80211_CTRL);
				}
			else if (Params.Connection == "" && Params.Technology == "WirelessIO")
				{
				m_ucAllWireless.RefreshControls();
				ShowUserControl(ALL_WIRELESS_CTRL);
				}
			else if (Params.Connection == "" && Params.Technology == "Cellular")
				{
				m_ucAllCellular.RefreshControls();
				ShowUserControl(ALL_CELLULAR_CTRL);
				}
			else if (Params.Connection == "")
				{
				return;
				}
			else if (Params.Connection == "Ethernet")
				{
				m_ucAllEthernet.RefreshControls();
				ShowUserControl(ALL_ETHERNET_CTRL);
				}
			else
				{
				m_ucAllSerial.RefreshControls();
				ShowUserControl(ALL_SERIAL_CTRL);
				}
			break;

			case SUMMARY_CTRL:   // Summary control back one step based on user specific requirements
			if (Params.Country == "")
				{
				if (Params.Connection == "" && Params.Technology == "")
					{
					m_captionLabel.Text = "Determining Radio Type";
					m_stepLabel.Text = "Step 2 of 4";
					ShowUserControl(ALL_RADIOS_CTRL);
					// Must wait to refresh controls so that the first index value doesn't
					// get selected beind the scene.
					m_ucAllRadios.RefreshControls();
					}
				else if (Params.Connection == "" && Params.Technology == "Cellular")
					{
					m_ucAllCellular.RefreshControls();
					ShowUserControl(ALL_CELLULAR_CTRL, "m_ucAllCellular");
					}
				else if (Params.Connection == "Ethernet")
					{
					m_ucAllEthernet.RefreshControls();
					ShowUserControl(ALL_ETHERNET_CTRL, "m_ucAllEthernet");
					}
				else
					{
					m_ucAllSerial.RefreshControls();
					ShowUserControl(ALL_SERIAL_CTRL, "m_ucAllSerial");
					}
				}
			else
				{
				m_captionLabel.Text = "Determining Location";
				m_stepLabel.Text = "Step 3 of 4";
				ShowUserControl(COUNTRY_CTRL);
				//restore focus to the selected radio
				m_ucCountry.listView1.Focus();
				}
			break;

			case ALL_80211_CTRL:
			m_ucTechnology.RefreshControls();
			Params.RadioType = "Help me decide.";
			ShowUserControl(TECHNOLOGY_CTRL);
			break;
			case ALL_WIRELESS_CTRL:
			m_ucTechnology.RefreshControls();
			Params.RadioType = "Help me decide.";
			ShowUserControl(TECHNOLOGY_CTRL);
			break;
			case ALL_CELLULAR_CTRL:
			m_ucTechnology.RefreshControls();
			Params.RadioType = "Help me decide.";
			ShowUserControl(TECHNOLOGY_CTRL);
			break;
			case ALL_ETHERNET_CTRL:
			// Override default selection
			Params.RadioType = "Help me decide.";
			Params.Connection = "";
			m_ucConnection.RefreshControls();
			ShowUserControl(CONNECTION_CTRL);
			break;
			case CONNECTION_CTRL:
			// Override default selection
			Params.Connection = "";
			m_ucTechnology.RefreshControls();
			ShowUserControl(TECHNOLOGY_CTRL);
			break;
			case ALL_SERIAL_CTRL:
			// Override default selection
			Params.RadioType = "Help me decide.";
			Params.Connection = "";
			m_ucConnection.RefreshControls();
			ShowUserControl(CONNECTION_CTRL);
			break;
			}
		}

        private void m_cancel_Click(object sender, EventArgs e)
		{
		Close();
		}

		protected override void Dispose(bool disposing)
		{
		if (disposing && (components != null))
			{
			components.Dispose();
			}
		base.Dispose(disposing);
		}


		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;

        private void InitializeComponent()
		{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BelveVik.WirelessDesigner.NewSiteWizard));
		this.pictureBox1 = new System.Windows.Forms.PictureBox();
		this.m_captionLabel = new System.Windows.Forms.Label();
		this.m_stepLabel = new System.Windows.Forms.Label();
		this.m_cancel = new System.Windows.Forms.Button();
		this.m_back = new System.Windows.Forms.Button();
		this.m_next = new System.Windows.Forms.Button();
		this.m_wizardPanel = new System.Windows.Forms.Panel();
		this.m_finishButton = new System.Windows.Forms.Button();
		((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).BeginInit();
		this.SuspendLayout();
		// 
		// pictureBox1
		// 
		this.pictureBox1.BackColor = System.Drawing.SystemColors.Window;
		this.pictureBox1.Image = ((System.Drawing.Image) (resources.GetObject("pictureBox1.Image")));
		this.pictureBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.pictureBox1.InitialImage = null;
		this.pictureBox1.Location = new System.Drawing.Point(-2, -3);
		this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.pictureBox1.Name = "pictureBox1";
		this.pictureBox1.Size = new System.Drawing.Size(668, 108);
		this.pictureBox1.TabIndex = 30;
		this.pictureBox1.TabStop = false;
		// 
		// m_captionLabel
		// 
		this.m_captionLabel.AutoSize = true;
		this.m_captionLabel.BackColor = System.Drawing.SystemColors.Window;
		this.m_captionLabel.Font = new System.Drawing.Font("Arial", 12.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.m_captionLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_captionLabel.Location = new System.Drawing.Point(212, 14);
		this.m_captionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.m_captionLabel.Name = "m_captionLabel";
		this.m_captionLabel.Size = new System.Drawing.Size(160, 29);
		this.m_captionLabel.TabIndex = 32;
		this.m_captionLabel.Text = "Environment";
		// 
		// m_stepLabel
		// 
		this.m_stepLabel.AutoSize = true;
		this.m_stepLabel.BackColor = System.Drawing.SystemColors.Window;
		this.m_stepLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
		this.m_stepLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_stepLabel.Location = new System.Drawing.Point(213, 58);
		this.m_stepLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
		this.m_stepLabel.Name = "m_stepLabel";
		this.m_stepLabel.Size = new System.Drawing.Size(112, 24);
		this.m_stepLabel.TabIndex = 33;
		this.m_stepLabel.Text = "Step 1 of 4";
		// 
		// m_cancel
		// 
		this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.m_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_cancel.Location = new System.Drawing.Point(547, 639);
		this.m_cancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.m_cancel.Name = "m_cancel";
		this.m_cancel.Size = new System.Drawing.Size(112, 35);
		this.m_cancel.TabIndex = 37;
		this.m_cancel.Text = "Cancel";
		this.m_cancel.UseVisualStyleBackColor = true;
		this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
		// 
		// m_back
		// 
		this.m_back.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_back.Location = new System.Drawing.Point(282, 639);
		this.m_back.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.m_back.Name = "m_back";
		this.m_back.Size = new System.Drawing.Size(112, 35);
		this.m_back.TabIndex = 36;
		this.m_back.Text = "< Previous";
		this.m_back.UseVisualStyleBackColor = true;
		this.m_back.Click += new System.EventHandler(this.m_back_Click);
		// 
		// m_next
		// 
		this.m_next.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_next.Location = new System.Drawing.Point(403, 639);
		this.m_next.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.m_next.Name = "m_next";
		this.m_next.Size = new System.Drawing.Size(112, 35);
		this.m_next.TabIndex = 35;
		this.m_next.Text = "Next >";
		this.m_next.UseVisualStyleBackColor = true;
		this.m_next.Click += new System.EventHandler(this.m_next_Click);
		// 
		// m_wizardPanel
		// 
		this.m_wizardPanel.Location = new System.Drawing.Point(8, 111);
		this.m_wizardPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.m_wizardPanel.Name = "m_wizardPanel";
		this.m_wizardPanel.Size = new System.Drawing.Size(650, 525);
		this.m_wizardPanel.TabIndex = 38;
		// 
		// m_finishButton
		// 
		this.m_finishButton.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.m_finishButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
		this.m_finishButton.Location = new System.Drawing.Point(546, 640);
		this.m_finishButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.m_finishButton.Name = "m_finishButton";
		this.m_finishButton.Size = new System.Drawing.Size(112, 35);
		this.m_finishButton.TabIndex = 39;
		this.m_finishButton.Text = "Finish";
		this.m_finishButton.UseVisualStyleBackColor = true;
		this.m_finishButton.Visible = false;
		// 
		// NewSiteWizard
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(666, 682);
		this.Controls.Add(this.m_finishButton);
		this.Controls.Add(this.m_cancel);
		this.Controls.Add(this.m_back);
		this.Controls.Add(this.m_next);
		this.Controls.Add(this.m_captionLabel);
		this.Controls.Add(this.m_stepLabel);
		this.Controls.Add(this.pictureBox1);
		this.Controls.Add(this.m_wizardPanel);
		this.Icon = ((System.Drawing.Icon) (resources.GetObject("$this.Icon")));
		this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
		this.Name = "NewSiteWizard";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "New Site Wizard";
		this.Load += new System.EventHandler(this.NewSiteWizard_Load);
		((System.ComponentModel.ISupportInitialize) (this.pictureBox1)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
		}
		#endregion
		}
}
