using System;
using System.Drawing;
using System.Collections.Generic;
using System.Text;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// A Part is an object which describes a generic part for the Wireless Designer. Parts can be anything that will help design a wireless network.
	/// 
	/// Parts and Subsets are designed to interact with a PartDisplay.
	/// </summary>
	public class Part : IComparable<Part>
	{
		// Standard definitions for a part
        /// <summary>
        /// Default description of the ID property which is created in the constructor.
        /// </summary>
		public const string ID_STRING = "ID";		
        /// <summary>
        /// Default description of the PartNumber property which is created in the constructor.
        /// </summary>
        public const string PART_NUMBER_STRING = "Part #";
        /// <summary>
        /// Default description of the Utility property which is created in the constructor.
        /// </summary>
        public const string UTILITY_STRING = "Utility";
        /// <summary>
        /// Default description of the Description property which is created in the constructor.
        /// </summary>
        public const string DESCRIPTION_STRING = "Description";
        /// <summary>
        /// Default description of the Outputs array which is created in the constructor.
        /// </summary>
        public const string OUTPUTS_STRING = "Outputs";

        uint m_ID;
        int m_utility;
        string m_partNumber;
        string m_description;
        Image m_image;
        RelativeOffset[] m_connections;

        /// <summary>
        /// Property bag shown by ToString and read by GetValue. The ID, Part #, Utility and
        /// Description keys are added the first time their setters or the ID constructor run. The
        /// fields above stay the values the getters return.
        /// </summary>
        Dictionary<String, Object> m_properties = new Dictionary<string, object>();

        /// <summary>
        /// Default Constructor - Sets the ID to uint.MaxValue
        /// </summary>
        public Part()
        {
            // uint.MaxValue marks a part with no assigned ID. No ID key is added to the property
            // bag here, so GetValue(ID_STRING) returns null for such a part.
            m_ID = uint.MaxValue;
        }

        /// <summary>
        /// Creates a part with an assigned ID
        /// </summary>
        /// <param name="newID">The new part's ID</param>
        public Part(uint newID)
        {
            // The ID goes into both the bag and the field, so ToString prints it twice.
            m_properties.Add(ID_STRING, newID);
            m_ID = newID;
        }

        /// <summary>
        /// Gets the part's ID.
        /// </summary>
        public uint ID
        {
            get
            {
                return m_ID;
            }
        }

        /// <summary>
        /// Gets or Sets the part's PartNumber.
        /// </summary>
        public string PartNumber
        {
            get
            {
                return m_partNumber;
            }
            set
            {
                // Only the first assignment is recorded in the bag. Later assignments change
                // PartNumber but leave GetValue(PART_NUMBER_STRING) at the first value unless
                // ChangeProperty is also called. Utility and Description follow the same rule.
                if (!m_properties.ContainsKey(PART_NUMBER_STRING))
                {
                    m_properties.Add(PART_NUMBER_STRING, value);
                }
                
                m_partNumber = value;
            }
        }
        /// <summary>
        /// Gets or sets the part's Utility.
        /// </summary>
        public int Utility
        {
            get
            {
                return m_utility;
            }
            set
            {
                if (!m_properties.ContainsKey(UTILITY_STRING))
                {
                    m_properties.Add(UTILITY_STRING, value);
                }

                m_utility = value;
            }
        }
        /// <summary>
        /// Gets or sets the part's Description.
        /// </summary>
        public string Description
        {
            get
            {
                return m_description;
            }
            set
            {
                if (!m_properties.ContainsKey(DESCRIPTION_STRING))
                {
                    m_properties.Add(DESCRIPTION_STRING, value);
                }

                m_description = value;
            }
        }
        /// <summary>
        /// Gets or sets the part's Image
        /// </summary>
        public Image Picture
        {
            get
            {
                return m_image;
            }
            set
            {
                m_image = value;
            }
        }
        /// <summary>
        /// Gets or sets the part's ConnectionPoints array.
        /// </summary>
        public RelativeOffset[] ConnectionPoints
        {
            get
            {
                return m_connections;
            }
            set
            {
                m_connections = value;
            }
        }
        /// <summary>
        /// Paints the part's image to the graphics "g". Normally, the image will be rescaled to fit the entire region.
        /// </summary>
        /// <param name="g">The Graphics object to paint the image on</param>
        /// <param name="location">The region of real estate to Draw the picture on.</param>
        public void Paint(Graphics g, Rectangle location)
        {
            // Picture must be set first; Graphics.DrawImage throws ArgumentNullException for a
            // null image.
            g.DrawImage(m_image, location);
        }
        /// <summary>
        /// Returns a string version of the part. This is a list of all the properties of the Part.
        /// </summary>
        /// <returns>A string version of the part, formatted as "PropertyName = PropertyValue".</returns>
        public override string ToString()
        {
            StringBuilder b = new StringBuilder();

            b.AppendLine("Part # = " + m_partNumber);

            // Bag entries print between the field-based lines, so Part #, Utility, Description and
            // ID can each appear twice. A property stored with a null value prints as an
            // empty value.
            foreach (KeyValuePair<String, object> item in m_properties)
            {
                b.AppendLine(item.Key + " = " + item.Value + " ");
            }

            b.AppendLine("Utility = " + m_utility);
            b.AppendLine("Description = " + m_description);
            b.AppendLine("ID = " + m_ID);

            return b.ToString();
        }
        /// <summary>
        /// Add or update a new property. This can be anything that you want to help describe the Part.
        /// 
        /// If the property already exists, the new value is assigned to the property; no property is created.
        /// </summary>
        /// <param name="name">The property's name.</param>
        /// <param name="value">Value of the property.</param>
        public void AddProperty(string name, object value)
        {
            // Remove then Add gives the same result as assigning through the indexer. Names are
            // matched case-sensitively, and a null name throws.
            if (m_properties.ContainsKey(name))
            {
                m_properties.Remove(name);
            }
            m_properties.Add(name, value);
        }
        /// <summary>
        /// Change a part's property.
        /// </summary>
        /// <param name="name">The name of the property to modify.</param>
        /// <param name="value">The new value.</param>
        /// <returns>True if the property is found and modified, false otherwise.</returns>
        public bool ChangeProperty(string name, object value)
        {
            Object temp;
            // Unlike AddProperty, this never creates a missing property.
            if (m_properties.TryGetValue(name, out temp))
            {
                m_properties[name] = value;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Remove a property from the part.
        /// </summary>
        /// <param name="name">The name of the property to remove</param>
        /// <returns>True if the property is found and removed, false otherwise.</returns>
        public bool RemoveProperty(string name)
        {
            return m_properties.Remove(name);
        }
        /// <summary>
        /// Gets the value of a part's property.
        /// </summary>
        /// <param name="property">The name of the property to retreive.</param>
        /// <returns>The value of the property, or null if no property is found.</returns>
        public object GetValue(string property)
        {
            Object value;
            // A null result means either no such property or a property stored with a null value.
            if (m_properties.TryGetValue(property, out value))
            {
                return value;
            }
            return null;
        }
		
		/// <summary>
		/// Outputs and AuxiliaryOutputs are kept outside the property bag and do not appear in
		/// ToString.
		/// </summary>
		Connector[] m_outputs;
		public Connector[] Outputs {
			get {return m_outputs;}
			set {m_outputs = value;}
		}
		Connector[] m_auxiliaryOut;
		public Connector[] AuxiliaryOutputs {
			get {return m_auxiliaryOut;}
			set {m_auxiliaryOut = value;}
		}

        #region IComparable<Part> Members
        /// <summary>
        /// Test two parts for equality.
        /// </summary>
        /// <param name="p">The part that this part is comapared to.</param>
        /// <returns>Zero if the two parts are equal, -1 if p comes before this part (alphabetically), and 1 if p comes after this part (alphabetically).</returns>
        /// <remarks>This function works by comparing an ordered list of important properties between the two parts. </remarks>
        public int CompareTo(Part p)
        {
            // Ordering uses the part number only, with culture-sensitive string comparison. This
            // part's PartNumber must be non-null because CompareTo is called on it. A null number
            // on p sorts before any string.
            return this.m_partNumber.CompareTo(p.m_partNumber);
        }

        #endregion

        #region IEquatable<Part> Members
        /// <summary>
        /// Compare equality in the special fashion that the sorts expect.
        /// </summary>
        /// <param name="p">The part to be compared to this part.</param>
        /// <returns>True if the two parts are equal, false otherwise.</returns>
        public bool Equals(Part p)
        {
            // At this time, the only property that matterts is part number
            if (m_partNumber == p.m_partNumber)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
