using System;
using System.Drawing;


namespace Infragistics.UltraGauge.Resources {
	/// <summary>
	/// Provides geometry and trigonometry utility methods.
	/// </summary>
	public class Geometry {
		/// <summary>
		/// Private constructor so the class is only used through its static members.
		/// </summary>
		private Geometry() { }

		/// <summary>
		/// Degree amount as a Radian.
		/// </summary>
		public const double DegreeAsRadian = System.Math.PI / 180;
		/// <summary>
		/// Radian amount as a Degree.
		/// </summary>
		public const double RadianAsDegree = 180 / System.Math.PI;

		/// <summary>
		/// Converts a percent-based bounding rectangle into a pixel-based bounding rectangle.
		/// </summary>
		/// <param name="sourceBounds">The source bouding actual pixels.</param>
		/// <param name="percentBounds">The percent-based bounding rectangle.</param>
		/// <returns>The pixel-based bouding rectangle.</returns>
		public static Rectangle ResolvePixelBounds(Rectangle sourceBounds, Rectangle percentBounds) {
            // Integer overload: widens to float, resolves, then rounds each field to the nearest
            // whole pixel.
            return Rectangle.Round( ResolvePixelBounds( 
                new RectangleF( sourceBounds.Left, sourceBounds.Top, sourceBounds.Width, sourceBounds.Height ),
                new RectangleF( percentBounds.Left, percentBounds.Top, percentBounds.Width, percentBounds.Height ) ) );
        }

        /// <summary>
        /// Converts a percent-based bounding rectangle into a pixel-based bounding rectangle.
        /// </summary>
        /// <param name="sourceBounds">The source bouding actual pixels.</param>
        /// <param name="percentBounds">The percent-based bounding rectangle.</param>
        /// <returns>The pixel-based bouding rectangle.</returns>
        public static RectangleF ResolvePixelBounds( RectangleF sourceBounds, RectangleF percentBounds )
        {
            // Percent values are scaled by 0.01, so percentBounds (10,20,50,50) on a 200x100
            // source at (0,0) gives (20,20,100,50). Offsets are relative to the source origin, not
            // absolute.
            return new RectangleF(
                sourceBounds.Left + ( sourceBounds.Width * ( percentBounds.Left * 0.01f ) ),
                sourceBounds.Top + ( sourceBounds.Height * ( percentBounds.Top * 0.01f ) ),
                sourceBounds.Width * ( percentBounds.Width * 0.01f ),
                sourceBounds.Height * ( percentBounds.Height * 0.01f ) );

        }

		/// <summary>
		/// Determines the cartesian coordinate corresponding to an angular coordinate.
		/// </summary>
		/// <param name="center">The center of rotation, or null coordinate.</param>
		/// <param name="radius">The distance along the angle.</param>
		/// <param name="theta">The angle in radians. 0 radians is a straight ahead on the x axis.</param>
		/// <returns>A Point corresponding to the cartesian coordinate.</returns>
        public static PointF AngularToCartesian( PointF center, double radius, double theta )
        {            
            // Positive theta turns toward positive Y, which in screen coordinates is downward, so
            // angles run clockwise on screen.
            float x = (float)( center.X + ( radius * Math.Cos( theta ) ) );
            float y = (float)( center.Y + ( radius * Math.Sin( theta ) ) );
            return new PointF( x, y );
		}

        /// <summary>
        /// Determines the cartesian coordinate corresponding to an angular coordinate.
        /// </summary>
        /// <param name="center">The center of rotation, or null coordinate.</param>
        /// <param name="radius">The distance along the angle.</param>
        /// <param name="theta">The angle in radians. 0 radians is a straight ahead on the x axis.</param>
        /// <returns>A Point corresponding to the cartesian coordinate.</returns>
        public static Point AngularToCartesian( Point center, double radius, double theta )
        {
            // Rounding happens once on the float result, so the integer overload carries no
            // accumulated truncation.
            return Point.Round( AngularToCartesian( new PointF( center.X, center.Y ), radius, theta ) );
        } // AngularToCartesian

		/// <summary>
		/// Converts an angle in degrees to radians.
		/// </summary>
		/// <param name="degree">The angle, in degrees.</param>
		/// <returns>The angle, in radians.</returns>
		public static double DegreeToRadian(double degree) {
			return degree * DegreeAsRadian;
		}

