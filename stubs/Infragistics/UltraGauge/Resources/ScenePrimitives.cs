// Stand-in for the control library's missing core (the scene primitives beside the present Arc and
// Path), which no registry serves. Each holds what the present GraphicsRenderer reads to draw it.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>A rectangle, with corners rounded by <see cref="CornerExtent"/>.</summary>
	public class Box : PrimitiveShape
	{
		private Rectangle _Bounds;
		private double _CornerExtent;

		public Box()
		{
		}

		public Box(Rectangle bounds)
		{
			_Bounds = bounds;
		}

		public virtual Rectangle Bounds
		{
			get { return _Bounds; }
			set { _Bounds = value; }
		}

		/// <summary>The radius of the rounded corners in pixels; 0 gives square corners.</summary>
		public virtual double CornerExtent
		{
			get { return _CornerExtent; }
			set { _CornerExtent = value; }
		}

		/// <summary>Returns the outline of the box; the caller disposes it.</summary>
		public GraphicsPath GetGraphicsPath()
		{
			GraphicsPath path = new GraphicsPath();
			// The corner arcs cannot be wider or higher than the box itself.
			float diameter = (float)Math.Min(2 * this.CornerExtent, Math.Min(this.Bounds.Width, this.Bounds.Height));
			if (diameter <= 0)
			{
				path.AddRectangle(this.Bounds);
				return path;
			}

			RectangleF b = this.Bounds;
			path.AddArc(b.Left, b.Top, diameter, diameter, 180, 90);
			path.AddArc(b.Right - diameter, b.Top, diameter, diameter, 270, 90);
			path.AddArc(b.Right - diameter, b.Bottom - diameter, diameter, diameter, 0, 90);
			path.AddArc(b.Left, b.Bottom - diameter, diameter, diameter, 90, 90);
			path.CloseFigure();
			return path;
		}
	}

	/// <summary>An ellipse filling <see cref="Bounds"/>.</summary>
	public class Ellipse : PrimitiveShape
	{
		private Rectangle _Bounds;

		public virtual Rectangle Bounds
		{
			get { return _Bounds; }
			set { _Bounds = value; }
		}
	}

	/// <summary>A closed shape through <see cref="Points"/>.</summary>
	public class Polygon : PrimitiveShape
	{
		private PointF[] _Points;

		public Polygon()
		{
		}

		public Polygon(PointF[] points)
		{
			_Points = points;
		}

		public virtual PointF[] Points
		{
			get { return _Points; }
			set { _Points = value; }
		}
	}

	/// <summary>A pie slice of the ellipse in <see cref="Bounds"/> from <see cref="StartAngle"/> to <see cref="EndAngle"/> (degrees, 0 at 3 o'clock).</summary>
	public class Wedge : PrimitiveShape
	{
		private Rectangle _Bounds;
		private double _StartAngle;
		private double _EndAngle;
		private double _InnerExtent;
		private double _OuterExtent;

		public virtual Rectangle Bounds
		{
			get { return _Bounds; }
			set { _Bounds = value; }
		}

		public virtual double StartAngle
		{
			get { return _StartAngle; }
			set { _StartAngle = value; }
		}

		public virtual double EndAngle
		{
			get { return _EndAngle; }
			set { _EndAngle = value; }
		}

		/// <summary>Kept for copies (shadows); this stand-in draws the whole pie.</summary>
		public virtual double InnerExtent
		{
			get { return _InnerExtent; }
			set { _InnerExtent = value; }
		}

		/// <summary>Kept for copies (shadows); this stand-in draws the whole pie.</summary>
		public virtual double OuterExtent
		{
			get { return _OuterExtent; }
			set { _OuterExtent = value; }
		}

		/// <summary>Returns the outline of the wedge, or null for empty bounds; the caller disposes it.</summary>
		public GraphicsPath GetGraphicsPath()
		{
			if (this.Bounds.Width <= 0 || this.Bounds.Height <= 0)
				return null;

			GraphicsPath path = new GraphicsPath();
			path.AddPie(this.Bounds, (float)this.StartAngle, (float)(this.EndAngle - this.StartAngle));
			return path;
		}
	}

	/// <summary>A straight line from <see cref="P1"/> to <see cref="P2"/>, drawn with the stroke element.</summary>
	public class Line : PrimitiveShape
	{
		private Point _P1;
		private Point _P2;

		public virtual Point P1
		{
			get { return _P1; }
			set { _P1 = value; }
		}

		public virtual Point P2
		{
			get { return _P2; }
			set { _P2 = value; }
		}
	}

	/// <summary>A string drawn centred in <see cref="Bounds"/> (or on its location when the size is empty), turned by <see cref="RotationAngle"/>.</summary>
	public class Text : PrimitiveShape
	{
		/// <summary>The font used when none is given.</summary>
		public static readonly Font FONT_DEFAULT = new Font(FontFamily.GenericSansSerif, 8.25f);

		private Rectangle _Bounds;
		private string _TextString;
		private Font _Font = FONT_DEFAULT;
		private double _RotationAngle;

		public virtual Rectangle Bounds
		{
			get { return _Bounds; }
			set { _Bounds = value; }
		}

		public virtual string TextString
		{
			get { return _TextString; }
			set { _TextString = value; }
		}

		public virtual Font Font
		{
			get { return _Font; }
			set { _Font = value; }
		}

		public virtual double RotationAngle
		{
			get { return _RotationAngle; }
			set { _RotationAngle = value; }
		}
	}

	/// <summary>Changes the state of the drawing surface (clip, smoothing) for the primitives after it.</summary>
	public class GraphicsContext : Primitive
	{
		private bool _ResetClip;
		private Rectangle _ClipBounds = Rectangle.Empty;
		private GraphicsPath _ClipPath;
		private CombineMode _CombineMode = CombineMode.Replace;
		private bool _ChangeSmoothingMode;
		private SmoothingMode _SmoothingMode;

		public virtual bool ResetClip
		{
			get { return _ResetClip; }
			set { _ResetClip = value; }
		}

		public virtual Rectangle ClipBounds
		{
			get { return _ClipBounds; }
			set { _ClipBounds = value; }
		}

		public virtual GraphicsPath ClipPath
		{
			get { return _ClipPath; }
			set { _ClipPath = value; }
		}

		public virtual CombineMode CombineMode
		{
			get { return _CombineMode; }
			set { _CombineMode = value; }
		}

		/// <summary>True once <see cref="SetSmoothingMode"/> has been called.</summary>
		public bool ChangeSmoothingMode
		{
			get { return _ChangeSmoothingMode; }
		}

		public SmoothingMode SmoothingMode
		{
			get { return _SmoothingMode; }
		}

		public void SetSmoothingMode(SmoothingMode smoothingMode)
		{
			_SmoothingMode = smoothingMode;
			_ChangeSmoothingMode = true;
		}
	}
}
