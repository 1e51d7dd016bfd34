/*
 * Shows the wizard's answers as read-only "Question: Answer" lines. GetChoices does the formatting
 * and is static, so the same lines can be built without the page.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Last wizard page: the choices made, as the network document keeps them.
    /// </summary>
    public class ucSummary : UserControl
    {
        private Label m_caption;
        private TextBox m_choices;
        private Label m_finish;

        /// <summary>
        /// The page shows nothing until RefreshControls hands it the choices.
        /// </summary>
        public ucSummary(WizardParams Params)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the given choices.
        /// </summary>
        public void RefreshControls(WizardParams Params)
        {
            // Setting Lines replaces the whole text, so a second call shows only the new choices.
            m_choices.Lines = GetChoices(Params);
        }

        /// <summary>
        /// The choices as "Question: Answer" strings, as NetworkDocument saves and exports them;
        /// choices left empty are left out.
        /// </summary>
        public static string[] GetChoices(WizardParams Params)
        {
            // Questions and answers alternate, with the question at the even index; RadioType has
            // its underscores turned into hyphens, so "RLX_IHW_66" shows as "Radio Type:
            // RLX-IHW-66".
            string[] pairs = {
                "Network Name", Params.NetworkName,
                "Environment", Params.IsOutdoors ? "Outdoors" : "Indoors",
                "Technology", ucTechnology.TextOf(Params.Technology),
                "Connection", Params.Connection,
                "Radio Type", Params.RadioType.Replace('_', '-'),
                "Country", Params.Country,
                "Radio Part Number", Params.RadioPartNumber };
            List<string> choices = new List<string>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                // Environment is never empty; with an empty name and connection, for example, five
                // lines remain.
                if (pairs[i + 1] != "")
                {
                    choices.Add(pairs[i] + ": " + pairs[i + 1]);
                }
            }
            return choices.ToArray();
        }

        private void InitializeComponent()
        {
            this.m_caption = new System.Windows.Forms.Label();
            this.m_choices = new System.Windows.Forms.TextBox();
            this.m_finish = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_caption
            // 
            this.m_caption.AutoSize = true;
            this.m_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_caption.Location = new System.Drawing.Point(9, 3);
            this.m_caption.Name = "m_caption";
            this.m_caption.TabIndex = 1;
            this.m_caption.Text = "Your choices:";
            // 
            // m_choices
            // 
            this.m_choices.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_choices.Location = new System.Drawing.Point(12, 22);
            this.m_choices.Multiline = true;
            this.m_choices.Name = "m_choices";
            this.m_choices.ReadOnly = true;
            this.m_choices.Size = new System.Drawing.Size(400, 240);
            this.m_choices.TabIndex = 0;
            this.m_choices.WordWrap = false;
            // 
            // m_finish
            // 
            this.m_finish.Location = new System.Drawing.Point(9, 270);
            this.m_finish.Name = "m_finish";
            this.m_finish.Size = new System.Drawing.Size(403, 40);
            this.m_finish.TabIndex = 2;
            this.m_finish.Text = PWDStringTable.Wiz_FinishHelp;
            // 
            // ucSummary
            // 
            this.Controls.Add(this.m_choices);
            this.Controls.Add(this.m_caption);
            this.Controls.Add(this.m_finish);
            this.Name = "ucSummary";
            this.Size = new System.Drawing.Size(415, 314);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
