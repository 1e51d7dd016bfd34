#region Using Directives

using System;
using BelveVik.WirelessDesigner.Common;

#endregion

namespace BelveVik.WirelessDesigner {
    /// <summary>
    /// A GlobalPosition is a simple structure which provides a way to represent a specific point on the surface of the earth.
    /// </summary>
    public struct GlobalPosition {
        /// <summary>
        /// The minimum value a position can be.
        /// </summary>
        public static GlobalPosition MinValue = new GlobalPosition(Double.MinValue, Double.MinValue);

        /// <summary>
        /// The maximum value a position can be.
        /// </summary>
        public static GlobalPosition MaxValue = new GlobalPosition(Double.MaxValue, Double.MaxValue);

        /// <summary>
        /// The latitude of the position
        /// </summary>
        public double latitude;

        /// <summary>
        /// The longitude of the position.
        /// </summary>
        public double longitude;

        /// <summary>
        /// Initializes a new instance of the GlobalPosition struct
        /// </summary>
        /// <param name="latitudeValue">The latitude of the position.</param>
        /// <param name="longitudeValue">The longitude of the position.</param>
        public GlobalPosition(double latitudeValue, double longitudeValue) {
            latitude = latitudeValue;
            longitude = longitudeValue;
        }

        /// <summary>
        /// Constructs a GlobalPosition value from a DMS string.
        /// </summary>
        /// <param name="value">The string to parse.</param>
        /// <param name="positive">Whether to use the North/South or East/West directions.</param>
        /// <returns>The global position value.</returns>
        public static double GlobalPosFromDMSString(string value, bool positive) {
            // Needs at least three ':'-separated parts or indexing throws; parts past the third
            // are ignored. Double.Parse follows the current culture.
            string[] strValues = value.Split(':');

            double dAxisValue = Double.Parse(strValues[0]);
            double dMinuteValue = Double.Parse(strValues[1]);
            double dSecondValue = Double.Parse(strValues[2]);

            // Seconds fold into minutes, then minutes into degrees: "45:30:36" gives 30 + 36/60 =
            // 30.6 minutes, and 45 + 30.6/60 = 45.51 degrees.
            dMinuteValue += dSecondValue / 60;
            dAxisValue += dMinuteValue / 60;

            // The sign comes only from positive. Parts are summed as given, so "-45:30:0" yields
            // -44.5, not -45.5.
            if (!positive) {
                dAxisValue = -dAxisValue;
            }

            return dAxisValue;
        }

        /// <summary>
        /// Constructs a GlobalPosition value from DMS values.
        /// </summary>
        /// <param name="degrees">The degrees to use.</param>
        /// <param name="minutes">The minutes to use.</param>
        /// <param name="seconds">The seconds to use.</param>
        /// <param name="positive">Whether to use the North/South or East/West directions.</param>
        /// <returns>The global position value.</returns>
        public static double GlobalPosFromDMS(double degrees, double minutes, double seconds, bool positive) {
            // Same conversion as the string form: 45, 30, 36 gives 45.51, negated when positive is
            // false.
            minutes += seconds / 60;
            degrees += minutes / 60;

            if (!positive) {
                degrees = -degrees;
            }

            return degrees;
        }

        /// <summary>
        /// Converts a "dd:mm" string to a GlobalPosition value.
        /// </summary>
        /// <param name="value">The string to parse.</param>
        /// <param name="positive">Whether to use the North/South or East/West directions.</param>
        /// <returns>The global position value.</returns>
        public static double GlobalPosFromDMString(string value, bool positive) {
            string[] strValues = value.Split(':');

            double dAxisValue = Double.Parse(strValues[0]);
            double dMinuteValue = Double.Parse(strValues[1]);

            // Only degrees and minutes: "45:30" gives 45 + 30/60 = 45.5.
            dAxisValue += dMinuteValue / 60;

            if (!positive) {
                dAxisValue = -dAxisValue;
            }

            return dAxisValue;
        }

        /// <summary>
        /// Constructs a GlobalPosition value from DM values.
        /// </summary>
        /// <param name="degrees">The degrees to uuse.</param>
        /// <param name="minutes">The minutes to use.</param>
        /// <param name="positive">Whether to use the North/South or East/West directions.</param>
        /// <returns>The global position value.</returns>
        public static double GlobalPosFromDMString(double degrees, double minutes, bool positive) {
            // Numeric counterpart of the "dd:mm" parse: 45, 30 gives 45.5 before the sign is
            // applied.
            degrees += minutes / 60;

            if (!positive) {
                degrees = -degrees;
            }

            return degrees;
        }

