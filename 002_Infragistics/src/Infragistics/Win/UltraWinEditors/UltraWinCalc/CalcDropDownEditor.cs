using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Design;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
	/// <summary>
	/// An embeddable editor that uses a drop down window with an <see cref="UltraCalculatorDropDown"/>. 
	/// </summary>
	/// <seealso cref="UltraCalculatorDropDown"/>
	/// <seealso cref="UltraCalculator"/>
	/// <remarks>
	/// <p class="body">Create a <b>CalcDropDownEditor</b> to use an UltraCalculatorDropDown as an embedded editor, for example in grid cells.</p>
	/// </remarks>
	public class CalcDropDownEditor : EditorWithTextAndDropDownBase, IEmbeddableTextBoxListener
	{
		internal const string AppStylingSharedObjectName = "CalcDropDownEditor";
		// The drop down control being used by this editor
		private UltraCalculatorDropDown ultraCalculatorDropDown;
		//Cancel the keydown val if the last one caused the editor
		//to close up
		//
		private bool lastKeyDownCausedCloseUp = false;

		/// <summary>
		/// Set only by the parameterless constructor, so OnDispose disposes the drop down only when
		/// this editor created it. A control passed in by the caller stays owned by the caller.
		/// </summary>
		private bool createdDropdownControl;
		/// <summary>
		/// Constructor that constructs its own drop down control.
		/// </summary>
		public CalcDropDownEditor( )
		{
			this.ultraCalculatorDropDown = new UltraCalculatorDropDown( );
			this.createdDropdownControl = true;
		}

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="control">The drop down control to use with the editor.</param>
        /// <exception cref="Exception"><paramref name="control"/> is null.</exception>
        public CalcDropDownEditor(UltraCalculatorDropDown control)
		{
			// Fails fast, because every member reaches the calculator through this control and
			// would otherwise throw later on first use.
			if (control == null)
			{
				throw new Exception(Shared.SR.GetString ("LER_CalcDropDownEditor_ControlParameterCannotBeNull"));	
			}
			this.ultraCalculatorDropDown = control;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="defaultOwner">Default owner of the editor.</param>
		/// <param name="control">The drop down control to use with the editor.</param>
        /// <exception cref="Exception"><paramref name="control"/> is null.</exception>
        public CalcDropDownEditor(EmbeddableEditorOwnerBase defaultOwner, UltraCalculatorDropDown control) : base( defaultOwner )
		{
			if (control == null)
			{
				throw new Exception(Shared.SR.GetString ("LER_CalcDropDownEditor_ControlParameterCannotBeNull"));	
			}
			this.ultraCalculatorDropDown = control;
		}

		/// <summary>
		/// Indicates whether the value of the control being dropped down should be committed.
		/// </summary>
		protected override bool ShouldCommitControlToDropValue
		{
			get
			{
				// The host control decides whether its value is committed back to the editor on
				// close up, for example by whether the user confirmed the calculation.
				return this.UltraCalculatorDropDown.CalcDropDownHost.ShouldCommitControlValue( );
			}
		}

		/// <summary>
		/// Creates the UIElement of this editor.
		/// </summary>
		/// <param name="parentElement"></param>
		/// <param name="owner"></param>
		/// <param name="ownerContext"></param>
		protected override EditorWithTextAndDropDownUIElementBase CreateEmbeddableUIElement(UIElement parentElement,
												  EmbeddableEditorOwnerBase owner,
												  object ownerContext,
												  bool includeEditElements,
												  bool reserveSpaceForEditElements,															  
												  bool drawOuterBorders,
												  bool isToolTip)
		{			
			return new EmbeddableCalcDropDownUIElement( parentElement, owner, this, ownerContext,
				includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip );
		}

		/// <summary>
		/// Does a drop down of the control.
		/// </summary>
		/// <returns></returns>
		protected override bool DoDropDown( )
		{
			// Attaches the shared host to this editor before dropping down. Cloned editors share
			// the same drop down, so the host must be pointed at whichever editor is opening it.
			this.UltraCalculatorDropDown.CalcDropDownHost.AttachToCalcDropDownEditor( this );

			return base.DoDropDown( );
		}

		/// <summary>
		/// Called to initialize the control being dropped down before it's called.
		/// </summary>
		protected override void InitControlToDropValue( )
		{
			// Resets the host and clears the calculator, so nothing from an earlier session or
			// from another editor sharing the control carries into this one.
			this.UltraCalculatorDropDown.CalcDropDownHost.ResetControl( );

            this.Calculator.Clear();

			if ( this.UltraCalculatorDropDown.CaclulatorDropDownStyle == CaclulatorDropDownStyle.KeepCurrentValue )
			{
				try
				{
					// Used only as a check: any text decimal cannot parse throws and falls into
					// the catch, which leaves the calculator empty rather than part-filled.
					decimal.Parse( this.TextBox.Text );

					// Replays the text one character at a time as button presses. For "12.5" that
					// means pushing "1", "2", "." and "5".
					for ( int i = 0; i < this.TextBox.Text.Length; i++ ) 
					{
						char c = this.TextBox.Text[i];
						if ( i == 0 && c == '-' )
							continue;
						this.Calculator.PushButton( c.ToString( ) );
					}

					// After the digits are entered, the sign is applied with the +/- key. For "-3"
					// the character "3" is pushed first, then "+/-".
					if ( this.TextBox.Text.StartsWith( "-" ) ) 
					{
						this.Calculator.PushButton( "+/-" );
					}
				}
				catch
				{
					// Also covers any exception thrown while pushing buttons part way through, so
					// a partial value is never shown.
					this.Calculator.Clear();
				}
			}
		}

		/// <summary>
		/// Returns the editor element type
		/// </summary>
		/// <returns></returns>
		public override Type GetEmbeddableElementType( )
		{
			return typeof(EmbeddableCalcDropDownUIElement); 
		}

		/// <summary>
		/// Provides a custom implementation for disposing an editor.
		/// </summary>
		protected override void OnDispose() 
		{
            // Dispose off the drop down as well
            //
			if ( createdDropdownControl )
				if ( this.ultraCalculatorDropDown != null )
					this.ultraCalculatorDropDown.Dispose( );

			base.OnDispose();
		}

		/// <summary>
		/// Returns whether a key press is a regular input key or a special navigational or control key, which does
		/// not require Windows Forms preprocessing in order to receive normal key down and press behavior.
		/// </summary>
		/// <param name="keyData">A <see cref="System.Windows.Forms.Keys"/> value representing the key to check</param>
		/// <returns>True if the input key does not require preprocessing by the windows forms manager in order to access standard key behaviors.</returns>
		/// <remarks>
		/// <p class="body">This method returns false if the editor is not in edit mode. If the drop down 
		/// is not visible it returns false for the return and escape keys. Otherwise it returns 
		/// the value of the UltraCalculator's InternalIsInputKey method.</p>
		/// <seealso cref="UltraCalculator.InternalIsInputKey"/>
		/// </remarks>
		public override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			if (! this.IsInEditMode)
			{
				return false;
			}

			if ( ! this.IsDroppedDown )
			{
				// While closed, Return and Escape are left to normal key preprocessing, so the
				// owner (such as a grid) can still commit or cancel the edit.
				if (keyData == Keys.Return ||
					keyData == Keys.Escape )
				{
					return false;
				}
			}

			return this.Calculator.InternalIsInputKey( keyData );
		}

		#region Expanding Infragistics.Win.EmbeddableEditorBase properties exposed to user

		/// <summary>
		/// Gets or sets the value of the editor.
		/// </summary>
		public override object Value
		{
			get
			{
				// The value is only available while editing, because ElementBeingEdited supplies
				// the owner and context for the conversion.
				if ( ! this.IsInEditMode )
					throw new ArgumentException( Shared.SR.GetString( "LE_ArgumentException_15" ) );

				string newMessage = null;
				bool haveValidValue;
				object val = this.GetDataFilteredDestinationValue( ConversionDirection.EditorToOwner, out haveValidValue, this.ElementBeingEdited.Owner, this.ElementBeingEdited.OwnerContext, out newMessage );
				
				if ( ! haveValidValue )
				{
					// Without a data filter that handles this direction, the raw editor value is
					// returned instead of failing. Only when that is null, or a filter claims the
					// conversion, does an invalid value throw.
					if ( null == this.DataFilter || DefaultableBoolean.True != this.CanHandleConversionInternal( ConversionDirection.EditorToOwner ) )
					{
						if ( null != this.EditorValue )
							return this.EditorValue;
					}
					
					// A message supplied by the conversion takes precedence over the generic one.
					if ( null == newMessage )
						throw new Exception( Shared.SR.GetString( "LE_Exception_140" ) );
					else
						throw new Exception( newMessage );
				}

				return val;
			}
			set
			{
				base.Value = value;
			}
		}

		/// <summary>
		/// Returns true if a data filter is set, or if the type is <see cref="System.Decimal"/>, <see cref="System.Int32"/>,
		/// <see cref="System.Int64"/>, <see cref="System.Single"/>, <see cref="System.Double"/>, <see cref="System.String"/>
		/// or a type whose converter can convert to <see cref="System.Decimal"/>.
		/// </summary>
		/// <returns>True if the type can be rendered, false otherwise.</returns>
		public override bool CanRenderType( Type type )
		{
			if ( this.DataFilter != null )
				return true;

			if ( (Type) null != type )
			{
				if ( typeof(decimal) == type ||
					typeof(System.Int32) == type   ||
					typeof(System.Int64) == type   ||
					typeof(System.Single) == type  ||
					typeof(double) == type  ||
					typeof(string) == type )
				{
					return true;
				}

				TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter( type );

				// Types whose converter can produce a decimal are accepted too, which matches the
				// decimal result this editor returns.
				if ( converter != null && converter.CanConvertTo( typeof(decimal) ) )
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true if a data filter is set, or if the type is <see cref="System.Decimal"/>, <see cref="System.Int32"/>,
		/// <see cref="System.Int64"/>, <see cref="System.Single"/>, <see cref="System.Double"/>, <see cref="System.String"/>
		/// or a type whose converter can convert to <see cref="System.Decimal"/>.
		/// </summary>
		/// <returns>True if the type can be edited, false otherwise.</returns>
		public override bool CanEditType(Type type)
		{
			if ( this.DataFilter != null )
				return true;

			if ( (Type) null != type )
			{
				if ( typeof(decimal) == type ||
					typeof(System.Int32) == type   ||
					typeof(System.Int64) == type   ||
					typeof(System.Single) == type  ||
					typeof(double) == type  ||
					typeof(string) == type )
				{
					return true;
				}

				TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter( type );

				if ( converter != null && converter.CanConvertTo( typeof(decimal) ) )
				{
					return true;
				}
			}

			return false;
		}

		#endregion Expanding Infragistics.Win.EmbeddableEditorBase properties exposed to user

		#region ControlToDrop

		/// <summary>
		/// The control to drop down.
		/// </summary>
		protected override Control ControlToDrop
		{
			get
			{
				return this.UltraCalculatorDropDown.CalcDropDownHost;
			}
		}

		/// <summary>
		/// Returns the display value of the calculator in the drop down.
		/// </summary>
		protected override object ControlToDropValue
		{
			get
			{
				// This display value is what the editor receives back from the drop down, before
				// GetAutoConvertedDestinationValue turns it into a decimal.
				return this.Calculator.DisplayValue;
			}
		}

		#endregion ControlToDrop

		#region UltraCalculatorDropDown

		/// <summary>
		/// Property to get the embedded editors calculator drop down control.
		/// </summary>
		protected UltraCalculatorDropDown UltraCalculatorDropDown
		{
			get
			{
				return this.ultraCalculatorDropDown;
			}
		}

		#endregion UltraCalculatorDropDown

		#region Calculator

		/// <summary>
		/// Property to get the calculator object in the drop down control.
		/// </summary>
		protected UltraCalculator Calculator
		{
			get
			{
				return this.UltraCalculatorDropDown.CalcDropDownHost.UltraCalculator;
			}
		}

		#endregion Calculator

		#region OnKeyDown

		void IEmbeddableTextBoxListener.OnKeyDown( KeyEventArgs e )
		{
			// Only keys the calculator accepts are routed to it while it is open. All other keys
			// fall through to the text box.
			if ( this.IsDroppedDown && this.Calculator.InternalIsInputKey( e.KeyData ) ) 
			{
				this.Calculator.ProcessKeyDown( e.KeyData );

				// Return always closes the drop down. The equals key closes it only when
				// AutoCloseUpOnEquals is set.
				if ( e.KeyData == Keys.Return 
					|| e.KeyData == Keys.Oemplus && this.UltraCalculatorDropDown.AutoCloseUpOnEquals )
				{
                    //Set flag that indicates that we closed up the control
                    //
                    lastKeyDownCausedCloseUp = true;

                    this.CloseUp( );
				}

				e.Handled = true;
			}	
		}

		#endregion OnKeyDown

		#region OnKeyPress

		void IEmbeddableTextBoxListener.OnKeyPress( KeyPressEventArgs e )
		{
			if ( this.IsDroppedDown )
			{
				// While open, every character goes to the calculator through OnKeyDown, so it is
				// kept out of the text box.
				e.Handled = true;
			}	

			if ( lastKeyDownCausedCloseUp)
			{
				// Cleared on the first KeyPress after close up, so only that single press is
				// suppressed.
				this.lastKeyDownCausedCloseUp = false;
				e.Handled = true;
			}
		}

		#endregion OnKeyPress

		#region Clone

		/// <summary>
		/// Clones an editor.
		/// </summary>
		/// <param name="defaultOwner"></param>
		/// <returns></returns>
		public override EmbeddableEditorBase Clone(EmbeddableEditorOwnerBase defaultOwner)
		{
			// The clone shares this editor's drop down control instead of creating its own, so
			// disposing the clone never disposes that control.
			CalcDropDownEditor newEditor = new CalcDropDownEditor( defaultOwner, this.ultraCalculatorDropDown );

			newEditor.InitializeFrom( this );

			return newEditor;
		}

		#endregion Clone

		#region GetAutoConvertedDestinationValue

		/// <summary>
		/// Automatically converts a value.
		/// </summary>
		/// <param name="direction"></param>
		/// <param name="sourceVal"></param>
		/// <param name="destinationType"></param>
		/// <param name="isValidConversion"></param>
		/// <param name="owner"></param>
		/// <param name="ownerContext"></param>
		/// <returns></returns>
		protected override object GetAutoConvertedDestinationValue( ConversionDirection direction, object sourceVal, Type destinationType, out bool isValidConversion, EmbeddableEditorOwnerBase owner, object ownerContext )
		{
			if ( ConversionDirection.EditorToOwner == direction )
			{
				object retVal = sourceVal;
				// Always reports success for this direction. A value that cannot be parsed is
				// passed through unchanged instead of being rejected.
				isValidConversion = true;

				if ( null != retVal )
				{
					try
					{
						// Converts through the value's string form, so "1.50" becomes 1.50m.
						// Values that fail to parse are silently left as they were.
						retVal = Decimal.Parse( retVal.ToString( ) );
					}
					catch { }
				}

				return retVal;
			}

			// The owner-to-editor direction keeps the base conversion.
			return base.GetAutoConvertedDestinationValue( direction, sourceVal, destinationType, out isValidConversion, owner, ownerContext );
		}

		#endregion GetAutoConvertedDestinationValue
	}
}
