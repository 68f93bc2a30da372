/*
 * Fills an area with a preset texture tinted between two colours. GetBrush takes the byte grid for
 * the chosen Texture and turns each byte into a colour between StartColor and EndColor. It writes
 * those colours into a bitmap and wraps the bitmap in a TextureBrush. Each setter calls
 * Invalidate. Clone copies the colours, the texture, the inherited relative bounds and rotation,
 * and the component. ShouldSerialize returns false only while all three settings hold their
 * defaults.
 */
using System.Drawing;
using Infragistics.Shared;
using System.ComponentModel;
using Infragistics.Win.UltraWinGauge;

namespace Infragistics.UltraGauge.Resources
{
	public class TextureBrushElement : BrushElement
	{
		public TextureBrushElement() : this(null)
		{
		}

		/// <summary>
		/// Wood, White and Black must match the DefaultValue attributes and the checks in
		/// ShouldSerialize.
		/// </summary>
		private Texture _Texture = Texture.Wood;
		private Color _StartColor = Color.White;
		private Color _EndColor = Color.Black;

		protected internal TextureBrushElement( IGaugeComponent gaugeComponent )
			: base( gaugeComponent )
		{ }

		[DefaultValue(Texture.Wood)]
		public virtual Texture Texture
		{
			get
			{
				return _Texture;
			}
			set
			{
				_Texture = value;
				this.Invalidate();
			}
		}

		[LocalizedDescription("SR_TextureBrushElement_StartColor")]
		[DefaultValue(typeof(Color), "White")]
		public virtual Color StartColor
		{
			get
			{
				return _StartColor;
			}
			set
			{
				_StartColor = value;
				this.Invalidate();
			}
		}

		[DefaultValue(typeof(Color), "Black")]
		[LocalizedDescription("SR_TextureBrushElement_EndColor")]
		public virtual Color EndColor
		{
			get
			{
				return _EndColor;
			}
			set
			{
				_EndColor = value;
				this.Invalidate();
			}
		}

		public override Brush GetBrush( RectangleF bounds )
		{
			// Get the byte values of the bitmap.
			//
			byte[,] byteValues = TextureValues.FromPreset( this.Texture );

			// Create a new bitmap from the upper bounds of the array.
			//
			int width = byteValues.GetUpperBound(1);
			// GetUpperBound returns the last index rather than the length, so a 64x64 grid yields
			// a 63x63 bitmap.
			int height = byteValues.GetUpperBound(0);
			Bitmap bitmap = new Bitmap( width, height );

			// Iterate the byte array and set each pixel with the appropriate color.
			//
			for ( int y=0; y < height; y++ )
			{
				for ( int x = 0; x < width; x++ )
				{
					byte fraction = byteValues[y,x];
					// The first array index is the row (y) and the second is the column (x). Each
					// byte's place in the 0–255 range picks its colour between StartColor and
					// EndColor.
					bitmap.SetPixel( x, y, Platform.ScaleColor( this.StartColor, this.EndColor, MathUtil.AsFraction( fraction, 0, 255 ) ) );
				}
			}

			return new TextureBrush( bitmap );
		}

		public virtual TextureBrushElement Clone()
		{
			TextureBrushElement newObject = new TextureBrushElement();
			newObject.StartColor = this.StartColor;
			newObject.EndColor = this.EndColor;
			newObject.Texture = this.Texture;
			// The relative bounds, their measures and the rotation are inherited from
			// BrushElement, so they are copied here as well.
			newObject.RelativeBounds = this.RelativeBounds;
			newObject.RelativeBoundsMeasure = this.RelativeBoundsMeasure;
			newObject.RelativeClipBounds = this.RelativeClipBounds;
			newObject.RelativeClipBoundsMeasure = this.RelativeClipBoundsMeasure;
			newObject.Rotation = this.Rotation;

			// The component is set after the properties are copied, so the copy uses the same
			// gauge component as the original.
			newObject.SetComponent( this.GaugeComponent );

			return newObject;
		}

		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		internal override bool ShouldSerialize()
		{
			if ( base.ShouldSerialize() == false
				&& _Texture == Resources.Texture.Wood
				&& _StartColor.Equals( Color.White )
				&& _EndColor.Equals( Color.Black ) )
				return false;

			return true;
		}

	}
}
