namespace Infragistics.Win.UltraWinEditors.UltraWinCalc{
    using System;
    using System.ComponentModel;
    using System.Security.Permissions;
    using System.Runtime.Serialization.Formatters;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Design;
    using Infragistics.Win.Design;
    using System.Windows.Forms.Design;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinCalcManager;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.CalcEngine;
    using System.Security;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms.Design.Behavior;
    using Infragistics.Shared;
    /// <summary>
    /// Represents a buttons that invoke a drop down control.  The UI buttons are defined by the CalcDropDownHostButtonUIElement
    /// class.
    /// </summary>
    public class CalcDropDownHostButtonUIElement : ButtonUIElement
    {
        /// <summary>
        /// The type of the button that this element represents
        /// </summary>
        private CalcDropDownHostButtonType dropDownHostButtonType;

        /// <summary>
        /// Initializes a new <b>ButtonUIElement</b>
        /// </summary>
        /// <param name="element">The parent UIElement</param>
        /// <param name="type">The type of the button this element represents</param>
        public CalcDropDownHostButtonUIElement( CalcDropDownHostUIElement element, CalcDropDownHostButtonType type)
            : base(element)
        {
            // Fixed at construction; it decides which host appearance, default and style role this
            // button resolves.
            this.dropDownHostButtonType = type;
        }

        /// <summary>
        /// Called to merge its appearance info into the specified AppearanceData object.
        /// </summary>
        /// <remarks>If an appearance data that has been updated, a dirty flag should be set here.</remarks>
        /// <param name="appData">The structure to be resolved</param>
        /// <param name="flags">The properties that are unresolved up to this point.</param>
        protected override void InitControlAppearance( ref AppearanceData appData, ref AppearancePropFlags flags )
        {
            // The parent must be a CalcDropDownHostUIElement; the cast in
            // CalcDropDownHostUIElement yields null for any other parent, and this line would then
            // throw.
            CalcDropDownHost calcDropDownHost = this.CalcDropDownHostUIElement.CalcDropDownHost;

            // if this instance is an Ok Button then resolve it's Ok Button Appearance
            if ( CalcDropDownHostButtonType.Ok   == this.dropDownHostButtonType && calcDropDownHost.HasOkButtonAppearance )
                calcDropDownHost.OKButtonAppearance.MergeData( ref appData, ref flags );

            // if this instance is a Cancel Button then resolve it's Cancel Button Appearance
            if ( CalcDropDownHostButtonType.Cancel == this.dropDownHostButtonType && calcDropDownHost.HasCancelButtonAppearance )
                calcDropDownHost.CancelButtonAppearance.MergeData( ref appData, ref flags );

            // The host's OK or Cancel appearance is merged before the base call, so values set on
            // the host win over anything the base resolves later. MergeData fills only the
            // properties still flagged.
            base.InitControlAppearance(ref appData, ref flags);
        }

        /// <summary>
        /// Sets the defaults for non-color appearance properties.
        /// </summary>
        /// <param name="appData">AppearanceData obejct to initialize</param>
        /// <param name="flags">Per-instance and per-state AppearancePropFlags values indicating current values</param>
        /// <remarks>
        /// This method is called only when any of the value in an AppearanceData structure has 
        /// yet to be initialized. Any element implementing a UI that varies from the existing defaults
        /// should override this method and initialize the specified AppearanceData structure.
        /// </remarks>
        protected override void  InitializeDefaultAppearance( ref AppearanceData appData, ref AppearancePropFlags flags)
        {
            //
            // Resolve defaults for the Caption Appearance
            //
            if ( CalcDropDownHostButtonType.Ok == this.dropDownHostButtonType || CalcDropDownHostButtonType.Cancel == this.dropDownHostButtonType )
                this.CalcDropDownHostUIElement.CalcDropDownHost.ResolveOkCancelAppearanceDefaults ( ref appData, ref flags );

            // The center and middle text defaults are applied before the base defaults, so the
            // base cannot claim those alignment properties first.
            base.InitializeDefaultAppearance( ref appData, ref flags );
        }

        /// <summary>
        /// Returns the parent element as a CalcDropDownHostUIElement.
        /// </summary>
        private CalcDropDownHostUIElement CalcDropDownHostUIElement
        {
            get
            {
                // Null when the parent is some other element type; callers dereference it without
                // a check.
                return this.parentElement as CalcDropDownHostUIElement;
            }
        }

