/*
 * Models an antenna as a passive part whose type, mounting, required frequency range, image name
 * and gain are kept in fields and, through their setters, also recorded by key via AddProperty;
 * pigtail length and type are stored in fields only. Export writes one fixed-layout row per call.
 * Both DoSelect overloads open a modal AntennaSelectorDlg with this antenna preselected and report
 * the outcome only when the user confirms with OK.
 */
using System;
using System.Collections.Generic;

namespace BelveVik.WirelessDesigner
{
    using CyteNix.Utilities;
    using BelveVik.WirelessDesigner.Common;

    public class Antenna : PassivePart
    {
        #region public constants

        public const string   OMNI_ANTENNA          = "Omni";
        public const string   PARABOLIC_ANTENNA     = "Parabolic";
        public const string   YAGI_ANTENNA          = "Yagi";
        public const string   PANEL_ANTENNA         = "Panel";
        public const string   STRT_WHIP_ANTENNA     = "Straight_Whip";
        public const string   ART_WHIP_ANTENNA      = "Articulating_Whip";
        /// <summary>
        /// ANTENNA_TYPE_STRING through IMAGE_STRING are the keys the setters below pass to
        /// AddProperty.
        /// </summary>
        public const string   ANTENNA_TYPE_STRING   = "Type";
        public const string   MOUNTING_STRING       = "Mounting";
        public const string   HIGH_FREQUENCY_STRING = "HighFrequency";
        public const string   LOW_FREQUENCY_STRING  = "LowFrequency";
        public const string   IMAGE_STRING          = "ImageName";

        #endregion

        #region Constructor

        public Antenna(uint newID) : base(newID)
        {
        }

        #endregion

        #region Accessors/Mutators
        //----------------------------------------------------------------
        public override void GetExportDetails(List<string[]> lines, FrequencyRange range)
        {
            // Row layout is an empty first column, the antenna label, part number, description and
            // image name; the range argument does not affect the row.
            lines.Add( new string[] { "", PWDStringTable.SiteLayoutVw_Antenna, PartNumber, Description  , ImageName});

        }
        //----------------------------------------------------------------
        public override void GetExportDetails(List<string[]> lines, string categoryHeader, FrequencyRange range)
        {
            // Produces the same row as the other overload; neither categoryHeader nor range
            // changes its content.
            lines.Add( new string[] { "", PWDStringTable.SiteLayoutVw_Antenna, PartNumber, Description  , ImageName});

        }
        //----------------------------------------------------------------
        public string Type
        {
            set
            {
                // The field is assigned before the property is recorded, and the getter reads only
                // the field.
                m_type = value;
                AddProperty(ANTENNA_TYPE_STRING, value);
            }
            get
            {
                return m_type;
            }
        }
        //----------------------------------------------------------------
        public string Mounting
        {
            set
            {
                m_mounting = value;
                AddProperty(MOUNTING_STRING, value);
            }
            get
            {
                return  m_mounting;
            }
        }
        //----------------------------------------------------------------
        public FrequencyRange RequiredFrequency
        {
            set
            {
                m_reqFreq = value;
                // High and Low are recorded under two separate keys, so one range assignment makes
                // two AddProperty calls.
                AddProperty(HIGH_FREQUENCY_STRING, m_reqFreq.High );
                AddProperty(LOW_FREQUENCY_STRING,  m_reqFreq.Low  );
            }
            get
            {
                return m_reqFreq;
            }

        }
        //----------------------------------------------------------------
        public string ImageName
        {
            set
            {
                m_imageName = value;
                AddProperty( IMAGE_STRING, value );
            }
            get
            {
                return m_imageName;
            }
        }
        //----------------------------------------------------------------
        public int    PigTailLength
        {
            set
            {
                // Unlike the setters above, the pigtail setters make no AddProperty call.
                m_pigTailLength = value;
            }
            get
            {
                return m_pigTailLength;
            }
        }
        //----------------------------------------------------------------
        public string PigTailType
        {
            set
            {
                m_pigTailType = value;
            }
            get
            {
                return m_pigTailType;
            }
        }

        #endregion

        //----------------------------------------------------------------
        public void SetGain( double gain)
        {
            m_gain = gain;
            // Gain is set through this method rather than a property; GAIN_STRING is the inherited
            // key it is recorded under.
            AddProperty( GAIN_STRING, gain);
        }

        //----------------------------------------------------------------
        public override double GetGain(FrequencyRange frequency)
        {
            // The frequency argument is ignored, so every band gets the same gain; it stays 0
            // until SetGain is called.
            return m_gain;
        }

        //----------------------------------------------------------------
        public override Action DoSelect(PassiveComponent component, NetworkDocument selector, FrequencyRange frequency, string radioName)
        {
            // The explicit cast throws InvalidCastException if the selector passed in is not an
            // AntennaSelector.
            AntennaSelectorDlg dlg = new AntennaSelectorDlg( (AntennaSelector) selector, frequency, component, radioName );
            // Preselects this antenna so the dialog opens on the part being edited.
            dlg.SelectedAntenna = this;

            // Only an OK result returns the dialog's action; any other result returns null, which
            // callers must treat as no change.
            if( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
                return  dlg.GetPerformedAction();
            else
                return null;
        }
        //----------------------------------------------------------------
        public override bool  DoSelect(NetworkDocument selector, FrequencyRange frequency,  out Part newPart)
        {
            // Unlike the overload above, this one passes no component or radio name to the dialog.
            AntennaSelectorDlg dlg = new AntennaSelectorDlg( (AntennaSelector) selector, frequency );
            dlg.SelectedAntenna = this;

            if ( dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            {
                // newPart is whatever the dialog holds when it closes, which may still be this
                // antenna if the user did not pick another.
                newPart = dlg.SelectedAntenna;
                return  true;
            }
            else
            {
                // The out parameter must be assigned on every path, so cancelling yields null
                // together with false.
                newPart = null;
                return false;
            }
        }

        #region Instance Variables
        /// <summary>
        /// Backing fields start as null or 0 until their setters run.
        /// </summary>
        private string   m_type;
        private string   m_mounting;
        private FrequencyRange  m_reqFreq;
        private double   m_gain;
        private string   m_imageName;
        private int      m_pigTailLength;
        private string   m_pigTailType;
        #endregion

    }
}
