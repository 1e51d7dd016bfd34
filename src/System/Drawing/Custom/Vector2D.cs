#define DEBUG
using System.Drawing;

namespace System.Drawing.Custom
{
	///Think of a two-dimensional vector as an arrow that extends indefinitely, pointing in a given direction.
    ///Such an arrow has a direction and a length; it can also be said to be a line extending a distance to infinity.
    ///A vector shown on a cartesian grid has a value for x and a value for y.
    ///These values better be defined as the x distance and y distance from one point to another.
    ///So, if two vectors are added together, the result is simply a vector which has an x distance equal to
    ///the x distance from the origin of the first vector to the tip of the second.
    ///An appropriate y value is treated in a similar fashion.
    internal struct Vector2D
    {
		#region "Fields"

		/// <summary>
		/// Private member for the x value.
		/// </summary>
        private double m_x;

		/// <summary>
		/// Private member for the y value.
		/// </summary>
		private double m_y;
		#endregion
		#region "Constructors"
		/// <summary>
		/// Copy constructor
		/// </summary>
        public Vector2D(Vector2D other)
        {
            m_x = other.m_x;
            m_y = other.m_y;
        }

		/// <summary>
		/// Constructor that creates a vector specified by the x and y distance.
		/// </summary>
		/// <param name="x">x distance.</param>
		/// <param name="y">y distance.</param>
        public Vector2D(double x, double y)
        {
            m_x = x;
            m_y = y;
        }
		
		/// <summary>
		/// Constructor that returns the vector described by the difference 
		/// between the first and second points.
		/// </summary>
		/// <param name="p1">First point.</param>
		/// <param name="p2">Second point.</param>
        public Vector2D(Point p1, Point p2)
        {
            // Gives the vector from p2 to p1: p1 (5,3) and p2 (2,1) yield (3,2). Swapping the
            // arguments negates the result.
            m_x = p1.X - p2.X;
            m_y = p1.Y - p2.Y;
        }

		/// <summary>
		/// Constructor that returns the vector described by the difference 
		/// between the first and second points.
		/// </summary>
		/// <param name="p1">First point.</param>
		/// <param name="p2">Second point.</param>
		public Vector2D(PointF p1, PointF p2)
		{
			// Same order as the Point overload (p1 minus p2). The float differences are widened to
			// double after subtraction.
			m_x = p1.X - p2.X;
			m_y = p1.Y - p2.Y;
		}

		#endregion
		
		#region "Properties"
		/// <summary>
		/// Gets or sets the x distance.
		/// </summary>
		/// <value>The x distance in double precision.</value>
		public double X
        {
            get
            {
                return m_x;
            }
            set
            {
                m_x = value;
            }
        }
		
		
		/// <summary>
		/// Gets or sets the y distance.
		/// </summary>
		/// <value>The y distance in double precision.</value>
		public double Y
        {
            get
            {
                return m_y;
            }
            set
            {
                m_y = value;
            }
        }
		
		
		/// <summary>
		/// Gets or sets the vector's length (or magnitude).
		/// </summary>
		/// <value>The magnitude in double precision.</value>
		public double Magnitude
        {
            get
            {
                // Euclidean length: (3,4) gives 5. This is 0 only for the zero vector.
                return Math.Sqrt(Math.Pow(m_x, 2.0) + Math.Pow(m_y, 2.0));
            }
            set
            {
                //first normalize, then scale to given length
                var normalized = Normalize(this);
                // Keeps the direction and replaces the length: (3,4) with Magnitude = 10 becomes
                // (6,8). A zero vector has no direction, so Normalize divides 0 by 0 and both
                // components become NaN.
                m_x = value * normalized.X;
                m_y = value * normalized.Y;
            }
        }

        #endregion //end of Properties
        #region "Operators"
        /// <summary>
        /// Gets a hash code value that is unique to the vector.
        /// </summary>
        /// <returns>A hash code identifier.</returns>
        public override int GetHashCode()
        {
            try
            {
                // Convert.ToInt16 rounds to the nearest whole number and throws OverflowException
                // outside -32768..32767. The ushort cast keeps the 16 bits so that x fills the
                // high half and y the low half: (1,2) gives 65538.
                var x = (ushort) Convert.ToInt16(m_x);
                var y = (ushort) Convert.ToInt16(m_y);
                return (x << 16) | y;
            }
            catch (OverflowException)
            {
                // Components too large for Int16, and NaN, fall back to ValueType's field-based
                // hash.
                return base.GetHashCode();
            }
        }

		/// <summary>
		/// Returns true if the x and y distances are equal.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns>True if both vectors are equal; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // A value of another type defers to ValueType.Equals, which compares runtime types
            // first, so the result is false.
            if (!(obj is Vector2D))
                return base.Equals(obj);
            var other = (Vector2D) obj;
            return this == other;
        }
		
