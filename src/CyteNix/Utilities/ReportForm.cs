using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Resources;

namespace CyteNix.Utilities
{
    /// <summary>
    /// User interface for reporting a number of messages in a scrolling window.
    /// </summary>
    public class ReportForm : Form
    {
        #region DEFAULTS-----------------------

        /// <summary>Default distance between the elements and the form border.</summary>
        public const int DEFAULT_BORDER = 12;
        /// <summary>Default distance between a group caption and the first message.</summary>
        public const int DEFAULT_GROUP_OFFSET = 18;
        /// <summary>Default distance between each element.</summary>
        public const int DEFAULT_OFFSET = 6;

        #endregion                              //DEFAULTS

        #region MEMBERS------------------------

        /// <summary>Designer component container.</summary>
        private System.ComponentModel.IContainer components;
        /// <summary>The heading label of the report.</summary>
        private System.Windows.Forms.Label m_header;

        /// <summary>The list of report groups to show.</summary>
        private List<ReportGroup> m_reports = new List<ReportGroup>();
        /// <summary>The minimum space around elements in this form.</summary>
        private int m_border = DEFAULT_BORDER;        
        /// <summary>The spacing between groups and any additional messages to display.</summary>
        private int m_groupOffset = DEFAULT_GROUP_OFFSET;
        /// <summary>The spacing between sibling elements.</summary>
        private int m_offset = DEFAULT_OFFSET;

        /// <summary>
        /// Container for the group heading and the messages to show.
        /// </summary>
        public class ReportGroup
        {
            /// <summary>The heading the messages fall under.</summary>
            private string m_caption;
            /// <summary>The messages to display.</summary>
            private string[] m_messages;

            /// <summary>
            /// Creates an empty report group.
            /// </summary>
            public ReportGroup()
            {
            }

            /// <summary>
            /// Creates a report group with the given heading and messages to display.
            /// </summary>
            /// <param name="newCaption">The report heading.</param>
            /// <param name="newMessages">The messages to display.</param>
            public ReportGroup(string newCaption, string[] newMessages)
            {
                m_caption = newCaption;
                // The array reference is stored as given, so later changes to it show up on the
                // next UpdateReports.
                m_messages = newMessages;
            }

            public string Caption { get { return m_caption; } set { m_caption = value; } }
            public string[] Messages { get { return m_messages; } set { m_messages = value; } }
        }

        #endregion                  //MEMBERS

        #region CUSTOMIZATION---------------------

        /// <summary>
        /// Creates a default instance of the report form.
        /// </summary>
        public ReportForm()
        {
            InitializeComponent();
        }

        /// <summary>Title of the report window.</summary>
        public string Title { get { return Text; } set { Text = value; } }
        /// <summary>The heading of this report.</summary>
        public string Heading { get { return m_header.Text; } set { m_header.Text = value; } }
        /// <summary>The default vertical and horizontal distance between form elements.</summary>
        public int Offset { get { return m_offset; } set { m_offset = value; } }
        /// <summary>The minimum distance between the form border and any external elements.</summary>
        public int Border { get { return m_border; } set { m_border = value; } }
        /// <summary>The vertical distance between group elements and their contained messages.</summary>
        public int GroupOffset { get { return m_groupOffset; } set { m_groupOffset = value; } }

        /// <summary>
        /// Clears all reports from the form.
        /// </summary>
        public void ClearReports()
        {
            // The visible controls only change after UpdateReports is called.
            m_reports.Clear();
        }

        /// <summary>
        /// Adds the given report with the set caption to the window to display.
        /// </summary>
        /// <param name="caption">The heading to set for this group.</param>
        /// <param name="messages">The messages to attach to the report.</param>
        public void AddReport(string caption, string[] messages)
        {
            AddReport(new ReportGroup(caption, messages));
        }

        /// <summary>
        /// Adds the given report to the window to display.
        /// </summary>
        /// <param name="group">The group contents to display.</param>
        public void AddReport(ReportGroup group)
        {
            // Groups are drawn in the order they were added.
            m_reports.Add(group);
        }

        /// <summary>
        /// Gets the number of report groups currently listed.
        /// </summary>
        public int NumReports()
        {
            return m_reports.Count;
        }