        /// <summary>
        /// Gets the distance between two positions.
        /// </summary>
        /// <param name="units">The units to use for the results.</param>
        /// <param name="pos1">The first position.</param>
        /// <param name="pos2">The second position.</param>
        /// <returns>The distance between the two positions.</returns>
        public static double GetDistance(PhysicalValue.Unit units, GlobalPosition pos1, GlobalPosition pos2) {
            // Degrees are converted to radians because Math trigonometric functions take radians.
            double lat1 = Math.PI * pos1.latitude / 180;
            double long1 = Math.PI * pos1.longitude / 180;
            double lat2 = Math.PI * pos2.latitude / 180;
            double long2 = Math.PI * pos2.longitude / 180;

            // The earth is treated as a sphere of this radius, so results are great-circle
            // distances with no ellipsoid correction.
            const double EarthRadiusInMeters = 6378000.137;

            // Spherical law of cosines: the central angle in radians times the radius gives
            // meters, which are then converted to the requested units.
            return PhysicalValue.GetDistance(
                Math.Acos(Math.Max(-1.0, Math.Min(1.0, Math.Cos(lat1) * Math.Cos(lat2) * Math.Cos(long2 - long1) + Math.Sin(lat1) * Math.Sin(lat2)))) * EarthRadiusInMeters,
                PhysicalValue.METERS,
                units);
        }

        /// <summary>
        /// Gets the X and Y offsets of the second position in relation to the first.
        /// </summary>
        /// <param name="units">The units to use.</param>
        /// <param name="pos1">The First position.</param>
        /// <param name="pos2">The second position.</param>
        /// <param name="x">The resulting X offset.</param>
        /// <param name="y">The resulting y offset.</param>
        public static void GetXYOffsets(PhysicalValue.Unit units, GlobalPosition pos1, GlobalPosition pos2, out double x, out double y) {
            double lat1 = Math.PI * pos1.latitude / 180;
            double long1 = Math.PI * pos1.longitude / 180;
            double lat2 = Math.PI * pos2.latitude / 180;
            double long2 = Math.PI * pos2.longitude / 180;

            double theta = Math.Atan2(
                Math.Sin(long2 - long1) * Math.Cos(lat2), 
                Math.Cos(lat1) * Math.Sin(lat2) - Math.Sin(lat1) * Math.Cos(lat2) * Math.Cos(long2 - long1));

            // Atan2 gives a bearing measured clockwise from north. Subtracting a quarter turn
            // makes east angle 0, so a point due east gets x = distance, y = 0. A point due north
            // gets y = -distance, so y grows southward.
            theta -= Math.PI / 2;
            // C# % keeps the dividend's sign, so theta may stay negative; Sin and Cos give the
            // same results either way.
            theta %= 2 * Math.PI;

            // The offset length is the great-circle distance, so x and y keep the units passed in.
            double distance = GetDistance(units, pos1, pos2);
            y = distance * Math.Sin(theta);
            x = distance * Math.Cos(theta);
        }

        /// <summary>
        /// Gets the position as coordinates in 3D space.
        /// </summary>
        /// <param name="units">The units to use.</param>
        /// <param name="pos">The position.</param>
        /// <param name="x">The resulting X coordinate.</param>
        /// <param name="y">The resulting Y coordinate.</param>
        /// <param name="z">The resulting Z coordinate.</param>
        public static void GetCartesianCoordinates(PhysicalValue.Unit units, GlobalPosition pos, out double x, out double y, out double z) {
            // Altitude is ignored. Every point lies on the sphere of radius EarthRadiusInMeters,
            // converted to units.
            double lat = Math.PI * pos.latitude / 180;
            double lon = Math.PI * pos.longitude / 180;

            const double EarthRadiusInMeters = 6378000.137;

            double distance = EarthRadiusInMeters;
            distance = PhysicalValue.GetDistance(distance, PhysicalValue.METERS, units);

            // X points to latitude 0 / longitude 0, Y to longitude 90 east, Z to the north pole.
            x = distance * Math.Cos(lat) * Math.Cos(lon);
            y = distance * Math.Cos(lat) * Math.Sin(lon);
            z = distance * Math.Sin(lat);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode() {
            return base.GetHashCode();
        }

        /// <summary>
        /// Determines whether this instance and a specified object, which must also be a GlobalPosition object, have the same value.
        /// </summary>
        /// <param name="obj">A GlobalPosition to compare.</param>
        /// <returns>True if equal.</returns>
        public override bool Equals(object obj) {
            if (!(obj is GlobalPosition)) {
                return false;
            }

            // Equality is exact double comparison through operator ==, with no tolerance.
            // Positions holding NaN never compare equal.
            return (this == (GlobalPosition)obj);
        }

        /// <summary>
        /// Determines whether two specified instances of GlobalPosition are equal.
        /// </summary>
        /// <param name="pos1">A GlobalPosition.</param>
        /// <param name="pos2">A GlobalPosition.</param>
        /// <returns>True if equal.</returns>
        public static bool operator ==(GlobalPosition pos1, GlobalPosition pos2) {
            // Both components must match exactly; 1e-12 of difference makes two positions unequal.
            if (pos1.latitude == pos2.latitude && pos1.longitude == pos2.longitude) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether two specified instances of GlobalPosition are not equal.
        /// </summary>
        /// <param name="pos1">A GlobalPosition.</param>
        /// <param name="pos2">A GlobalPosition.</param>
        /// <returns>True if not equal.</returns>
        public static bool operator !=(GlobalPosition pos1, GlobalPosition pos2) {
            return !(pos1 == pos2);
        }
    } // end class GlobalPosition
} // end namespace BelveVik.WirelessDesigner
