using System;
using System.Collections.Generic;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// Represents a splitter
    /// </summary>
    public class Splitter : PassivePart
    {
        #region Constants

        /// <summary>
        /// A High Frequency String
        /// </summary>
        public const string HIGH_FREQUENCY_STRING = "HighFrequency";

        /// <summary>
        /// A Low Frequency String
        /// </summary>
        public const string LOW_FREQUENCY_STRING = "LowFrequency";

        /// <summary>
        /// An Image Name String
        /// </summary>
        public const string IMAGE_STRING = "ImageName";

        #endregion

        #region Fields

        /// <summary>
        /// The frequency range of the splitter
        /// </summary>
        private FrequencyRange m_frequency;

        /// <summary>
        /// The loss due to the splitter
        /// </summary>
        private double m_loss;

        /// <summary>
        /// The image name
        /// </summary>
        private string m_imageName;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newID">The new id</param>
        /// <param name="freqRange">The frequency range of the splitter</param>
        public Splitter(uint newID, FrequencyRange freqRange) : base(newID)
        {
            // Set on the field, not through RequiredFrequency, so no HighFrequency or LowFrequency
            // entries are added to the property set here.
            m_frequency = freqRange;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="newID">The new id</param>
        public Splitter(uint newID) : base(newID)
        {
        }

        #endregion

#region Public Members

        /// <summary>
        /// Gets the selected splitter
        /// </summary>
        /// <param name="selector">The splitter selector</param>
        /// <param name="fr">The required frequency range</param>
        /// <param name="splitterComponent">The splitter component</param>
        /// <param name="newPart">The new part</param>
        public bool DoSelect(SplitterSelector selector, FrequencyRange fr, 
            PassiveComponent splitterComponent, out Part newPart)
        {
            // Returns true with the chosen part only when the dialog ends with OK. If
            // splitterComponent already held a part, the dialog has already applied the
            // replacement to it by then.
            SplitterSelectorDlg dlg = new SplitterSelectorDlg(
                selector, fr, splitterComponent);
            // Preselects this part by part number. When the dialog loads, a part already held by
            // splitterComponent replaces this choice.
            dlg.SelectedSplitter = this;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                newPart = dlg.SelectedSplitter;
                return true;
            }

            // The out value must be assigned on every path; null goes with false when the user
            // cancels.
            newPart = null;
            return false;
        }

        /// <summary>
        /// Gets Or Sets the required frequency of the splitter
        /// </summary>
        public FrequencyRange RequiredFrequency
        {
            get
            {
                return m_frequency;
            }
            set
            {
                // The field and the persisted HighFrequency and LowFrequency entries are kept in
                // step only through this setter. Writing m_frequency directly, as the constructor
                // and Clone do, leaves those entries out.
                m_frequency = value;

                // Add these values to the property set for generic persistence

                // High frequency
                AddProperty(HIGH_FREQUENCY_STRING, value.High);

                // Low frequency
                AddProperty(LOW_FREQUENCY_STRING, value.Low);
            }
        }

        /// <summary>
        /// Sets the loss
        /// </summary>
        /// <param name="loss">The loss</param>
        public void SetLoss(double loss)
        {
            m_loss = loss;
        }

        /// <summary>
        /// Gets the gain
        /// </summary>
        /// <param name="frequency">The frequency</param>
        public override double GetGain(FrequencyRange frequency)
        {
            // The loss is reported as a negative gain, the same across the whole band, because the
            // frequency is not used. For example, a loss of 3.5 gives -3.5.
            return -m_loss;
        }

        /// <summary>
        /// Gets or sets the image name
        /// </summary>
        public string ImageName
        {
            get
            {
                return m_imageName;
            }
            set
            {   
                // The setter also stores ImageName in the property set, so it must be the only way
                // the field is written.
                m_imageName = value;

                // Store this value in the property set for generic persistence
                AddProperty(IMAGE_STRING, value);
            }
        }

        /// <summary>
        /// Clone the Splitter
        /// </summary>
        /// <returns>cloned Splitter</returns>
        public Splitter Clone()
        {
            // The clone always gets ID 0. ImageName goes through its setter, so it is stored in
            // the clone's property set again. m_frequency is set on the field, so the frequency
            // entries are not.
            Splitter split = new Splitter(0)
            {
                AuxiliaryOutputs = this.AuxiliaryOutputs,
                ConnectionPoints = this.ConnectionPoints,
                Description = this.Description,
                ImageName = this.ImageName,
                Input = this.Input,
                Outputs = this.Outputs,
                PartNumber = this.PartNumber,
                Picture = this.Picture,
                Utility = this.Utility,
                m_frequency = this.m_frequency,
                m_loss = this.m_loss
            };
            return split;
        }

        /// <summary>
        /// Build a list of strings for exporting
        /// </summary>
        /// <param name="lines">The list of export strings</param>
        public void GetExportDetails(List<string[]> lines)
        {
            // Writes one row with an empty tag and five columns: tag, type, part number,
            // description and image name. All three overloads write the same row, so keep them in
            // step.
            lines.Add(new string[] { "",     // Tag
                                     PWDStringTable.SiteLayoutVw_Splitter,  // Type
                                     PartNumber,   // Model/Part Number
                                     Description,     // Description
                                     ImageName });    // Image Name
        }

        /// <summary>
        /// Gets the export details
        /// </summary>
        /// <param name="lines">The list of export strings</param>
        /// <param name="range">The range</param>
        public override void GetExportDetails(List<string[]> lines, FrequencyRange range)
        {
            // The range is not used, because a splitter's row does not depend on frequency.
            lines.Add(new string[] { "",     // Tag
                                     PWDStringTable.SiteLayoutVw_Splitter,  // Type
                                     PartNumber,   // Model/Part Number
                                     Description,     // Description
                                     ImageName });    // Image Name
        }

        /// <summary>
        /// Gets the export details
        /// </summary>
        /// <param name="lines">The list of export strings</param>
        /// <param name="categoryHeader">The category header</param>
        /// <param name="range">The range</param>
        public override void GetExportDetails(List<string[]> lines, string categoryHeader,  FrequencyRange range)
        {
            // Neither the category header nor the range changes the row.
            lines.Add(new string[] { "",     // Tag
                                     PWDStringTable.SiteLayoutVw_Splitter,  // Type
                                     PartNumber,   // Model/Part Number
                                     Description,     // Description
                                     ImageName });    // Image Name
        }
#endregion


    }
}
