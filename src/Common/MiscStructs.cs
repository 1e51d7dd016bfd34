using System;
using System.Collections.Generic;

namespace BelveVik.WirelessDesigner.Common
{
    /// <summary>
    /// Holds three arrays of doubles that define the minimum signal strengths at each rate for a specific frequency
    /// rateIndex is the index of the RadioRate that is currently being evaluated.
    /// </summary>
    public struct SignalLevels
    {
        /// <summary>
        /// The three arrays are references, so copies of this struct share them and see each
        /// other's element changes. Only rateIndex is independent per copy.
        /// </summary>
        public SignalLevels(double[] good, double[] moderate, double[] weak, int index)
        {
            goodSignal = good;
            moderateSignal = moderate;
            weakSignal = weak;
            rateIndex = index;
        }
        public double[] goodSignal;
        public double[] moderateSignal;
        public double[] weakSignal;

        public int rateIndex;
    }

    /// <summary>
    /// The loss of a cable type at one frequency.
    /// </summary>
    public struct LossByFrequency
    {
        public double frequency;
        public double lossPer100Feet;
    }

    /// <summary>
    /// A named variable.
    /// </summary>
    public struct GlobalVar
    {
        public string name;
    }

    /// <summary>
    /// Bounds stay ordered so Low never exceeds High. The setters clamp rather than swap: for 2400
    /// to 2480, setting Low to 2500 leaves Low at 2480.
    /// </summary>
    public class FrequencyRange
    {
        private double m_low = 0.0f, m_high = 0.0f;

        public FrequencyRange() { }
        public FrequencyRange(double value1, double value2)
        { Set(value1, value2); }
        /// <summary>
        /// Argument order doesn't matter. Set(2480, 2400) gives Low 2400 and High 2480.
        /// </summary>
        public void Set(double value1, double value2)
        {
            m_low = Math.Min(value1, value2);
            m_high = Math.Max(value1, value2);
        }
        public double Low { get { return m_low; } set { m_low = Math.Min(value, m_high); } }
        public double High { get { return m_high; } set { m_high = Math.Max(value, m_low); } }

        public double GetAverageFrequency()
        {
            // Midpoint of the range, e.g. 2400 to 2480 gives 2440.
            return (m_high + m_low) / 2;
        }
        /// <summary>
        /// Both ends are inclusive, so a range contains itself. A null other throws.
        /// </summary>
        public bool ContainsFrequency(FrequencyRange other)
        {
            if (m_high >= other.m_high && m_low <= other.m_low)
                return true;
            else
                return false;
        }
    }

    public static class Measurements
    {
        public const double EARTH_RADIUS_METERS = 6378000.137;

        public const int METERS_PER_KILOMETER = 1000;
        public const int FEET_PER_MILE = 5280;
        /// <summary>
        /// 1 ft is exactly 0.3048 m, so one mile of 5280 ft is 1609.344 m.
        /// </summary>
        public const double METERS_PER_FOOT = 0.3048;

        /// <summary>
        /// Converts milliwatts to DBM: DBM = 10 * Log(miliWatts).  
        /// 
        /// It would also work with simple transmit power if the power is expressed in watts
        /// </summary>
        /// <param name="milliWatts">The power in milliwatts to convert to DBM</param>
        public static double ConvertMWToDBM(double milliWatts)
        {
            // 100 mW gives 20 dBm and 1 mW gives 0 dBm. Zero gives negative infinity and a
            // negative input gives NaN, not an exception.
            return 10.0 * Math.Log10(milliWatts);
        }
        /// <summary>
        /// Converts DBM to miliwatts: mW = 10 ^ (DBM/10)
        /// 
        /// It would also work with simple transmit power if the power is expressed in DBW
        /// </summary>
        /// <param name="dBm">The power in DBM to convert to milliwatts</param>
        public static double ConvertDBMToMW(double dBm)
        {
            // Inverse of ConvertMWToDBM: 30 dBm gives 1000 mW and -10 dBm gives 0.1 mW.
            return Math.Pow(10, dBm / 10);
        }
    }

    static public class BinarySearch
    {
        public delegate T ValueProcessing<T>(T value);

