/*
 * Holds one region wizard record: the radio type, region and country it applies to, an approval
 * value, a part number, plain and indoor antenna choices for direct and cabled mounting, a
 * lightning protector and a converter cable length. All are plain read/write properties with no
 * validation or links between them. The public parameterless constructor and public get/set
 * properties are what XmlSerializer, from the imported namespace, needs.
 */
using System.Linq;
using System.Xml.Serialization;

namespace BelveVik.WirelessDesigner
{
    public class RegionWizard
    {
        /// <summary>
        /// Strings start empty rather than null, so callers can compare or display them without
        /// null checks; only the cable length gets a non-zero default of 2.
        /// </summary>
        public RegionWizard()
        {
            m_radioType = "";
            m_region = "";
            m_country = "";
            m_approved = "";
            m_partNumber = "";
            m_directAntenna = "";
            m_cabledAntenna = "";
            m_indoorDirectAntenna = "";
            m_indoorCabledAntenna = "";
            m_convCableLength = 2; //default 2M cable
            m_lightningProtector = "";
        }

        private string m_radioType;
        public string RadioType
        {
            get { return m_radioType; }
            set { m_radioType = value; }
        }

        private string m_region;
        public string Region
        {
            get { return m_region; }
            set { m_region = value; }
        }

        private string m_country;
        public string Country
        {
            get { return m_country; }
            set { m_country = value; }
        }

        /// <summary>
        /// Approved is free text, not a bool; nothing here defines which values count as approved.
        /// </summary>
        private string m_approved;
        public string Approved
        {
            get { return m_approved; }
            set { m_approved = value; }
        }

        private string m_partNumber;
        public string PartNumber
        {
            get { return m_partNumber; }
            set { m_partNumber = value; }
        }

        private string m_directAntenna;
        public string DirectAntenna
        {
            get { return m_directAntenna; }
            set { m_directAntenna = value; }
        }

        private string m_indoorDirectAntenna;
        public string IndoorDirectAntenna
        {
            get { return m_indoorDirectAntenna; }
            set { m_indoorDirectAntenna = value; }
        }

        private string m_cabledAntenna;
        public string CabledAntenna
        {
            get { return m_cabledAntenna; }
            set { m_cabledAntenna = value; }
        }

        private string m_indoorCabledAntenna;
        public string IndoorCabledAntenna
        {
            get { return m_indoorCabledAntenna; }
            set { m_indoorCabledAntenna = value; }
        }

        private string m_lightningProtector;
        public string LightningProtector
        {
            get { return m_lightningProtector; }
            set { m_lightningProtector = value; }
        }

        /// <summary>
        /// This is the default length cable to use for the converter cable
        /// for Virtual Tail. The intent here is that this value can be
        /// used by different regions if they ever differ from the US region.
        /// </summary>
        private int m_convCableLength;
        /// <summary>
        /// The setter accepts any int, zero or negative included, and nothing here ties the length
        /// to Region.
        /// </summary>
        public int ConvCableLength
        {
            get { return m_convCableLength; }
            set { m_convCableLength = value; }
        }
    }
}
