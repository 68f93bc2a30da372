using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;
using Infragistics.UltraGauge.Resources;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// This object represents a colored segment of a linear scale object.
	/// </summary>
    public class LinearGaugeRange : GaugeRange
	{
		#region Constructor
		/// <summary>
		///  Constructor.
		///  Creates an instance of the <see cref="LinearGaugeRange"/> class.
		/// </summary>
		public LinearGaugeRange() : this( null )
		{
		}

		/// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="LinearGaugeRange"/> class.
		/// </summary>
		protected internal LinearGaugeRange( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
        {
			_Shadow = new Shadow( gaugeComponent );
        }
		#endregion // Constructor

		#region Private Vars

		/// <summary>
		/// Extents are percentages of the scale bounds. The defaults fill the outer quarter.
		/// </summary>
		private double _InnerExtent = 75;
		private double _OuterExtent = 100;
		private Shadow _Shadow;
		#endregion // Private Vars

		#region Public Properties

		/// <summary>
		/// Determines or specifies the extent of the inner edge of the range.
		/// </summary>
		[LocalizedDescription("SR_LinearGaugeRange_InnerExtent")]
		[DefaultValue(75.0)]
		public virtual double InnerExtent
		{
			get { return this._InnerExtent; }
			set
			{
				this._InnerExtent = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// Determines or specifies the extent of the outer edge of the range.
		/// </summary>
		[DefaultValue(100.0)]
		[LocalizedDescription("SR_LinearGaugeRange_OuterExtent")]
		public virtual double OuterExtent
		{
			get { return this._OuterExtent; }
			set
			{
				this._OuterExtent = value;
				this.Invalidate();
			}
		}

		#endregion Public Properties

		#region Base Class Overrides
		/// <summary>
		/// Adds primitives to the FillSceneGraph for this element.
		/// </summary>
		/// <param name="scene">PrimitiveCollection of the scenegraph. </param>
		/// <param name="gaugeBounds">Rectangle defining the inside boundaries of the control.</param>
        public override void FillSceneGraph(PrimitiveCollection scene, Rectangle gaugeBounds)
        {
            LinearGaugeScale scale = this.Scale as LinearGaugeScale;
            if ( scale == null ||
				false == this.Visible )
                return;

            Box box = new Box();
            box.BrushElement = this.BrushElement;
            box.StrokeElement = this.StrokeElement;
			box.Bounds = this.GetRangeBounds( gaugeBounds );
			box.Element = this;

			// The shadow is added before the box so it lies beneath it.
			scene.Add( this.Shadow.GetShadowPrimitive( box ) );
			scene.Add( box );
        }

        /// <summary>
        /// Returns the range bounds.
        /// </summary>
        /// <param name="gaugeBounds"></param>
        /// <returns></returns>
        public virtual Rectangle GetRangeBounds(Rectangle gaugeBounds)
		{
			// An empty rectangle is returned when the range is not on a linear scale of a linear
			// gauge.
			LinearGaugeScale scale = this.Scale as LinearGaugeScale;
			if ( null == scale )
				return Rectangle.Empty;

			LinearGauge gauge = scale.Gauge as LinearGauge;

			if ( null == gauge )
				return Rectangle.Empty;

            int left, top, right, bottom;
            
            // Horizontal: values run along x and extents run up from the bottom. For example,
            // bottom 100, height 100, inner 75 and outer 100 give top 0 and bottom 25. Vertical:
            // StartValue maps to the bottom edge and EndValue to the top.
            if (gauge.Orientation == LinearOrientation.Horizontal)
			{
				left = (int)scale.Map(this.StartValue);
				right = (int)scale.Map(this.EndValue);
				bottom = (int)(gaugeBounds.Bottom - gaugeBounds.Height * (this.InnerExtent / 100));
				top = (int)(gaugeBounds.Bottom - gaugeBounds.Height * (this.OuterExtent / 100));
			}
			else
			{
                left = (int)(gaugeBounds.Left + gaugeBounds.Width * (this.InnerExtent / 100));
				right = (int)(gaugeBounds.Left + gaugeBounds.Width * (this.OuterExtent / 100));
				bottom = (int)scale.Map(this.StartValue);
				top = (int)scale.Map(this.EndValue);
			}

            return new Rectangle(left, top, right - left, bottom - top);
		}
		#endregion Base Class Overrides

		#region Public Properties


		/// <summary>
		/// Determines or sets the shadow appearance for this object.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("SR_LinearGaugeRange_Shadow")]
		public virtual Shadow Shadow { get { return this._Shadow; } }

		#endregion Public Properties

		#region Methods
		/// <summary>
		/// Method for seralizing/deserializing design-time changes.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public bool ShouldSerializeShadow()
		{
			return this._Shadow == null ? false : this._Shadow.ShouldSerialize();
		}

		#region Clone
		/// <summary>
		/// Returns a copy of the linear range.
		/// </summary>
		/// <returns>Returns a copy of the linear range.</returns>
		public virtual LinearGaugeRange Clone()
		{
			LinearGaugeRange copy = new LinearGaugeRange();

			// The component is set first so the brush and stroke setters bind to it.
			copy.SetComponent( this.GaugeComponent );

			if (this.BrushElement != null)
				copy.BrushElement = this.BrushElement.OnClone() as BrushElement;
            
			if (this.StrokeElement != null)
				copy.StrokeElement = this.StrokeElement.Clone();

			copy._Shadow = this.Shadow.Clone();

			copy.StartValue = this.StartValue;
			copy.EndValue = this.EndValue;
			copy.InnerExtent = this.InnerExtent;
			copy.OuterExtent = this.OuterExtent;
			copy.OuterExtent = this.OuterExtent;
			copy.Key = this.Key;
			copy.Visible = this.Visible;

			return copy;
		}

		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		#endregion Clone
		#endregion Methods

		protected internal override void SetComponent(IGaugeComponent gaugeComponent)
		{
			base.SetComponent(gaugeComponent);
			// The shadow is rebound together with the range.
			this.Shadow.SetComponent( this.GaugeComponent );
		}

		/// <summary>
		/// Returns the string representation of the LinearGaugeRange.
		/// </summary>
		public override string ToString()
		{
			if (this.Key != null && this.Key.Length > 0)
				return this.Key;

			string text = SR.GetString("SR_Linear_Gauge_Range"); 
			// Both values are needed before the span is appended.
			if (this.StartValue != null && this.EndValue != null)
				text += (": " + this.StartValue.ToString() + " - " + this.EndValue.ToString());
			return text;
		}
    }
}
