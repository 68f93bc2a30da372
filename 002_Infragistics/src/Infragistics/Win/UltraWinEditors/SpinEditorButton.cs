using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors {
	
	/// <summary>
	/// Describes a spin button editor button element.
	/// </summary>
	public class SpinEditorButton : EditorButtonBase
	{


        /// <summary>
        /// The default initial delay value.
        /// </summary>
        private const int InitialDelayDefault = 250;

        /// <summary>
        /// The default interval value.
        /// </summary>
        private const int IntervalDefault = 100;

        /// <summary>
        /// The default for the CanSpinXXX properties.
        /// </summary>
        private const bool CanSpinDefault = true;

        /// <summary>
        /// The default orientation.
        /// </summary>
        private const Orientation OrientationDefault = Orientation.Vertical;

        /// <summary>
        /// The default spin button type.
        /// </summary>
        private const SpinButtonTypes SpinButtonTypeDefault = SpinButtonTypes.NextOrPreviousItem;


        private int initialDelay = InitialDelayDefault;
        private int interval = IntervalDefault;
        private bool canSpinNextItem = CanSpinDefault;
        private bool canSpinPreviousItem = CanSpinDefault;
        private bool canSpinNextPage = CanSpinDefault;
        private bool canSpinPreviousPage = CanSpinDefault;
        private bool canSpinFirst = CanSpinDefault;
        private bool canSpinLast = CanSpinDefault;
        private Orientation orientation = OrientationDefault;
        private SpinButtonTypes spinButtonType = SpinButtonTypeDefault;

        private SpinButtonClickEventHandler spinButtonClickDelegate;

        private UIElementButtonStyle buttonStyle = UIElementButtonStyle.Default;

        private bool accelerationEnabled = false;
        private int accelerationThreshold = 5;
        private int acceleratedInterval = 1;

        /// <summary>
        /// Initializes a new <see cref="SpinEditorButton"/>
        /// </summary>
        public SpinEditorButton()
        {
      
		
        
            
 
        
        
            
        }

        /// <summary>
        /// Initializes a new <see cref="SpinEditorButton"/> with the specified key.
        /// </summary>
        /// <param name="key">The initial key for this button.</param>
        public SpinEditorButton(string key)
            : base(key)
        {
      
		
        
            
 
        
        
            
        }

        #region CreateUIAutomationProvider
        /// <summary>
        /// Creates the UI automation provider of this button.
        /// </summary>
        /// <param name="parent">The parent provider.</param>
        /// <param name="fragmentRoot">The fragment root provider.</param>
        /// <returns>The provider representing this spin button.</returns>
        public override EditorButtonBase.EditorButtonBaseUIAProviderStub CreateUIAutomationProvider(Infragistics.Win.UIAutomation.Stubs.FragmentUIAProviderStub parent, Infragistics.Win.UIAutomation.Stubs.FragmentRootUIAProviderStub fragmentRoot)
        {
            return new EditorButtonBase.SpinEditorButtonUIAProviderStub(this, parent, fragmentRoot);
        }
        #endregion //CreateUIAutomationProvider

        #region DoDefaultAction (UI automation)
        /// <summary>
        /// Invokes the default action of the specified spin item as required by UI automation clients.
        /// </summary>
        /// <param name="parent">The UI automation provider of the editor.</param>
        /// <param name="spinButtonItem">The spin item to click.</param>
        internal virtual void DoDefaultAction(EmbeddableEditorBase.EmbeddableEditorUIAProviderStub parent, SpinButtonItem spinButtonItem)
        {
            // Without an editor provider there is no owner or context for the event arguments, so
            // nothing happens.
            if (parent == null)
                return;

            // Enter edit mode before activation. 
            // 
            if (parent.EnterEditMode() == false)
                return;

            // The owner and context come from the automation provider, so handlers see the same
            // owner they would for a mouse click.
            OnSpinButtonClick(new SpinButtonClickEventArgs(this, parent.EditorOwner, parent.EditorOwnerContext, spinButtonItem));
        }
        #endregion //DoDefaultAction (UI automation)

        #region CanSpinNextItem
        /// <summary>
        /// Returns or sets whether the 'next item' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'next item' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinNextItem")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinNextItem
        {
            get
            {
				return this.canSpinNextItem; 
            }

            set
            {
				// Setting the same value again returns early, so no property change notification
				// is raised.
				if ( this.canSpinNextItem == value )
					return;

				this.canSpinNextItem = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinNextItem );
            }
        }
        #endregion  //CanSpinNextItem	
        
        #region CanSpinPreviousItem
        /// <summary>
        /// Returns or sets whether the 'previous item' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'previous item' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinPreviousItem")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinPreviousItem
        {
            get
            {
				return this.canSpinPreviousItem; 
            }

            set
            {
				if ( this.canSpinPreviousItem == value )
					return;

				this.canSpinPreviousItem = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinPreviousItem );
            }
        }
        #endregion  //CanSpinPreviousItem

        #region CanSpinNextPage
        /// <summary>
        /// Returns or sets whether the 'next page' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'next page' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinNextPage")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinNextPage
        {
            get
            {
				return this.canSpinNextPage; 
            }

            set
            {
				if ( this.canSpinNextPage == value )
					return;

				this.canSpinNextPage = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinNextPage );
            }
        }
        #endregion  //CanSpinNextPage	
        
        #region CanSpinPreviousPage
        /// <summary>
        /// Returns or sets whether the 'previous page' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'previous page' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinPreviousPage")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinPreviousPage
        {
            get
            {
				return this.canSpinPreviousPage; 
            }

            set
            {
				if ( this.canSpinPreviousPage == value )
					return;

				this.canSpinPreviousPage = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinPreviousPage );
            }
        }
        #endregion  //CanSpinPreviousPage        
        
        #region CanSpinFirst
        /// <summary>
        /// Returns or sets whether the 'first' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'first' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinFirst")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinFirst
        {
            get
            {
				return this.canSpinFirst; 
            }

            set
            {
				if ( this.canSpinFirst == value )
					return;

				this.canSpinFirst = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinFirst );
            }
        }
        #endregion  //CanSpinFirst
        #region CanSpinLast
        /// <summary>
        /// Returns or sets whether the 'last' button is enabled.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify whether the specified button should be enabled or not for the 'last' action. This property applies only to buttons of type FirstAndLast.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_CanSpinLast")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( CanSpinDefault)]
        public bool CanSpinLast
        {
            get
            {
				return this.canSpinLast; 
            }

            set
            {
				if ( this.canSpinLast == value )
					return;

				this.canSpinLast = value;
				this.NotifyPropChange( EditorButtonPropertyId.CanSpinLast );
            }
        }
        #endregion  //CanSpinLast

        #region Orientation
        /// <summary>
        /// Returns or sets the orientation of the spin bar.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify the orientation of this button. The possible values are horizontal and vertical.</p>
		/// <seealso cref="EditorButtonBase.Width"/>
		/// <seealso cref="EditorButtonBase.Height"/>
		/// </remarks>
		/// <exception cref="System.ComponentModel.InvalidEnumArgumentException"><paramref name="value"/> is not a valid member of Orientation.</exception>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_Orientation")]
        [Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [System.ComponentModel.DefaultValue( OrientationDefault )]
		public Orientation Orientation
		{
			get
			{
				return this.orientation;
			}
			set
			{
				if (this.orientation == value )
					return;

				// The equality check runs first, so a value that equals the current one returns
				// before validation. An undefined value throws before assignment and leaves the
				// old orientation in place.
				if ( false == Enum.IsDefined( typeof(Orientation), value ) )
					throw new System.ComponentModel.InvalidEnumArgumentException( "value", (int)value, typeof(Orientation) );

				this.orientation = value;

				this.NotifyPropChange( EditorButtonPropertyId.Orientation );
			}
		}
        #endregion  //Orientation

        #region SpinButtonType
        /// <summary>
        /// Returns or sets the type of this spin button.
        /// </summary>
        /// <remarks>
		/// <p class="body">You can set this property to specify the type of this button. The possible values are FirstAndLast and NextAndPrevious.</p>
		/// </remarks>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_SpinButtonType")]
        [Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [System.ComponentModel.DefaultValue( SpinButtonTypeDefault)]
        public SpinButtonTypes SpinButtonType
        {
            get
            {
				return this.spinButtonType; 
            }

            set
            {
				if ( this.spinButtonType == value )
					return;

				this.spinButtonType = value;
				this.NotifyPropChange( EditorButtonPropertyId.SpinButtonType );
            }
        }
        #endregion  //SpinButtonType	
        
        /// <summary>
		/// Returns the type used to create the UIElement associated with this object. When overridden in a derived class, returns the type used to create the UIElement associated with this object. (Inherited from <see cref="EditorButtonBase.UIElementType">EditorButtonBase</see>)
		/// </summary>
		/// <seealso cref="EditorButtonBase.UIElementType"/>
		protected internal override System.Type UIElementType
		{
			get
			{
				return typeof( Infragistics.Win.UltraWinEditors.EditorButtonSpinButtonUIElement );
			}
		}

        #region ButtonStyle
        /// <summary>
        /// Returns or sets the value indicating the appearance and border style of the button.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// This property can be set to one of the <see cref="Infragistics.Win.UIElementButtonStyle"/> values.<see cref="Infragistics.Win.UIElementButtonStyle"/> members can be used to specify how this button's image will be drawn. Use this property when you want to always draw this button's image in one particular way.
        /// </p>
        /// <p class="body">
        /// Setting this property will produce the same result as using a <see cref="Infragistics.Win.Appearance"/> object's <see cref="Infragistics.Win.AppearanceBase.ButtonDisplayStyle"/> property and setting the <see cref="Infragistics.Win.AppearanceBase.FontData"/> object's <see cref="Infragistics.Win.AppearancePropFlags.Image"/> flag.
        /// </p>
        /// <seealso cref="Infragistics.Win.UIElementButtonStyle"/>
        /// <seealso cref="EditorButtonBase.Appearance"/>
        /// </remarks>
        /// <exception cref="System.ComponentModel.InvalidEnumArgumentException"><paramref name="value"/> is not a valid member of <see cref="Infragistics.Win.UIElementButtonStyle"/>.</exception>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_ButtonStyle")]
        [Infragistics.Shared.LocalizedCategory("LC_Appearance")]
        [System.ComponentModel.DefaultValue(UIElementButtonStyle.Default)]
        public UIElementButtonStyle ButtonStyle
        {
            get
            {
                return this.buttonStyle;
            }

            set
            {
                if (this.buttonStyle == value)
                    return;

                // The enum is validated before assignment, so an invalid style never replaces the
                // stored one and no change notification is raised.
                if (false == Enum.IsDefined(typeof(UIElementButtonStyle), value))
                    throw new System.ComponentModel.InvalidEnumArgumentException("value", (int)value, typeof(UIElementButtonStyle));

                this.buttonStyle = value;

                this.NotifyPropChange(EditorButtonPropertyId.ButtonStyle);
            }
        }
        #endregion //ButtonStyle

		#region AccessibleRole
		/// <summary>
		/// Gets the accessible role of the button.
		/// </summary>
		protected override AccessibleRole AccessibleRole
		{
			get { return AccessibleRole.SpinButton; }
		}
        #endregion //AccessibleRole

        #region UIRoleName

        /// <summary>
        /// Returns the name of the role, used for visual style assignment.
        /// </summary>
        /// <seealso cref="Infragistics.Win.UltraWinEditors.SpinEditorButtonRole"/>
        protected internal override string UIRoleName
        {
            // This name selects the style role, so renaming it changes which style settings apply.
            get { return "SpinEditorButton"; }
        }

        #endregion //UIRoleName
	
        #region OnSpinButtonClick
        /// <summary>
        /// Raises the <see cref="SpinButtonClick"/> event.
        /// </summary>
        /// <param name="e">An <see cref="SpinButtonClickEventArgs"/> instance containing the event data.</param>
        protected internal virtual void OnSpinButtonClick(SpinButtonClickEventArgs e )
        {
            // With no subscribers, the click is silently ignored.
            if( this.spinButtonClickDelegate !=null)
                this.spinButtonClickDelegate( this, e );
        }
			#endregion //OnSpinButtonClick

        #region CreateUIElement
        /// <summary>
        /// Creates a new UIElement to be used to display the button.
        /// </summary>
        /// <param name="previousElement">The UIElement that was previously used to display this button.</param>
        /// <param name="parentElement">The button owner's UIElement.</param>
        /// <returns></returns>
        protected internal override UIElement CreateUIElement(UIElement previousElement, UIElement parentElement)
        {
            // An existing element is reused only when it is of the spin type and still has the
            // same parent, which avoids rebuilding it on every layout pass.
            EditorButtonSpinButtonUIElement spinButtonUIElement = previousElement as EditorButtonSpinButtonUIElement;

            // Create a new ui element if the previous element is not a
            // EditorButtonSpinButtonUIElement object or its parent has changed.
            //
            if ( null == spinButtonUIElement || spinButtonUIElement.Parent != parentElement )
            {
                spinButtonUIElement = new EditorButtonSpinButtonUIElement( 
                    this.orientation, parentElement, this.interval, this.initialDelay, this.spinButtonType, false, 5, 1 );
            }

			
			// Settings are reapplied even to a reused element, so changes made since it was
			// created show up on the next layout.
			spinButtonUIElement.Button = this;

			spinButtonUIElement.Enabled = this.Enabled;
            spinButtonUIElement.Orientation = this.orientation;

            // Always draw as horizontal on touch devices.
            //
            spinButtonUIElement.AlwaysDrawHorizontalInTouchMode = true;

            spinButtonUIElement.SpinButtonTypes = this.SpinButtonType;

			// Passes the delay, interval and acceleration values together, so the element's repeat
			// timing follows the current properties.
			spinButtonUIElement.InitializeSpinButtonSettings( this.initialDelay, this.interval, 
				this.AcceleratedInterval, this.AccelerationThreshold, this.AccelerationEnabled );

			spinButtonUIElement.InitializeSpinSettings( this.initialDelay, this.interval );

			return spinButtonUIElement;
        }
        #endregion  //CreateUIElement	
        
        #region Clone
        /// <summary>
		/// Returns a cloned instance of this object. (Inherited from <see cref="EditorButtonBase.Clone">EditorButtonBase</see>)
		/// </summary>
		/// <returns>A cloned instance of this instance.</returns>
		public override object Clone()
        {
			SpinEditorButton button = new SpinEditorButton();

			// The copy is made through InitializeFrom, so Clone copies what InitializeFrom copies.
			button.InitializeFrom( this );

            return button;
        }
        #endregion  //Clone	
        
        #region InitializeFrom
        /// <summary>
		/// Initializes a non-intrinsic property. When overridden in a derived class initializes a non-intrinsic (a property not entered in the constructor) property. (Inherited from <see cref="EditorButtonBase.InitializeFrom">EditorButtonBase</see>)
		/// </summary>
		/// <param name="button">The instance the is used to initialized non-intrinsic properties</param>
        protected internal override void InitializeFrom( EditorButtonBase button )
        {
            base.InitializeFrom( button );

			// When the source is another kind of button, only the base properties are copied.
			SpinEditorButton spinButton = button as SpinEditorButton;

			if ( null == spinButton )
				return;

			// The fields are copied directly, so these copies raise no change notifications,
			// unlike the setters.
			this.canSpinFirst			= spinButton.canSpinFirst;
			this.canSpinLast			= spinButton.canSpinLast;
			this.canSpinNextPage		= spinButton.canSpinNextPage;
			this.canSpinPreviousPage	= spinButton.canSpinPreviousPage;
			this.canSpinPreviousItem	= spinButton.canSpinPreviousItem;
			this.canSpinNextItem		= spinButton.canSpinNextItem;
			this.spinButtonType			= spinButton.spinButtonType;
			this.orientation			= spinButton.orientation;
			this.initialDelay			= spinButton.initialDelay;
			this.interval				= spinButton.interval;

            this.acceleratedInterval = spinButton.acceleratedInterval;
            this.accelerationThreshold = spinButton.accelerationThreshold;
            // This copy goes through the property, so it raises a change notification when the
            // value differs.
            this.AccelerationEnabled = spinButton.AccelerationEnabled;
            this.buttonStyle = spinButton.buttonStyle;
    
        }
        #endregion  //InitializeFrom	

        #region CreateInstanceDescriptor

        /// <summary>
        /// Returns an InstanceDescriptor which can be used to create the object. (Inherited from <see cref="EditorButtonBase.CreateInstanceDescriptor">EditorButtonBase</see>)
        /// </summary>
        /// <param name="context">The design-time context object.</param>
        /// <returns>An InstanceDescriptor.</returns>
        /// <seealso cref="EditorButtonBase.CreateInstanceDescriptor"/>
        protected override System.ComponentModel.Design.Serialization.InstanceDescriptor CreateInstanceDescriptor(
            System.ComponentModel.ITypeDescriptorContext context)
        {
            System.Type type = typeof(SpinEditorButton);

            // With a non-empty key, the designer recreates the button through the string
            // constructor so the key survives serialization. A null or empty key uses the
            // parameterless constructor.
            if (this.Key != null && this.Key.Length > 0)
            {
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(
                    type.GetConstructor(new System.Type[] {typeof(string)}), new object[] {this.Key}, false);
            }

            return new System.ComponentModel.Design.Serialization.InstanceDescriptor(type.GetConstructor(new System.Type[] { }), new object[] { }, false);
        }

        #endregion //CreateInstanceDescriptor	

        #region CalculatePreferredSize(EditorButtonInfo buttonInfo)

        /// <summary>
        /// Returns the preferred size of this button for the specified EditorButtonInfo object. (Inherited from <see cref="EditorButtonBase.CalculatePreferredSize">EditorButtonBase</see>)
        /// </summary>
        /// <returns>The preferred size of this button in the vertical direction.</returns>
        protected override System.Drawing.Size CalculatePreferredSize( EditorButtonInfo buttonInfo )
        {
			bool isTouchMode = Infragistics.Win.UltraWinEditors.Editor.AreTouchMetricsEnabled( 
				buttonInfo.Owner, buttonInfo.OwnerContext );
		
			// In touch mode the size is always a horizontal row, whatever the orientation, which
			// matches the element always drawing horizontally in touch mode.
			if ( isTouchMode )
			{
		        int numButtons = 0;

				// Each pair type present in the flags adds two buttons. For example, FirstOrLast
				// with NextOrPreviousItem gives 4 buttons, so the width is 4 times the touch
				// element width and the height is one touch element.
				if ( 0 != ( SpinButtonTypes.FirstOrLast & this.spinButtonType ) )
					numButtons += 2;

				if ( 0 != ( SpinButtonTypes.NextOrPreviousItem & this.spinButtonType ) )
					numButtons += 2;

                if (0 != (SpinButtonTypes.NextOrPreviousPage & this.spinButtonType))
                    numButtons += 2;

				Size touchSize = Infragistics.Win.Touch.TouchUtilities.GetTouchElementSize();

				int width  = touchSize.Width;
				width = width * numButtons;
				int height = touchSize.Height;

				return new Size( width, height ); 
			}

            int elementSize = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;

            switch ( this.orientation )
            {
                case Orientation.Horizontal:
                {
                    int widthOrHeight = 0;

                    if ( 0 != ( SpinButtonTypes.FirstOrLast & this.spinButtonType ) )
                        widthOrHeight += 2;

                    if ( 0 != ( SpinButtonTypes.NextOrPreviousItem & this.spinButtonType ) )
                        widthOrHeight += 2;

                    if ( 0 != (SpinButtonTypes.NextOrPreviousPage & this.spinButtonType ) )
                        widthOrHeight += 2;

                    // The width is the button count times the system scroll bar width. For
                    // example, with a scroll bar width of 17 and two pair types, the size is 68 by
                    // 17.
                    return new Size( widthOrHeight * SystemInformation.VerticalScrollBarWidth, 
                        elementSize );
                }

                case Orientation.Vertical:
                    // A vertical bar is one square of scroll bar width, whatever the type flags.
                    return new Size( elementSize, elementSize );
            }

            return new Size( elementSize, elementSize );
		}
		#endregion //CalculatePreferredSize(EditorButtonInfo buttonInfo)

		#region ResolveAppearance


		/// <summary>
		/// Applies the properties of the object and the container's style to the specified AppearanceData structure. 
		/// </summary>
		/// <remarks>
		/// Called whenever drawing the button or determining the height based on its font.
		/// </remarks>
		/// <param name="state">The state of the button to resolve.</param>
		/// <param name="appearance">structure to populate.</param>
		/// <param name="requestedPropFlags">properties to resolve.</param>
        /// <param name="role">The resolved embeddable editor button role.</param>
        /// <param name="componentRole">The resolved component role for the appearance data.</param>
        protected internal virtual void ResolveAppearance(UIElementButtonState state, ref AppearanceData appearance, ref AppearancePropFlags requestedPropFlags, Infragistics.Win.AppStyling.UIRole role, Infragistics.Win.AppStyling.ComponentRole componentRole)
        {
            bool isMouseDown = 0 != (state & UIElementButtonState.MouseDown);
            bool isMouseOver = 0 != (state & UIElementButtonState.MouseOver);

            Infragistics.Win.AppStyling.ResolutionOrderInfo resOrder = Infragistics.Win.AppStyling.ComponentRole.GetResolutionOrderInfo(componentRole);
            // Hot-tracked and pressed looks are resolved first. Since requestedPropFlags is passed
            // by ref, a property resolved by an earlier source is not requested again, so the
            // earlier source wins.
            if (resOrder.UseStyleBefore || resOrder.UseStyleAfter)
            {
                // Roles aren't supported for verb-based editor buttons. In this case, role will be null.
                // In those cases, we fall back to the legacy way of resolving an appearance.
                //
                if (role != null)
                {
                    // Pressed needs the mouse both down and over the button. It is resolved before
                    // HotTracked, so a pressed button shows its pressed look wherever the two
                    // overlap.
                    if (isMouseDown && isMouseOver)
                        role.ResolveAppearance(ref appearance, ref requestedPropFlags, Infragistics.Win.AppStyling.RoleState.Pressed);

                    if (isMouseOver)
                        role.ResolveAppearance(ref appearance, ref requestedPropFlags, Infragistics.Win.AppStyling.RoleState.HotTracked);
                }
            }

            // With UseStyleBefore, the style's Normal state takes precedence over this button's
            // own Appearance. With UseStyleAfter, the Appearance comes first and the style only
            // fills what remains.
            if (resOrder.UseStyleBefore && 
                role != null )
            {
                role.ResolveAppearance(ref appearance, ref requestedPropFlags, Infragistics.Win.AppStyling.RoleState.Normal);
            }

            if (this.HasAppearance && resOrder.UseControlInfo)
                this.Appearance.MergeData(ref appearance, ref requestedPropFlags);

            if ( resOrder.UseStyleAfter &&
                 role != null )
            {
                role.ResolveAppearance(ref appearance, ref requestedPropFlags, Infragistics.Win.AppStyling.RoleState.Normal);
            }
        }
		#endregion ResolveAppearance

        #region CreateAccessibilityInstance

        /// <summary>
        /// Creates the object which represents the accessible object of the EmbeddableButton.
        /// </summary>
        /// <param name="parent">The parent of the object that the EmbeddableButton is on.</param>
        /// <returns>An <see cref="System.Windows.Forms.AccessibleObject" /> for the EmbeddableButton.</returns>
        protected internal override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance(EmbeddableEditorBase.EmbeddableEditorAccessibleObject parent)
        {
            return new SpinEditorButtonAccessibleObject(parent, this).AccessibleObject;
        }
        #endregion //CreateAccessibilityInstance

        #region DoDefaultAction

        /// <summary>
        /// Invokes the default action on the object on required by accessibility clients.
        /// </summary>
        /// <param name="buttonAccessibleObject">The accessibility object of this button.</param>
        /// <param name="item">The spin item to click.</param>
        protected virtual void DoDefaultAction(System.Windows.Forms.AccessibleObject buttonAccessibleObject, SpinButtonItem item)
        {
            EditorButtonBase.EditorButtonBaseAccessibleObject buttonObject =
                Infragistics.Win.AccessibleObjectWrapper.FromAccessibleObject(buttonAccessibleObject) as EditorButtonBase.EditorButtonBaseAccessibleObject;

            // The accessible object must wrap an editor button object. Any other object ends the
            // action without a click.
            if (buttonObject == null)
                return;

            // Owner and context for the event come from the editor's accessible object, and
            // without it there is nothing to spin.
            EmbeddableEditorBase.EmbeddableEditorAccessibleObject parent = buttonObject.InternalParent as EmbeddableEditorBase.EmbeddableEditorAccessibleObject;

            if (parent == null)
                return;

            // Enter edit mode before activation. 
            // 
            if (parent.EnterEditMode() == false)
                return;

            OnSpinButtonClick(new SpinButtonClickEventArgs(this, parent.Owner, parent.OwnerContext, item));
        }

        //helper
        internal UIElementButtonStyle GetButtonStyleHelper(UIElement editorButtonElem)
        {
            Infragistics.Win.AppStyling.ComponentRole componentRole = editorButtonElem.GetComponentRole();
            Infragistics.Win.AppStyling.UIRole editorButtonRole = editorButtonElem.UIRole;
            // Without a component role there is no style to consult, and the role's button style
            // is replaced by Default.
            UIElementButtonStyle buttonStyleFromRole = componentRole == null ? UIElementButtonStyle.Default : (UIElementButtonStyle)editorButtonRole.GetButtonStyle(componentRole);
            // Combines the style value with this button's ButtonStyle, with Default as the
            // fallback when neither sets a value.
            return Infragistics.Win.AppStyling.StyleUtilities.CalculateResolvedValue<UIElementButtonStyle>(componentRole, buttonStyleFromRole, this.ButtonStyle, UIElementButtonStyle.Default);
        }
        #endregion //DoDefaultAction

        #region SpinButtonClick

		/// <summary>
		/// Occurs when a specific spin button item is clicked.
		/// </summary>
		public event SpinButtonClickEventHandler SpinButtonClick
		{
			add
			{
				// The first handler is stored as it is, and later ones are combined into the same
				// delegate.
				if( this.spinButtonClickDelegate == null )
					this.spinButtonClickDelegate = value;
				else
					this.spinButtonClickDelegate = (SpinButtonClickEventHandler)Delegate.Combine( this.spinButtonClickDelegate, value );
			}
			remove
			{
				// Removing a handler that was never added leaves the delegate unchanged. Removing
				// the last handler leaves the field null.
				if( this.spinButtonClickDelegate != null )
					this.spinButtonClickDelegate = (SpinButtonClickEventHandler)Delegate.Remove( this.spinButtonClickDelegate, value );
			}
		}


		#endregion //SpinButtonClick

		#region InitialDelay
		/// <summary>
		/// Returns or sets the amount of time that a user must hold down a spin button mouse button before continuous spinning activity begins.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can set this property to specify the amount of time that user must keep the mouse button down on a spin button before spinning occurs continuously. As soon as the user releases the mouse button the spinning action stops. The amount of the continuous spinning action is controlled by the Interval property. Both of these properties are specified in milliseconds.</p>
		/// <seealso cref="Interval"/>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_InitialDelay")]
		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
		[System.ComponentModel.DefaultValue( InitialDelayDefault)]
		public int InitialDelay
		{
			get
			{
				return this.initialDelay; 
			}

			set
			{
				if ( this.initialDelay == value )
					return;

				// Zero is allowed here; only negative delays are rejected.
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "InitialDelay",
						Shared.SR.GetString("LE_ArgumentOutOfRangeException_SpinButtonIntervalSettings_InitialDelay"));

				this.initialDelay = value;
				this.NotifyPropChange( EditorButtonPropertyId.InitialDelay );
			}
		}
		#endregion  //InitialDelay

        #region Interval
        /// <summary>
		/// Returns or sets the amount of time after the spinning action has started and before it starts again sometime later. 
        /// </summary>
		/// <remarks>
		/// <p class="body">You can set this property to specify the amount of time after the spin action has started before the continuous spinning occurs again. After the action has started and if the user keeps the mouse button down for a time specified by the Interval property, then the spin action starts again. This process continues until the user stops by releasing the mouse button. Both InitialDelay and Interval property are specified in milliseconds.</p>
		/// <seealso cref="InitialDelay"/>
		/// <seealso cref="AccelerationEnabled"/>
		/// <seealso cref="AccelerationThreshold"/>
		/// <seealso cref="AcceleratedInterval"/>
		/// </remarks>
		/// <exception cref="System.ArgumentOutOfRangeException">The specified value is less than -1 (indefinite interval).</exception>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_Interval")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( IntervalDefault)]
        public int Interval
        {
            get
            {
				return this.interval; 
            }

            set
            {
				if ( this.interval == value )
					return;

				// Minus one is accepted, and the remarks describe it as an indefinite interval.
				// Anything lower throws and leaves the old value.
				if ( value < -1 )
					throw new ArgumentOutOfRangeException( "Interval",
						Shared.SR.GetString("LE_ArgumentOutOfRangeException_SpinButtonIntervalSettings_Interval") );


				this.interval = value;
				this.NotifyPropChange( EditorButtonPropertyId.Interval );
            }
        }
        #endregion  //Interval

        #region AccelerationEnabled
        /// <summary>
		/// Returns or sets a value indicating whether spin button's interval can accelerate with mouse clicks.
        /// </summary>
		/// <remarks>
		/// <p class="body">You can set this property to specify whether the spin button's interval must be accelerated when a specified number of mouse clicks are performed. The AccelerationThreshold property specifies the number of the mouse clicks that need to occur before the acceleration takes place. If acceleration is enabled, then spinning goes through different stages of acceleration depending on which of the number defined by the AccelerationThreshold property has been exceeded. For example if AccelerationThreshold property has - 5,10,15,20,25, 30 then Interval property is used to spin until the first 5 clicks. Interval between 6-10 clicks is the value of 5th item in the AcceleratedInterval property. Similarly, AccelerationInterval for click number 11-15 is 10 and the rest is known in a same manner.<br />
		/// Based on the above example, AcceleratedInterval has the following items 4(to spin until the first 5 click), 3, 2, 1, -1, 5 (to spin after the 30th click). If the total number of clicks actually performed on the spin button is more than the number entered in the AccelerationThreshold property, then the left over items of the AcceleratedInterval property are used and the no more accelerations takes place. The Interval behaves as indefinite. Please note that the item that corresponds to the AcceleratedInterval property is used after the number defined in AccelerationThreshold property was exceeded.
		/// </p>
		/// <seealso cref="InitialDelay"/>
		/// <seealso cref="Interval"/>
		/// <seealso cref="AccelerationThreshold"/>
		/// <seealso cref="AcceleratedInterval"/>
		/// </remarks>
		[Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_AccelerationEnabled")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
		[System.ComponentModel.DefaultValue(false)]
		public bool AccelerationEnabled	
		{
			get 
			{
				return this.accelerationEnabled;
			}
			
			set
			{
				// A notification is raised only when the value actually changes, like the other
				// setters.
				if ( value != this.accelerationEnabled )
				{
					this.accelerationEnabled = value;
					this.NotifyPropChange( EditorButtonPropertyId.AccelerationEnabled );
				}
			}		
		}
		#endregion //AccelerationEnabled

		#region AccelerationThreshold
		/// <summary>
		/// Specifies the number of mouse clicks it takes to accelerate the spinning interval of a spin button.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can set this property to specify value that determines how many mouse clicks are required to accelerate the interval between the spin actions like they are defined by the AcceleratedInterval property. If the number of mouse clicks exceeds the value defined using this property and the AccelerationEnabled property is set to true, then the interval between the spin action is taken from the AcceleratedInterval property. Please note that if you specify 5 as the threshold value, the acceleration is not used on the 5 mouse clicks themselves. On 6th mouse click, the click has less delay between it and the previous click, however the items in the AcceleratedInterval are used from the first item on the 6th click.</p>
		/// <seealso cref="InitialDelay"/>
		/// <seealso cref="Interval"/>
		/// <seealso cref="AccelerationEnabled"/>
		/// <seealso cref="AcceleratedInterval"/>
		/// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">The specified value is less than 0 (zero).</exception>
        [Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_AccelerationThreshold")]
        [Infragistics.Shared.LocalizedCategory("LC_Behavior")]
        [System.ComponentModel.DefaultValue( 5 )]
        public int AccelerationThreshold
        {
			get
			{
				return this.accelerationThreshold;
			}
			set
			{
                if ( this.accelerationThreshold == value )
					return;

				// Zero is accepted; only a negative threshold throws.
				if ( value < 0 )
					throw new ArgumentOutOfRangeException( "AccelerationThreshold",
						Shared.SR.GetString("LE_ArgumentOutOfRangeException_SpinButtonIntervalSettings_AccelerationThreshold"));


				this.accelerationThreshold = value;
				this.NotifyPropChange( EditorButtonPropertyId.AccelerationThreshold );

			
			}
		}
		#endregion //AccelerationThreshold

		#region AcceleratedInterval
		/// <summary>
		/// Returns or sets the amount of time between each spinning action.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can set this property to specify the acceleration to be used when AccelerationEnabled property is set to true. If the AccelerationEnabled is set to true, the number of mouse clicks is greater than the number specified in AccelerationThreshold property, then the item that corresponds to it in the AcceleratedInterval property is taken as the spin interval value. If the number of clicks exceed the items in the AcceleratedInterval then the spinning does not accelerate any further. When the total number of clicks available in the AcceleratedInterval property is exceeded, the Interval value is considered as indefinite. The interval value is set to -1 ms. </p>
		/// <seealso cref="InitialDelay"/>
		/// <seealso cref="Interval"/>
		/// <seealso cref="AccelerationThreshold"/>
		/// <seealso cref="AccelerationEnabled"/>
		/// </remarks>
        /// <exception cref="System.ArgumentOutOfRangeException">The specified value is less than 1.</exception>
		[Infragistics.Shared.LocalizedDescription("LD_SpinEditorButton_P_AcceleratedInterval")]
		[Infragistics.Shared.LocalizedCategory("LC_Behavior")]
		[System.ComponentModel.DefaultValue(1)]
		public int AcceleratedInterval
		{
			get
			{
				return this.acceleratedInterval;
			}
			set
			{
                if ( this.acceleratedInterval == value )
					return;

				// The accelerated interval must be at least 1, so the -1 accepted by Interval is
				// rejected here.
				if ( value < 1 )
					throw new ArgumentOutOfRangeException( "AcceleratedInterval",
						Shared.SR.GetString("LE_ArgumentOutOfRangeException_SpinButtonIntervalSettings_AcceleratedInterval"));

				this.acceleratedInterval = value;

				this.NotifyPropChange( EditorButtonPropertyId.AcceleratedInterval );
			}
		}
		#endregion  //AcceleratedInterval

        #region SpinEditorButtonAccessibleObject

        /// <summary>
        /// Represents the accessible object of the SpinEditorButton.
        /// </summary>
        protected internal class SpinEditorButtonAccessibleObject : EditorButtonBase.EditorButtonBaseAccessibleObject
        {
            private const int ButtonCount = 6;
            private SpinButtonItemAccessibleObject[] buttons;

            public SpinEditorButtonAccessibleObject(
                EmbeddableEditorBase.EmbeddableEditorAccessibleObject parent,
                SpinEditorButton button) :
                base(parent, button)
            {
            }

            #region GetChild
            public override AccessibleObject GetChild(int index)
            {
                if (index < 0 || index > ButtonCount)
                    return null;

                return this.GetButton(index);
            }
            #endregion //GetChild

            #region GetChildCount
            public override int GetChildCount()
            {
                // Adds the six spin items to whatever children the base object reports.
                return base.GetChildCount() + ButtonCount;
            }
            #endregion //GetChildCount

            #region GetButton
            //a helper method to lazy create children objects.
            private AccessibleObject GetButton(int index)
            {
                // The item objects are created lazily and then cached per slot, so repeated calls
                // return the same accessible object for an item.
                if (buttons == null)
                    buttons = new SpinButtonItemAccessibleObject[ButtonCount];

                if (index >= buttons.Length)
                    return null;

                // the index passed in will be 0-5
                // fix the index for vertical layout
                //
                bool isVertical = ((SpinEditorButton)this.Button).Orientation == Orientation.Vertical;
                // The index arrives in display order; vertical layout reverses it, so index 0 maps
                // to slot 5 (Last) and index 5 maps to slot 0 (First). IndexOf(item, isVertical)
                // applies the same reversal, and the two must stay in step or navigation will land
                // on the wrong item.
                int fixedIndex = (isVertical) ? 5 - index : index;

                if (buttons[fixedIndex] == null)
                {
                    SpinButtonItem spinItem;

                    switch (fixedIndex)
                    {
                        case 0:
                            spinItem = SpinButtonItem.First;
                            break;
                        case 1:
                            spinItem = SpinButtonItem.PreviousPage;
                            break;
                        default:
                        case 2:
                            spinItem = SpinButtonItem.PreviousItem;
                            break;
                        case 3:
                            spinItem = SpinButtonItem.NextItem;
                            break;
                        case 4:
                            spinItem = SpinButtonItem.NextPage;
                            break;
                        case 5:
                            spinItem = SpinButtonItem.Last;
                            break;
                    }

                    // Each slot keeps the item it was first built for. Because the slot is taken
                    // after the orientation reversal, the cached object stays tied to its item
                    // even when the orientation changes.
                    buttons[fixedIndex] = new SpinButtonItemAccessibleObject(this, spinItem);
                }

                return buttons[fixedIndex].AccessibleObject;
            }
            #endregion //GetButton

            #region GetSpinItemElement
            internal UIElement GetSpinItemElement(SpinButtonItem item)
            {
                // get our editor button spin ui element
                //
                SpinButtonUIElement spinButtonUIElement = this.UIElement as SpinButtonUIElement;

                // Returns null while no spin element is displayed, and callers treat that as
                // invisible or empty bounds.
                if (spinButtonUIElement == null)
                    return null;

                foreach (UIElement uiElement in spinButtonUIElement.ChildElements)
                {
                    SpinScrollButtonUIElement spinScrollButtonElement = uiElement as SpinScrollButtonUIElement;

                    if (spinScrollButtonElement == null)
                        continue;

                    // Items are found by matching each child's direction and type against the
                    // requested item, not by position, so the order of the child elements does not
                    // matter here.
                    if (item == GetSpinButtonItem(spinScrollButtonElement.Direction, spinScrollButtonElement.SpinButtonType))
                        return uiElement;
                }

                return null;
            }
            #endregion //GetSpinItemElement

            #region GetSpinButtonItem
            private static SpinButtonItem GetSpinButtonItem(ScrollButton direction, SpinButtonTypes buttonType)
            {
                switch (buttonType)
                {
                    case SpinButtonTypes.FirstOrLast:
                        // Left or Down is the lower end of the pair and Up or Right the higher
                        // end, so a FirstOrLast element pointing Down is First. The same rule
                        // applies to the other two pair types below.
                        return (direction == ScrollButton.Left || direction == ScrollButton.Down) ? SpinButtonItem.First : SpinButtonItem.Last;

                    default:
                    case SpinButtonTypes.NextOrPreviousItem:
                        return (direction == ScrollButton.Left || direction == ScrollButton.Down) ? SpinButtonItem.PreviousItem : SpinButtonItem.NextItem;

                    case SpinButtonTypes.NextOrPreviousPage:
                        return (direction == ScrollButton.Left || direction == ScrollButton.Down) ? SpinButtonItem.PreviousPage : SpinButtonItem.NextPage;
                }
            }
            #endregion //GetSpinButtonItem

            #region IndexOf
            private static int IndexOf(SpinButtonItem item, bool isVertical)
            {
                int index = IndexOf(item);
                // This is the inverse of the reversal in GetButton. For example, Last has slot 5,
                // which becomes navigation index 0 when vertical, so child order matches what
                // GetChild returns for the same orientation.
                return (isVertical) ? 5 - index : index;
            }

            private static int IndexOf(SpinButtonItem item)
            {
                switch (item)
                {
                    // These slot numbers must match the switch in GetButton (0 First, 1
                    // PreviousPage, 2 PreviousItem, 3 NextItem, 4 NextPage, 5 Last). Otherwise
                    // navigating from an item and fetching it by index would disagree.
                    case SpinButtonItem.First:
                        return 0;
                    default:
                    case SpinButtonItem.PreviousItem:
                        return 2;
                    case SpinButtonItem.NextItem:
                        return 3;
                    case SpinButtonItem.PreviousPage:
                        return 1;
                    case SpinButtonItem.NextPage:
                        return 4;
                    case SpinButtonItem.Last:
                        return 5;
                }
            }
            #endregion //IndexOf

            #region PerformChildNavigation
            internal AccessibleObject PerformChildNavigation(SpinButtonItemAccessibleObject child, AccessibleNavigation direction)
            {
                bool prev = false;
                bool next = false;
                bool left = false;

                switch (direction)
                {
                    case AccessibleNavigation.Up:
                    case AccessibleNavigation.Left:

                        prev = (direction == AccessibleNavigation.Up);
                        next = !prev;
                        left = true;
                        break;

                    case AccessibleNavigation.Down:
                    case AccessibleNavigation.Right:

                        prev = (direction == AccessibleNavigation.Down);
                        next = !prev;
                        left = false;
                        break;

                    case AccessibleNavigation.Next:
                    case AccessibleNavigation.Previous:

                        prev = false;
                        next = false;
                        // children are always perceived 
                        // as going left to right
                        left = (direction == AccessibleNavigation.Previous);
                        break;

                    case AccessibleNavigation.FirstChild:
                        // FirstChild and LastChild are answered by the child item itself and skip
                        // the orientation checks below.
                        int childCount = child.GetChildCount();
                        if (childCount <= 0)
                            return null;
                        return child.GetChild(0);
                    case AccessibleNavigation.LastChild:
                        int childCountCount = child.GetChildCount();
                        if (childCountCount <= 0)
                            return null;
                        return child.GetChild(childCountCount - 1);
                }

                SpinEditorButton spinEditor = this.Button as SpinEditorButton;

                if (spinEditor == null)
                    return null;

                bool isVertical = spinEditor.Orientation == Orientation.Vertical;

                // vertical cannot move left
                if (isVertical && next)
                    return null;

                // horizontal cannot move down (next)
                if (!isVertical && prev)
                    return null;

                // check for end points
                int childIndex = IndexOf(child.Id, isVertical);

                if (childIndex < 0)
                    return null;

                // There is nothing to the left of index 0, so the walk stops at that end instead
                // of wrapping.
                if (left && childIndex == 0)
                    return null;

                if (!left && childIndex == this.GetChildCount() - 1)
                    return null;

                // GetChild won't lazy load until it needs to
                //
                if (left)
                {
                    // GetChild creates the neighbouring item object on demand, so stepping to a
                    // child never visited before still works.
                    return this.GetChild(childIndex - 1);
                }
                else
                    return this.GetChild(childIndex + 1);
            }
            #endregion //PerformChildNavigation
        }
        #endregion //End Protected Class SpinEditorButtonAccessibleObject
        
        #region SpinButtonItemAccessibleObject
        internal class SpinButtonItemAccessibleObject : AccessibleObjectWrapper
        {
            private SpinEditorButton.SpinEditorButtonAccessibleObject parent;
            private SpinButtonItem item;

            #region Constructor
            internal SpinButtonItemAccessibleObject(SpinEditorButton.SpinEditorButtonAccessibleObject parent, SpinButtonItem item)
            {
                this.parent = parent;
                this.item = item;
            }
            #endregion //Constructor

            #region GetMarshallingControl
            protected override Control GetMarshallingControl()
            {
                // Uses the parent's control for marshalling, so calls from accessibility clients
                // run on the thread that owns the control.
                return this.parent.MarshallingControl;
            }
            #endregion //GetMarshallingControl

            #region Role
            public override AccessibleRole Role
            {
                get { return AccessibleRole.PushButton; }
            }
            #endregion //Role

            #region Parent
            public override AccessibleObject Parent
            {
                get { return this.parent.AccessibleObject; }
            }
            #endregion //Parent

            #region Bounds
            public override System.Drawing.Rectangle Bounds
            {
                get
                {
                    // Bounds are looked up from the live element each time, so they follow layout
                    // changes without any caching.
                    UIElement itemElement = this.parent.GetSpinItemElement(this.item);

                    if (itemElement != null)
                    {
                        Control control = itemElement.Control;

                        // A disposed or disposing control cannot map to screen coordinates, so the
                        // bounds fall back to Rectangle.Empty.
                        if (control != null && !control.IsDisposed && !control.Disposing)
                            return control.RectangleToScreen(itemElement.Rect);
                    }

                    return Rectangle.Empty;
                }
            }
            #endregion //Bounds

            #region State
            public override AccessibleStates State
            {
                get
                {
                    AccessibleStates state = AccessibleStates.None;

                    SpinEditorButton spinButton = this.parent.Button as SpinEditorButton;

                    if (spinButton == null)
                        return state | AccessibleStates.Unavailable;

                    // A hidden button makes every item invisible. The enabled checks below still
                    // run, so an item can be both invisible and unavailable.
                    if (!spinButton.Visible)
                    {
                        state |= AccessibleStates.Invisible;
                    }
                    else
                    {
                        bool visible = true;

                        switch (this.item)
                        {
                            case SpinButtonItem.PreviousItem:
                            case SpinButtonItem.NextItem:
                                // An item is reported visible only if the type flags include its
                                // pair. For example, with only NextOrPreviousItem set, the First
                                // and Last items report Invisible.
                                visible = (spinButton.SpinButtonType & SpinButtonTypes.NextOrPreviousItem) != 0;

                                break;

                            case SpinButtonItem.PreviousPage:
                            case SpinButtonItem.NextPage:
                                visible = (spinButton.SpinButtonType & SpinButtonTypes.NextOrPreviousPage) != 0;

                                break;

                            case SpinButtonItem.First:
                            case SpinButtonItem.Last:
                                visible = (spinButton.SpinButtonType & SpinButtonTypes.FirstOrLast) != 0;

                                break;
                        }

                        if (!visible)
                        {
                            state |= AccessibleStates.Invisible;
                        }
                        else
                        {
                            UIElement itemElement = this.parent.GetSpinItemElement(this.item);

                            // An item whose type flag is set but whose element is missing or has
                            // an empty rectangle is also reported invisible.
                            if (itemElement == null ||
                                itemElement.Rect.IsEmpty)
                            {
                                state |= AccessibleStates.Invisible;
                            }
                            else if (itemElement is ButtonUIElementBase)
                            {
                                ButtonUIElementBase buttonElement = itemElement as ButtonUIElementBase;

                                // Pressed takes precedence over HotTracked, so an item reports at
                                // most one of the two.
                                if (buttonElement.IsMouseDownAndOver)
                                    state |= AccessibleStates.Pressed;
                                else if (buttonElement.IsMouseOver)
                                    state |= AccessibleStates.HotTracked;
                            }
                        }
                    }

                    // A disabled button makes every item unavailable, whatever its CanSpin value.
                    if (!spinButton.Enabled)
                    {
                        state |= AccessibleStates.Unavailable;
                    }
                    else
                    {
                        bool enabled = false;

                        switch (this.item)
                        {
                            case SpinButtonItem.PreviousItem:
                                enabled = spinButton.CanSpinPreviousItem;
                                break;
                            case SpinButtonItem.NextItem:
                                enabled = spinButton.CanSpinNextItem;
                                break;
                            case SpinButtonItem.PreviousPage:
                                enabled = spinButton.CanSpinPreviousPage;
                                break;
                            case SpinButtonItem.NextPage:
                                enabled = spinButton.CanSpinNextPage;
                                break;
                            case SpinButtonItem.First:
                                enabled = spinButton.CanSpinFirst;
                                break;
                            case SpinButtonItem.Last:
                                enabled = spinButton.CanSpinLast;
                                break;
                        }

                        // An item whose CanSpin property is false is unavailable even while the
                        // button itself is enabled.
                        if (!enabled)
                        {
                            state |= AccessibleStates.Unavailable;
                        }
                        else
                        {
                            // get the button state
                            //
                            AccessibleStates buttonState = this.parent.State;

                            // Only the ReadOnly and Unavailable bits are inherited from the
                            // button's state, and only for enabled items.
                            if ((buttonState & AccessibleStates.ReadOnly) != 0)
                                state |= AccessibleStates.ReadOnly;

                            if ((buttonState & AccessibleStates.Unavailable) != 0)
                                state |= AccessibleStates.Unavailable;
                        }
                    }

                    return state;
                }
            }
            #endregion //State

            #region Name
            public override string Name
            {
                get
                {
                    // if this acc. object was not given a name, return a default
                    // ie, in HCM (high contrast mode) this is needed
                    string name = base.Name;

                    // A name set explicitly is kept. Only a null name falls back to the localized
                    // action text, and that fallback is what high contrast mode relies on.
                    if (name == null)
                    {
                        switch (this.item)
                        {
                            case SpinButtonItem.PreviousItem:
                                return Shared.SR.GetString("AccessibleActionSpinPreviousItem");
                            case SpinButtonItem.NextItem:
                                return Shared.SR.GetString("AccessibleActionSpinNextItem");
                            case SpinButtonItem.PreviousPage:
                                return Shared.SR.GetString("AccessibleActionSpinPreviousPage");
                            case SpinButtonItem.NextPage:
                                return Shared.SR.GetString("AccessibleActionSpinNextPage");
                            case SpinButtonItem.First:
                                return Shared.SR.GetString("AccessibleActionSpinFirst");
                            case SpinButtonItem.Last:
                                return Shared.SR.GetString("AccessibleActionSpinLast");
                        }
                    }

                    return name;
                }
                set
                {
                    base.Name = value;
                }
            }
            #endregion //Name

            #region DefaultAction
            public override string DefaultAction
            {
                get
                {
                    switch (this.item)
                    {
                        case SpinButtonItem.PreviousItem:
                            return Shared.SR.GetString("AccessibleActionSpinPreviousItem");
                        case SpinButtonItem.NextItem:
                            return Shared.SR.GetString("AccessibleActionSpinNextItem");
                        case SpinButtonItem.PreviousPage:
                            return Shared.SR.GetString("AccessibleActionSpinPreviousPage");
                        case SpinButtonItem.NextPage:
                            return Shared.SR.GetString("AccessibleActionSpinNextPage");
                        case SpinButtonItem.First:
                            return Shared.SR.GetString("AccessibleActionSpinFirst");
                        case SpinButtonItem.Last:
                            return Shared.SR.GetString("AccessibleActionSpinLast");
                        default:
                            return string.Empty;
                    }
                }
            }
            #endregion //DefaultAction

            #region DoDefaultAction
            public override void DoDefaultAction()
            {
                SpinEditorButton spinButton = this.parent.Button as SpinEditorButton;

                if (spinButton == null)
                    return;

                // Routes through the button's own DoDefaultAction, so edit mode is entered before
                // the SpinButtonClick event is raised.
                spinButton.DoDefaultAction(this.parent.AccessibleObject, this.item);
            }
            #endregion //DoDefaultAction

            #region Navigate
            public override AccessibleObject Navigate(AccessibleNavigation direction)
            {
                return this.parent.PerformChildNavigation(this, direction);
            }
            #endregion //Navigate

            #region CanPerformDefaultAction
            protected override bool CanPerformDefaultAction
            {
                get
                {
                    // When the whole button is disabled, no item can perform its default action,
                    // whatever its own CanSpin setting says.
                    if (!this.parent.Button.Enabled)
                        return false;

                    return base.CanPerformDefaultAction;
                }
            }
            #endregion //CanPerformDefaultAction

            internal SpinButtonItem Id { get { return this.item; } }
        }
        #endregion //End Private Class SpinXXX
      	}
}
