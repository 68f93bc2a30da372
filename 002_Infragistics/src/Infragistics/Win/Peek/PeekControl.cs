using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Peek.UIElements;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.Peek
{
	/// <summary>
	/// Control used to produce a peek window.
	/// </summary>
	[ToolboxItem(false)]
	public class PeekControl : EditorButtonControlBase, IUltraControl
	{
		/// <summary>
		/// Editor for the caption area.
		/// </summary>
		internal class PeekCaptionEditor : Infragistics.Win.FormattedLinkLabel.FormattedLinkEditor
		{
			#region Constructor

			/// <summary>
			/// Creates a new <see cref="PeekCaptionEditor"/>.
			/// </summary>
			/// <param name="defaultOwner">default owner of editor</param>
			public PeekCaptionEditor( EmbeddableEditorOwnerBase defaultOwner )
				: base( false, defaultOwner ) { }

			#endregion Constructor

			/// <summary>
			/// The owner's caption buttons take precedence when it supplies them; otherwise the
			/// editor's own collection is used.
			/// </summary>
			internal override EditorButtonsCollection ButtonsLeftInternal
			{
				get
				{
					PeekControl.PeekEditorOwner owner = this.DefaultOwner as PeekControl.PeekEditorOwner;
					if ( owner != null )
					{
						var buttonsLeft = owner.ButtonsLeft;
						if ( buttonsLeft != null )
						{
							return buttonsLeft;
						}
					}

					return base.ButtonsLeftInternal;
				}
			}

			internal override EditorButtonsCollection ButtonsRightInternal
			{
				get
				{
					PeekControl.PeekEditorOwner owner = this.DefaultOwner as PeekControl.PeekEditorOwner;
					if ( owner != null )
					{
						var buttonsRight = owner.ButtonsRight;
						if ( buttonsRight != null )
						{
							return buttonsRight;
						}
					}

					return base.ButtonsRightInternal;
				}
			}
		}

		/// <summary>
		/// Editor owner for the caption area.
		/// </summary>
		internal class PeekEditorOwner : EmbeddableEditorOwnerBase
		{
			private PeekControl peekControl;

			/// <summary>
			/// Creates a new <see cref="PeekEditorOwner"/>.
			/// </summary>
			/// <param name="peekControl">the owner peek control</param>
			public PeekEditorOwner( PeekControl peekControl )
			{
				if ( peekControl == null )
					throw new ArgumentNullException( "peekControl" );

				this.peekControl = peekControl;
			}

			/// <summary>
			/// Indicates whether the containing Control is in DesignMode.
			/// </summary>
			public override bool DesignMode
			{
				get { return this.peekControl.DesignMode; }
			}

			/// <summary>
			/// Returns the associated control.
			/// </summary>
			/// <param name="ownerContext">An <see cref="OwnerContext"/> instance or null for the default context.</param>
			/// <returns>The associated control.</returns>
			public override Control GetControl( object ownerContext )
			{
				return this.peekControl;
			}

			/// <summary>
			/// Returns the associated editor.
			/// </summary>
			/// <param name="ownerContext">An <see cref="OwnerContext"/> instance or null for the default context.</param>
			/// <returns>The associated editor.</returns>
			public override EmbeddableEditorBase GetEditor( object ownerContext )
			{
				return this.peekControl.Editor;
			}

			/// <summary>
			/// Returns the element created by the editor associated with a specified context.
			/// </summary>
			/// <param name="ownerContext">The owner context.</param>
			/// <returns>Always null.</returns>
			public override EmbeddableUIElementBase GetEditorElement( object ownerContext )
			{
				// There is no editor element here; the editor creates one on demand.
				return null;
			}

			/// <summary>
			/// Returns the caption of the associated peek owner.
			/// </summary>
			/// <param name="ownerContext">An <see cref="OwnerContext"/> instance or null for the default context.</param>
			/// <returns>The caption, or an empty string if there is no peek owner.</returns>
			public override object GetValue( object ownerContext )
			{
				IPeekOwner peekOwner = this.peekControl.PeekOwner;
				if ( peekOwner != null )
				{
					return peekOwner.Caption;
				}
				else
				{
					return string.Empty;
				}
			}

			/// <summary>
			/// Resolves appearance via appearance properties.
			/// </summary>
			/// <param name="ownerContext">Owner context.</param>
			/// <param name="appearance">Default appearance structure.</param>
			/// <param name="requestedProps">Flags indicating which properties are requested.</param>
			/// <param name="area">The editor area for which the appearance is being resolved. Can be NA.</param>
			/// <param name="hotTracking">Indicates whether the area is in the hot tracking state.</param>
			/// <param name="customArea">The custom area name for which the appearance is being resolved. Can be null.</param>
			/// <returns>True if the appearance was resolved; otherwise false.</returns>
			public override bool ResolveAppearance( object ownerContext, ref AppearanceData appearance, ref AppearancePropFlags requestedProps, EmbeddableEditorArea area, bool hotTracking, string customArea )
			{
				if ( this.peekControl != null )
				{
					this.peekControl.ResolveCaptionAppearance( ref appearance, ref requestedProps, this.peekControl.ComponentRole.GetRole( "PeekCaption" ) );
					return true;
				}

				return false;
			}

			/// <summary>
			/// Returns the button style from the <see cref="IPeekOwner"/> instance. 
			/// Returns true if a valid value is provided else false.
			/// </summary>
			/// <param name="ownerContext">Owner context.</param>
			/// <param name="buttonStyle">Returned <see cref="UIElementButtonStyle"/>.</param>
			/// <returns>Always true.</returns>
			public override bool GetButtonStyle( object ownerContext, out UIElementButtonStyle buttonStyle )
			{
				buttonStyle = UIElementButtonStyle.Default;

				IPeekOwner peekOwner = this.peekControl.PeekOwner;
				if ( peekOwner != null )
				{
					buttonStyle = peekOwner.ButtonStyle;
				}

				// Fall back to the Office 2013 button style
				if ( buttonStyle == UIElementButtonStyle.Default )
				{
					buttonStyle = UIElementButtonStyle.Office2013Button;
				}

				return true;
			}

			internal EditorButtonsCollection ButtonsLeft
			{
				get
				{
					var peekOwner = this.peekControl.PeekOwner;
					if ( peekOwner != null )
					{
						return peekOwner.CaptionButtonsLeft;
					}

					return null;
				}
			}

			internal EditorButtonsCollection ButtonsRight
			{
				get
				{
					var peekOwner = this.peekControl.PeekOwner;
					if ( peekOwner != null )
					{
						return peekOwner.CaptionButtonsRight;
					}

					return null;
				}
			}
		}

		private const int TAILDSIZE = 11;
		private const float SHORTEXTENT = 16f;
		private ControlUIElementBase mainElement;
		private IPeekOwner peekOwner;
		private Control hookedContent;
		private GraphicsPath renderPath;
		private Region formRegion;
		private DropDownPosition actualDropDownPosition;
		private Rectangle contentRect;
		private Rectangle captionRect;
		private PeekCaptionEditor editor;
		private PeekEditorOwner editorOwner;
		private System.Windows.Forms.Timer pollingTimer;
		private System.Windows.Forms.Timer closeUpTimer;
		private Form form;
		private Rectangle actualDropRect;
		private Rectangle requestedRect;
		private List<Rectangle> autoHideRects = new List<Rectangle>();

		private class PeekControlAccessibleObject : ControlAccessibleObject
		{
			private AccessibleObject mainElementAccessibleObject;

			internal PeekControlAccessibleObject( PeekControl peekControl )
				: base( peekControl )
			{
				peekControl.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
				// The main element's accessible object hit-tests children that are UI elements,
				// not child windows.
				this.mainElementAccessibleObject = new UIElementAccessibleObject( (UIElement)peekControl.ControlUIElement, System.Windows.Forms.AccessibleRole.Window ).AccessibleObject;
			}

			public override AccessibleObject HitTest( int x, int y )
			{
				AccessibleObject accessibleObject = base.HitTest( x, y );
				if ( accessibleObject == this || accessibleObject == null )
				{
					// give the main element a chance to hit-test unsited children
					accessibleObject = mainElementAccessibleObject.HitTest( x, y );
				}

				return accessibleObject;
			}
		}

		/// <summary>
		/// The role for the PeekControl
		/// </summary>
		protected internal class PeekControlRole : UltraControlRole
		{
			#region Role Indexes
			internal const int MainRoleIndex = 0;
			#endregion //Role Indexes

			#region Role Property Indexes
			internal const int PropertyBorderStyle = 0;
			#endregion //Role Property Indexes

			/// <summary>
			/// Creates a new role for the specified control.
			/// </summary>
			public PeekControlRole( UltraControlBase control )
				: base( control, "PeekControl" )
			{
				// Cache slots for role properties; only PropertyBorderStyle is defined.
				this.PropertiesCacheCount = 2;
			}

			/// <summary>
			/// Gets the non-localized names for the roles being defined in this class.
			/// </summary>
			/// <returns>The array of UIRoles that this class defines.</returns>
			protected override string[] GetRoleNames()
			{
				return new String[]
				{
					"PeekControl",
					"PeekCaption",
				};
			}
		}

		/// <summary>
		/// Constructor for peek control.
		/// </summary>
		public PeekControl()
		{
		}

		#region ControlUIElement

		/// <summary>
		/// Function that returns the topmost element.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( this.mainElement == null )
				{
					this.mainElement = new PeekUIElement( this );
				}

				return this.mainElement;
			}
		}
		#endregion ControlUIElement

		#region CreateAccessibilityInstance
		/// <summary>
		/// Creates the AccessibleObject for this control.
		/// </summary>
		/// <returns>Returns a new AccessibleObject for this control.</returns>
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new PeekControlAccessibleObject( this );
		}
		#endregion //CreateAccessibilityInstance

		#region CreateComponentRole
		/// <summary>
		/// Overridden. Creates an instance of the role associated with this control object.
		/// </summary>
		/// <returns>An instance of the <see cref="PeekControl.PeekControlRole"/> object.</returns>
		protected override ComponentRole CreateComponentRole()
		{
			return new PeekControlRole( this );
		}
		#endregion //CreateComponentRole

		#region CreateParams
		/// <summary>
		/// Gets the required creation parameters when the control handle is created.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams createParams = base.CreateParams;
				// Child windows are not clipped out when this control paints, so the balloon
				// outline can be drawn over them.
				createParams.Style &= ~0x02000000; // WS_CLIPCHILDREN
				return createParams;
			}
		}
		#endregion CreateParams

		#region Dispose
		/// <summary>
		/// Releases the unmanaged resources used by the PeekControl.
		/// </summary>
		/// <param name="disposing">Indicates whether to release the resources used by the PeekControl.</param>
		protected override void Dispose( bool disposing )
		{
			// The base is disposed first; the form region is then detached from the form before
			// the shared Region is disposed.
			base.Dispose( disposing );

			if ( disposing )
			{
				this.UnhookEvents();

				if ( this.renderPath != null )
				{
					this.renderPath.Dispose();
					this.renderPath = null;
				}

				if ( this.formRegion != null )
				{
					Form form = this.FindForm();
					if ( form != null )
					{
						form.Region = null;
					}

					this.formRegion.Dispose();
					this.formRegion = null;
				}

				if ( this.editor != null )
				{
					this.editor.Dispose();
					this.editor = null;
				}
			}
		}
		#endregion

		#region Text property

		/// <summary>
		/// The text to display as the Caption.
		/// </summary>
		public override string Text
		{
			get
			{
				if ( this.peekOwner != null )
					return this.peekOwner.Caption;
				else
					return base.Text;
			}
			set
			{
				base.Text = value;
			}
		}
		#endregion Text property

		#region InternalEditor

		/// <summary>
		/// Overridden; returns our caption editor.
		/// </summary>
		protected override EmbeddableEditorButtonBase InternalEditor
		{
			get { return this.Editor; }
		}
		#endregion InternalEditor

		#region ExternalEditor

		/// <summary>
		/// Overridden. Returns true if the caption editor has been created; false
		/// otherwise.
		/// </summary>
		protected override bool HasInternalEditor
		{
			get { return this.editor != null; }
		}

		/// <summary>
		/// Overridden; returns null.
		/// </summary>
		protected override EmbeddableEditorButtonBase ExternalEditor
		{
			get { return null; }
		}

		/// <summary>
		/// Overridden. Returns false.
		/// </summary>
		protected override bool HasExternalEditor
		{
			get { return false; }
		}

		/// <summary>
		/// Overridden; returns the <see cref="EditorOwner"/>.
		/// </summary>
		protected override EmbeddableEditorOwnerBase EditorOwner
		{
			get { return this.EditorOwnerInternal; }
		}
		#endregion ExternalEditor

		#region ActualCaptionButtonsLeft, ActualCaptionButtonsRight

		/// <summary>
		/// Returns the buttons on the left side of the caption.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public EditorButtonsCollection ActualCaptionButtonsLeft
		{
			get { return this.Editor.ButtonsLeftInternal; }
		}

		/// <summary>
		/// Returns the buttons on the right side of the caption.
		/// </summary>
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public EditorButtonsCollection ActualCaptionButtonsRight
		{
			get { return this.Editor.ButtonsRightInternal; }
		}
		#endregion ActualCaptionButtonsLeft, ActualCaptionButtonsRight

		#region CaptionRect

		internal Rectangle CaptionRect
		{
			get { return this.captionRect; }
		}

		#endregion CaptionRect

		#region ContentRect

		internal Rectangle ContentRect
		{
			get { return this.contentRect; }
		}
		#endregion ContentRect

		#region Editor

		internal PeekCaptionEditor Editor
		{
			get
			{
				if ( this.editor == null )
				{
					this.editor = new PeekCaptionEditor( this.EditorOwner );
					this.OnEditorCreated( this.editor, true );
				}

				return this.editor;
			}
		}
		#endregion Editor

		#region EditorOwnerInternal

		internal PeekEditorOwner EditorOwnerInternal
		{
			get
			{
				if ( this.editorOwner == null )
				{
					this.editorOwner = new PeekEditorOwner( this );
				}

				return this.editorOwner;
			}
		}
		#endregion EditorOwnerInternal

		#region PeekOwner

		/// <summary>
		/// Gets or sets the object that provides the content and settings of the peek window.
		/// </summary>
		public IPeekOwner PeekOwner
		{
			get { return this.peekOwner; }
			set
			{
				if ( !object.ReferenceEquals( this.peekOwner, value ) )
				{
					this.OnPeekOwnerChanging( value );
					this.peekOwner = value;
					this.OnPeekOwnerChanged();
				}
			}
		}
		#endregion PeekOwner

		#region RenderPath

		internal GraphicsPath RenderPath
		{
			get { return this.renderPath; }
			private set
			{
				// The new path is stored before the old one is disposed, so painting never sees a
				// disposed path. Setting null does not repaint.
				GraphicsPath oldPath = this.renderPath;
				this.renderPath = value;

				if ( value != null )
				{
					this.Invalidate();
				}

				if ( oldPath != null )
				{
					oldPath.Dispose();
				}
			}
		}
		#endregion RenderPath

		#region CalculateCaptionSize

		private Size CalculateCaptionSize()
		{
			this.InitializeEditorButtons();

			Size captionSize = this.Editor.GetSize( this.EditorOwner, this, false, true, true );
			// The caption is never shorter than a small system icon, so button images fit even
			// with empty text.
			captionSize.Height = Math.Max( captionSize.Height, SystemInformation.SmallIconSize.Height );

			return captionSize;
		}
		#endregion CalculateCaptionSize

		#region CreateRegionPathAndRects
		/// <summary>
		/// Builds the caption and content rectangles, the balloon outline with its tail, and the
		/// window region clipped to that outline. Requires a non-null PeekOwner.
		/// </summary>
		private void CreateRegionPathAndRects()
		{
			IPeekOwner peekOwner = this.PeekOwner;
			Size captionSize = this.CalculateCaptionSize();
			Rectangle clientRect = this.ClientRectangle;

			switch ( peekOwner.PreferredLocation )
			{
				case PeekLocation.BelowExclusionRect:
				case PeekLocation.AboveExclusionRect:
					// Mirrors UpdateSize: TAILDSIZE is taken off both ends of the axis the tail
					// lies on, leaving the body of the balloon.
					clientRect.Y = clientRect.Y + TAILDSIZE;
					clientRect.Height = clientRect.Height - ( TAILDSIZE * 2 );

					break;

				case PeekLocation.RightOfExclusionRect:
				case PeekLocation.LeftOfExclusionRect:
					clientRect.X = clientRect.X + TAILDSIZE;
					clientRect.Width = clientRect.Width - ( TAILDSIZE * 2 );

					break;

				default:
					Debug.Assert( false );
					break;
			}

			// Tail depth used for drawing; its tip stays within the TAILDSIZE band kept outside
			// the body.
			const int TAILEXTENT = 10;

			bool hasCaption = PeekControl.OwnerHasCaption( this.peekOwner );
			Padding captionMargin = hasCaption ? peekOwner.CaptionMargin : Padding.Empty;
			Padding contentMargin = peekOwner.ContentMargin;

			int contentRectTop = clientRect.Top;

			if ( hasCaption )
			{
				Rectangle captionRectTmp = clientRect;
				{
					captionRectTmp.X = captionRectTmp.X + captionMargin.Left;
					captionRectTmp.Width = captionRectTmp.Width - captionMargin.Horizontal;
					captionRectTmp.Y = captionRectTmp.Y + captionMargin.Top;
					captionRectTmp.Height = captionSize.Height;
				}
				this.captionRect = captionRectTmp;

				contentRectTop = captionRectTmp.Bottom;
			}
			else
			{
				this.captionRect = Rectangle.Empty;
			}

			Rectangle contentRectTmp = clientRect;
			{
				contentRectTmp.X = contentRectTmp.X + contentMargin.Left;
				contentRectTmp.Width = contentRectTmp.Width - contentMargin.Horizontal;
				// With no caption, captionMargin is empty, so the content starts at the client top
				// plus its own top margin.
				contentRectTmp.Y = contentRectTop + captionMargin.Bottom + contentMargin.Top;
				contentRectTmp.Height = clientRect.Bottom - contentRectTmp.Top - contentMargin.Bottom;
			}
			this.contentRect = contentRectTmp;

			// Since the below expression may return a size that (for some reason)
			// is slightly larger than contentRect.Size, we also need to change the
			// Region size to be the same. Otherwise there will sometimes be a 
			// pixel line down the right side and/or across the bottom.
			switch ( peekOwner.PreferredLocation )
			{
				case PeekLocation.BelowExclusionRect:
				case PeekLocation.AboveExclusionRect:
					// One pixel is taken off the edge across the tail axis so the drawn outline
					// lines up with the region's edge.
					clientRect.Width = clientRect.Width - 1;
					break;

				case PeekLocation.RightOfExclusionRect:
				case PeekLocation.LeftOfExclusionRect:
					clientRect.Height = clientRect.Height - 1;
					break;

				default:
					Debug.Assert( false );
					break;
			}

			GraphicsPath renderPathTmp = new GraphicsPath();
			// segmentLengths[0] is the edge length from the body's start to the tail base, [1]
			// from the tail base to the body's end, both taken from where the anchor's centre
			// falls on the actual drop rect.
			float[] segmentLengths = GetSegmentLengths( this.actualDropDownPosition, peekOwner.ExclusionRect, this.actualDropRect );
			// Uses the position the drop-down manager actually chose, which can differ from
			// PreferredLocation when the preferred side does not fit; the body insets above follow
			// PreferredLocation.
			switch ( actualDropDownPosition )
			{
				case DropDownPosition.AboveExclusionRect:
					{
						renderPathTmp.AddLines( new PointF[]
												{
													clientRect.Location,
													new PointF(clientRect.Right, clientRect.Top),
													new PointF(clientRect.Right, clientRect.Bottom),
													new PointF(clientRect.Right - segmentLengths[1] , clientRect.Bottom),
													new PointF(clientRect.Right - segmentLengths[1] - TAILEXTENT, clientRect.Bottom + TAILEXTENT), // Pointy end of tail
													new PointF(clientRect.Left + segmentLengths[0], clientRect.Bottom),
													new PointF(clientRect.Left, clientRect.Bottom),
													clientRect.Location,
												} );
					}
					break;

				case DropDownPosition.BelowExclusionRect:
					{
						renderPathTmp.AddLines( new PointF[]
												{
													clientRect.Location,
													new PointF(clientRect.Left + segmentLengths[0], clientRect.Top),
													new PointF(clientRect.Left + segmentLengths[0] + TAILEXTENT, clientRect.Top - TAILEXTENT), // Pointy end of tail
													new PointF(clientRect.Right - segmentLengths[1], clientRect.Top),
													new PointF(clientRect.Right , clientRect.Top),
													new PointF(clientRect.Right, clientRect.Bottom),
													new PointF(clientRect.Left, clientRect.Bottom),
													clientRect.Location,
												} );
					}
					break;

				case DropDownPosition.LeftOfExclusionRect:
					{
						renderPathTmp.AddLines( new PointF[]
												{
													clientRect.Location,
													new PointF(clientRect.Right, clientRect.Top),
													new PointF(clientRect.Right, clientRect.Top + segmentLengths[0]),
													new PointF(clientRect.Right + TAILEXTENT, clientRect.Top + segmentLengths[0] + TAILEXTENT), // Pointy end of tail
													new PointF(clientRect.Right, clientRect.Bottom - segmentLengths[1]),
													new PointF(clientRect.Right, clientRect.Bottom),
													new PointF(clientRect.Left, clientRect.Bottom),
													clientRect.Location,

												} );
					}
					break;

				case DropDownPosition.RightOfExclusionRect:
					{
						renderPathTmp.AddLines( new PointF[]
												{
													clientRect.Location,
													new PointF(clientRect.Right, clientRect.Top),
													new PointF(clientRect.Right, clientRect.Bottom),
													new PointF(clientRect.Left, clientRect.Bottom),
													new PointF(clientRect.Left, clientRect.Bottom - segmentLengths[1]),
													new PointF(clientRect.Left - TAILEXTENT, clientRect.Bottom - segmentLengths[1] - TAILEXTENT), // Pointy end of tail
													new PointF(clientRect.Left, clientRect.Top + segmentLengths[0]),
													clientRect.Location,
												} );
					}
					break;
			}
			renderPathTmp.CloseFigure();
			// Flattening keeps the outline as straight segments so the point-by-point copy of the
			// widened path below sees only line points.
			renderPathTmp.Flatten();
			this.RenderPath = renderPathTmp;

			List<PointF> widenedRenderPathPoints = new List<PointF>();
			List<byte> widenedRenderPathTypes = new List<byte>();
			using ( GraphicsPath widenedRenderPath = (GraphicsPath)renderPathTmp.Clone() )
			{
				// Widening by a 1 pixel pen makes the region include the outline stroke, so the
				// border is not clipped off.
				widenedRenderPath.Widen( Pens.Black );
				widenedRenderPath.CloseAllFigures();

				// Only the first closed figure of the widened path is kept; Widen also produces an
				// inner contour that would otherwise cut a hole in the region.
				for ( int i = 0, count = widenedRenderPath.PointCount; i < count; i++ )
				{
					widenedRenderPathPoints.Add( widenedRenderPath.PathPoints[i] );

					byte pointType = widenedRenderPath.PathTypes[i];
					widenedRenderPathTypes.Add( pointType );

					// Stop as soon as we see a figure that is marked as closed
					if ( pointType == (byte)( PathPointType.Line | PathPointType.CloseSubpath ) )
					{
						break;
					}
				}
			}
			using ( GraphicsPath widenedRenderPath = new GraphicsPath( widenedRenderPathPoints.ToArray(), widenedRenderPathTypes.ToArray() ) )
			{
				Region newFormRegion = new Region( widenedRenderPath );

				Region oldFormRegion;

				Form form = this.FindForm();
				// Only the drop-down host form gets the region; on any other parent only this
				// control is clipped.
				if ( form != null && form is DropDownManager.DropDownForm )
				{
					oldFormRegion = form.Region;
					// The same Region instance is given to the form and to this control; Dispose
					// clears the form's Region before disposing formRegion.
					form.Region = newFormRegion;

					if ( oldFormRegion != null )
					{
						oldFormRegion.Dispose();
					}
				}

				oldFormRegion = this.Region;
				this.Region = newFormRegion;

				if ( oldFormRegion != null )
				{
					oldFormRegion.Dispose();
				}
			}
		}

		/// <summary>
		/// Example for above/below: anchor X 100, width 40 gives centre 120; drop rect X 50, right
		/// 250 gives [0] = 110-50 = 60 and [1] = 250-131 = 119. The tail base spans the 20 pixels
		/// around the centre plus one.
		/// </summary>
		private static float[] GetSegmentLengths( DropDownPosition dropDownPosition, Rectangle exclusionRect, Rectangle actualDropRect )
		{
			const float HALFTAILEXTENT = 10f;

			// Integer division: an odd width rounds the centre down by half a pixel.
			float actualExclCenterX = exclusionRect.X + ( exclusionRect.Width / 2 );
			float actualExclCenterY = exclusionRect.Y + ( exclusionRect.Height / 2 );

			switch ( dropDownPosition )
			{
				case DropDownPosition.LeftOfExclusionRect:
				case DropDownPosition.RightOfExclusionRect:
					return new float[]
					{
                        (actualExclCenterY-HALFTAILEXTENT) - (actualDropRect.Y),
						actualDropRect.Bottom - (actualExclCenterY+HALFTAILEXTENT+1),
					};

				case DropDownPosition.AboveExclusionRect:
				case DropDownPosition.BelowExclusionRect:
				default:
					return new float[]
					{
                        (actualExclCenterX-HALFTAILEXTENT) - (actualDropRect.X),
						actualDropRect.Right - (actualExclCenterX+HALFTAILEXTENT+1),
					};
			}
		}
		#endregion //CreateRegionPathAndRects

		#region OwnerHasCaption
		/// <summary>
		/// Helper function to see if the owner has a caption specified.
		/// </summary>
		/// <param name="peekOwner">The peek owner to check.</param>
		/// <returns>True if the owner has caption text or visible caption buttons.</returns>
		internal static bool OwnerHasCaption( IPeekOwner peekOwner )
		{
			// Caption buttons count only when at least one is visible, so an owner with only
			// hidden buttons has no caption band.
			if ( peekOwner == null )
				return false;

			if ( !string.IsNullOrEmpty( peekOwner.Caption ) )
				return true;

			PeekCaptionButtonsCollection buttons = null;

			buttons = peekOwner.CaptionButtonsRight;
			if ( buttons != null && buttons.HasVisibleButtons() )
				return true;

			buttons = peekOwner.CaptionButtonsLeft;
			if ( buttons != null && buttons.HasVisibleButtons() )
				return true;

			return false;
		}
		#endregion //OwnerHasCaption

		#region HidePeek

		/// <summary>
		/// Hides the peek window if it is currently visible.
		/// </summary>
		public void HidePeek()
		{
			if ( this.peekOwner != null )
			{
				DropDownManager.CloseDropDown( this.peekOwner.Owner );
			}
		}
		#endregion HidePeek

		#region HookEvents

		/// <summary>
		/// Unhooks first so a repeated call never subscribes twice. The content is remembered so
		/// its handler is removed from that same instance even after the owner's Content changes.
		/// </summary>
		private void HookEvents()
		{
			this.UnhookEvents();

			if ( this.peekOwner != null )
			{
				this.peekOwner.UpdatePeek += new EventHandler( this.OnPeekOwnerUpdatePeek );
				if ( this.peekOwner.Content != null )
				{
					this.hookedContent = this.peekOwner.Content;
					this.hookedContent.SizeChanged += new EventHandler( this.OnContentSizeChanged );
				}
			}
		}
		/// <summary>
		/// Adds any button items that have not already been added to the editor.
		/// Never removes buttons, as removing a button can cause changes to be
		/// lost.
		/// </summary>
		/// <returns>True if the owner has any caption buttons.</returns>
		private bool InitializeEditorButtons()
		{
			PeekCaptionEditor localEditor = this.Editor;
			bool hasButtons = false;

			PeekCaptionButtonsCollection ebc = this.peekOwner.CaptionButtonsLeft;

			foreach ( EditorButtonBase eb in ebc )
			{
				if ( eb.Editor != null && eb.Editor != localEditor )
					( (PeekCaptionEditor)eb.Editor ).EditorButtonRemoved( eb );

				if ( eb.Editor == null )
					localEditor.OnEditorButtonItemAdded( ebc, new EditorButtonEventArgs( eb, null ) );

				hasButtons = true;
			}

			ebc = this.peekOwner.CaptionButtonsRight;

			foreach ( EditorButtonBase eb in ebc )
			{
				if ( eb.Editor != null && eb.Editor != localEditor )
					( (PeekCaptionEditor)eb.Editor ).EditorButtonRemoved( eb );

				if ( eb.Editor == null )
					localEditor.OnEditorButtonItemAdded( ebc, new EditorButtonEventArgs( eb, null ) );

				hasButtons = true;
			}

			return hasButtons;
		}

		#endregion HookEvents

		#region OnCloseUpTimerTick

		void OnCloseUpTimerTick( object sender, EventArgs args )
		{
			this.HidePeek();
		}
		#endregion OnCloseUpTimerTick

		#region OnContentSizeChanged

		private void OnContentSizeChanged( object sender, EventArgs e )
		{
			this.UpdateSize();
		}
		#endregion OnContentSizeChanged

		#region OnParentChanged

		/// <summary>
		/// Overriden to update the internal paths, rectangles, and form region.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnParentChanged( EventArgs e )
		{
			base.OnParentChanged( e );

			if ( this.Parent != null && this.peekOwner != null )
			{
				this.CreateRegionPathAndRects();
			}
		}
		#endregion //OnParentChanged

		#region OnPeekClosed

		private void OnPeekClosed( object sender, EventArgs args )
		{
			this.RemoveAutoHideHook();
			// The drop-down manager calls this when the peek closes for any reason, including the
			// auto-hide timer.
			this.PeekOwner.OnPeekClosed();
		}
		#endregion //OnPeekClosed

		#region OnPeekOwnerChanged

		/// <summary>
		/// Occurs when the <see cref="PeekControl.PeekOwner"/> property has changed.
		/// </summary>
		protected virtual void OnPeekOwnerChanged()
		{
			this.HookEvents();

			this.UpdateSize();
		}
		#endregion //OnPeekOwnerChanged

		#region OnPeekOwnerChanging

		/// <summary>
		/// Occurs when the <see cref="PeekControl.PeekOwner"/> property is about to change.
		/// </summary>
		/// <param name="newOwner">The new peek owner.</param>
		protected virtual void OnPeekOwnerChanging( IPeekOwner newOwner )
		{
			// Any open caption edit is closed before the owner is swapped, so its value is not
			// applied against the new owner.
			this.Editor.ExitEditMode( true, false );
			this.UnhookEvents();
		}
		#endregion //OnPeekOwnerChanging

		#region OnPeekOwnerUpdatePeek

		private void OnPeekOwnerUpdatePeek( object sender, EventArgs e )
		{
			// Exit edit mode for the editor.
			this.Editor.ExitEditMode( true, false );

			this.UpdateSize();
		}
		#endregion //OnPeekOwnerUpdatePeek

		#region OnSizeChanged

		/// <summary>
		/// Overridden to update the paths, rectangles and region when the size changes.
		/// </summary>
		/// <param name="e">The event data.</param>
		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );

			if ( this.peekOwner != null )
			{
				this.UpdateUI();
			}
		}
		#endregion

		#region ResolveAppearance

		internal void ResolveAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole )
		{
			if ( this.peekOwner != null )
			{
				this.peekOwner.ResolvePeekAppearance( ref appearance, ref requestedProps, uiRole );
			}

			this.ResolveAppearanceDefaults( ref appearance, ref requestedProps );
		}

		private void ResolveAppearanceDefaults( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Background color
			const AppearancePropFlags colorProp = AppearancePropFlags.BackColor;

			if ( requestedProps.HasFlag( colorProp ) && !appearance.HasPropertyBeenSet( colorProp ) )
			{
				appearance.BackColor = Color.White;
				requestedProps &= ~colorProp;
			}

			// Foreground color
			const AppearancePropFlags foreColorProp = AppearancePropFlags.ForeColor;

			if ( requestedProps.HasFlag( foreColorProp ) && !appearance.HasPropertyBeenSet( foreColorProp ) )
			{
				appearance.ForeColor = Color.Black;
				requestedProps &= ~foreColorProp;
			}

			// Border color
			const AppearancePropFlags borderColorProp = AppearancePropFlags.BorderColor;

			if ( requestedProps.HasFlag( borderColorProp ) && !appearance.HasPropertyBeenSet( borderColorProp ) )
			{
				appearance.BorderColor = Color.Black;
				requestedProps &= ~borderColorProp;
			}
		}

		internal void ResolveCaptionAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps, UIRole uiRole )
		{
			// First resolve the caption appearance from the IPeekOwner (if they've
			// specified an override).
			if ( this.peekOwner != null )
			{
				this.peekOwner.ResolvePeekCaptionAppearance( ref appearance, ref requestedProps, uiRole );

				// Now pick up any non-caption related stuff from the IPeekOwner
				this.peekOwner.ResolvePeekAppearance( ref appearance, ref requestedProps, uiRole );
			}

			this.ResolveCaptionAppearanceDefaults( ref appearance, ref requestedProps );
		}

		private void ResolveCaptionAppearanceDefaults( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Background color
			const AppearancePropFlags colorProp = AppearancePropFlags.BackColor;

			if ( requestedProps.HasFlag( colorProp ) && !appearance.HasPropertyBeenSet( colorProp ) )
			{
				appearance.BackColor = Color.White;
				requestedProps &= ~colorProp;
			}

			// Foreground color
			const AppearancePropFlags foreColorProp = AppearancePropFlags.ForeColor;

			if ( requestedProps.HasFlag( foreColorProp ) && !appearance.HasPropertyBeenSet( foreColorProp ) )
			{
				appearance.ForeColor = Color.Black;
				requestedProps &= ~foreColorProp;
			}

			// Border color
			const AppearancePropFlags borderColorProp = AppearancePropFlags.BorderColor;

			if ( requestedProps.HasFlag( borderColorProp ) && !appearance.HasPropertyBeenSet( borderColorProp ) )
			{
				appearance.BorderColor = Color.Transparent;
				requestedProps &= ~borderColorProp;
			}
		}
		#endregion

		#region ShowHelper

		/// <summary>
		/// Centres the requested rect on the anchor along the cross axis and lets the drop-down
		/// manager move it on screen. Example: anchor X 100, width 40, peek width 200 gives
		/// requested X 100 + (40-200)/2 = 20.
		/// </summary>
		private DropDownPosition CalculateActualDropRect( Rectangle exclusionRect )
		{
			Size screenSize = this.PreferredSize;
			DropDownPosition dropDownPosition = DropDownPosition.AboveExclusionRect;

			DropDownRepositionInfo repositionInfo = new DropDownRepositionInfo()
			{
				GrabHandleLocation = GrabHandleLocation.None,
				LeaveRoomForShadows = false,
				MinimumSize = screenSize,
				SplitMonitorAction = SplitMonitorAction.ShiftToMonitorWithExclusionRect,
			};

			// For above and left, the location stays at the anchor's top-left; the drop-down
			// manager places it before the anchor.
			this.requestedRect = new Rectangle( exclusionRect.Location, screenSize );

			switch ( this.peekOwner.PreferredLocation )
			{
				case PeekLocation.AboveExclusionRect:
					{
						dropDownPosition = DropDownPosition.AboveExclusionRect;
						this.requestedRect.X += ( exclusionRect.Width - screenSize.Width ) / 2;
					}
					break;

				case PeekLocation.BelowExclusionRect:
					{
						dropDownPosition = DropDownPosition.BelowExclusionRect;
						this.requestedRect.X += ( exclusionRect.Width - screenSize.Width ) / 2;
						this.requestedRect.Y = exclusionRect.Bottom;
					}
					break;

				case PeekLocation.LeftOfExclusionRect:
					{
						dropDownPosition = DropDownPosition.LeftOfExclusionRect;
						this.requestedRect.Y += ( exclusionRect.Height - screenSize.Height ) / 2;
					}
					break;

				case PeekLocation.RightOfExclusionRect:
					{
						dropDownPosition = DropDownPosition.RightOfExclusionRect;
						this.requestedRect.X = exclusionRect.Right;
						this.requestedRect.Y += ( exclusionRect.Height - screenSize.Height ) / 2;
					}
					break;

				default:
					Debug.Assert( false );
					break;
			}

			DropDownPosition actualDropDownPosition;
			// The manager can flip to another side or shift the rect to fit the monitor that holds
			// the anchor; the returned position drives the tail drawing.
			this.actualDropRect = DropDownManager.CalculateDropRect( exclusionRect, this.requestedRect, this.peekOwner.Owner, false, dropDownPosition, repositionInfo, out actualDropDownPosition );

			return actualDropDownPosition;
		}

		/// <summary>
		/// With alreadyShown the open drop-down is only moved and resized; otherwise a new
		/// drop-down is opened with OnPeekClosed as its close callback.
		/// </summary>
		private void ShowHelper( bool alreadyShown = false )
		{
			// Create a stable local
			IPeekOwner peekOwner = this.PeekOwner;

			// Make sure the caption buttons are added to the editor
			this.InitializeEditorButtons();

			Rectangle exclusionRect = peekOwner.ExclusionRect;

			this.actualDropDownPosition = this.CalculateActualDropRect( exclusionRect );

			if ( alreadyShown )
			{
				DropDownManager.ResetDropDownPositionAndSize( peekOwner.Owner, new Rectangle( this.requestedRect.Location, this.PreferredSize ), exclusionRect, true );
			}
			else
			{
				DropDownManager.DropDown( peekOwner.Owner, this, peekOwner.Owner, new EventHandler( this.OnPeekClosed ), exclusionRect, this.Size, this.requestedRect.Location, false, true, true, true, this.actualDropDownPosition );
			}

			// Called on both first show and reposition so the auto-hide rectangles follow the new
			// screen location.
			this.AddAutoHideHook();
		}

		/// <summary>
		/// Shows the peek window using the <see cref="PeekControl.PeekOwner"/> property.
		/// </summary>
		/// <exception cref="NullReferenceException">Occurs when <see cref="PeekControl.PeekOwner"/> is null.</exception>
		/// <exception cref="ArgumentException">Occurs when the value of <see cref="IPeekOwner.Content"/> is already hosted elsewhere.</exception>
		public void ShowPeek()
		{
			ShowPeek( this.PeekOwner );
		}

		/// <summary>
		/// Shows the peek window using the specified peekOwner.
		/// </summary>
		/// <param name="peekOwner">Peek owner.</param>
		/// <exception cref="NullReferenceException">Occurs when <paramref name="peekOwner"/> is null.</exception>
		/// <exception cref="ArgumentException">Occurs when the value of <see cref="IPeekOwner.Content"/> is already hosted elsewhere.</exception>
		public void ShowPeek( IPeekOwner peekOwner )
		{
			if ( peekOwner == null )
			{
				// A NullReferenceException, not an ArgumentNullException, is thrown; the XML docs
				// of both ShowPeek overloads list this type.
				throw new NullReferenceException( "PeekOwner cannot be null" );
			}

			// Assigning the owner hooks its events and sizes the control before it is shown;
			// assigning the same owner again does neither.
			this.PeekOwner = peekOwner;

			ShowHelper();
		}
		#endregion ShowHelper

		#region UnhookEvents

		private void UnhookEvents()
		{
			if ( this.peekOwner != null )
			{
				this.peekOwner.UpdatePeek -= new EventHandler( this.OnPeekOwnerUpdatePeek );
			}

			if ( this.hookedContent != null )
			{
				this.hookedContent.SizeChanged -= new EventHandler( this.OnContentSizeChanged );
				this.hookedContent = null;
			}
		}
		#endregion //UnhookEvents

		#region UpdateUI

		private void UpdateUI()
		{
			// An empty drop rect means the peek has never been positioned, so there is no tail
			// geometry to build yet.
			if ( !this.actualDropRect.IsEmpty )
			{
				this.CreateRegionPathAndRects();

				this.ControlUIElement.DirtyChildElements();
			}
		}
		#endregion //UpdateUI

		#region UpdateSize

		/// <summary>
		/// Does nothing until content is hooked. Example: caption 120x20, content 200x100, both
		/// margins 4 on every side, owner above: width = max(128, 208) = 208, height = 20+100+8+8 =
		/// 136, plus 22 for the tail = 158.
		/// </summary>
		private void UpdateSize()
		{
			if ( this.hookedContent != null )
			{
				Size oldSize = this.Size;
				Padding captionMargin = this.peekOwner.CaptionMargin;
				Padding contentMargin = this.peekOwner.ContentMargin;

				Size captionSize = this.CalculateCaptionSize();
				Size contentSize = this.hookedContent.Size;

				Size newSize = Size.Empty;

				if ( OwnerHasCaption( this.peekOwner ) )
				{
					newSize.Width = Math.Max( captionSize.Width + captionMargin.Horizontal, contentSize.Width + contentMargin.Horizontal );
					newSize.Height = captionSize.Height + contentSize.Height + captionMargin.Vertical + contentMargin.Vertical;
				}
				else
				{
					newSize = new Size( contentSize.Width + contentMargin.Horizontal, contentSize.Height + contentMargin.Vertical );
				}

				// Add in enough height or width to accomodate the "tail" . Note that
				// the height is not dependent upon whether the X location of the rect is
				// above or below.
				switch ( this.peekOwner.PreferredLocation )
				{
					case PeekLocation.AboveExclusionRect:
					case PeekLocation.BelowExclusionRect:
						{
							// TAILDSIZE is reserved on both sides, even though the tail is drawn
							// on only one, so the size does not depend on which side the drop-down
							// ends up on.
							newSize.Height += ( TAILDSIZE * 2 );
						}
						break;

					case PeekLocation.RightOfExclusionRect:
					case PeekLocation.LeftOfExclusionRect:
						{
							newSize.Width += ( TAILDSIZE * 2 );
						}
						break;

					default:
						Debug.Assert( false );
						break;
				}

				// Setting Size raises OnSizeChanged, which rebuilds the path and region before the
				// reposition below.
				this.Size = newSize;

				// If our size has changed and the PeekControl is currently shown, then we
				// need to re-show it. This will reposition it on the screen based on its
				// preferredSize changing.
				if ( oldSize != newSize && DropDownManager.IsDropDownControl( this ) )
				{
					// Only when the size really changed and the control is already dropped down;
					// otherwise the next ShowPeek positions it.
					this.ShowHelper( true );
				}
			}
		}
		#endregion // UpdateSize

		#region AutoHide support

		private void AddAutoHideHook()
		{
			// Auto-hide is off when AutoHideDelay is zero or negative; no timers are created then.
			if ( this.peekOwner.AutoHideDelay > 0 )
			{
				// The rectangles are rebuilt on every show so a repositioned or resized drop-down
				// is tracked; the timers are kept and reused.
				this.autoHideRects.Clear();
				this.autoHideRects.Add( this.peekOwner.ExclusionRect );
				this.autoHideRects.Add( DropDownManager.GetDropDownScreenRect( this.peekOwner.Owner ) );

				if ( this.closeUpTimer == null )
				{
					this.closeUpTimer = new System.Windows.Forms.Timer();
					// The interval is captured only when the timer is first created; a later
					// AutoHideDelay change takes effect only after RemoveAutoHideHook drops the
					// timer.
					this.closeUpTimer.Interval = this.peekOwner.AutoHideDelay;
					this.closeUpTimer.Tick += new EventHandler( OnCloseUpTimerTick );
				}
				if ( this.pollingTimer == null )
				{
					this.pollingTimer = new System.Windows.Forms.Timer();
					this.pollingTimer.Interval = 100;
					this.pollingTimer.Tick += new EventHandler( OnPollingTimerTick );
					// Only the polling timer starts here; the close-up timer is left disabled
					// until a poll decides the peek is no longer in use.
					this.pollingTimer.Enabled = true;
				}
			}
		}

		private void OnPollingTimerTick( object sender, EventArgs args )
		{
			// Polled every 100 ms: each tick that finds the peek should stay open disables the
			// close-up timer, so the delay only runs out after AutoHideDelay of continuous
			// inactivity and pointer absence.
			this.closeUpTimer.Enabled = !GetTimerState();
		}

		private void RemoveAutoHideHook()
		{
			// Both timers are set to null so the next AddAutoHideHook creates them again with the
			// owner's current delay.
			if ( this.pollingTimer != null )
			{
				this.pollingTimer.Enabled = false;
				this.pollingTimer.Tick -= new EventHandler( this.OnPollingTimerTick );
				this.pollingTimer = null;
			}
			if ( this.closeUpTimer != null )
			{
				this.closeUpTimer.Enabled = false;
				this.closeUpTimer.Tick -= new EventHandler( this.OnCloseUpTimerTick );
				this.closeUpTimer = null;
			}

			// Clearing the cached form makes GetTimerState look it up again for the next show.
			this.form = null;
		}

		/// <summary>
		/// Returns true while the peek must stay open: its form is active, or the pointer (screen
		/// coordinates) is inside the anchor area or the drop-down's screen rectangle. The polling
		/// tick turns the close-up timer off on true and on on false.
		/// </summary>
		private bool GetTimerState()
		{
			// get the form this control is on
			if ( this.form == null )
				this.form = Utilities.FindForm( this );

			// if our form is active, then we are in AutoHide mode
			if ( this.form != null && Utilities.IsFormActive( this.form ) )
			{
				return true; // in AutoHide
			}
			else
			{
				// if form was not active, we still may have to remain visible
				// if the mouse pointer is over the appropriate rect
				Point pointInScreenCoordinates = Control.MousePosition;
				foreach ( Rectangle rect in this.autoHideRects )
				{
					if ( rect.Contains( pointInScreenCoordinates ) )
						return true; // in AutoHide
				}
			}

			// NOT in AutoHide
			return false;
		}
		#endregion // AutoHide support
	}

}