		/// <summary>
		/// Converts an angle in radians to degrees.
		/// </summary>
		/// <param name="theta">The angle, in radians.</param>
		/// <returns>The angle, in degrees.</returns>
		public static double RadianToDegree(double theta) {
			return theta * RadianAsDegree;
		}


		/// <summary>
		/// Finds the mid-point of the line segment formed by p1 and p2.
		/// </summary>
		/// <param name="p1">The first coordinate.</param>
		/// <param name="p2">The second coordinate.</param>
		/// <returns>The coordinate of the mid-point.</returns>
		public static PointF Average(PointF p1, PointF p2) {
			// Division is done in float, so odd integer sums keep their half here and are rounded
			// by the Point overload.
			return new PointF( ( p1.X + p2.X ) / 2, ( p1.Y + p2.Y ) / 2 );			
		}
        /// <summary>
        /// Finds the mid-point of the line segment formed by p1 and p2.
        /// </summary>
        /// <param name="p1">The first coordinate.</param>
        /// <param name="p2">The second coordinate.</param>
        /// <returns>The coordinate of the mid-point.</returns>
        public static Point Average( Point p1, Point p2 )
        {
            return Point.Round( Average( new PointF( p1.X, p1.Y ), new PointF( p2.X, p2.Y ) ) );
        }

        /// <summary>
        /// Finds the interior bouding rectangle of an outer rectangle given a percent of its surface to fill.
        /// </summary>
        /// <param name="bounds">The outer bounding rectangle within which to find an interior area.</param>
        /// <param name="extent">The percent of its area to fill. This must be in the range [0,100] where 100 represents the maximal rectangle.</param>
        /// <returns>The interior bounding rectangle.</returns>
        public static Rectangle PercentOfBounds( Rectangle bounds, double extent )
        {
            // The float result is rounded, so small extents on small rectangles can collapse to
            // zero width or height.
            return Rectangle.Round( PercentOfBounds( new RectangleF( bounds.Left, bounds.Top, bounds.Width, bounds.Height ), extent ) );
        }

        /// <summary>
        /// Finds the interior bouding rectangle of an outer rectangle given a percent of its surface to fill.
        /// </summary>
        /// <param name="bounds">The outer bounding rectangle within which to find an interior area.</param>
        /// <param name="extent">The percent of its area to fill. This must be in the range [0,100] where 100 represents the maximal rectangle.</param>
        /// <returns>The interior bounding rectangle.</returns>
        public static RectangleF PercentOfBounds(RectangleF bounds, double extent) {
			// The interior rectangle shares the outer center; only its size shrinks.
			float originX = bounds.Left + ( bounds.Width / 2 );
			float originY = bounds.Top + ( bounds.Height / 2 );
            // Extent scales each side linearly, not the area: 50 gives a rectangle half as wide
            // and half as high, a quarter of the area. Values outside [0,100] are not clamped.
            float fraction = (float)extent / 100;
            float width = bounds.Width * fraction;
            float height = bounds.Height * fraction;
            float left = originX - ( width / 2 );
            float top = originY - ( height / 2 );
			return new RectangleF( left, top, width, height );
		}

		/// <summary>
		/// Finds the center of a given bounding rectangle.
		/// </summary>
		/// <param name="bounds">The rectangle to find the center of.</param>
		/// <returns>The point in the center of the rectangle.</returns>
		public static PointF CenterOf(RectangleF bounds) {
			return new PointF( bounds.Left + ( bounds.Width / 2 ), bounds.Top + ( bounds.Height / 2 ) );			
		} // CenterOf

		/// <summary>
		/// Finds the center of a given bounding rectangle, rounded to the neareast whole Point.
		/// </summary>
		/// <param name="bounds">The rectangle to find the center of.</param>
		/// <returns>The point in the center of the rectangle.</returns>
		public static Point CenterOf(Rectangle bounds) {
			return Point.Round( CenterOf( new RectangleF( bounds.Left, bounds.Top, bounds.Width, bounds.Height ) ) );
		} // CenterOf

