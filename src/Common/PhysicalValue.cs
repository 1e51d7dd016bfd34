/*
 * Stores a distance as a number, a unit group (English or metric) and a base level within that
 * group (inches, feet or miles; centimeters, meters or kilometers), and converts, compares and
 * prints it. A static constructor fills per-group level factors, display strings from
 * PWDStringTable, and a table of ratios between groups. Each instance derives m_difLevelRatios
 * from these through InitRatios, and conversions scale m_value by those ratios. Any change to the
 * unit group or base level must rebuild m_difLevelRatios, which the UnitGroup, BaseUnitLevel and
 * UnitDetails setters do. Arithmetic and comparison operators first express the right operand in
 * the left operand's group and level.
 */
using System;
using System.Text;

namespace BelveVik.WirelessDesigner.Common
{
    /// <summary>
    /// Instances are mutable: Convert and the setters change the value and units in place.
    /// </summary>
    public class PhysicalValue : ICloneable
    {
        // Constants
        public const int NUM_LEVELS = 3;
        /// <summary>
        /// Level indices run from the smallest unit of a group (0: inches or centimeters) to the
        /// largest (2: miles or kilometers), matching the static Unit fields below.
        /// </summary>
        public const int SMALL_LEVEL = 0;
        public const int MEDIUM_LEVEL = 1;
        public const int LARGE_LEVEL = 2;

        #region Inner Structs for Unit Information
        public enum UnitType
        {
            EnglishDistance,
            MetricDistance,
            /// <summary>
            /// NUM_TYPES is not a unit; it only sizes the per-group tables, so a new group must be
            /// added before it and given entries in the static constructor.
            /// </summary>
            NUM_TYPES
        };

        /// <summary>
        /// Pairs a unit group with a level. The level is not checked here, and static helpers such
        /// as GetUnitName index their arrays with it directly, so it must be 0 to 2 there.
        /// </summary>
        public struct Unit
        {
            public UnitType unit;
            public int level;
            public Unit(UnitType newUnit, int newLevel) { unit = newUnit; level = newLevel; }
        }
        #endregion

        #region Static Unit Details
        public static readonly Unit INCHES = new Unit(UnitType.EnglishDistance, 0);
        public static readonly Unit FEET = new Unit(UnitType.EnglishDistance, 1);
        public static readonly Unit MILES = new Unit(UnitType.EnglishDistance, 2);
        public static readonly Unit CENTIMETERS = new Unit(UnitType.MetricDistance, 0);
        public static readonly Unit METERS = new Unit(UnitType.MetricDistance, 1);
        public static readonly Unit KILOMETERS = new Unit(UnitType.MetricDistance, 2);

        /// <summary>
        /// Per-group table: conversions[k] is how many level-k units make one level-0 unit,
        /// abbreviations and names hold the display text per level, and numLevels is the length of
        /// all three.
        /// </summary>
        private struct UnitValues
        {
            public double[] conversions;
            public string[] abbreviations;
            public string[] names;
            public int numLevels;
        };
        private static UnitValues[] m_unitValues = new UnitValues[(int)UnitType.NUM_TYPES];
        /// <summary>
        /// Factor from the level-0 unit of the row group to the level-0 unit of the column group;
        /// for example, [English, Metric] = 2.54 turns inches into centimeters.
        /// </summary>
        static private double[,] m_interUnitRatios = new double[(int)UnitType.NUM_TYPES, (int)UnitType.NUM_TYPES];
        #endregion