        /// <summary>
        /// Returns the appropriate UIRole that will be used to resolve the the UI that of this instance
        /// </summary>
        public override UIRole UIRole
        {
            get
            {
                Infragistics.Win.AppStyling.ComponentRole componentRole = this.GetComponentRole();
                // Any type other than Ok resolves to the Cancel role, so a new button type would
                // need its own branch here.
                StyleUtils.Role role = this.dropDownHostButtonType == CalcDropDownHostButtonType.Ok ? StyleUtils.Role.UltraCalculatorDropDownHostOkButton : StyleUtils.Role.UltraCalculatorDropDownHostCancelButton;

                return StyleUtils.GetRole(componentRole, role);
            }
        }
    }

    /// <summary>
    /// Control used to host UltraCalculator
    /// </summary>
    [ToolboxItem( false )]
    public class CalcDropDownHost: UltraControlBase 
    {
        #region Private Members

        private CalcDropDownEditor      calcDropDownEditor;
        private UIElementBorderStyle    dropDownBorderStyle;
        private UltraCalculatorDropDown ultraCalculatorDropDown;

        /// <summary>
        /// Event handler for SubObjectPropChanged events of the Appearance objects.
        /// </summary>
        private Infragistics.Shared.SubObjectPropChangeEventHandler subObjectPropChangeHandler = null;

        // The AppearanceHolder for various buttons [used to provide access to the ok and cancel appearances]
        private  AppearanceHolder						oKButtonAppearanceHolder;
        private  AppearanceHolder						cancelButtonAppearanceHolder;
        private  UltraCalculator						ultraCalculator;

        /// <summary>
        /// Created lazily by ControlUIElement and then reused for the life of the control.
        /// </summary>
        private CalcDropDownHostUIElement				mainElement;
        private System.ComponentModel.Container        components = null;
        /// <summary>
        /// True means the calculator value is kept when the drop-down closes. Cancel clears it, and
        /// OK and ResetControl set it again.
        /// </summary>
        private bool                                    shouldCommitValue = true;

        #endregion Private Members

        /// <summary>
        /// Initializes a new <see cref="CalcDropDownHost"/>
        /// </summary>
        /// <param name="ultraCalculatorDropDown"></param>
        public CalcDropDownHost( UltraCalculatorDropDown ultraCalculatorDropDown )
        {
            this.ultraCalculatorDropDown = ultraCalculatorDropDown;
            // The calculator must exist before UseOsThemes is set below, because
            // InitializeComponent creates it and adds it to Controls.
            this.InitializeComponent( ultraCalculatorDropDown );

            // Copied once from the owning drop-down; a later change on the drop-down does not
            // reach this host.
            this.UseOsThemes = this.ultraCalculatorDropDown.UseOsThemes;
        }
        #region DefaultsStuff

        internal UIElementBorderStyle BorderStyleResolved
        {
            get
            {
                StyleUtils.Role borderStyleRole = StyleUtils.Role.UltraCalculatorDropDownHost;

                UIElementBorderStyle defaultBorderStyle;

                // With OS themes the default border is Solid, otherwise Raised. An explicit
                // dropDownBorderStyle or the styling role can still override this default.
                if (this.UseOsThemesResolved)
                    defaultBorderStyle = UIElementBorderStyle.Solid;
                else
                    defaultBorderStyle = UIElementBorderStyle.Raised;

                return StyleUtils.GetResolvedBorderStyle(this, borderStyleRole, this.dropDownBorderStyle, defaultBorderStyle);
            }
        }

        #endregion // DefaultsStuff

        /// <summary>
        /// Returns a reference to the UltraCalculator contained by this CalcDropDownHost
        /// </summary>
        internal UltraCalculator UltraCalculator
        {
            get { return this.ultraCalculator; }
        }
        #region SubObjectProps

        /// <summary>
        /// Returns a protected shared instance of a SubObjectPropChangeEventHandler.
        /// </summary>
        protected Infragistics.Shared.SubObjectPropChangeEventHandler SubObjectPropChangeHandler
        {
            get
            {
                // One delegate instance is shared by both appearance holders, so the same instance
                // can later be detached from either of them.
                if ( this.subObjectPropChangeHandler == null )
                    this.subObjectPropChangeHandler = new Infragistics.Shared.SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

                return this.subObjectPropChangeHandler;
            }
        }