		/// <summary>
		/// Determines the intersection of an ellise with a ray extending from its center at a given angle of measurement from a perpendicular line intersecting the center of the ellipse.
		/// </summary>
		/// <param name="theta">The angle of the ray.</param>
		/// <param name="ellipseBounds">The bounding rectangle of the ellipse.</param>
		/// <returns>The intersection point of the ray on the ellipse.</returns>
		/// <remarks>
		/// The polar equation for an ellipse along the x-axis is: 
		///				x^2 + y^2     r^2
		///			   ------------ = ---
		///				x^2   y^2     a^2
		///			   -  +   --       2
		///			   a^2   b^2
		///		where 
		///			(x,y) are the point comprising the ellipse, 
		///			a is the semi-major axis, 
		///			b is the semi-minor axis, and 
		///			r is the distance from the center of the ellipse to (x,y), or the radius.
		///		
		///		Solving for x, we get: 
		///
		///			x = a cos(theta)
		///			
		///		Solving for y, we get: 
		///		
		///			y = b sin(theta)
		///			
		///		Both are defined in terms of theta. Since x^2 + y^2 = r^2 is the pythagorean theorem on a right triangle, theta is the radian angle of the point interesected by the semi-major and semi-minor axes.
		/// </remarks>
		public static PointF PointOnEllipse(double theta, RectangleF ellipseBounds) {
			PointF center = CenterOf( ellipseBounds );

			// Uses half width and half height as the two semi-axes, so theta is the parametric
			// angle, not the true ray angle, unless the bounds are square.
			return new PointF(
				center.X + ( ellipseBounds.Width / 2 ) * (float) Math.Cos( theta ),
				center.Y + ( ellipseBounds.Height / 2 ) * (float) Math.Sin( theta )
			);
			
		} // PointOnEllipse

		/// <summary>
		/// Determines the intersection of an ellise with a ray extending from its center at a given angle of measurement from a perpendicular line intersecting the center of the ellipse.
		/// </summary>
		/// <param name="theta">The angle of the ray.</param>
		/// <param name="ellipseBounds">The bounding rectangle of the ellipse.</param>
		/// <returns>The intersection point of the ray on the ellipse.</returns>
		/// <remarks>
		/// The polar equation for an ellipse along the x-axis is: 
		///				x^2 + y^2     r^2
		///			   ------------ = ---
		///				x^2   y^2     a^2
		///			   -  +   --       2
		///			   a^2   b^2
		///		where 
		///			(x,y) are the point comprising the ellipse, 
		///			a is the semi-major axis, 
		///			b is the semi-minor axis, and 
		///			r is the distance from the center of the ellipse to (x,y), or the radius.
		///		
		///		Solving for x, we get: 
		///
		///			x = a cos(theta)
		///			
		///		Solving for y, we get: 
		///		
		///			y = b sin(theta)
		///			
		///		Both are defined in terms of theta. Since x^2 + y^2 = r^2 is the pythagorean theorem on a right triangle, theta is the radian angle of the point interesected by the semi-major and semi-minor axes.
		/// </remarks>
		public static Point PointOnEllipse(double theta, Rectangle ellipseBounds) {
            // Rounds once after the float computation.
            return Point.Round( PointOnEllipse( theta, new RectangleF( ellipseBounds.Left, ellipseBounds.Top, ellipseBounds.Width, ellipseBounds.Height ) ) );			
		} // PointOnEllipse

		/// <summary>
		/// Determines the slope between two Points.
		/// </summary>
		/// <param name="p1">The first point.</param>
		/// <param name="p2">The second point.</param>
		/// <returns>The slope of the line.</returns>
		public static double Slope(PointF p1, PointF p2) {
			// Vertical lines give infinity or NaN from the float division rather than an
			// exception.
			return (double) ( ( p2.Y - p1.Y ) / ( p2.X - p1.X ) );
		} // Slope

		/// <summary>
		/// Determines the slope between two Points.
		/// </summary>
		/// <param name="p1">The first point.</param>
		/// <param name="p2">The second point.</param>
		/// <returns>The slope of the line.</returns>
		public static double Slope(Point p1, Point p2) {
            // Delegates to the float overload, so vertical lines behave the same way.
            return Slope( new PointF( p1.X, p1.Y ), new PointF( p2.X, p2.Y ) );
		} // Slope