        #region Manipulation of Unit Details
        /// <summary>
        /// Slots 0 and 1 are filled by number and must line up with EnglishDistance and
        /// MetricDistance in UnitType.
        /// </summary>
        static PhysicalValue()
        {
            m_unitValues[0].numLevels = 3;
            m_unitValues[0].conversions = new double[3];
            m_unitValues[0].conversions[0] = 1;
            // 1 inch = 1/12 foot = 1/63360 mile.
            m_unitValues[0].conversions[1] = 1.0 / 12;
            m_unitValues[0].conversions[2] = 1.0 / 63360;
            m_unitValues[0].abbreviations = new string[3];
            m_unitValues[0].abbreviations[0] = PWDStringTable.InchesAbbr;
            m_unitValues[0].abbreviations[1] = PWDStringTable.FeetAbbr;
            m_unitValues[0].abbreviations[2] = PWDStringTable.MilesAbbr;
            m_unitValues[0].names = new string[3];
            m_unitValues[0].names[0] = PWDStringTable.Inches;
            m_unitValues[0].names[1] = PWDStringTable.Feet;
            m_unitValues[0].names[2] = PWDStringTable.Miles;

            m_unitValues[1].numLevels = 3;
            m_unitValues[1].conversions = new double[3];
            m_unitValues[1].conversions[0] = 1;
            // 1 centimeter = 0.01 meter = 0.00001 kilometer.
            m_unitValues[1].conversions[1] = 0.01;
            m_unitValues[1].conversions[2] = 0.00001;
            m_unitValues[1].abbreviations = new string[3];
            m_unitValues[1].abbreviations[0] = PWDStringTable.CentimetersAbbr;
            m_unitValues[1].abbreviations[1] = PWDStringTable.MetersAbbr;
            m_unitValues[1].abbreviations[2] = PWDStringTable.KilometersAbbr;
            m_unitValues[1].names = new string[3];
            m_unitValues[1].names[0] = PWDStringTable.Centimeters;
            m_unitValues[1].names[1] = PWDStringTable.Meters;
            m_unitValues[1].names[2] = PWDStringTable.Kilometers;


            // Same-group ratios are 1, so conversions within a group depend on the level factors
            // alone.
            m_interUnitRatios[(int)UnitType.EnglishDistance, (int)UnitType.EnglishDistance] = 1;
            m_interUnitRatios[(int)UnitType.EnglishDistance, (int)UnitType.MetricDistance] = 2.54;
            m_interUnitRatios[(int)UnitType.MetricDistance, (int)UnitType.MetricDistance] = 1;
            m_interUnitRatios[(int)UnitType.MetricDistance, (int)UnitType.EnglishDistance] = 0.39370078740157480315;
        }

        /// <summary>
        /// Used to get the conversion rate between two units.  This includes both the unit conversion and the 
        /// unit level conversion rates.
        /// </summary>
        public static double GetConversionRatio(PhysicalValue val1, PhysicalValue val2)
        {
            // Multiplying by val1's ratios[0] takes a base-level value down to its group's level-0
            // unit, and dividing by val2's ratios[0] lifts it to val2's base level. Feet to meters
            // gives 2.54 * 12 / 100 = 0.3048. Only the units are read, not Value.
            return (m_interUnitRatios[(int)val1.m_unit, (int)val2.m_unit])*
                   (val1.m_difLevelRatios[0]) /
                   (val2.m_difLevelRatios[0]);
        }
        /// <summary>
        /// Used to get the conversion rate between two unit details
        /// </summary>
        public static double GetConversionRatio(Unit u1, Unit u2)
        {
            // Builds the same ratio from plain Unit values, computing each level table on demand
            // with InitRatios.
            double dRatio = m_interUnitRatios[(int)u1.unit, (int)u2.unit];
            double[] dLevelRatioX = InitRatios(u1.unit,u1.level);
            dRatio *= dLevelRatioX[0]; 
            dLevelRatioX = InitRatios(u2.unit,u2.level);
            dRatio /= dLevelRatioX[0];
            return dRatio;
        }

        public static string GetMathimaticalAbbreviation(Unit value)
        {
            // Throws if level is outside the group's 0 to 2 range.
            return m_unitValues[(int)value.unit].abbreviations[value.level];
        }
        public static string GetUnitName(Unit value)
        {
            return m_unitValues[(int)value.unit].names[value.level];
        }
        /// <summary>
        /// GetDistance(10, FEET, METERS) returns 10 * 0.3048 = 3.048.
        /// </summary>
        public static double GetDistance(double d, Unit unit, Unit desiredUnit)
        {
            return d * GetConversionRatio(unit, desiredUnit);
        }

        public static PhysicalValue GetPhysicalDistance(double d, Unit unit, Unit desiredUnit)
        {
            return new PhysicalValue(d * GetConversionRatio(unit, desiredUnit), desiredUnit);
        }
        #endregion


