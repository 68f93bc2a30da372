/*
 * Base for the scene renderers. It declares one Draw hook per primitive type and an Apply hook for
 * graphics-state primitives, and it supplies static Validate checks that the renderers call before
 * drawing. Coordinates must lie strictly between MIN_UNIT and MAX_UNIT. Sizes must be strictly
 * positive and below MAX_UNIT.
 */
#region Using directives

using System.Drawing;
using Infragistics.UltraGauge.Shared;

#endregion // Using directives

namespace Infragistics.UltraGauge.Resources.Render
{
	internal abstract class RendererBase
	{
		#region Constructor
		
		protected RendererBase( )
		{
		}
		
		#endregion // Constructor

		#region Protected

		#region Draw()

		protected abstract void Draw( Box box );
		protected abstract void Draw( Ellipse ellipse );
		protected abstract void Draw( Wedge wedge );
		protected abstract void Draw( Line line );
		protected abstract void Draw( Polygon polygon );
		protected abstract void Draw( Text text );
		protected abstract void Draw( Arc arc );
		protected abstract void Draw( Path path );

		#endregion // Draw()

		#region Apply()

		protected abstract void Apply( GraphicsContext graphicsContext );

		#endregion // Apply()

		#endregion // Protected

		#region Internal

		#region Validate()

		#region Point

		internal static bool Validate( Point point )
		{
			return point.X > MIN_UNIT
				&& point.X < MAX_UNIT
				&& point.Y > MIN_UNIT
				&& point.Y < MAX_UNIT;
		}

		#endregion // Point

		#region PointF

		internal static bool Validate( PointF point )
		{
			return point.X > MIN_UNIT
				&& point.X < MAX_UNIT
				&& point.Y > MIN_UNIT
				&& point.Y < MAX_UNIT;
		}

		#endregion // PointF

		#region Size

		internal static bool Validate( Size size )
		{
			return Validate( new SizeF( size.Width, size.Height ) );
		}

		#endregion // Size

		#region SizeF
		
		/// <summary>
		/// Width and height must be strictly positive. For example, a 0x10 size fails, and so does
		/// any negative size.
		/// </summary>
		internal static bool Validate( SizeF size )
		{
			return size.Height > 0
				&& size.Height < MAX_UNIT
				&& size.Width > 0
				&& size.Width < MAX_UNIT;
		}
		
		#endregion // SizeF

		#region Polygon Points

		/// <summary>
		/// A null array fails, while an empty array passes. Every point is checked without stopping
		/// early, and one out-of-range point fails the whole array.
		/// </summary>
		internal static bool Validate( Point[] points )
		{
			if ( points == null )
				return false;

			bool result = true;
			foreach ( Point point in points )
				result &= Validate( point );
			return result;
		}

		internal static bool Validate( PointF[] points )
		{
			if ( points == null )
				return false;

			bool result = true;
			foreach ( PointF point in points )
				result &= Validate( point );
			return result;
		}

		#endregion // Polygon Points

		#region Rectangle

		/// <summary>
		/// The Rectangle is converted to RectangleF so that both types share one check for location
		/// and size.
		/// </summary>
		internal static bool Validate( Rectangle bounds )
		{
			return Validate( new RectangleF( bounds.Left, bounds.Top, bounds.Width, bounds.Height ) );
		}

		#endregion // Rectangle

		#region RectangleF

		internal static bool Validate( RectangleF bounds )
		{
			return Validate( bounds.Location )
				&& Validate( bounds.Size );
		}

		#endregion // RectangleF

		#endregion // Validate()

		#endregion // Internal

		#region Private    

		/// <summary>
		/// Both limits are exclusive, so a coordinate equal to either one fails validation.
		/// </summary>
		private const int MAX_UNIT = 1073741951;
		private const int MIN_UNIT = -1073741951;							

		#endregion // Private
	}
}
