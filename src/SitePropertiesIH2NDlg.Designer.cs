namespace BelveVik.WirelessDesigner
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public partial class SitePropertiesIH2NDlg : System.Windows.Forms.Form
	{
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label label23;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SitePropertiesIH2NDlg));
            this.m_grpBoxSiteDetails = new System.Windows.Forms.GroupBox();
            this.m_useAntennaPigTail = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.m_globPos = new System.Windows.Forms.CheckBox();
            this.m_maxDataRateBar2 = new System.Windows.Forms.ProgressBar();
            this.m_name = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.m_location = new System.Windows.Forms.Button();
            this.m_maxDataRateBar1 = new System.Windows.Forms.ProgressBar();
            this.m_maxDataRateLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.m_tabControl2 = new System.Windows.Forms.TabControl();
            this.tabAntenna2A = new System.Windows.Forms.TabPage();
            this.m_2EIRPBox = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.m_maxEIRP2A = new System.Windows.Forms.TextBox();
            this.m_EIRP2A = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_netGain2A = new System.Windows.Forms.TextBox();
            this.m_antennaPictureBox2A = new System.Windows.Forms.PictureBox();
            this.m_dualAntLabel = new System.Windows.Forms.Label();
            this.tabAntenna2B = new System.Windows.Forms.TabPage();
            this.m_2EIRPBoxB = new System.Windows.Forms.GroupBox();
            this.m_antB2Close = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.m_maxEIRP2B = new System.Windows.Forms.TextBox();
            this.m_EIRP2B = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.m_netGain2B = new System.Windows.Forms.TextBox();
            this.m_antennaPictureBox2B = new System.Windows.Forms.PictureBox();
            this.tabAntenna2C = new System.Windows.Forms.TabPage();
            this.m_2CEIRPBox = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.m_maxEIRP2C = new System.Windows.Forms.TextBox();
            this.m_EIRP2C = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.m_netGain2C = new System.Windows.Forms.TextBox();
            this.m_antennaPictureBox2C = new System.Windows.Forms.PictureBox();
            this.tabAddAntenna2 = new System.Windows.Forms.TabPage();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.m_header1 = new System.Windows.Forms.Label();
            this.m_header3 = new System.Windows.Forms.Label();
            this.m_header2 = new System.Windows.Forms.Label();
            this.m_parts2Panel = new System.Windows.Forms.Panel();
            this.m_conversionButton2C = new System.Windows.Forms.Button();
            this.m_antennaButton2C = new System.Windows.Forms.Button();
            this.m_conversionLoss2C = new System.Windows.Forms.Label();
            this.m_antennaButton2B = new System.Windows.Forms.Button();
            this.m_conversionLabel2C = new System.Windows.Forms.Button();
            this.m_antennaGain2C = new System.Windows.Forms.Label();
            this.m_lightningButton2C = new System.Windows.Forms.Button();
            this.m_lightningLoss2C = new System.Windows.Forms.Label();
            this.m_antennaLabel2C = new System.Windows.Forms.Button();
            this.m_lightningLabel2C = new System.Windows.Forms.Button();
            this.m_antennaGain2B = new System.Windows.Forms.Label();
            this.m_conversionButton2A = new System.Windows.Forms.Button();
            this.m_antennaLabel2B = new System.Windows.Forms.Button();
            this.m_lightningButton2A = new System.Windows.Forms.Button();
            this.m_extensionButton2A = new System.Windows.Forms.Button();
            this.m_antennaButton2A = new System.Windows.Forms.Button();
            this.m_extensionLoss2A = new System.Windows.Forms.Label();
            this.m_extensionButton2C = new System.Windows.Forms.Button();
            this.m_lightningLoss2A = new System.Windows.Forms.Label();
            this.m_extensionLoss2C = new System.Windows.Forms.Label();
            this.m_antennaGain2A = new System.Windows.Forms.Label();
            this.m_extensionLabel2C = new System.Windows.Forms.Button();
            this.m_conversionLoss2A = new System.Windows.Forms.Label();
            this.m_antennaLabel2A = new System.Windows.Forms.Button();
            this.m_conversionButton2B = new System.Windows.Forms.Button();
            this.m_extensionLabel2A = new System.Windows.Forms.Button();
            this.m_conversionLoss2B = new System.Windows.Forms.Label();
            this.m_lightningLabel2A = new System.Windows.Forms.Button();
            this.m_conversionLabel2B = new System.Windows.Forms.Button();
            this.m_conversionLabel2A = new System.Windows.Forms.Button();
            this.m_lightningButton2B = new System.Windows.Forms.Button();
            this.m_lightningLoss2B = new System.Windows.Forms.Label();
            this.m_extensionLabel2B = new System.Windows.Forms.Button();
            this.m_lightningLabel2B = new System.Windows.Forms.Button();
            this.m_extensionLoss2B = new System.Windows.Forms.Label();
            this.m_extensionButton2B = new System.Windows.Forms.Button();
            this.m_gainHeader = new System.Windows.Forms.Label();
            this.m_partNumHeader = new System.Windows.Forms.Label();
            this.m_parts1Panel = new System.Windows.Forms.Panel();
            this.m_lightningLoss1C = new System.Windows.Forms.Label();
            this.m_conversionButton1B = new System.Windows.Forms.Button();
            this.m_conversionButton1C = new System.Windows.Forms.Button();
            this.m_conversionLoss1B = new System.Windows.Forms.Label();
            this.m_lightningButton1C = new System.Windows.Forms.Button();
            this.m_lightningButton1B = new System.Windows.Forms.Button();
            this.m_conversionLoss1C = new System.Windows.Forms.Label();
            this.m_conversionLabel1B = new System.Windows.Forms.Button();
            this.m_conversionLabel1C = new System.Windows.Forms.Button();
            this.m_extensionButton1A = new System.Windows.Forms.Button();
            this.m_lightningLabel1C = new System.Windows.Forms.Button();
            this.m_lightningLoss1B = new System.Windows.Forms.Label();
            this.m_extensionButton1C = new System.Windows.Forms.Button();
            this.m_extensionLoss1C = new System.Windows.Forms.Label();
            this.m_antennaButton1A = new System.Windows.Forms.Button();
            this.m_extensionLabel1C = new System.Windows.Forms.Button();
            this.m_lightningLabel1B = new System.Windows.Forms.Button();
            this.m_extensionButton1B = new System.Windows.Forms.Button();
            this.m_extensionLoss1B = new System.Windows.Forms.Label();
            this.m_antennaButton1C = new System.Windows.Forms.Button();
            this.m_extensionLabel1B = new System.Windows.Forms.Button();
            this.m_antennaButton1B = new System.Windows.Forms.Button();
            this.m_conversionButton1A = new System.Windows.Forms.Button();
            this.m_lightningButton1A = new System.Windows.Forms.Button();
            this.m_antennaLabel1C = new System.Windows.Forms.Button();
            this.m_antennaLabel1B = new System.Windows.Forms.Button();
            this.m_antennaGain1C = new System.Windows.Forms.Label();
            this.m_antennaGain1B = new System.Windows.Forms.Label();
            this.m_extensionLoss1A = new System.Windows.Forms.Label();
            this.m_lightningLoss1A = new System.Windows.Forms.Label();
            this.m_antennaGain1A = new System.Windows.Forms.Label();
            this.m_conversionLoss1A = new System.Windows.Forms.Label();
            this.m_conversionLabel1A = new System.Windows.Forms.Button();
            this.m_applyDistance1 = new System.Windows.Forms.Button();
            this.m_distance = new System.Windows.Forms.TextBox();
            this.m_distanceLabel = new System.Windows.Forms.Label();
            this.m_mainLabel = new System.Windows.Forms.Label();
            this.m_tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAntenna1A = new System.Windows.Forms.TabPage();
            this.m_antennaPictureBox1A = new System.Windows.Forms.PictureBox();
            this.m_1EIRPBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_maxEIRP1A = new System.Windows.Forms.TextBox();
            this.m_EIRP1A = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.m_netGain1A = new System.Windows.Forms.TextBox();
            this.tabAntenna1B = new System.Windows.Forms.TabPage();
            this.m_antennaPictureBox1B = new System.Windows.Forms.PictureBox();
            this.m_1ERIPBoxB = new System.Windows.Forms.GroupBox();
            this.m_antB1Close = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.m_maxEIRP1B = new System.Windows.Forms.TextBox();
            this.m_EIRP1B = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.m_netGain1B = new System.Windows.Forms.TextBox();
            this.tabAntenna1C = new System.Windows.Forms.TabPage();
            this.m_antennaPictureBox1C = new System.Windows.Forms.PictureBox();
            this.m_1ERIPBoxC = new System.Windows.Forms.GroupBox();
            this.m_antC1Close = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.m_maxEIRP1C = new System.Windows.Forms.TextBox();
            this.m_EIRP1C = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.m_netGain1C = new System.Windows.Forms.TextBox();
            this.tabAddAntenna = new System.Windows.Forms.TabPage();
            this.m_radio = new System.Windows.Forms.Button();
            this.m_mainLabel2 = new System.Windows.Forms.Label();
            this.m_applyDistance2 = new System.Windows.Forms.Button();
            this.m_distanceLabel2 = new System.Windows.Forms.Label();
            this.m_distance2 = new System.Windows.Forms.TextBox();
            this.m_frequencies = new System.Windows.Forms.ComboBox();
            this.m_antennaModeLabel = new System.Windows.Forms.Label();
            this.m_radioPower = new System.Windows.Forms.ComboBox();
            this.m_antennaModes = new System.Windows.Forms.ComboBox();
            this.m_radioImage = new System.Windows.Forms.PictureBox();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_radioPower2N = new System.Windows.Forms.ComboBox();
            this.m_frequencies2N = new System.Windows.Forms.ComboBox();
            this.m_antennaModes2N = new System.Windows.Forms.ComboBox();
            this.m_reset = new System.Windows.Forms.Button();
            this.m_useEnclosure = new System.Windows.Forms.CheckBox();
            label23 = new System.Windows.Forms.Label();
            System.Windows.Forms.Button antennaLabel1A = new System.Windows.Forms.Button();
            System.Windows.Forms.Button extensionLabel1A = new System.Windows.Forms.Button();
            System.Windows.Forms.Button lightningLabel1A = new System.Windows.Forms.Button();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            this.m_grpBoxSiteDetails.SuspendLayout();
            this.m_tabControl2.SuspendLayout();
            this.tabAntenna2A.SuspendLayout();
            this.m_2EIRPBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2A)).BeginInit();
            this.tabAntenna2B.SuspendLayout();
            this.m_2EIRPBoxB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2B)).BeginInit();
            this.tabAntenna2C.SuspendLayout();
            this.m_2CEIRPBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2C)).BeginInit();
            this.m_parts2Panel.SuspendLayout();
            this.m_parts1Panel.SuspendLayout();
            this.m_tabControl1.SuspendLayout();
            this.tabAntenna1A.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1A)).BeginInit();
            this.m_1EIRPBox.SuspendLayout();
            this.tabAntenna1B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1B)).BeginInit();
            this.m_1ERIPBoxB.SuspendLayout();
            this.tabAntenna1C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1C)).BeginInit();
            this.m_1ERIPBoxC.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).BeginInit();
            this.SuspendLayout();
            // 
            // label23
            // 
            label23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            label23.UseMnemonic = false;
            // 
            // m_antennaLabel1A
            // 
            resources.ApplyResources(antennaLabel1A, "m_antennaLabel1A");
            antennaLabel1A.Name = "m_antennaLabel1A";
            antennaLabel1A.UseVisualStyleBackColor = true;
            // 
            // m_extensionLabel1A
            // 
            resources.ApplyResources(extensionLabel1A, "m_extensionLabel1A");
            extensionLabel1A.Name = "m_extensionLabel1A";
            extensionLabel1A.UseVisualStyleBackColor = true;
            // 
            // m_lightningLabel1A
            // 
            resources.ApplyResources(lightningLabel1A, "m_lightningLabel1A");
            lightningLabel1A.Name = "m_lightningLabel1A";
            lightningLabel1A.UseVisualStyleBackColor = true;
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
            // m_grpBoxSiteDetails
            // 
            this.m_grpBoxSiteDetails.Controls.Add(this.m_useEnclosure);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_useAntennaPigTail);
            this.m_grpBoxSiteDetails.Controls.Add(this.label43);
            this.m_grpBoxSiteDetails.Controls.Add(this.label46);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_globPos);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateBar2);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_name);
            this.m_grpBoxSiteDetails.Controls.Add(this.label44);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_location);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateBar1);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateLabel);
            this.m_grpBoxSiteDetails.Controls.Add(this.label1);
            this.m_grpBoxSiteDetails.Controls.Add(this.label40);
            this.m_grpBoxSiteDetails.Controls.Add(this.label41);
            this.m_grpBoxSiteDetails.Controls.Add(this.label45);
            resources.ApplyResources(this.m_grpBoxSiteDetails, "m_grpBoxSiteDetails");
            this.m_grpBoxSiteDetails.Name = "m_grpBoxSiteDetails";
            this.m_grpBoxSiteDetails.TabStop = false;
            // 
            // m_useAntennaPigTail
            // 
            resources.ApplyResources(this.m_useAntennaPigTail, "m_useAntennaPigTail");
            this.m_useAntennaPigTail.Name = "m_useAntennaPigTail";
            this.m_useAntennaPigTail.UseVisualStyleBackColor = true;
            this.m_useAntennaPigTail.Click += new System.EventHandler(this.m_useAntennaPigTail_Click);
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // m_globPos
            // 
            resources.ApplyResources(this.m_globPos, "m_globPos");
            this.m_globPos.Name = "m_globPos";
            this.m_globPos.UseVisualStyleBackColor = true;
            this.m_globPos.Click += new System.EventHandler(this.OnGlobPosChanged);
            // 
            // m_maxDataRateBar2
            // 
            resources.ApplyResources(this.m_maxDataRateBar2, "m_maxDataRateBar2");
            this.m_maxDataRateBar2.Name = "m_maxDataRateBar2";
            this.m_maxDataRateBar2.Value = 100;
            // 
            // m_name
            // 
            resources.ApplyResources(this.m_name, "m_name");
            this.m_name.Name = "m_name";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // m_location
            // 
            resources.ApplyResources(this.m_location, "m_location");
            this.m_location.Name = "m_location";
            this.m_location.UseVisualStyleBackColor = true;
            this.m_location.Click += new System.EventHandler(this.OnShowLocation);
            // 
            // m_maxDataRateBar1
            // 
            resources.ApplyResources(this.m_maxDataRateBar1, "m_maxDataRateBar1");
            this.m_maxDataRateBar1.Name = "m_maxDataRateBar1";
            this.m_maxDataRateBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.m_maxDataRateBar1.Value = N_M_PLUG;
            // 
            // m_maxDataRateLabel
            // 
            resources.ApplyResources(this.m_maxDataRateLabel, "m_maxDataRateLabel");
            this.m_maxDataRateLabel.Name = "m_maxDataRateLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // m_tabControl2
            // 
            this.m_tabControl2.Controls.Add(this.tabAntenna2A);
            this.m_tabControl2.Controls.Add(this.tabAntenna2B);
            this.m_tabControl2.Controls.Add(this.tabAntenna2C);
            this.m_tabControl2.Controls.Add(this.tabAddAntenna2);
            resources.ApplyResources(this.m_tabControl2, "m_tabControl2");
            this.m_tabControl2.ImageList = this.imageList1;
            this.m_tabControl2.Name = "m_tabControl2";
            this.m_tabControl2.SelectedIndex = 0;
            // 
            // tabAntenna2A
            // 
            this.tabAntenna2A.Controls.Add(this.m_2EIRPBox);
            this.tabAntenna2A.Controls.Add(this.m_antennaPictureBox2A);
            this.tabAntenna2A.Controls.Add(this.m_dualAntLabel);
            resources.ApplyResources(this.tabAntenna2A, "tabAntenna2A");
            this.tabAntenna2A.Name = "tabAntenna2A";
            this.tabAntenna2A.UseVisualStyleBackColor = true;
            // 
            // m_2EIRPBox
            // 
            this.m_2EIRPBox.Controls.Add(this.label8);
            this.m_2EIRPBox.Controls.Add(this.label11);
            this.m_2EIRPBox.Controls.Add(this.m_maxEIRP2A);
            this.m_2EIRPBox.Controls.Add(this.m_EIRP2A);
            this.m_2EIRPBox.Controls.Add(this.label12);
            this.m_2EIRPBox.Controls.Add(this.m_netGain2A);
            resources.ApplyResources(this.m_2EIRPBox, "m_2EIRPBox");
            this.m_2EIRPBox.Name = "m_2EIRPBox";
            this.m_2EIRPBox.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // m_maxEIRP2A
            // 
            resources.ApplyResources(this.m_maxEIRP2A, "m_maxEIRP2A");
            this.m_maxEIRP2A.Name = "m_maxEIRP2A";
            this.m_maxEIRP2A.ReadOnly = true;
            // 
            // m_EIRP2A
            // 
            this.m_EIRP2A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP2A, "m_EIRP2A");
            this.m_EIRP2A.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP2A.Name = "m_EIRP2A";
            this.m_EIRP2A.ReadOnly = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // m_netGain2A
            // 
            resources.ApplyResources(this.m_netGain2A, "m_netGain2A");
            this.m_netGain2A.Name = "m_netGain2A";
            this.m_netGain2A.ReadOnly = true;
            // 
            // m_antennaPictureBox2A
            // 
            this.m_antennaPictureBox2A.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox2A, "m_antennaPictureBox2A");
            this.m_antennaPictureBox2A.Name = "m_antennaPictureBox2A";
            this.m_antennaPictureBox2A.TabStop = false;
            this.m_antennaPictureBox2A.Click += new System.EventHandler(this.OnChangeIH2NAntenna2A);
            // 
            // m_dualAntLabel
            // 
            this.m_dualAntLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_dualAntLabel, "m_dualAntLabel");
            this.m_dualAntLabel.ForeColor = System.Drawing.Color.Maroon;
            this.m_dualAntLabel.Name = "m_dualAntLabel";
            // 
            // tabAntenna2B
            // 
            this.tabAntenna2B.Controls.Add(this.m_2EIRPBoxB);
            this.tabAntenna2B.Controls.Add(this.m_antennaPictureBox2B);
            resources.ApplyResources(this.tabAntenna2B, "tabAntenna2B");
            this.tabAntenna2B.Name = "tabAntenna2B";
            this.tabAntenna2B.UseVisualStyleBackColor = true;
            // 
            // m_2EIRPBoxB
            // 
            this.m_2EIRPBoxB.Controls.Add(this.m_antB2Close);
            this.m_2EIRPBoxB.Controls.Add(this.label34);
            this.m_2EIRPBoxB.Controls.Add(this.label35);
            this.m_2EIRPBoxB.Controls.Add(this.m_maxEIRP2B);
            this.m_2EIRPBoxB.Controls.Add(this.m_EIRP2B);
            this.m_2EIRPBoxB.Controls.Add(this.label36);
            this.m_2EIRPBoxB.Controls.Add(this.m_netGain2B);
            resources.ApplyResources(this.m_2EIRPBoxB, "m_2EIRPBoxB");
            this.m_2EIRPBoxB.Name = "m_2EIRPBoxB";
            this.m_2EIRPBoxB.TabStop = false;
            // 
            // m_antB2Close
            // 
            resources.ApplyResources(this.m_antB2Close, "m_antB2Close");
            this.m_antB2Close.Name = "m_antB2Close";
            this.m_antB2Close.UseVisualStyleBackColor = true;
            this.m_antB2Close.Click += new System.EventHandler(this.OnAnt2BClose);
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // m_maxEIRP2B
            // 
            resources.ApplyResources(this.m_maxEIRP2B, "m_maxEIRP2B");
            this.m_maxEIRP2B.Name = "m_maxEIRP2B";
            this.m_maxEIRP2B.ReadOnly = true;
            // 
            // m_EIRP2B
            // 
            this.m_EIRP2B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP2B, "m_EIRP2B");
            this.m_EIRP2B.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP2B.Name = "m_EIRP2B";
            this.m_EIRP2B.ReadOnly = true;
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // m_netGain2B
            // 
            resources.ApplyResources(this.m_netGain2B, "m_netGain2B");
            this.m_netGain2B.Name = "m_netGain2B";
            this.m_netGain2B.ReadOnly = true;
            // 
            // m_antennaPictureBox2B
            // 
            this.m_antennaPictureBox2B.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox2B, "m_antennaPictureBox2B");
            this.m_antennaPictureBox2B.Name = "m_antennaPictureBox2B";
            this.m_antennaPictureBox2B.TabStop = false;
            this.m_antennaPictureBox2B.Click += new System.EventHandler(this.OnChangeIH2NAntenna2B);
            // 
            // tabAntenna2C
            // 
            this.tabAntenna2C.Controls.Add(this.m_2CEIRPBox);
            this.tabAntenna2C.Controls.Add(this.m_antennaPictureBox2C);
            resources.ApplyResources(this.tabAntenna2C, "tabAntenna2C");
            this.tabAntenna2C.Name = "tabAntenna2C";
            this.tabAntenna2C.UseVisualStyleBackColor = true;
            // 
            // m_2CEIRPBox
            // 
            this.m_2CEIRPBox.Controls.Add(this.button1);
            this.m_2CEIRPBox.Controls.Add(this.label37);
            this.m_2CEIRPBox.Controls.Add(this.label38);
            this.m_2CEIRPBox.Controls.Add(this.m_maxEIRP2C);
            this.m_2CEIRPBox.Controls.Add(this.m_EIRP2C);
            this.m_2CEIRPBox.Controls.Add(this.label39);
            this.m_2CEIRPBox.Controls.Add(this.m_netGain2C);
            resources.ApplyResources(this.m_2CEIRPBox, "m_2CEIRPBox");
            this.m_2CEIRPBox.Name = "m_2CEIRPBox";
            this.m_2CEIRPBox.TabStop = false;
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.OnAnt2CClose);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            // 
            // m_maxEIRP2C
            // 
            resources.ApplyResources(this.m_maxEIRP2C, "m_maxEIRP2C");
            this.m_maxEIRP2C.Name = "m_maxEIRP2C";
            this.m_maxEIRP2C.ReadOnly = true;
            // 
            // m_EIRP2C
            // 
            this.m_EIRP2C.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP2C, "m_EIRP2C");
            this.m_EIRP2C.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP2C.Name = "m_EIRP2C";
            this.m_EIRP2C.ReadOnly = true;
            // 
            // label39
            // 
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            // 
            // m_netGain2C
            // 
            resources.ApplyResources(this.m_netGain2C, "m_netGain2C");
            this.m_netGain2C.Name = "m_netGain2C";
            this.m_netGain2C.ReadOnly = true;
            // 
            // m_antennaPictureBox2C
            // 
            this.m_antennaPictureBox2C.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox2C, "m_antennaPictureBox2C");
            this.m_antennaPictureBox2C.Name = "m_antennaPictureBox2C";
            this.m_antennaPictureBox2C.TabStop = false;
            this.m_antennaPictureBox2C.Click += new System.EventHandler(this.OnChangeIH2NAntenna2C);
            // 
            // tabAddAntenna2
            // 
            resources.ApplyResources(this.tabAddAntenna2, "tabAddAntenna2");
            this.tabAddAntenna2.Name = "tabAddAntenna2";
            this.tabAddAntenna2.UseVisualStyleBackColor = true;
            this.tabAddAntenna2.Enter += new System.EventHandler(this.OnAddAntenna2N);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Plus.gif");
            this.imageList1.Images.SetKeyName(1, "Close9.gif");
            // 
            // m_header1
            // 
            this.m_header1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_header1, "m_header1");
            this.m_header1.Name = "m_header1";
            this.m_header1.UseMnemonic = false;
            // 
            // m_header3
            // 
            this.m_header3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_header3, "m_header3");
            this.m_header3.Name = "m_header3";
            // 
            // m_header2
            // 
            this.m_header2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_header2, "m_header2");
            this.m_header2.Name = "m_header2";
            // 
            // m_parts2Panel
            // 
            resources.ApplyResources(this.m_parts2Panel, "m_parts2Panel");
            this.m_parts2Panel.Controls.Add(this.m_conversionButton2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaButton2C);
            this.m_parts2Panel.Controls.Add(this.m_conversionLoss2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaButton2B);
            this.m_parts2Panel.Controls.Add(this.m_conversionLabel2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaGain2C);
            this.m_parts2Panel.Controls.Add(this.m_lightningButton2C);
            this.m_parts2Panel.Controls.Add(this.m_lightningLoss2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaLabel2C);
            this.m_parts2Panel.Controls.Add(this.m_lightningLabel2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaGain2B);
            this.m_parts2Panel.Controls.Add(this.m_conversionButton2A);
            this.m_parts2Panel.Controls.Add(this.m_antennaLabel2B);
            this.m_parts2Panel.Controls.Add(this.m_lightningButton2A);
            this.m_parts2Panel.Controls.Add(this.m_extensionButton2A);
            this.m_parts2Panel.Controls.Add(this.m_antennaButton2A);
            this.m_parts2Panel.Controls.Add(this.m_extensionLoss2A);
            this.m_parts2Panel.Controls.Add(this.m_extensionButton2C);
            this.m_parts2Panel.Controls.Add(this.m_lightningLoss2A);
            this.m_parts2Panel.Controls.Add(this.m_extensionLoss2C);
            this.m_parts2Panel.Controls.Add(this.m_antennaGain2A);
            this.m_parts2Panel.Controls.Add(this.m_extensionLabel2C);
            this.m_parts2Panel.Controls.Add(this.m_conversionLoss2A);
            this.m_parts2Panel.Controls.Add(this.m_antennaLabel2A);
            this.m_parts2Panel.Controls.Add(this.m_conversionButton2B);
            this.m_parts2Panel.Controls.Add(this.m_extensionLabel2A);
            this.m_parts2Panel.Controls.Add(this.m_conversionLoss2B);
            this.m_parts2Panel.Controls.Add(this.m_lightningLabel2A);
            this.m_parts2Panel.Controls.Add(this.m_conversionLabel2B);
            this.m_parts2Panel.Controls.Add(this.m_conversionLabel2A);
            this.m_parts2Panel.Controls.Add(this.m_lightningButton2B);
            this.m_parts2Panel.Controls.Add(this.m_lightningLoss2B);
            this.m_parts2Panel.Controls.Add(this.m_extensionLabel2B);
            this.m_parts2Panel.Controls.Add(this.m_lightningLabel2B);
            this.m_parts2Panel.Controls.Add(this.m_extensionLoss2B);
            this.m_parts2Panel.Controls.Add(this.m_extensionButton2B);
            this.m_parts2Panel.Name = "m_parts2Panel";
            // 
            // m_conversionButton2C
            // 
            resources.ApplyResources(this.m_conversionButton2C, "m_conversionButton2C");
            this.m_conversionButton2C.Name = "m_conversionButton2C";
            this.m_conversionButton2C.UseVisualStyleBackColor = true;
            this.m_conversionButton2C.Click += new System.EventHandler(this.OnChangeConversionCable2C);
            // 
            // m_antennaButton2C
            // 
            resources.ApplyResources(this.m_antennaButton2C, "m_antennaButton2C");
            this.m_antennaButton2C.Name = "m_antennaButton2C";
            this.m_antennaButton2C.UseVisualStyleBackColor = true;
            this.m_antennaButton2C.Click += new System.EventHandler(this.OnChangeIH2NAntenna2C);
            // 
            // m_conversionLoss2C
            // 
            this.m_conversionLoss2C.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss2C, "m_conversionLoss2C");
            this.m_conversionLoss2C.Name = "m_conversionLoss2C";
            // 
            // m_antennaButton2B
            // 
            resources.ApplyResources(this.m_antennaButton2B, "m_antennaButton2B");
            this.m_antennaButton2B.Name = "m_antennaButton2B";
            this.m_antennaButton2B.UseVisualStyleBackColor = true;
            this.m_antennaButton2B.Click += new System.EventHandler(this.OnChangeIH2NAntenna2B);
            // 
            // m_conversionLabel2C
            // 
            resources.ApplyResources(this.m_conversionLabel2C, "m_conversionLabel2C");
            this.m_conversionLabel2C.Name = "m_conversionLabel2C";
            this.m_conversionLabel2C.UseVisualStyleBackColor = true;
            // 
            // m_antennaGain2C
            // 
            this.m_antennaGain2C.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain2C, "m_antennaGain2C");
            this.m_antennaGain2C.Name = "m_antennaGain2C";
            this.m_antennaGain2C.UseCompatibleTextRendering = true;
            // 
            // m_lightningButton2C
            // 
            resources.ApplyResources(this.m_lightningButton2C, "m_lightningButton2C");
            this.m_lightningButton2C.Name = "m_lightningButton2C";
            this.m_lightningButton2C.UseVisualStyleBackColor = true;
            this.m_lightningButton2C.Click += new System.EventHandler(this.OnChangeLightning2N);
            // 
            // m_lightningLoss2C
            // 
            this.m_lightningLoss2C.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss2C, "m_lightningLoss2C");
            this.m_lightningLoss2C.Name = "m_lightningLoss2C";
            // 
            // m_antennaLabel2C
            // 
            resources.ApplyResources(this.m_antennaLabel2C, "m_antennaLabel2C");
            this.m_antennaLabel2C.Name = "m_antennaLabel2C";
            this.m_antennaLabel2C.UseVisualStyleBackColor = true;
            // 
            // m_lightningLabel2C
            // 
            resources.ApplyResources(this.m_lightningLabel2C, "m_lightningLabel2C");
            this.m_lightningLabel2C.Name = "m_lightningLabel2C";
            this.m_lightningLabel2C.UseVisualStyleBackColor = true;
            // 
            // m_antennaGain2B
            // 
            this.m_antennaGain2B.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain2B, "m_antennaGain2B");
            this.m_antennaGain2B.Name = "m_antennaGain2B";
            this.m_antennaGain2B.UseCompatibleTextRendering = true;
            // 
            // m_conversionButton2A
            // 
            resources.ApplyResources(this.m_conversionButton2A, "m_conversionButton2A");
            this.m_conversionButton2A.Name = "m_conversionButton2A";
            this.m_conversionButton2A.UseVisualStyleBackColor = true;
            this.m_conversionButton2A.Click += new System.EventHandler(this.OnChangeConversionCable2A);
            // 
            // m_antennaLabel2B
            // 
            resources.ApplyResources(this.m_antennaLabel2B, "m_antennaLabel2B");
            this.m_antennaLabel2B.Name = "m_antennaLabel2B";
            this.m_antennaLabel2B.UseVisualStyleBackColor = true;
            // 
            // m_lightningButton2A
            // 
            resources.ApplyResources(this.m_lightningButton2A, "m_lightningButton2A");
            this.m_lightningButton2A.Name = "m_lightningButton2A";
            this.m_lightningButton2A.UseVisualStyleBackColor = true;
            this.m_lightningButton2A.Click += new System.EventHandler(this.OnChangeLightning2N);
            // 
            // m_extensionButton2A
            // 
            resources.ApplyResources(this.m_extensionButton2A, "m_extensionButton2A");
            this.m_extensionButton2A.Name = "m_extensionButton2A";
            this.m_extensionButton2A.UseVisualStyleBackColor = true;
            this.m_extensionButton2A.Click += new System.EventHandler(this.OnChangeExtensionCable2A);
            // 
            // m_antennaButton2A
            // 
            resources.ApplyResources(this.m_antennaButton2A, "m_antennaButton2A");
            this.m_antennaButton2A.Name = "m_antennaButton2A";
            this.m_antennaButton2A.UseVisualStyleBackColor = true;
            this.m_antennaButton2A.Click += new System.EventHandler(this.OnChangeIH2NAntenna2A);
            // 
            // m_extensionLoss2A
            // 
            this.m_extensionLoss2A.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss2A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss2A, "m_extensionLoss2A");
            this.m_extensionLoss2A.Name = "m_extensionLoss2A";
            // 
            // m_extensionButton2C
            // 
            resources.ApplyResources(this.m_extensionButton2C, "m_extensionButton2C");
            this.m_extensionButton2C.Name = "m_extensionButton2C";
            this.m_extensionButton2C.UseVisualStyleBackColor = true;
            this.m_extensionButton2C.Click += new System.EventHandler(this.OnChangeExtensionCable2C);
            // 
            // m_lightningLoss2A
            // 
            this.m_lightningLoss2A.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss2A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss2A, "m_lightningLoss2A");
            this.m_lightningLoss2A.Name = "m_lightningLoss2A";
            // 
            // m_extensionLoss2C
            // 
            this.m_extensionLoss2C.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss2C, "m_extensionLoss2C");
            this.m_extensionLoss2C.Name = "m_extensionLoss2C";
            // 
            // m_antennaGain2A
            // 
            this.m_antennaGain2A.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain2A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain2A, "m_antennaGain2A");
            this.m_antennaGain2A.Name = "m_antennaGain2A";
            this.m_antennaGain2A.UseCompatibleTextRendering = true;
            // 
            // m_extensionLabel2C
            // 
            resources.ApplyResources(this.m_extensionLabel2C, "m_extensionLabel2C");
            this.m_extensionLabel2C.Name = "m_extensionLabel2C";
            this.m_extensionLabel2C.UseVisualStyleBackColor = true;
            // 
            // m_conversionLoss2A
            // 
            this.m_conversionLoss2A.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss2A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss2A, "m_conversionLoss2A");
            this.m_conversionLoss2A.Name = "m_conversionLoss2A";
            // 
            // m_antennaLabel2A
            // 
            resources.ApplyResources(this.m_antennaLabel2A, "m_antennaLabel2A");
            this.m_antennaLabel2A.Name = "m_antennaLabel2A";
            this.m_antennaLabel2A.UseVisualStyleBackColor = true;
            // 
            // m_conversionButton2B
            // 
            resources.ApplyResources(this.m_conversionButton2B, "m_conversionButton2B");
            this.m_conversionButton2B.Name = "m_conversionButton2B";
            this.m_conversionButton2B.UseVisualStyleBackColor = true;
            this.m_conversionButton2B.Click += new System.EventHandler(this.OnChangeConversionCable2B);
            // 
            // m_extensionLabel2A
            // 
            resources.ApplyResources(this.m_extensionLabel2A, "m_extensionLabel2A");
            this.m_extensionLabel2A.Name = "m_extensionLabel2A";
            this.m_extensionLabel2A.UseVisualStyleBackColor = true;
            // 
            // m_conversionLoss2B
            // 
            this.m_conversionLoss2B.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss2B, "m_conversionLoss2B");
            this.m_conversionLoss2B.Name = "m_conversionLoss2B";
            // 
            // m_lightningLabel2A
            // 
            resources.ApplyResources(this.m_lightningLabel2A, "m_lightningLabel2A");
            this.m_lightningLabel2A.Name = "m_lightningLabel2A";
            this.m_lightningLabel2A.UseVisualStyleBackColor = true;
            // 
            // m_conversionLabel2B
            // 
            resources.ApplyResources(this.m_conversionLabel2B, "m_conversionLabel2B");
            this.m_conversionLabel2B.Name = "m_conversionLabel2B";
            this.m_conversionLabel2B.UseVisualStyleBackColor = true;
            // 
            // m_conversionLabel2A
            // 
            resources.ApplyResources(this.m_conversionLabel2A, "m_conversionLabel2A");
            this.m_conversionLabel2A.Name = "m_conversionLabel2A";
            this.m_conversionLabel2A.UseVisualStyleBackColor = true;
            // 
            // m_lightningButton2B
            // 
            resources.ApplyResources(this.m_lightningButton2B, "m_lightningButton2B");
            this.m_lightningButton2B.Name = "m_lightningButton2B";
            this.m_lightningButton2B.UseVisualStyleBackColor = true;
            this.m_lightningButton2B.Click += new System.EventHandler(this.OnChangeLightning2N);
            // 
            // m_lightningLoss2B
            // 
            this.m_lightningLoss2B.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss2B, "m_lightningLoss2B");
            this.m_lightningLoss2B.Name = "m_lightningLoss2B";
            // 
            // m_extensionLabel2B
            // 
            resources.ApplyResources(this.m_extensionLabel2B, "m_extensionLabel2B");
            this.m_extensionLabel2B.Name = "m_extensionLabel2B";
            this.m_extensionLabel2B.UseVisualStyleBackColor = true;
            // 
            // m_lightningLabel2B
            // 
            resources.ApplyResources(this.m_lightningLabel2B, "m_lightningLabel2B");
            this.m_lightningLabel2B.Name = "m_lightningLabel2B";
            this.m_lightningLabel2B.UseVisualStyleBackColor = true;
            // 
            // m_extensionLoss2B
            // 
            this.m_extensionLoss2B.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss2B, "m_extensionLoss2B");
            this.m_extensionLoss2B.Name = "m_extensionLoss2B";
            // 
            // m_extensionButton2B
            // 
            resources.ApplyResources(this.m_extensionButton2B, "m_extensionButton2B");
            this.m_extensionButton2B.Name = "m_extensionButton2B";
            this.m_extensionButton2B.UseVisualStyleBackColor = true;
            this.m_extensionButton2B.Click += new System.EventHandler(this.OnChangeExtensionCable2B);
            // 
            // m_gainHeader
            // 
            this.m_gainHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_gainHeader, "m_gainHeader");
            this.m_gainHeader.Name = "m_gainHeader";
            // 
            // m_partNumHeader
            // 
            this.m_partNumHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_partNumHeader, "m_partNumHeader");
            this.m_partNumHeader.Name = "m_partNumHeader";
            // 
            // m_parts1Panel
            // 
            resources.ApplyResources(this.m_parts1Panel, "m_parts1Panel");
            this.m_parts1Panel.Controls.Add(this.m_lightningLoss1C);
            this.m_parts1Panel.Controls.Add(this.m_conversionButton1B);
            this.m_parts1Panel.Controls.Add(this.m_conversionButton1C);
            this.m_parts1Panel.Controls.Add(this.m_conversionLoss1B);
            this.m_parts1Panel.Controls.Add(this.m_lightningButton1C);
            this.m_parts1Panel.Controls.Add(this.m_lightningButton1B);
            this.m_parts1Panel.Controls.Add(this.m_conversionLoss1C);
            this.m_parts1Panel.Controls.Add(this.m_conversionLabel1B);
            this.m_parts1Panel.Controls.Add(this.m_conversionLabel1C);
            this.m_parts1Panel.Controls.Add(this.m_extensionButton1A);
            this.m_parts1Panel.Controls.Add(this.m_lightningLabel1C);
            this.m_parts1Panel.Controls.Add(this.m_lightningLoss1B);
            this.m_parts1Panel.Controls.Add(this.m_extensionButton1C);
            this.m_parts1Panel.Controls.Add(this.m_extensionLoss1C);
            this.m_parts1Panel.Controls.Add(this.m_antennaButton1A);
            this.m_parts1Panel.Controls.Add(this.m_extensionLabel1C);
            this.m_parts1Panel.Controls.Add(this.m_lightningLabel1B);
            this.m_parts1Panel.Controls.Add(this.m_extensionButton1B);
            this.m_parts1Panel.Controls.Add(this.m_extensionLoss1B);
            this.m_parts1Panel.Controls.Add(this.m_antennaButton1C);
            this.m_parts1Panel.Controls.Add(this.m_extensionLabel1B);
            this.m_parts1Panel.Controls.Add(this.m_antennaButton1B);
            this.m_parts1Panel.Controls.Add(this.m_conversionButton1A);
            this.m_parts1Panel.Controls.Add(this.m_lightningButton1A);
            this.m_parts1Panel.Controls.Add(this.m_antennaLabel1C);
            this.m_parts1Panel.Controls.Add(this.m_antennaLabel1B);
            this.m_parts1Panel.Controls.Add(this.m_antennaGain1C);
            this.m_parts1Panel.Controls.Add(this.m_antennaGain1B);
            this.m_parts1Panel.Controls.Add(this.m_extensionLoss1A);
            this.m_parts1Panel.Controls.Add(this.m_lightningLoss1A);
            this.m_parts1Panel.Controls.Add(this.m_antennaGain1A);
            this.m_parts1Panel.Controls.Add(this.m_conversionLoss1A);
            this.m_parts1Panel.Controls.Add(antennaLabel1A);
            this.m_parts1Panel.Controls.Add(extensionLabel1A);
            this.m_parts1Panel.Controls.Add(lightningLabel1A);
            this.m_parts1Panel.Controls.Add(this.m_conversionLabel1A);
            this.m_parts1Panel.Name = "m_parts1Panel";
            // 
            // m_lightningLoss1C
            // 
            this.m_lightningLoss1C.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss1C, "m_lightningLoss1C");
            this.m_lightningLoss1C.Name = "m_lightningLoss1C";
            // 
            // m_conversionButton1B
            // 
            resources.ApplyResources(this.m_conversionButton1B, "m_conversionButton1B");
            this.m_conversionButton1B.Name = "m_conversionButton1B";
            this.m_conversionButton1B.UseVisualStyleBackColor = true;
            this.m_conversionButton1B.Click += new System.EventHandler(this.OnChangeConversionCable1B);
            // 
            // m_conversionButton1C
            // 
            resources.ApplyResources(this.m_conversionButton1C, "m_conversionButton1C");
            this.m_conversionButton1C.Name = "m_conversionButton1C";
            this.m_conversionButton1C.UseVisualStyleBackColor = true;
            this.m_conversionButton1C.Click += new System.EventHandler(this.OnChangeConversionCable1C);
            // 
            // m_conversionLoss1B
            // 
            this.m_conversionLoss1B.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss1B, "m_conversionLoss1B");
            this.m_conversionLoss1B.Name = "m_conversionLoss1B";
            // 
            // m_lightningButton1C
            // 
            resources.ApplyResources(this.m_lightningButton1C, "m_lightningButton1C");
            this.m_lightningButton1C.Name = "m_lightningButton1C";
            this.m_lightningButton1C.UseVisualStyleBackColor = true;
            this.m_lightningButton1C.Click += new System.EventHandler(this.OnChangeLightning1);
            // 
            // m_lightningButton1B
            // 
            resources.ApplyResources(this.m_lightningButton1B, "m_lightningButton1B");
            this.m_lightningButton1B.Name = "m_lightningButton1B";
            this.m_lightningButton1B.UseVisualStyleBackColor = true;
            this.m_lightningButton1B.Click += new System.EventHandler(this.OnChangeLightning1);
            // 
            // m_conversionLoss1C
            // 
            this.m_conversionLoss1C.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss1C, "m_conversionLoss1C");
            this.m_conversionLoss1C.Name = "m_conversionLoss1C";
            // 
            // m_conversionLabel1B
            // 
            resources.ApplyResources(this.m_conversionLabel1B, "m_conversionLabel1B");
            this.m_conversionLabel1B.Name = "m_conversionLabel1B";
            this.m_conversionLabel1B.UseVisualStyleBackColor = true;
            // 
            // m_conversionLabel1C
            // 
            resources.ApplyResources(this.m_conversionLabel1C, "m_conversionLabel1C");
            this.m_conversionLabel1C.Name = "m_conversionLabel1C";
            this.m_conversionLabel1C.UseVisualStyleBackColor = true;
            // 
            // m_extensionButton1A
            // 
            resources.ApplyResources(this.m_extensionButton1A, "m_extensionButton1A");
            this.m_extensionButton1A.Name = "m_extensionButton1A";
            this.m_extensionButton1A.UseVisualStyleBackColor = true;
            this.m_extensionButton1A.Click += new System.EventHandler(this.OnChangeExtensionCable1A);
            // 
            // m_lightningLabel1C
            // 
            resources.ApplyResources(this.m_lightningLabel1C, "m_lightningLabel1C");
            this.m_lightningLabel1C.Name = "m_lightningLabel1C";
            this.m_lightningLabel1C.UseVisualStyleBackColor = true;
            // 
            // m_lightningLoss1B
            // 
            this.m_lightningLoss1B.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss1B, "m_lightningLoss1B");
            this.m_lightningLoss1B.Name = "m_lightningLoss1B";
            // 
            // m_extensionButton1C
            // 
            resources.ApplyResources(this.m_extensionButton1C, "m_extensionButton1C");
            this.m_extensionButton1C.Name = "m_extensionButton1C";
            this.m_extensionButton1C.UseVisualStyleBackColor = true;
            this.m_extensionButton1C.Click += new System.EventHandler(this.OnChangeExtensionCable1C);
            // 
            // m_extensionLoss1C
            // 
            this.m_extensionLoss1C.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss1C, "m_extensionLoss1C");
            this.m_extensionLoss1C.Name = "m_extensionLoss1C";
            // 
            // m_antennaButton1A
            // 
            resources.ApplyResources(this.m_antennaButton1A, "m_antennaButton1A");
            this.m_antennaButton1A.Name = "m_antennaButton1A";
            this.m_antennaButton1A.UseVisualStyleBackColor = true;
            this.m_antennaButton1A.Click += new System.EventHandler(this.OnChangeIH2NAntenna1A);
            // 
            // m_extensionLabel1C
            // 
            resources.ApplyResources(this.m_extensionLabel1C, "m_extensionLabel1C");
            this.m_extensionLabel1C.Name = "m_extensionLabel1C";
            this.m_extensionLabel1C.UseVisualStyleBackColor = true;
            // 
            // m_lightningLabel1B
            // 
            resources.ApplyResources(this.m_lightningLabel1B, "m_lightningLabel1B");
            this.m_lightningLabel1B.Name = "m_lightningLabel1B";
            this.m_lightningLabel1B.UseVisualStyleBackColor = true;
            // 
            // m_extensionButton1B
            // 
            resources.ApplyResources(this.m_extensionButton1B, "m_extensionButton1B");
            this.m_extensionButton1B.Name = "m_extensionButton1B";
            this.m_extensionButton1B.UseVisualStyleBackColor = true;
            this.m_extensionButton1B.Click += new System.EventHandler(this.OnChangeExtensionCable1B);
            // 
            // m_extensionLoss1B
            // 
            this.m_extensionLoss1B.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss1B, "m_extensionLoss1B");
            this.m_extensionLoss1B.Name = "m_extensionLoss1B";
            // 
            // m_antennaButton1C
            // 
            resources.ApplyResources(this.m_antennaButton1C, "m_antennaButton1C");
            this.m_antennaButton1C.Name = "m_antennaButton1C";
            this.m_antennaButton1C.UseVisualStyleBackColor = true;
            this.m_antennaButton1C.Click += new System.EventHandler(this.OnChangeIH2NAntenna1C);
            // 
            // m_extensionLabel1B
            // 
            resources.ApplyResources(this.m_extensionLabel1B, "m_extensionLabel1B");
            this.m_extensionLabel1B.Name = "m_extensionLabel1B";
            this.m_extensionLabel1B.UseVisualStyleBackColor = true;
            // 
            // m_antennaButton1B
            // 
            resources.ApplyResources(this.m_antennaButton1B, "m_antennaButton1B");
            this.m_antennaButton1B.Name = "m_antennaButton1B";
            this.m_antennaButton1B.UseVisualStyleBackColor = true;
            this.m_antennaButton1B.Click += new System.EventHandler(this.OnChangeIH2NAntenna1B);
            // 
            // m_conversionButton1A
            // 
            resources.ApplyResources(this.m_conversionButton1A, "m_conversionButton1A");
            this.m_conversionButton1A.Name = "m_conversionButton1A";
            this.m_conversionButton1A.UseVisualStyleBackColor = true;
            this.m_conversionButton1A.Click += new System.EventHandler(this.OnChangeConversionCable1A);
            // 
            // m_lightningButton1A
            // 
            resources.ApplyResources(this.m_lightningButton1A, "m_lightningButton1A");
            this.m_lightningButton1A.Name = "m_lightningButton1A";
            this.m_lightningButton1A.UseVisualStyleBackColor = true;
            this.m_lightningButton1A.Click += new System.EventHandler(this.OnChangeLightning1);
            // 
            // m_antennaLabel1C
            // 
            resources.ApplyResources(this.m_antennaLabel1C, "m_antennaLabel1C");
            this.m_antennaLabel1C.Name = "m_antennaLabel1C";
            this.m_antennaLabel1C.UseVisualStyleBackColor = true;
            // 
            // m_antennaLabel1B
            // 
            resources.ApplyResources(this.m_antennaLabel1B, "m_antennaLabel1B");
            this.m_antennaLabel1B.Name = "m_antennaLabel1B";
            this.m_antennaLabel1B.UseVisualStyleBackColor = true;
            // 
            // m_antennaGain1C
            // 
            this.m_antennaGain1C.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain1C, "m_antennaGain1C");
            this.m_antennaGain1C.Name = "m_antennaGain1C";
            // 
            // m_antennaGain1B
            // 
            this.m_antennaGain1B.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain1B, "m_antennaGain1B");
            this.m_antennaGain1B.Name = "m_antennaGain1B";
            // 
            // m_extensionLoss1A
            // 
            this.m_extensionLoss1A.BackColor = System.Drawing.Color.Transparent;
            this.m_extensionLoss1A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_extensionLoss1A, "m_extensionLoss1A");
            this.m_extensionLoss1A.Name = "m_extensionLoss1A";
            // 
            // m_lightningLoss1A
            // 
            this.m_lightningLoss1A.BackColor = System.Drawing.Color.Transparent;
            this.m_lightningLoss1A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_lightningLoss1A, "m_lightningLoss1A");
            this.m_lightningLoss1A.Name = "m_lightningLoss1A";
            // 
            // m_antennaGain1A
            // 
            this.m_antennaGain1A.BackColor = System.Drawing.Color.Transparent;
            this.m_antennaGain1A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_antennaGain1A, "m_antennaGain1A");
            this.m_antennaGain1A.Name = "m_antennaGain1A";
            // 
            // m_conversionLoss1A
            // 
            this.m_conversionLoss1A.BackColor = System.Drawing.Color.Transparent;
            this.m_conversionLoss1A.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.m_conversionLoss1A, "m_conversionLoss1A");
            this.m_conversionLoss1A.Name = "m_conversionLoss1A";
            // 
            // m_conversionLabel1A
            // 
            resources.ApplyResources(this.m_conversionLabel1A, "m_conversionLabel1A");
            this.m_conversionLabel1A.Name = "m_conversionLabel1A";
            this.m_conversionLabel1A.UseVisualStyleBackColor = true;
            // 
            // m_applyDistance1
            // 
            resources.ApplyResources(this.m_applyDistance1, "m_applyDistance1");
            this.m_applyDistance1.Name = "m_applyDistance1";
            this.m_applyDistance1.UseVisualStyleBackColor = true;
            this.m_applyDistance1.Click += new System.EventHandler(this.OnApplyDistance1);
            // 
            // m_distance
            // 
            resources.ApplyResources(this.m_distance, "m_distance");
            this.m_distance.Name = "m_distance";
            this.m_distance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDistanceChanged1);
            // 
            // m_distanceLabel
            // 
            resources.ApplyResources(this.m_distanceLabel, "m_distanceLabel");
            this.m_distanceLabel.Name = "m_distanceLabel";
            // 
            // m_mainLabel
            // 
            resources.ApplyResources(this.m_mainLabel, "m_mainLabel");
            this.m_mainLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.m_mainLabel.Name = "m_mainLabel";
            // 
            // m_tabControl1
            // 
            this.m_tabControl1.Controls.Add(this.tabAntenna1A);
            this.m_tabControl1.Controls.Add(this.tabAntenna1B);
            this.m_tabControl1.Controls.Add(this.tabAntenna1C);
            this.m_tabControl1.Controls.Add(this.tabAddAntenna);
            this.m_tabControl1.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.m_tabControl1, "m_tabControl1");
            this.m_tabControl1.HotTrack = true;
            this.m_tabControl1.ImageList = this.imageList1;
            this.m_tabControl1.Name = "m_tabControl1";
            this.m_tabControl1.SelectedIndex = 0;
            // 
            // tabAntenna1A
            // 
            this.tabAntenna1A.BackColor = System.Drawing.Color.White;
            this.tabAntenna1A.Controls.Add(this.m_antennaPictureBox1A);
            this.tabAntenna1A.Controls.Add(this.m_1EIRPBox);
            resources.ApplyResources(this.tabAntenna1A, "tabAntenna1A");
            this.tabAntenna1A.Name = "tabAntenna1A";
            this.tabAntenna1A.UseVisualStyleBackColor = true;
            // 
            // m_antennaPictureBox1A
            // 
            this.m_antennaPictureBox1A.BackColor = System.Drawing.SystemColors.Control;
            this.m_antennaPictureBox1A.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox1A, "m_antennaPictureBox1A");
            this.m_antennaPictureBox1A.Name = "m_antennaPictureBox1A";
            this.m_antennaPictureBox1A.TabStop = false;
            this.m_antennaPictureBox1A.Click += new System.EventHandler(this.OnChangeIH2NAntenna1A);
            // 
            // m_1EIRPBox
            // 
            this.m_1EIRPBox.BackColor = System.Drawing.Color.Transparent;
            this.m_1EIRPBox.Controls.Add(this.label2);
            this.m_1EIRPBox.Controls.Add(this.m_maxEIRP1A);
            this.m_1EIRPBox.Controls.Add(this.m_EIRP1A);
            this.m_1EIRPBox.Controls.Add(this.label4);
            this.m_1EIRPBox.Controls.Add(this.label3);
            this.m_1EIRPBox.Controls.Add(this.m_netGain1A);
            resources.ApplyResources(this.m_1EIRPBox, "m_1EIRPBox");
            this.m_1EIRPBox.Name = "m_1EIRPBox";
            this.m_1EIRPBox.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_maxEIRP1A
            // 
            this.m_maxEIRP1A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_maxEIRP1A, "m_maxEIRP1A");
            this.m_maxEIRP1A.Name = "m_maxEIRP1A";
            this.m_maxEIRP1A.ReadOnly = true;
            // 
            // m_EIRP1A
            // 
            this.m_EIRP1A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP1A, "m_EIRP1A");
            this.m_EIRP1A.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP1A.Name = "m_EIRP1A";
            this.m_EIRP1A.ReadOnly = true;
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
            // m_netGain1A
            // 
            this.m_netGain1A.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_netGain1A, "m_netGain1A");
            this.m_netGain1A.Name = "m_netGain1A";
            this.m_netGain1A.ReadOnly = true;
            // 
            // tabAntenna1B
            // 
            this.tabAntenna1B.Controls.Add(this.m_antennaPictureBox1B);
            this.tabAntenna1B.Controls.Add(this.m_1ERIPBoxB);
            resources.ApplyResources(this.tabAntenna1B, "tabAntenna1B");
            this.tabAntenna1B.Name = "tabAntenna1B";
            this.tabAntenna1B.UseVisualStyleBackColor = true;
            // 
            // m_antennaPictureBox1B
            // 
            this.m_antennaPictureBox1B.BackColor = System.Drawing.SystemColors.Control;
            this.m_antennaPictureBox1B.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox1B, "m_antennaPictureBox1B");
            this.m_antennaPictureBox1B.Name = "m_antennaPictureBox1B";
            this.m_antennaPictureBox1B.TabStop = false;
            this.m_antennaPictureBox1B.Click += new System.EventHandler(this.OnChangeIH2NAntenna1B);
            // 
            // m_1ERIPBoxB
            // 
            this.m_1ERIPBoxB.BackColor = System.Drawing.Color.Transparent;
            this.m_1ERIPBoxB.Controls.Add(this.m_antB1Close);
            this.m_1ERIPBoxB.Controls.Add(this.label15);
            this.m_1ERIPBoxB.Controls.Add(this.m_maxEIRP1B);
            this.m_1ERIPBoxB.Controls.Add(this.m_EIRP1B);
            this.m_1ERIPBoxB.Controls.Add(this.label16);
            this.m_1ERIPBoxB.Controls.Add(this.label17);
            this.m_1ERIPBoxB.Controls.Add(this.m_netGain1B);
            resources.ApplyResources(this.m_1ERIPBoxB, "m_1ERIPBoxB");
            this.m_1ERIPBoxB.Name = "m_1ERIPBoxB";
            this.m_1ERIPBoxB.TabStop = false;
            // 
            // m_antB1Close
            // 
            resources.ApplyResources(this.m_antB1Close, "m_antB1Close");
            this.m_antB1Close.Name = "m_antB1Close";
            this.m_antB1Close.UseVisualStyleBackColor = true;
            this.m_antB1Close.Click += new System.EventHandler(this.OnAntB1Close);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // m_maxEIRP1B
            // 
            this.m_maxEIRP1B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_maxEIRP1B, "m_maxEIRP1B");
            this.m_maxEIRP1B.Name = "m_maxEIRP1B";
            this.m_maxEIRP1B.ReadOnly = true;
            // 
            // m_EIRP1B
            // 
            this.m_EIRP1B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP1B, "m_EIRP1B");
            this.m_EIRP1B.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP1B.Name = "m_EIRP1B";
            this.m_EIRP1B.ReadOnly = true;
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // m_netGain1B
            // 
            this.m_netGain1B.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_netGain1B, "m_netGain1B");
            this.m_netGain1B.Name = "m_netGain1B";
            this.m_netGain1B.ReadOnly = true;
            // 
            // tabAntenna1C
            // 
            this.tabAntenna1C.Controls.Add(this.m_antennaPictureBox1C);
            this.tabAntenna1C.Controls.Add(this.m_1ERIPBoxC);
            resources.ApplyResources(this.tabAntenna1C, "tabAntenna1C");
            this.tabAntenna1C.Name = "tabAntenna1C";
            this.tabAntenna1C.UseVisualStyleBackColor = true;
            // 
            // m_antennaPictureBox1C
            // 
            this.m_antennaPictureBox1C.BackColor = System.Drawing.SystemColors.Control;
            this.m_antennaPictureBox1C.Image = global::BelveVik.WirelessDesigner.Properties.Resources.NoAntenna;
            resources.ApplyResources(this.m_antennaPictureBox1C, "m_antennaPictureBox1C");
            this.m_antennaPictureBox1C.Name = "m_antennaPictureBox1C";
            this.m_antennaPictureBox1C.TabStop = false;
            this.m_antennaPictureBox1C.Click += new System.EventHandler(this.OnChangeIH2NAntenna1C);
            // 
            // m_1ERIPBoxC
            // 
            this.m_1ERIPBoxC.BackColor = System.Drawing.Color.Transparent;
            this.m_1ERIPBoxC.Controls.Add(this.m_antC1Close);
            this.m_1ERIPBoxC.Controls.Add(this.label18);
            this.m_1ERIPBoxC.Controls.Add(this.m_maxEIRP1C);
            this.m_1ERIPBoxC.Controls.Add(this.m_EIRP1C);
            this.m_1ERIPBoxC.Controls.Add(this.label19);
            this.m_1ERIPBoxC.Controls.Add(this.label24);
            this.m_1ERIPBoxC.Controls.Add(this.m_netGain1C);
            resources.ApplyResources(this.m_1ERIPBoxC, "m_1ERIPBoxC");
            this.m_1ERIPBoxC.Name = "m_1ERIPBoxC";
            this.m_1ERIPBoxC.TabStop = false;
            // 
            // m_antC1Close
            // 
            resources.ApplyResources(this.m_antC1Close, "m_antC1Close");
            this.m_antC1Close.Name = "m_antC1Close";
            this.m_antC1Close.UseVisualStyleBackColor = true;
            this.m_antC1Close.Click += new System.EventHandler(this.OnAntC1Close);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // m_maxEIRP1C
            // 
            this.m_maxEIRP1C.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_maxEIRP1C, "m_maxEIRP1C");
            this.m_maxEIRP1C.Name = "m_maxEIRP1C";
            this.m_maxEIRP1C.ReadOnly = true;
            // 
            // m_EIRP1C
            // 
            this.m_EIRP1C.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_EIRP1C, "m_EIRP1C");
            this.m_EIRP1C.ForeColor = System.Drawing.Color.Green;
            this.m_EIRP1C.Name = "m_EIRP1C";
            this.m_EIRP1C.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // m_netGain1C
            // 
            this.m_netGain1C.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.m_netGain1C, "m_netGain1C");
            this.m_netGain1C.Name = "m_netGain1C";
            this.m_netGain1C.ReadOnly = true;
            // 
            // tabAddAntenna
            // 
            resources.ApplyResources(this.tabAddAntenna, "tabAddAntenna");
            this.tabAddAntenna.Name = "tabAddAntenna";
            this.tabAddAntenna.UseVisualStyleBackColor = true;
            this.tabAddAntenna.Enter += new System.EventHandler(this.OnAddAntenna);
            // 
            // m_radio
            // 
            resources.ApplyResources(this.m_radio, "m_radio");
            this.m_radio.Name = "m_radio";
            this.m_radio.UseVisualStyleBackColor = true;
            // 
            // m_mainLabel2
            // 
            resources.ApplyResources(this.m_mainLabel2, "m_mainLabel2");
            this.m_mainLabel2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(70)))), ((int)(((byte)(213)))));
            this.m_mainLabel2.Name = "m_mainLabel2";
            // 
            // m_applyDistance2
            // 
            resources.ApplyResources(this.m_applyDistance2, "m_applyDistance2");
            this.m_applyDistance2.Name = "m_applyDistance2";
            this.m_applyDistance2.UseVisualStyleBackColor = true;
            this.m_applyDistance2.Click += new System.EventHandler(this.OnApplyDistance2);
            // 
            // m_distanceLabel2
            // 
            resources.ApplyResources(this.m_distanceLabel2, "m_distanceLabel2");
            this.m_distanceLabel2.Name = "m_distanceLabel2";
            // 
            // m_distance2
            // 
            resources.ApplyResources(this.m_distance2, "m_distance2");
            this.m_distance2.Name = "m_distance2";
            this.m_distance2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDistanceChanged2);
            // 
            // m_frequencies
            // 
            resources.ApplyResources(this.m_frequencies, "m_frequencies");
            this.m_frequencies.FormattingEnabled = true;
            this.m_frequencies.Name = "m_frequencies";
            this.m_frequencies.SelectedIndexChanged += new System.EventHandler(this.OnBandSelect);
            // 
            // m_antennaModeLabel
            // 
            resources.ApplyResources(this.m_antennaModeLabel, "m_antennaModeLabel");
            this.m_antennaModeLabel.Name = "m_antennaModeLabel";
            // 
            // m_radioPower
            // 
            this.m_radioPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_radioPower, "m_radioPower");
            this.m_radioPower.FormattingEnabled = true;
            this.m_radioPower.Name = "m_radioPower";
            this.m_radioPower.SelectedIndexChanged += new System.EventHandler(this.OnPowerSelect);
            // 
            // m_antennaModes
            // 
            this.m_antennaModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_antennaModes, "m_antennaModes");
            this.m_antennaModes.FormattingEnabled = true;
            this.m_antennaModes.Items.AddRange(new object[] {
            resources.GetString("m_antennaModes.Items"),
            resources.GetString("m_antennaModes.Items1"),
            resources.GetString("m_antennaModes.Items2")});
            this.m_antennaModes.Name = "m_antennaModes";
            this.m_antennaModes.SelectedIndexChanged += new System.EventHandler(this.OnChangeAntennaMode);
            // 
            // m_radioImage
            // 
            this.m_radioImage.Image = global::BelveVik.WirelessDesigner.Properties.Resources.IH2NRadio;
            resources.ApplyResources(this.m_radioImage, "m_radioImage");
            this.m_radioImage.Name = "m_radioImage";
            this.m_radioImage.TabStop = false;
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);
            // 
            // m_OK
            // 
            resources.ApplyResources(this.m_OK, "m_OK");
            this.m_OK.Name = "m_OK";
            this.m_OK.UseVisualStyleBackColor = true;
            this.m_OK.Click += new System.EventHandler(this.OnOK);
            // 
            // m_radioPower2N
            // 
            this.m_radioPower2N.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_radioPower2N, "m_radioPower2N");
            this.m_radioPower2N.FormattingEnabled = true;
            this.m_radioPower2N.Name = "m_radioPower2N";
            this.m_radioPower2N.SelectedIndexChanged += new System.EventHandler(this.OnPowerSelect2N);
            // 
            // m_frequencies2N
            // 
            resources.ApplyResources(this.m_frequencies2N, "m_frequencies2N");
            this.m_frequencies2N.FormattingEnabled = true;
            this.m_frequencies2N.Name = "m_frequencies2N";
            this.m_frequencies2N.SelectedIndexChanged += new System.EventHandler(this.OnBandSelect2N);
            // 
            // m_antennaModes2N
            // 
            this.m_antennaModes2N.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.m_antennaModes2N, "m_antennaModes2N");
            this.m_antennaModes2N.FormattingEnabled = true;
            this.m_antennaModes2N.Items.AddRange(new object[] {
            resources.GetString("m_antennaModes2N.Items"),
            resources.GetString("m_antennaModes2N.Items1"),
            resources.GetString("m_antennaModes2N.Items2")});
            this.m_antennaModes2N.Name = "m_antennaModes2N";
            this.m_antennaModes2N.SelectedIndexChanged += new System.EventHandler(this.OnChangeAntennaMode2N);
            // 
            // m_reset
            // 
            resources.ApplyResources(this.m_reset, "m_reset");
            this.m_reset.Name = "m_reset";
            this.m_reset.UseVisualStyleBackColor = true;
            this.m_reset.Click += new System.EventHandler(this.m_reset_Click);
            // 
            // m_useEnclosure
            // 
            resources.ApplyResources(this.m_useEnclosure, "m_useEnclosure");
            this.m_useEnclosure.Name = "m_useEnclosure";
            this.m_useEnclosure.UseVisualStyleBackColor = true;
            this.m_useEnclosure.Click += new System.EventHandler(this.m_useEnclosure_Click);
            // 
            // SitePropertiesIH2NDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.m_reset);
            this.Controls.Add(this.m_antennaModes2N);
            this.Controls.Add(this.m_frequencies2N);
            this.Controls.Add(this.m_radioPower2N);
            this.Controls.Add(this.m_grpBoxSiteDetails);
            this.Controls.Add(this.m_tabControl2);
            this.Controls.Add(this.m_header1);
            this.Controls.Add(this.m_header3);
            this.Controls.Add(this.m_header2);
            this.Controls.Add(this.m_parts2Panel);
            this.Controls.Add(label23);
            this.Controls.Add(this.m_gainHeader);
            this.Controls.Add(this.m_partNumHeader);
            this.Controls.Add(this.m_parts1Panel);
            this.Controls.Add(this.m_applyDistance1);
            this.Controls.Add(this.m_distance);
            this.Controls.Add(this.m_distanceLabel);
            this.Controls.Add(this.m_mainLabel);
            this.Controls.Add(this.m_tabControl1);
            this.Controls.Add(this.m_radio);
            this.Controls.Add(this.m_mainLabel2);
            this.Controls.Add(this.m_applyDistance2);
            this.Controls.Add(this.m_distanceLabel2);
            this.Controls.Add(this.m_distance2);
            this.Controls.Add(this.m_frequencies);
            this.Controls.Add(label5);
            this.Controls.Add(this.m_antennaModeLabel);
            this.Controls.Add(this.m_radioPower);
            this.Controls.Add(label6);
            this.Controls.Add(this.m_antennaModes);
            this.Controls.Add(this.m_radioImage);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SitePropertiesIH2NDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.SitePropertiesIH2NDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.m_grpBoxSiteDetails.ResumeLayout(false);
            this.m_grpBoxSiteDetails.PerformLayout();
            this.m_tabControl2.ResumeLayout(false);
            this.tabAntenna2A.ResumeLayout(false);
            this.m_2EIRPBox.ResumeLayout(false);
            this.m_2EIRPBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2A)).EndInit();
            this.tabAntenna2B.ResumeLayout(false);
            this.m_2EIRPBoxB.ResumeLayout(false);
            this.m_2EIRPBoxB.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2B)).EndInit();
            this.tabAntenna2C.ResumeLayout(false);
            this.m_2CEIRPBox.ResumeLayout(false);
            this.m_2CEIRPBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2C)).EndInit();
            this.m_parts2Panel.ResumeLayout(false);
            this.m_parts1Panel.ResumeLayout(false);
            this.m_tabControl1.ResumeLayout(false);
            this.tabAntenna1A.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1A)).EndInit();
            this.m_1EIRPBox.ResumeLayout(false);
            this.m_1EIRPBox.PerformLayout();
            this.tabAntenna1B.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1B)).EndInit();
            this.m_1ERIPBoxB.ResumeLayout(false);
            this.m_1ERIPBoxB.PerformLayout();
            this.tabAntenna1C.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox1C)).EndInit();
            this.m_1ERIPBoxC.ResumeLayout(false);
            this.m_1ERIPBoxC.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