        /// <summary>
        /// Gets or sets the appearance of the Cancel button.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [Infragistics.Shared.LocalizedCategory("LC_OK Button Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_CalcDropDownHost_P_CancelButtonAppearance")]
        public AppearanceBase CancelButtonAppearance
        {
            get
            {
                // The getter creates a holder on first access, so reading this property always
                // yields an appearance. HasCancelButtonAppearance is the way to test for one
                // without creating it.
                if ( this.cancelButtonAppearanceHolder == null )
                {
                    this.cancelButtonAppearanceHolder = new AppearanceHolder();
                    this.cancelButtonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
                return this.cancelButtonAppearanceHolder.Appearance;
            }

            set
            {
                // The holder is updated when none exists, when it holds no appearance yet, or when
                // a different instance is assigned. Assigning the current instance again raises no
                // notification.
                if ( this.cancelButtonAppearanceHolder == null || !this.cancelButtonAppearanceHolder.HasAppearance || value != this.cancelButtonAppearanceHolder.Appearance )
                {
                    // create a new holder if we don't have one yet
                    //
                    if ( this.cancelButtonAppearanceHolder == null )
                    {
                        this.cancelButtonAppearanceHolder = new AppearanceHolder();
                        this.cancelButtonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    this.cancelButtonAppearanceHolder.Appearance = value;

                    // notify listeners
                    NotifyPropChange( PropertyID.Appearance );
                }
            }
        }

        /// <summary>
        /// Gets or sets the appearance of the OK button.
        /// </summary>
        [ DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ) ]
        [Infragistics.Shared.LocalizedCategory("LC_OK Button Appearance")]
        [Infragistics.Shared.LocalizedDescription("LD_CalcDropDownHost_P_OKButtonAppearance")]
        public AppearanceBase OKButtonAppearance
        {
            get
            {
                // Same lazy creation as CancelButtonAppearance: reading the property alone creates
                // the holder and hooks the change handler.
                if ( this.oKButtonAppearanceHolder == null )
                {
                    this.oKButtonAppearanceHolder = new AppearanceHolder();
                    this.oKButtonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                }
                return this.oKButtonAppearanceHolder.Appearance;
            }

            set
            {
                // Reassigning the same instance that is already set is ignored, which avoids a
                // redundant Appearance notification.
                if ( this.oKButtonAppearanceHolder == null || !this.oKButtonAppearanceHolder.HasAppearance || value != this.oKButtonAppearanceHolder.Appearance )
                {
                    // create a new holder if we don't have one yet
                    //
                    if ( this.oKButtonAppearanceHolder == null )
                    {
                        this.oKButtonAppearanceHolder = new AppearanceHolder();
                        this.oKButtonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
                    }

                    this.oKButtonAppearanceHolder.Appearance = value;

                    // notify listeners
                    NotifyPropChange( PropertyID.Appearance );
                }
            }
        }
        #endregion //SubObjectProps

        #region Overrides
        #region BaseOverrideS

        /// <summary>
        /// Creates the UIElement(s) that represents this control and its sub-object(s).  Automatically called
        /// by the base class.
        /// </summary>
        protected override ControlUIElementBase ControlUIElement
        {
            get
            {
                // The element is built on first request, so it can also be created during
                // base-class construction before any field initializers of the UI have run.
                if ( this.mainElement == null )
                    this.mainElement = new CalcDropDownHostUIElement( this );
                return this.mainElement;
            }
        }

        private CalcDropDownHostUIElement CalcDropDownHostUIElement
        {
            get
            {
                return this.ControlUIElement as CalcDropDownHostUIElement;
            }
        }

        /// <summary>
        /// Creates a new ocmponent role for this component.
        /// </summary>
        /// <returns>The new <see cref="ComponentRole"/> instance.</returns>
        protected override AppStyling.ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole( this, StyleUtils.ComponentType.UltraCalculatorDropDownHost );
        }
        #endregion //BaseOverrideS