        #region Class Parameters
        /// <summary>
        /// Factor from the base level to each level. For feet this is [12, 1, 1/5280], so m_value *
        /// m_difLevelRatios[k] is the distance in level k, and entry [base] is 1.
        /// </summary>
        double[] m_difLevelRatios;
        /// <summary>
        /// Index of the unit that m_value is expressed in, within m_unit's group.
        /// </summary>
        int m_baseLevel;
        /// <summary>
        /// Distance expressed in the base level of m_unit.
        /// </summary>
        double m_value;
        public int BaseUnitLevel
        {
            get
            {
                return m_baseLevel;
            }
            set
            {
                // Out-of-range levels, negatives included, fall back to 0 instead of throwing. The
                // table is rebuilt in every case, but m_value is not rescaled, so this only
                // relabels the value; Convert(int) rescales it.
                if (value >= 0 && value < m_unitValues[(int)m_unit].numLevels)
                    m_baseLevel = value;
                else
                    m_baseLevel = 0;
                m_difLevelRatios = InitRatios(m_unit, m_baseLevel);
            }
        }
        UnitType m_unit;
        bool m_printFullName;
        #endregion


        #region Constructors / Assignment
        public PhysicalValue() 
        {
            m_value = 0;
            // m_unit is set before BaseUnitLevel because that setter reads it to check the level
            // and build m_difLevelRatios.
            m_unit = UnitType.EnglishDistance;
            this.BaseUnitLevel = 0;
        }
        public PhysicalValue(int baseLevel) 
        { 
            m_value = 0;
            m_unit = UnitType.EnglishDistance;
            this.BaseUnitLevel = baseLevel;
        }
        public PhysicalValue(double distance, UnitType units) 
        {
            m_value = distance;
            m_unit = units;
            this.BaseUnitLevel = 0;
        }

        public PhysicalValue(double distance, Unit value)
        {
            m_value = distance;
            m_unit = value.unit;
            this.BaseUnitLevel = value.level;
        }

        public double Value { get { return m_value; } set { m_value = value; } }
        /// <summary>
        /// Changing the group keeps m_value as it is and only relabels it; Convert(UnitType)
        /// changes the number as well.
        /// </summary>
        public UnitType UnitGroup
        {
            get { return m_unit; }
            set
            {
                if (m_unit != value)
                {
                    m_unit = value;
                    // Resets the level when the new group has fewer levels than the current base
                    // level; with both groups at three levels this branch is not taken.
                    if (m_baseLevel >= m_unitValues[(int)m_unit].numLevels)
                        m_baseLevel = 0;
                    m_difLevelRatios = InitRatios(m_unit, m_baseLevel);
                }
            }
        }
        /// <summary>
        /// Copies into a fresh ratio array, so later changes to other do not reach this instance;
        /// m_value and m_printFullName are left as they are.
        /// </summary>
        public void CopyUnitDetails(PhysicalValue other)
        {
            m_difLevelRatios = new double[other.m_difLevelRatios.Length];
            Array.Copy(other.m_difLevelRatios, m_difLevelRatios, m_difLevelRatios.Length);
            m_unit = other.m_unit;
            m_baseLevel = other.m_baseLevel;
        }
        /// <summary>
        /// The setter takes the group first, then falls back to level 0 if the level is out of
        /// range; like UnitGroup, it does not rescale m_value.
        /// </summary>
        public Unit UnitDetails
        {
            get { return new Unit(m_unit, m_baseLevel); }
            set
            {
                m_unit = value.unit;
                if (value.level >= 0 && value.level < m_unitValues[(int)m_unit].numLevels)
                    m_baseLevel = value.level;
                else
                    m_baseLevel = 0;
                m_difLevelRatios = InitRatios(m_unit, m_baseLevel);
            }
        }
        public bool PrintFullUnitName { get { return m_printFullName; } set { m_printFullName = value; } }

        /// <summary>
        /// The value is first labelled with oldUnits at the current base level, then Convert scales
        /// it to newUnits at that same level.
        /// </summary>
        public void SetPhysicalValue(double distance, UnitType oldUnits, UnitType newUnits)
        {
            m_value = distance;
            this.UnitGroup = oldUnits;
            Convert(newUnits);
        }
        public void SetPhysicalValue(double distance, Unit oldUnitDetails, Unit newUnitDetails)
        {
            // The raw number is converted before the new unit details are assigned; (1, MILES,
            // FEET) stores 5280 in feet.
            m_value = distance * GetConversionRatio(oldUnitDetails, newUnitDetails);
            UnitDetails = newUnitDetails;
        }
        #endregion

