#define DEBUG
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BelveVik.WirelessDesigner.Common;

namespace BelveVik.WirelessDesigner
{
    #region The Band Struct
    /// <summary>
    /// Internal struct for keeping track of information of a
    /// single transmit band. Each structure should provide
    /// details for a single band so that the user can
    /// select between alternate band trasmit settings.
    /// </summary>
    public struct Band
    {
        /// <summary>
        /// Constructor for a band with 2 available levels
        /// </summary>
        /// <param name="newBandID">ID of this band within the list of bands loaded from the XML datbase</param>
        /// <param name="newRadID">ID of the radio stored within the list of radios.xml</param>
        /// <param name="newFreq">FrequencyRange object specifying  min and max frequency range for this band</param>
        /// <param name="newPow">Array of doubles specifying the available transmit levels in mW.</param>
        /// <param name="newPTP">EIRP transmit level for PTP</param>
        /// <param name="newPTMP">EIRP transmit level for PTMP</param>
        /// <param name="newLevels">SignalLevels object containing radio sensitivity (receive) ranges.</param>
        /// <param name="newRates">List of available data rates for this band</param>
        public Band(uint newBandID, uint newRadID, FrequencyRange newFreq, double[] newPow, double newPTP, double newPTMP, SignalLevels newLevels, double[] newRates)
        {
            // Copying a Band copies the array references, so powerLevels and dataRates elements
            // are shared by every copy.
            this.ID = newBandID;
            this.radioID = newRadID;
            this.frequencyRange = newFreq;
            this.powerLevels = newPow;
            this.ptpEIRP = newPTP;
            this.ptmpEIRP = newPTMP;
            this.signalLevels = newLevels;
            this.dataRates = newRates;
            //-- The following are for radios with variable Tx/Rx chains numbers (N=1 or N=2)
            // default all of these settings to empty
            this.frequencyRange2N = new FrequencyRange();
            this.ptpEIRP2N = 0;
            this.ptmpEIRP2N = 0;
            this.signalLevels2N = new SignalLevels();
        }

        /// <summary>
        /// Constructor for a band with up to 3 available levels.
        /// </summary>
        /// <param name="newBandID">ID of this band within the list of bands loaded from the XML datbase</param>
        /// <param name="newRadID">ID of the radio stored within the list of radios.xml</param>
        /// <param name="newFreq">FrequencyRange object specifying  min and max frequency range for this band for N=1</param>
        /// <param name="newFreq2N">FrequencyRange object specifying  min and max frequency range for this band for N=2</param>
        /// <param name="newPow">Array of doubles specifying the available transmit levels in mW for N=1</param>
        /// <param name="newPow2N">Array of doubles specifying the available transmit levels in mW for N=2</param>
        /// <param name="newPTP">EIRP transmit level for PTP for N=1</param>
        /// <param name="newPTP2N">EIRP transmit level for PTP for N=2</param>
        /// <param name="newPTMP">EIRP transmit level for PTMP for N=1</param>
        /// <param name="newPTMP2N">EIRP transmit level for PTMP for N=2</param>
        /// <param name="newLevels">SignalLevels object containing radio sensitivity (receive) ranges for N=1</param>
        /// <param name="newLevels2N">SignalLevels object containing radio sensitivity (receive) ranges for N=2</param>
        /// <param name="newRates">List of available data rates for this band</param>
        /// <param name="newRates2N">List of available data rates for this band in N=2</param>
        public Band(
            uint newBandID, uint newRadID,
            FrequencyRange newFreq, FrequencyRange newFreq2N,
            double[] newPow, double[] newPow2N, 
            double newPTP, double newPTP2N,
            double newPTMP, double newPTMP2N,
            SignalLevels newLevels, SignalLevels newLevels2N, 
            double[] newRates, double[] newRates2N)
            
        {
            this.ID = newBandID;
            this.radioID = newRadID;
            this.frequencyRange = newFreq;
            this.frequencyRange2N = newFreq2N;
            this.powerLevels = newPow;
            this.ptpEIRP = newPTP;
            this.ptpEIRP2N = newPTP2N;
            this.ptmpEIRP = newPTMP;
            this.ptmpEIRP2N = newPTMP2N;
            this.signalLevels = newLevels;
            this.signalLevels2N = newLevels2N;
            this.dataRates = newRates;
            
        }

        /// <summary>
        /// ID of this band.
        /// </summary>
        public uint ID;
        /// <summary>
        /// Stores the id pertaining to the radio implementing the frequency ranges.
        /// </summary>
        public uint radioID;
        /// <summary>
        /// Transmit min and max frequency range of the band.
        /// </summary>
        public FrequencyRange frequencyRange;
        /// <summary>
        /// Transmit min and max frequency range of the band when selecting N=2.
        /// </summary>
        public FrequencyRange frequencyRange2N;
        /// <summary>
        /// Array of available transmit powers.
        /// </summary>
        public double[] powerLevels;
        /// <summary>
        /// EIRP transmit level for the PTP point-point mode.
        /// </summary>
        public double ptpEIRP;
        /// <summary>
        /// EIRP transmit level for the PTP point-point mode when selecting N=2.
        /// </summary>
        public double ptpEIRP2N;
        /// <summary>
        /// EIRP transmit level for the point-multipoint mode.
        /// </summary>
        public double ptmpEIRP;
        /// <summary>
        /// EIRP transmit level for the point-multipoint mode when selecting N=2.
        /// </summary>
        public double ptmpEIRP2N;
        /// <summary>
        /// Shows the minimum and maximum signal receive signal levels for a radio.
        /// </summary>
        public SignalLevels signalLevels;
        /// <summary>
        /// Shows the minimum and maximum signal receive signal levels for a radio when selecting N=2.
        /// </summary>
        public SignalLevels signalLevels2N;
        /// <summary>
        /// Array of available data rates.
        /// </summary>
        public double[] dataRates;
    }
    #endregion
	
