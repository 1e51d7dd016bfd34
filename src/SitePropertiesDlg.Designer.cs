namespace BelveVik.WirelessDesigner
{
    partial class SitePropertiesDlg
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tabControl1 = new System.Windows.Forms.TabControl();
            this.tabAntenna1 = new System.Windows.Forms.TabPage();
            this.m_antennaPictureBox = new System.Windows.Forms.PictureBox();
            this.m_1EIRPBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_EIRPTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_netGainTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_maxEIRPTextBox = new System.Windows.Forms.TextBox();
            this.tabAntenna2 = new System.Windows.Forms.TabPage();
            this.m_splitterAntennaPictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_1ERIPBoxB = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.m_ant2EIRPTextBox = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.m_ant2NetGainTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.m_ant2MaxEIRPTextBox = new System.Windows.Forms.TextBox();
            this.m_antB1Close = new System.Windows.Forms.Button();
            this.tabAntenna3 = new System.Windows.Forms.TabPage();
            this.m_splitterAntennaPictureBox3 = new System.Windows.Forms.PictureBox();
            this.m_1ERIPBoxC = new System.Windows.Forms.GroupBox();
            this.label19 = new System.Windows.Forms.Label();
            this.m_splitter3EIRP = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.m_splitter3NetGain = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.m_splitter3MaxEIRP = new System.Windows.Forms.TextBox();
            this.m_antC1Close = new System.Windows.Forms.Button();
            this.tabAddAntenna = new System.Windows.Forms.TabPage();
            this.m_grpBoxSiteDetails = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_name = new System.Windows.Forms.TextBox();
            this.m_globPos = new System.Windows.Forms.CheckBox();
            this.m_location = new System.Windows.Forms.Button();
            this.m_useAntennaPigTail = new System.Windows.Forms.CheckBox();
            this.m_useEnclosure = new System.Windows.Forms.CheckBox();
            this.m_maxDataRateLabel = new System.Windows.Forms.Label();
            this.m_maxDataRateBar1 = new System.Windows.Forms.ProgressBar();
            this.m_maxDataRateBar2 = new System.Windows.Forms.ProgressBar();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.m_tabControl2 = new System.Windows.Forms.TabControl();
            this.tabAntenna2A = new System.Windows.Forms.TabPage();
            this.m_antennaPictureBox2 = new System.Windows.Forms.PictureBox();
            this.m_2EIRPBox = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.m_EIRP2TextBox = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.m_netGain2TextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.m_maxEIRP2TextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            this.m_frequencies = new System.Windows.Forms.ComboBox();
            this.label6_PowerLevel = new System.Windows.Forms.Label();
            this.m_radioPower = new System.Windows.Forms.ComboBox();
            this.m_antennaModeLabel = new System.Windows.Forms.Label();
            this.m_antennaModes = new System.Windows.Forms.ComboBox();
            this.m_distanceLabel = new System.Windows.Forms.Label();
            this.m_distance = new System.Windows.Forms.TextBox();
            this.m_applyDistance1 = new System.Windows.Forms.Button();
            this.m_radio = new System.Windows.Forms.Button();
            this.m_addSplitterButton = new System.Windows.Forms.Button();
            this.m_removeSplitterButton = new System.Windows.Forms.Button();
            this.m_toggleAnt = new System.Windows.Forms.Button();
            this.m_mainLabel2 = new System.Windows.Forms.Label();
            this.m_distanceLabel2 = new System.Windows.Forms.Label();
            this.m_distance2 = new System.Windows.Forms.TextBox();
            this.m_applyDistance2 = new System.Windows.Forms.Button();
            this.m_partNumHeader = new System.Windows.Forms.Label();
            this.m_gainHeader = new System.Windows.Forms.Label();
            this.m_header1 = new System.Windows.Forms.Label();
            this.m_header2 = new System.Windows.Forms.Label();
            System.Windows.Forms.Button antennaLabel = new System.Windows.Forms.Button();
            this.m_antenna = new System.Windows.Forms.Button();
            this.m_antennaGain = new System.Windows.Forms.Label();
            System.Windows.Forms.Button extensionLabel = new System.Windows.Forms.Button();
            this.m_extensionCable = new System.Windows.Forms.Button();
            this.m_extensionLoss = new System.Windows.Forms.Label();
            System.Windows.Forms.Button lightningLabel = new System.Windows.Forms.Button();
            this.m_lightning = new System.Windows.Forms.Button();
            this.m_LPLoss = new System.Windows.Forms.Label();
            this.m_con1Label = new System.Windows.Forms.Button();
            this.m_conversionCable = new System.Windows.Forms.Button();
            this.m_conversionLoss = new System.Windows.Forms.Label();
            this.m_splitterLabel = new System.Windows.Forms.Button();
            this.m_splitter = new System.Windows.Forms.Button();
            this.m_splitterLoss = new System.Windows.Forms.Label();
            this.m_splitterExtCableLabel1 = new System.Windows.Forms.Button();
            this.m_splitterExtCable1 = new System.Windows.Forms.Button();
            this.m_splitterExtCableLoss1 = new System.Windows.Forms.Label();
            this.m_antennaSp2Label = new System.Windows.Forms.Button();
            this.m_antennaSp2 = new System.Windows.Forms.Button();
            this.m_antennaSpGain2 = new System.Windows.Forms.Label();
            this.m_splitterExtCableLabel2 = new System.Windows.Forms.Button();
            this.m_splitterExtCable2 = new System.Windows.Forms.Button();
            this.m_splitterExtCableLoss2 = new System.Windows.Forms.Label();
            this.m_ext1BLabel = new System.Windows.Forms.Button();
            this.m_extensionCable1B = new System.Windows.Forms.Button();
            this.m_extensionLoss1B = new System.Windows.Forms.Label();
            this.m_lp1BLabel = new System.Windows.Forms.Button();
            this.m_lightning1B = new System.Windows.Forms.Button();
            this.m_LPLoss1B = new System.Windows.Forms.Label();
            this.m_splitterExtCableLabel3 = new System.Windows.Forms.Button();
            this.m_splitterExtCable3 = new System.Windows.Forms.Button();
            this.m_splitterExtCableLoss3 = new System.Windows.Forms.Label();
            this.m_con1BLabel = new System.Windows.Forms.Button();
            this.m_conversionCable1B = new System.Windows.Forms.Button();
            this.m_conversionLoss1B = new System.Windows.Forms.Label();
            this.m_antennaSp3Label = new System.Windows.Forms.Button();
            this.m_antennaSp3 = new System.Windows.Forms.Button();
            this.m_antennaSpGain3 = new System.Windows.Forms.Label();
            this.m_ext1CLabel = new System.Windows.Forms.Button();
            this.m_extensionCable1C = new System.Windows.Forms.Button();
            this.m_extensionLoss1C = new System.Windows.Forms.Label();
            this.m_lp1CLabel = new System.Windows.Forms.Button();
            this.m_lightning1C = new System.Windows.Forms.Button();
            this.m_LPLoss1C = new System.Windows.Forms.Label();
            this.m_con1CLabel = new System.Windows.Forms.Button();
            this.m_conversionCable1C = new System.Windows.Forms.Button();
            this.m_conversionLoss1C = new System.Windows.Forms.Label();
            this.m_ant2Label = new System.Windows.Forms.Button();
            this.m_antenna2 = new System.Windows.Forms.Button();
            this.m_antennaGain2 = new System.Windows.Forms.Label();
            this.m_ext2Label = new System.Windows.Forms.Button();
            this.m_extensionCable2 = new System.Windows.Forms.Button();
            this.m_extensionLoss2 = new System.Windows.Forms.Label();
            this.m_lp2Label = new System.Windows.Forms.Button();
            this.m_lightning2 = new System.Windows.Forms.Button();
            this.m_LPLoss2 = new System.Windows.Forms.Label();
            this.m_con2Label = new System.Windows.Forms.Button();
            this.m_conversionCable2 = new System.Windows.Forms.Button();
            this.m_conversionLoss2 = new System.Windows.Forms.Label();
            this.m_ant2BLabel = new System.Windows.Forms.Button();
            this.m_antenna2B = new System.Windows.Forms.Button();
            this.m_antennaGain2B = new System.Windows.Forms.Label();
            this.m_ext2BLabel = new System.Windows.Forms.Button();
            this.m_extensionCable2B = new System.Windows.Forms.Button();
            this.m_extensionLoss2B = new System.Windows.Forms.Label();
            this.m_lp2BLabel = new System.Windows.Forms.Button();
            this.m_lightning2B = new System.Windows.Forms.Button();
            this.m_LPLoss2B = new System.Windows.Forms.Label();
            this.m_con2BLabel = new System.Windows.Forms.Button();
            this.m_conversionCable2B = new System.Windows.Forms.Button();
            this.m_conversionLoss2B = new System.Windows.Forms.Label();
            this.m_ant2CLabel = new System.Windows.Forms.Button();
            this.m_antenna2C = new System.Windows.Forms.Button();
            this.m_antennaGain2C = new System.Windows.Forms.Label();
            this.m_ext2CLabel = new System.Windows.Forms.Button();
            this.m_extensionCable2C = new System.Windows.Forms.Button();
            this.m_extensionLoss2C = new System.Windows.Forms.Label();
            this.m_lp2CLabel = new System.Windows.Forms.Button();
            this.m_lightning2C = new System.Windows.Forms.Button();
            this.m_LPLoss2C = new System.Windows.Forms.Label();
            this.m_con2CLabel = new System.Windows.Forms.Button();
            this.m_conversionCable2C = new System.Windows.Forms.Button();
            this.m_conversionLoss2C = new System.Windows.Forms.Label();
            this.m_reset = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_radioImage = new System.Windows.Forms.PictureBox();
            this.m_parts2Panel = new System.Windows.Forms.Panel();
            this.m_tabControl1.SuspendLayout();
            this.tabAntenna1.SuspendLayout();
            this.m_1EIRPBox.SuspendLayout();
            this.tabAntenna2.SuspendLayout();
            this.m_1ERIPBoxB.SuspendLayout();
            this.tabAntenna3.SuspendLayout();
            this.m_1ERIPBoxC.SuspendLayout();
            this.m_grpBoxSiteDetails.SuspendLayout();
            this.m_tabControl2.SuspendLayout();
            this.tabAntenna2A.SuspendLayout();
            this.m_2EIRPBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterAntennaPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterAntennaPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).BeginInit();
            this.SuspendLayout();

            // m_tabControl1
            this.m_tabControl1.Controls.Add(this.tabAntenna1);
            this.m_tabControl1.Controls.Add(this.tabAntenna2);
            this.m_tabControl1.Controls.Add(this.tabAntenna3);
            this.m_tabControl1.Controls.Add(this.tabAddAntenna);
            this.m_tabControl1.Location = new System.Drawing.Point(4, 4);
            this.m_tabControl1.Name = "m_tabControl1";
            this.m_tabControl1.Size = new System.Drawing.Size(236, 156);
            this.m_tabControl1.TabIndex = 0;

            // tabAntenna1
            this.tabAntenna1.Controls.Add(this.m_antennaPictureBox);
            this.tabAntenna1.Controls.Add(this.m_1EIRPBox);
            this.tabAntenna1.Name = "tabAntenna1";

            // m_antennaPictureBox
            this.m_antennaPictureBox.Location = new System.Drawing.Point(3, 3);
            this.m_antennaPictureBox.Name = "m_antennaPictureBox";
            this.m_antennaPictureBox.Size = new System.Drawing.Size(80, 120);
            this.m_antennaPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_antennaPictureBox.Click += new System.EventHandler(this.OnChangeAntenna1);

            // m_1EIRPBox
            this.m_1EIRPBox.Controls.Add(this.label2);
            this.m_1EIRPBox.Controls.Add(this.m_EIRPTextBox);
            this.m_1EIRPBox.Controls.Add(this.label3);
            this.m_1EIRPBox.Controls.Add(this.m_netGainTextBox);
            this.m_1EIRPBox.Controls.Add(this.label4);
            this.m_1EIRPBox.Controls.Add(this.m_maxEIRPTextBox);
            this.m_1EIRPBox.Location = new System.Drawing.Point(88, 0);
            this.m_1EIRPBox.Name = "m_1EIRPBox";
            this.m_1EIRPBox.Size = new System.Drawing.Size(134, 124);

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 22);
            this.label2.Name = "label2";
            this.label2.Text = PWDStringTable.SiteDtlVw_EIRP;

            // m_EIRPTextBox
            this.m_EIRPTextBox.Location = new System.Drawing.Point(68, 19);
            this.m_EIRPTextBox.Name = "m_EIRPTextBox";
            this.m_EIRPTextBox.ReadOnly = true;
            this.m_EIRPTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_EIRPTextBox.TabIndex = 0;

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 48);
            this.label3.Name = "label3";
            this.label3.Text = PWDStringTable.SiteDtlVw_NetGain;

            // m_netGainTextBox
            this.m_netGainTextBox.Location = new System.Drawing.Point(68, 45);
            this.m_netGainTextBox.Name = "m_netGainTextBox";
            this.m_netGainTextBox.ReadOnly = true;
            this.m_netGainTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_netGainTextBox.TabIndex = 1;

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 74);
            this.label4.Name = "label4";
            this.label4.Text = PWDStringTable.SiteDtlVw_MxEIRP;

            // m_maxEIRPTextBox
            this.m_maxEIRPTextBox.Location = new System.Drawing.Point(68, 71);
            this.m_maxEIRPTextBox.Name = "m_maxEIRPTextBox";
            this.m_maxEIRPTextBox.ReadOnly = true;
            this.m_maxEIRPTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_maxEIRPTextBox.TabIndex = 2;

            // tabAntenna2
            this.tabAntenna2.Controls.Add(this.m_splitterAntennaPictureBox2);
            this.tabAntenna2.Controls.Add(this.m_1ERIPBoxB);
            this.tabAntenna2.Name = "tabAntenna2";

            // m_splitterAntennaPictureBox2
            this.m_splitterAntennaPictureBox2.Location = new System.Drawing.Point(3, 3);
            this.m_splitterAntennaPictureBox2.Name = "m_splitterAntennaPictureBox2";
            this.m_splitterAntennaPictureBox2.Size = new System.Drawing.Size(80, 120);
            this.m_splitterAntennaPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_splitterAntennaPictureBox2.Click += new System.EventHandler(this.OnChangeSplitterAntenna2);

            // m_1ERIPBoxB
            this.m_1ERIPBoxB.Controls.Add(this.label16);
            this.m_1ERIPBoxB.Controls.Add(this.m_ant2EIRPTextBox);
            this.m_1ERIPBoxB.Controls.Add(this.label17);
            this.m_1ERIPBoxB.Controls.Add(this.m_ant2NetGainTextBox);
            this.m_1ERIPBoxB.Controls.Add(this.label15);
            this.m_1ERIPBoxB.Controls.Add(this.m_ant2MaxEIRPTextBox);
            this.m_1ERIPBoxB.Controls.Add(this.m_antB1Close);
            this.m_1ERIPBoxB.Location = new System.Drawing.Point(88, 0);
            this.m_1ERIPBoxB.Name = "m_1ERIPBoxB";
            this.m_1ERIPBoxB.Size = new System.Drawing.Size(134, 124);

            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 22);
            this.label16.Name = "label16";
            this.label16.Text = PWDStringTable.SiteDtlVw_EIRP;

            // m_ant2EIRPTextBox
            this.m_ant2EIRPTextBox.Location = new System.Drawing.Point(68, 19);
            this.m_ant2EIRPTextBox.Name = "m_ant2EIRPTextBox";
            this.m_ant2EIRPTextBox.ReadOnly = true;
            this.m_ant2EIRPTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_ant2EIRPTextBox.TabIndex = 0;

            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 48);
            this.label17.Name = "label17";
            this.label17.Text = PWDStringTable.SiteDtlVw_NetGain;

            // m_ant2NetGainTextBox
            this.m_ant2NetGainTextBox.Location = new System.Drawing.Point(68, 45);
            this.m_ant2NetGainTextBox.Name = "m_ant2NetGainTextBox";
            this.m_ant2NetGainTextBox.ReadOnly = true;
            this.m_ant2NetGainTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_ant2NetGainTextBox.TabIndex = 1;

            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 74);
            this.label15.Name = "label15";
            this.label15.Text = PWDStringTable.SiteDtlVw_MxEIRP;

            // m_ant2MaxEIRPTextBox
            this.m_ant2MaxEIRPTextBox.Location = new System.Drawing.Point(68, 71);
            this.m_ant2MaxEIRPTextBox.Name = "m_ant2MaxEIRPTextBox";
            this.m_ant2MaxEIRPTextBox.ReadOnly = true;
            this.m_ant2MaxEIRPTextBox.Size = new System.Drawing.Size(60, 20);
            this.m_ant2MaxEIRPTextBox.TabIndex = 2;

            // m_antB1Close
            this.m_antB1Close.Location = new System.Drawing.Point(68, 96);
            this.m_antB1Close.Name = "m_antB1Close";
            this.m_antB1Close.Size = new System.Drawing.Size(60, 23);
            this.m_antB1Close.TabIndex = 3;
            this.m_antB1Close.Text = "Remove";
            this.m_antB1Close.Click += new System.EventHandler(this.OnAntB1Close);

            // tabAntenna3
            this.tabAntenna3.Controls.Add(this.m_splitterAntennaPictureBox3);
            this.tabAntenna3.Controls.Add(this.m_1ERIPBoxC);
            this.tabAntenna3.Name = "tabAntenna3";

            // m_splitterAntennaPictureBox3
            this.m_splitterAntennaPictureBox3.Location = new System.Drawing.Point(3, 3);
            this.m_splitterAntennaPictureBox3.Name = "m_splitterAntennaPictureBox3";
            this.m_splitterAntennaPictureBox3.Size = new System.Drawing.Size(80, 120);
            this.m_splitterAntennaPictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_splitterAntennaPictureBox3.Click += new System.EventHandler(this.OnChangeSplitterAntenna3);

            // m_1ERIPBoxC
            this.m_1ERIPBoxC.Controls.Add(this.label19);
            this.m_1ERIPBoxC.Controls.Add(this.m_splitter3EIRP);
            this.m_1ERIPBoxC.Controls.Add(this.label24);
            this.m_1ERIPBoxC.Controls.Add(this.m_splitter3NetGain);
            this.m_1ERIPBoxC.Controls.Add(this.label18);
            this.m_1ERIPBoxC.Controls.Add(this.m_splitter3MaxEIRP);
            this.m_1ERIPBoxC.Controls.Add(this.m_antC1Close);
            this.m_1ERIPBoxC.Location = new System.Drawing.Point(88, 0);
            this.m_1ERIPBoxC.Name = "m_1ERIPBoxC";
            this.m_1ERIPBoxC.Size = new System.Drawing.Size(134, 124);

            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 22);
            this.label19.Name = "label19";
            this.label19.Text = PWDStringTable.SiteDtlVw_EIRP;

            // m_splitter3EIRP
            this.m_splitter3EIRP.Location = new System.Drawing.Point(68, 19);
            this.m_splitter3EIRP.Name = "m_splitter3EIRP";
            this.m_splitter3EIRP.ReadOnly = true;
            this.m_splitter3EIRP.Size = new System.Drawing.Size(60, 20);
            this.m_splitter3EIRP.TabIndex = 0;

            // label24
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(6, 48);
            this.label24.Name = "label24";
            this.label24.Text = PWDStringTable.SiteDtlVw_NetGain;

            // m_splitter3NetGain
            this.m_splitter3NetGain.Location = new System.Drawing.Point(68, 45);
            this.m_splitter3NetGain.Name = "m_splitter3NetGain";
            this.m_splitter3NetGain.ReadOnly = true;
            this.m_splitter3NetGain.Size = new System.Drawing.Size(60, 20);
            this.m_splitter3NetGain.TabIndex = 1;

            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(6, 74);
            this.label18.Name = "label18";
            this.label18.Text = PWDStringTable.SiteDtlVw_MxEIRP;

            // m_splitter3MaxEIRP
            this.m_splitter3MaxEIRP.Location = new System.Drawing.Point(68, 71);
            this.m_splitter3MaxEIRP.Name = "m_splitter3MaxEIRP";
            this.m_splitter3MaxEIRP.ReadOnly = true;
            this.m_splitter3MaxEIRP.Size = new System.Drawing.Size(60, 20);
            this.m_splitter3MaxEIRP.TabIndex = 2;

            // m_antC1Close
            this.m_antC1Close.Location = new System.Drawing.Point(68, 96);
            this.m_antC1Close.Name = "m_antC1Close";
            this.m_antC1Close.Size = new System.Drawing.Size(60, 23);
            this.m_antC1Close.TabIndex = 3;
            this.m_antC1Close.Text = "Remove";
            this.m_antC1Close.Click += new System.EventHandler(this.OnAntC1Close);

            // tabAddAntenna
            this.tabAddAntenna.Name = "tabAddAntenna";
            this.tabAddAntenna.Text = "Add antenna";
            this.tabAddAntenna.Enter += new System.EventHandler(this.OnAddAntenna);

            // m_grpBoxSiteDetails
            this.m_grpBoxSiteDetails.Controls.Add(this.label1);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_name);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_globPos);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_location);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_useAntennaPigTail);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_useEnclosure);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateLabel);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateBar1);
            this.m_grpBoxSiteDetails.Controls.Add(this.m_maxDataRateBar2);
            this.m_grpBoxSiteDetails.Controls.Add(this.label43);
            this.m_grpBoxSiteDetails.Controls.Add(this.label44);
            this.m_grpBoxSiteDetails.Controls.Add(this.label45);
            this.m_grpBoxSiteDetails.Location = new System.Drawing.Point(244, 0);
            this.m_grpBoxSiteDetails.Name = "m_grpBoxSiteDetails";
            this.m_grpBoxSiteDetails.Size = new System.Drawing.Size(236, 121);
            this.m_grpBoxSiteDetails.TabIndex = 1;
            this.m_grpBoxSiteDetails.Text = PWDStringTable.SiteDtlVw_SiteDtl;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Text = PWDStringTable.SiteDtlVw_Name;

            // m_name
            this.m_name.Location = new System.Drawing.Point(60, 17);
            this.m_name.Name = "m_name";
            this.m_name.Size = new System.Drawing.Size(168, 20);
            this.m_name.TabIndex = 0;

            // m_globPos
            this.m_globPos.AutoSize = true;
            this.m_globPos.Location = new System.Drawing.Point(8, 44);
            this.m_globPos.Name = "m_globPos";
            this.m_globPos.TabIndex = 1;
            this.m_globPos.Text = "Global position";
            this.m_globPos.Click += new System.EventHandler(this.OnGlobPosChanged);

            // m_location
            this.m_location.Location = new System.Drawing.Point(150, 41);
            this.m_location.Name = "m_location";
            this.m_location.Size = new System.Drawing.Size(78, 23);
            this.m_location.TabIndex = 2;
            this.m_location.Text = "Location...";
            this.m_location.Click += new System.EventHandler(this.OnShowLocation);

            // m_useAntennaPigTail
            this.m_useAntennaPigTail.AutoSize = true;
            this.m_useAntennaPigTail.Location = new System.Drawing.Point(8, 68);
            this.m_useAntennaPigTail.Name = "m_useAntennaPigTail";
            this.m_useAntennaPigTail.TabIndex = 3;
            this.m_useAntennaPigTail.Text = "Use antenna pigtail";
            this.m_useAntennaPigTail.Click += new System.EventHandler(this.m_useAntennaPigTail_Click);

            // m_useEnclosure
            this.m_useEnclosure.AutoSize = true;
            this.m_useEnclosure.Location = new System.Drawing.Point(8, 92);
            this.m_useEnclosure.Name = "m_useEnclosure";
            this.m_useEnclosure.TabIndex = 4;
            this.m_useEnclosure.Text = "Use enclosure";
            this.m_useEnclosure.Click += new System.EventHandler(this.m_useEnclosure_Click);

            // m_maxDataRateLabel
            this.m_maxDataRateLabel.AutoSize = true;
            this.m_maxDataRateLabel.Location = new System.Drawing.Point(8, 118);
            this.m_maxDataRateLabel.Name = "m_maxDataRateLabel";
            this.m_maxDataRateLabel.Text = "Max. rate (Mbps):";

            // m_maxDataRateBar1
            this.m_maxDataRateBar1.Location = new System.Drawing.Point(116, 118);
            this.m_maxDataRateBar1.Name = "m_maxDataRateBar1";
            this.m_maxDataRateBar1.Size = new System.Drawing.Size(112, 12);
            this.m_maxDataRateBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;

            // m_maxDataRateBar2
            this.m_maxDataRateBar2.Location = new System.Drawing.Point(116, 132);
            this.m_maxDataRateBar2.Name = "m_maxDataRateBar2";
            this.m_maxDataRateBar2.Size = new System.Drawing.Size(112, 12);
            this.m_maxDataRateBar2.Style = System.Windows.Forms.ProgressBarStyle.Continuous;

            // label43
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(113, 145);
            this.label43.Name = "label43";
            this.label43.Text = "0";

            // label44
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(162, 145);
            this.label44.Name = "label44";
            this.label44.Text = "150";

            // label45
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(210, 145);
            this.label45.Name = "label45";
            this.label45.Text = "300";

            // m_tabControl2
            this.m_tabControl2.Controls.Add(this.tabAntenna2A);
            this.m_tabControl2.Location = new System.Drawing.Point(484, 4);
            this.m_tabControl2.Name = "m_tabControl2";
            this.m_tabControl2.Size = new System.Drawing.Size(236, 156);
            this.m_tabControl2.TabIndex = 2;

            // tabAntenna2A
            this.tabAntenna2A.Controls.Add(this.m_antennaPictureBox2);
            this.tabAntenna2A.Controls.Add(this.m_2EIRPBox);
            this.tabAntenna2A.Name = "tabAntenna2A";

            // m_antennaPictureBox2
            this.m_antennaPictureBox2.Location = new System.Drawing.Point(3, 3);
            this.m_antennaPictureBox2.Name = "m_antennaPictureBox2";
            this.m_antennaPictureBox2.Size = new System.Drawing.Size(80, 120);
            this.m_antennaPictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.m_antennaPictureBox2.Click += new System.EventHandler(this.OnChangeAntenna2);

            // m_2EIRPBox
            this.m_2EIRPBox.Controls.Add(this.label11);
            this.m_2EIRPBox.Controls.Add(this.m_EIRP2TextBox);
            this.m_2EIRPBox.Controls.Add(this.label12);
            this.m_2EIRPBox.Controls.Add(this.m_netGain2TextBox);
            this.m_2EIRPBox.Controls.Add(this.label8);
            this.m_2EIRPBox.Controls.Add(this.m_maxEIRP2TextBox);
            this.m_2EIRPBox.Location = new System.Drawing.Point(88, 0);
            this.m_2EIRPBox.Name = "m_2EIRPBox";
            this.m_2EIRPBox.Size = new System.Drawing.Size(134, 124);

            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 22);
            this.label11.Name = "label11";
            this.label11.Text = PWDStringTable.SiteDtlVw_EIRP;

            // m_EIRP2TextBox
            this.m_EIRP2TextBox.Location = new System.Drawing.Point(68, 19);
            this.m_EIRP2TextBox.Name = "m_EIRP2TextBox";
            this.m_EIRP2TextBox.ReadOnly = true;
            this.m_EIRP2TextBox.Size = new System.Drawing.Size(60, 20);
            this.m_EIRP2TextBox.TabIndex = 0;

            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 48);
            this.label12.Name = "label12";
            this.label12.Text = PWDStringTable.SiteDtlVw_NetGain;

            // m_netGain2TextBox
            this.m_netGain2TextBox.Location = new System.Drawing.Point(68, 45);
            this.m_netGain2TextBox.Name = "m_netGain2TextBox";
            this.m_netGain2TextBox.ReadOnly = true;
            this.m_netGain2TextBox.Size = new System.Drawing.Size(60, 20);
            this.m_netGain2TextBox.TabIndex = 1;

            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 74);
            this.label8.Name = "label8";
            this.label8.Text = PWDStringTable.SiteDtlVw_MxEIRP;

            // m_maxEIRP2TextBox
            this.m_maxEIRP2TextBox.Location = new System.Drawing.Point(68, 71);
            this.m_maxEIRP2TextBox.Name = "m_maxEIRP2TextBox";
            this.m_maxEIRP2TextBox.ReadOnly = true;
            this.m_maxEIRP2TextBox.Size = new System.Drawing.Size(60, 20);
            this.m_maxEIRP2TextBox.TabIndex = 2;

            // label5
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(4, 303);
            label5.Name = "label5";
            label5.Text = PWDStringTable.SiteDtlVw_FreqRnge;

            // m_frequencies
            this.m_frequencies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_frequencies.Location = new System.Drawing.Point(110, 300);
            this.m_frequencies.Name = "m_frequencies";
            this.m_frequencies.Size = new System.Drawing.Size(190, 21);
            this.m_frequencies.TabIndex = 3;
            this.m_frequencies.SelectedIndexChanged += new System.EventHandler(this.OnBandSelect);

            // label6_PowerLevel
            this.label6_PowerLevel.AutoSize = true;
            this.label6_PowerLevel.Location = new System.Drawing.Point(4, 329);
            this.label6_PowerLevel.Name = "label6_PowerLevel";
            this.label6_PowerLevel.Text = PWDStringTable.SiteDtlVw_PowLev;

            // m_radioPower
            this.m_radioPower.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_radioPower.Location = new System.Drawing.Point(110, 326);
            this.m_radioPower.Name = "m_radioPower";
            this.m_radioPower.Size = new System.Drawing.Size(190, 21);
            this.m_radioPower.TabIndex = 4;
            this.m_radioPower.SelectedIndexChanged += new System.EventHandler(this.OnPowerSelect);

            // m_antennaModeLabel
            this.m_antennaModeLabel.AutoSize = true;
            this.m_antennaModeLabel.Location = new System.Drawing.Point(4, 355);
            this.m_antennaModeLabel.Name = "m_antennaModeLabel";
            this.m_antennaModeLabel.Text = "Antenna mode:";

            // m_antennaModes
            this.m_antennaModes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_antennaModes.Location = new System.Drawing.Point(110, 352);
            this.m_antennaModes.Name = "m_antennaModes";
            this.m_antennaModes.Size = new System.Drawing.Size(190, 21);
            this.m_antennaModes.TabIndex = 5;
            this.m_antennaModes.SelectedIndexChanged += new System.EventHandler(this.OnChangeAntennaMode);

            // m_distanceLabel
            this.m_distanceLabel.AutoSize = true;
            this.m_distanceLabel.Location = new System.Drawing.Point(4, 382);
            this.m_distanceLabel.Name = "m_distanceLabel";
            this.m_distanceLabel.Text = "Distance to antenna (UNITS):";

            // m_distance
            this.m_distance.Location = new System.Drawing.Point(4, 398);
            this.m_distance.Name = "m_distance";
            this.m_distance.Size = new System.Drawing.Size(90, 20);
            this.m_distance.TabIndex = 6;
            this.m_distance.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDistanceChanged1);

            // m_applyDistance1
            this.m_applyDistance1.Location = new System.Drawing.Point(98, 397);
            this.m_applyDistance1.Name = "m_applyDistance1";
            this.m_applyDistance1.Size = new System.Drawing.Size(62, 23);
            this.m_applyDistance1.TabIndex = 7;
            this.m_applyDistance1.Text = "Apply";
            this.m_applyDistance1.Click += new System.EventHandler(this.OnApplyDistance1);

            // m_radio
            this.m_radio.Location = new System.Drawing.Point(311, 358);
            this.m_radio.Name = "m_radio";
            this.m_radio.Size = new System.Drawing.Size(102, 23);
            this.m_radio.TabIndex = 8;
            this.m_radio.Click += new System.EventHandler(this.OnChangeRadio);

            // m_addSplitterButton
            this.m_addSplitterButton.Location = new System.Drawing.Point(311, 384);
            this.m_addSplitterButton.Name = "m_addSplitterButton";
            this.m_addSplitterButton.Size = new System.Drawing.Size(102, 23);
            this.m_addSplitterButton.TabIndex = 9;
            this.m_addSplitterButton.Text = "Add splitter";
            this.m_addSplitterButton.Click += new System.EventHandler(this.OnAddSplitter);

            // m_removeSplitterButton
            this.m_removeSplitterButton.Location = new System.Drawing.Point(244, 542);
            this.m_removeSplitterButton.Name = "m_removeSplitterButton";
            this.m_removeSplitterButton.Size = new System.Drawing.Size(108, 22);
            this.m_removeSplitterButton.TabIndex = 10;
            this.m_removeSplitterButton.Text = "Remove splitter";
            this.m_removeSplitterButton.Click += new System.EventHandler(this.OnRemoveSplitter);

            // m_toggleAnt
            this.m_toggleAnt.Location = new System.Drawing.Point(311, 410);
            this.m_toggleAnt.Name = "m_toggleAnt";
            this.m_toggleAnt.Size = new System.Drawing.Size(102, 23);
            this.m_toggleAnt.TabIndex = 11;
            this.m_toggleAnt.Text = "Swap antennas";
            this.m_toggleAnt.Click += new System.EventHandler(this.OnToggleAntennas);

            // m_mainLabel2
            this.m_mainLabel2.AutoSize = true;
            this.m_mainLabel2.ForeColor = System.Drawing.Color.FromArgb(0, 70, 213);
            this.m_mainLabel2.Location = new System.Drawing.Point(484, 362);
            this.m_mainLabel2.Name = "m_mainLabel2";
            this.m_mainLabel2.Text = PWDStringTable.SitePropDlg_AuxAnt;

            // m_distanceLabel2
            this.m_distanceLabel2.AutoSize = true;
            this.m_distanceLabel2.Location = new System.Drawing.Point(484, 382);
            this.m_distanceLabel2.Name = "m_distanceLabel2";
            this.m_distanceLabel2.Text = "Distance to antenna (UNITS):";

            // m_distance2
            this.m_distance2.Location = new System.Drawing.Point(484, 398);
            this.m_distance2.Name = "m_distance2";
            this.m_distance2.Size = new System.Drawing.Size(90, 20);
            this.m_distance2.TabIndex = 12;
            this.m_distance2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.OnDistanceChanged2);

            // m_applyDistance2
            this.m_applyDistance2.Location = new System.Drawing.Point(578, 397);
            this.m_applyDistance2.Name = "m_applyDistance2";
            this.m_applyDistance2.Size = new System.Drawing.Size(62, 23);
            this.m_applyDistance2.TabIndex = 13;
            this.m_applyDistance2.Text = "Apply";
            this.m_applyDistance2.Click += new System.EventHandler(this.OnApplyDistance2);

            // m_partNumHeader
            this.m_partNumHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_partNumHeader.Location = new System.Drawing.Point(111, 440);
            this.m_partNumHeader.Name = "m_partNumHeader";
            this.m_partNumHeader.Size = new System.Drawing.Size(88, 19);
            this.m_partNumHeader.Text = PWDStringTable.SiteDtlVw_PartNum;
            this.m_partNumHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_gainHeader
            this.m_gainHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_gainHeader.Location = new System.Drawing.Point(198, 440);
            this.m_gainHeader.Name = "m_gainHeader";
            this.m_gainHeader.Size = new System.Drawing.Size(44, 19);
            this.m_gainHeader.Text = PWDStringTable.SiteDtlVw_Gain;
            this.m_gainHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_header1
            this.m_header1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_header1.Location = new System.Drawing.Point(591, 440);
            this.m_header1.Name = "m_header1";
            this.m_header1.Size = new System.Drawing.Size(88, 19);
            this.m_header1.Text = PWDStringTable.SiteDtlVw_PartNum;
            this.m_header1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_header2
            this.m_header2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_header2.Location = new System.Drawing.Point(678, 440);
            this.m_header2.Name = "m_header2";
            this.m_header2.Size = new System.Drawing.Size(44, 19);
            this.m_header2.Text = PWDStringTable.SiteDtlVw_Gain;
            this.m_header2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // antennaLabel
            antennaLabel.AutoEllipsis = true;
            antennaLabel.Location = new System.Drawing.Point(4, 458);
            antennaLabel.Name = "antennaLabel";
            antennaLabel.Size = new System.Drawing.Size(108, 22);
            antennaLabel.TabStop = false;
            antennaLabel.Text = PWDStringTable.SiteLayoutVw_Antenna;

            // m_antenna
            this.m_antenna.Location = new System.Drawing.Point(111, 458);
            this.m_antenna.Name = "m_antenna";
            this.m_antenna.Size = new System.Drawing.Size(88, 22);
            this.m_antenna.TabIndex = 14;
            this.m_antenna.Click += new System.EventHandler(this.OnChangeAntenna1);

            // m_antennaGain
            this.m_antennaGain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaGain.Location = new System.Drawing.Point(198, 458);
            this.m_antennaGain.Name = "m_antennaGain";
            this.m_antennaGain.Size = new System.Drawing.Size(44, 22);
            this.m_antennaGain.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // extensionLabel
            extensionLabel.AutoEllipsis = true;
            extensionLabel.Location = new System.Drawing.Point(4, 479);
            extensionLabel.Name = "extensionLabel";
            extensionLabel.Size = new System.Drawing.Size(108, 22);
            extensionLabel.TabStop = false;
            extensionLabel.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable
            this.m_extensionCable.Location = new System.Drawing.Point(111, 479);
            this.m_extensionCable.Name = "m_extensionCable";
            this.m_extensionCable.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable.TabIndex = 15;
            this.m_extensionCable.Click += new System.EventHandler(this.OnChangeExtensionCable1);

            // m_extensionLoss
            this.m_extensionLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss.Location = new System.Drawing.Point(198, 479);
            this.m_extensionLoss.Name = "m_extensionLoss";
            this.m_extensionLoss.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // lightningLabel
            lightningLabel.AutoEllipsis = true;
            lightningLabel.Location = new System.Drawing.Point(4, 500);
            lightningLabel.Name = "lightningLabel";
            lightningLabel.Size = new System.Drawing.Size(108, 22);
            lightningLabel.TabStop = false;
            lightningLabel.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning
            this.m_lightning.Location = new System.Drawing.Point(111, 500);
            this.m_lightning.Name = "m_lightning";
            this.m_lightning.Size = new System.Drawing.Size(88, 22);
            this.m_lightning.TabIndex = 16;
            this.m_lightning.Click += new System.EventHandler(this.OnChangeLightning1);

            // m_LPLoss
            this.m_LPLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss.Location = new System.Drawing.Point(198, 500);
            this.m_LPLoss.Name = "m_LPLoss";
            this.m_LPLoss.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con1Label
            this.m_con1Label.AutoEllipsis = true;
            this.m_con1Label.Location = new System.Drawing.Point(4, 521);
            this.m_con1Label.Name = "m_con1Label";
            this.m_con1Label.Size = new System.Drawing.Size(108, 22);
            this.m_con1Label.TabStop = false;
            this.m_con1Label.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable
            this.m_conversionCable.Location = new System.Drawing.Point(111, 521);
            this.m_conversionCable.Name = "m_conversionCable";
            this.m_conversionCable.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable.TabIndex = 17;
            this.m_conversionCable.Click += new System.EventHandler(this.OnChangeConversionCable1);

            // m_conversionLoss
            this.m_conversionLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss.Location = new System.Drawing.Point(198, 521);
            this.m_conversionLoss.Name = "m_conversionLoss";
            this.m_conversionLoss.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_splitterLabel
            this.m_splitterLabel.AutoEllipsis = true;
            this.m_splitterLabel.Location = new System.Drawing.Point(4, 542);
            this.m_splitterLabel.Name = "m_splitterLabel";
            this.m_splitterLabel.Size = new System.Drawing.Size(108, 22);
            this.m_splitterLabel.TabStop = false;
            this.m_splitterLabel.Text = PWDStringTable.SiteLayoutVw_Splitter;

            // m_splitter
            this.m_splitter.Location = new System.Drawing.Point(111, 542);
            this.m_splitter.Name = "m_splitter";
            this.m_splitter.Size = new System.Drawing.Size(88, 22);
            this.m_splitter.TabIndex = 18;
            this.m_splitter.Click += new System.EventHandler(this.OnAddSplitter);

            // m_splitterLoss
            this.m_splitterLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitterLoss.Location = new System.Drawing.Point(198, 542);
            this.m_splitterLoss.Name = "m_splitterLoss";
            this.m_splitterLoss.Size = new System.Drawing.Size(44, 22);
            this.m_splitterLoss.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_splitterExtCableLabel1
            this.m_splitterExtCableLabel1.AutoEllipsis = true;
            this.m_splitterExtCableLabel1.Location = new System.Drawing.Point(4, 563);
            this.m_splitterExtCableLabel1.Name = "m_splitterExtCableLabel1";
            this.m_splitterExtCableLabel1.Size = new System.Drawing.Size(108, 22);
            this.m_splitterExtCableLabel1.TabStop = false;
            this.m_splitterExtCableLabel1.Text = PWDStringTable.SiteLayoutVw_ExtCable + " 1";

            // m_splitterExtCable1
            this.m_splitterExtCable1.Location = new System.Drawing.Point(111, 563);
            this.m_splitterExtCable1.Name = "m_splitterExtCable1";
            this.m_splitterExtCable1.Size = new System.Drawing.Size(88, 22);
            this.m_splitterExtCable1.TabIndex = 19;
            this.m_splitterExtCable1.Click += new System.EventHandler(this.OnChangeExtSplitterCable1);

            // m_splitterExtCableLoss1
            this.m_splitterExtCableLoss1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitterExtCableLoss1.Location = new System.Drawing.Point(198, 563);
            this.m_splitterExtCableLoss1.Name = "m_splitterExtCableLoss1";
            this.m_splitterExtCableLoss1.Size = new System.Drawing.Size(44, 22);
            this.m_splitterExtCableLoss1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_antennaSp2Label
            this.m_antennaSp2Label.AutoEllipsis = true;
            this.m_antennaSp2Label.Location = new System.Drawing.Point(244, 458);
            this.m_antennaSp2Label.Name = "m_antennaSp2Label";
            this.m_antennaSp2Label.Size = new System.Drawing.Size(108, 22);
            this.m_antennaSp2Label.TabStop = false;
            this.m_antennaSp2Label.Text = PWDStringTable.SitePropDlg_Ant2;

            // m_antennaSp2
            this.m_antennaSp2.Location = new System.Drawing.Point(351, 458);
            this.m_antennaSp2.Name = "m_antennaSp2";
            this.m_antennaSp2.Size = new System.Drawing.Size(88, 22);
            this.m_antennaSp2.TabIndex = 20;
            this.m_antennaSp2.Click += new System.EventHandler(this.OnChangeSplitterAntenna2);

            // m_antennaSpGain2
            this.m_antennaSpGain2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaSpGain2.Location = new System.Drawing.Point(438, 458);
            this.m_antennaSpGain2.Name = "m_antennaSpGain2";
            this.m_antennaSpGain2.Size = new System.Drawing.Size(44, 22);
            this.m_antennaSpGain2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_splitterExtCableLabel2
            this.m_splitterExtCableLabel2.AutoEllipsis = true;
            this.m_splitterExtCableLabel2.Location = new System.Drawing.Point(244, 479);
            this.m_splitterExtCableLabel2.Name = "m_splitterExtCableLabel2";
            this.m_splitterExtCableLabel2.Size = new System.Drawing.Size(108, 22);
            this.m_splitterExtCableLabel2.TabStop = false;
            this.m_splitterExtCableLabel2.Text = PWDStringTable.SiteLayoutVw_ExtCable + " 2";

            // m_splitterExtCable2
            this.m_splitterExtCable2.Location = new System.Drawing.Point(351, 479);
            this.m_splitterExtCable2.Name = "m_splitterExtCable2";
            this.m_splitterExtCable2.Size = new System.Drawing.Size(88, 22);
            this.m_splitterExtCable2.TabIndex = 21;
            this.m_splitterExtCable2.Click += new System.EventHandler(this.OnChangeExtSplitterCable2);

            // m_splitterExtCableLoss2
            this.m_splitterExtCableLoss2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitterExtCableLoss2.Location = new System.Drawing.Point(438, 479);
            this.m_splitterExtCableLoss2.Name = "m_splitterExtCableLoss2";
            this.m_splitterExtCableLoss2.Size = new System.Drawing.Size(44, 22);
            this.m_splitterExtCableLoss2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ext1BLabel
            this.m_ext1BLabel.AutoEllipsis = true;
            this.m_ext1BLabel.Location = new System.Drawing.Point(244, 479);
            this.m_ext1BLabel.Name = "m_ext1BLabel";
            this.m_ext1BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ext1BLabel.TabStop = false;
            this.m_ext1BLabel.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable1B
            this.m_extensionCable1B.Location = new System.Drawing.Point(351, 479);
            this.m_extensionCable1B.Name = "m_extensionCable1B";
            this.m_extensionCable1B.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable1B.TabIndex = 22;
            this.m_extensionCable1B.Click += new System.EventHandler(this.OnChangeExtensionCable1B);

            // m_extensionLoss1B
            this.m_extensionLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss1B.Location = new System.Drawing.Point(438, 479);
            this.m_extensionLoss1B.Name = "m_extensionLoss1B";
            this.m_extensionLoss1B.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss1B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_lp1BLabel
            this.m_lp1BLabel.AutoEllipsis = true;
            this.m_lp1BLabel.Location = new System.Drawing.Point(244, 500);
            this.m_lp1BLabel.Name = "m_lp1BLabel";
            this.m_lp1BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_lp1BLabel.TabStop = false;
            this.m_lp1BLabel.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning1B
            this.m_lightning1B.Location = new System.Drawing.Point(351, 500);
            this.m_lightning1B.Name = "m_lightning1B";
            this.m_lightning1B.Size = new System.Drawing.Size(88, 22);
            this.m_lightning1B.TabIndex = 23;
            this.m_lightning1B.Click += new System.EventHandler(this.OnChangeLightning1);

            // m_LPLoss1B
            this.m_LPLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss1B.Location = new System.Drawing.Point(438, 500);
            this.m_LPLoss1B.Name = "m_LPLoss1B";
            this.m_LPLoss1B.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss1B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_splitterExtCableLabel3
            this.m_splitterExtCableLabel3.AutoEllipsis = true;
            this.m_splitterExtCableLabel3.Location = new System.Drawing.Point(244, 521);
            this.m_splitterExtCableLabel3.Name = "m_splitterExtCableLabel3";
            this.m_splitterExtCableLabel3.Size = new System.Drawing.Size(108, 22);
            this.m_splitterExtCableLabel3.TabStop = false;
            this.m_splitterExtCableLabel3.Text = PWDStringTable.SiteLayoutVw_ExtCable + " 3";

            // m_splitterExtCable3
            this.m_splitterExtCable3.Location = new System.Drawing.Point(351, 521);
            this.m_splitterExtCable3.Name = "m_splitterExtCable3";
            this.m_splitterExtCable3.Size = new System.Drawing.Size(88, 22);
            this.m_splitterExtCable3.TabIndex = 24;
            this.m_splitterExtCable3.Click += new System.EventHandler(this.OnChangeExtSplitterCable3);

            // m_splitterExtCableLoss3
            this.m_splitterExtCableLoss3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_splitterExtCableLoss3.Location = new System.Drawing.Point(438, 521);
            this.m_splitterExtCableLoss3.Name = "m_splitterExtCableLoss3";
            this.m_splitterExtCableLoss3.Size = new System.Drawing.Size(44, 22);
            this.m_splitterExtCableLoss3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con1BLabel
            this.m_con1BLabel.AutoEllipsis = true;
            this.m_con1BLabel.Location = new System.Drawing.Point(244, 521);
            this.m_con1BLabel.Name = "m_con1BLabel";
            this.m_con1BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_con1BLabel.TabStop = false;
            this.m_con1BLabel.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable1B
            this.m_conversionCable1B.Location = new System.Drawing.Point(351, 521);
            this.m_conversionCable1B.Name = "m_conversionCable1B";
            this.m_conversionCable1B.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable1B.TabIndex = 25;
            this.m_conversionCable1B.Click += new System.EventHandler(this.OnChangeConversionCable1B);

            // m_conversionLoss1B
            this.m_conversionLoss1B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss1B.Location = new System.Drawing.Point(438, 521);
            this.m_conversionLoss1B.Name = "m_conversionLoss1B";
            this.m_conversionLoss1B.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss1B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_antennaSp3Label
            this.m_antennaSp3Label.AutoEllipsis = true;
            this.m_antennaSp3Label.Location = new System.Drawing.Point(244, 542);
            this.m_antennaSp3Label.Name = "m_antennaSp3Label";
            this.m_antennaSp3Label.Size = new System.Drawing.Size(108, 22);
            this.m_antennaSp3Label.TabStop = false;
            this.m_antennaSp3Label.Text = PWDStringTable.SitePropDlg_Ant3;

            // m_antennaSp3
            this.m_antennaSp3.Location = new System.Drawing.Point(351, 542);
            this.m_antennaSp3.Name = "m_antennaSp3";
            this.m_antennaSp3.Size = new System.Drawing.Size(88, 22);
            this.m_antennaSp3.TabIndex = 26;
            this.m_antennaSp3.Click += new System.EventHandler(this.OnChangeSplitterAntenna3);

            // m_antennaSpGain3
            this.m_antennaSpGain3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaSpGain3.Location = new System.Drawing.Point(438, 542);
            this.m_antennaSpGain3.Name = "m_antennaSpGain3";
            this.m_antennaSpGain3.Size = new System.Drawing.Size(44, 22);
            this.m_antennaSpGain3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ext1CLabel
            this.m_ext1CLabel.AutoEllipsis = true;
            this.m_ext1CLabel.Location = new System.Drawing.Point(244, 563);
            this.m_ext1CLabel.Name = "m_ext1CLabel";
            this.m_ext1CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ext1CLabel.TabStop = false;
            this.m_ext1CLabel.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable1C
            this.m_extensionCable1C.Location = new System.Drawing.Point(351, 563);
            this.m_extensionCable1C.Name = "m_extensionCable1C";
            this.m_extensionCable1C.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable1C.TabIndex = 27;
            this.m_extensionCable1C.Click += new System.EventHandler(this.OnChangeExtensionCable1C);

            // m_extensionLoss1C
            this.m_extensionLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss1C.Location = new System.Drawing.Point(438, 563);
            this.m_extensionLoss1C.Name = "m_extensionLoss1C";
            this.m_extensionLoss1C.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss1C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_lp1CLabel
            this.m_lp1CLabel.AutoEllipsis = true;
            this.m_lp1CLabel.Location = new System.Drawing.Point(244, 584);
            this.m_lp1CLabel.Name = "m_lp1CLabel";
            this.m_lp1CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_lp1CLabel.TabStop = false;
            this.m_lp1CLabel.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning1C
            this.m_lightning1C.Location = new System.Drawing.Point(351, 584);
            this.m_lightning1C.Name = "m_lightning1C";
            this.m_lightning1C.Size = new System.Drawing.Size(88, 22);
            this.m_lightning1C.TabIndex = 28;
            this.m_lightning1C.Click += new System.EventHandler(this.OnChangeLightning1);

            // m_LPLoss1C
            this.m_LPLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss1C.Location = new System.Drawing.Point(438, 584);
            this.m_LPLoss1C.Name = "m_LPLoss1C";
            this.m_LPLoss1C.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss1C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con1CLabel
            this.m_con1CLabel.AutoEllipsis = true;
            this.m_con1CLabel.Location = new System.Drawing.Point(244, 605);
            this.m_con1CLabel.Name = "m_con1CLabel";
            this.m_con1CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_con1CLabel.TabStop = false;
            this.m_con1CLabel.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable1C
            this.m_conversionCable1C.Location = new System.Drawing.Point(351, 605);
            this.m_conversionCable1C.Name = "m_conversionCable1C";
            this.m_conversionCable1C.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable1C.TabIndex = 29;
            this.m_conversionCable1C.Click += new System.EventHandler(this.OnChangeConversionCable1C);

            // m_conversionLoss1C
            this.m_conversionLoss1C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss1C.Location = new System.Drawing.Point(438, 605);
            this.m_conversionLoss1C.Name = "m_conversionLoss1C";
            this.m_conversionLoss1C.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss1C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ant2Label
            this.m_ant2Label.AutoEllipsis = true;
            this.m_ant2Label.Location = new System.Drawing.Point(484, 458);
            this.m_ant2Label.Name = "m_ant2Label";
            this.m_ant2Label.Size = new System.Drawing.Size(108, 22);
            this.m_ant2Label.TabStop = false;
            this.m_ant2Label.Text = PWDStringTable.SiteLayoutVw_Antenna;

            // m_antenna2
            this.m_antenna2.Location = new System.Drawing.Point(591, 458);
            this.m_antenna2.Name = "m_antenna2";
            this.m_antenna2.Size = new System.Drawing.Size(88, 22);
            this.m_antenna2.TabIndex = 30;
            this.m_antenna2.Click += new System.EventHandler(this.OnChangeAntenna2);

            // m_antennaGain2
            this.m_antennaGain2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaGain2.Location = new System.Drawing.Point(678, 458);
            this.m_antennaGain2.Name = "m_antennaGain2";
            this.m_antennaGain2.Size = new System.Drawing.Size(44, 22);
            this.m_antennaGain2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ext2Label
            this.m_ext2Label.AutoEllipsis = true;
            this.m_ext2Label.Location = new System.Drawing.Point(484, 479);
            this.m_ext2Label.Name = "m_ext2Label";
            this.m_ext2Label.Size = new System.Drawing.Size(108, 22);
            this.m_ext2Label.TabStop = false;
            this.m_ext2Label.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable2
            this.m_extensionCable2.Location = new System.Drawing.Point(591, 479);
            this.m_extensionCable2.Name = "m_extensionCable2";
            this.m_extensionCable2.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable2.TabIndex = 31;
            this.m_extensionCable2.Click += new System.EventHandler(this.OnChangeExtensionCable2);

            // m_extensionLoss2
            this.m_extensionLoss2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss2.Location = new System.Drawing.Point(678, 479);
            this.m_extensionLoss2.Name = "m_extensionLoss2";
            this.m_extensionLoss2.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_lp2Label
            this.m_lp2Label.AutoEllipsis = true;
            this.m_lp2Label.Location = new System.Drawing.Point(484, 500);
            this.m_lp2Label.Name = "m_lp2Label";
            this.m_lp2Label.Size = new System.Drawing.Size(108, 22);
            this.m_lp2Label.TabStop = false;
            this.m_lp2Label.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning2
            this.m_lightning2.Location = new System.Drawing.Point(591, 500);
            this.m_lightning2.Name = "m_lightning2";
            this.m_lightning2.Size = new System.Drawing.Size(88, 22);
            this.m_lightning2.TabIndex = 32;
            this.m_lightning2.Click += new System.EventHandler(this.OnChangeLightning2);

            // m_LPLoss2
            this.m_LPLoss2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss2.Location = new System.Drawing.Point(678, 500);
            this.m_LPLoss2.Name = "m_LPLoss2";
            this.m_LPLoss2.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con2Label
            this.m_con2Label.AutoEllipsis = true;
            this.m_con2Label.Location = new System.Drawing.Point(484, 521);
            this.m_con2Label.Name = "m_con2Label";
            this.m_con2Label.Size = new System.Drawing.Size(108, 22);
            this.m_con2Label.TabStop = false;
            this.m_con2Label.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable2
            this.m_conversionCable2.Location = new System.Drawing.Point(591, 521);
            this.m_conversionCable2.Name = "m_conversionCable2";
            this.m_conversionCable2.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable2.TabIndex = 33;
            this.m_conversionCable2.Click += new System.EventHandler(this.OnChangeConversionCable2);

            // m_conversionLoss2
            this.m_conversionLoss2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss2.Location = new System.Drawing.Point(678, 521);
            this.m_conversionLoss2.Name = "m_conversionLoss2";
            this.m_conversionLoss2.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ant2BLabel
            this.m_ant2BLabel.AutoEllipsis = true;
            this.m_ant2BLabel.Location = new System.Drawing.Point(484, 542);
            this.m_ant2BLabel.Name = "m_ant2BLabel";
            this.m_ant2BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ant2BLabel.TabStop = false;
            this.m_ant2BLabel.Text = PWDStringTable.SiteLayoutVw_Antenna;

            // m_antenna2B
            this.m_antenna2B.Location = new System.Drawing.Point(591, 542);
            this.m_antenna2B.Name = "m_antenna2B";
            this.m_antenna2B.Size = new System.Drawing.Size(88, 22);
            this.m_antenna2B.TabIndex = 34;

            // m_antennaGain2B
            this.m_antennaGain2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaGain2B.Location = new System.Drawing.Point(678, 542);
            this.m_antennaGain2B.Name = "m_antennaGain2B";
            this.m_antennaGain2B.Size = new System.Drawing.Size(44, 22);
            this.m_antennaGain2B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ext2BLabel
            this.m_ext2BLabel.AutoEllipsis = true;
            this.m_ext2BLabel.Location = new System.Drawing.Point(484, 563);
            this.m_ext2BLabel.Name = "m_ext2BLabel";
            this.m_ext2BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ext2BLabel.TabStop = false;
            this.m_ext2BLabel.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable2B
            this.m_extensionCable2B.Location = new System.Drawing.Point(591, 563);
            this.m_extensionCable2B.Name = "m_extensionCable2B";
            this.m_extensionCable2B.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable2B.TabIndex = 35;

            // m_extensionLoss2B
            this.m_extensionLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss2B.Location = new System.Drawing.Point(678, 563);
            this.m_extensionLoss2B.Name = "m_extensionLoss2B";
            this.m_extensionLoss2B.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss2B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_lp2BLabel
            this.m_lp2BLabel.AutoEllipsis = true;
            this.m_lp2BLabel.Location = new System.Drawing.Point(484, 584);
            this.m_lp2BLabel.Name = "m_lp2BLabel";
            this.m_lp2BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_lp2BLabel.TabStop = false;
            this.m_lp2BLabel.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning2B
            this.m_lightning2B.Location = new System.Drawing.Point(591, 584);
            this.m_lightning2B.Name = "m_lightning2B";
            this.m_lightning2B.Size = new System.Drawing.Size(88, 22);
            this.m_lightning2B.TabIndex = 36;

            // m_LPLoss2B
            this.m_LPLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss2B.Location = new System.Drawing.Point(678, 584);
            this.m_LPLoss2B.Name = "m_LPLoss2B";
            this.m_LPLoss2B.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss2B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con2BLabel
            this.m_con2BLabel.AutoEllipsis = true;
            this.m_con2BLabel.Location = new System.Drawing.Point(484, 605);
            this.m_con2BLabel.Name = "m_con2BLabel";
            this.m_con2BLabel.Size = new System.Drawing.Size(108, 22);
            this.m_con2BLabel.TabStop = false;
            this.m_con2BLabel.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable2B
            this.m_conversionCable2B.Location = new System.Drawing.Point(591, 605);
            this.m_conversionCable2B.Name = "m_conversionCable2B";
            this.m_conversionCable2B.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable2B.TabIndex = 37;

            // m_conversionLoss2B
            this.m_conversionLoss2B.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss2B.Location = new System.Drawing.Point(678, 605);
            this.m_conversionLoss2B.Name = "m_conversionLoss2B";
            this.m_conversionLoss2B.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss2B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ant2CLabel
            this.m_ant2CLabel.AutoEllipsis = true;
            this.m_ant2CLabel.Location = new System.Drawing.Point(484, 542);
            this.m_ant2CLabel.Name = "m_ant2CLabel";
            this.m_ant2CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ant2CLabel.TabStop = false;
            this.m_ant2CLabel.Text = PWDStringTable.SiteLayoutVw_Antenna;

            // m_antenna2C
            this.m_antenna2C.Location = new System.Drawing.Point(591, 542);
            this.m_antenna2C.Name = "m_antenna2C";
            this.m_antenna2C.Size = new System.Drawing.Size(88, 22);
            this.m_antenna2C.TabIndex = 38;

            // m_antennaGain2C
            this.m_antennaGain2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_antennaGain2C.Location = new System.Drawing.Point(678, 542);
            this.m_antennaGain2C.Name = "m_antennaGain2C";
            this.m_antennaGain2C.Size = new System.Drawing.Size(44, 22);
            this.m_antennaGain2C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_ext2CLabel
            this.m_ext2CLabel.AutoEllipsis = true;
            this.m_ext2CLabel.Location = new System.Drawing.Point(484, 563);
            this.m_ext2CLabel.Name = "m_ext2CLabel";
            this.m_ext2CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_ext2CLabel.TabStop = false;
            this.m_ext2CLabel.Text = PWDStringTable.SiteLayoutVw_ExtCable;

            // m_extensionCable2C
            this.m_extensionCable2C.Location = new System.Drawing.Point(591, 563);
            this.m_extensionCable2C.Name = "m_extensionCable2C";
            this.m_extensionCable2C.Size = new System.Drawing.Size(88, 22);
            this.m_extensionCable2C.TabIndex = 39;

            // m_extensionLoss2C
            this.m_extensionLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_extensionLoss2C.Location = new System.Drawing.Point(678, 563);
            this.m_extensionLoss2C.Name = "m_extensionLoss2C";
            this.m_extensionLoss2C.Size = new System.Drawing.Size(44, 22);
            this.m_extensionLoss2C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_lp2CLabel
            this.m_lp2CLabel.AutoEllipsis = true;
            this.m_lp2CLabel.Location = new System.Drawing.Point(484, 584);
            this.m_lp2CLabel.Name = "m_lp2CLabel";
            this.m_lp2CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_lp2CLabel.TabStop = false;
            this.m_lp2CLabel.Text = PWDStringTable.SiteLayoutVw_LP;

            // m_lightning2C
            this.m_lightning2C.Location = new System.Drawing.Point(591, 584);
            this.m_lightning2C.Name = "m_lightning2C";
            this.m_lightning2C.Size = new System.Drawing.Size(88, 22);
            this.m_lightning2C.TabIndex = 40;

            // m_LPLoss2C
            this.m_LPLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_LPLoss2C.Location = new System.Drawing.Point(678, 584);
            this.m_LPLoss2C.Name = "m_LPLoss2C";
            this.m_LPLoss2C.Size = new System.Drawing.Size(44, 22);
            this.m_LPLoss2C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_con2CLabel
            this.m_con2CLabel.AutoEllipsis = true;
            this.m_con2CLabel.Location = new System.Drawing.Point(484, 605);
            this.m_con2CLabel.Name = "m_con2CLabel";
            this.m_con2CLabel.Size = new System.Drawing.Size(108, 22);
            this.m_con2CLabel.TabStop = false;
            this.m_con2CLabel.Text = PWDStringTable.SiteLayoutVw_ConvCable;

            // m_conversionCable2C
            this.m_conversionCable2C.Location = new System.Drawing.Point(591, 605);
            this.m_conversionCable2C.Name = "m_conversionCable2C";
            this.m_conversionCable2C.Size = new System.Drawing.Size(88, 22);
            this.m_conversionCable2C.TabIndex = 41;

            // m_conversionLoss2C
            this.m_conversionLoss2C.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_conversionLoss2C.Location = new System.Drawing.Point(678, 605);
            this.m_conversionLoss2C.Name = "m_conversionLoss2C";
            this.m_conversionLoss2C.Size = new System.Drawing.Size(44, 22);
            this.m_conversionLoss2C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // m_reset
            this.m_reset.Location = new System.Drawing.Point(246, 636);
            this.m_reset.Name = "m_reset";
            this.m_reset.Size = new System.Drawing.Size(72, 23);
            this.m_reset.TabIndex = 42;
            this.m_reset.Text = "Reset";
            this.m_reset.Click += new System.EventHandler(this.m_reset_Click);

            // m_OK
            this.m_OK.Location = new System.Drawing.Point(326, 636);
            this.m_OK.Name = "m_OK";
            this.m_OK.Size = new System.Drawing.Size(72, 23);
            this.m_OK.TabIndex = 43;
            this.m_OK.Text = "OK";
            this.m_OK.Click += new System.EventHandler(this.OnOK);

            // m_cancel
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.Location = new System.Drawing.Point(406, 636);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(72, 23);
            this.m_cancel.TabIndex = 44;
            this.m_cancel.Text = "Cancel";
            this.m_cancel.Click += new System.EventHandler(this.m_cancel_Click);

            // m_radioImage
            this.m_radioImage.Location = new System.Drawing.Point(311, 291);
            this.m_radioImage.Name = "m_radioImage";
            this.m_radioImage.Size = new System.Drawing.Size(102, 64);
            this.m_radioImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;

            // m_parts2Panel
            this.m_parts2Panel.Location = new System.Drawing.Point(484, 440);
            this.m_parts2Panel.Name = "m_parts2Panel";
            this.m_parts2Panel.Size = new System.Drawing.Size(238, 188);

            // SitePropertiesDlg
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 668);
            this.Controls.Add(this.m_tabControl1);
            this.Controls.Add(this.m_grpBoxSiteDetails);
            this.Controls.Add(this.m_tabControl2);
            this.Controls.Add(label5);
            this.Controls.Add(this.m_frequencies);
            this.Controls.Add(this.label6_PowerLevel);
            this.Controls.Add(this.m_radioPower);
            this.Controls.Add(this.m_antennaModeLabel);
            this.Controls.Add(this.m_antennaModes);
            this.Controls.Add(this.m_distanceLabel);
            this.Controls.Add(this.m_distance);
            this.Controls.Add(this.m_applyDistance1);
            this.Controls.Add(this.m_radio);
            this.Controls.Add(this.m_addSplitterButton);
            this.Controls.Add(this.m_removeSplitterButton);
            this.Controls.Add(this.m_toggleAnt);
            this.Controls.Add(this.m_mainLabel2);
            this.Controls.Add(this.m_distanceLabel2);
            this.Controls.Add(this.m_distance2);
            this.Controls.Add(this.m_applyDistance2);
            this.Controls.Add(this.m_partNumHeader);
            this.Controls.Add(this.m_gainHeader);
            this.Controls.Add(this.m_header1);
            this.Controls.Add(this.m_header2);
            this.Controls.Add(antennaLabel);
            this.Controls.Add(this.m_antenna);
            this.Controls.Add(this.m_antennaGain);
            this.Controls.Add(extensionLabel);
            this.Controls.Add(this.m_extensionCable);
            this.Controls.Add(this.m_extensionLoss);
            this.Controls.Add(lightningLabel);
            this.Controls.Add(this.m_lightning);
            this.Controls.Add(this.m_LPLoss);
            this.Controls.Add(this.m_con1Label);
            this.Controls.Add(this.m_conversionCable);
            this.Controls.Add(this.m_conversionLoss);
            this.Controls.Add(this.m_splitterLabel);
            this.Controls.Add(this.m_splitter);
            this.Controls.Add(this.m_splitterLoss);
            this.Controls.Add(this.m_splitterExtCableLabel1);
            this.Controls.Add(this.m_splitterExtCable1);
            this.Controls.Add(this.m_splitterExtCableLoss1);
            this.Controls.Add(this.m_antennaSp2Label);
            this.Controls.Add(this.m_antennaSp2);
            this.Controls.Add(this.m_antennaSpGain2);
            this.Controls.Add(this.m_splitterExtCableLabel2);
            this.Controls.Add(this.m_splitterExtCable2);
            this.Controls.Add(this.m_splitterExtCableLoss2);
            this.Controls.Add(this.m_ext1BLabel);
            this.Controls.Add(this.m_extensionCable1B);
            this.Controls.Add(this.m_extensionLoss1B);
            this.Controls.Add(this.m_lp1BLabel);
            this.Controls.Add(this.m_lightning1B);
            this.Controls.Add(this.m_LPLoss1B);
            this.Controls.Add(this.m_splitterExtCableLabel3);
            this.Controls.Add(this.m_splitterExtCable3);
            this.Controls.Add(this.m_splitterExtCableLoss3);
            this.Controls.Add(this.m_con1BLabel);
            this.Controls.Add(this.m_conversionCable1B);
            this.Controls.Add(this.m_conversionLoss1B);
            this.Controls.Add(this.m_antennaSp3Label);
            this.Controls.Add(this.m_antennaSp3);
            this.Controls.Add(this.m_antennaSpGain3);
            this.Controls.Add(this.m_ext1CLabel);
            this.Controls.Add(this.m_extensionCable1C);
            this.Controls.Add(this.m_extensionLoss1C);
            this.Controls.Add(this.m_lp1CLabel);
            this.Controls.Add(this.m_lightning1C);
            this.Controls.Add(this.m_LPLoss1C);
            this.Controls.Add(this.m_con1CLabel);
            this.Controls.Add(this.m_conversionCable1C);
            this.Controls.Add(this.m_conversionLoss1C);
            this.Controls.Add(this.m_ant2Label);
            this.Controls.Add(this.m_antenna2);
            this.Controls.Add(this.m_antennaGain2);
            this.Controls.Add(this.m_ext2Label);
            this.Controls.Add(this.m_extensionCable2);
            this.Controls.Add(this.m_extensionLoss2);
            this.Controls.Add(this.m_lp2Label);
            this.Controls.Add(this.m_lightning2);
            this.Controls.Add(this.m_LPLoss2);
            this.Controls.Add(this.m_con2Label);
            this.Controls.Add(this.m_conversionCable2);
            this.Controls.Add(this.m_conversionLoss2);
            this.Controls.Add(this.m_ant2BLabel);
            this.Controls.Add(this.m_antenna2B);
            this.Controls.Add(this.m_antennaGain2B);
            this.Controls.Add(this.m_ext2BLabel);
            this.Controls.Add(this.m_extensionCable2B);
            this.Controls.Add(this.m_extensionLoss2B);
            this.Controls.Add(this.m_lp2BLabel);
            this.Controls.Add(this.m_lightning2B);
            this.Controls.Add(this.m_LPLoss2B);
            this.Controls.Add(this.m_con2BLabel);
            this.Controls.Add(this.m_conversionCable2B);
            this.Controls.Add(this.m_conversionLoss2B);
            this.Controls.Add(this.m_ant2CLabel);
            this.Controls.Add(this.m_antenna2C);
            this.Controls.Add(this.m_antennaGain2C);
            this.Controls.Add(this.m_ext2CLabel);
            this.Controls.Add(this.m_extensionCable2C);
            this.Controls.Add(this.m_extensionLoss2C);
            this.Controls.Add(this.m_lp2CLabel);
            this.Controls.Add(this.m_lightning2C);
            this.Controls.Add(this.m_LPLoss2C);
            this.Controls.Add(this.m_con2CLabel);
            this.Controls.Add(this.m_conversionCable2C);
            this.Controls.Add(this.m_conversionLoss2C);
            this.Controls.Add(this.m_reset);
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_radioImage);
            this.Controls.Add(this.m_parts2Panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SitePropertiesDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Site Properties";
            this.Load += new System.EventHandler(this.SitePropertiesDlg_Load);
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            this.m_tabControl1.ResumeLayout(false);
            this.tabAntenna1.ResumeLayout(false);
            this.m_1EIRPBox.ResumeLayout(false);
            this.m_1EIRPBox.PerformLayout();
            this.tabAntenna2.ResumeLayout(false);
            this.m_1ERIPBoxB.ResumeLayout(false);
            this.m_1ERIPBoxB.PerformLayout();
            this.tabAntenna3.ResumeLayout(false);
            this.m_1ERIPBoxC.ResumeLayout(false);
            this.m_1ERIPBoxC.PerformLayout();
            this.m_grpBoxSiteDetails.ResumeLayout(false);
            this.m_grpBoxSiteDetails.PerformLayout();
            this.m_tabControl2.ResumeLayout(false);
            this.tabAntenna2A.ResumeLayout(false);
            this.m_2EIRPBox.ResumeLayout(false);
            this.m_2EIRPBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterAntennaPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_splitterAntennaPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_antennaPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_radioImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
