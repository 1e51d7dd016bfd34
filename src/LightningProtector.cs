#region Using Directives

using System;
using System.Collections.Generic;

#endregion

namespace BelveVik.WirelessDesigner {
    /// <summary>
    /// A table based lightning part.
    /// </summary>
    public class LightningProtector : PassivePart {
        /// <summary>
        /// The property name for the high frequency a lightning protector supports
        /// </summary>
        public const String HIGH_FREQUENCY_STRING = "HighFrequency";

        /// <summary>
        /// The property name for the low frequency a lightning protector supports
        /// </summary>
        public const String LOW_FREQUENCY_STRING = "LowFrequency";

        /// <summary>
        /// The property name for the path to the image a lightning protector uses for drawings
        /// </summary>
        public const String IMAGE_STRING = "ImageName";

        
        private Common.FrequencyRange m_frequency;
        private double m_loss;
        private String m_imageName;

       
        /// <summary>
        /// Initializes a new instance of the LightningProtector class.
        /// </summary>
        /// <param name="newID">The ID for the new Lightning Protector.</param>
        public LightningProtector(uint newID)
            : base(newID) {
        }

        /// <summary>
        /// Gets the description for the protector and its placement in the system.
        /// </summary>
        /// <param name="lines">The List of string arrays in which to put the data.</param>
        /// <param name="range">The frequency range of the system in which it is used.</param>
        public override void GetExportDetails(List<string[]> lines, Common.FrequencyRange range) {
            // Row layout is blank first column, protector label, part number, description, image
            // name. The range argument does not change the row.
            lines.Add(new string[] { "", PWDStringTable.SiteLayoutVw_LP, PartNumber, Description, ImageName });
        }

        /// <summary>
        /// Gets the description for the protector and its placement in the system.
        /// </summary>
        /// <param name="lines">The List of string arrays in which to put the data.</param>
        /// <param name="categoryHeader">The previous defined category </param>
        /// <param name="range">The frequency range of the system in which it is used.</param>
        public override void GetExportDetails(List<string[]> lines, string categoryHeader, Common.FrequencyRange range) {
            // Produces the same row as the other overload; categoryHeader and range are not used.
            lines.Add(new string[] { "", PWDStringTable.SiteLayoutVw_LP, PartNumber, Description, ImageName });
        }

        /// <summary>
        /// Gets or sets the required frequency for the protector.
        /// </summary>
        public Common.FrequencyRange RequiredFrequency {
            get {
                return m_frequency;
            }

            // The value is kept in the field and also copied into the part's property table under
            // the HighFrequency and LowFrequency names. The two copies must stay in step, so
            // assign through this setter.
            set {
                m_frequency = value;

                AddProperty(HIGH_FREQUENCY_STRING, value.High);
                AddProperty(LOW_FREQUENCY_STRING, value.Low);
            }
        }

        /// <summary>
        /// Sets the loss supported by the protector.
        /// </summary>
        /// <param name="loss">The loss the protector adds.</param>
        public void SetLoss(double loss) {
            // Loss is stored as a positive amount. It is not recorded with AddProperty, unlike
            // frequency and image name.
            m_loss = loss;
        }

        /// <summary>
        /// Gets the lost by the protector.
        /// </summary>
        /// <param name="frequency">The frequency range for which to get the loss value.</param>
        /// <returns>The loss caused by the protector.</returns>
        public override double GetGain(Common.FrequencyRange frequency) {
            // Loss is reported as negative gain: a loss of 0.5 returns -0.5. The same value is
            // returned for every frequency range passed in.
            return -m_loss;
        }

        /// <summary>
        /// Gets or sets the name of the image to use for drawing the protectors.
        /// </summary>
        public string ImageName {
            get {
                return m_imageName;
            }

            // Like RequiredFrequency, this updates both the field and the ImageName property
            // entry.
            set {
                m_imageName = value;

                AddProperty(IMAGE_STRING, value);
            }
        }
    } // end class LightningProtector
} // end namespace BelveVik.WirelessDesigner