		/// <summary>
		/// Determines if the x and y distances between
		/// the two given vectors are equal.
		/// </summary>
		/// <param name="v1">First vector.</param>
		/// <param name="v2">Second vector.</param>
		/// <returns>True if both vectors are equal; otherwise false.</returns>
        public static bool operator ==(Vector2D v1, Vector2D v2)
        {
            // double.Epsilon is the smallest positive double, so a difference below it means the
            // difference is zero. In effect this is exact component equality, and it is what makes
            // the Int16-based hash agree with equality.
            return Math.Abs(v1.m_x - v2.m_x) < double.Epsilon && Math.Abs(v1.m_y - v2.m_y) < double.Epsilon;
        }
		
		/// <summary>
		/// Determines if the x and y distances between
		/// the two given vectors are not equal.
		/// </summary>
		/// <param name="v1">First vector.</param>
		/// <param name="v2">Second vector.</param>
		/// <returns>True if both vectors are not equal; otherwise false.</returns>
        public static bool operator !=(Vector2D v1, Vector2D v2)
        {
            return !(v1 == v2);
        }
		
		/// <summary>
		/// Adds the two given vectors.
		/// </summary>
		/// <param name="first">First vector.</param>
		/// <param name="second">Second vector.</param>
		/// <returns>A vector which is the sum of the given parameters.</returns>
        public static Vector2D operator +(Vector2D first, Vector2D second)
        {
            // Struct object initializer: starts from the zero vector and then sets both
            // components.
            return new Vector2D {X = first.X + second.X, Y = first.Y + second.Y};
        }

		/// <summary>
		/// Adds the given vector and length.
		/// </summary>
		/// <param name="vector">Vector</param>
		/// <param name="length">Length.</param>
		/// <returns>A new vector with a length equal to the vector's length plus the specified length.</returns>
        public static Vector2D operator +(Vector2D vector, double length)
        {
            var result = new Vector2D();
            // Lengthens the vector along its own direction: (3,4) + 5 gives (6,8). A zero vector
            // yields NaN components through Normalize.
            var normalized = Normalize(vector);
            result.X = vector.X + (length * normalized.X);
            result.Y = vector.Y + (length * normalized.Y);
            return result;
        }
		
		/// <summary>
		/// Subtracts the first given vector from the second.
		/// </summary>
		/// <param name="first">First vector.</param>
		/// <param name="second">Second vector.</param>
		/// <returns>A new vector which is the difference of the two given vectors</returns>
        public static Vector2D operator -(Vector2D first, Vector2D second)
        {
            return new Vector2D {X = first.X - second.X, Y = first.Y - second.Y};
        }
		
		/// <summary>
		/// Subtracts the given vector and length.
		/// </summary>
		/// <param name="vector">Vector</param>
		/// <param name="length">Length.</param>
		/// <returns>A new vector with a length equal to the vector's length subtract the specified length.</returns>
        public static Vector2D operator -(Vector2D vector, double length)
        {
            var result = new Vector2D();
            var normalized = Normalize(vector);
            // Shortens the vector along its own direction: (6,8) - 5 gives (3,4). A length larger
            // than the magnitude flips the direction, so (3,4) - 10 gives (-3,-4).
            result.X = vector.X - (length * normalized.X);
            result.Y = vector.Y - (length * normalized.Y);
            return result;
        }
		
		/// <summary>
		/// Multiplies the given vector by a scale factor.
		/// </summary>
		/// <param name="vector">Vector</param>
		/// <param name="scale">Scale factor.</param>
		/// <returns>A new vector which is equal to the original vector scaled by the specified length.</returns>
        public static Vector2D operator *(Vector2D vector, double scale)
        {
            return new Vector2D {X = vector.X * scale, Y = vector.Y * scale};
        }
		
		/// <summary>
		/// Divides the given vector by a scale factor.
		/// </summary>
		/// <param name="vector">Original vector.</param>
		/// <param name="scale">Scale factor.</param>
		/// <returns>A new scaled vector.</returns>
        public static Vector2D operator /(Vector2D vector, double scale)
        {
            // Double division does not throw, so a scale of 0 produces infinities, or NaN for a
            // zero component.
            return new Vector2D {X = vector.X / scale, Y = vector.Y / scale};
        }
		
		/// <summary>
		/// Negates the given vector.
		/// </summary>
		/// <param name="vector">Original vector.</param>
		/// <returns>A new negated vector.</returns>
        public static Vector2D operator -(Vector2D vector)
        {
            return new Vector2D(-vector.X, -vector.Y);
        }
        #endregion //end of Operators

        #region "Methods"
		/// <summary>
		/// Ensures that the vector's magnitude is equal to 1.
		/// </summary>
        public void Normalize()
        {
            //first normalize the vector by getting its length, then
            //dividing the distances by the length
            var mag = Magnitude;
            // A zero vector has magnitude 0, so both components become NaN here.
            m_x = m_x / mag;
            m_y = m_y / mag;
        }
		