        /// <summary>
        /// Updates the user interface for this form and determines its size and elements based on
        /// the current list of report groups and the set customizations.
        /// </summary>
        public void UpdateReports()
        {
            //calculates any size required by the form's border
            Size border = new Size();
            // The frame size (title bar and borders) is measured before any controls change, so
            // the outer size can later be set as content size plus frame.
            border.Width = Width - DisplayRectangle.Width;
            border.Height = Height - DisplayRectangle.Height;

            //clears the current user interface
            Controls.Clear();
            
            //sets up the heading
            m_header.Left = m_border;
            m_header.Top = m_border;
            // PreferredHeight fits the heading text in its current font.
            m_header.Height = m_header.PreferredHeight;
            // The heading has to be re-added because Controls.Clear removed it.
            Controls.Add(m_header);

            // vPos tracks the next free y position in client coordinates.
            int vPos = m_header.Bottom + m_offset;
            
            //creates UI elements for each group
            //must be both created before the form is resized so that the 
            // border is visible and after the header so that the groups
            // fall underneath it
            foreach(ReportGroup g in m_reports)
            {
                // Each group returns its bottom edge, and m_offset separates it from the next
                // group.
                vPos = CreateGroup(g, vPos);
                vPos += m_offset;
            }

            //determines and adjusts the form width to accomodate the contents
            //the height will naturally expand with the contents because it is set 
            // to autoscroll
            int dWidth = DisplayRectangle.Width;
            // This is the inner width left after a border on each side.
            dWidth -= m_border * 2;
            if (dWidth < m_header.PreferredWidth)
            {
                m_header.Width = m_header.PreferredWidth;
                // The form is widened so the heading fits on one line. For example, preferred
                // width 300 with border 12 and frame 16 gives 300 + 24 + 16 = 340.
                Width = m_header.Width + m_border * 2 + border.Width;
            }
            else
            {
                // The heading is stretched to fill the inner width so it lines up with the groups.
                m_header.Width = dWidth;
            }

            //if the vertical scroll bar is visible, more space is needed
            // to display the elements without horizontal scrolling
            if (VerticalScroll.Visible)
            {
                // The scroll bar takes client width, so the form grows by its width to avoid
                // horizontal scrolling.
                Width += SystemInformation.VerticalScrollBarWidth;
            }

            //determines and sets the min height the form should get before
            // vertical scrolling needs to be enabled
            vPos += m_border - m_offset;
            // The loop left a trailing m_offset after the last group. That gap is replaced by the
            // bottom border, so a last bottom of 200 gives 206 and then 212 with offset 6 and
            // border 12.
            if (DisplayRectangle.Height > vPos)
            {
                // When the content fits, the form shrinks to it. Otherwise the height is kept and
                // the scroll minimum lets the user scroll to the bottom.
                Height = vPos + border.Height;
            }
            else
            {
                AutoScrollMinSize = new Size(AutoScrollMinSize.Width, vPos);
            }
        }

        /// <summary>
        /// Creates a UI element to display the given group's contents.
        /// </summary>
        /// <param name="report">The report group to display.</param>
        /// <param name="pos">The starting vertical position of the group element.</param>
        /// <returns>Returns the ending vertical position of the element.</returns>
        private int CreateGroup(ReportGroup report, int pos)
        {
            // This frame width is used below to size the form from the group's width.
            int dWidth = Width - DisplayRectangle.Width;
            
            //sets up the group
            GroupBox b = new GroupBox();
            // A null caption is shown as an empty caption.
            b.Text = report.Caption != null ? report.Caption : "";
            b.Top = pos;
            b.Left = m_border;
            // The width starts at 0 and grows to the widest message plus m_offset on each side.
            b.Width = 0;

            //starting vertical position of the messages
            int yPos = m_groupOffset;

            //creates each attached message
            //adds a label and sets the position of the next label to follow the last
            // calculates and stores the maximum width of the UI element
            if(report.Messages != null)
            foreach(string message in report.Messages)
            {
                Label m = new Label();
                m.AutoSize = true;
                m.ForeColor = Color.DarkRed;
                m.Text = message;
                m.Left = m_offset;
                m.Top = yPos;
                b.Width = Math.Max(b.Width, m.PreferredWidth + m_offset * 2);
                b.Controls.Add(m);
                yPos = m.Bottom;
                yPos += m_offset;
            }
            // The group height ends one m_offset below the last message. With no messages it is
            // just m_groupOffset.
            b.Height = yPos;

            //resizes the form to accomodate the group's contents
            Width = Math.Max(Width, b.Width + m_border * 2 + dWidth);

            Controls.Add(b);
            // The group's bottom in form coordinates is where the next group starts.
            return b.Bottom;
        }

        /// <summary>
        /// Occurs when the user uses keyboard input in the report window.
        /// Pressing enter or escape will close the window.
        /// </summary>
        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter and Escape are handled. Other keys pass through untouched.
            switch (e.KeyCode)
            {
                case Keys.Enter:
                    e.Handled = true;
                    // Setting DialogResult closes a form shown with ShowDialog. Close() also
                    // covers a form shown without it.
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                case Keys.Escape:
                    e.Handled = true;
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
            }
        }

        #endregion          //CUSTOMIZATION

        #region INTERFACE-------------------------

        //cleanup for this class
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose, not from the finalizer path.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //sets the layout of this class programmatically
        private void InitializeComponent()
        {
            //resource manager allows translation of this form's text
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReportForm));

            //initialization
            this.m_header = new System.Windows.Forms.Label();
            this.SuspendLayout();

            //heading label from main window area
            resources.ApplyResources(this.m_header, "m_header");
            this.m_header.ForeColor = System.Drawing.Color.Red;
            this.m_header.Name = "m_header";

            //this form
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_header);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);

            //ending
            this.ResumeLayout(false);
        }

        #endregion                  //INTERFACE
    }
}
