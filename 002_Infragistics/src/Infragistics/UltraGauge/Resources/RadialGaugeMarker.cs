using System.ComponentModel;

namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// RadialGaugeMarker class.
	/// </summary>
	public abstract class RadialGaugeMarker : GaugeMarker, IHaveAxis
	{
		private RadialGaugeScale _Scale;

		#region Constructor
		/// <summary>
		/// Constructor.
		/// Creates an instance of the <see cref="RadialGaugeMarker"/> class.
		/// </summary>
		/// <param name="gaugeComponent"></param>
		protected RadialGaugeMarker( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
		}
		#endregion // Constructor

		#region Implementation of IHaveAxis

		Axis IHaveAxis.GetAxis()
		{
			// Returns null while the marker is unattached.
			return this.Scale != null ? this.Scale.Axis : null;
		}

		#endregion // Implementation of IHaveAxis
        
        #region Scale Property

        /// <summary>
		/// Returns the radial scale this marker is attached to.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public virtual RadialGaugeScale Scale
		{
			get
			{
				return this._Scale;
			}
		}

		/// <summary>
		/// Method for seralizing/deserializing design-time changes.
		/// </summary>
		[System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
		public bool ShouldSerializeScale()
		{
			return null == this._Scale ? false : this._Scale.ShouldSerialize( );
		}

		internal void SetScale( RadialGaugeScale scale )
		{
			this._Scale = scale;
		}

		#endregion //Scale Property

		#region Public Methods

		/// <summary>
		/// Maps the specified value to a location on the gauge.
		/// </summary>
		/// <param name="value">Value to be mapped</param>
		/// <returns>A double defining the location of the value in pixel space</returns>
		public virtual double Map( object value )
		{
			// NaN signals that no position exists until a scale with an axis is attached.
			if ( null == this.Scale || null == this.Scale.Axis )
				return double.NaN;
			else
			{
				object val;

				// When Response is enabled, its current value replaces the value passed in.
				if ( this.Response.Enabled )
					val = this.Response.GetCurrentValue( );
				else
					val = value;

				// Incorporate precision.
				// 
				double d = MathUtil.GetDouble( val );
				double precision = MathUtil.GetDouble( this.Precision );
				// Rounding is skipped when either number is NaN or the precision is zero.
				if ( ! double.IsNaN( d ) && ! double.IsNaN( precision ) && 0 != precision )
					val = MathUtil.Round( d, precision );

				return this.Scale.Axis.Map( val, this.Scale.StartAngle, this.Scale.EndAngle );
			}
		}		

		/// <summary>
		/// Method to return the Scale object that contains this object.
		/// </summary>
		/// <returns>GaugeScale that contains this object - Scale</returns>
		public override GaugeScale GetScale( )
		{
			return this.Scale;
		}

		#endregion // Public Methods
	}
}