		/// <summary>
		/// Creates a new normalized version of the given vector.
		/// </summary>
		/// <param name="vector">Original vector.</param>
		/// <returns>New normalized vector.</returns>
        public static Vector2D Normalize(Vector2D vector)
        {
            // Works on a copy, so the argument's components stay untouched.
            var result = new Vector2D(vector.X, vector.Y);
            result.Normalize();
            return result;
        }
		
		/// <summary>
		/// Scales the vector by the specified scale factors for
		/// x and y.
		/// </summary>
		/// <param name="scaleX">Scale factor for x.</param>
		/// <param name="scaleY">Scale factor for y.</param>
        public void Scale(double scaleX, double scaleY)
        {
            // Unequal factors change the direction as well as the length: (1,1) scaled by (2,1)
            // gives (2,1).
            m_x *= scaleX;
            m_y *= scaleY;
        }
		
		/// <summary>
		/// Rotates the vector by the given amount in radians.
		/// </summary>
		/// <param name="radians">Rotation value in radians.</param>
        public void Rotate(double radians)
        {
            //normally, we'd want to use a rotation matrix, but because we are using
            //a 2 dimensional vector, we need only solve
            var tempX = m_x*Math.Cos(radians) - m_y*Math.Sin(radians);
            // The temporaries are required because both new components are computed from the old x
            // and y. In standard axes a positive angle turns counter-clockwise: (1,0) rotated by
            // π/2 gives (0,1). With screen y pointing down, the same rotation appears clockwise.
            var tempY = m_y*Math.Cos(radians) + m_x*Math.Sin(radians);
            m_x = tempX;
            m_y = tempY;
        }
		
		/// <summary>
		/// Determines the dot product of the two given vectors. If
		/// value is zero, the vectors are orthogonal.
		/// </summary>
		/// <param name="v1">First vector.</param>
		/// <param name="v2">Second vector.</param>
		/// <returns>A double-precision value. Zero means the vectors are orthogonal.</returns>
        public static double DotProduct(Vector2D v1, Vector2D v2)
        {
            // (1,2)·(3,4) = 3 + 8 = 11. The sign tells whether the angle between the vectors is
            // under or over 90 degrees.
            return v1.X*v2.X + v1.Y*v2.Y;
        }
		
		/// <summary>
		/// Creates a vector that is perpendicular to the given one.
		/// </summary>
		/// <param name="vector">Original vector.</param>
		/// <param name="lefthand">if set to <c>true</c> [lefthand].</param>
		/// <returns>A new vector.</returns>
        public static Vector2D CrossProduct(Vector2D vector, bool lefthand)
        {
            //as an example, if the original vector has a length of 3
            //pointing to the right, this will return a vector with a 
            //length of 3 pointing up (or to the right if you are turning your head).
            //if the lefthand boolean is set to true, it will return a vector which
            //will point down (or the same thing: to the left)
            if (lefthand)
            {
                // Maps (x,y) to (-y,x): (3,0) gives (0,3). The length is always preserved.
                return new Vector2D(-vector.Y, vector.X);
            }
            else
            {
                // Maps (x,y) to (y,-x): (3,0) gives (0,-3), the opposite of the lefthand result.
                return new Vector2D(vector.Y, -vector.X);
            }
        }
		
		/// <summary>
		/// Attaches the origin of the vector to the specified
		/// point.
		/// </summary>
		/// <param name="origin">New origin of the point.</param>
		/// <returns>A new point with the origin as this vector's tip.</returns>
        public Point OffsetPoint(Point origin)
        {
            // Math.Round rounds halves to even, so 2.5 moves by 2 and 3.5 moves by 4.
            // Convert.ToInt32 throws OverflowException beyond the int range.
            return new Point(origin.X + Convert.ToInt32(Math.Round(m_x)), origin.Y + Convert.ToInt32(Math.Round(m_y)));
        }
		
		/// <summary>
		/// Attaches the origin of the vector to the specified
		/// point.
		/// </summary>
		/// <param name="origin">New origin of the point.</param>
		/// <returns>A new point with the origin as this vector's tip.</returns>
        public PointF OffsetPoint(PointF origin)
        {
            // Narrowing to float drops precision, and no rounding to whole units happens here,
            // unlike the Point overload.
            return new PointF(origin.X + Convert.ToSingle(m_x), origin.Y + Convert.ToSingle(m_y));
        }
		
		/// <summary>
		/// Gets the angle (in radians) between the x and y values.
		/// </summary>
		/// <returns>Angle in radians.</returns>
        public double GetAngle()
        {
            // The angle is measured from the positive x axis and lies in -π..π. (0,1) gives π/2,
            // and the zero vector gives 0.
            return Math.Atan2(m_y, m_x);
        }
		
		/// <summary>
		/// Gets the slope or ratio between y and x.
		/// </summary>
		/// <returns>Slope from x to y (equivalent to m in geometric mathematics.</returns>
        public double GetRatio()
        {
            // A vertical vector (x = 0) yields ±Infinity, and the zero vector yields NaN; no
            // exception is thrown.
            return m_y/m_x;
        }
        #endregion //end of Methods
    }
}
