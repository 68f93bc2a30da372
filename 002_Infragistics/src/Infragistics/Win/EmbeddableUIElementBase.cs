using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Layout;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win {

	/// <summary>
	/// Supplies the embedded editors with the necessary elements and logic to render themselves and handle user interaction.
	/// </summary>
	/// <seealso cref="EmbeddableUIElementBase.OwnerContext"/> <seealso cref="Infragistics.Win.EmbeddableUIElementBase.Owner"/>
	public abstract class EmbeddableUIElementBase: UIElement {

		#region Private Variables

		/// <summary>
		/// Reference to the owner.
		/// </summary>
		private EmbeddableEditorOwnerBase owner;
		
		/// <summary>
		/// Reference to the editor.
		/// </summary>
		private EmbeddableEditorBase editor;
		
		/// <summary>
		/// Reference to the owner's context.
		/// </summary>
		private object ownerContext;
		
		/// <summary>
		/// Specifies whether to include the edit-specific elements like spin buttons in the element hierarchy.
		/// </summary>
		private bool includeEditElements;
		
		/// <summary>
		/// Specifies whether to reserve space for the edit-specific elements even when they are not part of the element hierarchy.
		/// </summary>
		private bool reserveSpaceForEditElements;

		/// <summary>
		/// Specifies whether to draw any outer borders.
		/// </summary>
		private bool drawOuterBorders;

		/// <summary>
		/// Specifies whether this editor/element is used for rendering tooltips.
		/// </summary>
		private bool isToolTip;
		
		// Mouse events support.
		//
		private EmbeddableMouseDownEventHandler elementMouseDownDelegate;
		/// <summary>
		/// Each event keeps one delegate field. The custom add and remove accessors combine
		/// handlers into it and take them out.
		/// </summary>
		private EmbeddableMouseEventHandler elementMouseUpDelegate;
		private EmbeddableClickEventHandler elementDoubleClickDelegate;

		/// <summary>
		/// Specifies if this instance has been checked for its highest element in the editor's element hierarchy
		/// </summary>
		private bool checkedForHighestEditorElement;

		/// <summary>
		/// Cache of the highest element in the editor's element hierarchy
		/// </summary>
		private EmbeddableUIElementBase highestEmbeddableElement;

		#endregion // Private Variables

		#region Constructor

		/// <summary>
		/// Used by the infrastructure.
		/// </summary>
		protected EmbeddableUIElementBase( UIElement parentElement, EmbeddableEditorOwnerBase owner, 
			EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, 
			bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip )
			: base( parentElement )
		{
			// Initialize throws ArgumentNullException when owner or editor is null, so after
			// construction both are set.
			this.Initialize( owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
		}

		#endregion // Constructor

		#region Base Class Overrides

		#region OnMouseDown

		/// <summary>
		/// Raise MouseDown event on the owner and then forward the call to the base if the event was not cancelled.
		/// </summary>
		protected internal override bool OnMouseDown( MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
		{
			// The owner sees a press that comes straight from the element tree as a plain press,
			// not one on a button.
			EmbeddableMouseDownEventArgs args = new EmbeddableMouseDownEventArgs( this, false, e, false, false );
			return OnMouseDown( args, adjustableArea, ref captureMouseForElement );
		}
		/// <summary>
		/// Raise MouseDown event on the owner and then forward the call to the base if the event was not cancelled.
		/// </summary>
		internal bool OnMouseDown( EmbeddableMouseDownEventArgs e, bool adjustableArea,
			ref UIElement captureMouseForElement )
		{
			// Interpret disabled embedded editors as not being there, i.e., don't raise events for them.
			//
			if ( this.Owner != null && !this.Owner.IsEnabled( this.OwnerContext ) ||
				this.Owner != null && this.Owner.DesignMode )
			{
				return base.OnMouseDown( e.MouseArgs, adjustableArea, ref captureMouseForElement );
			}

			// The owner and the handlers run first, so they can clear NotifyParentElement or set
			// EatMessage before the base element sees the press.
			this.RaiseMouseDownEvent( e );

			// If the NotifyParentElement flag was set to false then do not
			// forward the message to the parent element.
			//
			if ( e.NotifyParentElement )
				return base.OnMouseDown( e.MouseArgs, adjustableArea, ref captureMouseForElement );

			// When the parent is not notified, the EatMessage a handler set becomes the result.
			return e.EatMessage;
		}

		#endregion // OnMouseDown

		#region OnMouseUp

		/// <summary>
		/// Raise MouseUp event on the owner and then calls the base class.
		/// </summary>
		protected internal override bool OnMouseUp( MouseEventArgs e )
		{
			this.RaiseMouseUpEvent( this, e, false );
			return base.OnMouseUp( e );
		}

		#endregion // OnMouseUp

		#region OnDoubleClick
		
		/// <summary>
		/// Raised MouseDoubleClick event on the control.
		/// </summary>
		internal protected override void OnDoubleClick( bool adjustableArea )
		{
			// The base class is not called here, so only the owner and the DoubleClick handlers
			// see the double-click.
			this.RaiseDoubleClickEvent( this, false );
		}

		#endregion // OnDoubleClick

		#endregion // Base Class Overrides

		#region Methods

		#region MergeDisplayStyleAppearance

		/// <summary>
		/// Updates the specified appearance with the data from the element display style appearance.
		/// </summary>
		/// <param name="appearance">Resolved appearance data.</param>
		/// <param name="requestedProps">Specified properties for which data is to be updated.</param>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected void MergeDisplayStyleAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			// Owner is not checked for null here. Initialize always sets it, but a subclass that
			// overrides Initialize must keep it set.
			EmbeddableElementDisplayStyle displayStyle = this.Owner.GetDisplayStyle( this.OwnerContext );
			EmbeddableEditorBase.MergeDisplayStyleAppearance( displayStyle, ref appearance, ref requestedProps, this );
		}

		#endregion // MergeDisplayStyleAppearance

		#region DrawAsActive
		
		/// <summary>
		/// Returns true if the arrow/whole button should display as active.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool DrawAsActive( )
		{
			return this.DrawAsActive( UIElementButtonStyle.Default );
		}

		/// <summary>
		/// Returns true if the whole button should display as active.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool DrawAsActive( UIElementButtonStyle buttonStyle )
		{
			return Infragistics.Win.UltraWinEditors.Utilities.DrawAsActive( this, buttonStyle );
		}

		#endregion // DrawAsActive

		#region Initialize

		/// <summary>
		/// Used by the infrastructure.
		/// </summary>
		public virtual void Initialize( EmbeddableEditorOwnerBase owner, 
			EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, 
			bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip )
		{
			// Owner and Editor are read without null checks in several members, such as
			// IsHotTracking, IsInEditMode and UseGdiPlus. That relies on these checks.
			if ( owner == null )
				throw new ArgumentNullException( "owner" );

			if ( editor == null )
				throw new ArgumentNullException( "editor" );

			this.owner = owner;
			this.editor = editor;
			this.ownerContext = ownerContext;
			this.includeEditElements = includeEditElements;
			this.reserveSpaceForEditElements = reserveSpaceForEditElements;
			this.drawOuterBorders		 	 = drawOuterBorders;
			this.isToolTip = isToolTip;
		}

		#endregion // Initialize

		#region RaiseMouseDownEvent

		/// <summary>
		/// Raises the mouse down event on the control.
		/// </summary>
		public bool RaiseMouseDownEvent( UIElement sender, MouseEventArgs mouseArgs, bool isButton )
		{
			// The owner is told first, then the element's own handlers. Both get the same args
			// object, so changes made by the owner are visible to the handlers.
			EmbeddableMouseDownEventArgs e = new EmbeddableMouseDownEventArgs( this, isButton, mouseArgs, false );

			if ( this.Owner != null )
				this.Owner.OnEditorMouseDown( this, e );

			if ( this.elementMouseDownDelegate != null )
				this.elementMouseDownDelegate( sender, e );

			return e.EatMessage;
		}

		#endregion // RaiseMouseDownEvent

		#region RaiseMouseDownEvent


		/// <summary>
		/// Raises the mouse down event on the element.
		/// </summary>
		/// <param name="e">The mouse down event arguments.</param>
		public void RaiseMouseDownEvent( EmbeddableMouseDownEventArgs e )
		{
			EmbeddableEditorOwnerBase owner = this.Owner;
			if ( owner != null )
				owner.OnEditorMouseDown( this, e );

			if ( this.elementMouseDownDelegate != null )
				this.elementMouseDownDelegate( e.EmbeddableElement, e );
		}		

		#endregion // RaiseMouseDownEvent

		#region RaiseMouseUpEvent

		/// <summary>
		/// Raises the mouse up event on the control.
		/// </summary>
		public void RaiseMouseUpEvent( UIElement sender, MouseEventArgs mouseArgs, bool isButton )
		{
			if ( this.Owner != null )
				this.Owner.OnEditorMouseUp( this, new EmbeddableMouseEventArgs( this, isButton, mouseArgs ) );

			if ( this.elementMouseUpDelegate != null )
				this.elementMouseUpDelegate( sender, new EmbeddableMouseEventArgs( this, isButton, mouseArgs ) );
		}

		#endregion // RaiseMouseUpEvent

		#region RaiseDoubleClickEvent

		/// <summary>
		/// Raises the double click event on the control.
		/// </summary>
		public void RaiseDoubleClickEvent( UIElement sender, bool isButton )
		{
			if ( this.Owner != null )
				this.Owner.OnEditorDoubleClick( this, new EmbeddableClickEventArgs( this, isButton ) );

			if ( this.elementDoubleClickDelegate != null )
				this.elementDoubleClickDelegate( sender, new EmbeddableClickEventArgs( this, isButton ) );
		}

		#endregion // RaiseDoubleClickEvent

		#endregion // Methods

		#region 6.1 Modifications

		#region Owner

		/// <summary>
		/// Returns the reference to the owner of this element. This is the component (such as a control or a grid) that supplies the editors with rendering and interaction logic.
		/// </summary>
		/// <seealso cref="EmbeddableUIElementBase.Owner"/>
		public EmbeddableEditorOwnerBase Owner
		{
			get
			{
				return this.owner;
			}
		}

		#endregion // Owner

		#region Editor

		/// <summary>
		/// Returns a reference to the editor that owns this element.
		/// </summary>
		public EmbeddableEditorBase Editor
		{
			get
			{
				return this.editor;
			}
		}


		#endregion // Editor

		#region OwnerContext

		/// <summary>
		/// Returns the owner's context.
		/// </summary>
		/// <seealso cref="EmbeddableUIElementBase"/>
		public object OwnerContext
		{
			get
			{
				return this.ownerContext;
			}
		}

		#endregion // OwnerContext

		#region IncludeEditElements

		/// <summary>
		/// Returns whether to include the edit-specific elements like spin buttons in the element hierarchy.
		/// </summary>
		public bool IncludeEditElements
		{
			get
			{
				return this.includeEditElements;
			}
		}

		#endregion // IncludeEditElements

		#region ReserveSpaceForEditElements

		/// <summary>
		/// Returns whether to reserve space for the edit-specific elements even when they are not part of the element hierarchy.
		/// </summary>
		public bool ReserveSpaceForEditElements
		{
			get
			{
				return this.reserveSpaceForEditElements;
			}
		}

		#endregion // ReserveSpaceForEditElements

		#region DrawOuterBorders
		
		/// <summary>
		/// Returns whether any outer borders should be drawn.
		/// </summary>
		public bool DrawOuterBorders
		{
			get
			{
				return drawOuterBorders;
			}
		}

		#endregion // DrawOuterBorders

		#region IsToolTip

		/// <summary>
		/// Returns true if this editor/element is used for rendering tooltips.
		/// </summary>
		public bool IsToolTip
		{
			get
			{
				return this.isToolTip;
			}
		}

		#endregion // IsToolTip

		#region IsHotTracking

		/// <summary>
		/// Returns true if appearance element is using hot-tracking.
		/// </summary>
		public bool IsHotTracking
		{
			get
			{
				// The cursor position is only checked when the owner turns hot-tracking on for
				// this context.
				return this.Owner.IsHotTrackingEnabled( this.OwnerContext ) && this.IsMouseOverElement;
			}
		}

		#endregion // IsHotTracking

		#region IsMouseOverElement

		/// <summary>
		/// Returns true if mouse is currently over the element's rectangle.
		/// </summary>
		public bool IsMouseOverElement
		{
			get
			{
				// Without a live control handle, PointToClient cannot map the cursor, so the
				// result is false.
				Control control = this.Owner.GetControl( this.OwnerContext );
				if ( control == null || !control.IsHandleCreated || control.IsDisposed )
					return false;

				Point ptMousePos = Cursor.Position;
				// Cursor.Position is in screen coordinates. Rect is compared in the control's
				// client coordinates.
				ptMousePos = control.PointToClient( ptMousePos );

				Rectangle rect = this.Rect;

				return rect.Contains( ptMousePos );
			}
		}

		#endregion // IsMouseOverElement

		#region IsDataFullyVisible

		/// <summary>
		/// Gets a value indicating whether the data is fully visible. Default implementation returns true.
		/// </summary>
		public virtual bool IsDataFullyVisible
		{
			get
			{
				return true;
			}
		}

		#endregion // IsDataFullyVisible

		#region IsInEditMode

		/// <summary>
		/// Gets a value indicating whether the embeddable elements owner is in edit mode.
		/// </summary>
		public virtual bool IsInEditMode
		{
			get
			{
				// Edit mode applies only to the element the editor is currently editing. Other
				// elements of the same editor report false.
				return this.Editor.IsInEditMode && this.Editor.ElementBeingEdited == this;
			}
		}

		#endregion // IsInEditMode
            
		#region IsEditorAlwaysInEditMode
		
		/// <summary>
		/// Returns whether this element's underlying editor is always in edit mode.
		/// </summary>
		public bool IsEditorAlwaysInEditMode 
		{ 
			get
			{
				return this.Owner.IsEditorAlwaysInEditMode( this.Editor );
			}
		}

		#endregion // IsEditorAlwaysInEditMode

		#endregion // 6.1 Modifications

		#region OnClick

		/// <summary>
		/// Raised when left mouse button is pressed down and released on the element.
		/// </summary>
		protected internal override void OnClick()
		{
			// When the owner handles the click, the base OnClick is skipped.
			if ( this.ProcessClick() )
				return;

			base.OnClick ();
		}

		#endregion OnClick

		#region HighestLevelEmbeddableElement

		/// <summary>
		/// Returns the highest level embeddable element in the tree hierarchy.
		/// </summary>
		internal EmbeddableUIElementBase HighestLevelEmbeddableElement
		{
			get
			{
				if ( ! this.checkedForHighestEditorElement )
				{
					EmbeddableUIElementBase highestElement = null;

					// This searches the ancestors for the editor's embeddable element type.
					highestElement = this.GetAncestor( this.Editor.GetEmbeddableElementType( ) ) as EmbeddableUIElementBase;

					this.highestEmbeddableElement = highestElement;
					// The result is cached only when a parent and an ancestor were both found. An
					// element that is not yet attached searches again the next time, so it does
					// not keep a null.
					this.checkedForHighestEditorElement = null != this.parentElement && null != this.highestEmbeddableElement;
				}

				return this.highestEmbeddableElement;
			}
		}
	
		#endregion // HighestLevelEmbeddableElement
	
		#region InitAppearanceInternal

		internal void InitAppearanceInternal( ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearanceInternal

		#region UseGdiPlus

		/// <summary>
		/// Returns true if text should be rendered with GDI+.
		/// </summary>
		internal bool UseGdiPlus
		{
			get
			{
				// Right-to-left text is always drawn with GDI, whatever the rendering settings
				// say.
				if ( this.RightToLeftResolved )
					return false;

				// The owner's setting for this context wins first. Then the control element's
				// setting applies unless it is Default. Last comes the DrawUtility setting.
				TextRenderingMode renderingMode = this.Owner.GetTextRenderingMode( this.OwnerContext );
				switch ( renderingMode )
				{
					case TextRenderingMode.GDI:
						return false;
					case TextRenderingMode.GDIPlus:
						return true;
				}

				ControlUIElementBase controlElement = this.ControlElement;
				if ( controlElement != null )
				{
					renderingMode = controlElement.TextRenderingMode;
					if ( renderingMode != TextRenderingMode.Default )
						return renderingMode == TextRenderingMode.GDIPlus;
				}

				return DrawUtility.UseGDIPlusTextRendering;
			}
		}

		#endregion // UseGdiPlus

		#region ProcessClick

		#region OnBeforeEnterEditMode
		
		// Lets the editor and embeddable elements be notified before edit mode is entered.
		internal virtual void OnBeforeEnterEditMode( )
		{
		}
		#endregion //OnBeforeEnterEditMode

		#region ProcessClick

		internal bool ProcessClick()
		{
			if ( this.Owner != null )
			{
				
				bool  isButton = false;
							
				System.Windows.Forms.Control control = this.Owner.GetControl(this.OwnerContext);

				if (control != null && !control.IsDisposed)
				{
					// The click counts as one on a button when the cursor is inside a spin button
					// or a button element at click time. That is the flag passed to OnEditorClick.
					Point pointPosition = control.PointToClient(Control.MousePosition);
					UIElement pointElement = this.ElementFromPoint(pointPosition, UIElementInputType.MouseClick);
					SpinButtonUIElement spinUIElement = pointElement == null ? null : (SpinButtonUIElement)pointElement.GetAncestor(typeof(SpinButtonUIElement));
					ButtonUIElementBase buttonUIElement = pointElement == null ? null : (ButtonUIElementBase)pointElement.GetAncestor(typeof(ButtonUIElementBase));
					
					isButton = (null != spinUIElement || null != buttonUIElement);
				}
				
				// The return value of OnEditorClick decides whether OnClick skips the base
				// handler.
				return this.Owner.OnEditorClick( this, new EmbeddableClickEventArgs( this, isButton ) );
			}
			return false;
		}
		#endregion //ProcessClick
				
		#endregion //ProcessClick

		#region Events

		// Mouse event support.
		//
		/// <summary>
		/// Occurs when the mouse is pressed down over the control element.
		/// </summary>
		public event EmbeddableMouseDownEventHandler MouseDown
		{
			add
			{
				// Delegate.Combine would accept a null first argument too. The first handler is
				// stored as it is.
				if ( this.elementMouseDownDelegate == null )
					this.elementMouseDownDelegate = value;
				else
					this.elementMouseDownDelegate = (EmbeddableMouseDownEventHandler)Delegate.Combine( this.elementMouseDownDelegate, value );
			}
			remove
			{
				// Delegate.Remove of the last handler returns null, which marks that the event has
				// no handlers.
				if ( this.elementMouseDownDelegate != null )
					this.elementMouseDownDelegate = (EmbeddableMouseDownEventHandler)Delegate.Remove( this.elementMouseDownDelegate, value );
			}
		}

		/// <summary>
		/// Occurs when the mouse is released over the control element.
		/// </summary>
		public event EmbeddableMouseEventHandler MouseUp
		{
			add
			{
				if ( this.elementMouseUpDelegate == null )
					this.elementMouseUpDelegate = value;
				else
					this.elementMouseUpDelegate = (EmbeddableMouseEventHandler)Delegate.Combine( this.elementMouseUpDelegate, value );
			}
			remove
			{
				if ( this.elementMouseUpDelegate != null )
					this.elementMouseUpDelegate =  (EmbeddableMouseEventHandler)Delegate.Remove( this.elementMouseUpDelegate, value );
			}
		}

		/// <summary>
		/// Occurs when control element is double-clicked.
		/// </summary>
		public event EmbeddableClickEventHandler DoubleClick
		{
			add
			{
				if ( this.elementDoubleClickDelegate == null )
					this.elementDoubleClickDelegate = value;
				else
					this.elementDoubleClickDelegate = (EmbeddableClickEventHandler)Delegate.Combine( this.elementDoubleClickDelegate, value );
			}
			remove
			{
				if ( this.elementDoubleClickDelegate != null )
					this.elementDoubleClickDelegate = (EmbeddableClickEventHandler)Delegate.Remove( this.elementDoubleClickDelegate, value );
			}
		}
		#endregion Events
	}
}
