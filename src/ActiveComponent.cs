#define DEBUG
using System.Xml;
using System.Collections.Generic;
using System.Globalization;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    /// <summary>
    /// A placed radio. It refers to a shared ActivePart and stores only per-instance choices: the
    /// band index, the transmit power index and the data rate index.
    /// </summary>
    public class ActiveComponent : Component
    {
        #region Private Members
        private int m_bandSetting = 0;
        private int m_powerLevel = 0;
        private int m_dataRateIndex = 0;
        private ActivePart m_part = null;
        private bool m_powerLevelChanged = false;
        #endregion

        #region Public Methods
        /// <summary>
        /// Method used to create a new, independent copy of this ActiveComponent
        /// with a reference to the same Part object.
        /// </summary>
        /// <returns>New, independent copy of this ActiveComponent</returns>
        public override object Clone()
        {
            ActiveComponent new_comp = new ActiveComponent();
            // The part reference is shared, not copied. Connections are not carried over here;
            // Duplicate adds those.
            new_comp.m_part = m_part;
            new_comp.AdjustOutputs(this);
            new_comp.Type = this.Type;
            new_comp.m_bandSetting = this.m_bandSetting;
            new_comp.m_powerLevel = this.m_powerLevel;
            new_comp.m_dataRateIndex = this.m_dataRateIndex;
            return new_comp;
        }

        /// <summary>
        /// Method used to create a duplicate of the active component
        /// and all connections branching off of it.
        /// </summary>
        /// <returns>Duplicate, independent copy with all connections attached.</returns>
        public ActiveComponent Duplicate()
        {
            ActiveComponent comp = (ActiveComponent)Clone();
            
            for (int i = 0; i < this.NumOutputs; i++)
            {
                Connection oldConn = this.GetOutputConnection(i);
                if (oldConn != null)
                {
                    Connection newConn = (Connection)oldConn.Clone();
                    // Updating is switched off while the copy is wired up and is restored to its
                    // earlier value only after both joins.
                    bool eventSetting = newConn.Updating;
                    newConn.Updating = false;
                    //duplicate any non-null components connected to the output
                    if (oldConn.Output != null)
                    {
                        // Recursive: every component reachable through this output is duplicated
                        // as well, so the whole downstream branch is copied.
                        oldConn.Output.Duplicate().JoinInput(newConn);
                    }
                    //join the output to the clone's output
                    comp.JoinOutput(oldConn.InputNumber, newConn);
                    newConn.Updating = eventSetting;
                }
            }
            return comp;
        }

        /// <summary>
        /// Method used to return a string representation
        /// of this ActiveComponent.
        /// </summary>
        /// <returns>String containing part's part number.</returns>
        public override string ToString()
        {
            // Requires a loaded part; after the default constructor m_part is null.
            return m_part.PartNumber;
        }

		/// <summary>
		/// Method for getting the details of the
		/// the active part contained within this component.
		/// </summary>
		/// <returns>Part details.</returns>
        public override Part GetDetails()
        {
            return this.Details;
        }
        #endregion

        #region Public Properties

		/// <summary>
		/// Gets or sets the part element containing
		/// the details of this component.
		/// </summary>
		/// <value>The part details.</value>
        public ActivePart Details
        {
            get { return m_part; }
            set { m_part = value; }
        }
		
		/// <summary>
		/// Useful method for setting the band setting.
		/// </summary>
		/// <param name="band">Band value.</param>
		public void SetCurrentBandSetting(int band)
		{
			this.CurrentBandSetting = band;
		}

		/// <summary>
		/// Gets or sets the current band setting.
		/// </summary>
		/// <value>The current band setting.</value>
        public int CurrentBandSetting
        {
            get { return m_bandSetting; }
            set 
            { 
                m_bandSetting = value; 
                // m_bandSetting is assigned first so that GetBand reads the new band. The band
                // index itself is not range-checked, and an index outside the part's bands throws
                // in GetBand.
                m_powerLevel = System.Math.Min(m_powerLevel, this.GetBand().powerLevels.Length - 1);
                m_dataRateIndex = System.Math.Min(m_dataRateIndex, this.GetBand().dataRates.Length);
            }
        }


        /// <summary>
        /// Useful method for returning the current selected Band.
        /// </summary>
        /// <returns>Current band.</returns>
        public Band GetBand()
        {
            return m_part.GetBand(m_bandSetting);
        }
        /// <summary>
        /// Useful method for a frequency range based
        /// to the the current band settings.
        /// </summary>
        /// <returns>Frequency range object.</returns>
        public FrequencyRange GetFrequencyRange()
        {
            return m_part.GetBand(m_bandSetting).frequencyRange;
        }

        /// <summary>
        /// Useful method for returning the signal output in dBm
        /// based on the current band setting and power level.
        /// </summary>
        /// <returns>Signal strength in dBm.</returns>
        public double GetSignalOutput()
        {
            return m_part.GetGain(m_bandSetting, m_powerLevel);
        }
		/// <summary>
		/// Gets the EIRP for PTP in dBm for the current band setting.
		/// </summary>
		/// <returns>The PTP EIRP in dBm.</returns>
		public double GetPTP_EIRP()
		{
			return m_part.GetBand(m_bandSetting).ptpEIRP;
		}
		/// <summary>
		/// Gets the EIRP for PTMP in dBm for the current band setting.
		/// </summary>
		/// <returns>The PTMP EIRP in dBm.</returns>
		public double GetPTMP_EIRP()
		{
			return m_part.GetBand(m_bandSetting).ptmpEIRP;
		}
		/// <summary>
		/// Useful methof for returning the signal levels
		/// necessary for receiving the correct signal for optimal
		/// wireless communication. Based on the current
		/// band settings.
		/// </summary>
		/// <returns>Current signal levels.</returns>
        public SignalLevels GetSignalLevels()
        {
            return m_part.GetBand(m_bandSetting).signalLevels;
        }
		
		/// <summary>
		/// Gets the number of possible transmission levels based
		/// on the current band setting.
		/// </summary>
		/// <value>The number of tx levels.</value>
        public int NumTransmissionLevels
        {
            get { return this.GetBand().powerLevels.Length; }
        }

		/// <summary>
		/// Useful setter for setting the transmission level.
		/// </summary>
		/// <param name="level">Level from 0 to the value
		/// that NumTransmissionLevels returns.</param>
        public void SetCurrentTransmissionLevel(int level)
        {
            this.CurrentTransmissionLevel = level;
        }

		/// <summary>
		/// Gets or sets the current transmission level.
		/// </summary>
		/// <value>The current transmission level.</value>
        public int CurrentTransmissionLevel
        {
            get { return m_powerLevel; }
            set
            {
                // Out-of-range values are ignored without an error, and the previous level stays.
                if (value >= 0 && value < this.NumTransmissionLevels)
                {
                    m_powerLevel = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the current data rate index.
        /// </summary>
        /// <value>The current data rate index.</value>
        public int CurrentDataRateIndex
        {
            get { return m_dataRateIndex; }
            // No range check is made against the current band's dataRates.
            set { m_dataRateIndex = value; }
        }

        /// <summary>
        /// Gets or sets whether the transmit level has changed.
        /// </summary>
        /// <value>Whether the transmit level has changed.</value>
        public bool PowerLevelChanged
        {
            get { return m_powerLevelChanged; }
            set { m_powerLevelChanged = value; }
        }

        /// <summary>
        /// Method for getting the transmit level
        /// at the given index. This function just obtains
        /// the current band's power levels and gets the desired index.
        /// </summary>
        /// <param name="level">Transmit level.</param>
        /// <returns>The power level in dBm.</returns>
        public double GetTranmitSignalChange(int level)
        {
            // The level must be a valid index into the current band's powerLevels; otherwise
            // IndexOutOfRangeException is thrown.
            return GetBand().powerLevels[level];
        }
		/// <summary>
		/// Useful method for increasing the transmit level, up to the
		/// highest level available in the current band. It also returns
		/// the dBm value at this level.
		/// </summary>
		/// <returns>Signal strength in dBm.</returns>
        public double IncreaseTXLevel()
        {
            // Stops at the last level: with 4 levels, index 3 stays at 3. Starting from -1 (the
            // value after LoadPart), this moves to 0.
            if (m_powerLevel + 1 < NumTransmissionLevels)
                m_powerLevel++;
            //return the new signal level in dBm.
            return this.GetSignalOutput();
        }

        /// <summary>
        /// Useful method for decreasing the transmit level, down to the
        /// lowest level. It also returns the dBm value at this level.
        /// </summary>
        /// <returns>Signal strength in dBm.</returns>
        public double DecreaseTXLevel()
        {
            // Never goes below 0. An index of -1 is left unchanged.
            if (m_powerLevel > 0)
                m_powerLevel--;
            //return the new signal level in dBm.
            return this.GetSignalOutput();
        }
        #endregion

        /// <summary>
        /// Method used to import details from a NetworkDocument's XML from the given node from
        /// a previous serialization.
        /// </summary>
        /// <param name="node">XmlNode containing a Component head.</param>
        /// <param name="doc">NetworkDocument containing a complete list of parts.</param>
		/// <param name="docCulture">Culture settings for the document.</param>
        /// <returns>A list of descriptions of missing parts, or null if none are missing.</returns>
        public override string[] Serialize(XmlNode node, NetworkDocument doc, CultureInfo docCulture)
        {
            List<string> missingParts = new List<string>();
            XmlAttributeCollection attributes = node.Attributes;
            // LoadPart must run before the attributes below are read, because it resets band,
            // power and data rate. If the id is not found, or does not belong to an ActivePart,
            // the 'as' cast gives null and LoadPart throws.
            LoadPart(doc.CompletePartList.FindPart(uint.Parse(attributes.GetNamedItem("id").Value, docCulture.NumberFormat)) as ActivePart);
            
            // The part is still loaded, but a Utility of zero or less is reported as "TypeName:
            // PartNumber".
            if (this.m_part.Utility <= 0)
            {
                missingParts.Add(string.Format("{0}: {1}", this.m_part.GetType().Name, this.m_part.PartNumber));
            }

            try
            {
                // A missing attribute makes GetNamedItem return null. The resulting
                // NullReferenceException, like a malformed number, falls back to band 0.
                m_bandSetting = int.Parse(attributes.GetNamedItem("band_setting").Value, docCulture.NumberFormat);
            }
            catch (System.NullReferenceException)
            {
                m_bandSetting = 0;
            }
            catch (System.FormatException)
            {
                m_bandSetting = 0;
            }
            // Required: a missing transmit_level throws NullReferenceException, and a malformed
            // one throws FormatException. Neither is caught here.
            m_powerLevel = int.Parse(attributes.GetNamedItem("transmit_level").Value, docCulture.NumberFormat);
            try
            {
                // Any failure, including a missing attribute, falls back to index 0.
                m_dataRateIndex = int.Parse(attributes.GetNamedItem("data_rate_index").Value, docCulture.NumberFormat);
            }
            catch
            {
                m_dataRateIndex = 0;
            }
            XmlNodeList portNodes = node.SelectNodes("child::Port");
            //iterate through the port nodes and import the
            //details of the connection.
            foreach (XmlNode portNode in portNodes)
            {
                int pNum = int.Parse(portNode.Attributes.GetNamedItem("number").Value, docCulture.NumberFormat);
                Connection conn = new Connection(doc);
                // Updates stay suspended across deserialization and joining, and
                // ResumeWithNoUpdate ends the suspension without running an update.
                conn.SuspendUpdates();
                string[] nodeProblems = conn.Serialize(portNode.SelectSingleNode("child::Connection"), doc, docCulture);
                if(nodeProblems!=null && nodeProblems.Length>0)
                    missingParts.AddRange(nodeProblems);
                JoinOutput(pNum, conn);
                conn.ResumeWithNoUpdate();
            }
            // Returns null rather than an empty array when nothing is missing.
            if (missingParts.Count > 0)
                return missingParts.ToArray();
            return null;
        }

        /// <summary>
        /// Method used for writing the details of this 
        /// ActiveComponent to XML with its outputs.
        /// </summary>
        /// <param name="writer">Use this XmlWriter class to contain a serialized copy of this component.</param>
        public override void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement("Component");
            // Both part_number and id are written. When loading, only id is used to find the part.
            writer.WriteAttributeString("part_number", this.m_part.PartNumber);
            writer.WriteAttributeString("band_setting", this.m_bandSetting.ToString());
            writer.WriteAttributeString("transmit_level", this.m_powerLevel.ToString());
            writer.WriteAttributeString("data_rate_index", this.m_dataRateIndex.ToString());
            writer.WriteAttributeString("id", this.m_part.ID.ToString());
            for(int i = 0; i < this.NumOutputs; i++)
            {
                Connection t = this.GetOutputConnection(i);
                if (t != null)
                {
                    writer.WriteStartElement("Port");
                    // Only connected outputs are written. The stored index keeps gaps between
                    // ports intact.
                    writer.WriteAttributeString("number", i.ToString());
                    t.Serialize(writer);
                    writer.WriteEndElement();
                }
            }
            writer.WriteEndElement();
        }

        #region Constructors
        /// <summary>
        /// Default constructor, doens't load any details.
        /// </summary>
        public ActiveComponent(){}
        /// <summary>
        /// Constructs an ActiveComponent with the specified part's
        /// details. Useful for putting a new
        /// ActiveComponent into the network.
        /// </summary>
        /// <param name="details">Element containing details of this component.</param>
        public ActiveComponent(ActivePart details)
        {
            LoadPart(details);
        }
        #endregion

        /// <summary>
        /// Method used to add export details of this component
        /// to the given list of lines. Used for generating the bill of materials.
        /// </summary>
        /// <param name="lines">List that receives the export lines.</param>
        public override void GetExportDetails(List<string[]> lines)
        {
            // Passes the band and power indexes so that the part can describe the current
            // configuration.
            this.Details.GetExportDetails(lines, this.m_bandSetting, this.m_powerLevel);
        }

        
        /// <summary>
        /// Loads the details from the specified Part object and
        /// resets the current band, power level and data rate settings.
        /// </summary>
        /// <param name="associatedPart">New element to load into this active component..</param>
        public void LoadPart(ActivePart associatedPart)
        {
            if (associatedPart == null)
            {
                // Serialize depends on this throw when a part lookup fails.
                throw new System.InvalidOperationException("Attempted to set component to null part!");
            }
            m_part = associatedPart;
            this.AdjustOutputs(associatedPart);
            // -1 is below every valid index. The level reads as -1 until one is set, and
            // IncreaseTXLevel moves it to 0.
            m_powerLevel = -1;
            m_dataRateIndex = 0;
            m_bandSetting = 0;
            m_powerLevelChanged = false;
        }


        #region MergeLocal functions

        /// <summary>
        /// Called by a select document menu item. This function tells the
        /// active part to select itself and optionally select all attachments
        /// related to it such as LBT pairs.
        /// </summary>
        /// <param name="selector">A class implementing the doSelect methods....the document.</param>
        /// <returns></returns>
        public CyteNix.Utilities.Action DoSelect(NetworkDocument selector)
        {
            if (m_part != null)
            {
                // The base ActivePart returns null, meaning no selection action.
                return m_part.DoSelect(this,selector);
            }
            return null;
        }
        #endregion
    }

}
