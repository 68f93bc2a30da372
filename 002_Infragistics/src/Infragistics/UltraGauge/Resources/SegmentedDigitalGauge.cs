using System;
using System.Collections;
using System.Text;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Infragistics.Win.UltraWinGauge;
using System.ComponentModel.Design.Serialization;


namespace Infragistics.UltraGauge.Resources
{
	/// <summary>
	/// This class represents a digital gauge, which is typically used to display numbers.
	/// </summary>
	public class SegmentedDigitalGauge : DigitalGauge
	{
		#region Constants

		/// <summary>
		/// Dimensional constant for seven segment renderer;
		/// </summary>
		private const double SMALL_VERTICAL_OF_SEVEN_SEGMENT = 0.075;

		private const double LARGE_VERTICAL_OF_SEVEN_SEGMENT = 0.3875;

		private const double SMALL_HORIZONTAL_OF_SEVEN_SEGMENT = 0.1;

		private const double LARGE_HORIZONTAL_OF_SEVEN_SEGMENT = 0.8;

		private const double SEGMENT_POINT_LENGTH = 0.2;

		// Horizontal width of diagonal lines.
		private const double SMALL_HORIZONTAL_OF_FOURTEEN_SEGMENT = (double)1 / 6; 

		// Vertical height
		private const double SMALL_VERTICAL_OF_FOURTEEN_SEGMENT = (double)1 / 12; 


		#endregion //Constants

		#region Enums

		/// <summary>
		/// Positions in the seven segment digital display.
		/// </summary>
		[Flags()]
		private enum SevenSegmentPositions
		{
			/// <summary>
			/// Empty display.
			/// </summary>
			None = 0,

			/// <summary>
			/// Top left vertical part of a seven segment display.
			/// </summary>
			TopLeft = 1,

			/// <summary>
			/// Bottom left vertical part of a seven segment display.
			/// </summary>
			BottomLeft = 2,

			/// <summary>
			/// Top horizontal part of a seven segment display.
			/// </summary>
			TopCenter = 4,

			/// <summary>
			/// Middle horizontal part of a seven segment display.
			/// </summary>
			MiddleCenter = 8,

			/// <summary>
			/// Bottom horizontal part of a seven segment display.
			/// </summary>
			BottomCenter = 16,

			/// <summary>
			/// Top right vertical part of a seven segment display.
			/// </summary>
			TopRight = 32,

			/// <summary>
			/// Bottom right vertical part of a seven segment display.
			/// </summary>
			BottomRight = 64
		}


		/// <summary>
		/// Positions in the fourteen segment digital display.
		/// </summary>
		[Flags()]
		private enum FourteenSegmentPositions
		{
			/// <summary>
			/// Empty display.
			/// </summary>
			None = 0,

			/// <summary>
			/// Top horizontal part of a fourteen segment display.
			/// </summary>
			Top = 1,

			/// <summary>
			/// Top right diagonal part of a fourteen segment display.
			/// </summary>
			RightTopDiagonal = 2,

			/// <summary>
			/// Top right vertical part of a fourteen segment display.
			/// </summary>
			RightTop = 4,

			/// <summary>
			/// Bottom right vertical part of a fourteen segment display.
			/// </summary>
			RightBottom = 8,

			/// <summary>
			/// Bottom right diagonal part of a fourteen segment display.
			/// </summary>
			RightBottomDiagonal = 16,


			/// <summary>
			/// Bottom horizontal part of a fourteen segment display.
			/// </summary>
			Bottom = 32,

			/// <summary>
			/// Bottom left diagonal part of a fourteen segment display.
			/// </summary>
			LeftBottomDiagonal =64,

			/// <summary>
			/// Bottom left vertical part of a fourteen segment display.
			/// </summary>
			LeftBottom = 128,

			/// <summary>
			/// Top left vertical part of a fourteen segment display.
			/// </summary>
			LeftTop = 256,

			/// <summary>
			/// Top left diagonal part of a fourteen segment display.
			/// </summary>
			LeftTopDiagonal = 512,

			/// <summary>
			/// Top middle part of a fourteen segment display.
			/// </summary>
			CenterTop = 1024,

			/// <summary>
			/// Bottom middle part of a fourteen segment display.
			/// </summary>
			CenterBottom = 2048,

			/// <summary>
			/// Left middle part of a fourteen segment display.
			/// </summary>
			CenterLeft = 4096,

			/// <summary>
			/// Right middle part of a fourteen segment display.
			/// </summary>
			CenterRight = 8192

		}
		#endregion //Enums

		/// <summary>
		/// Defaults to the first enum member, SevenSegment, which matches the DefaultValue on Mode;
		/// changing the enum order would change the default silently.
		/// </summary>
		private SegmentMode _Mode;
		/// <summary>
		/// Holds the unlit brush. The UnlitBrushElement property reads and writes only index 0, and
		/// the collection form is kept for designer content serialization.
		/// </summary>
		private BrushElementCollection _UnlitBrushElements = new BrushElementCollection();
		/// <summary>
		/// Pixel margin of 2 on each side, matching the DefaultValue string "2, 2, 2, 2, Pixels" on
		/// InnerMargin and InnerMarginString; keep the three in step.
		/// </summary>
		private Margin _InnerMargin = new Margin(2,2,2,2);

