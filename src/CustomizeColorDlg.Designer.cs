using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    public class CustomizeColorDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button m_diagramBack;
        private System.Windows.Forms.Button m_toolboxBack;
        private System.Windows.Forms.Button m_detailsAlternateCell;
        private System.Windows.Forms.Button m_detailsBack;
        private System.Windows.Forms.Button m_detailsCell;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button m_detailsSelectedCell;
        private System.Windows.Forms.Button m_partsSelectedCell;
        private System.Windows.Forms.Button m_partsAlternateCell;
        private System.Windows.Forms.Button m_partsBack;
        private System.Windows.Forms.Button m_partsCell;
        private System.Windows.Forms.ComboBox m_colorSchemes;
        private System.Windows.Forms.Button m_cancel;
        private System.Windows.Forms.Button m_OK;
        private System.Windows.Forms.ColorDialog m_colorDlg;

        public static AppColorSet[] colorSchemes = new AppColorSet[9];

        static CustomizeColorDlg()
        {
            colorSchemes[0].diagramBackground = Color.FromArgb(189, 214, 247);
            colorSchemes[0].detailsBackground = Color.FromArgb(189, 214, 247);
            colorSchemes[0].detailsDefaultCell = Color.FromArgb(181, 198, 222);
            colorSchemes[0].detailsAlternateCell = Color.FromArgb(214, 231, 239);
            colorSchemes[0].detailsSelectedCell = Color.FromArgb(123, 156, 206);
            colorSchemes[0].partsBackground = Color.FromArgb(189, 214, 247);
            colorSchemes[0].partsDefaultCell = Color.FromArgb(181, 198, 222);
            colorSchemes[0].partsAlternateCell = Color.FromArgb(214, 231, 239);
            colorSchemes[0].partsSelectedCell = Color.FromArgb(123, 156, 206);

            colorSchemes[1].diagramBackground = Color.FromArgb(231, 205, 163);
            colorSchemes[1].detailsBackground = Color.FromArgb(243, 232, 203);
            colorSchemes[1].detailsDefaultCell = Color.FromArgb(231, 205, 163);
            colorSchemes[1].detailsAlternateCell = Color.FromArgb(241, 226, 205);
            colorSchemes[1].detailsSelectedCell = Color.FromArgb(169, 114, 63);
            colorSchemes[1].partsBackground = Color.FromArgb(243, 232, 203);
            colorSchemes[1].partsDefaultCell = Color.FromArgb(231, 205, 163);
            colorSchemes[1].partsAlternateCell = Color.FromArgb(241, 226, 205);
            colorSchemes[1].partsSelectedCell = Color.FromArgb(169, 114, 63);

            colorSchemes[2].diagramBackground = Color.FromArgb(170, 170, 170);
            colorSchemes[2].detailsBackground = Color.FromArgb(80, 80, 80);
            colorSchemes[2].detailsDefaultCell = Color.FromArgb(148, 148, 148);
            colorSchemes[2].detailsAlternateCell = Color.FromArgb(185, 185, 190);
            colorSchemes[2].detailsSelectedCell = Color.FromArgb(80, 80, 80);
            colorSchemes[2].partsBackground = Color.FromArgb(80, 80, 80);
            colorSchemes[2].partsDefaultCell = Color.FromArgb(148, 148, 148);
            colorSchemes[2].partsAlternateCell = Color.FromArgb(185, 185, 190);
            colorSchemes[2].partsSelectedCell = Color.FromArgb(80, 80, 80);

            colorSchemes[3].diagramBackground = Color.FromArgb(239, 247, 222);
            colorSchemes[3].detailsBackground = Color.FromArgb(242, 249, 230);
            colorSchemes[3].detailsDefaultCell = Color.FromArgb(214, 231, 189);
            colorSchemes[3].detailsAlternateCell = Color.FromArgb(239, 247, 222);
            colorSchemes[3].detailsSelectedCell = Color.FromArgb(156, 189, 90);
            colorSchemes[3].partsBackground = Color.FromArgb(242, 249, 230);
            colorSchemes[3].partsDefaultCell = Color.FromArgb(214, 231, 189);
            colorSchemes[3].partsAlternateCell = Color.FromArgb(239, 247, 222);
            colorSchemes[3].partsSelectedCell = Color.FromArgb(156, 189, 90);

            colorSchemes[4].diagramBackground = Color.FromArgb(255, 239, 214);
            colorSchemes[4].detailsBackground = Color.FromArgb(255, 255, 255);
            colorSchemes[4].detailsDefaultCell = Color.FromArgb(255, 231, 214);
            colorSchemes[4].detailsAlternateCell = Color.FromArgb(255, 255, 255);
            colorSchemes[4].detailsSelectedCell = Color.FromArgb(247, 148, 66);
            colorSchemes[4].partsBackground = Color.FromArgb(255, 255, 255);
            colorSchemes[4].partsDefaultCell = Color.FromArgb(255, 231, 214);
            colorSchemes[4].partsAlternateCell = Color.FromArgb(255, 255, 255);
            colorSchemes[4].partsSelectedCell = Color.FromArgb(247, 148, 66);

            colorSchemes[5].diagramBackground = Color.FromArgb(213, 213, 223);
            colorSchemes[5].detailsBackground = Color.FromArgb(231, 231, 237);
            colorSchemes[5].detailsDefaultCell = Color.FromArgb(198, 198, 214);
            colorSchemes[5].detailsAlternateCell = Color.FromArgb(231, 231, 239);
            colorSchemes[5].detailsSelectedCell = Color.FromArgb(132, 99, 165);
            colorSchemes[5].partsBackground = Color.FromArgb(231, 231, 237);
            colorSchemes[5].partsDefaultCell = Color.FromArgb(198, 198, 214);
            colorSchemes[5].partsAlternateCell = Color.FromArgb(231, 231, 239);
            colorSchemes[5].partsSelectedCell = Color.FromArgb(132, 99, 165);

            colorSchemes[6].diagramBackground = Color.FromArgb(247, 213, 213);
            colorSchemes[6].detailsBackground = Color.FromArgb(247, 213, 213);
            colorSchemes[6].detailsDefaultCell = Color.FromArgb(231, 189, 189);
            colorSchemes[6].detailsAlternateCell = Color.FromArgb(247, 222, 222);
            colorSchemes[6].detailsSelectedCell = Color.FromArgb(198, 82, 74);
            colorSchemes[6].partsBackground = Color.FromArgb(247, 213, 213);
            colorSchemes[6].partsDefaultCell = Color.FromArgb(231, 189, 189);
            colorSchemes[6].partsAlternateCell = Color.FromArgb(247, 222, 222);
            colorSchemes[6].partsSelectedCell = Color.FromArgb(198, 82, 74);

            colorSchemes[7].diagramBackground = Color.FromArgb(210, 210, 210);
            colorSchemes[7].detailsBackground = Color.FromArgb(255, 255, 255);
            colorSchemes[7].detailsDefaultCell = Color.FromArgb(225, 225, 225);
            colorSchemes[7].detailsAlternateCell = Color.FromArgb(255, 255, 255);
            colorSchemes[7].detailsSelectedCell = Color.FromArgb(128, 128, 128);
            colorSchemes[7].partsBackground = Color.FromArgb(255, 255, 255);
            colorSchemes[7].partsDefaultCell = Color.FromArgb(225, 225, 225);
            colorSchemes[7].partsAlternateCell = Color.FromArgb(255, 255, 255);
            colorSchemes[7].partsSelectedCell = Color.FromArgb(128, 128, 128);

            colorSchemes[8].diagramBackground = Color.FromArgb(255, 255, 180);
            colorSchemes[8].detailsBackground = Color.FromArgb(255, 255, 200);
            colorSchemes[8].detailsDefaultCell = Color.FromArgb(255, 255, 90);
            colorSchemes[8].detailsAlternateCell = Color.FromArgb(255, 255, 148);
            colorSchemes[8].detailsSelectedCell = Color.FromArgb(255, 255, 0);
            colorSchemes[8].partsBackground = Color.FromArgb(255, 255, 200);
            colorSchemes[8].partsDefaultCell = Color.FromArgb(255, 255, 90);
            colorSchemes[8].partsAlternateCell = Color.FromArgb(255, 255, 148);
            colorSchemes[8].partsSelectedCell = Color.FromArgb(255, 255, 0);
        }

        public CustomizeColorDlg()
        {
            InitializeComponent();

            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Blue);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Brown);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Gray);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Green);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Orange);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Purple);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Red);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_White);
            m_colorSchemes.Items.Add(BelveVik.WirelessDesigner.PWDStringTable.CustColDlg_Yellow);
        }

        AppColorSet m_colors;

        public AppColorSet Colors
        {
            get
            {
                return m_colors;
            }
            set
            {
                m_colors = value;

                m_diagramBack.BackColor = m_colors.diagramBackground;
                m_detailsBack.BackColor = m_colors.detailsBackground;
                m_detailsCell.BackColor = m_colors.detailsDefaultCell;
                m_detailsAlternateCell.BackColor = m_colors.detailsAlternateCell;
                m_detailsSelectedCell.BackColor = m_colors.detailsSelectedCell;
                m_partsBack.BackColor = m_colors.partsBackground;
                m_partsCell.BackColor = m_colors.partsDefaultCell;
                m_partsAlternateCell.BackColor = m_colors.partsAlternateCell;
                m_partsSelectedCell.BackColor = m_colors.partsSelectedCell;
            }
        }

        private void OnDiagramBack(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.diagramBackground;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.diagramBackground = m_colorDlg.Color;
                m_diagramBack.BackColor = m_colorDlg.Color;
            }
        }

        private void OnDetailsBack(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.detailsBackground;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.detailsBackground = m_colorDlg.Color;
                m_detailsBack.BackColor = m_colorDlg.Color;
            }
        }

        private void OnDetailsCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.detailsDefaultCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.detailsDefaultCell = m_colorDlg.Color;
                m_detailsCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnDetailsAlternateCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.detailsAlternateCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.detailsAlternateCell = m_colorDlg.Color;
                m_detailsAlternateCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnDetailsSelectedCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.detailsSelectedCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.detailsSelectedCell = m_colorDlg.Color;
                m_detailsSelectedCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnPartsBack(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.partsBackground;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.partsBackground = m_colorDlg.Color;
                m_partsBack.BackColor = m_colorDlg.Color;
            }
        }

        private void OnPartsCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.partsDefaultCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.partsDefaultCell = m_colorDlg.Color;
                m_partsCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnPartsAlternateCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.partsAlternateCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.partsAlternateCell = m_colorDlg.Color;
                m_partsAlternateCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnPartsSelectedCell(object sender, EventArgs e)
        {
            m_colorDlg.Color = m_colors.partsSelectedCell;
            if (m_colorDlg.ShowDialog() == DialogResult.OK)
            {
                m_colors.partsSelectedCell = m_colorDlg.Color;
                m_partsSelectedCell.BackColor = m_colorDlg.Color;
            }
        }

        private void OnNewScheme(object sender, EventArgs e)
        {
            Colors = colorSchemes[m_colorSchemes.SelectedIndex];
        }

        private void OnHelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100201");
        }

        private void OnHelpButton(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Help.ShowHelp(this, WirelessDesignerApp.HELP_LOCATION, HelpNavigator.TopicId, "100201");
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizeColorDlg));
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.GroupBox groupBox1;
            System.Windows.Forms.GroupBox groupBox2;
            System.Windows.Forms.GroupBox groupBox3;
            System.Windows.Forms.Label label4;
            System.Windows.Forms.Label label5;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label7;
            System.Windows.Forms.Label label8;
            System.Windows.Forms.Label label9;
            System.Windows.Forms.Label label10;
            System.Windows.Forms.Label label11;
            this.m_diagramBack = new System.Windows.Forms.Button();
            this.m_toolboxBack = new System.Windows.Forms.Button();
            this.m_detailsSelectedCell = new System.Windows.Forms.Button();
            this.m_detailsAlternateCell = new System.Windows.Forms.Button();
            this.m_detailsBack = new System.Windows.Forms.Button();
            this.m_detailsCell = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.m_partsSelectedCell = new System.Windows.Forms.Button();
            this.m_partsAlternateCell = new System.Windows.Forms.Button();
            this.m_partsBack = new System.Windows.Forms.Button();
            this.m_partsCell = new System.Windows.Forms.Button();
            this.m_colorSchemes = new System.Windows.Forms.ComboBox();
            this.m_cancel = new System.Windows.Forms.Button();
            this.m_OK = new System.Windows.Forms.Button();
            this.m_colorDlg = new System.Windows.Forms.ColorDialog();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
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
            // groupBox1
            // 
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(this.m_diagramBack);
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            // 
            // m_diagramBack
            // 
            this.m_diagramBack.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.m_diagramBack, "m_diagramBack");
            this.m_diagramBack.Name = "m_diagramBack";
            this.m_diagramBack.UseVisualStyleBackColor = false;
            this.m_diagramBack.Click += new System.EventHandler(this.OnDiagramBack);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.m_toolboxBack);
            groupBox2.Controls.Add(label2);
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            // 
            // m_toolboxBack
            // 
            this.m_toolboxBack.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.m_toolboxBack, "m_toolboxBack");
            this.m_toolboxBack.Name = "m_toolboxBack";
            this.m_toolboxBack.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(this.m_detailsSelectedCell);
            groupBox3.Controls.Add(this.m_detailsAlternateCell);
            groupBox3.Controls.Add(this.m_detailsBack);
            groupBox3.Controls.Add(this.m_detailsCell);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(label5);
            groupBox3.Controls.Add(label6);
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            // 
            // m_detailsSelectedCell
            // 
            this.m_detailsSelectedCell.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.m_detailsSelectedCell, "m_detailsSelectedCell");
            this.m_detailsSelectedCell.Name = "m_detailsSelectedCell";
            this.m_detailsSelectedCell.UseVisualStyleBackColor = false;
            this.m_detailsSelectedCell.Click += new System.EventHandler(this.OnDetailsSelectedCell);
            // 
            // m_detailsAlternateCell
            // 
            this.m_detailsAlternateCell.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.m_detailsAlternateCell, "m_detailsAlternateCell");
            this.m_detailsAlternateCell.Name = "m_detailsAlternateCell";
            this.m_detailsAlternateCell.UseVisualStyleBackColor = false;
            this.m_detailsAlternateCell.Click += new System.EventHandler(this.OnDetailsAlternateCell);
            // 
            // m_detailsBack
            // 
            this.m_detailsBack.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_detailsBack, "m_detailsBack");
            this.m_detailsBack.Name = "m_detailsBack";
            this.m_detailsBack.UseVisualStyleBackColor = false;
            this.m_detailsBack.Click += new System.EventHandler(this.OnDetailsBack);
            // 
            // m_detailsCell
            // 
            this.m_detailsCell.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_detailsCell, "m_detailsCell");
            this.m_detailsCell.Name = "m_detailsCell";
            this.m_detailsCell.UseVisualStyleBackColor = false;
            this.m_detailsCell.Click += new System.EventHandler(this.OnDetailsCell);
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
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            // 
            // label11
            // 
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.m_partsSelectedCell);
            this.groupBox4.Controls.Add(label10);
            this.groupBox4.Controls.Add(this.m_partsAlternateCell);
            this.groupBox4.Controls.Add(label9);
            this.groupBox4.Controls.Add(label8);
            this.groupBox4.Controls.Add(this.m_partsBack);
            this.groupBox4.Controls.Add(this.m_partsCell);
            this.groupBox4.Controls.Add(label7);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // m_partsSelectedCell
            // 
            this.m_partsSelectedCell.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.m_partsSelectedCell, "m_partsSelectedCell");
            this.m_partsSelectedCell.Name = "m_partsSelectedCell";
            this.m_partsSelectedCell.UseVisualStyleBackColor = false;
            this.m_partsSelectedCell.Click += new System.EventHandler(this.OnPartsSelectedCell);
            // 
            // m_partsAlternateCell
            // 
            this.m_partsAlternateCell.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.m_partsAlternateCell, "m_partsAlternateCell");
            this.m_partsAlternateCell.Name = "m_partsAlternateCell";
            this.m_partsAlternateCell.UseVisualStyleBackColor = false;
            this.m_partsAlternateCell.Click += new System.EventHandler(this.OnPartsAlternateCell);
            // 
            // m_partsBack
            // 
            this.m_partsBack.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_partsBack, "m_partsBack");
            this.m_partsBack.Name = "m_partsBack";
            this.m_partsBack.UseVisualStyleBackColor = false;
            this.m_partsBack.Click += new System.EventHandler(this.OnPartsBack);
            // 
            // m_partsCell
            // 
            this.m_partsCell.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.m_partsCell, "m_partsCell");
            this.m_partsCell.Name = "m_partsCell";
            this.m_partsCell.UseVisualStyleBackColor = false;
            this.m_partsCell.Click += new System.EventHandler(this.OnPartsCell);
            // 
            // m_colorSchemes
            // 
            this.m_colorSchemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_colorSchemes.FormattingEnabled = true;
            resources.ApplyResources(this.m_colorSchemes, "m_colorSchemes");
            this.m_colorSchemes.Name = "m_colorSchemes";
            this.m_colorSchemes.SelectedIndexChanged += new System.EventHandler(this.OnNewScheme);
            // 
            // m_cancel
            // 
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_cancel, "m_cancel");
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.UseVisualStyleBackColor = true;
            // 
            // m_OK
            // 
            this.m_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.m_OK, "m_OK");
            this.m_OK.Name = "m_OK";
            this.m_OK.UseVisualStyleBackColor = true;
            // 
            // m_colorDlg
            // 
            this.m_colorDlg.AnyColor = true;
            this.m_colorDlg.FullOpen = true;
            // 
            // CustomizeColorDlg
            // 
            this.AcceptButton = this.m_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancel;
            this.Controls.Add(this.m_OK);
            this.Controls.Add(this.m_cancel);
            this.Controls.Add(this.m_colorSchemes);
            this.Controls.Add(label11);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeColorDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.OnHelpButton);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OnHelpRequested);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