        /// <summary>
        /// Called when properties of a subobject are changed.
        /// </summary>
        /// <param name="propChangeInfo">Information about the change.</param>
        protected void OnSubObjectPropChanged( Infragistics.Shared.PropChangeInfo propChangeInfo )
        {
            // Changes that arrive before the window handle exists are ignored; the UI elements are
            // resolved fresh when the control is first shown.
            if ( this.Created )
            {
                // determine if the appearance has changed
                //
                PropertyID propId;
                // Only changes coming from the root appearance of one of the two button holders
                // are handled. Any other source returns without dirtying elements or notifying
                // listeners.
                if ( this.HasCancelButtonAppearance && propChangeInfo.Source == this.cancelButtonAppearanceHolder.RootAppearance )
                {
                    propId = PropertyID.Appearance;
                    // DirtyChildElements(true) makes the OK and Cancel child elements re-resolve
                    // their appearances on the next paint.
                    this.CalcDropDownHostUIElement.DirtyChildElements(true);
                }
                else if ( this.HasOkButtonAppearance && this.oKButtonAppearanceHolder.RootAppearance == propChangeInfo.Source)
                {
                    propId = PropertyID.Appearance;
                    this.CalcDropDownHostUIElement.DirtyChildElements(true);
                }
                else
                    return;

                // notify listeners
                //
                NotifyPropChange( propId, propChangeInfo );
            }
        }

        
		
        /// <summary>
        /// Disposes of the control
        /// </summary>
        /// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
            // Handlers are detached only on an explicit dispose. Nulling the field afterwards
            // makes a second Dispose skip this block.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();

