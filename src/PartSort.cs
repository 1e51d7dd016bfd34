using System;
using System.Collections.Generic;
using System.Text;

namespace BelveVik.WirelessDesigner
{
	/// <summary>
	/// Provides a mechanism for comparing two parts by a specified property.
	/// This class is primarily used when sorting parts by their levels.
	/// </summary>
	public class SortLevel : IComparer<Part>
	{
		private string m_property;
		public SortLevel() 
		{
		}

		public SortLevel(string property) 
		{
			m_property = property;
		}

		public string Property 
		{
			get 
			{
				return m_property;
			}
			set 
			{
				m_property = value;
			}
		}

		public override string ToString()
		{
		    return $"[SortLevel=\"{Property}\"]";
		}

		/// <summary>
		/// Implementation of the IComparer interface.  The values for the x and y properties
		/// in the two specified parts are compared.
		/// </summary>
		public virtual int Compare(Part x, Part y) 
		{
			// Compares the values' text, so numbers order as strings: "10" sorts before "9". A
			// null value throws.
			return string.Compare((x.GetValue(m_property)).ToString(),(y.GetValue(m_property)).ToString());
		}
	}

	/// <summary>
	/// Sorts by a connector's code.
	/// </summary>
	public class ConnectorSortLevel : SortLevel 
	{
		public ConnectorSortLevel() : base()
		{
		}

		public ConnectorSortLevel(string property) : base(property) 
		{

		}

		public override string ToString()
		{
		    return $"[ConnectorSortLevel=\"{Property}\")]";
		}

		public override int Compare(Part x, Part y)
		{
            // The property value must be a Connector; anything else becomes null and throws on
            // Code.
            Connector cx = x.GetValue(Property) as Connector;
	        Connector cy = y.GetValue(Property) as Connector;
	        if (cx.Code < cy.Code)
	        {
	            return -1;
	        }
	        if (cx.Code > cy.Code)
	        {
	            return 1;
	        }
	        return 0;
        }
	}

	/// <summary>
	/// Sorts by a string property.  No special processing is
	/// made before sorting.
	/// </summary>
	public class StringSortLevel : SortLevel 
	{
		public StringSortLevel() : base()
		{
		}

		public StringSortLevel(string property) : base (property)
		{
		}

		public override string ToString()
		{
		    return $"[StringSortLevel=\"{Property}\")]";
		}

		public override int Compare(Part x, Part y)
		{
            // Values that are not strings become null, and string.Compare orders null before any
            // string.
            return string.Compare(x.GetValue(Property) as string, y.GetValue(Property) as string);
		}
	}

	/// <summary>
	/// Sorts by a Double property.
	/// </summary>
	public class DoubleSortLevel : SortLevel 
	{
		public DoubleSortLevel() : base() 
		{
		}

		public DoubleSortLevel(string property) : base(property) 
		{

		}

		public override string ToString()
		{
		    return $"[DoubleSortLevel=\"{Property}\"]";
		}

		public override int Compare(Part x, Part y)
		{
	        // Unboxing needs a boxed double exactly; a boxed int throws InvalidCastException. The
	        // same applies to int in IntSortLevel.
	        double dx = (double)(x.GetValue(Property));
	        double dy = (double)(y.GetValue(Property));
	        if (dx < dy)
	        {
	            return -1;
	        }
	        if (dx > dy)
	        {
	            return 1;
	        }
	        return 0;
        }
	}

	/// <summary>
	/// Sorts by an Integer property.
	/// </summary>
	public class IntSortLevel : SortLevel 
	{
		public IntSortLevel() : base() 
		{
		}

		public IntSortLevel(string property) : base(property) 
		{

		}

		public override string ToString()
		{
		    return $"[IntSortLevel=\"{Property}\"]";
		}

		public override int Compare(Part x, Part y)
		{
	        int ix = (int)(x.GetValue(Property));
	        int iy = (int)(y.GetValue(Property));
	        if (ix < iy)
	        {
	            return -1;
	        }
	        if (ix > iy)
	        {
	            return 1;
	        }
	        return 0;
        }
	}

	/// <summary>
	/// Sorts by the enum for the specified property.  When the two
	/// parts are compared, the enums are converted to strings
	/// using Enum.GetName.
	/// </summary>
	public class EnumSortLevel : SortLevel 
	{
		public EnumSortLevel() : base() 
		{
		}

		public EnumSortLevel(string property) : base(property) 
		{

		}

		public override string ToString()
		{
		    return $"[EnumSortLevel=\"{Property}\"]";
		}

		public override int Compare(Part x, Part y)
		{
	        object ex = x.GetValue(Property);
	        object ey = y.GetValue(Property);
	        // Orders by enum name, alphabetically rather than numerically. A value with no defined
	        // name gives null and sorts first.
	        return string.Compare(Enum.GetName(ex.GetType(),ex),Enum.GetName(ey.GetType(),ey));
        }

	}

	/// <summary>
	/// Reads in a group of parts and sorts them according to
	/// the specified sort levels.  These sorted parts can
	/// then be looked up using the lookup method.
	/// </summary>
	public class PartSort
	{
		private string m_name;
		private SortLevel[] m_levels;
		private Part[] m_sortedParts;

		public PartSort() 
		{
		}

		public PartSort(params SortLevel[] orderBy) 
		{
			Levels = orderBy;
		}