		/// <summary>
		/// Initializes a new instance of the <see cref="SegmentedDigitalGauge">SegmentedDigitalGauge</see> class.
		/// </summary>
		public SegmentedDigitalGauge() : this( null )
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="SegmentedDigitalGauge">SegmentedDigitalGauge</see> class.
		/// </summary>
		/// <param name="gaugeComponent">The gauge component that hosts this gauge.</param>
		protected internal SegmentedDigitalGauge( IGaugeComponent gaugeComponent ) : base( gaugeComponent )
		{
		}

		/// <summary>
		/// Gets a reference to the BrushElement that is used to render the unlit segmented items.
		/// </summary>
		[ LocalizedDescription("SR_SegmentedDigitalGauge_UnlitBrushElement") ]
		[ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
		public virtual BrushElement UnlitBrushElement
		{
			// Returns the first element only, or null when the collection is empty, so segments
			// can be given a null unlit brush.
			get
			{
				if(this.UnlitBrushElements != null && this.UnlitBrushElements.Count > 0)
					return this.UnlitBrushElements[0];
				return null;
			}
			set
			{
				// The setter replaces the whole collection with the single new value instead of
				// inserting it, so the getter always sees what was last assigned.
				this.UnlitBrushElements.Clear();
				this.UnlitBrushElements.Add(value);

				// Ties the brush to the hosting gauge component so it resolves against the same
				// host as this gauge.
				if(value != null)
					value.SetComponent(this.GaugeComponent);

				// Any brush change has to redraw every unlit segment of every digit.
				this.Invalidate();
			}
		}

		/// <summary>
		/// Gets the internal collection of BrushElements used to render the unlit segmented items.
		/// </summary>
		[Infragistics.Win.UltraWinGauge.PersistenceMode( Infragistics.Win.UltraWinGauge.PersistenceMode.InnerProperty )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BrushElementCollection UnlitBrushElements
		{
			get { return _UnlitBrushElements; }
		}


		/// <summary>
		/// Determines whether the unlit brush elements need to be serialized.
		/// </summary>
		/// <returns>True if the unlit brush elements should be serialized.</returns>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeUnlitBrushElements()
		{
			// With no unlit collection there is nothing to persist.
			if( _UnlitBrushElements != null ) 
				return _UnlitBrushElements.ShouldSerialize();
			else 
				return false;
		}

		/// <summary>
		/// Gets or sets the inner margin of the display region.
		/// </summary>
		[LocalizedDescription("SR_SegmentedDigitalGauge_InnerMargin")]
		[DefaultValue(typeof(Infragistics.UltraGauge.Resources.Margin), "2, 2, 2, 2, Pixels")]
		public virtual Margin InnerMargin
		{
			get
			{
				return _InnerMargin;
			}
			set
			{
				// No validation happens here; a null margin is accepted, and FillSceneGraph then
				// uses the full RenderBounds.
				_InnerMargin = value;

				this.Invalidate();
			}
		}

		/// <summary>
		/// Converts a <see cref="Margin">Margin</see> to a string for serialization purposes.
		/// </summary>
		/// <remarks>
		/// <p class="body">This string value is persisted in the Xml File.</p>
		/// </remarks>
		[PersistenceMode( Infragistics.Win.UltraWinGauge.PersistenceMode.Attribute )]
		[DefaultValue(typeof(Infragistics.UltraGauge.Resources.Margin), "2, 2, 2, 2, Pixels")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public virtual string InnerMarginString
		{
			// String form used for XML persistence. It round-trips through MarginConverter, so the
			// text must stay in the converter's format, e.g. "2, 2, 2, 2, Pixels".
			get
			{
				// A null margin persists as null rather than as a converter string.
				if( this.InnerMargin == null )
					return null;

				return new Infragistics.UltraGauge.Resources.Margin.MarginConverter().ConvertTo( this.InnerMargin, typeof( string ) ) as string;
			}
			set
			{
				// Goes through InnerMargin so that loading from XML also invalidates the gauge.
				this.InnerMargin = new Infragistics.UltraGauge.Resources.Margin.MarginConverter().ConvertFrom( value ) as Margin;
			}
		}

		/// <summary>
		/// Gets or sets the type of segmentation to use.
		/// </summary>
		[LocalizedDescription("SR_SegmentedDigitalGauge_Mode")]
		[DefaultValue(SegmentMode.SevenSegment)]
		public virtual SegmentMode Mode
		{
			get
			{
				return this._Mode;
			}
			set
			{
				// Both the digit renderer and the dot size depend on Mode, so the whole gauge is
				// redrawn.
				this._Mode = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Fills in the scene graph with the PrimitiveCollection object.
		/// </summary>
		/// <param name="scene">The PrimitiveCollection object that stores all the different types of Primitive objects.</param>
		public override void FillSceneGraph( PrimitiveCollection scene )
		{
			// The base draws the background first, and the segments are added on top of it in the
			// scene.
			base.FillSceneGraph( scene );

			// Zero or negative digit counts draw nothing beyond the base; this also keeps the
			// later division by Digits from running with zero.
			if(this.Digits <= 0)
				return;

			// Null text is treated as empty, so every cell is padded with spaces and drawn fully
			// unlit.
			string s = this.Text == null ? "" : this.Text;
			// Dots and colons take no digit cell of their own. They are stripped here and drawn
			// later in the gaps between cells.
			char[] allDigits = s.Replace(".", "").Replace(":", "").ToCharArray();
			ArrayList allDigitsRelevant = new ArrayList( allDigits );
			// Text longer than Digits keeps its rightmost characters, so the least significant
			// digits stay visible. For example, "12345" with 3 digits shows "345".
			while(allDigitsRelevant.Count > this.Digits)
				allDigitsRelevant.RemoveAt(0);
			// Shorter text is right-aligned by padding with spaces on the left. A space maps to no
			// lit segments, so the cell shows fully unlit.
			while(allDigitsRelevant.Count < this.Digits)
				allDigitsRelevant.Insert(0, ' ');

			char[] digits = (char[])allDigitsRelevant.ToArray(typeof(char));

			System.Drawing.Rectangle digitalBounds;
			// The margin is subtracted in either percent of the render size or pixels. For
			// example, with a percent Left of 10 on a 200 px wide area, the left edge moves 20 px.
			if(this.InnerMargin == null)
				digitalBounds = this.RenderBounds;
			else if(this.InnerMargin.Measure == Measure.Percent)
			{
				// Percentages are of the full RenderBounds, taken before the margin is removed.
				double widthFactor = this.RenderBounds.Width / 100.0;
				double heightFactor = this.RenderBounds.Height / 100.0;
				double leftMargin = this.InnerMargin.Left * widthFactor;
				double topMargin = this.InnerMargin.Top * heightFactor;
				// In the percent branch the shrunk rectangle is also written back to RenderBounds.
				this.RenderBounds = digitalBounds = new System.Drawing.Rectangle( (int)(this.RenderBounds.Left + leftMargin), (int)(this.RenderBounds.Top + topMargin), (int)(this.RenderBounds.Width - leftMargin - this.InnerMargin.Right * widthFactor), (int)(this.RenderBounds.Height - topMargin - this.InnerMargin.Bottom * heightFactor) );
			}
			else
				digitalBounds = new System.Drawing.Rectangle( (int)(this.RenderBounds.Left + this.InnerMargin.Left), (int)(this.RenderBounds.Top + this.InnerMargin.Top), (int)(this.RenderBounds.Width - this.InnerMargin.Left - this.InnerMargin.Right), (int)(this.RenderBounds.Height - this.InnerMargin.Top - this.InnerMargin.Bottom) );

			// Spacing is truncated to whole pixels before the layout is computed.
			int digitSpacing = (int)this.DigitSpacing;
			// There are Digits-1 gaps between cells. For example, a width of 200, spacing of 10
			// and 4 digits give 200 - 30 = 170 px for the cells.
			int totalWidth = digitalBounds.Width - digitSpacing * (this.Digits - 1);
			// Integer division: 170 / 4 = 42 px per cell, and the 2 px remainder is left unused at
			// the right.
			int digitWidth = totalWidth / this.Digits;

			for(int i = 0; i < digits.Length; i++)
			{
				// Cell i starts after i cells and i gaps, e.g. cell 2 starts at left + 84 + 20.
				System.Drawing.Rectangle thisBounds = new Rectangle( digitalBounds.Left + i * digitWidth + digitSpacing * i, digitalBounds.Top, digitWidth, digitalBounds.Height );

				// Modes other than the two listed draw no digits, but dots are still drawn below.
				switch ( this.Mode ) 
				{
					case SegmentMode.SevenSegment:
						this.RenderDigit7( scene, thisBounds, digits[ i ] );
						break;

					case SegmentMode.FourteenSegment:
						this.RenderDigit14( scene, thisBounds, digits[ i ] );
						break;
				}
			}

			// Dot size follows the thickness of the horizontal segments. For a height of 100, that
			// is 7 px in seven-segment mode and 8 px in fourteen-segment mode.
			int smallerSize;
			switch ( this.Mode )
			{
				case SegmentMode.SevenSegment:
					smallerSize = (int)(digitalBounds.Height * SMALL_VERTICAL_OF_SEVEN_SEGMENT);
					break;

				case SegmentMode.FourteenSegment:
					smallerSize = (int)( digitalBounds.Height * SMALL_VERTICAL_OF_FOURTEEN_SEGMENT );
					break;

				default:
					// SEVEN SEGMENTS
					smallerSize = (int)(digitalBounds.Height * SMALL_VERTICAL_OF_SEVEN_SEGMENT);
					break;
			}

			// Builds the same left padding as the digit cells so that punctuation lines up with
			// them. For example, "1.5" with 4 digits becomes "  1.5".
			string displayWithPunctuation = s;
			// Pads by the count of the stripped characters, not of the full text, so the dots and
			// colons themselves are not counted as cells.
			for( int i = allDigits.Length; i < this.Digits; i++ ) 
				displayWithPunctuation = ' ' + displayWithPunctuation;
			// When the text had more digit characters than cells, characters are removed from the
			// start of the punctuated string until one digit for each excess digit is gone.
			for(int i = this.Digits; i < allDigits.Length; )
			{
				if( displayWithPunctuation[0] != '.' && displayWithPunctuation[0] != ':' )
					i++;
				displayWithPunctuation = displayWithPunctuation.Substring( 1 );
			}

			// Counts the digit cells passed so far. A dot or colon is drawn in the gap just before
			// cell number index.
			int index = 0;
			for(int i = 0; i < displayWithPunctuation.Length; i++)
			{
				char thisChar = displayWithPunctuation[i];
				switch(thisChar)
				{
					case '.' :
						// x = left + index*(digitWidth + spacing) - spacing, which is the gap
						// after the previous cell. The dot sits on the baseline and is one gap
						// wide. In "  1.5" the dot comes with index 3, between the '1' and the
						// '5'.
						this.RenderDot( scene, new Rectangle( digitalBounds.Left + index * digitWidth + digitSpacing * index - digitSpacing, digitalBounds.Top + digitalBounds.Height - smallerSize, digitSpacing, smallerSize ) );
						break;
					case ':' :
						// The vertical centre of a dot placed in the middle of the cell.
						int middle = (int)(digitalBounds.Top + digitalBounds.Height / 2.0 - smallerSize / 2.0);
						// Colon dots sit 2 dot heights above and below the centre. For a height of
						// 100 in seven-segment mode: middle = 46, so the dots are at y = 32 and y
						// = 60.
						this.RenderDot( scene, new Rectangle( digitalBounds.Left + index * digitWidth + digitSpacing * index - digitSpacing, middle - (2 * smallerSize), digitSpacing, smallerSize ) );
						this.RenderDot( scene, new Rectangle( digitalBounds.Left + index * digitWidth + digitSpacing * index - digitSpacing, middle + (2 * smallerSize), digitSpacing, smallerSize ) );
						break;
					// Every other character, including a space, takes a cell, so the cell index
					// advances.
					default :
						++index;
						break;
				}
			}
		}

		/// <summary>
		/// Renders punctuation.
		/// </summary>
		/// <param name="scene">The scene to add the dot to.</param>
		/// <param name="bounds">The bounds of the dot.</param>
		private void RenderDot( PrimitiveCollection scene, Rectangle bounds )
		{
			// Dots always use the lit font brush; there is no unlit state for punctuation.
			Ellipse ellipse = new Ellipse();
			ellipse.Bounds = bounds;
			ellipse.BrushElement = this.FontBrushElement;
			ellipse.Element = this;
			scene.Add( ellipse );
		}

		/// <summary>
		/// Converts characters to binary mapping of segments.
		/// </summary>
		/// <param name="c">The character to display.</param>
		/// <returns>The segments that are lit for the character.</returns>
		private SevenSegmentPositions GetSevenSegments(char c)
		{
			// Lower-casing lets upper and lower case map to one table. In this mode only the
			// digits and '-' light anything.
			c = char.ToLower(c);
			switch(c)
			{
				// Unsupported characters, including the space used for padding, light no segments,
				// and the digit is drawn fully unlit.
				default:
					return SevenSegmentPositions.None;
				case '-':
					return SevenSegmentPositions.MiddleCenter;
				case '0':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.BottomLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '1':
					return SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '2':
					return SevenSegmentPositions.BottomLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.TopRight;
				case '3':
					return SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '4':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '5':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.BottomRight;
				case '6':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.BottomLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.BottomRight;
				case '7':
					return SevenSegmentPositions.TopCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '8':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.BottomLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
				case '9':
					return SevenSegmentPositions.TopLeft | SevenSegmentPositions.TopCenter | SevenSegmentPositions.MiddleCenter | SevenSegmentPositions.BottomCenter | SevenSegmentPositions.TopRight | SevenSegmentPositions.BottomRight;
			}
		}


		/// <summary>
		/// Returns fourteen segment position descriptions for the specified character.
		/// </summary>
		/// <param name="c">A fourteen segment character</param>
		/// <returns>A collection of fourteen segment position descriptions.</returns>
		private FourteenSegmentPositions GetFourteenSegments( char c )
		{
			// Determine how to create this character in fourteen segments.
			c = char.ToLower( c );
			// Segments are tested with a bitwise AND, so each enum value must remain a distinct
			// power of two.
			switch ( c )
			{
				// Characters outside this table render as a fully unlit cell.
				default:
					return FourteenSegmentPositions.None;

				case '"':
					return FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterTop;
				case '*':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftTopDiagonal | FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '+':
					return FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '-':
					return FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '/':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.LeftBottomDiagonal;

				case '0':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case '1':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom;
				case '2':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '3':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '4':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '5':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '6':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '7':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom;
				case '8':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case '9':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;

				case '<':
					return FourteenSegmentPositions.RightTopDiagonal;
				case '>':
					return FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftTopDiagonal;
				case '\\':
					return FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftTopDiagonal;
				case '^':
					return FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.LeftTopDiagonal;
				case '_':
					return FourteenSegmentPositions.Bottom;

				case 'a':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'b':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'c':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'd':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom;
				case 'e':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'f':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft;
				case 'g':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterRight;
				case 'h':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'i':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom;
				case 'j':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom;
				case 'k':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft;
				case 'l':
					return FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'm':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.LeftTopDiagonal;
				case 'n':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.LeftTopDiagonal;
				case 'o':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'p':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'q':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'r':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 's':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 't':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.CenterTop | FourteenSegmentPositions.CenterBottom;
				case 'u':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'v':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'w':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.RightBottom | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftBottom | FourteenSegmentPositions.LeftTop;
				case 'x':
					return FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.RightBottomDiagonal | FourteenSegmentPositions.LeftBottomDiagonal | FourteenSegmentPositions.LeftTopDiagonal;
				case 'y':
					return FourteenSegmentPositions.RightTop | FourteenSegmentPositions.LeftTop | FourteenSegmentPositions.CenterBottom | FourteenSegmentPositions.CenterLeft | FourteenSegmentPositions.CenterRight;
				case 'z':
					return FourteenSegmentPositions.Top | FourteenSegmentPositions.RightTopDiagonal | FourteenSegmentPositions.Bottom | FourteenSegmentPositions.LeftBottomDiagonal;
			}
		}



		/// <summary>
		/// Renders an individual segment.
		/// </summary>
		/// <param name="scene">The scene to add the segment to.</param>
		/// <param name="left">Left edge of the segment.</param>
		/// <param name="top">Top edge of the segment.</param>
		/// <param name="width">Width of the segment.</param>
		/// <param name="height">Height of the segment.</param>
		/// <param name="horizontal">Whether the segment is horizontal.</param>
		/// <param name="digitBounds">Bounds of the whole digit.</param>
		/// <param name="lit">Whether the segment is lit.</param>
		private void RenderSegment7(PrimitiveCollection scene, int left, int top, int width, int height, bool horizontal, Rectangle digitBounds, bool lit)
		{
			// Draws a hexagon with pointed ends. Horizontal segments are stretched into the
			// corners so that their points meet the ends of the verticals.
			Polygon polygon = new Polygon();

			if(horizontal)
			{
				// The point length is 20% of the unstretched length. For example, a width of 40
				// gives 8 px points.
				float pointLength = (float)(SEGMENT_POINT_LENGTH * width);
				float halfHeight = (float)(top + height / 2.0);
				// Stretches by half the thickness of a vertical on each side. For a cell width of
				// 50 that is 2.5 px, so a 40 px bar spans 45 px.
				float adjustment = (float)(SMALL_HORIZONTAL_OF_SEVEN_SEGMENT * digitBounds.Width * .5);
				float leftX = left - adjustment;
				float extendedWidth = width + adjustment * 2;
				polygon.Points = new PointF[] {
												  new PointF(leftX, halfHeight),
												  new PointF(leftX + pointLength, top),
												  new PointF(leftX + extendedWidth - pointLength, top),
												  new PointF(leftX + extendedWidth, halfHeight),
												  new PointF(leftX + extendedWidth - pointLength, top + height),
												  new PointF(leftX + pointLength, top + height),
												  new PointF(leftX, halfHeight)
											  };
			}
			else
			{
				// Vertical points are 20% of the segment height.
				float pointLength = (float)(SEGMENT_POINT_LENGTH * height);
				float halfWidth = (float)(left + width / 2.0);
				// Stretches by half the thickness of a horizontal at each end. For a cell height
				// of 100 that is 3.75 px.
				float adjustment = (float)(SMALL_VERTICAL_OF_SEVEN_SEGMENT * digitBounds.Height * .5);
				float topY = top - adjustment;
				float extendedHeight = height + adjustment * 2;
				polygon.Points = new PointF[] {
												  new PointF(halfWidth, topY),
												  new PointF(left, topY + pointLength),
												  new PointF(left, topY + extendedHeight - pointLength),
												  new PointF(halfWidth, topY + extendedHeight),
												  new PointF(left + width, topY + extendedHeight - pointLength),
												  new PointF(left + width, topY + pointLength),
												  new PointF(halfWidth, topY)
											  };
			}

			// Lit segments use the font brush and unlit ones the unlit brush, so both appear in
			// the scene and an unlit segment is visible only through that brush.
			if(lit)
				polygon.BrushElement = this.FontBrushElement;
			else
				polygon.BrushElement = this.UnlitBrushElement;
			// Links the primitive back to this gauge.
			polygon.Element = this;
			scene.Add(polygon);
		}

		
		/// <summary>
		/// Renders an individual fourteen segment.
		/// </summary>
		/// <param name="scene">The scene to add the segment to.</param>
		/// <param name="points">Array of points to designate the shape of this polygon.</param>
		/// <param name="lit">Whether the segment is lit.</param>
		private void RenderSegment14( PrimitiveCollection scene, PointF[] points, bool lit )
		{
			// The polygon keeps the points passed in; each caller builds a fresh array for each
			// segment.
			Polygon polygon = new Polygon( points );
			polygon.Element = this;
			
			if ( lit )
				polygon.BrushElement = this.FontBrushElement;
			else
				polygon.BrushElement = this.UnlitBrushElement;

			scene.Add( polygon );	
		}

		/// <summary>
		/// Draws all fourteen segments, lit or unlit, inside one cell. For example, a cell of
		/// 60x120 gives a vertical and diagonal thickness of 10, a horizontal thickness of 10 and
		/// an indent of 5.
		/// </summary>
		private void RenderDigit14( PrimitiveCollection scene, Rectangle bounds, char digit )
		{
			// The segment mask is decided once, and each segment below tests its own bit.
			FourteenSegmentPositions segments = this.GetFourteenSegments( digit );

			// Width of a diagonal
			int heightDimension = ( int )( bounds.Width * SMALL_HORIZONTAL_OF_FOURTEEN_SEGMENT );

			// Height of a top or bottom piece
			int widthDimension = ( int )( bounds.Height * SMALL_VERTICAL_OF_FOURTEEN_SEGMENT );

			// Half the vertical thickness. The diagonals stop this far short of the verticals; in
			// the example cell that is 5 px.
			int diagonalIndent = heightDimension / 2;

			int leftSideHorz = bounds.Left + heightDimension;
			int topSideVert = bounds.Top + widthDimension;
			int rightSideHorz = bounds.Right - heightDimension;

			// The top edge of the middle bar, centred on the cell. In the example cell, 60 - 5 =
			// 55, and centerVert = 65.
			int leftSideVert = ( int ) ( bounds.Top + bounds.Height / 2.0 - widthDimension / 2.0 );
			int centerVert = leftSideVert + widthDimension;
			// The left edge of the centre column, centred horizontally. In the example cell, 30 -
			// 5 = 25, and rightSideVert = 35.
			int centerHorz = ( int ) ( bounds.Left + bounds.Width / 2.0 - heightDimension / 2.0 );
			int rightSideVert = centerHorz + heightDimension;

			// The top of the bottom bar: 120 - 10 = 110 in the example cell.
			int bottomSideStartYPos = bounds.Bottom - widthDimension;

			// The exact cell centre. The four middle segments meet in a point here.
			int horzCenter = ( int ) ( bounds.Left + bounds.Width / 2.0 );
			int vertCenter = ( int ) ( bounds.Top + bounds.Height / 2.0 );

			Polygon polygon;

			// Top horizontal
			polygon = new Polygon();
			// A trapezoid whose slanted ends meet the outer verticals' bevels at the corners.
			polygon.Points = new PointF[]	{	
												new PointF(bounds.Left, bounds.Top),
												new PointF(bounds.Right, bounds.Top),
												new PointF(rightSideHorz, topSideVert),
												new PointF(leftSideHorz, topSideVert),
												new PointF(bounds.Left, bounds.Top)	// closing the loop for drawing
											};

			// Each segment test is independent, so the drawing order below sets only the z-order
			// between overlapping edges.
			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.Top) == FourteenSegmentPositions.Top ) );

			// Top right diagonal
			polygon = new Polygon();
			// The diagonal runs from the top-right inner corner down to the right edge of the
			// centre column above the middle bar.
			polygon.Points = new PointF[]	{
												new PointF( rightSideVert, leftSideVert - widthDimension ),
												new PointF( rightSideHorz - diagonalIndent, topSideVert ),
												new PointF( rightSideHorz, topSideVert ),
												new PointF( rightSideHorz, topSideVert + widthDimension ),
												new PointF( rightSideVert + diagonalIndent, leftSideVert ),
												new PointF( rightSideVert, leftSideVert ),
												new PointF( rightSideVert, leftSideVert - widthDimension )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.RightTopDiagonal) == FourteenSegmentPositions.RightTopDiagonal ) );
			
			// Top right vertical
			polygon = new Polygon();
			// Four points with no closing repeat; the Polygon is taken to close the shape itself.
			polygon.Points = new PointF[]	{
												new PointF( bounds.Right, bounds.Top ),
												new PointF( bounds.Right, vertCenter ),
												new PointF( rightSideHorz, leftSideVert ),
												new PointF( rightSideHorz, topSideVert )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.RightTop) == FourteenSegmentPositions.RightTop ) );	
			
