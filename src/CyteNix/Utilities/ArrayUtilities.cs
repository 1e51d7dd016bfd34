/*
 * Array helpers that each return a new array of the requested length and leave the input
 * untouched, except Swap, which reorders the given array in place. Extend and Shrink grow or trim
 * the tail, Resize picks one of them from the size difference, Insert opens a gap at an index, and
 * Extract drops a range. Each method copies the kept elements with Array.Copy or index loops, so
 * cells it does not copy keep the element type's default value.
 */
using System;

namespace CyteNix.Utilities
{
    /// <summary>
    /// Provides a collection of general algorithms performed on arrays.
    /// </summary>
    static public class ArrayUtilities
    {
        //increases the size of the generic array, filling with default values
        public static Type[] Extend<Type>(Type[] array, int offset)
        {
            if (offset < 0) throw new System.InvalidOperationException("Offset must be a positive number!");
            // Only the first array.Length cells are copied, so the added tail holds default
            // values, such as 0 or null.
            Type[] newArray = new Type[array.Length + offset];
            System.Array.Copy(array, newArray, array.Length);
            return newArray;
        }

        //increases the size of the generic array, filling the empty cells with the given filler
        public static Type[] Extend<Type>(this Type[] array, int offset, Type filler)
        {
            if (offset < 0) throw new System.InvalidOperationException("Offset must be a positive number!");
            Type[] newArray = new Type[array.Length + offset];
            System.Array.Copy(array, newArray, array.Length);
            for(int i = array.Length; i < newArray.Length; ++i)
            {
                newArray[i] = filler;
            }
            return newArray;
        }

        //shrinks the size of the generic array by removing the last elements
        public static Type[] Shrink<Type>(this Type[] array, int offset)
        {
            if (offset < 0) throw new System.InvalidOperationException("Offset must be a positive number!");
            // Clamping lets an offset larger than the array yield an empty array instead of a
            // negative length.
            offset = Math.Min(offset, array.Length);
            Type[] newArray = new Type[array.Length - offset];
            System.Array.Copy(array, newArray, newArray.Length);
            return newArray;
        }

        //resizes the generic array to the given size
        public static Type[] Resize<Type>(Type[] array, int size)
        {
            if (size < 0) throw new System.InvalidOperationException("Can't assign negative array size!");
            // For a 5-element array and size 3, diff is -2 and Shrink drops the last two elements;
            // a diff of zero goes to Extend and returns an equal-length copy.
            int diff = size - array.Length;
            if (diff < 0)
            {
                return Shrink(array, Math.Abs(diff));
            }
            else return Extend(array, diff);
        }

        //inserts elements with default values into the specified index
        public static Type[] Insert<Type>(Type[] array, int start, int count)
        {
            if(count < 0)
            {
                throw new System.InvalidOperationException("Can't insert a negative number of items!");
            }

            // Start must index an existing element, so an empty array always throws and nothing
            // can be inserted after the last element.
            if(start < 0 || start >= array.Length)
            {
                throw new System.InvalidOperationException("The specified insertion index is invalid.");
            }

            Type[] newArray = new Type[array.Length + count];
            
            int i = 0;
            for(; i < start; ++i)
            {
                newArray[i] = array[i];
            }
            
            // Copying resumes at start + count, leaving the gap at default values: length 4, start
            // 1, count 2 gives length 6, with old elements 1..3 moved to 3..5.
            for (int j = i + count; j < newArray.Length; ++j)
            {
                newArray[j] = array[i];
                ++i;
            }
            return newArray;
        }

        //inserts given value elements into the specified index
        public static Type[] Insert<Type>(Type[] array, int start, int count, Type filler)
        {
            if (count < 0)
            {
                throw new System.InvalidOperationException("Can't insert a negative number of items!");
            }

            if (start < 0 || start >= array.Length)
            {
                throw new System.InvalidOperationException("The specified insertion index is invalid.");
            }

            Type[] newArray = new Type[array.Length + count];

            int i = 0;
            for (; i < start; ++i)
            {
                newArray[i] = array[i];
            }

            int j = i;
            // Fills the gap [start, start + count) with the filler before shifting the rest.
            for(; j < i + count; ++j)
            {
                newArray[j] = filler;
            }
            
            for (; j < newArray.Length; ++j)
            {
                newArray[j] = array[i];
                ++i;
            }
            return newArray;
        }

        //extracts all elements from the starting index to (start + count)
        public static Type[] Extract<Type>(Type[] array, int start, int count)
        {
            if (start < 0 || start  >= array.Length)
            {
                throw new System.InvalidOperationException("The specified extraction index is invalid.");
            }

            // Count is clamped to the elements left from start: length 5, start 3, count 10
            // becomes 2, while a negative count becomes 0 and returns a plain copy.
            count = Math.Max(0, Math.Min(count, array.Length - start));

            // The result holds the array with the range removed, not the range itself.
            Type[] newArray = new Type[array.Length - count];
            
            int i = 0;
            for (; i < start; ++i)
            {
                newArray[i] = array[i];
            }

            // i keeps counting from start, so elements after the removed range close the gap.
            for (int j = i + count; j < array.Length; ++j)
            {
                newArray[i] = array[j];
                ++i;
            }
            return newArray;
        }

        //swaps the values in the two given indexes
        public static void Swap<Type>(Type[] array, int first, int second)
        {
            // Indexes are not checked here; an out-of-range one throws from the array access.
            Type temp = array[first];
            array[first] = array[second];
            array[second] = temp;
        }
    }
}
