using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>
    /// A calculator control that mimics the functionality of the Microsoft Calculator accessory.
    /// </summary>
    [LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider)), Designer("Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculatorDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner)), ToolboxBitmap(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraCalculator.png")]
	[
	DefaultProperty("Buttons"),
	DefaultEvent("AfterCalculationComplete"), 
	LocalizedDescription("LD_UltraCalculator"),
	ComponentName("UltraCalculator")
	]
	public class UltraCalculator : UltraControlBase, IUltraLicensedComponent, ISupportInitialize
	{

		// Design time property defaults
		//
		private const bool		  showFocusDefault = false;

		private const string MemoryDisplayTextDefault = "M";

		private CalculatorEngine defaultCalculatorEngine = null;

		private UltraCalculatorDropDown ultraCalculatorDropDown = null;
		private UltraLicense license;

		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		private AppearanceHolder appearanceHolder;
		private AppearanceHolder buttonAppearanceHolder;
		private AppearanceHolder editAppearanceHolder;
		private AppearanceHolder buttonHotTrackingAppearanceHolder;
		private CalculatorButtonCollection buttons;
		private bool showFocus;
		private System.ComponentModel.Container components;
	
		internal UltraCalculator( UltraCalculatorDropDown ultraCalculatorDropDown )
		{
			this.ultraCalculatorDropDown = ultraCalculatorDropDown;

			// The dropdown-hosted calculator is not selectable, so focus stays with the dropdown's
			// owner. The dropdown can still forward keys through ProcessKeyDown.
			this.SetStyle(ControlStyles.Selectable, false );

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.InitializeComponent();
		}

		/// <summary>
		/// Constructs a new <see cref="UltraCalculator"/>
		/// </summary>
		public UltraCalculator()
		{
			
			// added to validate license
			try
			{
				// The license is validated only by the public constructor. The internal
				// constructor used by the dropdown skips it, and a missing license file is
				// tolerated, which leaves license null.
				license=LicenseManager.Validate(typeof(UltraCalculator), this) as UltraLicense;
			}
			catch(System.IO.FileNotFoundException)
			{	
			}

			// Indicate that the control supports transparent pixel values in its BackColor property.
			//
			this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );

			this.InitializeComponent();
		}

		/// <summary>
		/// Releases the resources used by the control.
		/// </summary>
		/// <param name="disposing">True to release managed resources as well as unmanaged ones.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( null != this.components )
					this.components.Dispose();

				// Unsubscribes the same ten handlers attached in DefaultCalculatorEngine, so a
				// shared or longer-lived engine does not keep this control reachable. The field is
				// nulled afterwards, so a later access builds a fresh engine.
				if ( null != this.defaultCalculatorEngine )
				{
					this.defaultCalculatorEngine.BeforeCalculateImmediate -= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.CalculatorEngine_BeforeCalculateImmediate);
					this.defaultCalculatorEngine.BeforeCalculatePending -= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler( this.CalculatorEngine_BeforeCalculatePending);
					this.defaultCalculatorEngine.DefaultCalculationFail -= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler(this.CalculatorEngine_DefaultCalculationFail);
					this.defaultCalculatorEngine.AfterCalculateImmediate -= new System.EventHandler(this.CalculatorEngine_AfterCalculateImmediate);
					this.defaultCalculatorEngine.BeforeActionButtonPressed -= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.CalculatorEngine_BeforeActionButtonPressed);
					this.defaultCalculatorEngine.AfterCalculatePending -= new System.EventHandler(this.CalculatorEngine_AfterCalculatePending);
					this.defaultCalculatorEngine.AfterActionButtonPressed -= new System.EventHandler( this.CalculatorEngine_AfterActionButtonPressed );
					this.defaultCalculatorEngine.AfterCalculationComplete -= new System.EventHandler(this.CalculatorEngine_AfterCalculationComplete);
					this.defaultCalculatorEngine.BeforeButtonClicked -= new BeforeButtonClickedEventHandler(this.CalculatorEngine_BeforeButtonClicked );
					this.defaultCalculatorEngine.AfterButtonClicked -= new CalculatorButtonEventHandler(this.CalculatorEngine_AfterButtonClicked);
					this.defaultCalculatorEngine = null;
				}
			}

			base.Dispose( disposing );
		}

		private static readonly object EVENT_BEFOREBUTTONCLICKED	= new object();
		private static readonly object EVENT_BEFORECALCULATEPENDING = new object();
		private static readonly object EVENT_AFTERCALCULATEPENDING = new object();
		private static readonly object EVENT_AFTERCALCULATIONCOMPLETE = new object();
		private static readonly object EVENT_BEFORECALCULATEIMMEDIATE = new object();
		private static readonly object EVENT_AFTERCALCULATEIMMEDIATE = new object();
		private static readonly object EVENT_DEFAULTCALCULATIONFAIL = new object();
		private static readonly object EVENT_BEFOREACTIONBUTTONPRESSED = new object();
		private static readonly object EVENT_AFTERACTIONBUTTONPRESSED = new object();
		private static readonly object EVENT_AFTERBUTTONCLICKED = new object();
	
		private string memoryText = "M";
		private bool showMemoryButtons = true;

		/// <summary>
		/// These ranges describe positions in the Buttons collection as built by
		/// InitializeBasicButtonCollection: 0-3 memory, 4-23 standard, 24-31 custom, 32-34
		/// Backspace, Clear Entry and Clear. IsMemoryButton, IsCustomButton and the layout grid all
		/// depend on that order.
		/// </summary>
		internal const int BasicMemoryButtonFirst = 0;
		internal const int BasicMemoryButtonLast = 3;
		internal const int BasicStandardButtonFirst = 4;
		internal const int BasicStandardButtonLast = 23;
		internal const int BasicCustomButtonFirst = 24;
		internal const int BasicCustomButtonLast = 31;
		internal const int BasicSpecialButtonFirst = 32;
		internal const int BasicSpecialButtonLast = 34;
		internal const int BasicClearButton = 34;
		internal const int BasicClearEntryButton = 33;
		internal const int BasicBackspaceButton = 32;
		/// <summary>
		/// Negative markers cannot collide with button indices. The layout grid uses them for the
		/// edit area, the memory indicator and blank cells.
		/// </summary>
		private const int EditAreaIndex = -3;
		private const int MemoryIndicatorIndex = -2;
		private const int EmptySpaceIndex = -1;

		/// <summary>
		/// Each entry is either a Buttons index or one of the negative markers. Row 0 is the edit
		/// area across all 8 columns. Row 1 holds two blanks, the memory indicator, and the special
		/// buttons, with Backspace and Clear Entry each spanning two columns. Rows 2-5 hold the
		/// custom, memory and standard buttons, listed column by column.
		/// </summary>
		private static readonly int[,] BasicButtonLayout = new int[,] {
			{ EditAreaIndex, EditAreaIndex, EditAreaIndex, EditAreaIndex, EditAreaIndex, EditAreaIndex, EditAreaIndex, EditAreaIndex },
			{ EmptySpaceIndex, EmptySpaceIndex, MemoryIndicatorIndex, BasicBackspaceButton, BasicBackspaceButton, BasicClearEntryButton, BasicClearEntryButton, BasicClearButton },
			{ 24, 28, 0, 4, 8, 12, 16, 20 },
			{ 25, 29, 1, 5, 9, 13, 17, 21 },
			{ 26, 30, 2, 6, 10, 14, 18, 22 },
			{ 27, 31, 3, 7, 11, 15, 19, 23 },
		};

		private char[] parsingSymbolTable = {'*', '/', '-', '+', ':', '='};
		private Color backColorInternal = Color.Empty;
	
		private void OnAfterCalculationComplete( object sender, System.EventArgs e )
		{
			this.OnAfterCalculationComplete( e );
		}

		/// <summary>
		/// Raises the AfterCalculationComplete event.
		/// </summary>
		protected virtual void OnAfterCalculationComplete(System.EventArgs e)
		{
			// Get the event handler for this event.
			EventHandler handler = (EventHandler)this.Events[ EVENT_AFTERCALCULATIONCOMPLETE ];

			// All raisers follow the same rule: nothing fires until the window handle exists, so
			// design-time setup and construction never reach user handlers. A null argument only
			// throws when a handler is attached.
			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnBeforeButtonClicked( object sender, OnBeforeButtonClickedEventArgs e )
		{
			this.OnBeforeButtonClicked( e );
		}

		/// <summary>
		/// Raises the BeforeButtonClicked event.
		/// </summary>
		protected virtual void OnBeforeButtonClicked(OnBeforeButtonClickedEventArgs e)
		{
			// Get the event handler for this event.
			BeforeButtonClickedEventHandler handler = (BeforeButtonClickedEventHandler)this.Events[ EVENT_BEFOREBUTTONCLICKED ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnBeforeCalculatePending( object sender, OnCalculatePendingEventArgs e )
		{
			this.OnBeforeCalculatePending( e );
		}

		/// <summary>
		/// Raises the BeforeCalculatePending event.
		/// </summary>
		protected virtual void OnBeforeCalculatePending(OnCalculatePendingEventArgs e)
		{
			// Get the event handler for this event.
			BeforeCalculatePendingEventHandler handler = (BeforeCalculatePendingEventHandler)this.Events[ EVENT_BEFORECALCULATEPENDING ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnAfterCalculatePending( object sender, System.EventArgs e )
		{
			this.OnAfterCalculatePending( e );
		}

		/// <summary>
		/// Raises the AfterCalculatePending event.
		/// </summary>
		protected virtual void OnAfterCalculatePending(System.EventArgs e)
		{
			// Get the event handler for this event.
			EventHandler handler = (EventHandler)this.Events[ EVENT_AFTERCALCULATEPENDING ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnBeforeCalculateImmediate( object sender, OnCalculateImmediateEventArgs e )
		{
			this.OnBeforeCalculateImmediate( e );
		}

		/// <summary>
		/// Raises the BeforeCalculateImmediate event.
		/// </summary>
		protected virtual void OnBeforeCalculateImmediate( OnCalculateImmediateEventArgs e )
		{
			// Get the event handler for this event.
			BeforeCalculateImmediateEventHandler handler = (BeforeCalculateImmediateEventHandler)this.Events[ EVENT_BEFORECALCULATEIMMEDIATE ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnAfterCalculateImmediate( object sender, System.EventArgs e )
		{
			this.OnAfterCalculateImmediate( e );
		}

		/// <summary>
		/// Raises the AfterCalculateImmediate event.
		/// </summary>
		protected virtual void OnAfterCalculateImmediate( System.EventArgs e )
		{
			// Get the event handler for this event.
			EventHandler handler = (EventHandler)this.Events[ EVENT_AFTERCALCULATEIMMEDIATE ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}
	
		private void OnBeforeActionButtonPressed( object sender, OnCalculateImmediateEventArgs e )
		{
			this.OnBeforeActionButtonPressed( e );
		}

		/// <summary>
		/// Raises the BeforeActionButtonPressed event.
		/// </summary>
		protected virtual void OnBeforeActionButtonPressed(OnCalculateImmediateEventArgs e)
		{
			// Get the event handler for this event.
			BeforeCalculateImmediateEventHandler handler = (BeforeCalculateImmediateEventHandler)this.Events[ EVENT_BEFOREACTIONBUTTONPRESSED ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		private void OnAfterActionButtonPressed( object sender, System.EventArgs e )
		{
			this.OnAfterActionButtonPressed( e );
		}

		/// <summary>
		/// Raises the AfterActionButtonPressed event.
		/// </summary>
		protected virtual void OnAfterActionButtonPressed(System.EventArgs e)
		{
			// Get the event handler for this event.
			EventHandler handler = (EventHandler)this.Events[ EVENT_AFTERACTIONBUTTONPRESSED ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}
      
		private void OnDefaultCalculationFail( object sender, OnDefaultCalculationFailEventArgs e )
		{
			this.OnDefaultCalculationFail( e );
		}
        
		/// <summary>
		/// OnDefaultCalculationFail
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnDefaultCalculationFail(OnDefaultCalculationFailEventArgs e)
		{
			// Get the event handler for this event.
			BeforeDefaultCalculationFailEventHandler handler = (BeforeDefaultCalculationFailEventHandler)this.Events[ EVENT_DEFAULTCALCULATIONFAIL ];

			if (handler != null)
			{
				// If this control has not been created then we need to bail out
				//
				if (!this.Created)
					return;

				if ( null == e )
					throw new ArgumentNullException( Shared.SR.GetString("LE_V2_Exception_9"), Shared.SR.GetString("LE_V2_Exception_10") );

				// Invoke the event handler.
				//
				handler( this, e );
			}
		}

		/// <summary>
		/// Raises the AfterButtonClicked event.
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected virtual void OnAfterButtonClicked(CalculatorButtonEventArgs e)
		{
			// Get the event handler for this event.
			CalculatorButtonEventHandler handler = (CalculatorButtonEventHandler)this.Events[ EVENT_AFTERBUTTONCLICKED ];

			// Unlike the other raisers, this one fires even before the control is created and does
			// not check e for null.
			if (handler != null)
				handler( this, e );
		}

		#region CalculatorEngine Events

		private void CalculatorEngine_AfterCalculationComplete(object sender, System.EventArgs e)
		{
			this.OnAfterCalculationComplete( this, e );
		}

		private void CalculatorEngine_BeforeButtonClicked(object sender, OnBeforeButtonClickedEventArgs e)
		{
			this.OnBeforeButtonClicked( this, e );
		}

		private void CalculatorEngine_AfterActionButtonPressed(object sender, System.EventArgs e)
		{
			this.OnAfterActionButtonPressed( this, e );
		}

		private void CalculatorEngine_AfterCalculateImmediate(object sender, System.EventArgs e)
		{
			this.OnAfterCalculateImmediate( this, e );
		}

		private void CalculatorEngine_AfterCalculatePending(object sender, System.EventArgs e)
		{
			this.OnAfterCalculatePending( this, e );
		}

		/// <summary>
		/// The failure is raised before the display is synced, so handlers see the text that was
		/// shown before the error.
		/// </summary>
		private void CalculatorEngine_DefaultCalculationFail(object sender, OnDefaultCalculationFailEventArgs e)
		{
			this.OnDefaultCalculationFail( this, e );

			// Sync the displayed text with the engine's display.
			this.Text = this.DefaultCalculatorEngine.DisplayString;
		}

		private void CalculatorEngine_BeforeActionButtonPressed(object sender, OnCalculateImmediateEventArgs e)
		{
			this.OnBeforeActionButtonPressed( this, e );
		}

		private void CalculatorEngine_BeforeCalculateImmediate(object sender, OnCalculateImmediateEventArgs e)
		{
			this.OnBeforeCalculateImmediate( this, e );
		}

		private void CalculatorEngine_BeforeCalculatePending(object sender, OnCalculatePendingEventArgs e)
		{
			this.OnBeforeCalculatePending( this, e );
		}

		private void CalculatorEngine_AfterButtonClicked(object sender, CalculatorButtonEventArgs e)
		{
			this.OnAfterButtonClicked(e);
		} 

		#endregion  //CalculatorEngine Events
	
		/// <summary>
		/// Returns the calculator engine used by the control.
		/// </summary>
		protected CalculatorEngine DefaultCalculatorEngine
		{
			// The engine is created lazily, and every public property and method that reads it
			// forces creation. Subscribing all ten events here means the engine is never reachable
			// without its forwarding handlers.
			get
			{
				if (this.defaultCalculatorEngine == null)
				{
					this.defaultCalculatorEngine = new CalculatorEngine();

					this.defaultCalculatorEngine.BeforeCalculateImmediate += new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.CalculatorEngine_BeforeCalculateImmediate);
					this.defaultCalculatorEngine.BeforeCalculatePending += new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler( this.CalculatorEngine_BeforeCalculatePending);
					this.defaultCalculatorEngine.DefaultCalculationFail += new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler(this.CalculatorEngine_DefaultCalculationFail);					
					this.defaultCalculatorEngine.AfterCalculateImmediate += new System.EventHandler(this.CalculatorEngine_AfterCalculateImmediate);
					this.defaultCalculatorEngine.BeforeActionButtonPressed += new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.CalculatorEngine_BeforeActionButtonPressed);					
					this.defaultCalculatorEngine.AfterCalculatePending += new System.EventHandler(this.CalculatorEngine_AfterCalculatePending);
					this.defaultCalculatorEngine.AfterActionButtonPressed += new System.EventHandler( this.CalculatorEngine_AfterActionButtonPressed );
					this.defaultCalculatorEngine.AfterCalculationComplete += new System.EventHandler(this.CalculatorEngine_AfterCalculationComplete);
					this.defaultCalculatorEngine.BeforeButtonClicked += new BeforeButtonClickedEventHandler(this.CalculatorEngine_BeforeButtonClicked );
					this.defaultCalculatorEngine.AfterButtonClicked += new CalculatorButtonEventHandler(this.CalculatorEngine_AfterButtonClicked);
				}

				return this.defaultCalculatorEngine;
			}
		}


		/// <summary>
		/// Returns the main UIElement of the control.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				if ( null == this.mainElement )
				{
					this.mainElement = new UltraCalculatorUIElement( this );
				}

				return this.mainElement;
			}
		}

		private UltraCalculatorUIElement UltraCalculatorUIElement
		{
			get { return this.ControlUIElement as UltraCalculatorUIElement; }
		}

		/// <summary>
		/// The UIElement of the UltraCalculator.
		/// </summary>
		[ Browsable( false ) ]
		public UIElement UIElement
		{
			get{ return this.ControlUIElement; }
		}
	
		
		/// <summary>
		/// OnLostFocus event
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnLostFocus( EventArgs e )
		{
			// Borders are only redrawn on focus changes when ShowFocus is on, since focus has no
			// visual effect otherwise.
			base.OnLostFocus( e );

			// Dirty the controls to reflect the new border appearance.
			//
			if ( this.ShowFocus && null != this.UIElement )
				this.UIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// OnGotFocus event
		/// </summary>
		/// <param name="e">The event arguments.</param>
		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus (e);

			// Dirty the controls to reflect the new border appearance.
			//
			if ( this.ShowFocus && null != this.UIElement )
				this.UIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Creates the component role.
		/// </summary>
		/// <returns>The component role for the control.</returns>
		protected override ComponentRole CreateComponentRole( )
		{
			return new WinEditorsControlRole( this, StyleUtils.ComponentType.UltraCalculator );
		}

	
	
		// Property change notification
		//
		#region OnSubObjectPropChanged

		/// <summary>
		/// Called when subobject property changed
		/// </summary>
		/// <param name="propChangeInfo">Information about the change.</param>
		protected void OnSubObjectPropChanged( PropChangeInfo propChangeInfo )
		{
			// We don't want to send notifications before the control is created.
			//
			if ( this.Created )
			{
				// HasAppearance is checked first because the holder field can be null.
				if ( this.HasAppearance && propChangeInfo.Source == this.appearanceHolder.RootAppearance )
				{
					this.SyncBackColor();
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
				}
				else if (this.HasButtonAppearance && this.buttonAppearanceHolder.RootAppearance == propChangeInfo.Source)
				{	
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
				}
				else if (this.HasButtonHotTrackingAppearance && this.buttonHotTrackingAppearanceHolder.RootAppearance == propChangeInfo.Source)
				{	
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
				}
				else if (this.HasEditAppearance && this.editAppearanceHolder.RootAppearance == propChangeInfo.Source)
				{	
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
				}
				else if (this.HasEditAppearance && this.editAppearanceHolder.RootAppearance == propChangeInfo.Source)
				{
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange(PropertyID.Appearance, propChangeInfo);
				}
				else if ( this.buttons == propChangeInfo.Source )
				{
					this.UltraCalculatorUIElement.DirtyChildElements(true);
					this.NotifyPropChange( PropertyID.Buttons, propChangeInfo );
				}
			}
		}

		/// <summary>
		/// Returns the SubObjectPropChangeEventHandler delegate that is used to
		/// to call OnSubObjectPropChanged.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get 
			{ 
				if ( this.subObjectPropChangeHandler == null ) 
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );

				return this.subObjectPropChangeHandler;
			}
		}

		#endregion //OnSubObjectPropChanged 

		/// <summary>
		/// Indicates whether the current main text displayed by the <see cref="UltraCalculator"></see>
		/// object can be expressed numerically.
		/// </summary>
		/// <returns>
		/// Returns <see langword="true">true</see> if the current main text displayed by the <see cref="UltraCalculator"></see>
		/// object can be expressed numerically; otherwise, returns <see langword="false">false</see>.
		/// </returns>
		public bool IsDisplayTextNumeric()
		{
			// Convert.ToDecimal uses the current culture, so whether the text counts as numeric
			// depends on it, independent of DecimalSymbol and GroupSymbol. A null Text converts to
			// 0 and counts as numeric.
			bool success = false;

			try
			{
				Convert.ToDecimal(this.Text);
				success = true;
			}
			catch
			{
				success = false;
			}

			return success;
		}

	

		/// <summary>
		/// The Add calls must run in ascending index order 0..34. Position in the collection is
		/// what the Basic* constants and the layout grid treat as a button's identity.
		/// </summary>
		private void InitializeBasicButtonCollection()
		{

			//Memory buttons
			this.Buttons.Add( 
				CalculatorButton.GetBasicInitInfoFromIndex(0).Text,
				Shared.SR.GetString("CalcMemClear"), 
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(0).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(0).KeyCode, 
				CalculatorButton.GetBasicInitInfoFromIndex(0).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(1).Text,
				Shared.SR.GetString("CalcMemRestore"), 
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(1).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(1).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(1).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(2).Text,
				Shared.SR.GetString("CalcMemStore"), 
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(2).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(2).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(2).SecondaryKeyCode );

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(3).Text,
				Shared.SR.GetString("CalcMemAdd"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(3).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(3).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(3).SecondaryKeyCode);

			//Regular buttons
			for (int index = 4; index <= BasicStandardButtonLast - 9; index++)
			{
				this.Buttons.Add(
					CalculatorButton.GetBasicInitInfoFromIndex(index),
					true);
			}
			//Regular button (dynamic based on system regional info)
			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(15).Text,
				this.DefaultCalculatorEngine.DecimalSymbol,
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(15).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(15).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(15).SecondaryKeyCode);
			// BasicStandardButtonLast - 4 is 19, so this adds indices 16 through 19.
			for (int index = 16; index <= BasicStandardButtonLast-4; index++)
			{
				this.Buttons.Add(
					CalculatorButton.GetBasicInitInfoFromIndex(index),
					true);
			}

			//Function buttons (a.k.a. "Special" buttons)
			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast - 3).Text,
				Shared.SR.GetString("CalcFuncSqrt"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-3).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-3).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-3).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast - 2).Text,
				Shared.SR.GetString("CalcFuncPercent"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-2).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-2).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-2).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast - 1).Text,
				Shared.SR.GetString("CalcFuncInverse"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-1).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-1).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicStandardButtonLast-1).SecondaryKeyCode);

			//Regular buttons (again)
			for (int index = BasicStandardButtonLast; index <= BasicCustomButtonLast; index++)
			{
				this.Buttons.Add(
					CalculatorButton.GetBasicInitInfoFromIndex(index),
					true);
			}

			// Indices 32, 33 and 34 match BasicBackspaceButton, BasicClearEntryButton and
			// BasicClearButton.
			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(32).Text,
				Shared.SR.GetString("CalcBackspace"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(32).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(32).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(32).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(BasicClearEntryButton).Text,
				Shared.SR.GetString("CalcClearEntry"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicClearEntryButton).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicClearEntryButton).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(BasicClearEntryButton).SecondaryKeyCode);

			this.Buttons.Add(
				CalculatorButton.GetBasicInitInfoFromIndex(34).Text,
				Shared.SR.GetString("CalcClear"),
				true,
				CalculatorButton.GetBasicInitInfoFromIndex(34).Type,
				CalculatorButton.GetBasicInitInfoFromIndex(34).KeyCode,
				CalculatorButton.GetBasicInitInfoFromIndex(34).SecondaryKeyCode);
		}

		
		const bool showCustomButtonsDefault = false;
		bool showCustomButtons = showCustomButtonsDefault;

		UltraCalculatorUIElement mainElement = null;

		/// <summary>
		/// SplitParseString method.
		/// </summary>
		/// <param name="text">The text to split into button keys.</param>
		/// <returns>Returns an array of strings containing the calculation actions in the correct order or null if an error occured</returns>
		private string[] SplitParseString(string text)
		{
			ArrayList list = new ArrayList();

			for (int index = 0; index < text.Length; index++) 
			{

				//save the index as we are going to assimilate a block of whitespace
				int localIndex = index;

				//assimilate the whitespace
				for (localIndex = index; localIndex < text.Length; localIndex++) 
				{
					// The result of this scan is not used by the code below. Spaces fall through
					// to the final branch and are accepted only when they equal GroupSymbol.
					if (text[localIndex] != ' ')
						break;					
				}

				//RETRIEVE OPERATION TOKEN
				if (IsToken(text[index])) 
				{
					//STORE TOKEN

					//Special test case for MC, MS, M+, MR
					//check the size as we will need to increment the index, since we are doing a double character test
					if (text[index] == ':') 
					{
						for (localIndex = index; localIndex < text.Length; localIndex++) 
						{
							if (text[localIndex] != ' ') 
							{
								index = localIndex;
								break;
							}
						}

						if (index != text.Length) 
						{
							index = index + 1;
						}
						
						//check to see that the char after the : is a valid 
						//  1)  a operator token, or 2) a digitchar
						if (index >= text.Length || IsToken(text[index]) || char.IsDigit(text[index]))
							return new string[0];

						//HANDLE MC/MS/MR/M+
						switch (text[index])
						{
							case 'c':
							{
								list.Add("MC");
								break;
							}
							case 'm':
							{
								list.Add("MS");
								break;
							}
							case 'p':
							{
								list.Add("M+");
								break;
							}
							case 'r':
							{
								list.Add("MR");
								break;
							}
							default:
							{
								list.Add("C");
								break;
							}
						}
					} 
					else 
					{
						//HANDLE +-/*
						list.Add(text[index].ToString());
					}

				} 
				else if (char.IsDigit(text[index])) 
				{
					//VALIDATE NUMBER THAT FOLLOWS THE ":"
					list.Add(text[index].ToString());
				} 
				else
				{
					// The DecimalSymbol is always mapped to "." so it matches the key of the
					// decimal button whatever symbol is configured. GroupSymbol characters are
					// dropped.
					if ((text[index]).ToString() == DecimalSymbol)
					{
						list.Add(".");
					}
					else if ((text[index]).ToString() != GroupSymbol)
					{
						/* 
						* obtained symbol is inappropriate to the current number 
						* formatting options
					   */
						return null;
					}
				}
			}

			string[] retval = new string[list.Count];
			list.CopyTo(retval);

			return retval;
		}

		/// <summary>
		/// Membership test against parsingSymbolTable. ':' is included so the memory-command prefix
		/// is routed to its own branch.
		/// </summary>
		private bool IsToken(char token)
		{
			for (int index = 0; index <= parsingSymbolTable.GetUpperBound(0); index++)
			{
				if (token == parsingSymbolTable[index])
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns an empty string while the engine holds no memory value. The indicator therefore
		/// shows MemoryDisplayText only after something has been stored.
		/// </summary>
		internal string GetMemoryText()
		{
			return this.DefaultCalculatorEngine.HasMemoryValue ? 
				memoryText : "";
		}

		/// <summary>
		/// Pushes the button with the specified key onto the calculator.
		/// </summary>
		/// <param name="key">The key of the button to push.</param>
		public void PushButton(string key)
		{
			// An unknown key resolves to null, which is passed to the engine as is.
			this.PushButton(this.GetButtonFromKey(key));
		}

		/// <summary>
		/// The memory indicator is redrawn only when its visible text changes. Comparing the text
		/// before and after the push avoids a full redraw on every key.
		/// </summary>
		internal void PushButton(CalculatorButton button)
		{
			string oldMem = this.GetMemoryText();

			this.DefaultCalculatorEngine.PushButton(button);
			this.Text = this.DefaultCalculatorEngine.DisplayString;

			if (oldMem != this.GetMemoryText())
			{
				this.ControlUIElement.DirtyChildElements(true);
			}
		}

		/// <summary>
		/// Linear search by Key; the first match wins if keys are duplicated.
		/// </summary>
		private CalculatorButton GetButtonFromKey(string key)
		{
			for (int i = 0; i < this.Buttons.Count; ++i)
			{
				if (this.Buttons[i].Key == key)
					return this.Buttons[i];
			}

			return null;
		}

		/// <summary>
		/// Clears any previously specified entries, and then parses all button 
		/// instructions from the string and pushes them onto the calculator.
		/// </summary>
		/// <param name="text">The text is a string parameter containing information
		/// for the calculator to process.  The parsing is similar to INI files
		/// and a format is required for this parser:
		/// There are two types of format.
		/// Format #1: [int] | [+-*/] | [c,m,p,r],
		/// Format len >= 2
		/// [int] -> A integer which do not includes a negative symbol ([-])
		///          1 <= int <= {Integer.MAX_VALUE}
		/// [+-*/] one of the symbols respected have equal weighting to the integer
		/// separated by a colon ([:]) and followed by a [c,m,p,r] {c - clear,
		/// m - store, p - plus, and r - recall}, one of MS, M+, MR.
		/// Example string "2+" presses 2 and + on the calculator, no delay.  
		/// Example string "2:+" presses 2, :, + on the calculator, no delay.
		/// Example string "2 3 : x" presses 2,3,MC on the calculator, no delay.
		/// 
		/// Format #2: ["."] | [0..9]
		/// The string takes the form of one based upon the user defined symbol for decimal.
		/// (see <see cref="CalculatorEngine.DecimalSymbol"/> default symbol "."), followed
		/// by only the digits 0 - 9, while "#" and "$" are omitted. 
		/// Example strings "$3.45" and "#3,000." are invalid
		/// Example strings "1.2.3" and "3,4" are valid
		/// </param>
		///	<example>
		///	The following is an example of the ParseString method:
		///	<code>
		///	// Assume a UltraCalculator called uCalculator exists.
		///	// Parse "." as valid symbol for decimal
		///	//       "," as valid symbol for grouping
		///	this.uCalculator.AutoDetectDecimalSymbol = true;
		///	this.uCalculator.AutoDetectGroupSymbol = true;
		///	this.uCalculator.ParseString("2.0+3=");
		/// </code> 
		/// </example>
		public void ParseString (string text)
		{
			// The engine is cleared before parsing, so a rejected string still leaves the
			// calculator reset.
			this.DefaultCalculatorEngine.ClearAll();
			string[] keys = this.SplitParseString(text);

			// null means a character failed the symbol check. The engine decides whether an error
			// text is shown; the display is only changed when HandleParseError returns true.
			if (keys == null)
			{
				string errStr = string.Empty;

				// errStr starts empty and is only used when HandleParseError reports success.
				if (this.DefaultCalculatorEngine.HandleParseError(text, out errStr))
				{
					this.Text = errStr;

                    if (this.UIElement != null)
					    this.UIElement.DirtyChildElements(true);
				}
			}
			else
			{
				CalculatorButton button = null;
				// Keys are pushed in order. The first key with no matching button stops the
				// sequence, so any earlier keys have already been applied to the engine.
				for (int index = 0; index <= keys.GetUpperBound(0); index++)
				{
					button = this.GetButtonFromKey(keys[index]);

					if (button == null)
						break;
					else
						this.OnCalcButtonClick(button);
				}
			}
		}

		//Internal to allow the dropdown to update us if it supports keyboard entry.
		internal void OnCalcButtonClick(CalculatorButton button)
		{
			string oldMem = this.GetMemoryText();
        
			this.DefaultCalculatorEngine.PushButton(button);
			this.Text = this.DefaultCalculatorEngine.DisplayString;

			if (oldMem != this.GetMemoryText())
			{
                this.ControlUIElement.DirtyChildElements(true);
			}
		}

		/// <summary>
		/// Identity is by position in Buttons, so a button moved or inserted elsewhere stops
		/// counting as a memory button.
		/// </summary>
		internal bool IsMemoryButton(CalculatorButton button)
		{
			int index = this.Buttons.IndexOf(button);

			return index >= 0 && index <= BasicMemoryButtonLast;
		}

		internal bool IsCustomButton(CalculatorButton button)
		{
			int index = this.Buttons.IndexOf(button);

			return index >= BasicCustomButtonFirst && index <= BasicCustomButtonLast;
		}

		/// <summary>
		/// A button is shown only if it is visible itself, its group is enabled and the control is
		/// visible. A null button counts as hidden.
		/// </summary>
		internal bool IsButtonVisible(CalculatorButton button)
		{
			if (button == null || !button.Visible)
				return false;

			if (!this.ShowCustomButtons && this.IsCustomButton(button))
				return false;

			if (!this.ShowMemoryButtons && this.IsMemoryButton(button))
				return false;

			return this.Visible;
		}
		
		/// <summary>
        /// Clears the value in the <see cref="UltraCalculator"></see> object.
		/// </summary>
        /// <seealso cref="CalculatorEngine.ClearAll">Calculator.ClearAll()</seealso>
		public void Clear()
		{
			this.DefaultCalculatorEngine.ClearAll();
			this.Text = this.DefaultCalculatorEngine.DisplayString;
		}
		
		/// <summary>
        /// Clears the current value in the <see cref="UltraCalculator"></see> object.
		/// </summary>
        /// <seealso cref="CalculatorEngine.ClearAll">Calculator.ClearAll()</seealso>
		public void ClearEntry()
		{
			this.DefaultCalculatorEngine.ClearEntry();
			this.Text = this.DefaultCalculatorEngine.DisplayString;
		}
		
		/// <summary>
        /// Removes the last digit entered from the current value in the <see cref="UltraCalculator"></see> object.
		/// </summary>
        /// <seealso cref="CalculatorEngine.BackSpace">Calculator.BackSpace()</seealso>
		public void BackSpace()
		{
			this.DefaultCalculatorEngine.BackSpace();
			this.Text = this.DefaultCalculatorEngine.DisplayString;
		}
	  
		/// <summary>
		/// Returns or sets whether a focus rectangle is shown.
		/// </summary>		
		/// <remarks>
		/// <para class="body"><b>ShowFocus</b> is used to enable or disable the display of a focus rectangle
		/// when a <see cref="CalculatorButton"/> is in focus.</para>
		/// </remarks> 
		[
		LocalizedDescription("LDR_UltraCalculator_P_ShowFocus"),
		LocalizedCategory("LC_Appearance")
		]
		public bool ShowFocus
		{
			get
			{
				return this.showFocus;
			}
			set
			{
				// Changing ShowFocus does not redraw; the new value takes effect at the next focus
				// change.
				if (value != this.showFocus)
				{
					this.showFocus = value;
				}
			}
		}

		#region ShowFocus

		/// <summary>
		/// Returns true if showFocus should be persisted.
		/// </summary>
		/// <returns>true if showFocus should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowFocus()
		{
			// The default is false, so the value itself tells whether it differs from the default.
			return this.showFocus;
		}

		/// <summary>
		/// Resets showFocus to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowFocus()
		{
			this.showFocus = showFocusDefault;
		}
		#endregion //ShowFocus

		/// <summary>
		/// Indicates if the calculator currently has an incorrect value for its <see cref="DisplayValue" /> property because of a calculation error.
		/// If it does, the error will be cleared the next time a button is clicked.
		/// </summary>		
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected internal bool HasCalculationErrorOccured
		{
			get
			{
				return this.DefaultCalculatorEngine.HasErrorOccurred;
			}
		}

		/// <summary>
		/// BackgroundImage is ignored for UltraCalculator.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public override System.Drawing.Image BackgroundImage
		{
			get { return base.BackgroundImage;  }
			set { base.BackgroundImage = value; }
		}
		

		/// <summary>
		/// Color is ignored at runtime
		/// </summary>
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Advanced) ]
		public override Color BackColor
		{
			get { return base.BackColor;  }
			set { base.BackColor = value; }
		}
		
		/// <summary>
		/// ForeColor is ignored at runtime
		/// </summary>		
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Advanced) ]
		public override Color ForeColor
		{
			get { return base.ForeColor;  }
			set { base.ForeColor = value; }
		}
		
		/// <summary>
		/// Font is ignored at runtime
		/// </summary>
		[ Browsable( false ), EditorBrowsable(EditorBrowsableState.Advanced) ]
		public override Font Font
		{
			get { return base.Font;  }
			set { base.Font = value; }
		}

		/// <summary>
		/// Returns the numeric form of the current calculator display, where conversion
		/// is possible.
		/// </summary>		
		[
		Browsable(false),
		LocalizedDescription("LDR_UltraCalculator_P_DisplayValue"),
		LocalizedCategory("LC_Appearance"),
		RefreshProperties(RefreshProperties.All)
		]
		public decimal DisplayValue
		{
			get
			{
				return this.DefaultCalculatorEngine.DisplayValue;
			}
		}

		/// <summary>
		/// Returns the current calculator display as a string.
		/// </summary>		
		[
		Browsable(false),
		LocalizedDescription("LDR_UltraCalculator_P_DisplayValue"),
		LocalizedCategory("LC_Appearance")
		]
		public string DisplayString
		{
			get
			{
				return this.DefaultCalculatorEngine.DisplayString;
			}
		}

		/// <summary>
		/// Returns or sets the text associated with the calculator.
		/// </summary>
		/// <remarks>
		/// <p class="body">Valid value for this property is value of the calculator display.
		/// In other words, editing the value of this property will have the same effect as
		/// editing the main text of the calculator.</p>
		/// </remarks>
		[
		Browsable(false), 
		LocalizedDescription("LDR_UltraCalculator_P_Text"),
		LocalizedCategory("LC_Appearance"),
		RefreshProperties(RefreshProperties.All)
		]
		public override string Text
		{
			get
			{
				// Reading Text creates the main UI element if needed, since
				// UltraCalculatorUIElement comes from the lazy ControlUIElement.
				return this.UltraCalculatorUIElement.TextElement.Text;
			}
			
			// Writes go to the text element of the main UI element, and TextChanged fires only
			// when the value actually changes. The engine's value is not updated from here.
			set
			{
				if ( this.UltraCalculatorUIElement.TextElement.Text != value )
				{
					this.UltraCalculatorUIElement.TextElement.Text = value;

					base.OnTextChanged( new EventArgs() );
				}
			}
		}

		/// <summary>
		/// Gets or sets the memory display string.
		/// </summary>
		/// <remarks>
		/// <para class="body">Use the <see cref="MemoryDisplayText"/> property to show the display value when a number has been
		/// added to storage using the <see cref="UltraWinCalc.CalculatorEngine.MemoryStore()">MemoryStore</see>
		/// or <see cref="UltraWinCalc.CalculatorEngine.MemoryAdd()">MemoryAdd</see> methods. The value returned from the <see cref="MemoryValue"/> property can
		/// be compared to see if a number has been added to storage. This value is reset by using <see cref="UltraWinCalc.CalculatorEngine.MemoryClear()">MemoryClear</see>.</para>
		/// <para class="body">By default, the value of the <see cref="MemoryDisplayText"/> is an English text string reading "M", 
		/// indicating to the user that a number has been added to storage. The user may replace this string with any value.</para>
		/// </remarks>
		[ 
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LDR_UltraCalculator_P_MemoryText")		
		]
		public string MemoryDisplayText
		{
			get
			{
				return this.memoryText;
			}
			set
			{
				this.memoryText = value;
				// Redraws through UIElement, which creates the main element if needed.
				this.UIElement.DirtyChildElements(true);
			}
		}

		/// <summary>
		/// Specify calculator's behavior with the decimal symbol.
		/// </summary>		
		/// <remarks>
		/// <para class="body"><b>AutoDetectDecimalSymbol</b> is used to determine the behaviour for the calculator decimal symbol
		/// throughout the execution time.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_AutoDetectDecimalSymbol"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		LocalizedCategory("LC_Behavior")
		]
		public bool AutoDetectDecimalSymbol
		{
			get
			{
				return this.DefaultCalculatorEngine.AutoDetectDecimalSymbol;
			}
			set
			{
				this.DefaultCalculatorEngine.AutoDetectDecimalSymbol = value;
			}
		}

		#region AutoDetectDecimalSymbol

		/// <summary>
		/// Returns true if AutoDetectDecimalSymbol should be persisted.
		/// <seealso cref="AutoDetectDecimalSymbol"/>
		/// </summary>
		/// <returns>true if AutoDetectDecimalSymbol should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAutoDetectDecimalSymbol()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeAutoDetectDecimalSymbol();
		}

		/// <summary>
		/// Resets AutoDetectDecimalSymbol to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoDetectDecimalSymbol()
		{
			this.DefaultCalculatorEngine.ResetAutoDetectDecimalSymbol( );
		}

		#endregion  //AutoDetectDecimalSymbol
	

		/// <summary>
		/// Returns or sets the assigned character that represents the decimal symbol.
		/// </summary>		
		/// <remarks>
		/// <para class="body"><b>DecimalSymbol</b> determines the symbol used to separate the whole and fractional
		/// portions of a number.</para>
		/// </remarks>
		/// <returns>String value of length 1</returns>
		[LocalizedDescription("LDR_UltraCalculator_P_DecimalSymbol"),
		LocalizedCategory("LC_Appearance")
		]
		public string DecimalSymbol 
		{ 
			get 
			{ 
				return this.DefaultCalculatorEngine.DecimalSymbol; 
			}
			set 
			{ 
				// Setting the symbol while auto-detect is on throws only at design time outside
				// BeginInit/EndInit. During deserialization the order of property assignments must
				// not matter.
				if (this.AutoDetectDecimalSymbol && this.DesignMode && !this.isInitializing)
					throw new Exception(Shared.SR.GetString("LE_UltraCalculator_Exception_DecimalSymbol"));
				this.DefaultCalculatorEngine.DecimalSymbol = value;
				// The display is refreshed because the engine's DisplayString depends on the
				// decimal symbol.
				this.Text = this.DefaultCalculatorEngine.DisplayString;
			}
		}

		#region DecimalSymbol

		/// <summary>
		/// Returns true if DecimalSymbol should be persisted.
		/// <seealso cref="DecimalSymbol"/>
		/// </summary>
		/// <returns>true if DecimalSymbol should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDecimalSymbol()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeDecimalSymbol();
		}

		/// <summary>
		/// Resets DecimalSymbol to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDecimalSymbol()
		{
			this.DefaultCalculatorEngine.ResetDecimalSymbol();
		}

		#endregion  //DecimalSymbol
	
		/// <summary>
		/// Specify calculator's behavior with the grouping symbol.
		/// </summary>
		/// <remarks>
		/// <para class="body"><b>AutoDetectGroupSymbol</b> is used to determine the behaviour for the calculator group symbol
		/// throughout the execution time.</para>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_AutoDetectGroupSymbol"),
		LocalizedCategory("LC_Behavior"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public bool AutoDetectGroupSymbol
		{
			get
			{
				return this.DefaultCalculatorEngine.AutoDetectGroupSymbol;
			}
			set
			{
				this.DefaultCalculatorEngine.AutoDetectGroupSymbol = value;
			}
		}

		#region AutoDetectGroupSymbol

		/// <summary>
		/// Returns true if AutoDetectGroupSymbol should be persisted.
		/// <seealso cref="AutoDetectGroupSymbol"/>
		/// </summary>
		/// <returns>true if AutoDetectGroupSymbol should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAutoDetectGroupSymbol()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeAutoDetectGroupSymbol();
		}

		/// <summary>
		/// Resets AutoDetectGroupSymbol to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAutoDetectGroupSymbol()
		{
			this.DefaultCalculatorEngine.ResetAutoDetectGroupSymbol();
		}

		#endregion  //AutoDetectGroupSymbol

		/// <summary>
		/// Returns or sets the symbol used to separate groups of digits in the displayed number.
		/// </summary>		
		/// <remarks>
		/// <para class="body"><b>GroupSymbol</b> determines the symbol used to separate digits in a number into groups.
		/// These digits determine whether the number appears as thousands, millions, or with no alternate representation.</para>
		/// </remarks>		
		[LocalizedDescription("LDR_UltraCalculator_P_DecimalSymbol"),
		LocalizedCategory("LC_Appearance")
		]
		public string GroupSymbol
		{
			get 
			{ 
				return this.DefaultCalculatorEngine.GroupSymbol; 
			}
			set 
			{ 
				// Same design-time rule as DecimalSymbol. No display refresh follows this
				// assignment.
				if (this.AutoDetectGroupSymbol && this.DesignMode && !this.isInitializing)
					throw new Exception(Shared.SR.GetString("LE_UltraCalculator_Exception_GroupSymbol"));
				this.DefaultCalculatorEngine.GroupSymbol = value;
			}
		}

		#region GroupSymbol

		/// <summary>
		/// Returns true if GroupSymbol should be persisted.
		/// <seealso cref="GroupSymbol"/>
		/// </summary>
		/// <returns>true if GroupSymbol should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeGroupSymbol()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeGroupSymbol();
		}

		/// <summary>
		/// Resets GroupSymbol to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetGroupSymbol()
		{
			this.DefaultCalculatorEngine.ResetGroupSymbol();
		}

		#endregion  //GroupSymbol
	
		/// <summary>
		/// Returns or sets a boolean value determining if the calculator display
		/// should use group digits.
		/// </summary>		
		/// <remarks>
		/// <para class="body"><b>DigitGrouping</b> determines whether or not digits are grouped or separated.
		/// This has follow-up effects on the <see cref="CalculatorEngine.GroupSymbol"/> property,
		/// and the <see cref="CalculatorEngine.AutoDetectGroupSymbol"/>.</para>
		/// </remarks>		
		[LocalizedDescription("LDR_UltraCalculator_P_DigitGrouping"),
		LocalizedCategory("LC_Appearance")
		]
		public bool DigitGrouping
		{
			get
			{
				return this.DefaultCalculatorEngine.DigitGrouping;
			}
			set
			{
				this.DefaultCalculatorEngine.DigitGrouping = value;
			}
		}

		#region DigitGrouping

		/// <summary>
		/// Returns true if DigitGrouping should be persisted.
		/// <seealso cref="DigitGrouping"/>
		/// </summary>
		/// <returns>true if DigitGrouping should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeDigitGrouping()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeDigitGrouping();
		}

		/// <summary>
		/// Resets DigitGrouping to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDigitGrouping()
		{
			this.DefaultCalculatorEngine.ResetDigitGrouping();
		}

		#endregion  //DigitGrouping
	

		/// <summary>
		/// Returns or sets measurement of each group.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>GroupSize</b> determines the number of digits to use per group.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_GroupSize"),
		LocalizedCategory("LC_Behavior")
		]
		public int GroupSize 
		{
			get 
			{ 
				return this.DefaultCalculatorEngine.GroupSize; 
			}
			set 
			{ 
				// The display is reformatted after the change because group size affects
				// DisplayString.
				this.DefaultCalculatorEngine.GroupSize = value; 
				this.Text = this.DefaultCalculatorEngine.DisplayString;
			}
		}
		
		#region GroupSize

		/// <summary>
		/// Returns true if GroupSize should be persisted.
		/// <seealso cref="GroupSize"/>
		/// </summary>
		/// <returns>true if GroupSize should be persisted</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeGroupSize()
		{
			return this.DefaultCalculatorEngine.ShouldSerializeGroupSize();
		}

		/// <summary>
		/// Resets GroupSize to its default value.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetGroupSize()
		{
			this.DefaultCalculatorEngine.ResetGroupSize();
		}

		#endregion  //GroupSize


		/// <summary>
		/// Default size for the control.
		/// </summary>
		protected override System.Drawing.Size DefaultSize
		{
			// Size used when the control is first dropped or created without an explicit size.
			get { return new System.Drawing.Size( 256, 216 ); }
		}


		/// <summary>
		/// Returns a <see cref="CalculatorButtonCollection"/> that contains all
		/// the individual buttons for this control.
		/// </summary>
		[
		LocalizedDescription("LDR_UltraCalculator_P_Buttons"),		
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Content ),
		Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
		]
		public CalculatorButtonCollection Buttons
		{			
			// The collection is created on first access and filled with the basic buttons at once.
			// Any code that reads Buttons, including key handling and accessibility, therefore
			// triggers the default button set.
			get
			{
				if ( null == this.buttons )
				{
					this.buttons = new CalculatorButtonCollection( this );
					// The handler is attached before the buttons are added, so changes made while
					// the collection fills also reach OnSubObjectPropChanged. That method does
					// nothing until the control is created.
					this.buttons.SubObjectPropChanged += this.SubObjectPropChangeHandler;

					//Initialize basic buttons
					this.InitializeBasicButtonCollection();
				}
			
				return this.buttons;
			}
		}
		
		private UIElementBorderStyle borderStyle = UIElementBorderStyle.Default;
		
		/// <summary>
		/// Returns or sets the calculator style.
		/// </summary>
		[
		LocalizedDescription("LD_UltraCalculator_P_CalculatorStyle"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		EditorBrowsable(EditorBrowsableState.Advanced),
		Browsable( false ),
		DefaultValue(CalculatorStyle.Basic),
		]
		public CalculatorStyle CalculatorStyle
		{
			get
			{
				return this.calculatorStyle;
			}
			set
			{				
				this.calculatorStyle = value;
			}
		}

		private CalculatorStyle calculatorStyle = CalculatorStyle.Basic;

		
		/// <summary>
		/// The <b>BorderStyle</b>  determines the border characteristics of the <see cref="UltraCalculator"/>
		/// </summary>
		[
		LocalizedDescription("LD_UltraCalculator_P_BorderStyle"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.borderStyle;
			}
			set
			{
				if ( this.borderStyle != value )
				{
					this.borderStyle = value;

					// The resolved border style is cached by StyleUtils and must be invalidated
					// before the redraw reads BorderStyleResolved.
					StyleUtils.DirtyCachedPropertyVals( this );

					// Need to dirty all text areas also since they cache the border style.
					//
					this.UltraCalculatorUIElement.DirtyChildElements( true );

					this.NotifyPropChange( PropertyID.BorderStyle );
				}
			}
		}
	
		/// <summary>
		/// Show or hide the memory buttons on the calculator.
		/// </summary>				
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		LocalizedCategory("LC_Appearance"),
		LocalizedDescription("LD_UltraCalculator_P_ShowMemoryButtons")
		]
		public bool ShowMemoryButtons
		{
			get
			{
				return this.showMemoryButtons;
			}
			set
			{
				// Visibility of memory and custom buttons is read during layout, so dirtying the
				// child elements rebuilds the layout.
				this.showMemoryButtons = value;
				
				//Should cause the layout to be invalidated
				this.UltraCalculatorUIElement.DirtyChildElements(true);				
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether custom buttons are shown.
		/// </summary>
		[
		LocalizedDescription("LD_UltraCalculator_P_ShowCustomButtons"),		
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public bool ShowCustomButtons
		{
			get
			{
				return this.showCustomButtons;
			}
			set
			{
				this.showCustomButtons = value;

				//Should cause the layout to be invalidated
				this.UltraCalculatorUIElement.DirtyChildElements(true);
			}
		}
		
		/// <summary>
		/// Resets the Appearance to its default value (ShouldSerializeAppearance will return false afterwards).
		/// </summary>        
		/// <remarks>
		/// <p class="body"><see cref="ResetAppearance"/> resets the entire AppearanceBase object. In addition to resetting all of the properties
		/// in all of the categories (property subobjects) of the AppearanceBase object, <see cref="ResetAppearance"/> resets the visible and enabled 
		/// properties of the AppearanceBase object, as well as resetting the associated stylelibrary and stylesetname.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			if ( this.HasAppearance )
			{
				this.appearanceHolder.Reset();
				this.UltraCalculatorUIElement.DirtyChildElements(true);
				this.NotifyPropChange( PropertyID.Appearance );
			}
		}

		/// <summary>
		/// Resets the hot tracking ButtonAppearance to its default value (ShouldSerializeButtonHotTrackingAppearance will return false afterwards).
		/// </summary>        
		/// <remarks>
		/// <p class="body"><see cref="ResetButtonHotTrackingAppearance"/> resets the entire AppearanceBase object. In addition to resetting all of the properties
		/// in all of the categories (property subobjects) of the AppearanceBase object, <see cref="ResetButtonHotTrackingAppearance"/> resets the visible and enabled 
		/// properties of the AppearanceBase object, as well as resetting the associated stylelibrary and stylesetname.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetButtonHotTrackingAppearance()
		{
			if ( this.HasButtonHotTrackingAppearance )
			{
				this.ButtonHotTrackingAppearance.Reset();

				this.UltraCalculatorUIElement.DirtyChildElements(true);
				this.NotifyPropChange( PropertyID.Appearance );
			}
		}
		/// <summary>
		/// Resets the ButtonAppearance to its default value (ShouldSerializeButtonAppearance will return false afterwards).
		/// </summary>        
		/// <remarks>
		/// <p class="body"><see cref="ResetButtonAppearance"/> resets the entire AppearanceBase object. In addition to resetting all of the properties
		/// in all of the categories (property subobjects) of the AppearanceBase object, <see cref="ResetButtonAppearance"/> resets the visible and enabled 
		/// properties of the AppearanceBase object, as well as resetting the associated stylelibrary and stylesetname.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetButtonAppearance()
		{
			if ( this.HasButtonAppearance )
			{
				this.buttonAppearanceHolder.Reset();

				this.UltraCalculatorUIElement.DirtyChildElements(true);
				this.NotifyPropChange( PropertyID.Appearance );
			}
		}
  
		/// <summary>
		/// Resets the EditAppearance to its default value (ShouldSerializeEditAppearance will return false afterwards).
		/// </summary>        
		/// <remarks>
		/// <p class="body"><see cref="ResetEditAppearance"/> resets the entire AppearanceBase object. In addition to resetting all of the properties
		/// in all of the categories (property subobjects) of the AppearanceBase object, <see cref="ResetEditAppearance"/> resets the visible and enabled 
		/// properties of the AppearanceBase object, as well as resetting the associated stylelibrary and stylesetname.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEditAppearance()
		{
			if ( this.HasEditAppearance )
			{
				this.editAppearanceHolder.Reset();

				this.UltraCalculatorUIElement.DirtyChildElements(true);
				this.NotifyPropChange( PropertyID.Appearance );
			}
		}
		#region ShouldSerializeAppearance

		/// <summary>
		/// Determines whether the Appearance property should be persisted.
		/// </summary>
		/// <returns>True if the value of the property should be persisted.</returns>        
		/// <remarks>
		/// <p class="body"><see cref="ShouldSerializeAppearance"/> determines whether or not an AppearanceBase object needs to be serialized.
		/// This is based on whether or not the AppearanceHolder has an AppearanceBase object and if that AppearanceBase object has any
		/// properties that have been set by the user.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeAppearance()
		{
			return this.HasAppearance ? this.appearanceHolder.ShouldSerialize() : false;
		}
		/// <summary>
		/// Determines whether the ButtonHotTrackingAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the value of the property should be persisted.</returns>        
		/// <remarks>
		/// <p class="body"><see cref="ShouldSerializeButtonHotTrackingAppearance"/> determines whether or not an AppearanceBase object needs to be serialized.
		/// This is based on whether or not the AppearanceHolder has an AppearanceBase object and if that AppearanceBase object has any
		/// properties that have been set by the user.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeButtonHotTrackingAppearance()
		{
			return this.HasButtonHotTrackingAppearance ? this.buttonHotTrackingAppearanceHolder.ShouldSerialize() : false;
		}
		/// <summary>
		/// Determines whether the ButtonAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the value of the property should be persisted.</returns>        
		/// <remarks>
		/// <p class="body"><see cref="ShouldSerializeButtonAppearance"/> determines whether or not an AppearanceBase object needs to be serialized.
		/// This is based on whether or not the AppearanceHolder has an AppearanceBase object and if that AppearanceBase object has any
		/// properties that have been set by the user.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeButtonAppearance()
		{
			return this.HasButtonAppearance ? this.buttonAppearanceHolder.ShouldSerialize() : false;
		}
		/// <summary>
		/// Determines whether the EditAppearance property should be persisted.
		/// </summary>
		/// <returns>True if the value of the property should be persisted.</returns>        
		/// <remarks>
		/// <p class="body"><see cref="ShouldSerializeEditAppearance"/> determines whether or not an AppearanceBase object needs to be serialized.
		/// This is based on whether or not the AppearanceHolder has an AppearanceBase object and if that AppearanceBase object has any
		/// properties that have been set by the user.</p>
		/// </remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeEditAppearance()
		{
			return this.HasEditAppearance ? this.editAppearanceHolder.ShouldSerialize() : false;
		}
		#endregion //ShouldSerializeAppearance
		
		
		#region HasAppearance
		/// <summary>
		/// Returns whether this control has an appearance object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable( false ),
		]
		public bool HasAppearance
		{
			get
			{
				return this.appearanceHolder != null ? this.appearanceHolder.HasAppearance : false;
			}
		}
		/// <summary>
		/// Returns whether this control has an appearance object for its buttons when not hot-tracked.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable( false )]
		public bool HasButtonAppearance
		{
			get
			{
				return this.buttonAppearanceHolder != null ? this.buttonAppearanceHolder.HasAppearance : false;
			}
		}
		/// <summary>
		/// Returns whether this control has an appearance object for its edit area.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable( false )]
		public bool HasEditAppearance
		{
			get
			{
				return this.editAppearanceHolder != null ? this.editAppearanceHolder.HasAppearance : false;
			}
		}
		/// <summary>
		/// Returns whether this control has an appearance object for its buttons when they are hot-tracked.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable( false )]
		public bool HasButtonHotTrackingAppearance
		{
			get
			{
				return this.buttonHotTrackingAppearanceHolder != null ? this.buttonHotTrackingAppearanceHolder.HasAppearance : false;
			}
		}
		#endregion //HasAppearance
		
		
		#region Appearance/ButtonAppearance/EditAppearance/ButtonHotTrackingAppearance
		/// <summary>
		/// Gets or sets the object holding the container object's properties.
		/// </summary>		
		/// <remarks>
		/// <p class="body"><see cref="Appearance"/> allows you to set the properties of the AppearanceBase object, programmatically.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_Appearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		]
		public AppearanceBase Appearance
		{
			get
			{
				// Reading Appearance creates the holder but not necessarily an appearance object,
				// so HasAppearance can remain false after a read.
				if ( this.appearanceHolder == null )
				{
					this.appearanceHolder = new AppearanceHolder();

					// Listen for property changes of the holder's appearance.
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.appearanceHolder.Appearance;
			}
			set
			{
				// The holder is created and the value assigned unless the same appearance is
				// already set. Assigning the current object again causes no notification.
				if ( this.appearanceHolder == null || 
					!this.appearanceHolder.HasAppearance || 
					value != this.appearanceHolder.Appearance )
				{
					if ( this.appearanceHolder == null )
					{
						this.appearanceHolder = new AppearanceHolder();

						// Listen for property changes of the holder's appearance.
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.appearanceHolder.Appearance = value;

					NotifyPropChange( PropertyID.Appearance );
				}
			}
		}
		/// <summary>
		/// Gets or sets the object holding the container buttons' hot tracking properties.
		/// </summary>		
		/// <remarks>
		/// <p class="body"><see cref="ButtonHotTrackingAppearance"/> allows you to set the hot tracking properties of the AppearanceBase 
		/// object, programmatically. Note that the <see cref="ButtonAppearance"/> must first be set in order for this property to take effect.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_ButtonHotTrackingAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public AppearanceBase ButtonHotTrackingAppearance
		{
			get
			{
				if ( this.buttonHotTrackingAppearanceHolder == null )
				{
					this.buttonHotTrackingAppearanceHolder = new AppearanceHolder();

					// Listen for property changes of the holder's appearance.
					this.buttonHotTrackingAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.buttonHotTrackingAppearanceHolder.Appearance;
			}
			set
			{
				if ( this.buttonHotTrackingAppearanceHolder == null || 
					!this.buttonHotTrackingAppearanceHolder.HasAppearance || 
					value != this.buttonHotTrackingAppearanceHolder.Appearance )
				{
					if ( this.buttonHotTrackingAppearanceHolder == null )
					{
						this.buttonHotTrackingAppearanceHolder = new AppearanceHolder();

						// Listen for property changes of the holder's appearance.
						this.buttonHotTrackingAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.buttonHotTrackingAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyID.Appearance );
				}
			}
		}
		/// <summary>
		/// Gets or sets the object holding the container buttons' properties.
		/// </summary>		
		/// <remarks>
		/// <p class="body"><see cref="ButtonAppearance"/> allows you to set the properties of the AppearanceBase object 
		/// for the buttons of the calculator, programmatically.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_ButtonAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public AppearanceBase ButtonAppearance
		{
			get
			{
				if ( this.buttonAppearanceHolder == null )
				{
					this.buttonAppearanceHolder = new AppearanceHolder();

					// Listen for property changes of the holder's appearance.
					this.buttonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.buttonAppearanceHolder.Appearance;
			}
			set
			{
				if ( this.buttonAppearanceHolder == null || 
					!this.buttonAppearanceHolder.HasAppearance || 
					value != this.buttonAppearanceHolder.Appearance )
				{
					if ( this.buttonAppearanceHolder == null )
					{
						this.buttonAppearanceHolder = new AppearanceHolder();

						// Listen for property changes of the holder's appearance.
						this.buttonAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.buttonAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyID.Appearance );
				}
			}
		}

		/// <summary>
		/// Gets or sets the object holding the container object's properties.
		/// </summary>		
		/// <remarks>
		/// <p class="body"><see cref="EditAppearance"/> allows you to set the properties of the AppearanceBase object, programmatically.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraCalculator_P_EditAppearance"),
		LocalizedCategory("LC_Appearance"),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Visible )
		]
		public AppearanceBase EditAppearance
		{
			get
			{
				if ( this.editAppearanceHolder == null )
				{
					this.editAppearanceHolder = new AppearanceHolder();

					// Listen for property changes of the holder's appearance.
					this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}
				return this.editAppearanceHolder.Appearance;
			}
			set
			{
				if ( this.editAppearanceHolder == null || 
					!this.editAppearanceHolder.HasAppearance || 
					value != this.editAppearanceHolder.Appearance )
				{
					if ( this.editAppearanceHolder == null )
					{
						this.editAppearanceHolder = new AppearanceHolder();

						// Listen for property changes of the holder's appearance.
						this.editAppearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}

					this.editAppearanceHolder.Appearance = value;

					NotifyPropChange( PropertyID.Appearance );
				}
			}
		}
		#endregion  //Appearance/ButtonAppearance/EditAppearance/ButtonHotTrackingAppearance
		
		#region Events

		/// <summary>
		/// Occurs just before button is calculated by the calculator
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs every time a calculator button is clicked, but before it has been processed by the calculator.</p>
		/// <p class="body">A cancel option is provided.</p> 
		/// <p class="body">At this time <see cref="ButtonEventArgs.Control"/> is disponible as the UltraCalculator.</p>
		/// <p class="body"><b>Note: </b> The <see cref="UltraCalculator.CalculatorEngine">CalculatorEngine</see>Cancel method is useful for fatal
		/// errors such as the display reaching its MaxDigits and may be preferable over raising exceptions.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_BeforeButtonClicked"),
		LocalizedCategory("LC_Action"),
		]
		public event BeforeButtonClickedEventHandler BeforeButtonClicked
		{
			add { this.Events.AddHandler ( EVENT_BEFOREBUTTONCLICKED, value ); }
			remove { this.Events.RemoveHandler ( EVENT_BEFOREBUTTONCLICKED, value ); }
		}

		/// <summary>
		/// Signifies the completion of a calculator operation
		/// </summary>        
		/// <remarks>
		/// <p class="body">Occurs after each full calcuation is completed by the calculator and any action button has begun. (<see cref="AfterCalculatePending"/>).</p>
		/// <p class="body">A calculation is considered complete when the result has been obtained for an <see cref="CalculatorButton"/> pushed.</p>
		/// <p class="body">In addition, examples of inputting that would signify a <see cref="AfterCalculationComplete"/>, but not <see cref="AfterCalculatePending"/> is an <see cref="CalculatorButton"/> instance 
		/// of <see cref="UltraWinCalc.Calculators.CalculatorBasic.CLEAR"/>, <see cref="UltraWinCalc.Calculators.CalculatorBasic.MC"/>, or  <see cref="UltraWinCalc.Calculators.CalculatorBasic.MS"/>.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_AfterCalculationComplete"),
		LocalizedCategory("LC_Action"),
		]
		public event EventHandler AfterCalculationComplete
		{
			add { this.Events.AddHandler ( EVENT_AFTERCALCULATIONCOMPLETE, value ); }
			remove { this.Events.RemoveHandler ( EVENT_AFTERCALCULATIONCOMPLETE, value ); }
		}

		/// <summary>
		/// Occurs when a calculation is pending
		/// </summary>        
		/// <remarks>
		/// <p class="body">Occurs after each time a calcuation is pending for the calculator.</p>
		/// <p class="body">A calculation is considered pending if it is not complete, and its operator is not flagged <see cref="CalculatorButtonBase.IsLowPrecedence"/> (e.g = button)</p>
		/// </remarks> 
		[
		LocalizedDescription("LD_UltraCalculator_E_BeforeCalculatePending"),
		LocalizedCategory("LC_Action"),
		]
		public event BeforeCalculatePendingEventHandler BeforeCalculatePending
		{
			add { this.Events.AddHandler ( EVENT_BEFORECALCULATEPENDING, value ); }
			remove { this.Events.RemoveHandler ( EVENT_BEFORECALCULATEPENDING, value ); }
		}

		/// <summary>
		/// Occurs after the action button has been pressed
		/// </summary>        
		/// <remarks>
		/// <p class="body">Occurs whenever a pending calculation instance since completed (<see cref="AfterCalculationComplete"/>)
		/// and the current action button in the <see cref="UltraCalculator.CalculatorEngine"/> cycle has completed.
		/// The default behaviour of the engine is <see langword="true"/>  throughout the cycle.  </p>
		/// <p class="body">At this time <see cref="ButtonEventArgs.Control"/> is disponible as the UltraCalculator.</p>
		/// </remarks> 
		[
		LocalizedDescription("LD_UltraCalculator_E_AfterCalculatePending"),
		LocalizedCategory("LC_Action"),
		]
		public event EventHandler AfterCalculatePending
		{
			add { this.Events.AddHandler ( EVENT_AFTERCALCULATEPENDING, value ); }
			remove { this.Events.RemoveHandler ( EVENT_AFTERCALCULATEPENDING, value ); }
		}
		
		/// <summary>
		/// Occurs when a <see cref="CalculatorButton"/> for an instant calculation is pushed.
		/// </summary>        
		/// <remarks>
		/// <p class="body">Occurs everytime a calculation is built for an immediate calculation (%, 1/x, +/-)</p>
		/// <p class="body">The left side of the terms designed for each instance are still pending when this event is fired.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_BeforeCalculateImmediate"),
		LocalizedCategory("LC_Action"),
		]
		public event BeforeCalculateImmediateEventHandler BeforeCalculateImmediate
		{
			add { this.Events.AddHandler ( EVENT_BEFORECALCULATEIMMEDIATE, value ); }
			remove { this.Events.RemoveHandler ( EVENT_BEFORECALCULATEIMMEDIATE, value ); }
		}

		/// <summary>
		/// Occurs when a <see cref="CalculatorButton"/> is pressed instantaneously with an operation.
		/// </summary>        
		/// <remarks>
		/// <p class="body">The left side of the terms designed for each instance are still pending when this event is fired.</p>
		/// <p class="body">This event always fires before any calculation based on the operator of <see cref="CalculatorButtonBase.IsLowPrecedence"/> is or is not raised (<see cref="AfterCalculatePending"/> &amp; <see cref="AfterCalculationComplete"/>)</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_AfterCalculateImmediate"),
		LocalizedCategory("LC_Action"),
		]
		public event EventHandler AfterCalculateImmediate
		{
			add { this.Events.AddHandler ( EVENT_AFTERCALCULATEIMMEDIATE, value ); }
			remove { this.Events.RemoveHandler ( EVENT_AFTERCALCULATEIMMEDIATE, value ); }
		}

		/// <summary>
		/// Occurs when a calculation has a fatal error
		/// </summary>        
		/// <remarks>
		/// <p class="body">Occurs when the <see cref="UltraCalculator.CalculatorEngine"/> fails to complete a calculation.</p>
		/// <p class="body">The display shows the engine's error text until the display is updated by the
		/// user.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_DefaultCalculationFail"),
		LocalizedCategory("LC_Action"),
		]
		public event BeforeDefaultCalculationFailEventHandler DefaultCalculationFail
		{
			add { this.Events.AddHandler ( EVENT_DEFAULTCALCULATIONFAIL, value ); }
			remove { this.Events.RemoveHandler ( EVENT_DEFAULTCALCULATIONFAIL, value ); }
		}
		
		/// <summary>
		/// Occurs whenever an action button is pressed
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs every time a calculator button designated as an action button is clicked, but before it has been processed by the calculator.</p>
		/// <p class="body">A cancel option is provided.</p> 
		/// <p class="body">At this time <see cref="ButtonEventArgs.Control"/> is disponible as the UltraCalculator.</p>
		/// <p class="body"><b>Note: </b> This event fires just after <see cref="BeforeCalculateImmediate"/></p>
		/// <p class="body"><b>Note: </b> The <see cref="UltraCalculator.CalculatorEngine"/>Cancel method is useful for fatal
		/// errors such as the display reaching its MaxDigits and may be preferable over raising exceptions.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_BeforeActionButtonPressed"),
		LocalizedCategory("LC_Action"),
		]
		public event BeforeCalculateImmediateEventHandler BeforeActionButtonPressed
		{
			add { this.Events.AddHandler ( EVENT_BEFOREACTIONBUTTONPRESSED, value ); }
			remove { this.Events.RemoveHandler ( EVENT_BEFOREACTIONBUTTONPRESSED, value ); }
		}

		/// <summary>
		/// Occurs whenever an action button is pressed
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs at the end of a cycle in the <see cref="UltraCalculator.CalculatorEngine"/> when
		/// the action button has completed.</p>
		/// <p class="body">At this time <see cref="ButtonEventArgs.Control"/> is disponible as the UltraCalculator.</p>
		/// <p class="body"><b>Note: </b> This event fires just after <see cref="BeforeCalculateImmediate"/></p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_AfterActionButtonPressed"),
		LocalizedCategory("LC_Action"),
		]
		public event EventHandler AfterActionButtonPressed
		{
			add { this.Events.AddHandler ( EVENT_AFTERACTIONBUTTONPRESSED, value ); }
			remove { this.Events.RemoveHandler ( EVENT_AFTERACTIONBUTTONPRESSED, value ); }
		}

		/// <summary>
		/// Occurs after an action button is fired
		/// </summary>
		/// <remarks>
		/// <p class="body">Occurs after a calculator button has been clicked and all actions are complete.</p>
		/// </remarks>
		[
		LocalizedDescription("LD_UltraCalculator_E_AfterButtonClicked"),
		LocalizedCategory("LC_Action"),
		]
		public event CalculatorButtonEventHandler AfterButtonClicked
		{
			add { this.Events.AddHandler ( EVENT_AFTERBUTTONCLICKED, value ); }
			remove { this.Events.RemoveHandler ( EVENT_AFTERBUTTONCLICKED, value ); }
		}
		#endregion // Events
		
		#region ResetBorderStyle
		/// <summary>Resets the BorderStyle property to its default value.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyle()
		{
			// Unlike the BorderStyle setter, this neither clears the StyleUtils cache nor raises
			// NotifyPropChange.
			this.borderStyle = UIElementBorderStyle.Default;
			this.ControlUIElement.DirtyChildElements(true);
		}
		#endregion //ResetBorderStyle

		#region ShouldSerializeBorderStyle
		/// <summary>
		/// Determines whether the control has changed the border style
		/// </summary>
		/// <returns>True if the border style is not the default value</returns>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeBorderStyle()
		{
			return this.borderStyle != UIElementBorderStyle.Default;
		}
		#endregion //ShouldSerializeBorderStyle

		#region ShouldSerializeShowMemoryButtons
		/// <summary>
		/// Returns true if ShowMemoryButtons should be serialized but only if
		/// it is not the default value.
		/// </summary>
		/// <returns>True if the property is not set to its default value.</returns>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowMemoryButtons( )
		{
			// The default is true, so only false is persisted.
			return !this.showMemoryButtons;
		}
		#endregion //ShouldSerializeShowMemoryButtons

		#region ResetShowMemoryButtons
		/// <summary>
		/// Resets ShowMemoryButtons to the default value.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowMemoryButtons( )
		{
			// Notifies and redraws only when the value actually changes.
			if ( false == this.showMemoryButtons )
			{
				this.showMemoryButtons = true;
				this.NotifyPropChange( PropertyID.ShowMemoryButtons );
				this.ControlUIElement.DirtyChildElements(true);
			}
		}
		#endregion //ResetShowMemoryButtons

		#region ShouldSerializeShowCustomButtons
		/// <summary>
		/// Returns true if ShowCustomButtons should be serialized but only if
		/// it is not the default value.
		/// </summary>
		/// <returns>True if the property is not set to its default value.</returns>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeShowCustomButtons( )
		{
			// The default is false, so only true is persisted.
			return this.showCustomButtons;
		}
		#endregion //ShouldSerializeShowCustomButtons

		#region ResetShowCustomButtons
		/// <summary>
		/// Resets ShowCustomButtons to the default value.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetShowCustomButtons( )
		{
			if ( this.showCustomButtons )
			{
				this.showCustomButtons = false;
				this.NotifyPropChange( PropertyID.ShowCustomButtons );
				this.ControlUIElement.DirtyChildElements(true);
			}
		}
		#endregion //ResetShowCustomButtons

		#region ShouldSerializeMemoryDisplayText
		/// <summary>
		/// Returns true if MemoryDisplayText should be serialized but only if
		/// it is not the default value.
		/// </summary>
		/// <returns>True if the property is not set to its default value.</returns>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public bool ShouldSerializeMemoryDisplayText( )
		{
			return this.memoryText != MemoryDisplayTextDefault;
		}
		#endregion //ShouldSerializeMemoryDisplayText

		#region ResetMemoryDisplayText
		/// <summary>
		/// Resets MemoryDisplayText to the default value.
		/// </summary>        
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMemoryDisplayText( )
		{
			this.memoryText = MemoryDisplayTextDefault;
			this.ControlUIElement.DirtyChildElements(true);
		}
		#endregion //ResetMemoryDisplayText


		/// <summary>
		/// The cached value is computed on first read from the app style role and this.BorderStyle,
		/// falling back to Default. It stays in the cache until DirtyCachedPropertyVals clears it.
		/// </summary>
		internal UIElementBorderStyle BorderStyleResolved
		{
			get
			{
				object border;

				if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.BorderStyle, out border ) )
					border = StyleUtils.CacheBorderStylePropertyValue(
						this,
						StyleUtils.CachedProperty.BorderStyle,
						StyleUtils.Role.UltraCalculator,
						this.BorderStyle,
						UIElementBorderStyle.Default );		

				return (UIElementBorderStyle)border;
			}
		}

		/// <summary>
		/// The edit area has no public border property of its own; without a style it resolves to
		/// Inset.
		/// </summary>
		internal UIElementBorderStyle BorderStyleEditAreaResolved
		{
			get
			{
				object border;

				if ( !StyleUtils.GetCachedPropertyVal(this, StyleUtils.CachedProperty.BorderStyleEditArea, out border ) )
					border = StyleUtils.CacheBorderStylePropertyValue(
						this,
						StyleUtils.CachedProperty.BorderStyleEditArea,
						StyleUtils.Role.UltraCalculatorEditArea,
						UIElementBorderStyle.Default,
						UIElementBorderStyle.Inset );		
				
				return (UIElementBorderStyle)border;
			}
		}

		/// <summary>
		/// Indicates whether the control is in design mode.
		/// </summary>
		internal bool IsDesignMode
		{
			get
			{
				return this.DesignMode;
			}
		}
	
		internal UltraCalculatorDropDown UltraCalculatorDropDown 
		{ 
			get 
			{ 
				return this.ultraCalculatorDropDown; 
			} 
		}


		private void InitializeComponent()
		{
			
		}

		#region BackColorInternal
		/// <summary>
		/// BackColor is always derived from the app style role, the resolution order, the
		/// Appearance and BackColorInternal. Code should set BackColorInternal rather than
		/// BackColor, or the next sync will overwrite it.
		/// </summary>
		internal void SyncBackColor()
		{
			this.BackColor = Utilities.ResolveControlBackColor( StyleUtils.GetMainRole(this), StyleUtils.GetResolutionOrder(this), this.HasAppearance ? this.Appearance : null, this.backColorInternal );
		}

		/// <summary>
		/// Serialize BackColorInternal
		/// </summary>
		[
			Browsable(false),
			EditorBrowsable(EditorBrowsableState.Never),
			DefaultValue(typeof(Color), ""),
			DesignerSerializationVisibility( DesignerSerializationVisibility.Visible ),
		]
		public Color BackColorInternal
		{
			get { return this.backColorInternal; }
			set
			{
				// Equal values return early, so the sync and repaint happen only on real changes.
				if (value == this.backColorInternal)
					return;

				this.backColorInternal = value;
				
				this.SyncBackColor();
			}
		}
		#endregion  //BackColorInternal

		#region OnCreateControl

		/// <summary>
		/// Invoked when the control is created.
		/// </summary>
		protected override void OnCreateControl()
		{
			// Syncs once the handle exists, because the earlier prop-change notifications are
			// skipped until the control is created.
			base.OnCreateControl();
			this.SyncBackColor();
		}
		#endregion  //OnCreateControl

		#region OnAppStyleChanged

		internal void OnAppStyleChanged( )
		{
			this.SyncBackColor( );
		}
		#endregion //OnAppStyleChanged

		#region ProcessKeyDown Methods

		/// <summary>
		/// OnKeyDown event
		/// </summary>
		/// <param name="e">The key event arguments.</param>
		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{			
			// Handlers attached to KeyDown run first, and setting Handled there blocks the
			// calculator's key mapping.
			base.OnKeyDown(e);

			if ( e.Handled )
				return;

			e.Handled = this.ProcessKeyDown( e.KeyData );
		}

		/// <summary>
		/// Returns at the first button whose primary or alternate key matches the full key data,
		/// modifiers included. With duplicate bindings, the earlier collection index wins.
		/// </summary>
		internal bool ProcessKeyDown( Keys keyData )
		{
			for (int i = 0; i < this.Buttons.Count; ++i)
			{
				if (keyData == (this.Buttons[i]).KeyCode)
				{
					//Found a match, do a button click
					this.PushButton(this.Buttons[i]);
					return true;
				}
				else if (keyData == (this.Buttons[i]).KeyCodeAlternate)
				{
					this.PushButton(this.Buttons[i]);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Determines whether the specified <see cref='Keys' /> is an input key or a normal key.
		/// </summary>
		/// <param name="keyData"><see cref='Keys' /> object that specifies the key to check</param>
		/// <returns>True if the key is handled by one of the calculator's buttons.</returns>
		/// <overloads>Overloaded. Overridden.</overloads>
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			for (int i = 0; i < this.Buttons.Count; ++i)
			{
				if ((keyData) == (this.Buttons[i]).KeyCode)
				{
					return true;
				}
				else if ((keyData) == (this.Buttons[i]).KeyCodeAlternate)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Exposes the protected check to the dropdown.
		/// </summary>
		internal bool InternalIsInputKey(System.Windows.Forms.Keys keyData)
		{
			return this.IsInputKey(keyData);
		}

		#endregion // End ProcessKeyDown Methods

		#region ResolveButtonAppearance

		/// <summary>
		/// Merges the control's button appearance objects with the passed in appearance
		/// </summary>
		/// <param name="appData">The appearance data to resolve into.</param>
		/// <param name="requestedProps">The properties still to be resolved.</param>
		public void ResolveButtonAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			this.ResolveButtonAppearance( ref appData, ref requestedProps, true );
		}

		/// <summary>
		/// Button appearance is merged first. resolveDefaults false lets callers stop before the
		/// fallbacks below so that a hot-tracking or other layer can fill the remaining properties.
		/// </summary>
		internal void ResolveButtonAppearance(ref AppearanceData appData, ref AppearancePropFlags requestedProps, bool resolveDefaults)
		{
			if ( this.HasButtonAppearance )
			{
				this.buttonAppearanceHolder.Appearance.MergeData ( ref appData, ref requestedProps );

				// If we've got everything, return
				//
				if ( (AppearancePropFlags)0 == requestedProps )
					return;
			}

			// If we do not need a full resolve then return
			if (!resolveDefaults)
				return;

			ResolveButtonAppearanceDefaults(ref appData, ref requestedProps);
		}

		/// <summary>
		/// Each default applies only when the property is still requested and unset. Clearing the
		/// bit tells later resolvers it is done.
		/// </summary>
		internal void ResolveButtonAppearanceDefaults(ref AppearanceData appData, ref AppearancePropFlags requestedProps)
		{
			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				{
					appData.BorderColor = SystemColors.ControlDark;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
				{
					// Use the button appearance's background color if it was set.
					// 
					Color borderColor;
					// The 3D border base follows the button's own BackColor when one is set, so
					// shading matches a custom fill; otherwise it uses SystemColors.Control.
					if (!this.HasButtonAppearance || !this.ButtonAppearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
						borderColor = SystemColors.Control;
					else
						borderColor = this.ButtonAppearance.BackColor;
					
					appData.BorderColor3DBase = borderColor;

					requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
				}
			}
		}

		#endregion ResolveButtonAppearance

		#region ResolveEditAppearance
		/// <summary>
		/// Merges the control's edit area appearance objects with the passed in appearance
		/// </summary>
		/// <param name="appData">The appearance data to resolve into.</param>
		/// <param name="requestedProps">The properties still to be resolved.</param>
		public void ResolveEditAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;


			// Get the control's role and resolution order.
			// 
			UIRole role = StyleUtils.GetRole(
				this,
				StyleUtils.Role.UltraCalculatorEditArea,
				out orderInfo );

			// The style before the control, then the control's EditAppearance, then the style
			// after, then hard defaults. This order decides whether app styling or control
			// settings win.
			if ( orderInfo.UseStyleBefore && null != role )
				role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );

			if ( this.HasEditAppearance && orderInfo.UseControlInfo )
			{
				this.editAppearanceHolder.Appearance.MergeData ( ref appData, ref requestedProps );

				// If we've got everything, return
				//
				if ( (AppearancePropFlags)0 == requestedProps )
					return;
			}

			if ( orderInfo.UseStyleAfter && null != role )
				role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );
			
			// Defaults give the edit area a window-colored, right-aligned, vertically centred look
			// unless a style or the appearance already set those properties.
			if ( 0 != ( requestedProps & AppearancePropFlags.BackColor ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				{
					appData.BackColor = SystemColors.Window;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextVAlign ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.TextVAlign ) )
				{
					appData.TextVAlign = VAlign.Middle;
					requestedProps &= ~AppearancePropFlags.TextVAlign;
				}
			}


			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor3DBase ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor3DBase ) )
				{
					appData.BorderColor3DBase = SystemColors.Control;
					requestedProps &= ~AppearancePropFlags.BorderColor3DBase;
				}
			}
				
			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				{
					appData.BorderColor = SystemColors.ControlDark;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.TextHAlign ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.TextHAlign ) )
				{
					appData.TextHAlign = HAlign.Right;
					requestedProps &= ~AppearancePropFlags.TextHAlign;
				}
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.BorderColor ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				{
					appData.BorderColor = SystemColors.ControlDark;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}
		}
		#endregion //ResolveEditAppearance

		#region ResolveAppearance

		/// <summary>
		/// Merges the control's appearance objects with the passed in appearance
		/// </summary>
		/// <param name="appData">The appearance data to resolve into.</param>
		/// <param name="requestedProps">The properties still to be resolved.</param>
		public void ResolveAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			Infragistics.Win.AppStyling.ResolutionOrderInfo orderInfo;


			// Get the control's role and resolution order.
			// 
			UIRole role = StyleUtils.GetRole(
				this,
				StyleUtils.Role.UltraCalculator,
				out orderInfo );

			// Same precedence as the edit area. Only the disabled colors receive defaults here;
			// other properties are left for the caller.
			if ( orderInfo.UseStyleBefore && null != role )
				role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );

			if ( this.HasAppearance && orderInfo.UseControlInfo )
			{
				this.appearanceHolder.Appearance.MergeData ( ref appData, ref requestedProps );

				// If we've got everything, return
				//
				if ( (AppearancePropFlags)0 == requestedProps )
					return;
			}

			if ( orderInfo.UseStyleAfter && null != role )
				role.ResolveAppearance( ref appData, ref requestedProps, RoleState.Normal );
			
			if ( 0 != ( requestedProps & AppearancePropFlags.BackColorDisabled ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.BackColorDisabled ) )
				{
					appData.BackColorDisabled = SystemColors.Control; 					
					requestedProps &= ~AppearancePropFlags.BackColorDisabled;
				}
			}

			if ( 0 != ( requestedProps & AppearancePropFlags.ForeColorDisabled ))
			{
				if ( !appData.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled ) )
				{
					appData.ForeColorDisabled = SystemColors.ControlDark;
					requestedProps &= ~AppearancePropFlags.ForeColorDisabled;
				}
			}
		}
		#endregion //ResolveAppearance

		#region ResolveHotTrackingAppearance

		/// <summary>
		/// Merges the control's appearance objects with the passed in appearance
		/// </summary>
		/// <param name="appData">The appearance data to resolve into.</param>
		/// <param name="requestedProps">The properties still to be resolved.</param>
		public void ResolveHotTrackingAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// Hot tracking merges only the control's appearance, and only when the style allows
			// control info. Properties left unresolved are left to the caller.
			if ( this.HasButtonHotTrackingAppearance && StyleUtils.UseControlInfo(this) )
			{
				this.buttonHotTrackingAppearanceHolder.Appearance.MergeData ( ref appData, ref requestedProps );

				// If we've got everything, return
				//
				if ( (AppearancePropFlags)0 == requestedProps )
					return;
			}
		}
		#endregion //ResolveHotTrackingAppearance

		#region Calculator Memory Logic

		//************CALCULATOR MEMORY BEGIN************

		/// <summary>
		/// Stores the current display value in memory.
		/// </summary>
		public void MemoryStore()
		{
			// Memory methods redraw unconditionally because the indicator's visibility may change.
			// Only MemoryRecall changes the display value, so only it refreshes Text.
			this.DefaultCalculatorEngine.MemoryStore();

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Stores the passed in number in memory overwritting any numbers previously there.
		/// </summary>
		/// <param name="number">Number to be stored in memory.</param>
		public void MemoryStore(Decimal number)
		{
			this.DefaultCalculatorEngine.MemoryStore(number);

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Adds the current value in the display to the number held in memory.
		/// </summary>
		public void MemoryAdd()
		{
			this.DefaultCalculatorEngine.MemoryAdd();

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Adds the passed in number with any number held in memory.
		/// </summary>
		/// <param name="number">Number to be added with number in memory.</param>
		public void MemoryAdd(Decimal number)
		{
			this.DefaultCalculatorEngine.MemoryAdd(number);

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Returns the value saved in memory to the current display.
		/// </summary>
		public void MemoryRecall()
		{
			this.DefaultCalculatorEngine.MemoryRecall();

			this.Text = this.DefaultCalculatorEngine.DisplayString;

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Removes any numbers stored in memory.
		/// </summary>
		public void MemoryClear()
		{
			this.DefaultCalculatorEngine.MemoryClear();

			this.ControlUIElement.DirtyChildElements(true);
		}

		/// <summary>
		/// Returns the number currently stored in memory.
		/// </summary>        
		[Browsable(false)]
		public string MemoryValue
		{
			get 
			{ 
				return this.DefaultCalculatorEngine.MemoryValue.Key;
			}
		}
		//************CALCULATOR MEMORY END************

		#endregion //Calculator Memory Logic

		#region AboutBox
		/// <summary>
		/// Displays the About dialog box
		/// </summary>
		[ 
		DesignOnly(true),
		LocalizedDescription("LD_UltraCalculator_P_About"),
		LocalizedCategory("LC_Design"),
		EditorBrowsable( EditorBrowsableState.Never ),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		ParenthesizePropertyName(true),
		Editor(typeof(AboutDialogEditor), typeof(UITypeEditor)) 
		]
		public object About
		{
			get
			{
				return null;
			}
		}
		#endregion

		#region IUltraLicensedComponent Members

		UltraLicense	IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion

		#region Accessibility

		/// <summary>
		/// Specifies the accessibility object.
		/// </summary>
		protected class UltraCalculatorAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject
		{
			/// <summary>
			/// Constructor.
			/// </summary>
			public UltraCalculatorAccessibleObject(UltraCalculator calculator)
				: base(calculator)
			{ }

			/// <summary>
			/// Returns the calculator associated with the object.
			/// </summary>
			private UltraCalculator Calculator
			{
				get { return this.Owner as UltraCalculator; }
			}

			/// <summary>
			/// Returns the basic role for this element.
			/// </summary>
			public override AccessibleRole Role
			{
				get { return AccessibleRole.Grouping; }
			}

			/// <summary>
			/// Return the child with the specified index.
			/// </summary>
			/// <param name="index">Index of the child</param>
			public override AccessibleObject GetChild(int index)
			{
				if (index == 0)
					return this.Calculator.EditAreaAccessibilityObject;

				if (index == 1)
					return this.Calculator.MemoryIndicatorAccessibilityObject;

				int buttonIndex = index - 2;
				if (buttonIndex >= 0 && buttonIndex < this.Calculator.Buttons.Count)
					return this.Calculator.Buttons[buttonIndex].AccessibilityObject;

				// Indices outside the range go to the base implementation.
				return base.GetChild(index);
			}
			
			/// <summary>
			/// Number of children within this object.
			/// </summary>
			/// <returns>The number of children.</returns>
			public override int GetChildCount()
			{
				return this.Calculator.Buttons.Count + 2;
			}
		}




		/// <summary>
		/// Accessibility object for the CalculatorTextUIElement.
		/// </summary>
		protected class EditAreaAccessibleObject : AccessibleObjectWrapper
		{
			UltraCalculator calculator;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="calculator">The owning calculator.</param>
			public EditAreaAccessibleObject(UltraCalculator calculator)
			{
				this.calculator = calculator;
			}

			/// <summary>
			/// Control to use for invoking
			/// </summary>
			protected override System.Windows.Forms.Control GetMarshallingControl()
			{
				return this.calculator;
			}

			/// <summary>
			/// Returns the name fo the object.
			/// </summary>
			public override string Name
			{
				get
				{
					// An explicitly assigned name wins; otherwise the current display text serves
					// as the name, so screen readers announce the value.
					string name = base.Name;

					if (name == null)
						name = this.calculator.Text;

					return name;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Returns the parent for the object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					return this.calculator.AccessibilityObject;
				}
			}

			/// <summary>
			/// Returns the ole acc role.
			/// </summary>
			public override AccessibleRole Role
			{
				get
				{
					return AccessibleRole.StaticText;
				}
			}

			/// <summary>
			/// Returns the ole acc state.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get { return AccessibleStates.ReadOnly; }
			}

			/// <summary>
			/// Returns the value.
			/// </summary>
			public override string Value
			{
				get
				{
					return this.calculator.Text;
				}
				set
				{
					this.calculator.Text = value;
				}
			}

			/// <summary>
			/// Navigate to another object.
			/// </summary>
			/// <param name="navdir">Direction in which to navigate</param>
			/// <returns>The object in the given direction, or null.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				return this.calculator.NavigateChildren(navdir, this.AccessibleObject);
			}

			/// <summary>
			/// Bounds of the object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement textElement = this.calculator.UIElement;

					// Bounds come from the CalculatorTextUIElement descendant in screen
					// coordinates. The result is empty when there is no element or the control is
					// gone.
					if (null != textElement)
						textElement = textElement.GetDescendant(typeof(CalculatorTextUIElement));

					Control control = textElement != null ? 
						textElement.Control : 
						null;

					// Check for a disposed control.
					if ( null != control && !control.IsDisposed && !control.Disposing )
						return control.RectangleToScreen( textElement.Rect );
					return Rectangle.Empty;
				}
			}
		}




		/// <summary>
		/// Accessibility object for the CalculatorMemoryIndicatorUIElement.
		/// </summary>
		protected class MemoryIndicatorAccessibleObject : AccessibleObjectWrapper
		{
			UltraCalculator calculator;

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="calculator">The owning calculator.</param>
			public MemoryIndicatorAccessibleObject(UltraCalculator calculator)
			{
				this.calculator = calculator;
			}

			/// <summary>
			/// Control to use for invoking
			/// </summary>
			protected override System.Windows.Forms.Control GetMarshallingControl()
			{
				return this.calculator;
			}

			/// <summary>
			/// Returns the name fo the object.
			/// </summary>
			public override string Name
			{
				get
				{
					string name = base.Name;

					// Falls back to MemoryDisplayText, which is the configured label, not whether
					// memory currently holds a value.
					if (name == null)
						name = this.calculator.MemoryDisplayText;

					return name;
				}
				set
				{
					base.Name = value;
				}
			}

			/// <summary>
			/// Returns the parent for the object.
			/// </summary>
			public override AccessibleObject Parent
			{
				get
				{
					return this.calculator.AccessibilityObject;
				}
			}

			/// <summary>
			/// Returns the ole acc role.
			/// </summary>
			public override System.Windows.Forms.AccessibleRole Role
			{
				get
				{
					return AccessibleRole.StaticText;
				}
			}

			/// <summary>
			/// Returns the ole acc state.
			/// </summary>
			public override System.Windows.Forms.AccessibleStates State
			{
				get { return AccessibleStates.ReadOnly; }
			}

			/// <summary>
			/// Navigate to another object.
			/// </summary>
			/// <param name="navdir">Direction in which to navigate</param>
			/// <returns>The object in the given direction, or null.</returns>
			public override AccessibleObject Navigate(AccessibleNavigation navdir)
			{
				return this.calculator.NavigateChildren(navdir, this.AccessibleObject);
			}

			/// <summary>
			/// Bounds of the object.
			/// </summary>
			public override Rectangle Bounds
			{
				get
				{
					UIElement memoryElement = this.calculator.UIElement;
					UIElement textElement = null;

					if (null != memoryElement)
					{
						// The memory indicator is taken to be the last plain TextUIElement child
						// that is not the edit area's text element.
						foreach (UIElement childElement in memoryElement.ChildElements)
						{
							if (childElement is TextUIElement && !(childElement is CalculatorTextUIElement))
							{
								textElement = childElement;
							}
						}
					}

					Control control = memoryElement != null ? 
						memoryElement.Control : 
						null;

					// Check for a disposed control.
					if ( null != control && !control.IsDisposed && !control.Disposing )
						return control.RectangleToScreen( textElement.Rect );
					return Rectangle.Empty;
				}
			}
		}

		/// <summary>
		/// Returns the accessibility objects.
		/// </summary>
		protected override System.Windows.Forms.AccessibleObject CreateAccessibilityInstance()
		{
			return new UltraCalculatorAccessibleObject(this);
		}

		/// <summary>
		/// Returns the accessibility object for the memory indicator.
		/// </summary>
		protected virtual System.Windows.Forms.AccessibleObject CreateMemoryIndicatorAccessibilityInstance()
		{
			return new MemoryIndicatorAccessibleObject(this).AccessibleObject;
        }

		/// <summary>
		/// Returns the accessibility object for the edit area.
		/// </summary>
		protected virtual System.Windows.Forms.AccessibleObject CreateEditAreaAccessibilityInstance()
		{
			return new EditAreaAccessibleObject(this).AccessibleObject;
		}

		/// <summary>
		/// Returns the accessibility object for the memory indicator.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public System.Windows.Forms.AccessibleObject MemoryIndicatorAccessibilityObject
		{
			get
			{
				// Accessible objects are created once and cached. NavigateChildren compares
				// children by reference against these instances, so the same instances must be
				// reused.
				if (this.memIndicatorAccessibleObject == null)
                    this.memIndicatorAccessibleObject = this.CreateMemoryIndicatorAccessibilityInstance();

				return this.memIndicatorAccessibleObject;
			}
		}

		/// <summary>
		/// Returns the accessibility object for the edit area.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]		
		public System.Windows.Forms.AccessibleObject EditAreaAccessibilityObject
		{
			get
			{
				if (this.editAreaAccessibleObject == null)
					this.editAreaAccessibleObject = this.CreateEditAreaAccessibilityInstance();

				return this.editAreaAccessibleObject;
			}
		}

		System.Windows.Forms.AccessibleObject memIndicatorAccessibleObject;

		System.Windows.Forms.AccessibleObject editAreaAccessibleObject;

		/// <summary>
		/// Maps an accessible child to its cell in BasicButtonLayout and returns the neighbour in
		/// the requested direction. Returns null for unknown children, unsupported directions, or
		/// steps off the grid.
		/// </summary>
		internal AccessibleObject NavigateChildren(AccessibleNavigation direction, object child)
		{
			int childIndex;

			//find the index of the current child
			if (child == this.MemoryIndicatorAccessibilityObject)
				childIndex = MemoryIndicatorIndex;
			else if (child == this.EditAreaAccessibilityObject)
				childIndex = EditAreaIndex;
			else
			{
				// A button can be passed either as the CalculatorButton itself or as its
				// accessible object; both resolve to the same collection index.
				CalculatorButton button = child as CalculatorButton;

				if (button == null && child is CalculatorButton.CalculatorButtonAccessibleObject)
					button = ((CalculatorButton.CalculatorButtonAccessibleObject)child).Button;

				if (button == null)
					return null;

				// Button indices share the layout's number space with the negative EditAreaIndex,
				// MemoryIndicatorIndex and EmptySpaceIndex markers, so a real button index must be
				// zero or more.
				childIndex = this.Buttons.IndexOf(button);

				if (childIndex < 0)
					return null;
			}


			//find the row and column for the specified child
			int row = -1;
			int col = -1;

			// Layout is 6 rows by 8 columns, so numCalculatorRows is 6 and numCalculatorCols is 8;
			// navigation moves over this fixed grid whatever the Buttons collection holds.
			int numCalculatorRows = BasicButtonLayout.GetUpperBound(0) + 1;
			int numCalculatorCols = BasicButtonLayout.GetUpperBound(1) + 1;

			// Finds the first cell holding childIndex. Buttons spanning two cells, such as
			// Backspace in columns 3 and 4, resolve to their leftmost cell.
			for (int i = 0; i < numCalculatorRows; i++)
			{
				for (int j = 0; j < numCalculatorCols; j++)
				{
					if (BasicButtonLayout[i, j] == childIndex)
					{
						row = i;
						col = j;

						break;
					}
				}

				if (row != -1)
					break;
			}

			if (row == -1)
				return null;

			// The starting cell is kept so a step that lands back on it gives null instead of
			// looping forever.
			int originalRow = row;
			int originalCol = col;

			// Steps repeat until a cell holds a different child. Otherwise moving right from
			// Backspace would land on its own second cell and stop there.
			do
			{
				switch (direction)
				{
					case AccessibleNavigation.Left:
						col--;
						break;

					case AccessibleNavigation.Right:
						col++;
						break;

					case AccessibleNavigation.Up:
						row--;
						break;

					case AccessibleNavigation.Down:
						row++;
						break;

					// Next and Previous read the grid row by row. For example, row 2 col 7 (button
					// 20) gives raw index 2*8+7 = 23; Next makes it 24, which is row 3 col 0
					// (button 25).
					case AccessibleNavigation.Next:
					case AccessibleNavigation.Previous:
						{
							int delta = direction == AccessibleNavigation.Previous ? -1 : 1;
							int rawIndex = col + (row * numCalculatorCols);
							rawIndex = rawIndex + delta;

							// Previous from row 0 col 0 gives raw index -1. C# integer division
							// gives row 0 and col -1, so the bounds check below returns null.
							row = rawIndex / numCalculatorCols;
							col = rawIndex % numCalculatorCols;
						}
						break;

					default:
						return null;
				}

				// Leaving the grid in any direction ends navigation with null; it never wraps
				// around.
				if (row < 0 || col < 0 || row >= numCalculatorRows || col >= numCalculatorCols)
					return null;

				if (originalRow == row && originalCol == col)
					return null;

				int targetChildIndex = BasicButtonLayout[row, col];

				// Empty cells exist only in row 1, left of the memory indicator. Down from the
				// edit area or Up from the buttons below lands in them and is redirected to the
				// nearest non-button child rather than passing through.
				if (targetChildIndex == EmptySpaceIndex)
				{
					if (direction == AccessibleNavigation.Down)
						return this.MemoryIndicatorAccessibilityObject;
					else if (direction == AccessibleNavigation.Up)
						return this.EditAreaAccessibilityObject;
				}

				// Other directions skip empty cells and the child's own cells and keep stepping in
				// the same direction.
				if (targetChildIndex == childIndex || targetChildIndex == EmptySpaceIndex)
					continue;

				if (targetChildIndex == MemoryIndicatorIndex)
					return this.MemoryIndicatorAccessibilityObject;

				if (targetChildIndex == EditAreaIndex)
					return this.EditAreaAccessibilityObject;

				// The grid holds collection indices, so this only works while the Buttons
				// collection keeps the order built by InitializeBasicButtonCollection.
				if (targetChildIndex >= 0 && targetChildIndex < this.Buttons.Count)
					return this.Buttons[targetChildIndex].AccessibilityObject;

				return null;
			}
			while (true);
		}

		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// isInitializing is set before OnBeginInit and cleared after OnEndInit, so overrides run
		/// with the flag set. Symbol setters called in between skip the design-time auto-detect
		/// check.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			this.isInitializing = true;
			this.OnBeginInit();
		}

		void ISupportInitialize.EndInit()
		{
			this.OnEndInit();
			this.isInitializing = false;
		}

		/// <summary>
		/// Called when the component is first initialized.
		/// </summary>
		protected virtual void OnBeginInit()
		{
		}

		/// <summary>
		/// Called when initialization of the component is complete.
		/// </summary>
		protected virtual void OnEndInit()
		{
		}

		bool isInitializing;
		#endregion
	}
}