			// Bottom right vertical
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( bounds.Right, vertCenter ),
												new PointF( bounds.Right, bounds.Bottom ),
												new PointF( rightSideHorz, bottomSideStartYPos ),
												new PointF( rightSideHorz, centerVert ),
												new PointF( bounds.Right, vertCenter )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.RightBottom) == FourteenSegmentPositions.RightBottom ) );

			// Bottom right diagonal
			polygon = new Polygon();
			// A mirror of the top-right diagonal about the middle bar.
			polygon.Points = new PointF[]	{
												new PointF( rightSideVert, centerVert + widthDimension ),
												new PointF( rightSideHorz - diagonalIndent, bottomSideStartYPos ),
												new PointF( rightSideHorz, bottomSideStartYPos ),
												new PointF( rightSideHorz, bottomSideStartYPos - widthDimension ),
												new PointF( rightSideVert + diagonalIndent, centerVert ),
												new PointF( rightSideVert, centerVert ),
												new PointF( rightSideVert, centerVert + widthDimension )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.RightBottomDiagonal) == FourteenSegmentPositions.RightBottomDiagonal ) );

			// Bottom horizontal
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( bounds.Left, bounds.Bottom ),
												new PointF( bounds.Right, bounds.Bottom ),
												new PointF( rightSideHorz, bottomSideStartYPos ),
												new PointF( leftSideHorz, bottomSideStartYPos ),
												new PointF( bounds.Left, bounds.Bottom )	// closing the loop for drawing
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.Bottom) == FourteenSegmentPositions.Bottom ) );	
			
			// Bottom left diagonal
			polygon = new Polygon();
			// A mirror of the bottom-right diagonal about the centre column.
			polygon.Points = new PointF[]	{
												new PointF( centerHorz, centerVert + widthDimension ),
												new PointF( leftSideHorz + diagonalIndent, bottomSideStartYPos ),
												new PointF( leftSideHorz, bottomSideStartYPos ),
												new PointF( leftSideHorz, bottomSideStartYPos - widthDimension ),
												new PointF( centerHorz - diagonalIndent, centerVert ),
												new PointF( centerHorz, centerVert ),
												new PointF( centerHorz, centerVert + widthDimension )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.LeftBottomDiagonal) == FourteenSegmentPositions.LeftBottomDiagonal ) );

			// Bottom left vertical
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( bounds.Left, vertCenter ),
												new PointF( bounds.Left, bounds.Bottom ),
												new PointF( leftSideHorz, bottomSideStartYPos ),
												new PointF( leftSideHorz, centerVert ),
												new PointF( bounds.Left, vertCenter )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.LeftBottom) == FourteenSegmentPositions.LeftBottom ) );	
			
			// Top left vertical
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( bounds.Left, bounds.Top ),
												new PointF( bounds.Left, vertCenter ),
												new PointF( leftSideHorz, leftSideVert ),
												new PointF( leftSideHorz, topSideVert ),
												new PointF( bounds.Left, bounds.Top )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.LeftTop) == FourteenSegmentPositions.LeftTop ) );

			// Top left diagonal
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( centerHorz, leftSideVert - widthDimension ),
												new PointF( leftSideHorz + diagonalIndent, topSideVert ),
												new PointF( leftSideHorz, topSideVert ),
												new PointF( leftSideHorz, topSideVert + widthDimension ),
												new PointF( centerHorz - diagonalIndent, leftSideVert ),
												new PointF( centerHorz, leftSideVert ),
												new PointF( centerHorz, leftSideVert - widthDimension )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.LeftTopDiagonal) == FourteenSegmentPositions.LeftTopDiagonal ) );

			// Top center vertical
			polygon = new Polygon();
			// The centre column stops in a point at the cell centre so that it can meet the two
			// middle bars.
			polygon.Points = new PointF[]	{
												new PointF( centerHorz, topSideVert ),
												new PointF( rightSideVert, topSideVert ),
												new PointF( rightSideVert, leftSideVert ),
												new PointF( horzCenter, vertCenter ),
												new PointF( centerHorz, leftSideVert ),
												new PointF( centerHorz, topSideVert )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.CenterTop) == FourteenSegmentPositions.CenterTop ) );

			// Bottom center vertical
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( centerHorz, bottomSideStartYPos ),
												new PointF( rightSideVert, bottomSideStartYPos ),
												new PointF( rightSideVert, centerVert ),
												new PointF( horzCenter, vertCenter ),
												new PointF( centerHorz, centerVert ),
												new PointF( centerHorz, bottomSideStartYPos )
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.CenterBottom) == FourteenSegmentPositions.CenterBottom ) );

			// Left center horizontal
			polygon = new Polygon();
			// The left middle bar is pointed at the outer edge and at the centre.
			polygon.Points = new PointF[]	{
												new PointF( bounds.Left, vertCenter ),
												new PointF( leftSideHorz, leftSideVert ),
												new PointF( centerHorz, leftSideVert ),
												new PointF( horzCenter, vertCenter ),
												new PointF( centerHorz, centerVert ),
												new PointF( leftSideHorz, centerVert ),
												new PointF( bounds.Left, vertCenter )	/* closing the shape for drawing */
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.CenterLeft) == FourteenSegmentPositions.CenterLeft ) );

			// Right center horizontal
			polygon = new Polygon();
			polygon.Points = new PointF[]	{
												new PointF( bounds.Right, vertCenter ),
												new PointF( rightSideHorz, leftSideVert ),
												new PointF( rightSideVert, leftSideVert ),
												new PointF( horzCenter, vertCenter ),
												new PointF( rightSideVert, centerVert ),
												new PointF( rightSideHorz, centerVert ),
												new PointF( bounds.Right, vertCenter )	/* closing the shape for drawing */
											};

			this.RenderSegment14( scene, polygon.Points, ( (segments & FourteenSegmentPositions.CenterRight) == FourteenSegmentPositions.CenterRight ) );

		}
		
		
		/// <summary>
		/// Renders a digit.
		/// </summary>
		/// <param name="scene">The scene to add the segments to.</param>
		/// <param name="bounds">The bounds of the digit.</param>
		/// <param name="digit">The character to display.</param>
		private void RenderDigit7(PrimitiveCollection scene, Rectangle bounds, char digit)
		{
			// The segment mask for the character; a value of None still draws all seven segments
			// unlit.
			SevenSegmentPositions positions = this.GetSevenSegments(digit);

			// The horizontal thicknesses take 10% + 80% + 10% of the width. For a width of 50:
			// small = 5, large = 40, and midRight = 45.
			int smallWidth = (int)(bounds.Width * SMALL_HORIZONTAL_OF_SEVEN_SEGMENT);
			int largeWidth = (int)(bounds.Width * LARGE_HORIZONTAL_OF_SEVEN_SEGMENT);
			// The vertical thicknesses take 3 × 7.5% + 2 × 38.75% = 100% of the height. For a
			// height of 100, truncation gives 7 and 38, so the bottom bar ends at 97.
			int smallHeight = (int)(bounds.Height * SMALL_VERTICAL_OF_SEVEN_SEGMENT);
			int largeHeight = (int)(bounds.Height * LARGE_VERTICAL_OF_SEVEN_SEGMENT);

			int leftEdge = bounds.Left;
			int midLeft = bounds.Left + smallWidth;
			int midRight = bounds.Left + smallWidth + largeWidth;

			int topEdge = bounds.Top;
			int midTop = bounds.Top + smallHeight;
			int midBottom = bounds.Top + smallHeight + largeHeight;
			// The lower verticals start just below the middle bar: 7 + 7 + 38 = 52 for a height of
			// 100.
			int bottomMid = bounds.Top + 2 * smallHeight + largeHeight;
			int bottomEdge = bounds.Top + 2 * smallHeight + 2 * largeHeight;

			// The verticals pass the small width as their thickness, while the horizontals pass
			// the large width as their length.
			this.RenderSegment7(scene, leftEdge, midTop, smallWidth, largeHeight, false, bounds, (positions & SevenSegmentPositions.TopLeft) == SevenSegmentPositions.TopLeft);
			this.RenderSegment7(scene, midRight, midTop, smallWidth, largeHeight, false, bounds, (positions & SevenSegmentPositions.TopRight) == SevenSegmentPositions.TopRight);
			this.RenderSegment7(scene, midLeft, topEdge, largeWidth, smallHeight, true, bounds, (positions & SevenSegmentPositions.TopCenter) == SevenSegmentPositions.TopCenter);
			this.RenderSegment7(scene, midLeft, midBottom, largeWidth, smallHeight, true, bounds, (positions & SevenSegmentPositions.MiddleCenter) == SevenSegmentPositions.MiddleCenter);
			this.RenderSegment7(scene, midLeft, bottomEdge, largeWidth, smallHeight, true, bounds, (positions & SevenSegmentPositions.BottomCenter) == SevenSegmentPositions.BottomCenter);
			this.RenderSegment7(scene, leftEdge, bottomMid, smallWidth, largeHeight, false, bounds, (positions & SevenSegmentPositions.BottomLeft) == SevenSegmentPositions.BottomLeft);
			this.RenderSegment7(scene, midRight, bottomMid, smallWidth, largeHeight, false, bounds, (positions & SevenSegmentPositions.BottomRight) == SevenSegmentPositions.BottomRight);
		}

		/// <summary>
		/// Creates a clone of this object.
		/// </summary>
		/// <returns>Clone of this object</returns>
		public SegmentedDigitalGauge Clone()
		{
			// Created without a component; the component is attached below with SetComponent.
			SegmentedDigitalGauge clone = new SegmentedDigitalGauge();
			clone.Bounds = this.Bounds;
			clone.BoundsMeasure = this.BoundsMeasure;

			// The fill and font brushes are shared by reference with the original, so changing one
			// changes the other. The unlit brush, margin and stroke are copied.
			if(this.BrushElement != null)
				clone.BrushElement = this.BrushElement;

			if(this.FontBrushElement != null)
				clone.FontBrushElement = this.FontBrushElement;

			clone.Digits = this.Digits;
			clone.SetComponent(this.GaugeComponent);
			clone.Key = this.Key;

			if(this.Margin != null)
				clone.Margin = this.Margin.Clone();

			// RenderBounds is copied as well, so the clone can render before it is laid out again.
			clone.RenderBounds = this.RenderBounds;

			if(this.StrokeElement != null)
				clone.StrokeElement = this.StrokeElement.Clone();

			clone.Text = this.Text;
			clone.Visible = this.Visible;

			clone.Mode = this.Mode;

			// The unlit brush is copied through OnClone, which gives the clone its own instance.
			if(this.UnlitBrushElement != null)
				clone.UnlitBrushElement = this.UnlitBrushElement.OnClone() as BrushElement;

			clone.CornerExtent = this.CornerExtent;
			clone.Square = this.Square;

			return clone;
		}

		/// <summary>
		/// Clones a <see cref="SegmentedDigitalGauge">SegmentedDigitalGauge</see> object.
		/// </summary>
		/// <returns>A cloned <see cref="SegmentedDigitalGauge">SegmentedDigitalGauge</see> object.</returns>
		protected internal override GaugeCollectionObject OnClone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Returns the string that is used to identify this object in the IDE.
		/// </summary>
		/// <returns>The string that identifies this object in the IDE.</returns>
		public override string ToString()
		{
			// The Key is appended only when it is non-empty, e.g. "<label>: Speed".
			string returnString = SR.GetString( "SR_Segmented_Digital_Gauge" );

			if ( this.Key != null && this.Key.Length > 0 )
				returnString += ": " + this.Key;

			return returnString;
		}
	}
}