		public PartSort(string name,params SortLevel[] orderBy) 
		{
			Name = name;
			Levels = orderBy;
		}

		/// <summary>
		/// The name of this sort.  Parts are generally
		/// passed to this sort using a name.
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
		/// Indicates the number of levels that this sort has.
		/// This is the number of values that must be passed
		/// to the lookup method.
		/// </summary>
		public int NumLevels 
		{
			get 
			{
				if(m_levels != null) 
				{
					return m_levels.Length;
				} 
				else 
				{
					return 0;
				}
			}
		}

		/// <summary>
		/// Retrieves or sets the sort levels.
		/// </summary>
		public SortLevel[] Levels 
		{
			get 
			{
				return m_levels;
			}
			set 
			{
				m_levels = value;
			}
		}

		/// <summary>
		/// Sorts the specified parts according to the
		/// sort levels.
		/// </summary>
		/// <param name="parts">The parts to be sorted.</param>
		public void Sort(List<Part> parts)
		{
		    // An empty or null list leaves the previous sorted array in place.
		    if (parts == null || parts.Count <= 0)
		    {
		        return;
		    }
		    m_sortedParts = parts.ToArray();
		    // With no levels the parts stay in list order.
		    if (m_levels != null && m_levels.Length > 0)
		    {
		        SortLevel(0, m_sortedParts.Length, 0);
		    }
        }

		/// <summary>
		/// Recursively sorts at each level.
		/// </summary>
		private void SortLevel(int index, int count, int level) 
		{
			// Sorts this range by one level, then re-sorts each run of equal values by the next
			// level. With levels (Family, Type), all parts are ordered by Family, then each Family
			// run is ordered by Type.
			Array.Sort(m_sortedParts,index,count,m_levels[level]);

			if(level + 1 < m_levels.Length) 
			{
				Part comp = null;
				int startIndex = index; // where the group starts with the same level
				comp = m_sortedParts[index];
				for(int i = index + 1,c = index + count;i < c;i++) 
				{
					Part current = m_sortedParts[i];
					// Runs are contiguous after the sort, so comparing with the run's first part
					// finds each boundary.
					if(m_levels[level].Compare(comp,current) != 0)  // different level
					{
						int sortCount = i - startIndex;
						if(sortCount > 1) // need to do a sort here
						{ 
							SortLevel(startIndex,sortCount,level + 1);
						}
						startIndex = i;
						comp = current;
					}
				}

				// now we need to take care of the last ones
				int tmp = index + count - startIndex;
				if(tmp > 1) 
				{
					SortLevel(startIndex,tmp,level + 1);
				}
			}
		}

		/// <summary>
		/// Clears the sort tree.  Clearing is done
		/// to free up memory.
		/// </summary>
		public void Clear() 
		{
			m_sortedParts = null;
		}

		/// <summary>
		/// Looks up the specified part using the sort.
		/// </summary>
		/// <param name="values">The values for each
		/// level to search for.</param>
		/// <returns>The parts, if any, that match the
		/// search.</returns>
		public Part[] Lookup(params object[] values) 
		{
			if(values.Length == 0) 
			{
				// Returns the internal array itself, so changes a caller makes to it also change
				// later lookups.
				return m_sortedParts;
			}
			// Sort must have run with parts since the last Clear. values may not be longer than
			// Levels.
			return Lookup(values,0,m_sortedParts.Length,0);
		}

		/// <summary>
		/// Recursively looks up the data.
		/// </summary>
		private Part[] Lookup(object[] values,int index,int count,int level) 
		{
			// A probe carrying only this level's property, so the comparer reads the same property
			// from both sides.
			Part comp = new Part();
			comp.AddProperty(m_levels[level].Property,values[level]);
			// BinarySearch may land anywhere in a run of equal parts, so the run is widened both
			// ways below.
			int location = Array.BinarySearch(m_sortedParts,index,count,comp,m_levels[level]);
			if(location >= 0) 
			{
				int min = location;
				while(min - 1 >= index && m_levels[level].Compare(m_sortedParts[min - 1],comp) == 0) 
				{
					min--;
				}
				int max = location;
				while(max + 1 < index + count && m_levels[level].Compare(m_sortedParts[max + 1],comp) == 0) 
				{
					max++;
				}
				// Fewer values than levels returns every part matching the given prefix.
				if(level + 1 < values.Length) 
				{
					return Lookup(values,min,max - min + 1,level+ 1);
				} 
				else 
				{
					// we found the set that we have been looking for
					Part[] subParts = new Part[max - min + 1];
					Array.ConstrainedCopy(m_sortedParts,min,subParts,0,max - min + 1);
					return subParts;
				}
			}

			// No match gives null, not an empty array.
			return null;
		}

		public override string ToString()
		{
		    StringBuilder buffer = new StringBuilder($"PartSort \"{Name}\" with {NumLevels} levels: ");
	        if (m_levels != null)
	        {
	            foreach (SortLevel level in m_levels)
	            {
	                buffer.Append(level.ToString() + "; ");
	            }
	        }
	        // Drops the trailing space after the last "; ", or after the colon when there are no
	        // levels, so the text ends in ";." or ":.".
	        buffer.Remove(buffer.Length - 1, 1);
	        buffer.Append('.');
	        return buffer.ToString();
        }
	}
}