        /// <summary>
        /// Binary search over values[startIndex .. startIndex+count-1], which must be sorted
        /// ascending by comparison on processVal(element). The cutoff itself is not passed through
        /// processVal. An exact match returns its index. Otherwise cutHigh returns the first
        /// element above cutoff and false returns the last element below it, or -1 if there is
        /// none. Example: {1,3,5,7} with cutoff 4 gives 2 with cutHigh and 1 without.
        /// </summary>
        static public int FindCutoff<T>(T[] values, int startIndex, int count, T cutoff, bool cutHigh,
                                        IComparer<T> comparison, ValueProcessing<T> processVal)
        {
            // Build the search bounds
            int start = startIndex, middle = 0, end = startIndex + count - 1;
            int comparisonResult = 0;

            while (end >= start)
            {
                middle = (end + start) / 2;

                comparisonResult = comparison.Compare(processVal(values[middle]), cutoff);
                if (comparisonResult == 0)
                    return middle;
                if (comparisonResult > 0)
                    end = middle - 1;
                else
                    start = middle + 1;
            }

            // When the loop ends, middle is the last probed index and comparisonResult says which
            // side of cutoff it lies on. The wanted neighbour is therefore at most one step away.
            if (cutHigh)
            {
                if (comparisonResult > 0)
                    return middle;
                else if ((middle + 1) < startIndex + count)
                    return middle + 1;
            }
            else
            {
                if (comparisonResult < 0)
                    return middle;
                else if ((middle - 1) >= startIndex)
                    return middle - 1;
            }
            return -1;
        }
        static public int FindCutoff<T>(T[] values, T cutoff, bool cutHigh,
                                        IComparer<T> comparison, ValueProcessing<T> processVal)
        { return FindCutoff<T>(values, 0, values.Length, cutoff, cutHigh, comparison, processVal); }
        static public int FindCutoff<T>(T[] values, T cutoff, bool cutHigh, ValueProcessing<T> processVal)
        { return FindCutoff<T>(values, cutoff, cutHigh, Comparer<T>.Default, processVal); }

        /// <summary>
        /// Same search, comparing elements directly without a transform.
        /// </summary>
        static public int FindCutoff<T>(this T[] values, int startIndex, int count, T cutoff, bool cutHigh,
                                        IComparer<T> comparison)
        {
            // Build the search bounds
            int start = startIndex, middle = 0, end = startIndex + count - 1;
            int comparisonResult = 0;

            while (end >= start)
            {
                middle = (end + start) / 2;

                comparisonResult = comparison.Compare(values[middle], cutoff);
                if (comparisonResult == 0)
                    return middle;
                if (comparisonResult > 0)
                    end = middle - 1;
                else
                    start = middle + 1;
            }

            if (cutHigh)
            {
                if (comparisonResult >= 0)
                    return middle;
                else if ((middle + 1) < startIndex + count)
                    return middle + 1;
            }
            else
            {
                if (comparisonResult < 0)
                    return middle;
                else if ((middle - 1) >= startIndex)
                    return middle - 1;
            }
            return -1;
        }
        static public int FindCutoff<T>(this T[] values, T cutoff, bool cutHigh, IComparer<T> comparison)
        { return FindCutoff<T>(values, 0, values.Length, cutoff, cutHigh, comparison); }
        static public int FindCutoff<T>(T[] values, T cutoff, bool cutHigh)
        { return FindCutoff<T>(values, cutoff, cutHigh, Comparer<T>.Default); }
    }

    #region Standard Comparers For various structs/classes

    /// <summary>
    /// Compares two connectors by their codes / ID numbers
    /// </summary>
    public class ConnectorComparer : IComparer<Connector>
    {
        /// <summary>
        /// Orders ascending by Code. A null argument throws.
        /// </summary>
        public int Compare(Connector x, Connector y)
        {
            if (x.Code > y.Code)
                return 1;
            if (x.Code < y.Code)
                return -1;
            return 0;
        }
    }

    /// <summary>
    /// Compares two cables by their lengths in millimeters
    /// </summary>
    public class CableLengthComparer : IComparer<Part>
    {
        public int Compare(Part x, Part y)
        {
            // Length is read by name and converted with Convert.ToInt32 before comparing. A value
            // that cannot convert throws from inside the sort.
            int nLengthX = Convert.ToInt32(x.GetValue("Length"));
            int nLengthY = Convert.ToInt32(y.GetValue("Length"));

            if (nLengthX > nLengthY)
                return 1;
            if (nLengthX < nLengthY)
                return -1;
            return 0;
        }
    }

    /// <summary>
    /// Compares two parts by their utilities
    /// </summary>
    public class PartUtilityComparer : IComparer<Part>
    {
        public int Compare(Part x, Part y)
        {
            if (x.Utility > y.Utility)
                return 1;
            if (x.Utility < y.Utility)
                return -1;
            return 0;
        }
    }

    /// <summary>
    /// Compares two GlobalVar structurs by their names
    /// </summary>
    public class GlobalVarComparer : IComparer<GlobalVar>
    {
        public int Compare(GlobalVar x, GlobalVar y)
        {
            // Comparer.Default compares the names using the current culture, and a null name sorts
            // before any other.
            return System.Collections.Comparer.Default.Compare(x.name, y.name);
        }
    }
    #endregion

}