        #region Physical Distance Conversion
        /// <summary>
        /// Stores a distance given at another level of the current group by dividing by that
        /// level's factor. With base feet, Set(24, 0) stores 24 / 12 = 2. A level outside 0 to 2
        /// throws on the array index.
        /// </summary>
        public void Set(double distance, int level)
        {
            m_value = distance / m_difLevelRatios[level];
        }
        /// <summary>
        /// Returns the value in desiredUnit at the same base level: down to level 0 of this group,
        /// across to level 0 of the target group, then up to the base level there. One meter read
        /// as English gives 1 * 0.3937 * 100 / 12, about 3.28 feet.
        /// </summary>
        public double Get(UnitType desiredUnit)
        {
            double dRatio = m_interUnitRatios[(int)m_unit, (int)desiredUnit];
            dRatio *= m_difLevelRatios[0];
            // Do a quick ratio adjustment to get to get just the interUnit ratio
            double[] dLevelRatioX = InitRatios(desiredUnit, m_baseLevel);
            dRatio /= dLevelRatioX[0];
            return m_value * dRatio;
        }
        /// <summary>
        /// No group change; 2 feet with Get(0) returns 24.
        /// </summary>
        public double Get(int level)
        {
            return m_value * m_difLevelRatios[level];
        }
        /// <summary>
        /// Takes the same cross-group step as Get(UnitType), then the target group's table moves
        /// the result from the base level to level. The operators rely on this to bring the right
        /// operand into the left one's units.
        /// </summary>
        public double Get(UnitType desiredUnit, int level)
        {
            double dRatio = m_interUnitRatios[(int)m_unit, (int)desiredUnit];
            dRatio *= m_difLevelRatios[0];
            // Do a quick ratio adjustment to get to get just the interUnit ratio
            double[] dLevelRatioX = InitRatios(desiredUnit, m_baseLevel);
            dRatio /= dLevelRatioX[0];

            return m_value * dRatio * dLevelRatioX[level];
        }
        #endregion
        #region Converstion Functions
        /// <summary>
        /// This function converts the distance from one unit type to another.  
        /// This function does not change the base level of the existing unit type
        /// </summary>
        /// <param name="newUnits">the unit type to convert to</param>
        public void Convert(UnitType newUnits)
        {
            double dRatio = m_interUnitRatios[(int)m_unit, (int)newUnits];
            dRatio *= m_difLevelRatios[0];
            // dRatio must take the old ratios[0] before UnitGroup rebuilds m_difLevelRatios and
            // the new ratios[0] after, which is why the assignment sits between them. 10 feet to
            // metric is 10 * 2.54 * 12 / 100 = 3.048 meters.
            this.UnitGroup = newUnits;
            dRatio /= m_difLevelRatios[0];
            m_value *= dRatio;
        }
        /// <summary>
        /// This function converts the distance from one unit level to another.  
        /// This function does not change the unit type of the existing unit type
        /// </summary>
        /// <param name="level">the unit level to convert to</param>
        public void Convert(int level)
        {
            // Scale first, then change the level, since the factor must come from the old base
            // level's table. An out-of-range level throws here before the setter could reset it. 2
            // feet with Convert(0) becomes 24 inches.
            m_value *= m_difLevelRatios[level];
            this.BaseUnitLevel = level;
        }
        /// <summary>
        /// This function converts the distance from one unit level to another, including a change of unit type
        /// </summary>
        public void Convert(Unit newUnit)
        {
            // Level before group: 1 mile converted to METERS becomes 5280 feet, then 1609.344
            // meters.
            Convert(newUnit.level);
            Convert(newUnit.unit);
        }
        #endregion
        #region Printing
        /// <summary>
        /// Number and abbreviation are joined with no separator, and the distance is used as given,
        /// with no conversion.
        /// </summary>
        static public string ToString(double distance, Unit units)
        {
            return distance.ToString() + GetMathimaticalAbbreviation(units);
        }
        static public string ToString(string format, double distance, Unit units)
        {
            return distance.ToString(format) + GetMathimaticalAbbreviation(units);
        }
        /// <summary>
        /// Prints the value with its unit in the base level
        /// </summary>
        /// <returns> returns the value in a string representation</returns>
        public override string ToString()
        {
            return this.Print();
        }
        /// <summary>
        /// Prints the value of this class.  It defaults to printing the value in the base level, plus any 
        /// notation that is specified from the unit names/abbreviations.
        /// </summary>
        /// <returns>The conversion value formatted as a string</returns>
        public string Print()
        { return Print(!m_printFullName, m_baseLevel); }
        /// <summary>
        /// These overloads pass the inverse of m_printFullName as the abbr flag, so by default
        /// abbreviations are printed at the base level.
        /// </summary>
        public string Print(string format)
        { return Print(format, !m_printFullName, m_baseLevel); }
        public string Print(int printLevel)
        { return Print(!m_printFullName, printLevel); }
        public string Print(string format, int printLevel)
        { return Print(format, !m_printFullName, printLevel); }
        /// <summary>
        /// Prints the current value of the class. With options to set the print level and notation
        /// </summary>
        /// <param name="abbr">True - abbreviate the unit details in the print string, otherwise spell them out</param>
        /// <param name="printLevel">The level of the value to be printed as.</param>
        public string Print(bool abbr, int printLevel)
        { return String.Format("{0}{1}", Get(printLevel), (abbr) ?
            m_unitValues[(int)m_unit].abbreviations[printLevel] :
            m_unitValues[(int)m_unit].names[printLevel]); }
        /// <summary>
        /// The level must be 0 to 2. The value is converted to that level before formatting, and
        /// format applies to the number only.
        /// </summary>
        public string Print(string format, bool abbr, int printLevel)
        { return Get(printLevel).ToString(format) + ((abbr) ?
            m_unitValues[(int)m_unit].abbreviations[printLevel] :
            m_unitValues[(int)m_unit].names[printLevel]); }

