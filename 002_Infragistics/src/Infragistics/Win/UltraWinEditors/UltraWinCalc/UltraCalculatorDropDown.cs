#region Using directives
using Infragistics.Shared;
using Infragistics.Win;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Infragistics.Win.AppStyling;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Shared.Collections;
#endregion
namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>
	/// <p class="body">A custom <see cref="EditorWithText"/> control that, when dropped down, provides a calculator-like interface.</p>
	/// </summary>
	[Designer("Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculatorDropDownDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner))]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[DefaultProperty("Buttons")]
	[DefaultEvent("ValueChanged")]
    [ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraCalculatorDropDown.png")]
	[LocalizedDescription("LD_UltraCalculatorDropDown")]
	[LocalizedDisplayName("UltraCalculatorDropDown")]
    public class UltraCalculatorDropDown : EditorWithTextDropDownControlBase, IProvidesEmbeddableEditor, Shared.IUltraLicensedComponent
    {
        /// <summary>
        /// This is the baseline drop-down size in unscaled pixels. The field dropDownSize starts
        /// equal to it, and ShouldSerializeDropDownSize and ResetDropDownSize compare against it.
        /// </summary>
        readonly Size defaultDropDownSize = new Size(256, 210);
		#region Member Variables

        /// <summary>
        /// This container exists only for designer-style component tracking and is created in
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.Container components;
		/// <summary>
		/// This constant names ResetToZero, the style that ShouldSerializeCalculatorDropDownStyle
		/// and ResetCalculatorDropDownStyle treat as the default.
		/// </summary>
		private const CalculatorDropDownStyle defaultCalculatorDropDownStyle = Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorDropDownStyle.ResetToZero;
		#region EventHandling Variables

        /// <summary>
        /// Each static key identifies one event in the Events list. They must stay distinct, or two
        /// events would share handlers.
        /// </summary>
        private static readonly object  EVENT_BEFOREBUTTONCLICKED =         new object();
		private static readonly object  EVENT_BEFORECALCULATEPENDING =      new object();
		private static readonly object  EVENT_AFTERCALCULATEPENDING =       new object();
		private static readonly object  EVENT_AFTERCALCULATIONCOMPLETE =    new object();
		private static readonly object  EVENT_BEFORECALCULATEIMMEDIATE =    new object();
		private static readonly object  EVENT_AFTERCALCULATEIMMEDIATE =     new object();
		private static readonly object  EVENT_DEFAULTCALCULATIONFAIL =      new object();
		private static readonly object  EVENT_BEFOREACTIONBUTTONPRESSED =   new object();
		private static readonly object  EVENT_AFTERACTIONBUTTONPRESSED =    new object();
        private static readonly object  EVENT_AFTERBUTTONCLICKED =          new object();
		#endregion

		#region Private Members
		
        /// <summary>
        /// This holds the size before zoom. The host receives it multiplied by ZoomFactor on each
        /// access to CalcDropDownHost.
        /// </summary>
        private Size					dropDownSize = new Size( 256, 210 );
		private bool					autoCloseUpOnEquals;
		
		// The one and only CalcDropDownHost
		protected	CalcDropDownHost							    calcDropDownHostValue;

		private		Infragistics.Shared.UltraLicense                    license;
		private CalculatorDropDownStyle calculatorDropDownStyle;

		#endregion // Private Members

		#endregion // Member Variables

		#region Constructors & Destructors

		/// <summary>
		/// Creates a new instance of the UltraCalculatorDropDown control.
		/// </summary>
		public UltraCalculatorDropDown()
		{


			// A FileNotFoundException during license validation is swallowed. The license field
			// then stays null and construction continues.
			try
			{
				// The as cast leaves the license null when the validated object is not an
				// UltraLicense.
				this.license = LicenseManager.Validate(typeof(UltraCalculatorDropDown), this) as Infragistics.Shared.UltraLicense;
			}
			catch (System.IO.FileNotFoundException) { }

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	
		#endregion Constructors & Destructors

		#region About

		/// <summary>
		/// Design-time only property used to display the About dialog.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[ParenthesizePropertyName(true)]
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_About")]
		[LocalizedCategory("LC_Design")]
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DesignOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object About
		{
			// It always returns null. The value matters only to the designer, whose editor opens
			// the About dialog.
			get { return null; }
		}

		#endregion About

		#region IUltraLicensedComponent

		Infragistics.Shared.UltraLicense Shared.IUltraLicensedComponent.License
		{
			// This returns whatever validation stored, which may be null as described in the
			// constructor.
			get { return this.license; }
		}

		#endregion IUltraLicensedComponent

		#region Events

		/// <summary>
		/// Called when the <see cref="CalcDropDownHost.AfterCalculationComplete"/> event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_AfterCalculationComplete")]
		[LocalizedCategory("LC_Action")]
		public event System.EventHandler AfterCalculationComplete
		{
			add { this.Events.AddHandler( EVENT_AFTERCALCULATIONCOMPLETE, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERCALCULATIONCOMPLETE, value ); }
		}	
		/// <summary>
		/// This adapter has the event-handler signature, so it can be attached to a host event. It
		/// drops the sender and raises the event with this control as sender.
		/// </summary>
		internal void OnAfterCalculationComplete( object sender, System.EventArgs e )
		{
			this.OnAfterCalculationComplete( e );
		}
        /// <summary>
        /// Raises the <see cref="AfterCalculationComplete"/> event
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data</param>
        /// <seealso cref="AfterCalculationComplete"/>
		protected internal virtual void OnAfterCalculationComplete( System.EventArgs e )
		{
            // Handlers are kept in the shared Events list, keyed by a static object unique to each
            // event.
            EventHandler handler = (EventHandler)this.Events[EVENT_AFTERCALCULATIONCOMPLETE];
			
			if ( handler != null )
			{
				// A null argument throws only when a handler is attached. With no subscribers, a
				// null argument passes through silently.
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
                handler(this, e);
			}
		}

		/// <summary>
		/// Called when the <see cref="CalcDropDownHost.BeforeButtonClicked"/> event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_BeforeButtonClicked")]
		[LocalizedCategory("LC_Action")]
		public event BeforeButtonClickedEventHandler BeforeButtonClicked
		{
			add { this.Events.AddHandler( EVENT_BEFOREBUTTONCLICKED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREBUTTONCLICKED, value ); }
		}
		internal void OnBeforeButtonClicked( object sender, OnBeforeButtonClickedEventArgs e )
		{
			this.OnBeforeButtonClicked( e );
		}
        /// <summary>
        /// Raises the <see cref="BeforeButtonClicked"/> event
        /// </summary>
        /// <param name="e">An <see cref="OnBeforeButtonClickedEventArgs"/> that contains the event data</param>
        /// <seealso cref="BeforeButtonClicked"/>
		protected internal virtual void OnBeforeButtonClicked( OnBeforeButtonClickedEventArgs e )
		{
            BeforeButtonClickedEventHandler handler = (BeforeButtonClickedEventHandler)this.Events[EVENT_BEFOREBUTTONCLICKED];
			
			if ( handler != null )
			{
				// As in the other raisers, a null argument is rejected only when at least one
				// handler is subscribed.
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a CalculatePending event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_BeforeCalculatePending")]
		[LocalizedCategory("LC_Action")]
		public event BeforeCalculatePendingEventHandler BeforeCalculatePending
		{
			add { this.Events.AddHandler( EVENT_BEFORECALCULATEPENDING, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORECALCULATEPENDING, value ); }
		}
		internal void OnBeforeCalculatePending( object sender, OnCalculatePendingEventArgs e )
		{
			this.OnBeforeCalculatePending( e );
		}
        /// <summary>
        /// Raises the <see cref="BeforeCalculatePending"/> event
        /// </summary>
        /// <param name="e">An <see cref="OnCalculatePendingEventArgs"/> that contains the event data</param>
        /// <seealso cref="BeforeCalculatePending"/>
		protected internal virtual void OnBeforeCalculatePending( OnCalculatePendingEventArgs e )
		{
            BeforeCalculatePendingEventHandler handler = (BeforeCalculatePendingEventHandler)this.Events[EVENT_BEFORECALCULATEPENDING];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a AfterCalculatePending event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_AfterCalculatePending")]
		[LocalizedCategory("LC_Action")]
		public event System.EventHandler AfterCalculatePending
		{
			add { this.Events.AddHandler( EVENT_AFTERCALCULATEPENDING, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERCALCULATEPENDING, value ); }
		}	
		internal void OnAfterCalculatePending( object sender, System.EventArgs e )
		{
			this.OnAfterCalculatePending( e );
		}
        /// <summary>
        /// Raises the <see cref="AfterCalculatePending"/> event
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data</param>
        /// <seealso cref="AfterCalculatePending"/>
		protected internal virtual void OnAfterCalculatePending( System.EventArgs e )
		{
            EventHandler handler = (EventHandler)this.Events[EVENT_AFTERCALCULATEPENDING];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a CalculateImmediate event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_BeforeCalculateImmediate")]
		[LocalizedCategory("LC_Action")]
		public event BeforeCalculateImmediateEventHandler BeforeCalculateImmediate
		{
			add { this.Events.AddHandler( EVENT_BEFORECALCULATEIMMEDIATE, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFORECALCULATEIMMEDIATE, value ); }
		}
		internal void OnBeforeCalculateImmediate( object sender, OnCalculateImmediateEventArgs e )
		{
			this.OnBeforeCalculateImmediate( e );
		}
        /// <summary>
        /// Raises the <see cref="BeforeCalculateImmediate"/> event
        /// </summary>
        /// <param name="e">An <see cref="OnCalculateImmediateEventArgs"/> that contains the event data</param>
        /// <seealso cref="BeforeCalculateImmediate"/>
		protected internal virtual void OnBeforeCalculateImmediate( OnCalculateImmediateEventArgs e )
		{
            BeforeCalculateImmediateEventHandler handler = (BeforeCalculateImmediateEventHandler)this.Events[EVENT_BEFORECALCULATEIMMEDIATE];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a AfterCalculateImmediate event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_AfterCalculateImmediate")]
		[LocalizedCategory("LC_Action")]
		public event System.EventHandler AfterCalculateImmediate
		{
			add { this.Events.AddHandler( EVENT_AFTERCALCULATEIMMEDIATE, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERCALCULATEIMMEDIATE, value ); }
		}	
		internal void OnAfterCalculateImmediate( object sender, System.EventArgs e )
		{
			this.OnAfterCalculateImmediate( e );
		}
        /// <summary>
        /// Raises the <see cref="AfterCalculateImmediate"/> event
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data</param>
        /// <seealso cref="AfterCalculateImmediate"/>
		protected internal virtual void OnAfterCalculateImmediate( System.EventArgs e )
		{
            EventHandler handler = (EventHandler)this.Events[EVENT_AFTERCALCULATEIMMEDIATE];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a BeforeActionButtonPressed event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_BeforeActionButtonPressed")]
		[LocalizedCategory("LC_Action")]
		public event BeforeCalculateImmediateEventHandler BeforeActionButtonPressed
		{
			add { this.Events.AddHandler( EVENT_BEFOREACTIONBUTTONPRESSED, value ); }
			remove { this.Events.RemoveHandler( EVENT_BEFOREACTIONBUTTONPRESSED, value ); }
		}
		internal void OnBeforeActionButtonPressed( object sender, OnCalculateImmediateEventArgs e )
		{
			this.OnBeforeActionButtonPressed( e );
		}
        /// <summary>
        /// Raises the <see cref="BeforeActionButtonPressed"/> event
        /// </summary>
        /// <param name="e">An <see cref="OnCalculateImmediateEventArgs"/> that contains the event data</param>
        /// <seealso cref="BeforeActionButtonPressed"/>
		protected internal virtual void OnBeforeActionButtonPressed( OnCalculateImmediateEventArgs e )
		{
            // BeforeActionButtonPressed reuses the BeforeCalculateImmediate delegate type and
            // arguments, but it stores handlers under its own key.
            BeforeCalculateImmediateEventHandler handler = (BeforeCalculateImmediateEventHandler)this.Events[EVENT_BEFOREACTIONBUTTONPRESSED];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}


		/// <summary>
		/// Called by the CalcDropDownHost when a AfterActionButtonPressed event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_AfterActionButtonPressed")]
		[LocalizedCategory("LC_Action")]
		public event System.EventHandler AfterActionButtonPressed
		{
			add { this.Events.AddHandler( EVENT_AFTERACTIONBUTTONPRESSED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERACTIONBUTTONPRESSED, value ); }
		}	
		internal void OnAfterActionButtonPressed( object sender, System.EventArgs e )
		{
			this.OnAfterActionButtonPressed( e );
		}
        /// <summary>
        /// Raises the <see cref="AfterActionButtonPressed"/> event
        /// </summary>
        /// <param name="e">An <see cref="EventArgs"/> that contains the event data</param>
        /// <seealso cref="AfterActionButtonPressed"/>
		protected internal virtual void OnAfterActionButtonPressed( System.EventArgs e )
		{
            EventHandler handler = (EventHandler)this.Events[EVENT_AFTERACTIONBUTTONPRESSED];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}

		/// <summary>
		/// Called when a button is clicked.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_AfterButtonClicked")]
		[LocalizedCategory("LC_Action")]
		public event CalculatorButtonEventHandler AfterButtonClicked
		{
			add { this.Events.AddHandler( EVENT_AFTERBUTTONCLICKED, value ); }
			remove { this.Events.RemoveHandler( EVENT_AFTERBUTTONCLICKED, value ); }
		}

        /// <summary>
        /// Raises the <see cref="AfterButtonClicked"/> event
        /// </summary>
        /// <param name="e">A <see cref="CalculatorButtonEventArgs"/> that contains the event data</param>
        /// <seealso cref="AfterButtonClicked"/>
		protected internal virtual void OnAfterButtonClicked( CalculatorButtonEventArgs e )
		{
            // Unlike the other raisers, this one has no argument null check. Handlers receive
            // whatever argument was passed, including null.
            CalculatorButtonEventHandler handler = (CalculatorButtonEventHandler)this.Events[EVENT_AFTERBUTTONCLICKED];
			
			if ( handler != null )
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Called by the CalcDropDownHost when a DefaultCalculationFail event is fired.
		/// </summary>
		[LocalizedDescription("LD_UltraCalculator_E_DefaultCalculationFail")]
		[LocalizedCategory("LC_Action")]
		public event BeforeDefaultCalculationFailEventHandler DefaultCalculationFail
		{
			add { this.Events.AddHandler( EVENT_DEFAULTCALCULATIONFAIL, value ); }
			remove { this.Events.RemoveHandler( EVENT_DEFAULTCALCULATIONFAIL, value ); }
		}

		/// <summary>
		/// This adapter is private, unlike the other adapters. It forwards to the protected raiser
		/// so that overrides still take effect.
		/// </summary>
		private void OnDefaultCalculationFail( object sender, OnDefaultCalculationFailEventArgs e )
		{
			this.OnDefaultCalculationFail( e );
		}
        /// <summary>
        /// Raises the <see cref="DefaultCalculationFail"/> event
        /// </summary>
        /// <param name="e">An <see cref="OnDefaultCalculationFailEventArgs"/> that contains the event data</param>
        /// <seealso cref="DefaultCalculationFail"/>
		protected internal virtual void OnDefaultCalculationFail( OnDefaultCalculationFailEventArgs e )
		{
            BeforeDefaultCalculationFailEventHandler handler = (BeforeDefaultCalculationFailEventHandler)this.Events[EVENT_DEFAULTCALCULATIONFAIL];
			
			if ( handler != null )
			{
				if ( e == null )
					throw new System.ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10"));
                
				handler(this, e);
			}
		}

		#endregion // Events

		#region Properties

		/// <summary>
		/// Always returns a host. A maintainer should not expect null from here, since the getter
		/// builds one when the field is empty.
		/// </summary>
		internal CalcDropDownHost CalcDropDownHost
		{
			get
			{
				// The host is created lazily on first access. Every member that forwards to the
				// calculator goes through this getter, so reading any of them creates the host and
				// its calculator.
				if (this.calcDropDownHostValue == null)
					this.calcDropDownHostValue = new CalcDropDownHost( this );

				// The stored size is never changed here; each read of this property rescales a
				// copy by ZoomFactor and pushes it to the host. For example, 256 x 210 at a zoom
				// of 1.25 gives 320 x 262, because Math.Round rounds 262.5 to the even 262.
				Size ddSize = this.dropDownSize;
				ddSize.Width = (int)Math.Round( ddSize.Width * this.ZoomFactor );
				ddSize.Height = (int)Math.Round( ddSize.Height * this.ZoomFactor );
				this.calcDropDownHostValue.Size = ddSize;

				return this.calcDropDownHostValue;
			}
		}


		/// <summary>
		/// Returns or sets a control's UIElement.
		/// </summary>
		[LocalizedDescription("LD_UltraTextEditor_P_UIElement")]
		[LocalizedCategory("LC_Misc")]
		[Browsable (false)]
		public UIElement UIElement
		{
			// This exposes the control's root UI element. Despite the summary, it is read-only.
			get { return this.ControlUIElement; }
		}
		#region UltraCalculatorDropDown

		/// <summary>
		/// Returns or sets whether the display the dropdown will close when the Equals button is pressed.
		/// </summary>
		/// <remarks>
		/// <p class="body">Normally, the dropdown will not close when the Equals button is pressed.  If this property is set to True, pressing the Equals button will cause the dropdown to close after the calculation is complete.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_AutoCloseUpOnEquals")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoCloseUpOnEquals
		{
			get { return this.autoCloseUpOnEquals; }
			set { this.autoCloseUpOnEquals = value; }
		}

		/// <summary>
		/// Defines the behavior of the calculator when the drop down list is opened.
		/// </summary>
		[LocalizedDescription("LDR_UltraCalculator_P_CaclulatorDropDownStyle")]
		[LocalizedCategory("LC_Appearance")]
		public CalculatorDropDownStyle CalculatorDropDownStyle
		{
			get
			{
				return this.calculatorDropDownStyle;
			}

			set
			{
				this.calculatorDropDownStyle = value;
			}
		}

		/// <summary>
		/// This is a hidden alias over the same field as CalculatorDropDownStyle. It is not
		/// serialized itself, so designer output carries the style only once.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[LocalizedDescription( "LDR_UltraCalculator_P_CaclulatorDropDownStyle" )]
		[LocalizedCategory( "LC_Appearance" )]
		public CaclulatorDropDownStyle CaclulatorDropDownStyle
		{
			get
			{
				// Any CalculatorDropDownStyle other than ResetToZero reads back here as
				// KeepCurrentValue. Round-tripping through this property therefore narrows the
				// value to those two states.
				switch ( this.calculatorDropDownStyle )
				{
					case CalculatorDropDownStyle.ResetToZero:
						return CaclulatorDropDownStyle.ResetToZero;

					default:
						return CaclulatorDropDownStyle.KeepCurrentValue;
				}
			}

			set
			{
				// This legacy-spelled property accepts only two states. ResetToZero maps straight
				// across, and every other value becomes KeepCurrentValue.
				this.calculatorDropDownStyle = value == CaclulatorDropDownStyle.ResetToZero ?
					CalculatorDropDownStyle.ResetToZero :
					CalculatorDropDownStyle.KeepCurrentValue;
			}
		}

		/// <summary>
		/// Gets a reference to a <see cref="CalculatorButton"/> collection.
		/// </summary>
		[LocalizedDescription("LDR_UltraCalculatorDropDown_P_Buttons")]
		[LocalizedCategory("LC_Appearance")]
		[Editor( typeof( System.Drawing.Design.UITypeEditor ),  typeof( System.Drawing.Design.UITypeEditor ) )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public CalculatorButtonCollection Buttons
		{
			// The collection belongs to the calculator inside the host. Reading it builds the
			// host, and content serialization writes the items, not the reference.
			get { return this.CalcDropDownHost.UltraCalculator.Buttons; }
		}

		/// <summary>
		/// Returns or sets a value indicating whether the decimal should be determined by the Decimal setting in the locale.
		/// </summary>
		/// <seealso cref="UltraCalculator.DecimalSymbol"/>
		[LocalizedDescription("LD_UltraCalculator_P_AutoDetectDecimalSymbol")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoDetectDecimalSymbol
		{
			get { return this.CalcDropDownHost.UltraCalculator.AutoDetectDecimalSymbol; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.AutoDetectDecimalSymbol = value;
			}
		}

		/// <summary>
		/// Determines if the AutoDetectDecimalSymbol should be serialized
		/// </summary>
		/// <seealso cref="AutoDetectDecimalSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeAutoDetectDecimalSymbol()
		{
			// The serialization rule is owned by the calculator, and this control only relays it.
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeAutoDetectDecimalSymbol();
		}
		/// <summary>
		/// Resets AutoDetectDecimalSymbol to false
		/// </summary>
		/// <seealso cref="AutoDetectDecimalSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoDetectDecimalSymbol()
		{
			this.CalcDropDownHost.UltraCalculator.ResetAutoDetectDecimalSymbol();
		}

		/// <summary>
		/// Returns or sets a value indicating whether the symbol nested in the GroupSize should be detemined by the locale.
		/// </summary>
		/// <seealso cref="UltraCalculator.GroupSymbol"/>
		[LocalizedDescription("LD_UltraCalculator_P_AutoDetectGroupSymbol")]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoDetectGroupSymbol
		{
			get { return this.CalcDropDownHost.UltraCalculator.AutoDetectGroupSymbol; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.AutoDetectGroupSymbol = value;
			}
		}

		/// <summary>
		/// Determines if the AutoDetectGroupSymbol should be serialized
		/// </summary>
		/// <seealso cref="AutoDetectGroupSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeAutoDetectGroupSymbol()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeAutoDetectGroupSymbol();
		}

		/// <summary>
		/// Determines if the AutoCloseOupOnEquals should be serialized
		/// </summary>
		/// <seealso cref="AutoCloseUpOnEquals"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeAutoCloseUpOnEquals()
		{
			// The property is persisted only when true, which matches ResetAutoCloseUpOnEquals
			// restoring false.
			return this.AutoCloseUpOnEquals;
		}

		#region ShouldSerializeCaclulatorDropDownStyle

		/// <summary>
		/// Determines if the CaclulatorDropDownStyle should be serialized.
		/// </summary>
		/// <seealso cref="CaclulatorDropDownStyle"/>
		/// <seealso cref="ShouldSerializeCalculatorDropDownStyle"/>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool ShouldSerializeCaclulatorDropDownStyle()
		{
			// The legacy name defers to the current property's rule, so the style is judged by one
			// rule under either name.
			return this.ShouldSerializeCalculatorDropDownStyle();
		}

		/// <summary>
		/// Resets CaclulatorDropDownStyle to ResetToZero.
		/// </summary>
		/// <seealso cref="CaclulatorDropDownStyle"/>
		/// <seealso cref="ResetCalculatorDropDownStyle"/>
		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetCaclulatorDropDownStyle()
		{
			// The reset is likewise shared, so both names restore ResetToZero.
			this.ResetCalculatorDropDownStyle();
		}
		#endregion // ShouldSerializeCaclulatorDropDownStyle

		/// <summary>
		/// Determines if the CalculatorDropDownStyle should be serialized.
		/// </summary>
		/// <seealso cref="CalculatorDropDownStyle"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorDropDownStyle()
		{
			// Only values other than ResetToZero are persisted. This matches
			// ResetCalculatorDropDownStyle, which restores ResetToZero.
			return this.CalculatorDropDownStyle != CalculatorDropDownStyle.ResetToZero;
		}

		/// <summary>
		/// Resets CalculatorDropDownStyle to ResetToZero.
		/// </summary>
		/// <seealso cref="CalculatorDropDownStyle"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorDropDownStyle()
		{
			this.CalculatorDropDownStyle = CalculatorDropDownStyle.ResetToZero;
		}

		/// <summary>
		/// Resets the AutoCloseUpOnEquals property to false.
		/// </summary>
		/// <seealso cref="AutoCloseUpOnEquals"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoCloseUpOnEquals()
		{
			this.AutoCloseUpOnEquals = false;
		}

		/// <summary>
		/// Resets AutoDetectGroupSymbol to false
		/// </summary>
		/// <seealso cref="AutoDetectGroupSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetAutoDetectGroupSymbol()
		{
			this.CalcDropDownHost.UltraCalculator.ResetAutoDetectGroupSymbol();
		}

		/// <summary>
		/// Determines if the CalculatorMemoryDisplayText should be serialized
		/// </summary>
		/// <seealso cref="CalculatorMemoryDisplayText"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorMemoryDisplayText()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeMemoryDisplayText();
		}

		/// <summary>
		/// Resets CalculatorMemoryDisplayText to default.
		/// </summary>
		/// <seealso cref="CalculatorMemoryDisplayText"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorMemoryDisplayText()
		{
			this.CalcDropDownHost.UltraCalculator.ResetMemoryDisplayText();
		}

		/// <summary>
		/// Defines the displayed hint text on the memory label in the calculator.
		/// </summary>
		[LocalizedDescription("LDR_UltraCalculatorDropDown_P_CalculatorMemoryText")]
		[LocalizedCategory("LC_Appearance")]
		public string CalculatorMemoryDisplayText
		{
			get { return this.CalcDropDownHost.UltraCalculator.MemoryDisplayText; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.MemoryDisplayText = value;
			}
		}

		/// <summary>
		/// Determines if the CalculatorShowCustomButtons should be serialized
		/// </summary>
		/// <seealso cref="CalculatorShowCustomButtons"/>
		public bool ShouldSerializeCalculatorShowCustomButtons()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeShowCustomButtons();
		}

		/// <summary>
		/// Resets CalculatorShowCustomButtons.
		/// </summary>
		/// <seealso cref="CalculatorShowCustomButtons"/>
		public void ResetCalculatorShowCustomButtons()
		{
			this.CalcDropDownHost.UltraCalculator.ResetShowCustomButtons();
		}

		/// <summary>
		/// Determines whether displays the calculator's custom buttons.
		/// </summary>
		[LocalizedDescription("LDR_UltraCalculatorDropDown_P_CalculatorShowCustomButtons")]
		[LocalizedCategory("LC_Appearance")]
		public bool CalculatorShowCustomButtons
		{
			get { return this.CalcDropDownHost.UltraCalculator.ShowCustomButtons; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.ShowCustomButtons = value;
			}
		}

		/// <summary>
		/// Returns a reference to an <see cref="AppearanceBase"/> object that is reflected by the calculator's appearance. 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_CalculatorAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CalculatorAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.Appearance; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.Appearance = value;
			}
		}

		/// <summary>
		/// Returns a reference to an <see cref="AppearanceBase"/> object that is reflected by the buttons within the calculator during mouseover.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_CalculatorButtonHotTrackingAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CalculatorButtonHotTrackingAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.ButtonHotTrackingAppearance; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.ButtonHotTrackingAppearance = value;
			}
		}

		/// <summary>
		/// Returns a reference to an <see cref="AppearanceBase"/> object that is reflected by the buttons in the calculator.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_CalculatorButtonAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CalculatorButtonAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.ButtonAppearance; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.ButtonAppearance = value;
			}
		}

		/// <summary>
		/// Returns a reference to an <see cref="AppearanceBase"/> object that is reflected by the calculator's edit area.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_CalculatorEditAppearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase CalculatorEditAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.EditAppearance; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.EditAppearance = value;
			}
		}

		/// <summary>
		/// Indicates if the CalculatorButtonHotTrackingAppearance should be serialized.
		/// </summary>
		/// <related type="Property" property="CalculatorButtonHotTrackingAppearance" />
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal bool HasCalculatorButtonHotTrackingAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.HasButtonHotTrackingAppearance; }
		}

		/// <summary>
		/// Indicates if the CalculatorButtonAppearance should be serialized.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal bool HasCalculatorButtonAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.HasButtonAppearance; }
		}

		/// <summary>
		/// Indicates if the CalculatorAppearance should be serialized.
		/// </summary>
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		internal bool HasCalculatorAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.HasAppearance; }
		}

		/// <summary>
		/// Indicates if the CalculatorEditAppearance should be serialized.
		/// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		internal bool HasCalculatorEditAppearance
		{
			get { return this.CalcDropDownHost.UltraCalculator.HasEditAppearance; }
		}

		/// <summary>
		/// Indicates if the CalculatorButtonAppearance should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorButtonAppearance()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeButtonAppearance();
		}

		/// <summary>
		/// Indicates if the CalculatorButtonHotTrackingAppearance should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorButtonHotTrackingAppearance()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeButtonHotTrackingAppearance();
		}

		/// <summary>
		/// Indicates if the CalculatorAppearance should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorAppearance()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeAppearance();
		}

		/// <summary>
		/// Indicates if the CalculatorEditAppearance should be serialized.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeCalculatorEditAppearance()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeEditAppearance();
		}

		/// <summary>
		/// Resets the CalculatorAppearance property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorAppearance()
		{
			this.CalcDropDownHost.UltraCalculator.ResetAppearance();
		}

		/// <summary>
		/// Resets the CalculatorButtonAppearance property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorButtonAppearance()
		{
			this.CalcDropDownHost.UltraCalculator.ResetButtonAppearance();
		}

		/// <summary>
		/// Resets the CalculatorButtonHotTrackingAppearance property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorButtonHotTrackingAppearance()
		{
			this.CalcDropDownHost.UltraCalculator.ResetButtonHotTrackingAppearance();
		}

		/// <summary>
		/// Resets the CalculatorEditAppearance property to its default value.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetCalculatorEditAppearance()
		{
			this.CalcDropDownHost.UltraCalculator.ResetEditAppearance();
		}

		/// <summary>
		/// Indicates whether to display the regular memory buttons in a custom calculator.
		/// </summary>
		/// <seealso cref="UltraCalculator.ShowMemoryButtons"/>
		[LocalizedDescription("LDR_UltraCalculatorDropDown_P_CalculatorShowMemoryButtons")]
		[LocalizedCategory("LC_Appearance")]
		public bool CalculatorShowMemoryButtons
		{
			get { return this.CalcDropDownHost.UltraCalculator.ShowMemoryButtons; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.ShowMemoryButtons = value;
			}
		}

		/// <summary>
		/// Determines if the CalculatorShowMemoryButtons should be serialized.
		/// </summary>
		/// <seealso cref="CalculatorShowMemoryButtons"/>
		public bool ShouldSerializeCalculatorShowMemoryButtons()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeShowMemoryButtons();
		}

		/// <summary>
		/// Resets ShowMemoryButtons to false.
		/// </summary>
		/// <seealso cref="CalculatorShowMemoryButtons"/>
		public void ResetCalculatorShowMemoryButtons()
		{
			this.CalcDropDownHost.UltraCalculator.ResetShowMemoryButtons();
		}

		/// <summary>
		/// Resets the DecimalSymbol property to it's default value.
		/// </summary>
		/// <remarks>
		/// <p class="body">WinCalculator looks to the extender's AutoDetectDecimalSymbol property to determine whether to use the default decimal symbol from the OS or to reset to the "."<seealso cref="UltraCalculator.ResetDecimalSymbol"/></p>
		/// <seealso cref="UltraCalculator.DecimalSymbol"/>
		/// </remarks>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDecimalSymbol()
		{
			this.CalcDropDownHost.UltraCalculator.ResetDecimalSymbol();
		}

		/// <summary>
		/// Determines if the DecimalSymbol should be serialized
		/// </summary>
		/// <seealso cref="DecimalSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeDecimalSymbol()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeDecimalSymbol();
		}

		/// <summary>
		/// Defines the character that represents the decimal
		/// </summary>
		/// <remarks>
		/// <p class="body">You should not programmatically set the DecimalSymbol while the AutoDetectDecimalSymbol is set to True.<seealso cref="AutoDetectDecimalSymbol"/><br/>
		/// If the AutoDetectDecimalSymbol is set to True (by default) the text will change on the WinCalculator when it displays or when a numeric button is pressed</p>
		/// </remarks>
		[LocalizedDescription("LDR_UltraCalculator_P_DecimalSymbol")]
		[LocalizedCategory("LC_Appearance")]
		public string DecimalSymbol
		{
			get { return this.CalcDropDownHost.UltraCalculator.DecimalSymbol; }
			set
			{
				// The guard fires only in design mode and only outside initialization. Values
				// deserialized between BeginInit and EndInit are therefore still applied even when
				// auto-detection is on. At run time the symbol is always assigned.
				if ( this.AutoDetectDecimalSymbol == true
					&& this.DesignMode
					&& this.isInitializing == false )
				{
					throw new Exception( Shared.SR.GetString("LE_UltraCalculator_Exception_DecimalSymbol") );
				}

				// The value is forwarded without further checks here. Any validation of its
				// content happens in the calculator.
				this.CalcDropDownHost.UltraCalculator.DecimalSymbol = value;
			}
		}

		/// <summary>
		/// Resets DigitGrouping to its default value.
		/// </summary>
		/// <seealso cref="DigitGrouping"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetDigitGrouping()
		{
			this.CalcDropDownHost.UltraCalculator.ResetDigitGrouping();
		}

		/// <summary>
		/// Determines if the DigitGrouping should be serialized
		/// </summary>
		/// <seealso cref="DigitGrouping"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeDigitGrouping()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeDigitGrouping();
		}

		/// <summary>
		/// Returns or sets whether the calculator separates groups of digits.
		/// </summary>
		/// <remarks>
		/// <p class="body">The size of the digit groups is determined by the GroupSize<seealso cref="GroupSize"/> and they are separated by the GroupSymbol<seealso cref="GroupSymbol"/>.</p>
		/// </remarks>
		[LocalizedDescription("LDR_UltraCalculator_P_DigitGrouping")]
		[LocalizedCategory("LC_Appearance")]
		public bool DigitGrouping
		{
			get { return this.CalcDropDownHost.UltraCalculator.DigitGrouping; }
			set
			{
				this.CalcDropDownHost.UltraCalculator.DigitGrouping = value;
			}
		}

		/// <summary>
		/// Determines if the DropDownSize should be serialized
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is normally called by the Visual Designer when persisting a control's properties.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDropDownSize()
		{
			// Serialization compares the unscaled stored size with the default of 256 x 210. Zoom
			// therefore never causes the size to be persisted.
			return this.DropDownSize.Height != this.defaultDropDownSize.Height
				|| this.DropDownSize.Width != this.defaultDropDownSize.Width;
		}

		/// <summary>
		/// Set and retrieves the size of the visible portion of the list based on the number of pixels.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies the size of the drop down in pixels.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_DropDownSize")]
		[LocalizedCategory("LC_Behavior")]
		[Localizable(true)]
		public Size DropDownSize
		{
			get
			{
				return this.dropDownSize;
			}
			set
			{
				// The value is stored as given and is not scaled or validated. Scaling happens
				// only when CalcDropDownHost is read.
				this.dropDownSize = value;
			}
		}

		/// <summary>
		/// Resets the DropDownSize to (256, 210).
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is normally called by the Visual Designer to reset a control's properties.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDropDownSize()
		{
			// Reset restores the same 256 x 210 that ShouldSerializeDropDownSize treats as the
			// default.
			this.DropDownSize = this.defaultDropDownSize;
		}

		/// <summary>
		/// Resets the GroupSize to 3
		/// </summary>
		/// <seealso cref="GroupSize"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetGroupSize()
		{
			this.CalcDropDownHost.UltraCalculator.ResetGroupSize();
		}

		/// <summary>
		/// Determines if the GroupSize should be serialized
		/// </summary>
		/// <seealso cref="GroupSize"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeGroupSize()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeGroupSize();
		}

		/// <summary>
		/// Sets the number of digits that make up a group.
		/// </summary>
		/// <remarks>
		/// <p class="body">Specifies the number of digits that make up a group as they will be displayed on the WinCalculator.  If DigitGrouping is set to True<seealso cref="DigitGrouping"/>, the number of digits between each group (based on the GroupSize) will be designated by the character in the GroupSymbol property<seealso cref="GroupSymbol"/></p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculatorDropDown_P_GroupSize")]
		[LocalizedCategory("LC_Behavior")]
		public int GroupSize
		{
			get { return this.CalcDropDownHost.UltraCalculator.GroupSize; }
			set
			{
				// The value is passed through without range checks at this level.
				this.CalcDropDownHost.UltraCalculator.GroupSize = value;
			}
		}

		/// <summary>
		/// Resets the GroupSymbol to ","
		/// </summary>
		/// <remarks>
		/// <p class="body">This method is normally called by the Visual Designer when resetting a control's properties.</p>
		/// </remarks>
		/// <seealso cref="GroupSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public void ResetGroupSymbol()
		{
			this.CalcDropDownHost.UltraCalculator.ResetGroupSymbol();
		}

		/// <summary>
		/// Determines if the GroupSymbol should be serialized
		/// </summary>
		/// <seealso cref="GroupSymbol"/>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public bool ShouldSerializeGroupSymbol()
		{
			return this.CalcDropDownHost.UltraCalculator.ShouldSerializeGroupSymbol();
		}

		/// <summary>
		/// Determines the character that seperates any group of numbers as specified in the GroupSize
		/// </summary>
		/// <remarks>
		/// <p class="body">Determines the character that is displayed in between groups of digits (as set in the GroupSize)</p>
		/// <p class="body">
		/// By default WinCalculator uses the system's default setting<br/>
		/// If the AutoDetectGroupSymbol is set to true the WinCalculator will use the system settings to determine the number of digits that make up groups.
		/// </p>
		/// <p class="body">You should not programmatically set the GroupSymbol while the AutoDetectGroupSymbol is set to True.</p>
		/// </remarks>
		/// <seealso cref="DigitGrouping"/>
		[LocalizedDescription("LDR_UltraCalculator_P_DecimalSymbol")]
		[LocalizedCategory("LC_Appearance")]
		public string GroupSymbol
		{
			get { return this.CalcDropDownHost.UltraCalculator.GroupSymbol; }
			set
			{
				// This follows the same rule as DecimalSymbol. It throws only when auto-detection
				// is on, the control is in design mode, and initialization is not in progress.
				if ( this.AutoDetectGroupSymbol == true
					&& this.DesignMode
					&& this.isInitializing == false )
				{
					throw new Exception( Shared.SR.GetString("LE_UltraCalculator_Exception_GroupSymbol") );
				}

				this.CalcDropDownHost.UltraCalculator.GroupSymbol = value;
			}
		}

		/// <summary>
		/// Returns the embeddable editor provided by the control.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public override EmbeddableEditorBase Editor
		{
			// The provided editor is exposed as-is and is not created here.
			get { return this.ProvidedEditor; }
		}

		#endregion // UltraCalculatorDropDown

		#endregion // Properties

		#region Methods

		#region CalculatorDisplayValue

		/// <summary>
		/// Gets the value of the Calculator's numerical display
		/// </summary>
		/// <remarks>
		/// <p class="body">CalculatorDisplayValue is the completed value as it is displayed in the calculator at the time of query ignoring current calculations being made.  In most cases, setting the Value property of the UltraCalculatorDropDown is a better method for setting and retrieving values.</p>
		/// </remarks>
		[LocalizedDescription("LDR_UltraCalculatorDropDown_P_CalculatorDisplayValue")]
		[LocalizedCategory("LC_Appearance")]
		[Browsable(false)]
		public decimal CalculatorDisplayValue
		{
			// This reads the calculator's completed display value at this moment. A pending
			// operation is not included.
			get { return this.CalcDropDownHost.UltraCalculator.DisplayValue; }
		}

		#endregion CalculatorDisplayValue

		#region CloseUp

		/// <summary>
		/// Closes the current UltraCalculatorDropDown if open.
		/// </summary>
		/// <param name="cancel">Will close the dropdown without applying the changed value to the associated control.</param>
		/// <remarks>
		/// <p class="body">The CloseUp method will close the dropdown of the calculator. You may specify whether the changed value is applied to the associated edit area with the ValueChanged event.</p>
		/// </remarks>
		public void CloseUp(bool cancel)
		{
			if ( !cancel )
			{
				// When not cancelled, the calculator's display value is written to the editor
				// before the drop-down closes. Closing therefore commits the value, and cancelling
				// leaves the editor's prior value untouched.
				ControlEditor.Value = this.CalcDropDownHost.UltraCalculator.DisplayValue;
			}

			// The drop-down is closed in both branches, so a cancelled call still closes it.
			this.ControlEditor.CloseUp();
		}

		#endregion CloseUp

		#region PushButton

		/// <summary>
		/// Simulates a button click programmatically.
		/// </summary>
		/// <remarks>
		/// <p class="body">You may programmatically simulate a click of any regular or custom button on the UltraCalculator.</p>
		/// <p class="body">You may specify the key associated with the button pressed.</p>
		/// <p class="note">For a complete list of keys associated with regular buttons, <see cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.RegularButtonKey">click here</see>; for custom buttons, <see cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.CustomButtonKey">click here</see>.</p>
		/// </remarks>
		/// <param name="key">Key value of the button to press.</param>
		/// <seealso cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.RegularButtonKey"/>
		/// <seealso cref="Infragistics.Win.UltraWinEditors.UltraWinCalc.CustomButtonKey"/>
		public void PushButton(string key)
		{
			// The key is handed straight to the calculator. Its handling of unknown keys is
			// decided there.
			this.CalcDropDownHost.UltraCalculator.PushButton(key);
		}

		#endregion PushButton

		#region IsDroppedDown

		/// <summary>
		/// Indicates whether this drop-down list is currently dropped down.
		/// </summary>
		[Browsable(false)]
		public bool IsDroppedDown
		{
			get
			{
				// The dropped-down state comes from the editor, not from the host control.
				return this.ControlEditor.IsDroppedDown;
			}
		}

		#endregion IsDroppedDown

		#region Calculator Memory methods exposed to OM

		/// <summary>
		/// Clears the current value stored in the Calculator's display panel.
		/// </summary>
		/// <seealso cref="UltraCalculator.Clear"/>
		public void CalculatorClear()
		{
			this.CalcDropDownHost.UltraCalculator.Clear();
		}

		/// <summary>
		/// Clears the current value stored in the Calculator's display panel. (unless display indicates an error).
		/// </summary>
		/// <seealso cref="UltraCalculator.ClearEntry"/>
		public void CalculatorClearEntry()
		{
			this.CalcDropDownHost.UltraCalculator.ClearEntry();
		}

		/// <summary>
		/// Backspace on the current Calculator's display.
		/// </summary>
		/// <seealso cref="UltraCalculator.BackSpace"/>
		public void CalculatorBackspace()
		{
			this.CalcDropDownHost.UltraCalculator.BackSpace();
		}

		/// <summary>
		/// Adds to memory the current Calculator display value.
		/// </summary>
		public void CalculatorMemoryAdd()
		{
			this.CalcDropDownHost.UltraCalculator.MemoryAdd();
		}

		/// <summary>
		/// Adds to memory a given number.
		/// </summary>
		/// <param name="number">To be added in the Calculator's Momory area.</param>
		/// <seealso cref="UltraCalculator.MemoryAdd"/>
		public void CalculatorMemoryAdd(decimal number)
		{
			this.CalcDropDownHost.UltraCalculator.MemoryAdd(number);
		}

		/// <summary>
		/// Recalls the number in the Calculator's Memory
		/// </summary>
		/// <seealso cref="UltraCalculator.MemoryRecall"/>
		public void CalculatorMemoryRecall()
		{
			this.CalcDropDownHost.UltraCalculator.MemoryRecall();
		}

		/// <summary>
		/// Stores the number currently displayed in the Calculator's display.
		/// </summary>
		/// <seealso cref="UltraCalculator.MemoryStore"/>
		public void CalculatorMemoryStore()
		{
			this.CalcDropDownHost.UltraCalculator.MemoryStore();
		}

		/// <summary>
		/// Stores a value in the Calculator's memory.
		/// </summary>
		/// <param name="number">Value being replaced in the Memory area.</param>
		/// <seealso cref="UltraCalculator.MemoryStore"/>
		public void CalculatorMemoryStore(decimal number)
		{
			this.CalcDropDownHost.UltraCalculator.MemoryStore(number);
		}

		/// <summary>
		/// Clears the memory of the Calculator.
		/// </summary>
		/// <seealso cref="UltraCalculator.MemoryClear"/>
		public void CalculatorMemoryClear()
		{
			this.CalcDropDownHost.UltraCalculator.MemoryClear();
		}

		#endregion Calculator Memory methods exposed to OM

		#region EmbeddableEditorControl sync methods

		protected override void OnBeforeDropDown( System.ComponentModel.CancelEventArgs args )
		{
			// Reading CalcDropDownHost creates the host if needed and rescales its size to the
			// current zoom before the theme setting is copied.
			if ( this.CalcDropDownHost != null )
			{
				// Pass the theming setting on to the drop down so it renders the same way as this control.
				this.CalcDropDownHost.UseOsThemes = base.UseOsThemes;

				// The nested drop-down control receives the same theming value, so both layers
				// render alike.
				if ( this.CalcDropDownHost.UltraCalculatorDropDown != null )
				{
					this.CalcDropDownHost.UltraCalculatorDropDown.UseOsThemes = base.UseOsThemes;
				}
			}

			// The base handler runs last, after theming is synced. The CancelEventArgs can still
			// cancel the drop-down there.
			base.OnBeforeDropDown( args );
		}

		#endregion EmbeddableEditorControl sync methods

		#region CreateOwner

		/// <summary>
		/// Called when the dropdown of the editor needs to be initialized and allows the embeddable editor to control the type of the owner it uses.
		/// </summary>
		/// <returns>A EmbeddableEditorOwnerBase for the dropdown being displayed in the editor.</returns>
		protected override EmbeddableEditorOwnerBase CreateOwner()
		{
			// The drop-down owner is bound to this control, so the editor reads its settings from
			// here.
			return new UltraCalculatorDropDownOwnerInfo( this );
		}

		#endregion CreateOwner

		#region OnBeginInit

		protected override void OnBeginInit()
		{
			// The calculator starts its own initialization before the base does. Its settings,
			// deserialized alongside this control's, are then batched until EndInit.
			System.ComponentModel.ISupportInitialize initializeCalcDropDownHost = this.CalcDropDownHost.UltraCalculator;

			// The null check is there because the calculator is typed here only as
			// ISupportInitialize. Reading CalcDropDownHost has already built the host.
			if ( initializeCalcDropDownHost != null )
			{
				initializeCalcDropDownHost.BeginInit();
			}

			base.OnBeginInit();
		}

		#endregion OnBeginInit

		#region OnEndInit

		protected override void OnEndInit()
		{
			// The calculator's EndInit runs before the base EndInit. Its batched settings are
			// therefore applied by the time the base finishes initializing.
			System.ComponentModel.ISupportInitialize initializeCalcDropDownHost = this.CalcDropDownHost.UltraCalculator;

			if ( initializeCalcDropDownHost != null )
			{
				initializeCalcDropDownHost.EndInit();
			}

			base.OnEndInit();
		}

		#endregion OnEndInit

		#region Dispose

		/// <summary>
		/// Releases the resources associated with the object.
		/// </summary>
		/// <param name="disposing">True to release managed resources.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing == true )
			{
				// This reads the field rather than the CalcDropDownHost property. Going through
				// the property would build a new host during disposal only to dispose it again.
				if ( this.calcDropDownHostValue != null )
				{
					this.calcDropDownHostValue.Dispose();
					// The field is cleared after disposing. A later access through the property
					// then builds a fresh host instead of handing back a disposed one.
					this.calcDropDownHostValue = null;
				}
			}

			base.Dispose( disposing );
		}

		#endregion Dispose

		#endregion Methods

		#region CreateComponentRole
		/// <summary>
		/// Creates the ComponentRole that will be used by the control.
		/// </summary>
		/// <returns>A ComponentRole.</returns>
		protected override ComponentRole CreateComponentRole()
		{
			// The role tags this control as UltraCalculatorDropDown for application styling.
			return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraCalculatorDropDown);
		}
		#endregion //CreateComponentRole

		#region GetChildControlsInterestedInZoomChange

		/// <summary>
		/// Returns the child elements that need to be notified when the zoom factor changes.
		/// </summary>
		/// <returns>A list containing the drop down host and its calculator.</returns>
		protected override List<IUltraControlElement> GetChildControlsInterestedInZoomChange()
		{
			// The host and the calculator are listed separately. Each one rescales itself when
			// ZoomFactor changes, in addition to the host size being recomputed on each property
			// access.
			List<IUltraControlElement> children = new List<IUltraControlElement>();
			// Both casts assume the host and the calculator implement IUltraControlElement. If
			// either does not, the cast throws InvalidCastException here.
			children.Add( (IUltraControlElement)this.CalcDropDownHost );
			children.Add( (IUltraControlElement)this.CalcDropDownHost.UltraCalculator );
			return children;
		}

		#endregion //GetChildControlsInterestedInZoomChange

		#region EditorWithTextDropDownControlBase Members

		/// <summary>
		/// Creates the editor associated with the control.
		/// </summary>
		/// <returns>A new embeddable editor.</returns>
		protected override EditorWithText CreateEditorWithText()
		{
			// The editor is constructed with this control, which links the editor's drop-down to
			// this control's CalcDropDownHost.
			return new CalcDropDownEditor(this);
		}

		/// <summary>
		/// Creates the editor associated with the control.
		/// </summary>
		/// <param name="owner">The owner for the editor</param>
		/// <returns>A new embeddable editor.</returns>
		protected override EditorWithText CreateEditorWithText(EmbeddableEditorOwnerBase owner)
		{
			// The overload with an explicit owner is used when the editor is embedded elsewhere,
			// but it still refers back to this control.
			return new CalcDropDownEditor(owner, this);
		}

		#endregion //EditorWithTextDropDownControlBase Members
	}
}
