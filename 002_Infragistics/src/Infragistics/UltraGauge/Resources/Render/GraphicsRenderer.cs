/*
 * Paints a scene of gauge primitives onto a GDI+ Graphics. Render walks the scene in order and
 * sends each shape to its Draw overload and each GraphicsContext to Apply, so a clip or smoothing
 * change affects only the primitives that follow it. The target Graphics is kept in a field only
 * while Render runs, and every Draw, Apply and FillPath call reads it from there. Brush fills and
 * brush-stroked outlines go through FillPath, which transforms the path in place by the brush
 * element's relative bounds and rotation, paints it, and then reverses those transforms. After the
 * scene is drawn, a red dashed rectangle is drawn around the primitive whose element is the
 * gauge's design-time selection.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using Infragistics.UltraGauge.Resources.Editor;
using Infragistics.UltraGauge.Shared;
using Infragistics.Win;

#endregion // Using directives

namespace Infragistics.UltraGauge.Resources.Render
{
	internal sealed class GraphicsRenderer : RendererBase
	{
		#region Private Members

		/// <summary>
		/// Target surface for the current Render call; it is set at the start of Render and cleared
		/// to null at the end.
		/// </summary>
		private Graphics _Graphics;

		#endregion // Private Members

		#region Construction

		public GraphicsRenderer()
		{
		}

		#endregion // Construction

		#region Private properties

		private Graphics Graphics
		{
			get
			{
				return _Graphics;
			}
			set
			{
				_Graphics = value;
			}
		}

		#endregion // Private properties

		#region Rendering

		public void Render( PrimitiveCollection scene, Graphics graphics, bool designMode )
		{
			Graphics = graphics;

			// Locking on the Graphics instance makes renders that share one Graphics run one after
			// another. The lock covers both the scene pass and the selection outline.
			lock ( Graphics )
			{
				// Each match overwrites this variable, so if several primitives share the selected
				// element, the last one in scene order gets the outline.
				Primitive selectedItem = null;
				// This is null when the scene's component is not an UltraGauge, and then no
				// selection outline is drawn.
				Infragistics.Win.UltraWinGauge.UltraGauge gauge = scene.GaugeComponent as Infragistics.Win.UltraWinGauge.UltraGauge;

				foreach ( Primitive primitive in scene )
				{
					if ( primitive.Element != null )
					{
						if ( gauge != null && gauge.DesignInteraction.SelectedObject == primitive.Element )
						{
							selectedItem = primitive;
						}
					}

					#region Box

					// Each primitive goes to the first type test it passes and then continues. A
					// primitive that matches none of the tests is skipped without drawing.
					Box box = primitive as Box;
					if ( box != null )
					{
						Draw( box );
						continue;
					} // if ( box != null )

					#endregion // Box

					#region Ellipse

					Ellipse ellipse = primitive as Ellipse;
					if ( ellipse != null )
					{
						Draw( ellipse );
						continue;
					} // if ( ellipse != null )

					#endregion // Ellipse

					#region Wedge

					Wedge wedge = primitive as Wedge;
					if ( wedge != null )
					{
						Draw( wedge );
						continue;
					} // if ( wedge != null )

					#endregion // Wedge

					#region Line

					Line line = primitive as Line;
					if ( line != null )
					{
						Draw( line );
						continue;
					} // if ( line != null )

					#endregion // Line

					#region Polygon

					Polygon polygon = primitive as Polygon;
					if ( polygon != null )
					{
						Draw( polygon );
						continue;
					} // if ( polygon != null )

					#endregion // Polygon

					#region Text

					Text text = primitive as Text;
					if ( text != null )
					{
						Draw( text );
						continue;
					} // if ( text != null )

					#endregion // Text

					#region Arc

					Arc arc = primitive as Arc;
					if ( arc != null )
					{
						Draw( arc );
						continue;
					} // if ( arc != null )

					#endregion // Arc

					#region Path

					Path path = primitive as Path;
					if ( path != null )
					{
						Draw( path );
						continue;
					} // if ( path != null )

					#endregion // Path

                    #region GraphicsContext

					// A GraphicsContext draws nothing; it changes clip or smoothing on the shared
					// Graphics for the rest of the loop.
					GraphicsContext graphicsContext = primitive as GraphicsContext;
					if ( graphicsContext != null )
					{
						Apply( graphicsContext );
						continue;
					} // if ( graphicsContext != null )

					#endregion // GraphicsContext
				}

				// The outline is drawn after the whole scene so that it sits on top of every
				// primitive.
				if ( selectedItem != null )
				{
					try
					{
						SmoothingMode oldSmoothingMode = Graphics.SmoothingMode;
						// Smoothing is switched off here, so the dashed outline is drawn without
						// antialiasing.
						Graphics.SmoothingMode = SmoothingMode.None;

						using ( Pen pen = new Pen( Color.Red ) )
						{
							// Inset alignment keeps the pen's width inside the rectangle instead
							// of centering it on the edge.
							pen.Alignment = PenAlignment.Inset;
							pen.DashStyle = DashStyle.Dash;

							if ( selectedItem is Box )
							{
								GraphicsPath path = ( ( Box )selectedItem ).GetGraphicsPath();
								if ( path != null )
								{
									// The box bounds are clipped to the current clip rectangle
									// shrunk by one pixel on each side, so the outline's edges
									// stay visible. For example, a clip of (0,0,100,50) becomes
									// (1,1,98,48), and a box reaching x=120 is cut back to that
									// area.
									Rectangle bounds = Rectangle.Truncate( path.GetBounds() );
									bounds.Intersect( Rectangle.Inflate( Rectangle.Truncate( Graphics.ClipBounds ), -1, -1 ) );
									Graphics.DrawRectangle( pen, bounds );
								}
							}
							else if ( selectedItem is Ellipse )
							{
								Rectangle bounds = ( ( Ellipse )selectedItem ).Bounds;
								if ( Validate( bounds ) )
								{
									Graphics.DrawRectangle( pen, bounds );
								}
							}
							else if ( selectedItem is Wedge )
							{
								GraphicsPath path = ( ( Wedge )selectedItem ).GetGraphicsPath();
								if ( path != null )
								{
									Rectangle bounds = Rectangle.Round( path.GetBounds() );

									// When the wedge extends above the clip, the top is moved down
									// to the clip top and the height is reduced by the same
									// amount, so the bottom stays put. For example, Y=-10 with
									// height 60 and clip top 0 becomes Y=0 with height 50.
									if ( bounds.Top < Graphics.ClipBounds.Top )
									{
										bounds = new Rectangle( bounds.X, ( int )Graphics.ClipBounds.Top, bounds.Width, bounds.Height - ( ( int )Graphics.ClipBounds.Top - bounds.Top ) );
									}

									Graphics.DrawRectangle( pen, bounds );
								}
							}
							else if ( selectedItem is Line )
							{
								// do nothing
							}
							else if ( selectedItem is Polygon )
							{
								using ( GraphicsPath path = new GraphicsPath() )
								{
									path.AddPolygon( ( ( Polygon )selectedItem ).Points );
									Graphics.DrawRectangle( pen, Rectangle.Round( path.GetBounds() ) );
								}
							}
							else if ( selectedItem is Text )
							{
								Graphics.DrawRectangle( pen, ( ( Text )selectedItem ).Bounds );
							}
							else if ( selectedItem is Arc )
							{
								GraphicsPath path = ( ( Arc )selectedItem ).GetGraphicsPath();
								if ( path != null )
								{
									// The arc bounds are first intersected with the clip. An edge
									// that lands exactly on the clip's right or bottom is pulled
									// in with Inflate(-1), which also moves the opposite side in
									// by one. For example, (0,0,100,100) in a 100x100 clip becomes
									// (1,1,98,98).
									Rectangle bounds = Rectangle.Truncate( RectangleF.Intersect( path.GetBounds(), Graphics.ClipBounds ) );
									if ( bounds.Right == ( int )Graphics.ClipBounds.Right )
									{
										bounds.Inflate( -1, 0 );
									}

									if ( bounds.Bottom == ( int )Graphics.ClipBounds.Bottom )
									{
										bounds.Inflate( 0, -1 );
									}

									// An empty intersection fails Validate because its size is not
									// positive, so no outline is drawn.
									if ( Validate( bounds ) )
									{
										Graphics.DrawRectangle( pen, bounds );
									}
								}
							}
							else if ( selectedItem is Path )
							{
								GraphicsPath path = ( ( Path )selectedItem ).GraphicsPath;
								if ( path != null )
								{
									Graphics.DrawRectangle( pen, Rectangle.Round( path.GetBounds() ) );
								}
							}
						}
					}
					catch ( OverflowException )
					{
					}
				}
			}

			// Cleared after the lock is released, so the field does not keep the caller's Graphics
			// alive between renders.
			Graphics = null;
		}

		#endregion // Rendering

		#region Draw Methods

		#region Draw( Box box )

		/// <summary>
		/// Off-range or non-positive bounds skip the box entirely. The path from GetGraphicsPath is
		/// disposed when this method returns.
		/// </summary>
		protected override void Draw( Box box )
		{
			if ( !Validate( box.Bounds ) )
				return;

			using ( GraphicsPath path = box.GetGraphicsPath() )
			{
				if (path != null)
				{
					// The fill is drawn first, so the stroke paints over its edge.
					FillPath(box.BrushElement, box.Bounds, path);

					if (box.StrokeElement != null)
					{
						using (Pen pen = box.StrokeElement.GetPen(box.Bounds))
						{
							if (pen != null)
							{
								// Only one-pixel, non-solid strokes are drawn with smoothing
								// turned off, and the previous mode is put back afterwards. For
								// example, thickness 1 with a Dash style is overridden, while
								// thickness 2 or a Solid style keeps the current mode.
								bool overrideSmoothing = box.StrokeElement.Thickness == 1d && box.StrokeElement.DashStyle != DashStyle.Solid;
								SmoothingMode smoothingMode = this.Graphics.SmoothingMode;

								if (overrideSmoothing)
									this.Graphics.SmoothingMode = SmoothingMode.None;

								// When the stroke has its own brush element, the outline goes
								// through FillPath with the pen. That applies the brush's relative
								// bounds, clip and rotation to the path before stroking it.
								if (box.StrokeElement.BrushElement != null)
									DrawPath(box.StrokeElement.BrushElement, (RectangleF)box.Bounds, pen, path);
								else
									Graphics.DrawPath(pen, path);

								if (overrideSmoothing)
									this.Graphics.SmoothingMode = smoothingMode;
							}
						}
					}
				} // if ( path != null )
			}
		}

		#endregion // Draw( Box box )

		#region Draw( Ellipse ellipse )

		/// <summary>
		/// The ellipse path is built here from the bounds. Without a stroke brush, the plain
		/// outline is drawn with DrawEllipse instead of the path.
		/// </summary>
		protected override void Draw( Ellipse ellipse )
		{
			if ( !Validate( ellipse.Bounds ) )
				return;
				
			using ( GraphicsPath path = new GraphicsPath() )
			{
				path.AddEllipse( ellipse.Bounds );

				// Fill
				FillPath( ellipse.BrushElement, ellipse.Bounds, path );

				// Stroke
				if ( ellipse.StrokeElement != null )
				{
					using ( Pen pen = ellipse.StrokeElement.GetPen( ellipse.Bounds ) )
					{
						if ( pen != null )
						{
							if ( ellipse.StrokeElement.BrushElement != null )
							{
								DrawPath( ellipse.StrokeElement.BrushElement, ellipse.Bounds, pen, path );
							}
							else
							{
								Graphics.DrawEllipse( pen, ellipse.Bounds );
							}
						}
					}
				}
			}
		}

		#endregion // Draw( Ellipse ellipse )

		#region Draw( Wedge wedge )

		protected override void Draw( Wedge wedge )
		{
			// A wedge whose start and end angles are equal has no sweep, so it is skipped.
			if ( !Validate( wedge.Bounds ) || wedge.EndAngle - wedge.StartAngle == 0 )
				return;

			using ( GraphicsPath path = wedge.GetGraphicsPath() )
			{
				if ( path != null )
				{
					// Fill
					FillPath( wedge.BrushElement, wedge.Bounds, path );

					// Stroke
					if ( wedge.StrokeElement != null )
					{
						using ( Pen pen = wedge.StrokeElement.GetPen( wedge.Bounds ) )
						{
							if ( pen != null )
							{
								if ( wedge.StrokeElement.BrushElement != null )
								{
									DrawPath( wedge.StrokeElement.BrushElement, wedge.Bounds, pen, path );
								}
								else
								{
									Graphics.DrawPath( pen, path );
								}
							}
						}
					}
				} // if ( path != null )
			}
		}

		#endregion // Draw( Wedge wedge )

		#region Draw( Line line )

		/// <summary>
		/// A line has no fill. Its pen is requested without bounds, and both end points must pass
		/// the coordinate range check.
		/// </summary>
		protected override void Draw( Line line )
		{
			if ( !Validate( line.P1 ) || !Validate( line.P2 ) )
				return;

			if ( line.StrokeElement != null )
			{
				using ( Pen pen = line.StrokeElement.GetPen() )
				{
					if ( pen != null )
					{
						Graphics.DrawLine( pen, line.P1.X, line.P1.Y, line.P2.X, line.P2.Y );
					}
				}
			}
		}

		#endregion // Draw( Line line )

		#region Draw( Polygon polygon )

		protected override void Draw( Polygon polygon )
		{
			// Validate returns false for a null point array. The polygon's bounds are derived from
			// the path built from its points, and the fill and stroke brushes are sized to those
			// bounds.
			if ( !Validate( polygon.Points ) )
				return;

			using ( GraphicsPath path = new GraphicsPath() )
			{
				path.AddPolygon( polygon.Points );
				RectangleF bounds = path.GetBounds();

				// Fill
				FillPath( polygon.BrushElement, bounds, path );

				// Stroke
				if ( polygon.StrokeElement != null )
				{
					using ( Pen pen = polygon.StrokeElement.GetPen( bounds ) )
					{
						if ( pen != null )
						{
							if ( polygon.StrokeElement.BrushElement != null )
							{
								DrawPath( polygon.StrokeElement.BrushElement, bounds, pen, path );
							}
							else
							{
								Graphics.DrawPath( pen, path );
							}
						}
					}
				} // if ( polygon.StrokeElement != null )
			}
		}

		#endregion // Draw( Polygon polygon )		

		#region Draw( Text text )

        /// <summary>
        /// Draws a text primitive centered in its bounds and rotated about the center. The brush
        /// element's relative clip and relative bounds can narrow or move the drawing area before
        /// the rotation is applied.
        /// </summary>
        protected override void Draw(Text text)
		{
			// With no brush element there is nothing to color the text, so nothing is drawn.
			if ( text.BrushElement == null )
				return;

			// set the default bounds
			Rectangle bounds = text.Bounds;
			
			PointF center;
			
			// calculate bounds based on size
			if ( bounds.Size != Size.Empty )
			{
				bounds = text.Bounds;
				// get text center point
				center = ( PointF )Geometry.CenterOf( bounds );
			}
			else
			{
				// With an empty size, the bounds location is taken as the text center and the
				// bounds are built from the measured string size. For example, a location of
				// (50,20) with a 40x10 measurement gives bounds (30,15,40,10).
				center = text.Bounds.Location;
				// bounds.Size should never be empty, measure the text just in case
				SizeF size = Platform.GetStringSizePixels( text.TextString, text.Font );
				bounds = Rectangle.Round( new RectangleF( center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height ) );
			}

			// return if the Text Primitive is not valid
			if ( bounds.Left == int.MinValue ||
				 bounds.Top == int.MinValue ||
				 bounds.Width <= 0 || 
				 bounds.Height <= 0 )
				return;

			// get text rotation angle from Text Primitive
			float rotationAngle = ( float )text.RotationAngle;

			// save current graphics settings
			GraphicsState state = Graphics.Save( );

			// check if any of the brush clip bounds are not 0
			if ( text.BrushElement.RelativeClipBounds != Rectangle.Empty )
			{
				state = Graphics.Save( );
				// In pixel mode, the relative clip is offset from the text's top-left corner, and
				// a zero width or height means the full text size. In percent mode, all four
				// values are percentages of the text bounds. For example, percent (0,50,0,0) on
				// bounds (0,0,100,20) gives a clip of (0,10,100,20).
				float width = text.BrushElement.RelativeClipBounds.Width;
				float height = text.BrushElement.RelativeClipBounds.Height;

				// if the RelativeClipBoundsMeasure is pixels
				if ( text.BrushElement.RelativeClipBoundsMeasure == Measure.Pixels )
				{
					// and the width is 0 => set the clip size about the bounds size
					if ( width == 0f )
						width = bounds.Width;

					// and the height is 0 => set the clip size about the bounds size
					if ( height == 0f )
						height = bounds.Height;

					// create the clip rectangle
					RectangleF clipBounds = new RectangleF( bounds.Left + text.BrushElement.RelativeClipBounds.Left, bounds.Top + text.BrushElement.RelativeClipBounds.Top, width, height );

					// set the clip
					Graphics.SetClip( clipBounds );
				}
				else // if the RelativeClipBoundsMeasure is in percent
				{
					// and the width is 0 => set width to 100%
					if ( width == 0f )
						width = 100f;

					// and the height is 0 => set height to 100%
					if ( height == 0f )
						height = 100f;

					// create the clip rectangle based on text bounds and new width, height
					RectangleF clipBounds = new RectangleF( bounds.Left + bounds.Width * ( text.BrushElement.RelativeClipBounds.Left / 100f ), bounds.Top + bounds.Height * ( text.BrushElement.RelativeClipBounds.Top / 100f ), bounds.Width * ( width / 100f ), bounds.Height * ( height / 100f ) );

					// set the clip
					Graphics.SetClip( clipBounds );
				}
			}

			#region Use of Matrix to calculate new text bounds

            // if everything is fine use new bounds
            RectangleF newBounds = bounds;

            // if the RelativeBounds are not default their value are 0,0,0,0
            if ( text.BrushElement.RelativeBounds != Rectangle.Empty )
            {
                // create matrix to hold the scaling settings
                using ( Matrix matrix = new Matrix() )
                {
                    // width of the rectangle where the text will be drawn, 100% if the width is 0
                    int width = text.BrushElement.RelativeBounds.Width == 0 ? 100 : text.BrushElement.RelativeBounds.Width;

                    // same calculations as for the width about the height of the drawing rectangle
                    int height = text.BrushElement.RelativeBounds.Height == 0 ? 100 : text.BrushElement.RelativeBounds.Height;

                    // translate matrix with the left-top bounds values
                    matrix.Translate( bounds.Left, bounds.Top );

                    // The matrix is built as translate to the top-left, offset, scale, then
                    // translate back, so scaling is anchored at the bounds' top-left corner. For
                    // example, percent (0,0,50,0) on bounds (10,10,200,40) scales by (0.5,1) and
                    // gives (10,10,100,40). In pixel mode, width and height become absolute pixel
                    // sizes.
                    if ( text.BrushElement.RelativeBoundsMeasure == Measure.Percent )
                    {
                        // translate matrix - difference between old text size and new text size
                        matrix.Translate( text.BrushElement.RelativeBounds.X * ( bounds.Width / 100f ), text.BrushElement.RelativeBounds.Y * ( bounds.Height / 100f ) );

                        // scale the matrix by the difference bounds & new bounds
                        matrix.Scale( width / 100f, height / 100f );
                    }
                    else // if the RelativeBounds are in pixels
                    {
                        // translate the matrix - difference between the document bounds and text bounds
                        matrix.Translate( text.BrushElement.RelativeBounds.X, text.BrushElement.RelativeBounds.Y );

                        // scale the matrix by the difference between old bounds and the new
                        matrix.Scale( ( float )width / bounds.Width, ( float )height / bounds.Height );
                    }

                    // translate it back with the bounds values
                    matrix.Translate( -bounds.Left, -bounds.Top );

                    // 4 points of rectangle bounds
                    PointF[] boundsPoints = new PointF[4];
                    // The matrix only translates and scales, so the rectangle stays axis-aligned.
                    // The new bounds can therefore be read from the top-left, top-right and
                    // bottom-left corners.
                    boundsPoints[0] = new PointF( ( float )bounds.Left, ( float )bounds.Top );
                    boundsPoints[1] = new PointF( ( float )bounds.Right, ( float )bounds.Top );
                    boundsPoints[2] = new PointF( ( float )bounds.Left, ( float )bounds.Bottom );
                    boundsPoints[3] = new PointF( ( float )bounds.Right, ( float )bounds.Bottom );

                    // transform bounds with calculated matrix
                    matrix.TransformPoints( boundsPoints );

                    // use bounds recalculated based on Matrix transformations
                    newBounds = new RectangleF( boundsPoints[0].X, boundsPoints[0].Y, boundsPoints[1].X - boundsPoints[0].X, boundsPoints[2].Y - boundsPoints[0].Y );

                    // set text bounds to the new rectangle drawing
                    bounds = new Rectangle(
                        ( int )newBounds.X,
                        ( int )newBounds.Y,
                        ( int )newBounds.Width,
                        ( int )newBounds.Height );

                    // get text center point
                    center = ( PointF )Geometry.CenterOf( bounds );
                }
            }

			#endregion // Use of Matrix to calculate new text bounds

			// Apply text rotation...
			Graphics.TranslateTransform( center.X, center.Y );
			// Translating to the center, rotating by the angle in degrees and translating back
			// rotates the text about its own center instead of the surface origin.
			Graphics.RotateTransform( rotationAngle );
			Graphics.TranslateTransform( -center.X, -center.Y );

			// get text brush
			using ( Brush brush = text.BrushElement.GetBrush( bounds ) )
			{
				if ( brush != null )
				{
					// create and set string format
					StringFormat sf = new StringFormat( StringFormatFlags.NoWrap | StringFormatFlags.NoClip );
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					sf.Trimming = StringTrimming.None;

					// draw the text on the screen
					Graphics.DrawString( text.TextString, text.Font, brush, ( RectangleF )bounds, sf );
				}
			}

			// restore graphics to state before drawing
			Graphics.Restore( state );
		}
		
		#endregion // Draw( Text text )

		#region Draw( Arc arc )

		/// <summary>
		/// NaN angles are rejected along with invalid bounds, because no arc path can be drawn from
		/// them.
		/// </summary>
		protected override void Draw( Arc arc )
		{
			if ( !Validate( arc.Bounds ) || double.IsNaN( arc.StartAngle ) || double.IsNaN( arc.EndAngle ) )
				return;

			using ( GraphicsPath path = arc.GetGraphicsPath() )
			{
				if ( path != null )
				{
					// Fill
					FillPath( arc.BrushElement, arc.Bounds, path );

					// Stroke
					if ( arc.StrokeElement != null )
					{
						using ( Pen pen = arc.StrokeElement.GetPen( arc.Bounds ) )
						{
							if ( pen != null )
							{
								if ( arc.StrokeElement.BrushElement != null )
								{
									DrawPath( arc.StrokeElement.BrushElement, arc.Bounds, pen, path );
								}
								else
								{
									Graphics.DrawPath( pen, path );
								}
							}
						}
					}
				} // if ( path != null )
			}
		}

		#endregion // Draw( Arc arc )

		#region Draw( Path path )

		protected override void Draw( Path path )
		{
			// The primitive's path is drawn as it is and is not disposed here, unlike the paths
			// returned by GetGraphicsPath in the other overloads. Every path point must pass the
			// coordinate range check.
			if ( path.GraphicsPath == null || path.GraphicsPath.PointCount == 0 || !Validate( path.GraphicsPath.PathPoints ) )
				return;

			RectangleF bounds = path.GraphicsPath.GetBounds();

			// Fill
			FillPath( path.BrushElement, bounds, path.GraphicsPath );

			// Stroke
			if ( path.StrokeElement != null )
			{
				using ( Pen pen = path.StrokeElement.GetPen( bounds ) )
				{
					if ( pen != null )
					{
						if ( path.StrokeElement.BrushElement != null )
						{
							DrawPath( path.StrokeElement.BrushElement, bounds, pen, path.GraphicsPath );
						}
						else
						{
							Graphics.DrawPath( pen, path.GraphicsPath );
						}
					}
				}
			}
		}

		#endregion // Draw( Path path )	    

		#endregion // Draw Methods

        #region Apply Methods

        #region Apply( GraphicsContext graphicsContext )

        /// <summary>
        /// The steps run in a fixed order: reset the clip first, then combine a rectangle clip,
        /// then a path clip. This lets one context clear the old clip and set a new one. The clip
        /// path is disposed once it has been applied.
        /// </summary>
        protected override void Apply( GraphicsContext graphicsContext )
        {
            if ( graphicsContext.ResetClip )
                Graphics.ResetClip();

            if ( graphicsContext.ClipBounds != Rectangle.Empty )
                Graphics.SetClip( graphicsContext.ClipBounds, graphicsContext.CombineMode );

            if ( graphicsContext.ClipPath != null )
            {
                Graphics.SetClip( graphicsContext.ClipPath, graphicsContext.CombineMode );
                graphicsContext.ClipPath.Dispose();
            }

            // Smoothing changes only when the flag is set, and never to Invalid, because
            // Graphics.SmoothingMode does not accept that value.
            if ( graphicsContext.ChangeSmoothingMode && graphicsContext.SmoothingMode != SmoothingMode.Invalid )
                Graphics.SmoothingMode = graphicsContext.SmoothingMode;
        }

        #endregion // Apply( GraphicsContext graphicsContext )

        #endregion // Apply Methods
        		
		#region Helpers

		/// <summary>
		/// Strokes the path with the pen while still applying the brush element's clip, relative
		/// bounds and rotation through FillPath.
		/// </summary>
		private void DrawPath( BrushElement brushEl, RectangleF bounds, Pen pen, GraphicsPath path )
		{
			FillPath( brushEl, bounds, path, pen );
		}

		private void FillPath( BrushElement brushEl, RectangleF bounds, GraphicsPath path )
		{
			FillPath( brushEl, bounds, path, null );
		}

		/// <summary>
		/// Paints a path that belongs to the caller. The path is changed in place: scaled by the
		/// relative bounds, then rotated. After painting, the clip is restored, the rotation is
		/// removed, and the scaling is undone in reverse order. When a pen is given, the brush is
		/// only checked for null and the path is stroked with the pen; otherwise the path is filled
		/// with the brush.
		/// </summary>
		private void FillPath( BrushElement brushEl, RectangleF bounds, GraphicsPath path, Pen pen )
		{
			if ( brushEl == null )
				return;			

			GraphicsState graphicsState;
			RectangleF brushBounds = bounds;

			// This is the same relative-clip rule as for text: pixel offsets with zero meaning the
			// full size, or percentages of the bounds. The previous state is saved so the clip can
			// be restored after painting.
			if ( brushEl.RelativeClipBounds != Rectangle.Empty )
			{
				graphicsState = Graphics.Save();
				float width = brushEl.RelativeClipBounds.Width;
				float height = brushEl.RelativeClipBounds.Height;
				if ( brushEl.RelativeClipBoundsMeasure == Measure.Pixels )
				{
					if ( width == 0 )
						width = bounds.Width;
					if ( height == 0 )
						height = bounds.Height;

					RectangleF clipBounds = new RectangleF(bounds.Left + brushEl.RelativeClipBounds.Left, bounds.Top + brushEl.RelativeClipBounds.Top, width, height);
					Graphics.SetClip( clipBounds );
				}
				else
				{
					if ( width == 0 )
						width = 100;
					if ( height == 0 )
						height = 100;

					RectangleF clipBounds = new RectangleF( bounds.Left + bounds.Width * ( brushEl.RelativeClipBounds.Left / 100f ), bounds.Top + bounds.Height * ( brushEl.RelativeClipBounds.Top / 100f ), bounds.Width * ( width / 100f ), bounds.Height * ( height / 100f ) );
					Graphics.SetClip( clipBounds );
				}
			}
			else
				graphicsState = null;

			Matrix invertedMatrix = null;

			if ( brushEl.RelativeBounds != Rectangle.Empty )
			{
				using ( Matrix matrix = new Matrix() )
				{
					int width = brushEl.RelativeBounds.Width == 0 ? 100 : brushEl.RelativeBounds.Width;
					int height = brushEl.RelativeBounds.Height == 0 ? 100 : brushEl.RelativeBounds.Height;

					matrix.Translate( bounds.Left, bounds.Top );
					// Percent mode scales the path about the bounds' top-left corner by width/100
					// and height/100. In pixel mode, the target size in pixels is divided by the
					// current size. For example, percent (0,0,50,0) halves the path's width and
					// keeps its height.
					if ( brushEl.RelativeBoundsMeasure == Measure.Percent )
					{
						matrix.Translate( brushEl.RelativeBounds.X * ( bounds.Width / 100f ), brushEl.RelativeBounds.Y * ( bounds.Height / 100f ) );
						matrix.Scale( width / 100f, height / 100f );
					}
					else
					{
						matrix.Translate( brushEl.RelativeBounds.X, brushEl.RelativeBounds.Y );
						matrix.Scale( width / bounds.Width, (float)height / bounds.Height );
					}
					matrix.Translate( -bounds.Left, -bounds.Top );

					path.Transform( matrix );

					// If the Matrix is invertible, keep its inverse to restore the path afterwards.
					invertedMatrix = matrix.IsInvertible ? matrix.Clone() : null;
					if ( invertedMatrix != null )
					{
						invertedMatrix.Invert();
					}

					// The brush bounds are the primitive's bounds transformed by the matrix.
					PointF[] boundsPoints = new PointF[]
					{
						new PointF( bounds.Left, bounds.Top ),
						new PointF( bounds.Right, bounds.Top ),
						new PointF( bounds.Left, bounds.Bottom ),
						new PointF( bounds.Right, bounds.Bottom )
					};

					matrix.TransformPoints( boundsPoints );

					// The brush is sized to the transformed bounds, so gradients span the scaled
					// area rather than the original primitive.
					brushBounds = new RectangleF(boundsPoints[0].X, boundsPoints[0].Y, boundsPoints[1].X - boundsPoints[0].X, boundsPoints[2].Y - boundsPoints[0].Y);
				}
			}

			// The rotation is in degrees about the center of the untransformed bounds. It is
			// applied after the relative-bounds scaling, and the brush bounds are not rotated.
			if ( brushEl.Rotation != 0f )
			{
				using( Matrix rotationMatrix = new Matrix() )
				{
					rotationMatrix.RotateAt(brushEl.Rotation, Geometry.CenterOf(bounds));
					path.Transform(rotationMatrix);
				}
			}

			// A zero-area brush rectangle skips painting, but the clip and the path transforms
			// below are still undone.
			if ( brushBounds.Height > 0 && brushBounds.Width > 0 )
			{
				// Expand FillPath for multi-brush elements
				BrushElementGroup beGroup = brushEl as BrushElementGroup;
				// Each child of a group is painted recursively with the same bounds and the
				// already-transformed path. A child's own transforms stack on the group's and are
				// undone before the next child is painted.
				if (null != beGroup)
				{
					// enumerate the group
					foreach(BrushElement be in beGroup.BrushElements)
					{
						if (null != pen)
							FillPath(be, bounds, path, pen);
						else
							FillPath(be, bounds, path, null);
					}
				}
				else
				{
					// The brush is sized to brushBounds. With a pen, it only decides whether
					// anything is drawn.
					using ( Brush brush = brushEl.GetBrush( brushBounds ) )
					{
						if ( brush != null )
						{
							if ( pen != null )
							{
								Graphics.DrawPath( pen, path );
							}
							else
							{
								Graphics.FillPath( brush, path );
							}
						}
					}
				}
			}

			// The clip is restored before the path transforms are undone.
			if ( graphicsState != null )
				Graphics.Restore( graphicsState );

			// The rotation is removed before the scaling is inverted, because the rotation was
			// applied last.
			if ( brushEl.Rotation != 0f )
			{
				using( Matrix rotationMatrix = new Matrix() )
				{
					rotationMatrix.RotateAt(-brushEl.Rotation, Geometry.CenterOf(bounds));
					path.Transform(rotationMatrix);
				}
			}

			if ( invertedMatrix != null )
			{
				path.Transform( invertedMatrix );
				invertedMatrix.Dispose();
			}
		}

		#endregion // Helpers
	}
}