        /// <summary>
        /// Breaks the value into whole units per level. Base feet 2.5 with cutoff 0 gives 2 feet
        /// and 6 inches, each number followed by its unit text.
        /// </summary>
        public string GetBestUnitString(int cutoffLevel)
        { return GetBestUnitString((string)null, !m_printFullName, cutoffLevel); }
        public string GetBestUnitString(bool abbr, int cutoffLevel)
        { return GetBestUnitString((string)null, abbr, cutoffLevel); }
        public string GetBestUnitString(string format, int cutoffLevel)
        { return GetBestUnitString(format, !m_printFullName, cutoffLevel); }
        public string GetBestUnitString(string format, bool abbr, int cutoffLevel)
        {
            UnitValues uv = m_unitValues[(int)m_unit];
            // Calculate the values for each level of the unit
            double[] dLevelVals = new double[(int)uv.numLevels];
            // The whole part stays at the base level, and the fraction is pushed down into smaller
            // levels.
            dLevelVals[m_baseLevel] = Math.Truncate(m_value);
            double dRemainder = m_value - dLevelVals[m_baseLevel];
            for (int level = m_baseLevel - 1; level >= cutoffLevel; level-- )
            {
                // The ratio of adjacent level factors is the size step, 12 from feet to inches, so
                // 0.5 foot becomes 6 inches and only its fraction moves on.
                dRemainder *= m_difLevelRatios[level] / m_difLevelRatios[level + 1];
                dLevelVals[level] = Math.Truncate(dRemainder);
                dRemainder -= dLevelVals[level];
            }
            // Any leftover fraction lands on the lowest level kept. When cutoffLevel is above the
            // base level it stays at the base level, which lies below the cutoff and is not
            // printed.
            dLevelVals[Math.Min(cutoffLevel, m_baseLevel)] += dRemainder;
            // Carries upward: each larger level takes the whole count of the level below, so 5281
            // feet becomes 1 mile with 1 foot left, and the leftover is put back in the lower
            // level's units.
            for (int level = m_baseLevel + 1; level < dLevelVals.Length; level++)
            {
                double dStep = m_difLevelRatios[level] / m_difLevelRatios[level-1];
                double dTemp = dLevelVals[level-1] * dStep;
                dLevelVals[level] = Math.Truncate(dTemp);
                dLevelVals[level-1] = (dTemp - dLevelVals[level]) / dStep;
            }
            // Print the nonzero values.
            StringBuilder sb = new StringBuilder();
            // Levels above the cutoff are printed largest first, only when nonzero and with no
            // separator; a zero value yields an empty string.
            for (int level = dLevelVals.Length - 1; level > cutoffLevel; level--)
                if (dLevelVals[level] != 0.0f)
                    sb.Append(dLevelVals[level].ToString() + ((abbr) ? uv.abbreviations[level] : uv.names[level]));
            // Only the cutoff level uses format, since the leftover fraction is added to it when
            // cutoffLevel is at or below the base level.
            if (dLevelVals[cutoffLevel] != 0.0f)
            {
                sb.Append((format != null) ? dLevelVals[cutoffLevel].ToString(format) : dLevelVals[cutoffLevel].ToString());
                sb.Append((abbr) ? uv.abbreviations[cutoffLevel] : uv.names[cutoffLevel]);
            }
            return sb.ToString();
        }
        #endregion

        #region Internal functions

