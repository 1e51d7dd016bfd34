/*
 * Holds one layout record as plain read/write properties for identity, radio naming, image,
 * description, antenna and cable counts, antenna types and feature flags. Each getter returns what
 * its setter last stored, with no checks or links between properties. The public parameterless
 * constructor and public get/set properties are what XmlSerializer, from the imported namespace,
 * needs to create instances.
 */
using System;
using System.Linq;
using System.Xml.Serialization;

namespace BelveVik.WirelessDesigner
{
    public class Layout
    {
        /// <summary>
        /// Every field is set here, so no string property returns null on a new instance; counts
        /// start at zero and all three flags at false.
        /// </summary>
        public Layout()
        {
            m_id = 0;
            m_imgName = "";
            m_radioFamily = "";
            m_radioName = "";
            m_hasLP = false;
            m_hasMIMO = false;
            m_hasSplitter = false;
            m_antennaCount = 0;
            m_cableCount = 0;
            // Antenna types default to "none", not to an empty string like the other strings, so
            // code that tests for an unset type has to compare with "none".
            m_antennaTypeA = "none";
            m_antennaTypeB = "none";
            m_antennaTypeC = "none";
            m_description = "";
        }

        private Int32 m_id;
        public Int32 ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// The counts are stored independently: nothing checks AntennaCount against how many
        /// antenna type fields differ from "none", or CableCount against anything.
        /// </summary>
        private Int32 m_antennaCount;
        public Int32 AntennaCount
        {
            get { return m_antennaCount; }
            set { m_antennaCount = value; }
        }

        private Int32 m_cableCount;
        public Int32 CableCount
        {
            get { return m_cableCount; }
            set { m_cableCount = value; }
        }

        private string m_imgName;
        public string ImgName
        {
            get { return m_imgName; }
            set { m_imgName = value; }
        }

        private string m_radioFamily;
        public string RadioFamily
        {
            get { return m_radioFamily; }
            set { m_radioFamily = value; }
        }

        private string m_radioName;
        /// <summary>
        /// This name gets populated from the cross reference file for layouts.
        /// When the file is populated for the first time, this is the first
        /// item of the file placed in the first column.
        /// </summary>
        public string RadioName
        {
            get { return m_radioName; }
            set { m_radioName = value; }
        }

        private string m_description;
        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        private string m_antennaTypeA;
        public string AntennaTypeA
        {
            get { return m_antennaTypeA; }
            set { m_antennaTypeA = value; }
        }

        private string m_antennaTypeB;
        public string AntennaTypeB
        {
            get { return m_antennaTypeB; }
            set { m_antennaTypeB = value; }
        }

        private string m_antennaTypeC;
        public string AntennaTypeC
        {
            get { return m_antennaTypeC; }
            set { m_antennaTypeC = value; }
        }

        /// <summary>
        /// Declared together, but each flag is read and written only through its own property.
        /// </summary>
        private bool m_hasLP, m_hasMIMO, m_hasSplitter;
        public bool HasLP
        {
            get { return this.m_hasLP; }
            set { this.m_hasLP = value; }
        }

        public bool HasSplitter
        {
            get { return this.m_hasSplitter; }
            set { this.m_hasSplitter = value; }
        }

        public bool HasMIMO
        {
            get { return this.m_hasMIMO; }
            set { this.m_hasMIMO = value; }
        }
    }
}