        /// <summary>
        /// Performs reverse calcuation of angular to cartesian, which gives us the angle of the perpendicular tangent at specified angle's point on a circle
        /// </summary>
        /// <param name="point">(x,y) of the point at some angle on the circle</param>
        /// <param name="center">center point of the circle</param>
        /// <param name="radius">radius of the circle</param>
        /// <returns>angle of the perpendicular tangent</returns>
        public static double AngularToCartesianReverse(PointF point, PointF center, double radius, bool invertPerpendicular) 
        {
            // Atan returns only (-pi/2, pi/2), so points on opposite sides of the center give the
            // same angle; the radius is not used.
            if (invertPerpendicular)
            {
                // Swaps the ratio to measure from the Y axis; a point level with the center
                // divides by zero and yields infinity, which Atan maps to plus or minus pi/2.
                return Math.Atan((double)((point.X - center.X) / (point.Y - center.Y)));
            }
            else
            {
                // A point directly above or below the center divides by zero; Atan of the
                // resulting infinity gives plus or minus pi/2.
                return Math.Atan((double)((point.Y - center.Y) / (point.X - center.X)));
            }
        } // AngularToCartesianReverse
        /// <summary>
        /// Performs reverse calcuation of angular to cartesian, which gives us the angle of the perpendicular tangent at specified angle's point on a circle
        /// </summary>
        /// <param name="point">(x,y) of the point at some angle on the circle</param>
        /// <param name="center">center point of the circle</param>
        /// <param name="radius">radius of the circle</param>
        /// <returns>angle of the perpendicular tangent</returns>
        public static double AngularToCartesianReverse( Point point, Point center, double radius, bool invertPerpendicular )
        {
            return AngularToCartesianReverse( new PointF( point.X, point.Y ), new PointF( center.X, center.Y ), radius, invertPerpendicular );
        } // AngularToCartesianReverse

        /// <summary>
        /// Finds a theta radian angle from a given slope.
        /// </summary>
        /// <param name="slope">The slope in question.</param>
        /// <returns>The theta radian angle corresponding to the slope.</returns>
        public static double AngleFromSlope(double slope) {
			// The result lies in (-pi/2, pi/2), so direction is lost; a slope of 1 gives pi/4.
			return Math.Atan( slope );
		} // AngleFromSlope

        /// <summary>
        /// Finds a point on the circumference of a geometric space, via an attractive algorithm. The circumference is defined by the center, half height, and eccentricity parameters.
        /// </summary>
        /// <param name="theta">The theta angle, in radians. This is the angle on the cartesian plane.</param>
        /// <param name="eccentricity">The eccentricity of the geometric extent.</param>
        /// <param name="center">The center of the geometric extent.</param>
        /// <param name="halfHeight">The half height (or radius) of the geometric extent.</param>
        /// <param name="extent">The percent extent in which to determine the output point.</param>
        /// <returns>The calculated point on the circumference.</returns>
        public static Point EllipsePointAlternate(double theta, double eccentricity, Point center, double halfHeight, double extent) {
            return Point.Round( EllipsePointAlternate( theta, eccentricity, new PointF( center.X, center.Y ), halfHeight, extent ) );
        } // EllipsePointAlternate

        /// <summary>
        /// Finds a point on the circumference of a geometric space, via an attractive algorithm. The circumference is defined by the center, half height, and eccentricity parameters.
        /// </summary>
        /// <param name="theta">The theta angle, in radians. This is the angle on the cartesian plane.</param>
        /// <param name="eccentricity">The eccentricity of the geometric extent.</param>
        /// <param name="center">The center of the geometric extent.</param>
        /// <param name="halfHeight">The half height (or radius) of the geometric extent.</param>
        /// <param name="extent">The percent extent in which to determine the output point.</param>
        /// <returns>The calculated point on the circumference.</returns>
        public static PointF EllipsePointAlternate( double theta, double eccentricity, PointF center, double halfHeight, double extent )
        {
            double cosTheta = Math.Cos( theta );
            double sinTheta = Math.Sin( theta );
            // Solved from equation for ellipse
            double radiusSquared = ( halfHeight * halfHeight ) / ( 1 - ( eccentricity * Math.Pow( cosTheta, 2.0 ) ) );
            double radii = Math.Sqrt( radiusSquared );
            // Extent is a percent of the full radius, so 100 lands on the circumference.
            radii = radii * ( extent / 100.0 );

            double x = ( radii * cosTheta );
            double y = ( radii * sinTheta );

            return new PointF( (float)( x + center.X ), (float)( y + center.Y ) );
        } // EllipsePointAlternate

