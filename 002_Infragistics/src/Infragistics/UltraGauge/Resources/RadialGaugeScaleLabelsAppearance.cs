/*
 * Holds the label settings that a radial gauge scale adds to the base label appearance:
 * orientation, span maximum and a shadow. The Orientation and SpanMaximum setters call Invalidate,
 * so a change triggers a redraw. The shadow is built in the constructor with the same gauge
 * component, and SetComponent later passes a new component on to the brush and the shadow. Clone
 * copies the base label fields and these settings, and gives the copy its own brush, font and
 * shadow. ShouldSerialize reports false only when every setting is still at its default.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	#region RadialGaugeScaleLabelsAppearance

	/// <summary>
	/// Specifies the appearance of the labels of a <see cref="Scale"/> of a <see cref="RadialGauge"/>.
	/// </summary>
	public class RadialGaugeScaleLabelsAppearance : GaugeScaleLabelsAppearance
	{
		/// <summary>
		/// Outward must stay in step with the DefaultValue attribute and the check in
		/// ShouldSerialize.
		/// </summary>
		private RadialLabelOrientation _Orientation = RadialLabelOrientation.Outward;
		private double _SpanMaximum;
		private Shadow _Shadow;

		public RadialGaugeScaleLabelsAppearance() : this( null )
		{
		}

		protected internal RadialGaugeScaleLabelsAppearance( IGaugeComponent gaugeComponent )
			: base( gaugeComponent )
		{
			// The Shadow property has no setter, so this field is assigned only here and in Clone.
			_Shadow = new Shadow( gaugeComponent );
		}

		#region Orientation

		/// <summary>
		/// Gets or sets a value indicating how the labels are oriented.
		/// </summary>
		[LocalizedDescription("SR_RadialGaugeScaleLabelsAppearance_Orientation")]
		[DefaultValue(RadialLabelOrientation.Outward)]
		public virtual RadialLabelOrientation Orientation
		{
			get
			{
				return _Orientation;
			}
			set
			{
				_Orientation = value;
				this.Invalidate();
			}
		}

		#endregion // Orientation

		#region SpanMaximum

		/// <summary>
		/// Gets or sets a value indicating the degrees of variation between label angles.
		/// </summary>
		[DefaultValue(0.0d)]
		[LocalizedDescription("SR_RadialGaugeScaleLabelsAppearance_SpanMaximum")]
		public virtual double SpanMaximum
		{
			get
			{
				return _SpanMaximum;
			}
			set
			{
				_SpanMaximum = value;
				this.Invalidate();
			}
		}

		#endregion // SpanMaximum

		#region Shadow

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Infragistics.Win.UltraWinGauge.PersistenceMode(Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty)]
		[LocalizedDescription("SR_RadialGaugeScaleLabelsAppearance_Shadow")]
		public virtual Shadow Shadow
		{
			get
			{
				return _Shadow;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool ShouldSerializeShadow()
		{
			// A null shadow counts as nothing to serialize.
			if ( this._Shadow != null )
				return this._Shadow.ShouldSerialize();

			return false;
		}

		#endregion // Shadow

		#region Clone

		public override LabelAppearance Clone()
		{
			RadialGaugeScaleLabelsAppearance clone = new RadialGaugeScaleLabelsAppearance();
			clone.Extent = this.Extent;
			if ( this.BrushElement != null )
				clone.BrushElement = this.BrushElement.OnClone() as BrushElement;
			clone.Orientation = this.Orientation;
			// Font.Clone gives the copy its own Font instead of sharing this one.
			clone.Font = this.Font.Clone() as Font;
			clone.PreTerminal = this.PreTerminal;
			clone.PostInitial = this.PostInitial;
			clone.FormatString = this.FormatString;
			clone.Frequency = this.Frequency;
			clone.SetComponent( this.GaugeComponent );
			// The shadow made by the clone's own constructor has no component; it is replaced
			// here, and Shadow.Clone sets the original component on the copy itself.
			clone._Shadow = this.Shadow.Clone();
			clone.SpanMaximum = this.SpanMaximum;
			return clone;
		}

		#endregion // Clone

		#region SetComponent

		protected internal override void SetComponent( IGaugeComponent gaugeComponent )
		{
			base.SetComponent( gaugeComponent );

			if ( this.BrushElement != null )
				this.BrushElement.SetComponent( gaugeComponent );

			// Nothing here sets the shadow field to null, so it is passed on without a null check.
			this.Shadow.SetComponent( gaugeComponent );
		}

		#endregion // SetComponent

		#region ShouldSerialize

		internal override bool ShouldSerialize()
		{
			// All four conditions must hold for a false result; for example, a SpanMaximum of 10
			// with everything else at its default still returns true.
			if ( base.ShouldSerialize() == false
				&& ShouldSerializeShadow() == false
				&& this._Orientation == RadialLabelOrientation.Outward
				&& this._SpanMaximum == 0.0d )
				return false;

			return true;
		}

		#endregion // ShouldSerialize
	}

	#endregion // RadialGaugeScaleLabelsAppearance
}
