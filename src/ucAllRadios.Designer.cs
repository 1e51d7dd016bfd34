namespace BelveVik.WirelessDesigner
{
    partial class ucAllRadios
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Help me decide");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("RLXIB_IHW");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("RLXIB_IHW_66");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("RLXIB_IHG");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("RLXIB_IESC");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("RLX_IH");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("RLX_IHW");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("RLX_IHW_66");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("802.11 Infrastructure", new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8});
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("RLXIC_SG");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("RLXIC_SV");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("RLXIC_EH");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Cellular", new System.Windows.Forms.TreeNode[] {
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("RLX_IFH9S");
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("RLX_IFH24S");
            System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("RLX_IFH9E");
            System.Windows.Forms.TreeNode treeNode17 = new System.Windows.Forms.TreeNode("RLX_IFH24E");
            System.Windows.Forms.TreeNode treeNode18 = new System.Windows.Forms.TreeNode("RLX_FHS");
            System.Windows.Forms.TreeNode treeNode19 = new System.Windows.Forms.TreeNode("RLX_FHE");
            System.Windows.Forms.TreeNode treeNode20 = new System.Windows.Forms.TreeNode("RLX_FHES");
            System.Windows.Forms.TreeNode treeNode21 = new System.Windows.Forms.TreeNode("Frequency Hopping", new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15,
            treeNode16,
            treeNode17,
            treeNode18,
            treeNode19,
            treeNode20});
            System.Windows.Forms.TreeNode treeNode22 = new System.Windows.Forms.TreeNode("ILX34_AENWG");
            System.Windows.Forms.TreeNode treeNode23 = new System.Windows.Forms.TreeNode("Wireless IO", new System.Windows.Forms.TreeNode[] {
            treeNode22});
            this.tvRadio = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRadioDescription2 = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtRadioDescription1 = new System.Windows.Forms.TextBox();
            this.txtSpecs = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblSpecs = new System.Windows.Forms.Label();
            this.lblFeatures = new System.Windows.Forms.Label();
            this.txtFeatures = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvRadio
            // 
            this.tvRadio.LineColor = System.Drawing.Color.Empty;
            this.tvRadio.Location = new System.Drawing.Point(7, 24);
            this.tvRadio.Name = "tvRadio";
            treeNode1.Checked = true;
            treeNode1.Name = "Node0";
            treeNode1.Text = "Help me decide";
            treeNode2.Name = "Node5";
            treeNode2.Tag = "802.11ag 2.4GHz/5GHz\r\nIndustrial Hotspot\r\n\r\n + Great In-plant Selection\r\n\r\n   Band: 2.4GHz/5GHz\r\n   Power: 50mW\r\n   Environment: IP20";
            treeNode2.Text = "RLXIB_IHW";
            treeNode2.ToolTipText = "802.11ag";
            treeNode3.Name = "Node1";
            treeNode3.Text = "RLXIB_IHW_66";
            treeNode3.ToolTipText = "802.11ag IP-66";
            treeNode4.Name = "Node0";
            treeNode4.Tag = "802.11g 250mW 2.4GHz\r\nIndustrial Hotspot\r\n\r\n + Highest Output Power\r\n\r\n   Band: 2.4GHz\r\n   Power: 250mW\r\n   Environment: IP20";
            treeNode4.Text = "RLXIB_IHG";
            treeNode4.ToolTipText = "802.11g High Power";
            treeNode5.Name = "Node2";
            treeNode5.Tag = "802.11ag 2.4GHz/5GHz\r\nIndustrial Client\r\n\r\n + Allows a single industrial device to connect to a wireless network\r\n\r\n   Band: 2.4GHz/5GHz\r\n   Power: 50mW\r\n   Environment: IP20";
            treeNode5.Text = "RLXIB_IESC";
            treeNode5.ToolTipText = "802.11ag Client";
            treeNode6.Name = "Node2";
            treeNode6.Tag = "Legacy 2.4GHz 250mW 802.11b Industrial Hotspot\r\n\r\n   Band: 2.4GHz\r\n   Power: 250mW\r\n   Environment: IP20";
            treeNode6.Text = "RLX_IH";
            treeNode6.ToolTipText = "Legacy 802.11b High Power";
            treeNode7.Name = "Node3";
            treeNode7.Tag = "Legacy 2.4GHz/5GHz 802.11ag Industrial Hotspot\r\n\r\n   Band: 2.4GHz/5GHz\r\n   Power: 50mW\r\n   Environment: IP20";
            treeNode7.Text = "RLX_IHW";
            treeNode7.ToolTipText = "Legacy 802.11ag";
            treeNode8.Name = "Node9";
            treeNode8.Tag = "Legacy 2.4GHz/5GHz 802.11ag IP-66 Industrial Hotspot\r\n\r\n   Band: 2.4GHz/5GHz\r\n   Power: 50mW\r\n   Environment: IP66";
            treeNode8.Text = "RLX_IHW_66";
            treeNode8.ToolTipText = "Legacy 802.11ag IP-66";
            treeNode9.Name = "Node1";
            treeNode9.Tag = "802.11:\r\n\r\n + Data rates to 300 Mbps\r\n\r\n + Compatible with 802.11 equipped\r\n    laptops and devices\r\n\r\n + Distances to several miles";
            treeNode9.Text = "802.11 Infrastructure";
            treeNode10.Name = "Node3";
            treeNode10.Tag = "Serial GSM Modem\r\n\r\n + accepts AT&T and other carriers\r\n\r\n   Band: 850/900/1800/1900MHz\r\n   Power: 2W\r\n   Environment: IP20";
            treeNode10.Text = "RLXIC_SG";
            treeNode10.ToolTipText = "Serial GSM";
            treeNode11.Name = "Node4";
            treeNode11.Tag = "Serial EVDO Modem\r\n\r\n + for use with Verizon\r\n\r\n   Band: 850/1900MHz\r\n   Power: 250mW\r\n   Environment: IP20";
            treeNode11.Text = "RLXIC_SV";
            treeNode11.ToolTipText = "Serial Verizon";
            treeNode12.Name = "Node11";
            treeNode12.Tag = "Ethernet HSUPA Radio\r\n\r\n + for use with AT&T in\r\n   North America\r\n\r\n   Band: 850/1900MHz\r\n   Power: 250mW\r\n   Environment: IP20";
            treeNode12.Text = "RLXIC_EH";
            treeNode12.ToolTipText = "Ethernet HSUPA";
            treeNode13.Name = "Node2";
            treeNode13.Tag = "Cellular:\r\n\r\n + Widest coverage area\r\n\r\n + Monthly fee based on usage\r\n\r\n + Shared network";
            treeNode13.Text = "Cellular";
            treeNode14.Name = "Node7";
            treeNode14.Tag = "900MHz Frequency Hopping\r\nSerial Modem\r\n\r\n + Best penetration of foliage\r\n\r\n + Allowed in North & South America,\r\n    Australia\r\n\r\n   Band: 900MHz\r\n   Power: 1W\r\n   Environment: IP20";
            treeNode14.Text = "RLX_IFH9S";
            treeNode14.ToolTipText = "Serial 900MHz";
            treeNode15.Name = "Node8";
            treeNode15.Tag = "2.4GHz Frequency Hopping\r\nSerial Modem\r\n\r\n + Very good outdoor performance\r\n\r\n + Allowed in almost all regions\r\n    internationally\r\n\r\n   Band: 2.4GHz\r\n   Power: 100mW\r\n   Environment: IP20";
            treeNode15.Text = "RLX_IFH24S";
            treeNode15.ToolTipText = "Serial 2.4GHz";
            treeNode16.Name = "Node9";
            treeNode16.Tag = "900MHz Frequency Hopping\r\nEthernet Modem\r\n\r\n + Best penetration of foliage\r\n\r\n + Allowed in North & South America,\r\n    Australia\r\n\r\n   Band: 900MHz\r\n   Power: 1W\r\n   Environment: IP20";
            treeNode16.Text = "RLX_IFH9E";
            treeNode16.ToolTipText = "Ethernet 900MHz";
            treeNode17.Name = "Node10";
            treeNode17.Tag = "2.4GHz Frequency Hopping\r\nEthernet Modem\r\n\r\n + Very good outdoor performance\r\n\r\n + Allowed in almost all regions\r\n    internationally\r\n\r\n   Band: 2.4GHz\r\n   Power: 100mW\r\n   Environment: IP20";
            treeNode17.Text = "RLX_IFH24E";
            treeNode17.ToolTipText = "Ethernet 2.4GHz";
            treeNode18.Name = "Node1";
            treeNode18.Tag = "Legacy 2.4GHz 250kbps Frequency Hopping Serial Radio\r\n\r\n   Band: 2.4GHz\r\n   Power: 100mW\r\n   Environment: IP20";
            treeNode18.Text = "RLX_FHS";
            treeNode18.ToolTipText = "Legacy Serial 2.4GHz";
            treeNode19.Name = "Node7";
            treeNode19.Tag = "Legacy 2.4GHz 250kbps Frequency Hopping Ethernet Radio\r\n\r\n   Band: 2.4GHz\r\n   Power: 100mW\r\n   Environment: IP20";
            treeNode19.Text = "RLX_FHE";
            treeNode19.ToolTipText = "Legacy Ethernet 2.4GHz";
            treeNode20.Name = "Node8";
            treeNode20.Tag = "Legacy 2.4GHz 250kbps Frequency Hopping Ethernet Radio with Serial Server\r\n\r\n   Band: 2.4GHz\r\n   Power: 100mW\r\n   Environment: IP20";
            treeNode20.Text = "RLX_FHES";
            treeNode20.ToolTipText = "Legacy Ethernet 2.4GHz";
            treeNode21.Name = "Node3";
            treeNode21.Tag = "Frequency Hopping:\r\n\r\n + Extremely robust\r\n\r\n + Private network\r\n\r\n + Individual links to 20+ miles \r\n\r\n + Data rates to 1 Mbps";
            treeNode21.Text = "Frequency Hopping";
            treeNode22.Name = "Node0";
            treeNode22.Tag = "802.11g Wireless EtherNet/IP \r\nPOINT I/O Adapter\r\n\r\n   Band: 2.4GHz\r\n   Power: 32mW\r\n   Environment: IP20";
            treeNode22.Text = "ILX34_AENWG";
            treeNode22.ToolTipText = "802.11g Ethernet/IP";
            treeNode23.Name = "Node4";
            treeNode23.Tag = "Wireless IO:\r\n\r\n + Remote communication with\r\n    analog and digital signals\r\n\r\n + Distances up to several miles";
            treeNode23.Text = "Wireless IO";
            this.tvRadio.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode9,
            treeNode13,
            treeNode21,
            treeNode23});
            this.tvRadio.ShowNodeToolTips = true;
            this.tvRadio.Size = new System.Drawing.Size(188, 261);
            this.tvRadio.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select a radio:";
            // 
            // txtRadioDescription2
            // 
            this.txtRadioDescription2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtRadioDescription2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRadioDescription2.Location = new System.Drawing.Point(9, 60);
            this.txtRadioDescription2.Multiline = true;
            this.txtRadioDescription2.Name = "txtRadioDescription2";
            this.txtRadioDescription2.Size = new System.Drawing.Size(181, 203);
            this.txtRadioDescription2.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtRadioDescription1);
            this.groupBox1.Controls.Add(this.txtRadioDescription2);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(201, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(199, 270);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Considerations";
            // 
            // txtRadioDescription1
            // 
            this.txtRadioDescription1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtRadioDescription1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRadioDescription1.Location = new System.Drawing.Point(9, 21);
            this.txtRadioDescription1.Multiline = true;
            this.txtRadioDescription1.Name = "txtRadioDescription1";
            this.txtRadioDescription1.Size = new System.Drawing.Size(181, 40);
            this.txtRadioDescription1.TabIndex = 2;
            // 
            // txtSpecs
            // 
            this.txtSpecs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtSpecs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSpecs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpecs.Location = new System.Drawing.Point(18, 194);
            this.txtSpecs.Multiline = true;
            this.txtSpecs.Name = "txtSpecs";
            this.txtSpecs.ReadOnly = true;
            this.txtSpecs.Size = new System.Drawing.Size(175, 76);
            this.txtSpecs.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 22);
            this.label2.TabIndex = 7;
            this.label2.Text = "Select a radio:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblSpecs);
            this.groupBox2.Controls.Add(this.lblFeatures);
            this.groupBox2.Controls.Add(this.txtFeatures);
            this.groupBox2.Controls.Add(this.txtSpecs);
            this.groupBox2.Controls.Add(this.lblTitle);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(206, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(206, 298);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Considerations";
            // 
            // lblSpecs
            // 
            this.lblSpecs.AutoSize = true;
            this.lblSpecs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecs.Location = new System.Drawing.Point(10, 175);
            this.lblSpecs.Name = "lblSpecs";
            this.lblSpecs.Size = new System.Drawing.Size(135, 22);
            this.lblSpecs.TabIndex = 10;
            this.lblSpecs.Text = "Specifications";
            this.lblSpecs.Visible = false;
            // 
            // lblFeatures
            // 
            this.lblFeatures.AutoSize = true;
            this.lblFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFeatures.Location = new System.Drawing.Point(10, 75);
            this.lblFeatures.Name = "lblFeatures";
            this.lblFeatures.Size = new System.Drawing.Size(89, 22);
            this.lblFeatures.TabIndex = 9;
            this.lblFeatures.Text = "Features";
            this.lblFeatures.Visible = false;
            // 
            // txtFeatures
            // 
            this.txtFeatures.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtFeatures.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFeatures.Location = new System.Drawing.Point(18, 94);
            this.txtFeatures.Multiline = true;
            this.txtFeatures.Name = "txtFeatures";
            this.txtFeatures.ReadOnly = true;
            this.txtFeatures.Size = new System.Drawing.Size(175, 78);
            this.txtFeatures.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(6, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(193, 56);
            this.lblTitle.TabIndex = 8;
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(12, 22);
            this.treeView1.Name = "treeView1";
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(188, 289);
            this.treeView1.TabIndex = 5;
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // ucAllRadios
            // 
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.treeView1);
            this.Name = "ucAllRadios";
            this.Size = new System.Drawing.Size(415, 314);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TreeView tvRadio;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRadioDescription2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtRadioDescription1;
        private System.Windows.Forms.TextBox txtSpecs;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TextBox txtFeatures;
        private System.Windows.Forms.Label lblSpecs;
        private System.Windows.Forms.Label lblFeatures;
        private System.Windows.Forms.Label lblTitle;
    }
}
