using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Collections.Generic;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// A Partset, as its name suggests, is a set of Parts. However, a Part set is much more than a regular set, it is a set of related parts. 
	/// It allows the creation of multiple subsets within the Partset.
	/// </summary>
	public class PartSet : ICloneable
	{
		string m_name;
		/// <summary>
		/// Keyed by subset name at the time it was added. Renaming a Subset afterwards does not
		/// re-key it, so FindSubset and RemoveSubset still need the old name.
		/// </summary>
		Dictionary<string, Subset> m_sets = new Dictionary<string,Subset>();

		/// <summary>
		/// Creates a generic Partset with no name.
		/// </summary>
		public PartSet()
		{
		}
		/// <summary>
		/// Creates a new Partset with a name.
		/// </summary>
		/// <param name="name">The name of the new partset</param>
		public PartSet(string name)
		{
			m_name = name;
		}
		/// <summary>
		/// Gets or Sets the name of the partset.
		/// </summary>
		public string Name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}
		/// <summary>
		/// Gets a enumerator to iterate through all of the Subsets in the partset
		/// </summary>
		public IEnumerator<Subset> Enumerator
		{
			get
			{
				// Live view of the dictionary. Adding or removing subsets during enumeration makes
				// the next MoveNext throw InvalidOperationException.
				return m_sets.Values.GetEnumerator();
			}
		}
		/// <summary>
		/// Removes a part from a subset.
		/// </summary>
		/// <param name="subset">The name of the subset with the part</param>
		/// <param name="part">The part number of the part</param>
		/// <returns>True if the part exists in the subset and is removed or false otherwise.</returns>
		public bool RemovePart(string subset, string part)
		{
			Subset s;
			// The && short-circuit returns false for an unknown subset without touching parts.
			// Subset.RemovePart also returns false while that subset is locked.
			return (m_sets.TryGetValue(subset, out s) && s.RemovePart(part));
		}

		internal void AddSubset(Subset newSubset)
		{
			// Dictionary.Add throws ArgumentException for a duplicate subset name and
			// ArgumentNullException for a null name.
			m_sets.Add(newSubset.Name, newSubset);
		}
		/// <summary>
		/// Removes a subset from the partset.
		/// </summary>
		/// <param name="name">The name of the subset</param>
		/// <returns>True if the subset exists and is removed or false otherwise</returns>
		public bool RemoveSubset(string name)
		{
			return m_sets.Remove(name);
		}
		/// <summary>
		/// Finds a part anywhere in the entire partset.
		/// </summary>
		/// <param name="ID">The part's ID</param>
		/// <returns>The part's corresponding Part Object, or null if none is found.</returns>
		public Part FindPart(uint ID)
		{
			// Returns the first hit in dictionary enumeration order. If two subsets hold the same
			// ID, which part is returned is not defined.
			foreach (Subset set in m_sets.Values)
			{
				Part found = set.GetPart(ID);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Finds a part within the entire partset.
		/// </summary>
		/// <param name="partNumber">Find a part by its part number.</param>
		/// <returns>Returns a part or null if one is not found.</returns>
		public Part FindPart(string partNumber)
		{
			foreach (Subset set in m_sets.Values)
			{
				Part found = set.GetPart(partNumber);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}
		/// <summary>
		/// Clears all the subsets from the partset.
		/// </summary>
		public void Clear()
		{
			m_sets.Clear();
		}
		/// <summary>
		/// Finds a part subset by name.
		/// </summary>
		/// <param name="name">Subset name, as defined in the constructor.</param>
		/// <returns>Returns the subset or null if the subset is not found.</returns>
		public Subset FindSubset(string name)
		{
			Subset set;
			if (!m_sets.TryGetValue(name, out set))
			{
				return null;
			}

			return set;
		}

		/// <summary>
		/// Returns a string representation of all of the subsets
		/// </summary>
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();

			b.AppendLine("PartSet: " + m_name + " ");

			foreach (Subset s in m_sets.Values)
			{
				b.AppendLine(s.ToString());
			}

			return b.ToString();
		}

		#region ICloneable Members

		/// <summary>
		/// The clone has new Subset objects, but Subset.Clone adds the same Part instances, so the
		/// parts are shared with the original.
		/// </summary>
		public object Clone()
		{
			PartSet p = new PartSet(m_name);

			foreach (Subset s in m_sets.Values)
			{
				p.AddSubset(s.Clone() as Subset);
			}

			return p;
		}

		#endregion
	}
}
