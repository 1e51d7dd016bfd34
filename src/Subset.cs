using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// A Subset of the PartSet
	/// </summary>
	public class Subset : ICloneable
	{
		/// <summary>
		/// A Subset is either writable, with parts in m_partList, or locked, with parts moved into
		/// the two lookups and the sort tables and m_partList empty. Every query below branches on
		/// Writable for that reason.
		/// </summary>
		const int DEFAULT_NUM_PARTSORTS = 2;
		const int DEFAULT_PARTSORT_EXPANSION = 2;

		/// <summary>
		/// Shared by all subsets, and only the parameterless constructor advances it, giving
		/// "Subset 1", "Subset 2" and so on.
		/// </summary>
		static int counter = 1;

		Type m_type;
		string m_name;

		List<Part> m_partList = new List<Part>();
		/// <summary>
		/// Keyed by ID, so parts must have distinct IDs before Lock. Duplicates make Dictionary.Add
		/// throw part way through, with the subset still writable. Every part from the Part()
		/// constructor has ID uint.MaxValue, so only one such part can be locked per subset.
		/// </summary>
		Dictionary<uint, Part> m_IDLookup = new Dictionary<uint, Part>();
		Dictionary<string, List<Part>> m_partNumLookup = new Dictionary<string, List<Part>>();

		PartSort[] m_partSorts = new PartSort[DEFAULT_NUM_PARTSORTS];

		bool m_sortObsolete;
		
		/// <summary>
		/// Default constructor that assigns a name to the subset.
		/// </summary>
		public Subset()
		{
			m_type = null;
			m_name = "Subset " + counter;
			counter++;
		}

		public Subset(string name)
		{
			m_type = null;
			m_name = name;
		}
		/// <summary>
		/// The name of the subset.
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
		/// Toggle whether or not to have parts with utility 0 in the sort tables
		/// </summary>
		public bool IncludeObsoleteParts
		{
			get
			{
				return m_sortObsolete;
			}
			set
			{
				m_sortObsolete = value;
			}
		}

		bool m_locked;
		/// <summary>
		/// Gives if the subset is writable (parts can be added via AddPart) or not.
		/// </summary>
		public bool Writable
		{
			get
			{
				return !m_locked;
			}
		}
		/// <summary>
		/// Makes the subset unwritable - that is, no more parts can be added to the subset. However, creation of the sortTables can occur and speed up searches.
		/// </summary>
		public void Lock()
		{
			if (Writable)
			{
				m_IDLookup.Clear();
				m_partNumLookup.Clear();
				foreach (Part part in m_partList)
				{
					m_IDLookup.Add(part.ID, part);
					List<Part> partNumList;
					// Every part needs a non-null PartNumber before Lock; a null key throws
					// ArgumentNullException.
					if (m_partNumLookup.TryGetValue(part.PartNumber, out partNumList))
					{
						partNumList.Add(part);
					}
					else
					{
						partNumList = new List<Part>();
						partNumList.Add(part);
						m_partNumLookup.Add(part.PartNumber, partNumList);
					}
				}

				// Copy used only for the sorts. Obsolete parts are left out of the sort tables but
				// stay in the ID and part number lookups. Removing from the copy while enumerating
				// m_partList avoids changing the list being iterated.
				List<Part> oldList = new List<Part>(m_partList);

				if (!m_sortObsolete)
				{
					//remove obsolete (utility 0) parts.
					//
					
					foreach (Part part in m_partList)
					{
						// Negative utility counts as obsolete too.
						if (part.Utility <= 0)
						{
							oldList.Remove(part);
						}
					}

				}

				//create sorts
				//
				foreach (PartSort sort in m_partSorts)
				{
					if (sort != null)
					{
						// Sort tables are filled only here. A sort added by NewSort while locked
						// stays empty until the next Unlock and Lock.
						sort.Sort(oldList);
					}
				}

				// From here on, parts live only in m_IDLookup, which NumParts, Enumerator and the
				// indexer read while locked.
				m_partList.Clear();

				m_locked = true;
			}
		}
		/// <summary>
		/// Makes the subset writable in the case that it was lock previously.
		/// </summary>
		public void Unlock()
		{
			if (!Writable)
			{
				//clear the sorts
				foreach (PartSort sort in m_partSorts)
				{
					if (sort != null)
					{
						sort.Clear();
					}
				}

				//clear the lookup
				m_partNumLookup.Clear();

				// Parts return in dictionary enumeration order, which need not match the order
				// they were first added.
				foreach (Part part in m_IDLookup.Values)
				{
					m_partList.Add(part);
				}

				m_IDLookup.Clear();
				m_locked = false;
			}
		}
		/// <summary>
		/// Gets or sets the type of parts in this subset. If set to something besides null, only parts of this type can be added to the subset.
		/// </summary>
		public Type ContentsType
		{
			get
			{
				return m_type;
			}
			set
			{
				// Ignored while locked. While writable, a non-null type drops every current part
				// that is not an instance of it. Setting null keeps all parts.
				if (Writable)
				{
					if (value != null)
					{
						List<Part> removeParts = new List<Part>();
						foreach (Part part in m_partList)
						{
							if (!value.IsInstanceOfType(part))
							{
								removeParts.Add(part);
							}
						}
						foreach (Part part in removeParts)
						{
							m_partList.Remove(part);
						}
					}
					m_type = value;
				}
			}
		}
		/// <summary>
		/// Resets the requirement that the subset has to ahve a constant type.
		/// </summary>
		public void ClearType()
		{
			if (Writable)
			{
				this.m_type = null;
			}
		}
		/// <summary>
		/// Creates a new sort table for this subset, designed from a set of sort levels and labeled by a given label.
		/// </summary>
		/// <param name="label">Label to apply to this sort.</param>
		/// <param name="orderBy">The sortorder for this sort.</param>
		/// <returns>Returns the position of the sort in the list of sort tables for this subset. This will be needed to reference locate the sort later.</returns>
		public int NewSort(string label, params SortLevel [] orderBy)
		{
			// The first empty slot is reused, for example one freed by RemoveSort. Indices of
			// existing sorts never move.
			int index = 0;
			//search for an empty cell in the list of sorts
			//
			for (; index < m_partSorts.Length; index++)
			{
				if (m_partSorts[index] == null)
				{
					m_partSorts[index] = new PartSort(label, orderBy);
					//stop the search
					return index;
				}
			}
			
			//otherwise, if we looked through the entire m_partSorts array 
			//and did not find an open entry, we must add another location 
			//to the array to store the new sort.
			if (index >= m_partSorts.Length)
			{
				PartSort[] tempSort;
				// Grows by two slots. Example: with 2 full slots the array becomes 4 long and the
				// new sort gets index 2.
				tempSort = new PartSort[m_partSorts.Length+DEFAULT_PARTSORT_EXPANSION];

				for (int i=0; i < m_partSorts.Length; i++)
				{
					tempSort[i] = m_partSorts[i];
				}

				m_partSorts = tempSort;
				m_partSorts[index] = new PartSort(label, orderBy);
			}
			return index;
		}
		/// <summary>
		/// Gets a sort table index from its label.
		/// </summary>
		/// <param name="label">Label to test against</param>
		/// <returns>Returns the sort table index, for use in most functions.</returns>
		public int GetSort(String label)
		{
			for (int i=0; i < m_partSorts.Length; i++)
			{
				if (m_partSorts[i] != null)
				{
					if (m_partSorts[i].Name == label)
					{
						return i;
					}
				}
			}
			// Passing -1 to the index overloads throws IndexOutOfRangeException.
			// RemoveSort(string) and GetParts(string, ...) catch it and return false or null;
			// GetNumSortLevels and GetSortLevels by label let it propagate.
			return -1;
		}
		/// <summary>
		/// Gets the number of levels in the sort's filter.
		/// </summary>
		public int GetNumSortLevels(string label)
		{
			return GetNumSortLevels(GetSort(label));
		}
		/// <summary>
		/// Gets the number of levels in the sort's filter.
		/// </summary>
		/// <param name="index">The index to the sort to query.</param>
		/// <returns>Returns the number of levels in the filter that created the sort.</returns>
		public int GetNumSortLevels(int index)
		{
			return m_partSorts[index].NumLevels;
		}
		/// <summary>
		/// Gets an array of SortLevel objects representing the filter levels.
		/// </summary>
		public SortLevel [] GetSortLevels(string label)
		{
			return GetSortLevels(GetSort(label));
		}
		/// <summary>
		/// Gets an array of SortLevel objects representing the filter levels.
		/// </summary>
		/// <param name="index">The index to the sort to query.</param>
		/// <returns>Returns an array of SortLevel objects - that is, an array that describes the filter levels.</returns>
		public SortLevel [] GetSortLevels(int index)
		{
			return m_partSorts[index].Levels;
		}
		/// <summary>
		/// Removes a sort table from the subset.
		/// </summary>
		/// <param name="label">The label of the sort table to remove.</param>
		/// <returns>True is the sort is found and removed, false if not found.</returns>
		public bool RemoveSort(string label)
		{
			try
			{
				RemoveSort(GetSort(label));
				return true;
			}
			catch (IndexOutOfRangeException)
			{
				return false;
			}
		}
		/// <summary>
		/// Removes a sort table from the subset.
		/// </summary>
		/// <param name="index">The index of the sort (from NewSort()) to remove.</param>
		public void RemoveSort(int index)
		{
			// Only clears the slot and never shrinks the array. Clearing an already empty slot
			// still completes normally.
			m_partSorts[index] = null;
		}
		/// <summary>
		/// Adds a part to the subset.
		/// </summary>
		/// <param name="newPart">The part to add to the subset.</param>
		/// <returns>Returns true if the part can be added (i.e., it is the right type for this subset and this subset is unlocked), false to indicate an error.</returns>
		public bool AddPart(Part newPart)
		{
			// Returns false while locked or when the part is not an instance of ContentsType.
			// Duplicates are not checked here; duplicate IDs only fail at Lock.
			if (Writable)
			{
				if (m_type != null)
				{
					if (m_type.IsInstanceOfType(newPart))
					{
						m_partList.Add(newPart);
						return true;
					}
				}
				else
				{
					//don't need to test - we can assign any part to this subset.
					m_partList.Add(newPart);
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// Removes a part from the subset.
		/// </summary>
		/// <param name="p">Part to remove from the subset.</param>
		/// <returns>Returns true if the part is removed, false if p was not in the subset or if the subset is not writable.</returns>
		public bool RemovePart(Part p)
		{
			if (Writable)
			{
				return m_partList.Remove(p);
			}
			return false;
		}
		/// <summary>
		/// Removes a part from the subset given its ID.
		/// </summary>
		/// <param name="ID">The ID of the part.</param>
		/// <returns>Returns true if the part was removed, false if no part is found or if the subset is not writable.</returns>
		public bool RemovePart(uint ID)
		{
			if (Writable)
			{
				Part removePart = null;
				foreach (Part p in m_partList)
				{
					if (p.ID == ID)
					{
						removePart = p;
						break;
					}
				}

				// removePart stays null when no ID matches, and Remove then returns false.
				return m_partList.Remove(removePart);
			}
			return false;

		}
		/// <summary>
		/// Removes a part from the subset given its partnumber. If there are multiple parts in the subset, it finds the first instance of the partnumber.
		/// </summary>
		/// <param name="partNumber">Part number to remove</param>
		/// <returns>Returns true if the part is removed or false if no part in the subset has this part number or if the subset is not writable.</returns>
		public bool RemovePart(string partNumber)
		{
			if (Writable)
			{
				Part removePart = null;
				foreach (Part p in m_partList)
				{
					if (p.PartNumber == partNumber)
					{
						removePart = p;
						break;
					}
				}

				return m_partList.Remove(removePart);
			}
			return false;

		}
		/// <summary>
		/// Removes all the parts in the subset. This may take a while as a this operation is O(n) on the number of parts.
		/// </summary>
		public void Empty()
		{
			if (Writable)
			{
				m_partList.Clear();
			}
		}

		/// <summary>
		/// Returns the number of parts in this subset.
		/// </summary>
		public int NumParts
		{
			get
			{
				if (Writable)
				{
					return m_partList.Count;
				}
				else
				{
					return m_IDLookup.Count;
				}
			}
		}
		/// <summary>
		/// Gets an enumerator to all the parts in this subset.
		/// </summary>
		public IEnumerator<Part> Enumerator
		{
			get
			{
				if (Writable)
				{
					return m_partList.GetEnumerator();
				}
				else
				{
					return m_IDLookup.Values.GetEnumerator();
				}
			}
		}
		/// <summary>
		/// Gets a part by its index in the list of parts (if subset unlocked) or an index to all parts sorted by id (if the subset is locked)
		/// </summary>
		public Part this[int index]
		{
			get
			{
				if (Writable)
				{
					return m_partList[index];
				}
				else
				{
					// Walks the ID dictionary in its enumeration order, O(index). An index past
					// the end returns null while locked but throws ArgumentOutOfRangeException
					// while writable.
					IEnumerator<Part> enumerator = m_IDLookup.Values.GetEnumerator();

					for (int i = 0; enumerator.MoveNext() && i < index; i++);

					return enumerator.Current;
				}
			}
		}
		
		/// <summary>
		/// Obtain a part from its part ID.
		/// </summary>
		/// <param name="ID">The partID that is being requested.</param>
		/// <returns>Returns the part if the subset contains the part number specified.</returns>
		public Part GetPart(uint ID)
		{
			Part p;
			
			if (Writable)
			{
				foreach(Part item in m_partList)
				{
					if(item.ID == ID)
					{
						return item;
					}
				}
			}else if (m_IDLookup.TryGetValue(ID, out p))
			{
				return p;
			}
			return null;
		}

		/// <summary>
		/// Obtain a part from its part number.
		/// </summary>
		/// <param name="partNumber">The part number that is being requested.</param>
		/// <returns>Returns the part if the subset contains the part number specified.</returns>
		public Part GetPart(string partNumber)
		{
			List<Part> p;
			if (Writable)
			{
				foreach (Part item in m_partList)
				{
					if(item.PartNumber == partNumber)
					{
						return item;
					}
				}
			}else if (m_partNumLookup.TryGetValue(partNumber, out p))
			{
				// The first part with this number, in the order Lock found them.
				return p[0];
			}
			return null;
		}
		/// <summary>
		/// Gets an array of parts that all have the same part number.
		/// </summary>
		/// <param name="partNumber">The part number to search for.</param>
		/// <returns>An array of parts, or null if no parts with the given part number are found.</returns>
		public Part[] GetParts(string partNumber)
		{
			List<Part> p;
			if (Writable)
			{
				p = new List<Part>();
				foreach (Part item in m_partList)
				{
					if(item.PartNumber == partNumber)
					{
						p.Add(item);
					}
				}
				if (p.Count > 0)
				{
					return p.ToArray();
				}
				else
				{
					return null;
				}
			}else if (m_partNumLookup.TryGetValue(partNumber, out p))
			{
				return p.ToArray();
			}
			return null;
		}
		/// <summary>
		/// Returns all the parts in this subset.
		/// </summary>
		/// <returns>An array of parts, or null if no parts exist in the subset.</returns>
		public Part [] GetParts()
		{
			// Unlocks as a side effect, clearing the sort tables and lookups. Lock must be called
			// again before sorted lookups work.
			Unlock();
			return m_partList.ToArray();
		}
        /// <summary>
        /// Get a part based on a property and the value of the property
        /// </summary>
        /// <param name="property">The property to search for.</param>
        /// <param name="value">The value of the property to search for.</param>
        /// <returns>A part if it exists, or null if no results are found.</returns>
		public Part GetPart(string property, object value)
		{
			if (Writable)
			{
				foreach (Part item in m_partList)
				{
					// The object overload compares values with Equals, so a boxed number or a
					// different string instance with equal content matches.
					if (object.Equals(item.GetValue(property), value))
					{
						return item;
					}
				}
			}
			else
			{
				foreach (Part item in m_IDLookup.Values)
				{
					if (object.Equals(item.GetValue(property), value))
					{
						return item;
					}
				}
			}
			return null;
		}
        /// <summary>
        /// Get a part based on a property and the value of the property
        /// </summary>
        /// <param name="property">The property to search for.</param>
        /// <param name="value">The value of the property to search for.</param>
        /// <returns>A part if it exists, or null if no results are found.</returns>
		public Part GetPart(string property, string value)
		{
			if (Writable)
			{
				foreach (Part item in m_partList)
				{
					// Every part scanned must have the property. A missing one makes GetValue
					// return null, and ToString then throws NullReferenceException.
					if (item.GetValue(property).ToString() == value)
					{
						return item;
					}
				}
			}
			else
			{
				foreach (Part item in m_IDLookup.Values)
				{
					if (item.GetValue(property).ToString() == value)
					{
						return item;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Gets a filtered selection of parts from a sort table. 
		/// </summary>
		/// <param name="partSortLabel">The label of the sort table to enumerate</param>
		/// <param name="filters">An object array of the filters to apply to the sort table to get the parts. Filters must be in the same order as the sort levels, and the same type as the SortLevel object.</param>
		/// <returns>Returns a filtered selection of the parts in the sort table.</returns>
		public Part[] GetParts(string partSortLabel, params object[] filters)
		{
			try
			{
				return GetParts(GetSort(partSortLabel), filters);
			}
			catch (IndexOutOfRangeException)
			{
				return null;
			}
		}
		/// <summary>
		/// Gets a filtered selection of parts from a sort table.
		/// </summary>
		/// <param name="partSortIndex">The index of the sort table to enumerate.</param>
		/// <param name="filters">An object array of the filters to apply to the sort table to get the parts. Filters must be in the same order as the sort levels, and the same type as the SortLevel object.</param>
		/// <returns>Returns a filtered selection of the parts in the sort table.</returns>
		public Part[] GetParts(int partSortIndex, params object[] filters)
		{
			// Sort tables are built only by Lock, so nothing is returned while writable.
			if (Writable)
			{
				return null;
			}
			return m_partSorts[partSortIndex].Lookup(filters);
		}

		/// <summary>
		/// Determines if a part exists in this subset.
		/// </summary>
		/// <param name="ID">The part's ID.</param>
		/// <returns>True if the part exists, false if not.</returns>
		public bool ContainsPart(uint ID)
		{
			if (Writable)
			{
				foreach (Part p in m_partList)
				{
					if (p.ID == ID)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return m_IDLookup.ContainsKey(ID);
			}

		}
		/// <summary>
		/// Determines if a part exists in this subset.
		/// </summary>
		/// <param name="partNumber">The part's number.</param>
		/// <returns>True if the part exists, false if not.</returns>
		public bool ContainsPart(string partNumber)
		{
			if (Writable)
			{
				foreach (Part p in m_partList)
				{
					if (p.PartNumber == partNumber)
					{
						return true;
					}
				}
				return false;
			}
			else
			{
				return m_partNumLookup.ContainsKey(partNumber);
			}
		}

		/// <summary>
		/// Gets a string representation of the subset. This string describes how many parts are in the set and describes the labels of all the sort tables, if any.
		/// </summary>
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();

			b.AppendLine(String.Format("Subset \"{0}\" with {1} parts; Sorts: ", Name, NumParts));
			for (int i = 0; i < m_partSorts.Length; i++)
			{
				if (m_partSorts[i] != null)
				{
					b.AppendLine(m_partSorts[i].ToString());
				}
			}
			// Drops the last character written by the final AppendLine.
			b.Remove(b.Length - 1, 1);
			return b.ToString();
		}

		#region ICloneable Members

		/// <summary>
		/// Creates a rebuilt, unlocked version of the subset with all of the parts and none of the sort tables.
		/// </summary>
		/// <returns>Returns a object copy of the subset.</returns>
		public object Clone()
		{
			Subset s = new Subset(m_name);

			// Set before adding, so AddPart applies the same type filter to the copied parts.
			s.ContentsType = m_type;
			
			s.Unlock();

			IEnumerator<Part> enumerate = this.Enumerator;
			while (enumerate.MoveNext())
			{
				// The clone receives the same Part instances, not copies.
				s.AddPart(enumerate.Current);
			}

			// Relocking builds the lookups, but no sorts were copied, and IncludeObsoleteParts is
			// left at false on the clone.
			if (!this.Writable) s.Lock();

			return s;
		}

		#endregion
	}
}