	/// <summary>
	/// Active part class. Inherits from Part. The original approach to modeling
	/// a network assumed that each component could possibly be an active component
	/// or an antenna.
	/// 
	/// This design class maintains its ports and can have out ports and input ports.
	/// 
	/// Maintains the fact that it is an external part and the number of spectrum
	/// bands (transmit ranges with different signal levels) it has.
	/// </summary>
    public class ActivePart : Part
    {
        #region Private Members
        /// <summary>
        /// Port offsets and connectors used for the N=2 configuration.
        /// </summary>
        RelativeOffset[] m_connections2N;
        Connector[] m_outputs2N;
        private Band[] m_transmitBands;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor, doens't load any details.
        /// </summary>
        public ActivePart() { }

        /// <summary>
        /// Constructs an ActivePart with the specified ID.
        /// </summary>
        /// <param name="ID">ID uniquely identifying this part.</param>
        public ActivePart(UInt32 ID) : base(ID) { }
        #endregion

        #region Virtual Functions
        /// <summary>
        /// Method used to return a formatted list of strings containing details for the active part.
        /// Used for generating the bill of materials.
        /// </summary>
        /// <returns>List of strings containing descriptions (with part numbers) of components for this active part.</returns>
        public virtual void GetExportDetails(List<string[]> lines, int band, int power)
        {
			// The base implementation always writes one row of three columns: an empty first
			// column, the part number and the description. The band and power arguments are not
			// read here.
			lines.Add(new String[] { "", PartNumber, Description });
        }

        /// <summary>
        /// Method used to return a formatted list of strings
        /// containing details for the active part.
        /// Used for generating the bill of materials.
        /// </summary>
        /// <returns>List of strings containing descriptions (with part numbers) of components for this active part.</returns>
        public virtual void GetExportLayout(List<string[]> lines, int band, int power)
        {
            // Row layout matches GetExportDetails.
            lines.Add(new String[] { "", PartNumber, Description });
        }
        #endregion

        #region Public Properties
		/// <summary>
		/// Gets or sets the outputs for the model.
		/// </summary>
		/// <value>The outputs of the model.</value>
        public Connector[] Outputs2N
        {
            get { return this.m_outputs2N; }
            set 
            {
                this.m_outputs2N = value;
            }
        }
        #endregion

        #region Band Methods

        #region get bands
       
        /// <summary>
        /// Method for retreiving a band setting at
        /// the given index. The index increments
        /// and the band setting changes.
        /// </summary>
        /// <param name="index">Index of the band setting.</param>
        /// <returns>Band object.</returns>
        public Band GetBand(int index)
        {
            // The index is not checked, so an out-of-range index throws IndexOutOfRangeException.
            // A part whose bands were never set throws NullReferenceException.
            return m_transmitBands[index];
        }

       
        /// <summary>
        /// Method for getting the number of available
        /// band settings.
        /// </summary>
        /// <returns>Number of band settings.</returns>
        public int NumBands()
        {
            return m_transmitBands.Length;
        }
        
        /// <summary>
        /// Method for setting the bands that the model
        /// can use to transmit on.
        /// </summary>
        /// <param name="bands">Array of bands to transmit on.</param>
        public void SetBands(Band[] bands)
        {
            // Stores the array reference, not a copy.
            m_transmitBands = bands;
        }
        #region band logic
     

        /// <summary>
        /// Method for getting the signal output based on the
        /// selected transmit band and power level.
        /// </summary>
        /// <param name="band">Index of transmit band.</param>
        /// <param name="powerLevel">Index of power level.</param>
        /// <returns>Output in dBm.</returns>
        public double GetGain(int band, int powerLevel)
        {

            // GetUpperBound(0) is Length - 1, so an index past the end returns the last level:
            // with 4 levels, index 6 gives the entry at index 3. Negative indexes are not clamped.
            // An empty array gives an upper bound of -1, and reading index -1 throws.
            int upper = this.GetBand(band).powerLevels.GetUpperBound(0);
            if (upper < powerLevel)
                return this.GetBand(band).powerLevels[upper];
            return this.GetBand(band).powerLevels[powerLevel];
        }

        #endregion
        #endregion
        #endregion

        #region MERGE_LOCAL VIRTUALS

		/// <summary>
		/// If this is a model that carries an ID I.E. RE160, REOD or RFM95, this function
		/// is called to do special lookup to buildup the connection set.
		/// </summary>
		/// <param name="connections"></param>
		/// <param name="selector"></param>
		/// <returns></returns>
        public virtual CyteNix.Utilities.Action DoSelect(ActiveComponent connections, NetworkDocument selector)
        {
            // Returning null means no selection action. ActiveComponent.DoSelect passes this value
            // through unchanged.
            return null;

        }
        #endregion

    }
}