		/// <summary>
		/// Given a floating point value representing an angular amount, returns an equivalent value in the range [0,360).  For example, 437.1 => 77.1 .
		/// </summary>
		/// <param name="angle">A floating-point value.</param>
		/// <returns>A floating-point value in the range [0,360).</returns>
		public static double SimplifyAngle(double angle) {
			// NaN and infinity are returned unchanged because the loops below would never finish
			// on them.
			if ( double.IsNaN( angle ) || double.IsInfinity( angle ) )
				return angle;

			// Repeated subtraction, so very large angles take many iterations; 437.1 becomes 77.1.
			while ( angle >= 360.0 )
				angle -= 360.0;

			while ( angle < 0.0 )
				angle += 360.0;

			return angle;
		} // SimplifyAngle

        /// <summary>
        /// Determines the eccentricity of the given Rectangle (or RectangleF).
        /// </summary>
        /// <param name="bounds">The bouding area of the Rectangle to find the eccentricity of.</param>
        /// <returns>The eccentricity of the Rectangle.</returns>
        public static double Eccentricity( RectangleF bounds )
        {
            // This is the squared eccentricity 1 - (b/a)^2 with b from the height and a from the
            // width; a 200x100 rectangle gives 0.75. Zero width divides by zero, and a taller than
            // wide rectangle gives a negative value.
            return 1 - ( Math.Pow( bounds.Height / 2, 2 ) / Math.Pow( bounds.Width / 2, 2 ) );
        } // Eccentricity

        /// <summary>
        /// Determines the eccentricity of the given Rectangle (or RectangleF).
        /// </summary>
        /// <param name="bounds">The bouding area of the Rectangle to find the eccentricity of.</param>
        /// <returns>The eccentricity of the Rectangle.</returns>
        public static double Eccentricity( Rectangle bounds )
        {
            return Eccentricity( new RectangleF( bounds.Left, bounds.Top, bounds.Width, bounds.Height ) );
        } // Eccentricity

		/// <summary>
		/// Inflates a SizeF object by a value.
		/// </summary>
		/// <param name="size">The size in question.</param>
		/// <param name="multiple">The inflation amount.</param>
		/// <returns>A new size object.</returns>
		public static SizeF Inflate(SizeF size, float multiple) {
			return new SizeF( size.Width * multiple, size.Height * multiple );
		} // Inflate

		/// <summary>
		/// Finds a coordinate on a line between to points.
		/// </summary>
		/// <param name="start">The start point.</param>
		/// <param name="end">The end point.</param>
		/// <param name="extent">The percent extent at which to calculate the mid-point.</param>
		/// <returns>The calculated point.</returns>
        public static PointF PointOnLine( PointF start, PointF end, double extent )
        {
            double width = end.X - start.X;
            double height = end.Y - start.Y;
            double fraction = extent / 100;

            return new PointF( (float)( start.X + ( width * fraction ) ), (float)( start.Y + ( height * fraction ) ) );
		} // PointOnLine

		/// <summary>
		/// Determines the distance between two points.
		/// </summary>
		/// <param name="p1">The first point coordinate.</param>
		/// <param name="p2">The second point coordinate.</param>
		public static double Distance(PointF p1, PointF p2) {
			return Math.Sqrt( Math.Pow( p2.X - p1.X, 2 ) + Math.Pow( p2.Y - p1.Y, 2 ) );
		} // Distance

		/// <summary>
		/// Resizes a provided rectangle into a square shape.
		/// </summary>
		/// <param name="sourceRect">The source rectangle to resize.</param>
		/// <returns>The square shape created from the given rectangle.</returns>
		public static Rectangle ConstrainToSquareBounds(Rectangle sourceRect) {
			// Trims the longer side equally on both ends so the square stays centered.
			int difference = sourceRect.Width - sourceRect.Height;

			if ( difference > 0 ) {
				// Wider than tall: the left edge moves right by half the surplus, so a 105x100
				// rectangle moves 2 pixels and becomes 100x100.
				return new Rectangle(
					sourceRect.Left + ( difference / 2 ),
					sourceRect.Top,
					sourceRect.Width - difference,
					sourceRect.Height
				);
			}
			else {
				// Difference is zero or negative here, so subtracting half of it moves the top
				// down and adding it shrinks the height. A 100x105 rectangle moves 2 pixels down
				// and becomes 100x100.
				return new Rectangle(
					sourceRect.Left,
					sourceRect.Top - ( difference / 2 ),
					sourceRect.Width,
					sourceRect.Height + difference
				);
			}
		} // ConstrainToSquareBounds
	} // class Geometry
}
