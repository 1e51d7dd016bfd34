/*
 * Two plain data holders. WizardParams gathers a set of choices as public fields preset by its
 * constructor, and WizardRadioType describes one radio type through string properties that all
 * start empty.
 */
using System;

namespace BelveVik.WirelessDesigner
{
    public class WizardParams
    {
        /// <summary>
        /// Public fields with no validation, so any code holding the object can change them
        /// directly.
        /// </summary>
        public String Technology;
        public String NetworkName;
        public bool IsOutdoors;
        public String RadioType;
        public String RadioPartNumber;
        public String Country;
        public String DirectAntenna;
        public String CabledAntenna;
        public String LightningProtector;
        public String Connection;
        public String Approved;
        public int ConvCableLength;

        /// <summary>
        /// Most strings start empty, while DirectAntenna, CabledAntenna and LightningProtector
        /// start with fixed part numbers, Approved starts as "Y", the network name has a default,
        /// IsOutdoors is true and ConvCableLength is 2.
        /// </summary>
        public WizardParams()
        {
            Technology = "";
            NetworkName = "Network1";
            IsOutdoors = true;
            RadioType = "";
            RadioPartNumber = "";
            Country = "";
            DirectAntenna = "A2402S-OS";
            CabledAntenna = "A2415NJ-DY";
            LightningProtector = "LP-25001";
            Connection = "";
            Approved = "Y";
            ConvCableLength = 2;
        }
    }

    public class WizardRadioType
    {
        /// <summary>
        /// Each property is a plain get and set over its own backing field.
        /// </summary>
        String m_category;
        public string Category
        {
            get { return m_category; }
            set { m_category = value; }
        }

        String m_radioType;
        public string RadioType
        {
            get { return m_radioType; }
            set { m_radioType = value; }
        }

        String m_title;
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        String m_features;
        public string Features
        {
            get { return m_features; }
            set { m_features = value; }
        }

        String m_band;
        public string Band
        {
            get { return m_band; }
            set { m_band = value; }
        }

        String m_power;
        public string Power
        {
            get { return m_power; }
            set { m_power = value; }
        }

        String m_temperature;
        public string Temperature
        {
            get { return m_temperature; }
            set { m_temperature = value; }
        }

        String m_environment;
        public string Environment
        {
            get { return m_environment; }
            set { m_environment = value; }
        }

        /// <summary>
        /// Every field starts as an empty string rather than null, so reading any property before
        /// it is set gives an empty string.
        /// </summary>
        public WizardRadioType()
        {
            m_category = "";
            m_radioType = "";
            m_title = "";
            m_features = "";
            m_band = "";
            m_power = "";
            m_temperature = "";
            m_environment = "";
        }
    }
}
