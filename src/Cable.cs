using System;
using System.Collections.Generic;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    #region Cable Class

    /// <summary>
    /// Represents a cable in which goes from a single device to an external antenna, or between Master,
    /// Repeater and Slave base station devices.
    /// Inherits some basic functionality from *Part.
    /// </summary>
    public class Cable : PassivePart, System.IComparable
    {
        /// <summary>
        /// Feet, matching the Length property and the per-100-feet loss figures.
        /// </summary>
        public static readonly PhysicalValue.Unit DEFAULT_CABLE_UNITS = PhysicalValue.FEET;

        public const int LOW_CONVERSION_LEN = 1;
        public const int HIGH_CONVERSION_LEN = 10;

        private List<LossByFrequency> m_cableLosses = null;

        // Misc. Properties
        string m_type = null;
        /// <summary>
        /// Gets or sets the cable's type (ex: L600, Heliex).
        /// </summary>
        public string Type
        {
            get { return m_type; }
            set 
            { 
                m_type = value;
                AddProperty(CABLE_TYPE_STRING, value);
            }
        }

        int m_length;
        /// <summary>
        /// Gets or sets the length of the cable, in feet.
        /// </summary>
        public int Length
        {
            get { return m_length; }
            set 
            { 
                AddProperty(LENGTH_STRING, value);
                m_length = value;
            }
        }

        string m_imageName = null;
        /// <summary>
        /// Gets or sets the name of the cable's .jpg, if it has one.
        /// </summary>
        public string ImageName
        {
            get { return m_imageName; }
            set
            {
                AddProperty(IMAGE_STRING, value);
                m_imageName = value;
            }
        }

        /// <summary>
        /// Initializes a cable with no ID.
        /// Cables generally should not be initialized until their connectors are known.
        /// </summary>
        public Cable() : base()
        {
        }

        /// <summary>
        /// Initializes a cable with the specified ID.
        /// Cables generally should not be initialized until their connectors are known.
        /// </summary>
        /// <param name="newID">The cable's designated ID.</param>
        public Cable(uint newID) : base(newID)
        {
            // A cable has no input; both of its ends are stored in Outputs.
            Input = null;
        }

        /// <summary>
        /// Determines if this cable object is considered greater than or less than the given object obj in terms
        /// of its length.
        /// </summary>
        /// <param name="obj"> The object to be compared against this object.</param>
        /// <returns>Returns 1 if this object is greater than the given object, -1 if it's less and 0 if they're the same.</returns>
        public int CompareTo(object obj)
        {
            Cable cableOfObj = obj as Cable;

            // Orders by Length ascending; equal lengths put the higher Connector2.Code first. obj
            // must be a Cable, and Connector2 must be set on both cables whenever the lengths
            // match.
            if (Length > cableOfObj.Length)
                return 1;
            else if (Length == cableOfObj.Length && this.Connector2.Code < cableOfObj.Connector2.Code)
                return 1;
            else if (Length == cableOfObj.Length && this.Connector2.Code > cableOfObj.Connector2.Code)
                return -1;
            else if (Length < cableOfObj.Length)
                return -1;
            else
                return 0;
        }

        public const string CABLE_TYPE_STRING = "Type";
        public const string OUTPUT_STRING = "Output";
        public const string LENGTH_STRING = "Length";
        public const string CONNECTOR1_STRING = "Connector1";
        public const string CONNECTOR2_STRING = "Connector2";
        public const string IMAGE_STRING = "ImageName";

        /// <summary>
        /// Gets the exportable details of the cable, into the List lines.
        /// </summary>
        /// <param name="lines">The List of String[] which the details will be added to.</param>
        /// <param name="description">The description of the cable and its ID.</param>
        /// <param name="range">The design frequency being used.</param>
        public void GetExportDetails(List<string[]> lines, string description, FrequencyRange range, PhysicalValue.UnitType units)
        {
            // Matching connector codes export as an extension cable row, differing codes as a
            // conversion cable row. The leading empty string keeps the column layout of the other
            // report rows.
            if (Connector1.Code == Connector2.Code)
            {
                String[] strArray = new string[] { "", PWDStringTable.SiteLayoutVw_ExtCable, PartNumber, Description, ImageName };

                lines.Add(strArray);
            }
            else
            {
                String[] strArray = new string[] { "", PWDStringTable.SiteLayoutVw_ConvCable, PartNumber, Description, ImageName };
                lines.Add(strArray);
            }
        }

        public override void GetExportDetails(List<string[]> lines, FrequencyRange range)
        {
            // Added before the base rows so the type appears first in the cable's section.
            lines.Add(new string[] { "", PWDStringTable.SiteDtlVw_Typ, Type});
            base.GetExportDetails(lines, range);
        }

        /// <summary>
        /// Sets the cable's input and outputs to look similar to other passive components.
        /// </summary>
        /// <param name="c1">The first connector of the cable.</param>
        /// <param name="c2">The second connector of the cable.</param>
        public void SetConnectors(Connector c1, Connector c2)
        {
            // Index 0 is read back as Connector1 and index 1 as Connector2, so the argument order
            // fixes which end is which.
            Connector[] conns = new Connector[2] {c1, c2};
            Outputs = conns;

            AddProperty(CONNECTOR1_STRING, c1);
            AddProperty(CONNECTOR2_STRING, c2);
        }

        /// <summary>
        /// Gets the two connectors for the cable.
        /// </summary>
        /// <param name="c1">The first connector of the cable.</param>
        /// <param name="c2">The second connector of the cable.</param>
        public void GetConnectors(out Connector c1, out Connector c2)
        {
            Connector[] outConns = Outputs;
            // Before SetConnectors runs both ends come back null rather than throwing.
            if (outConns == null)
            {
                c1 = null;
                c2 = null;
            }
            else
            {
                c1 = outConns[0];
                c2 = outConns[1];
            }
        }

        /// <summary>
        /// Gets the Connector attached to radio #1.
        /// </summary>
        public Connector Connector1
        {
            get
            {
                // Null until SetConnectors has run.
                if (Outputs != null)
                    return Outputs[0];
                else
                    return null;
            }
        }

        /// <summary>
        /// Gets the Connector attached to radio #2.
        /// </summary>
        public Connector Connector2
        {
            get
            {
                if (Outputs != null)
                    return Outputs[1];
                else
                    return null;
            }
        }

        #region Gain Methods

        /// <summary>
        /// Gets the cable's amount of gain in the frequency range's midrange (ie; the gain that influences
        /// the MASTER part in the oneToOne calculations and the BASE in the repMas calculations).
        /// </summary>
        /// <param name="frequency">The frequency range of the MASTER for the oneToOne and the BASE for the repMas.</param>
        /// <returns>The cable gain (ie; the cable loss negated).</returns>
        public override double GetGain(FrequencyRange frequency)
        {
            double avgFrequency = frequency.GetAverageFrequency();
            // No tolerance, so the nearest loss entry is used even if it is far from the band's
            // average.
            return -GetCableLoss(avgFrequency, false, 0.0);
        }

        #endregion

        #region Cable Loss Methods

        /// <summary>
        /// Adds the given list of losses by frequency into the list of the cable's losses.
        /// </summary>
        /// <param name="losses">The losses by frequency to add into the cable.</param>
        public void SetCableLoss(List<LossByFrequency> losses)
        {
            // Replaces any earlier list rather than appending. The caller's list is kept by
            // reference, so later changes to it alter loss results.
            m_cableLosses = losses;
        }

        /// <summary>
        /// Gets the cable loss in dB for the given frequency.
        /// </summary>
        /// <param name="frequency">The frequency (in MHz).</param>
        /// <returns>The cable's loss in dB.</returns>
        public double GetCableLoss(double frequency, bool tolerance, double toleranceLevel)
        {
            if (m_cableLosses != null)
            {
                LossByFrequency? loss = null;
                double smallestdiff = 0;

                foreach (LossByFrequency f in m_cableLosses)
                {
                    double diff = Math.Abs(f.frequency - frequency);
                    // With tolerance off every entry qualifies, so a non-empty list always yields
                    // a loss however far its frequencies are from the request.
                    if (!tolerance || diff <= toleranceLevel)
                    {
                        // Picks the entry nearest the requested frequency; on equal distances the
                        // earlier entry in the list is kept because the test is strict.
                        if (loss == null || diff < smallestdiff)
                        {
                            loss = f;
                            smallestdiff = diff;
                        }
                    }                
                }
                
                if (loss != null)
                {
                    // Per-100-feet loss scaled by Length, plus a fixed 0.5 dB added whatever the
                    // length, so a zero-length cable still reports 0.5. Example: 6.0 dB/100 ft
                    // over 50 ft gives 6.0 * 50 / 100 + 0.5 = 3.5 dB.
                    return loss.Value.lossPer100Feet * this.Length / 100.0 + 0.5;
                }
                else
                {
                    // Reached when the list is empty, or when tolerance is on and no entry lies
                    // within toleranceLevel MHz.
                    throw new FormatException("No loss information exists within the specified tolerance level.");
                }                
            }
            else
            {
                throw new InvalidOperationException("Attempted to calculate cable loss when no cable loss information was initialized!");
            }
        }

        #endregion

        #region Special Methods

        /// <summary>
        /// Determines if this object is a converting cable, based on its connectors.
        /// </summary>
        /// <returns>If the object is a converting cable returns true, returns false if it is not.</returns>
        public bool IsConvCable()
        {
            // Compares the Connector objects with == rather than their Code values as the export
            // does. The result is always the opposite of IsExtCable.
            if (Connector1 == Connector2)
                return false;
            else if (Connector1 != Connector2)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Determines if this object is an external cable, based on its connectors.
        /// </summary>
        /// <returns>If the object is an external cable returns true, returns false if it is not.</returns>
        public bool IsExtCable()
        {
            if (Connector1 == Connector2)
                return true;
            else if (Connector1 != Connector2)
                return false;
            else
                return false;
        }

        #endregion
    }
    #endregion
}