                if ( this.ultraCalculator != null )
                {
                    // Each removal must match the handler added in InitializeComponent, or the
                    // calculator keeps a reference back to this host.
                    this.ultraCalculator.BeforeCalculateImmediate -= new BeforeCalculateImmediateEventHandler(Calculator_BeforeCalculateImmediate);
                    this.ultraCalculator.BeforeCalculatePending -= new BeforeCalculatePendingEventHandler(Calculator_BeforeCalculatePending);
                    this.ultraCalculator.DefaultCalculationFail -= new BeforeDefaultCalculationFailEventHandler(Calculator_DefaultCalculationFail);
                    this.ultraCalculator.AfterCalculateImmediate -= new EventHandler(Calculator_AfterCalculateImmediate);
                    this.ultraCalculator.BeforeActionButtonPressed -= new BeforeCalculateImmediateEventHandler(Calculator_BeforeActionButtonPressed);
                    this.ultraCalculator.AfterCalculatePending -= new EventHandler(Calculator_AfterCalculatePending);
                    this.ultraCalculator.AfterActionButtonPressed -= new EventHandler(Calculator_AfterActionButtonPressed);
                    this.ultraCalculator.AfterCalculationComplete -= new EventHandler(Calculator_AfterCalculationComplete);
                    this.ultraCalculator.BeforeButtonClicked -= new BeforeButtonClickedEventHandler(Calculator_BeforeButtonClicked);
                    this.ultraCalculator.AfterButtonClicked -= new CalculatorButtonEventHandler(Calculator_AfterButtonClicked);
                    this.ultraCalculator = null;
                }
            }
            base.Dispose( disposing );
        }

        #region "Calculator events"
        private void Calculator_AfterCalculationComplete(object sender, EventArgs e)
        {
            // The calculator events below are forwarded to the owning drop-down. Most pass this
            // host as sender instead of the calculator, so listeners see the host.
            this.UltraCalculatorDropDown.OnAfterCalculationComplete( this, e );
        }

        private void Calculator_BeforeButtonClicked(object sender, OnBeforeButtonClickedEventArgs e)
        {
            this.UltraCalculatorDropDown.OnBeforeButtonClicked( this, e );
        }

        private void Calculator_AfterActionButtonPressed(object sender, EventArgs e)
        {
            this.UltraCalculatorDropDown.OnAfterActionButtonPressed( this, e );
        }

        private void Calculator_AfterCalculateImmediate(object sender, EventArgs e)
        {
            this.UltraCalculatorDropDown.OnAfterCalculateImmediate( this, e );
        }

        private void Calculator_AfterCalculatePending(object sender, EventArgs e)
        {
            this.UltraCalculatorDropDown.OnAfterCalculatePending( this, e );
        }

        private void Calculator_DefaultCalculationFail(object sender, OnDefaultCalculationFailEventArgs e)
        {
            // This event and AfterButtonClicked are forwarded without a sender; only the event
            // arguments reach the drop-down.
            this.UltraCalculatorDropDown.OnDefaultCalculationFail( e );
        }

        private void Calculator_BeforeActionButtonPressed(object sender, OnCalculateImmediateEventArgs e)
        {
            this.UltraCalculatorDropDown.OnBeforeActionButtonPressed( this, e );
        }

        private void Calculator_BeforeCalculateImmediate(object sender, OnCalculateImmediateEventArgs e)
        {
            this.UltraCalculatorDropDown.OnBeforeCalculateImmediate( this, e );
        }
        private void Calculator_BeforeCalculatePending(object sender, OnCalculatePendingEventArgs e)
        {
            this.UltraCalculatorDropDown.OnBeforeCalculatePending( this, e );
        }

        private void Calculator_AfterButtonClicked(object sender, CalculatorButtonEventArgs e)
        {
            this.UltraCalculatorDropDown.OnAfterButtonClicked( e );
        }
        #endregion // Calculator events
        #endregion



        #region Component Designer generated code
        private void InitializeComponent( UltraCalculatorDropDown ultraCalculatorDropDown)
		{
            // create the actual calc control
            //
            this.ultraCalculator = new UltraCalculator( ultraCalculatorDropDown ); 
            
            this.ultraCalculator.BeforeCalculateImmediate += new BeforeCalculateImmediateEventHandler(this.Calculator_BeforeCalculateImmediate);
            this.ultraCalculator.BeforeCalculatePending += new BeforeCalculatePendingEventHandler(this.Calculator_BeforeCalculatePending);
            this.ultraCalculator.DefaultCalculationFail += new BeforeDefaultCalculationFailEventHandler(this.Calculator_DefaultCalculationFail);
            this.ultraCalculator.AfterCalculateImmediate += new EventHandler(this.Calculator_AfterCalculateImmediate);
            this.ultraCalculator.BeforeActionButtonPressed += new BeforeCalculateImmediateEventHandler(this.Calculator_BeforeActionButtonPressed);
            this.ultraCalculator.AfterCalculatePending += new EventHandler(this.Calculator_AfterCalculatePending);
            this.ultraCalculator.AfterActionButtonPressed += new EventHandler(this.Calculator_AfterActionButtonPressed);
            this.ultraCalculator.AfterCalculationComplete += new EventHandler(this.Calculator_AfterCalculationComplete);
            this.ultraCalculator.BeforeButtonClicked += new BeforeButtonClickedEventHandler(this.Calculator_BeforeButtonClicked);
            this.ultraCalculator.AfterButtonClicked += new CalculatorButtonEventHandler(this.Calculator_AfterButtonClicked);

            this.Controls.AddRange(new Control[] {	this.ultraCalculator	});

            this.SizeChanged += new EventHandler(this.Control_SizeChanged);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Returns a boolean indicating if an OK button appearance has been set on this instance
        /// </summary>
        /// <remarks>
        /// The CalcDropDownHostUIElement can use this value to at layout time to decide whether or not to resolve an
        /// OK button appearance property
        /// </remarks>
        [ Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        public bool HasOkButtonAppearance
        {
            // Unlike the OKButtonAppearance getter, this check never creates a holder.
            get{ return this.oKButtonAppearanceHolder != null && this.oKButtonAppearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Returns a boolean indicating if a Cancel button appearance has been set on this instance
        /// </summary>
        /// <remarks>
        /// The CalcDropDownHostUIElement can use this value to at layout time to decide whether or not to resolve an
        /// Cancel button appearance property
        /// </remarks>
        [Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public bool HasCancelButtonAppearance
        {
            get{ return this.cancelButtonAppearanceHolder != null && this.cancelButtonAppearanceHolder.HasAppearance; }
        }

        /// <summary>
        /// Boolean indicating whether the Ok and Cancel buttons should be displayed.  Default value is True.
        /// </summary>
        public bool ShowOKCancel
        {
            get{return this.showOKCancel;}
            // Changing this value does not relayout; the new button space is applied on the next
            // SizeChanged.
            set{this.showOKCancel = value;}
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Positions the ultraCalc control when this control is resized
        /// </summary>
        private void Control_SizeChanged(object sender, EventArgs e)
        {
            // Worked example: a 200x250 host inflated by -2 gives (2,2) 196x246, and the offset
            // moves it to (3,2). With OK and Cancel shown at a zoom of 1.0, the calculator height
            // is 246-30 = 216.
            Rectangle r = new Rectangle( new Point(0,0), this.Size );
                
            r.Inflate(-2, -2);
			r.Offset(1,0);

            if (this.showOKCancel)
            {
                this.ultraCalculator.Location = r.Location;
                Size sz = r.Size;
                // The space reserved for the buttons scales with the drop-down's zoom and is
                // rounded to whole pixels. At a zoom of 1.5, 30 becomes 45.
                sz.Height -= (int)System.Math.Round(this.defaultButtonSpace * this.UltraCalculatorDropDown.ZoomFactor);
                this.ultraCalculator.Size = sz;
            }
            else
            {
			this.ultraCalculator.Location = r.Location;
			this.ultraCalculator.Size = r.Size;
		}
        }

        /// <summary>
        /// Helper function used to resolve the appearance defaults for this control
        /// </summary>
        public void ResolveCancelButtonAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
        {
            //
            // Get the OK cancel buttons resolved appearance
            //

            // Iterate over the properties that have not been initialized
            if ( this.HasCancelButtonAppearance )
            {
                this.cancelButtonAppearanceHolder.Appearance.MergeData( ref appData, ref requestedProps );
                // When the explicit appearance has supplied every requested property, the defaults
                // are skipped.
                if ( AppearancePropFlags.Empty == requestedProps )
                    return;
            }
            //
			// Resolve whatever was not provided from our defaults.

            ResolveOkCancelAppearanceDefaults( ref appData, ref requestedProps );
        }

        /// <summary>
        /// Helper function used to resolve the appearance defaults for this control
        /// </summary>
        public void ResolveOkButtonAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
        {
            //
            // Get the OK cancel buttons resolved appearance

            // Iterate over the properties that have not been initialized
            if ( this.HasOkButtonAppearance )
            {
                this.oKButtonAppearanceHolder.Appearance.MergeData( ref appData, ref requestedProps );
                // Same early exit as the Cancel path: once the flags are empty, nothing is left to
                // default.
                if ( AppearancePropFlags.Empty == requestedProps )
                    return;
            }
            //
			// Resolve whatever was not provided from our defaults.
			//
            ResolveOkCancelAppearanceDefaults( ref appData, ref requestedProps );
        }

        /// <summary>
        /// Text is centered horizontally and vertically only when the property is still requested
        /// and not yet set, and the flag is then cleared so later resolvers leave it alone.
        /// </summary>
        internal void ResolveOkCancelAppearanceDefaults( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
        {
            if ( (requestedProps & AppearancePropFlags.TextHAlign ) != 0 && !appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
            {
                appData.TextHAlign = HAlign.Center;
                requestedProps &= ~AppearancePropFlags.TextHAlign;
            }

            if ( (requestedProps & AppearancePropFlags.TextVAlign ) != 0 && !appData.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
            {
                appData.TextVAlign = VAlign.Middle;
                requestedProps &= ~AppearancePropFlags.TextVAlign;
            }

        }

        /// <summary>
        /// Helper function for resolving appearances.
        /// </summary>
        internal void ResolveAppearance( ref AppearanceData appData, ref AppearancePropFlags flags )
        {
			Infragistics.Win.AppStyling.ResolutionOrderInfo resolutionOrder;
			// The style role can be applied before or after the control's own values, depending on
			// the resolution order. Both branches are skipped when no role exists.
			Infragistics.Win.AppStyling.UIRole role = StyleUtils.GetRole(this, StyleUtils.Role.UltraCalculatorDropDownHost, out resolutionOrder);

			if (resolutionOrder.UseStyleBefore && role != null)
			{
				role.ResolveAppearance(ref appData, ref flags, Infragistics.Win.AppStyling.RoleState.Normal);
			}

			if (resolutionOrder.UseStyleAfter && role != null)
			{
				role.ResolveAppearance(ref appData, ref flags, Infragistics.Win.AppStyling.RoleState.Normal);
			}
        }



        /// <summary>
        /// Must be called before OK or Cancel is pressed, because the button handlers call CloseUp
        /// on this editor without a null check.
        /// </summary>
        internal void AttachToCalcDropDownEditor( CalcDropDownEditor editor )
        {
            this.calcDropDownEditor = editor;
        }

        internal void OKButtonPressed( object sender, UIElementEventArgs e )
        {
            // The flag is set before CloseUp, so code running during close-up reads the outcome of
            // this press.
            this.shouldCommitValue = true;
            this.calcDropDownEditor.CloseUp();
        }
 
        internal void CancelButtonPressed( object sender, UIElementEventArgs e )
        {
            // Setting the flag to false before closing tells the editor to drop the calculator
            // value. ResetControl restores it to true for the next drop-down.
            this.shouldCommitValue = false;
            this.calcDropDownEditor.CloseUp();
        }

        /// <summary>
        /// Resets the control properties that were changed by the editor
        /// </summary>
        internal void ResetControl()
        {
            this.shouldCommitValue = true;
        }

        internal bool ShouldCommitControlValue()
        {
            return this.shouldCommitValue;
        }
        #endregion

        /// <summary>
        /// These are pixel values at a zoom of 1.0. Only the button space is scaled here, in
        /// Control_SizeChanged.
        /// </summary>
        private readonly int				defaultButtonSpace	= 30;
        internal int DefaultButtonSpace
		{
			get{return this.defaultButtonSpace;}
		}

        private readonly int				defaultButtonHPad	= 5;
        internal int DefaultButtonHPad
		{
			get{return this.defaultButtonHPad;}
		}

        private readonly int				defaultButtonVPad	= 5;
        internal int DefaultButtonVPad
		{
			get{return this.defaultButtonVPad;}
		}

        private readonly Size				defaultButtonSize	= new Size(80,25);
        internal Size DefaultButtonSize
		{
			get{return this.defaultButtonSize;}
		}

        /// <summary>
        /// Returns a reference to the UltraCalculatorDropDown that contains this CalcDropDownHost
        /// </summary>
        internal UltraCalculatorDropDown UltraCalculatorDropDown
        {
            get{ return this.ultraCalculatorDropDown; }
        }

        /// <summary>
        /// True by default, so the layout reserves button space unless this is turned off.
        /// </summary>
        private bool showOKCancel = true;
    }

    /// <summary>
    /// Provides information about a ButtonClicked event.  Supports cancelling.
    /// </summary>
    public class OnBeforeButtonClickedEventArgs : System.ComponentModel.CancelEventArgs
    {
        private CalculatorButton            button;

        /// <summary>
        /// Intializes a new <b>OnBeforeButtonClickedEventArgs</b>
        /// </summary>
        /// <param name="button">The button being clicked </param>
        public OnBeforeButtonClickedEventArgs( CalculatorButton button )
        {
            this.button = button;
        }

        /// <summary>
        /// Specifies the button being clicked
        /// </summary>
        public CalculatorButton Button
        {
            get{ return this.button; }
            // The setter lets a handler swap the button before the click proceeds.
            set{ this.button = value; }
        }
    }

    /// <summary>
    /// Provides information about a DefaultCalculationFail event.  Supports cancelling.
    /// </summary>
    public class OnDefaultCalculationFailEventArgs : System.ComponentModel.CancelEventArgs
    {
        private string[]                    values;                     // contains the values that caused the failure
        /// <summary>
        /// Initialized to empty, but the constructor assigns whatever is passed, including null.
        /// </summary>
        private string                      errMsg = "";                // contains a description of the problem
        private string                      operation = "";             // the operation to perform (+,-,*,/)

        /// <summary>
        /// Intializes a new <b>OnDefaultCalculationFailEventArgs</b>
        /// </summary>
        public OnDefaultCalculationFailEventArgs( string errMsg, string[] values, string operation )
        {
            this.errMsg     = errMsg;
            this.values     = values;
            this.operation  = operation;
        }

        /// <summary>
        /// Contains the error message to be displayed
        /// </summary>
        public string ErrMsg
        {
            get{ return this.errMsg; }
            set{ this.errMsg = value;}
        }

        /// <summary>
        /// Contains the string representation of the values that were to be calculated
        /// </summary>
        public string[] Values
        {
            get{ return this.values; }
            set{ this.values = value; }
        }

        /// <summary>
        /// Contains the operation that was to be performed
        /// </summary>
        public string Operation
        {
            get{ return this.operation; }
            set{ this.operation = value; }
        }
    }

    /// <summary>
    /// Provides information about button events for the calculator.
    /// </summary>
    public class CalculatorButtonEventArgs : EventArgs
    {
        /// <summary>
        /// Intializes a new <b>CalculatorButtonEventArgs</b>
        /// </summary>
        public CalculatorButtonEventArgs( CalculatorButton button )
        {
            this.button = button;
        }

        /// <summary>
        /// Specifies the button related to this event.
        /// </summary>
        public CalculatorButton Button { get {return button;} }
        /// <summary>
        /// Set only in the constructor; the property exposes no setter.
        /// </summary>
        private CalculatorButton button;
    }
}