        /// <summary>
        /// Builds the base-to-level table from the group's level-0 factors. When level is at least
        /// 1, the first pass turns the higher factors into single steps from the level below. The
        /// second pass makes the entries up to level relative to it. For feet: [1, 1/12, 1/63360]
        /// becomes [1, 1/12, 1/5280], then [12, 1, 1/5280]; for miles it ends at [63360, 5280, 1].
        /// </summary>
        private static double[] InitRatios(UnitType unit, int level)
        {
            UnitValues units = m_unitValues[(int)unit];
            double[] ratios = new double[units.numLevels];
            Array.Copy(units.conversions, ratios, units.numLevels);
            for (int i = 1; i <= level; i++ )
                for (int j = i + 1; j < units.numLevels; j++ )
                    ratios[j] /= units.conversions[i];
            for (int i = 0; i <= level; i++)
                for (int j = i; j <= level; j++)
                    ratios[i] /= ratios[j];
            return ratios;
        }   

        #endregion

        #region Operators
        /// <summary>
        /// Each comparison converts d2 to d1's group and level, then compares the numbers; neither
        /// operand may be null.
        /// </summary>
        public static bool operator <(PhysicalValue d1, PhysicalValue d2)
        { return d1.Value < d2.Get(d1.UnitGroup, d1.BaseUnitLevel); }

        public static bool operator >(PhysicalValue d1, PhysicalValue d2)
        { return d1.Value > d2.Get(d1.UnitGroup, d1.BaseUnitLevel); }

        public static bool operator <=(PhysicalValue d1, PhysicalValue d2)
        { return d1.Value <= d2.Get(d1.UnitGroup, d1.BaseUnitLevel); }

        public static bool operator >=(PhysicalValue d1, PhysicalValue d2)
        { return d1.Value >= d2.Get(d1.UnitGroup, d1.BaseUnitLevel); }

        /// <summary>
        /// Two nulls are equal and a single null is unequal. Otherwise the values are compared
        /// after conversion, so 12 inches == 1 foot holds.
        /// </summary>
        public static bool operator ==(PhysicalValue d1, PhysicalValue d2)
        {
            bool b1 = (d1 as Object) != null;
            bool b2 = (d2 as Object) != null;
            if (b1 && b2)
                return d1.Value == d2.Get(d1.UnitGroup, d1.BaseUnitLevel);
            else
                return b1 == b2;
        }
        public static bool operator !=(PhysicalValue d1, PhysicalValue d2)
        {
            bool b1 = (d1 as Object) != null;
            bool b2 = (d2 as Object) != null;
            if (b1 && b2)
                return !(d1.Value == d2.Get(d1.UnitGroup, d1.BaseUnitLevel));
            else
                return b1 || b2;
        }

        /// <summary>
        /// Results take d1's unit details: 1 foot + 6 inches gives 1.5 feet.
        /// </summary>
        public static PhysicalValue operator +(PhysicalValue d1, PhysicalValue d2)
        { return new PhysicalValue(d1.Value + d2.Get(d1.UnitGroup, d1.BaseUnitLevel), d1.UnitDetails); }
        public static PhysicalValue operator -(PhysicalValue d1, PhysicalValue d2)
        { return new PhysicalValue(d1.Value - d2.Get(d1.UnitGroup, d1.BaseUnitLevel), d1.UnitDetails); }
        /// <summary>
        /// * and / use the converted number only; the result is still labelled as a distance in
        /// d1's units.
        /// </summary>
        public static PhysicalValue operator *(PhysicalValue d1, PhysicalValue d2)
        { return new PhysicalValue(d1.Value * d2.Get(d1.UnitGroup, d1.BaseUnitLevel), d1.UnitDetails); }
        public static PhysicalValue operator /(PhysicalValue d1, PhysicalValue d2)
        { return new PhysicalValue(d1.Value / d2.Get(d1.UnitGroup, d1.BaseUnitLevel), d1.UnitDetails); }


        #region Required Object Functions
        /// <summary>
        /// The copy gets the value and unit details; PrintFullUnitName is not copied and starts
        /// false.
        /// </summary>
        public object Clone()
        {
            return new PhysicalValue(this.Value, this.UnitDetails);
        }
        /// <summary>
        /// Objects that are not PhysicalValue fall back to reference equality; a null obj fails the
        /// is test and base.Equals returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is PhysicalValue)
                return this == (obj as PhysicalValue);
            return base.Equals(obj);
        }
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        #endregion
        #endregion
    }
}
