#region Using directives

using System;
using System.Security;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;

using Infragistics.Shared;

using System.ComponentModel.Design;
using Infragistics.Win.UltraWinSpellChecker;
#endregion Using directives


namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// <p class="body">An UltraTextEditor is used to create the full featured text box with the additional capabilities of spell checking, formatting, and predefined masks for entering formatted data. </p>
	/// </summary>
	/// <remarks>
	/// <p class="body">The <b>UltraTextEditor</b> provides the best text user interface because of its integration with all the other set of controls that we provide. Users can rapidly develop powerful Windows applications by taking advantage of the <b>UltraTextEditor</b>. It can be used in an Office Web control style with a mask access and the availability of multiple formatting capabilities. We have also provided integrated spell checker, which enables you to use <b>UltraTextEditor</b> in a professional word processor application.</p>
	/// <p class="note"><b>Note:</b>The <see cref="UltraTextEditor"/> replaces the <b>UltraWinEditors.TextBox</b> control. The primary improvement is that editing is always on, character by character, in harmony with the rest of our controls. Another improvement is the added support in localization for setting the text alignment in cells, similar to the Office access. The <b>TextBox</b> control will continue to be supported, but in future releases they will no longer be shipping any enhancements for it.</p>
	///
	/// </remarks>
	[ ToolboxBitmap( typeof( UltraTextEditor ), "ToolboxBitmaps.CLR2.UltraTextEditor.png" ) ]
	[ Designer("Infragistics.Win.UltraWinEditors.UltraTextEditorDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(IDesigner)) ]
	
	[DefaultEvent("ValueChanged")]
	[DefaultProperty("Text")]
	[DefaultBindingProperty("Value")]
	[ LicenseProvider( typeof( Infragistics.Shared.UltraLicenseProvider ) ) ]
	[LocalizedDescription("LD_UltraTextEditor")]
	[Infragistics.Shared.ClassIdAttribute("UltraTextEditor")]
	public class UltraTextEditor : TextEditorControlBase, IProvidesEmbeddableEditor, IUltraLicensedComponent
	{
		#region Member Variables

		private const UIElementBorderStyle defaultBorderStyle = UIElementBorderStyle.Default;
		private const EmbeddableElementDisplayStyle defaultDisplayStyle = EmbeddableElementDisplayStyle.Default;
		private const bool defaultAcceptsTab = false;
		private const bool defaultAcceptsReturn = false;
		private const bool defaultAutoSize = true;
		
		

		

		private const CharacterCasing defaultCharacterCasing = CharacterCasing.Normal;
		private const bool defaultHideSelection = true;
		/// <summary>
		/// 32767 is the default maximum text length.
		/// </summary>
		private const int defaultMaxLength = 32767;
		private const bool defaultMultiline = false;
		internal const char defaultPasswordChar = '\0';
		private const bool defaultReadOnly = false;
		private const ScrollBars defaultScrollbars = ScrollBars.None;
		private bool autoSize = UltraTextEditor.defaultAutoSize;
		private bool wordWrap = UltraTextEditor.defaultWordWrap;
		private const bool defaultWordWrap = true;
		private const bool defaultAlwaysInEditMode = false;

		private Color transparentColor = Color.Transparent;

		private const bool defaultNullable = false;

		UltraLicense license;

		private EditorWithTextOwner embeddableOwner;

		private ScrollBars scrollBars = UltraTextEditor.defaultScrollbars;
		private bool multiline = UltraTextEditor.defaultMultiline;
		private char passwordChar = UltraTextEditor.defaultPasswordChar;
		private IUltraSpellChecker spellChecker;

		private EditorWithText editor;
		private EditorWithText editorCopy;		
		#endregion // Member Variables

		#region UIElement
		/// <summary>
		/// Read only access to the top element inside the control
		/// </summary>
		[ LocalizedDescription("LD_UltraTextEditor_P_UIElement") ]
		[ LocalizedCategory("LC_Misc") ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public UltraTextEditorUIElement UIElement
		{
			get
			{
				// This is null if mainElement is not an UltraTextEditorUIElement.
				return this.ControlUIElement as UltraTextEditorUIElement;
			}
		}

		#endregion // UIElement

		#region Constructor

		/// <summary>
		/// Initializes a new instance of an <see cref="UltraTextEditor"/>.
		/// </summary>
		public UltraTextEditor() : 
			
			base()
		{
			
			// attempt to retrieve license.
			//
			try
			{
				// If validation throws FileNotFoundException, license stays null and construction
				// continues.
				this.license = System.ComponentModel.LicenseManager
					.Validate(typeof(UltraTextEditor), this) as UltraLicense;
			}
			catch (System.IO.FileNotFoundException)
			{
				// licensing is not supported within this control
				// 

			}

			// The main element is created before the owner, and the owner constructor reads
			// ControlEditor. Keep this order.
			this.mainElement = new UltraTextEditorUIElement(this);            

			// EmbeddableEditorBase.PasteValue which is implemented by EditorWithText
			// needs an owner implemented by EditorWithTextOwner class.
			// 
			this.embeddableOwner = new EditorWithTextOwner( this );
		}

		#endregion // Constructor

		#region ControlUIElement

		/// <summary>
		/// Returns the main element of the control.
		/// </summary>
		protected override ControlUIElementBase ControlUIElement
		{
			get
			{
				return (UltraTextEditorUIElement)this.mainElement;
			}
		}

		#endregion // ControlUIElement

		#region Public Properties

		#region Behavior Properties

		#region PasswordChar

		/// <summary>
		/// Gets/sets the character to be displayed in place of the user typed character..
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property when you need to get the character entered by the user. It is useful if the <see cref="UltraTextEditor"/> is used in a dialog control and the value entered is confidential.</p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraTextEditor_P_PasswordChar") ]
		[ LocalizedCategory("LC_Behavior") ]		
		public virtual char PasswordChar 
		{
			get { return this.passwordChar;	}

			set
			{
				if ( value != this.passwordChar )
				{
					this.passwordChar = value;
					this.NotifyPropChange( PropertyID.PasswordChar );

					// While editing, the live TextBox takes the new value directly. Otherwise the
					// child elements are dirtied so the next layout reads the value through the
					// owner's GetPasswordChar.
					if ( this.ControlEditor.IsInEditMode )
                        this.ControlEditor.TextBox.PasswordChar = value;
					else
						this.UIElement.DirtyChildElements();
				}
			}
		}

		#endregion PasswordChar

		#region Multiline

		/// <summary>
		/// Gets/sets if the <see cref="UltraTextEditor"/> will contain multiple lines of text.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property when you need to create a <see cref="UltraTextEditor"/> with multiple lines of text.</p>
		/// <p class="body">If this property is set to <b>true</b>, the <see cref="UltraTextEditor"/> displays the text with multiple lines if there are embedded NewLine characters. You place the NewLine character either by typing CTRL+ENTER or CTRL+J or if the <see cref="AcceptsReturn"/> property is set to <b>true</b> pressing the ENTER key.</p>
		/// <p class="note"><b>Note: </b>If this property is set to <b>true</b>, the <see cref="UltraTextEditor"/> can hold a maximum of 64K of text. </p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraTextEditor_P_Multiline") ]
		[ LocalizedCategory("LC_Behavior") ]

		[Localizable(true)]
		public virtual bool Multiline 
		{
			get{ return this.multiline;	}

			set
			{
				if ( value != this.multiline )
				{
					this.multiline = value;

					// Switching back to single line with auto-size on recomputes the height before
					// listeners are notified.
					if ( !value && this.autoSize )
						this.AutoSizeControl( );

					this.NotifyPropChange( PropertyID.Multiline );

					// The in-edit TextBox is updated in place. When not editing, the display is
					// rebuilt on the next layout.
					if ( this.ControlEditor.IsInEditMode )
                        this.ControlEditor.TextBox.Multiline = value;
					else
						this.UIElement.DirtyChildElements();
				}
			}
		}

		#endregion // Multiline

		#region WordWrap

		/// <summary>
		/// Chnages the way the text wraps within a multiline text box.
		/// </summary>
		/// <remarks>
		/// <p class="body">When the <see cref="WordWrap"/> property is set to true, the <see cref="UltraTextEditor"/> wraps words automatically. With a value of <b>false</b>, text wraps only when the user presses the ENTER key.</p>
		/// <p class="notes"><b>Notes:</b><br></br>1. When the <see cref="Multiline"/> property is set to <b>false</b>, this property does not affect the behavior of the <see cref="UltraTextEditor"/>.<br></br>2. Setting <see cref="WordWrap"/> to <b>false</b> causes the Scrollbar property to default to <b>Vertical</b> if it was previously set to <b>Both</b>.</p> 
		/// </remarks>
		[LocalizedDescription("LD_UltraTextEditor_P_WordWrap")]
		[ LocalizedCategory("LC_Behavior") ]
		public virtual bool WordWrap 
		{ 
			get{ return this.wordWrap; }
			set
			{
				if ( value != this.wordWrap )
				{
					this.wordWrap = value;
					this.NotifyPropChange( PropertyID.WordWrap );

					if ( this.ControlEditor.IsInEditMode )
						this.ControlEditor.TextBox.WordWrap = value;
				}
			}
		}

		#endregion // WordWrap

		#endregion // Behavior Properties

		#region Misc Properties

		/// <summary>
		/// Returns the editor object associated with this control. Returns null if no editor has been created. This property is useful when you need to set the properties on the editors of the controls.
		/// </summary>
		/// <remarks>
		/// <p class="body">The Editor pattern of Infragistics controls provides for an architecture to create an editor that embodies the functionality of a control which contains an element that customizes the Ui of the control. The editor concept offers many benefits that include:</p>
		/// <p class="body">1. In process re-use of the control's functionality.<br>2. Containment of the control's functionality that allows the developer to customize the control's UI.</br>
		/// <br>3. The editor can be used in multiple places where the customized control UI is necessary.</br></p>
		/// <p class="body">The owner requests the editor passing in the owner context and editor context. For example, instead of passing a cell and column to the editor directly, you can create an editor owner using these objects and pass the editor owner to the editor. This allows you to handle specific moments of requests from the editor. For example, the UltraGrid creates a CellEditorOwner object that allows you to return information about the cell and the column. As 
		/// another example, the owner might want to do some custom formatting of the value, in which case the ApplyFormat delegate could be written and the format information could return a string that represents the formatted value.</p> 
		/// </remarks>
		EmbeddableEditorBase IProvidesEmbeddableEditor.Editor
		{
			get
			{
				return this.ProvidedEditor;
			}
		}




		#endregion // Misc Properties

		#endregion

		#region Methods

		#region DoesControlHandleKey

		/// <summary>
		/// Determines whether the input key is an input key that the control handles.
		/// </summary>
		/// <param name="keyData">Specifies a key, or a combination of a key and modifier keys.</param>
		/// <returns>true if the specified key is a regular input key; otherwise, false. </returns>
		protected override bool IsInputKey(Keys keyData)
		{
			// Tab and Shift+Tab are always reported as input keys so the control receives them.
			// The owner's IsKeyMapped then decides whether they move focus.
			if (keyData == Keys.Tab
				|| keyData == (Keys.Shift | Keys.Tab))
			{
				return true;
			}

			return this.ControlEditor.IsInputKey(keyData);
		}
		#endregion //DoesControlHandleKey

		#region DoesControlHandleChar

		/// <summary>
		/// Determines whether the input character is an input character that the control handles.
		/// </summary>
		/// <param name="charCode">The character to test. </param>
		/// <returns>true if the character is an input character that the control recognizes; otherwise, false.</returns>
		protected override bool IsInputChar(char charCode)
		{
			// If alt botton is pressed ignore, i.e alt + tab would not get handled
			//
			if ((Control.ModifierKeys & Keys.Alt) == Keys.Alt)
				return false;

			return true;
		}
		#endregion //DoesControlHandleChar

		#region ScrollToCaret

		/// <summary>
		/// Scrolls the <see cref="UltraTextEditor"/> to the current caret position. Each time a new line is inserted into the text, the <b>ScrollToCaret</b> method must be called to scroll the <see cref="UltraTextEditor"/> to the end of the text. 
		/// </summary>
		public void ScrollToCaret()
		{
			// This uses ControlEditor's TextBox directly.
			this.ControlEditor.TextBox.ScrollToCaret();
		}

		#endregion //ScrollToCaret

		#region GetAcceptsTab

		/// <summary>
		/// Returns true if tab key is treated as normal input. False if tab key should be treated as tab out key.
		/// </summary>
		/// <returns></returns>
		internal override bool GetAcceptsTab()
		{
			return this.AcceptsTab;
		}

		#endregion // GetAcceptsTab






        #region SpellChecker
		/// <summary>
		/// Gets/sets the spell checker component to use to do background spell checking of this edit control. 
		/// </summary>
		/// <remarks>
		/// <p class="body">Spell checking background thread is supported in the editors where background typing can take place. This allows us to do an on the fly spell checking and provide the spell checker error marker.</p>
		/// <p class="note"><b>Note:</b>If this property is set to null no background spell checking is done automatically. If this property is not set to null, then DoAutoSpellCheck gets called and GetSpellCheckSettings of the spell checking component gets called to determine what words to be spell checked.</p>
		/// </remarks>
		[DefaultValue( null )]
		[ LocalizedDescription("LD_UltraTextEditor_P_SpellChecker") ]
		[ LocalizedCategory("LC_Behavior") ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual IUltraSpellChecker SpellChecker
		{
			get { return this.spellChecker; }
			set
			{
				// Assigning the same checker again is a no-op, so the height is never adjusted
				// twice for one checker.
				if ( value != this.spellChecker )
				{
					// First set the member var
					//
					this.spellChecker = value;

					// If the control doesn't auto size itself, update its height to account
					// for the spell checker error marker.
					// 
					
					if ( this.autoSize && ! this.AutoSizeControl( ) && this.AutoSize )
					{
						// This adjustment only runs when the autoSize field is set,
						// AutoSizeControl reports that it did not resize, and AutoSize is still
						// true. Otherwise the height is left to auto-sizing.
						int newHeight = this.Height;
						if(this.spellChecker != null)
						{
							// This 3 pixels must stay equal to SpellCheckerErrorMarkerHeight. For
							// example, a height of 20 becomes 23 when a checker is attached and
							// returns to 20 when it is removed.
							newHeight += 3;
						}
						else
						{
							newHeight -= 3;
						}
						
						this.SetBounds(this.Left, this.Top, this.Width, newHeight, BoundsSpecified.Height);

					}

					// If the control is already editing, the new checker joins the current edit
					// session. Without this it would have no enter-edit notification for that
					// session.
					if ( null != this.spellChecker && null != this.ControlEditor && this.ControlEditor.IsInEditMode )
					{
						this.spellChecker.OnEnterEditMode( this.ControlEditor );
					}

					this.NotifyPropChange( PropertyID.SpellChecker );
				}

			}
		}

		#endregion // SpellChecker

		#endregion // Methods

		#region Private Properties

		#region AcceptsReturn

		/// <summary>
		/// Gets/sets a value indicating whether pressing ENTER in a multi-line <see cref="UltraTextEditor"/> control creates a new line of text or invokes the default button to close the dialog box.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use AcceptsReturn when multiple lines of the text are required.
		/// This property is only effective when the <see cref="UltraTextEditor"/> allows multiline text.
		/// The <see cref="Multiline"/> property determines whether or not to allow multiline text.
		/// </p>
		/// </remarks>
		[ LocalizedDescription("LD_UltraTextEditor_P_AcceptsReturn") ]
		[ LocalizedCategory("LC_Behavior") ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool AcceptsReturn
		{
			get
			{
                return this.ControlEditor.AcceptsReturn;
			}
			set
			{
                // The value lives on ControlEditor and this control keeps no field for it. The
                // external editor copy has to be updated separately.
                if (value != this.ControlEditor.AcceptsReturn)
				{
                    this.ControlEditor.AcceptsReturn = value;

					// Accepts return, accepts tab and basically any property on the editor has to be
					// synchronized with the embeddable editor that's inside of the editor collection.
					// 
					if ( this.HasExternalEditor )
						this.ProvidedEditor.AcceptsReturn = value;

					this.NotifyPropChange( PropertyID.AcceptsReturn );
				}
			}
		}

		#endregion // AcceptsReturn

		#region AcceptsTab

		/// <summary>
		/// Gets/sets a value indicating whether pressing tab in a multi-line <see cref="UltraTextEditor"/> control creates a new line of text or moves the focus off of the <see cref="UltraTextEditor"/>.
		/// </summary>
		[LocalizedDescription("LD_UltraTextEditor_P_AcceptsTab")]
		[ LocalizedCategory("LC_Behavior") ]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual bool AcceptsTab
		{
			get
			{
				return this.ControlEditor.AcceptsTab;
			}
			set
			{
				// As with AcceptsReturn, the value is stored on ControlEditor and mirrored to the
				// provided editor when one exists.
				if (value != this.ControlEditor.AcceptsTab)
				{
					this.ControlEditor.AcceptsTab = value;

					// Accepts return, accepts tab and basically any property on the editor has to be
					// synchronized with the embeddable editor that's inside of the editor collection.
					// 
					if ( this.HasExternalEditor )
						this.ProvidedEditor.AcceptsTab = value;

					this.NotifyPropChange( PropertyID.AcceptsTab );
				}
			}
		}

		#endregion // AcceptsTab	

		#region Scrollbars

		/// <summary>
		/// Gets/sets which <b>Scrollbar</b> to use within a <see cref="UltraTextEditor"/>.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use the <b>Scrollbars</b> property to display scrollbars in a multiline text box. This property can also be used to dynamically embed scrollbars in a multiline <see cref="UltraTextEditor"/> control (such as a console window).</p>
		/// <p class="note"><b>Note:</b> Setting the <see cref="WordWrap"/> value to <b>false</b> causes the Scrollbars property to default to <b>Vertical</b> if it was previously set to <b>Both</b>.</p> 
		/// </remarks>
		[LocalizedDescription("LD_UltraTextEditor_P_Scrollbars")]
		[ LocalizedCategory("LC_Behavior") ]
		public virtual ScrollBars Scrollbars
		{
			get { return this.scrollBars; }
			set
			{
				if (value != this.scrollBars)
				{
					this.scrollBars = value;
					// When no internal editor exists yet, the value is read later through the
					// owner's GetTextBoxScrollBars.
					if (this.InternalEditor != null)
						((EditorWithText)this.InternalEditor).ScrollBars = this.scrollBars;
					
                   
					this.NotifyPropChange(PropertyID.Scrollbars);
				}
			}
		}
		#endregion //Scrollbars

		#region EditorWithTextElement

		internal EditorWithTextUIElement EditorWithTextElement
		{
			get
			{
				return this.mainElement.GetDescendant( typeof( EditorWithTextUIElement ) )
					as EditorWithTextUIElement;
			}
		}

		#endregion // EditorWithTextElement

		#endregion // Private Properties

		#region Private Methods

		#region Reset Methods

		/// <summary>
		/// Resets AcceptsTab to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAcceptsTab()
		{
			this.AcceptsTab = false;
		}

		/// <summary>
		/// Resets AcceptsReturn to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAcceptsReturn()
		{
			this.AcceptsReturn = false;
		}




		/// <summary>
		/// Resets Multiline to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetMultiline()
		{
			// The extra dirty call forces a relayout even when the setter saw no change.
			this.Multiline = false;
			this.mainElement.DirtyChildElements();
		}

		/// <summary>
		/// Resets PasswordChar to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPasswordChar()
		{
			this.PasswordChar = UltraTextEditor.defaultPasswordChar;
			this.mainElement.DirtyChildElements();
		}

		

		/// <summary>
		/// Resets Scrollbars to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetScrollbars()
		{
			this.Scrollbars = UltraTextEditor.defaultScrollbars;
			this.mainElement.DirtyChildElements();
		}

		

		/// <summary>
		/// Resets WordWrap to its default value. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetWordWrap()
		{
			this.WordWrap = defaultWordWrap;
			this.mainElement.DirtyChildElements();
		}

		#endregion Reset Methods


		#region ShouldSerializeMethods

		#region ShouldSerializeAcceptsReturn

		/// <summary>
		/// ShouldSerialize for AcceptsReturn Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAcceptsReturn()
		{
			// The default is false, so only true is written.
			return this.AcceptsReturn;
		}

		#endregion // ShouldSerializeAcceptsReturn

		#region ShouldSerializeAcceptsTab

		/// <summary>
		/// ShouldSerialize for AcceptsTab Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeAcceptsTab()
		{
			return this.AcceptsTab;
		}

		#endregion // ShouldSerializeAcceptsTab

		#region ShouldSerializeMultiline

		/// <summary>
		/// ShouldSerialize for Multiline Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeMultiline()
		{
			return this.Multiline;
		}

		#endregion // ShouldSerializeMultiline

		#region ShouldSerializePasswordChar

		/// <summary>
		/// ShouldSerialize for PasswordChar Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializePasswordChar()
		{
			// With the default '\0' nothing is serialized. Any other character is written out.
			return UltraTextEditor.defaultPasswordChar != this.PasswordChar;
		}

		#endregion // ShouldSerializePasswordChar

		#region ShouldSerializeScrollbars

		/// <summary>
		/// ShouldSerialize for Scrollbars Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeScrollbars()
		{
			// Only values other than ScrollBars.None are serialized.
			return UltraTextEditor.defaultScrollbars != this.scrollBars;
		}

		#endregion // ShouldSerializeScrollbars

		#region ShouldSerializeWordWrap

		/// <summary>
		/// ShouldSerialize for WordWrap Property
		/// </summary>
		/// <returns></returns>
		protected bool ShouldSerializeWordWrap()
		{
			// WordWrap defaults to true, so it is serialized only when it is false.
			return !this.WordWrap;
		}

		#endregion // ShouldSerializeWordWrap

		#endregion // ShouldSerializeMethods






		#endregion // Private Methods

		#region Internal Methods

		internal void SynchronizeEditorProperties( )
		{
			// There is nothing to copy until both the editor and its copy exist.
			if ( null == this.editor || null == this.editorCopy )
				return;

			// The copy takes its values from editor, so editor is the source and editorCopy is the
			// target.
			this.editorCopy.AcceptsReturn = this.editor.AcceptsReturn;
			this.editorCopy.AcceptsTab = this.editor.AcceptsTab;

			// The scroll bars setting is synchronized as well since otherwise it would
			// default to Both and a client control may not show when you expect it to.
			//
			this.editorCopy.ScrollBars = this.editor.ScrollBars;
		}

		#endregion // Internal Methods

		#region Base Class Overrides

		internal protected override bool IsMultiline
		{
			get
			{
				return this.Multiline;
			}
		}

		internal protected override void ResolveControlAppearance( ref AppearanceData appData, ref AppearancePropFlags requestedProps )
		{
			// The control's own appearance is merged first, so explicitly set values win. The
			// steps below only fill properties that are still unset, and each clears its bit to
			// stop further resolution.
			this.MergeAppearance( ref appData, ref requestedProps );

			if ( ( requestedProps & AppearancePropFlags.BackColor ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.BackColor ) )
				{
					appData.BackColor = this.BackColor;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColor ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.ForeColor ) )
				{
					appData.ForeColor = this.ForeColor;
					requestedProps &= ~AppearancePropFlags.ForeColor;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.BackColorDisabled ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.BackColorDisabled ) )
				{
					// The disabled colors come from system colors rather than from the control's
					// BackColor and ForeColor.
					appData.BackColorDisabled = SystemColors.Control;
					requestedProps &= ~AppearancePropFlags.BackColorDisabled;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.ForeColorDisabled ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.ForeColorDisabled ) )
				{
                    appData.ForeColorDisabled = SystemColors.ControlDark;
					requestedProps &= ~AppearancePropFlags.ForeColorDisabled;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.BorderColor ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.BorderColor ) )
				{
					// An unset border color follows the fore color.
					appData.BorderColor = this.ForeColor;
					requestedProps &= ~AppearancePropFlags.BorderColor;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.ImageBackground ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.ImageBackground ) )
				{
					// The control's BackgroundImage is used only when no image came through; the
					// flag is cleared either way.
					if ( null == appData.ImageBackground )
					{
						appData.ImageBackground = this.BackgroundImage;
					}

					requestedProps &= ~AppearancePropFlags.ImageBackground;
				}
			}

			if ( ( requestedProps & AppearancePropFlags.Cursor ) != 0 )
			{
				if ( ! appData.HasPropertyBeenSet( AppearancePropFlags.Cursor ) )
				{
					if ( appData.Cursor == null )
					{
						appData.Cursor = this.Cursor;
					}

					requestedProps &= ~AppearancePropFlags.Cursor;
				}
			}
		}

		#endregion // Base Class Overrides

		#region EditorEventHandlers


		#region OnEditorMouseDown



		private void OnEditorMouseDown(object sender, EmbeddableMouseDownEventArgs e)
		{
			// We don't want to give the base grid the standard mouse handling. For ex, we don't
			// want to pan on a mouse drag.
			// 
			try
			{
				this.bypassMouseHandlingValue = true;
			}
			finally
			{
				this.bypassMouseHandlingValue = false;
			}
		}

		#endregion // OnEditorMouseDown

		#region OnEditorMouseUp
		private void OnEditorMouseUp(object sender, EmbeddableMouseEventArgs e)
		{
			// We don't want to give the base grid the standard mouse handling events. For ex,
			// we don't want to pan on a drag.
			// 
			try
			{
				this.bypassMouseHandlingValue = true;
			}
			finally
			{
				this.bypassMouseHandlingValue = false;
			}
		}

		#endregion // OnEditorMouseUp

		#endregion // EditorEventHandlers

		#region Design Time Attributes






		#region About

		/// <summary>
		/// Returns the version number of the control.
		/// </summary>
		[ParenthesizePropertyName(true)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Editor(typeof(AboutDialogEditor), typeof(UITypeEditor))]
		[LocalizedDescription("LD_UltraTextEditor_P_About")]
		[LocalizedCategory("LC_Design")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DesignOnly(true)]
		public object About 
		{
			get
			{
				return null;
			}
		}

		#endregion //About

		#endregion //Design Time Attributes

		#region IUltraLicensedComponent.License

		UltraLicense IUltraLicensedComponent.License
		{
			get
			{
				return this.license;
			}
		}

		#endregion

		#region Overrides to use specific overload

		/// <summary>
		/// Creates an instance of EditorWithText object.
		/// </summary>
		protected override EditorWithText CreateEditorWithText( )
		{
			return new EditorWithText( );
		}

		/// <summary>
		/// Creates an instance of EditorWithText object.
		/// </summary>
		protected override EditorWithText CreateEditorWithText( EmbeddableEditorOwnerBase owner )
		{
			return new EditorWithText( owner );
		}


		#endregion // Overrides to use specific overload

		#region Overrides

		#region CreateOwner

		/// <summary>
		/// Creates an instance of EditorOwner
		/// </summary>
		/// <returns></returns>
		protected override EmbeddableEditorOwnerBase CreateOwner()
		{
			// Each call creates a new owner bound to this control.
			return new EditorWithTextOwner(this);
		}
		#endregion //CreateOwner

		#endregion  Overrides

		#region CreateComponentRole
		/// <summary>
		/// Creates the role for the control.
		/// </summary>
		/// <returns>The <see cref="ComponentRole"/> for the control.</returns>
		protected override AppStyling.ComponentRole CreateComponentRole()
		{
			// The role is keyed to the UltraTextEditor component type.
			return new WinEditorsControlRole( this, StyleUtils.ComponentType.UltraTextEditor );
		}
		#endregion //CreateComponentRole

		#region SpellCheckerErrorMarkerHeight
		/// <summary>
		/// Returns the height of the spell checker error marker if any.
		/// </summary>
		protected internal override int SpellCheckerErrorMarkerHeight
		{
			get
			{
				// The marker is 3 pixels with a checker and 0 without one, matching the resize in
				// SpellChecker.
				return null == this.SpellChecker ? 0 : 3;
			}
		}
		#endregion //SpellCheckerErrorMarkerHeight

		#region OnSubObjectPropChange
		/// <summary>
		/// Called when a sub object owned by this object has has its properties changed.
		/// </summary>
		/// <param name="propChangeInfo">Object that encapsulates the PropChangeInfo</param>
		protected virtual void OnSubObjectPropChange(PropChangeInfo propChangeInfo)
		{
			//Always call the base implementation
			base.OnSubObjectPropChanged(propChangeInfo);

			

		}


		#endregion //OnSubObjectPropChange


	}

	#region EditorWithTextOwner

	/// <summary>
	/// An editor owner used for editors with text such as text editors.
	/// </summary>
	public class EditorWithTextOwner : TextEditorControlOwnerBase
	{
		#region Private Member Vars

		private UltraTextEditor control;
		private EditorWithText	editor;

		#endregion // Private Member Vars

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorWithTextOwner"/> class.
		/// </summary>
		/// <param name="control">Control with which this editor is associated.</param>
		public EditorWithTextOwner( UltraTextEditor control ) : base( control )
		{
			// This check runs after the base constructor has already received the control.
			if ( null == control )
				throw new ArgumentException( SR.GetString("LE_V2_Exception_3") );

			this.control = control;
			// The editor is captured once at construction, so a later replacement of ControlEditor
			// is not seen here.
			this.editor	 = control.ControlEditor;
		}

		#endregion // Constructor

		#region Base class overrides


		/// <summary>
		/// Function that determines the PasswordChar property. This prop 
		/// is used with single line text boxes that are to be used to collect
		/// things like a password.
		/// </summary>
		/// <param name="ownerContext">The context object</param>
		/// <param name="passwordChar">Indicates the placeholder object for the returned PasswordChar object.</param>
		/// <returns>True to indicate that the PasswordChar argument is not null and that value should be used.</returns>
		/// <remarks>
		/// <para class="body">By default the delegate is not wired up and the editor will assume that this mode is not supported.</para>
		/// <para class="body">If the editor is being used by the Grid as a cell editor, the GetPasswordChar method on the EditorOwner is called passing in the cell as the context parameter.  The owner should return a PasswordChar for that context.</para>
		/// </remarks>
		public override bool GetPasswordChar(
			object ownerContext, 
			out char passwordChar)
		{
			// This always returns true, so the control's value is used even when it is the default
			// '\0', which a WinForms TextBox treats as no masking.
			passwordChar = this.control.PasswordChar;
			return true;
		}


		/// <summary>
		/// Returns the spell checker to use to spell check the embeddable editor.
		/// </summary>
		/// <param name="ownerContext">Owner context.</param>
		/// <returns></returns>
		public override Infragistics.Win.UltraWinSpellChecker.IUltraSpellChecker GetSpellChecker( object ownerContext )
		{
			return this.control.SpellChecker;
		}



		/// <summary>
		/// Function that determines the WrapText property. This prop 
		/// is used with multiline text boxes to determine whether 
		/// text wrapping is supported on the editor.
		/// </summary>
		/// <param name="ownerContext">The context object</param>
		/// <returns>This property returns true if text wrapping is supported on the editor.</returns>
		/// <remarks>
		/// <para class="body">By default the delegate is not wired up and the editor will be passed a value of false for the WrapText property.</para>
		/// <para class="body">If the editor is being used by the Grid as a cell editor, the GetWrapText property on the EditorOwner is called passing in the cell as the context parameter.  The owner should return a boolean for that context.</para>
		/// </remarks>
		public override bool WrapText( object ownerContext )
		{
			// The owner reports the control's WordWrap setting as WrapText.
			return this.control.WordWrap;
		}

		#endregion Base class overrides

		#region DrawAsActive

		/// <summary>
		/// Returns whether the element should draw itself as active or not based on the context.
		/// </summary>
		/// <param name="ownerContext">Owner context that might be used to determine whether to draw the editor as active.</param>
		/// <returns></returns>
		public override DefaultableBoolean DrawAsActive( object ownerContext )
		{
			// The checks are ordered by priority: design mode first, then disabled, then hover or
			// focus in always-edit mode, and finally the active-form test.
			if ( this.DesignMode )
				return DefaultableBoolean.True;

			if ( ! this.control.Enabled )
				return DefaultableBoolean.False;

			if ( this.control.AlwaysInEditMode 
				&& EmbeddableElementDisplayStyle.Standard != this.control.DisplayStyleResolved )
			{
				// Focus anywhere inside the control, including the hosted TextBox, counts as
				// active.
				if ( this.control.ContainsFocus )
					return DefaultableBoolean.True;

				UltraTextEditorUIElement uiElement = this.control.UIElement;

				if ( null != uiElement )
				{
					if ( uiElement.IsMouseOverElement )
						return DefaultableBoolean.True;
					else
						return DefaultableBoolean.False;
				}
			}

			TextEditorControlBase.GetParentForm( this.control );

			// Non-standard display styles draw inactive when the control's form is not active.
			// Standard display style falls through to Default.
			if ( EmbeddableElementDisplayStyle.Standard != this.control.DisplayStyleResolved &&
				! Utilities.IsControlOnActiveForm( this.control ) )
				return DefaultableBoolean.False;

			return DefaultableBoolean.Default;
		}

		#endregion // DrawAsActive

		#region GetTextBoxScrollBars

		/// <summary>
		/// Used with multiline editors to specific the scrollbars to be added to the textbox.
		/// </summary>
		/// <param name="ownerContext">Owner context.</param>
		/// <returns></returns>
		public override ScrollBars GetTextBoxScrollBars( object ownerContext )
		{
			// The scroll bars come from the control's Scrollbars property.
			return this.control.Scrollbars;
		}

		#endregion // GetTextBoxScrollBars

		#region IsKeyMapped

		/// <summary>
		/// Indicates whether the editor can process the specified keys
		/// </summary>
		/// <param name="keyData"></param>
		/// <param name="element"><see cref="EmbeddableUIElementBase"/> element that's processing the keystroke</param>
		/// <returns></returns>
		public override bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element)
		{
			// This test must come before the general Tab rule, or Tab would always be mapped. Only
			// plain Tab is released, and only when both AcceptsTab and Multiline are true.
			// Shift+Tab stays mapped.
			if ( Keys.Tab == keyData && this.control.AcceptsTab && this.control.Multiline )
				return false;

			if (keyData == Keys.Tab
				|| keyData == (Keys.Shift | Keys.Tab))
				return true;

			// When in multiline mode, in the case of the text editors, Return key
			// should do normal processing.
			//
			if ( Keys.Return == keyData && this.control.Multiline && this.control.AcceptsReturn )
				return false;

			// Key data whose bits include Keys.Space is not mapped and is left to the text box.
			if ((keyData & Keys.Space) == Keys.Space)
				return false;

			// Keys not handled above go to the control's own input-key test.
			return this.control.InternalIsInputKey( keyData );


		}

		#endregion // IsKeyMapped
	}

	#endregion // EditorWithTextOwner

	#region UltraTextEditorUIElement

	/// <summary>
	/// Base Parent Image UIElement in UltraTextEditor
	/// </summary>
	public class UltraTextEditorUIElement : ControlUIElementBase
	{
		#region Member Variables

		private bool mouseOver;

		#endregion // Member Variables

		#region Constructor

		/// <summary>
		/// Constructor for the UltraTextEditorUIElement
		/// </summary>
		/// <param name="ultraTextEditor"></param>
		public UltraTextEditorUIElement( UltraTextEditor ultraTextEditor )
			: base( ultraTextEditor, ultraTextEditor )
		{
		}

		#endregion Constructor

		#region PositionChildElements
		/// <summary>
		/// Positions the child elements of this element.
		/// </summary>
		/// <remarks>
		/// <para class="body">This method is called only when the array of child elements is marked to have its contents verified. It can also be called explicitely by calling the VerifyChildElements method of this objects child elements collection. Positioning of the child elements is typically done by calling the Rect property of each child element causing the rectangle passed in to be used for its sizing. This method is usually overridden by derived classes where additional behaviors are required.</para>
		/// </remarks>
		protected override void PositionChildElements()
		{
			UltraTextEditor component = Control as UltraTextEditor;

			// The old collection is detached so ExtractExistingElement can pull a reusable editor
			// element out of it.
			UIElementsCollection oldElements = this.childElementsCollection;

			if ( null != this.childElementsCollection )
				this.childElementsCollection = null;

			// reuse existing editor element
			EditorWithTextUIElement existingEditorElement = (EditorWithTextUIElement)UIElement.ExtractExistingElement( 
				oldElements, typeof( EditorWithTextUIElement ), true );

			// If the editor element was not reused then we want to make sure to hook into
			// editor's mouse events so we can forward events from it.
			//
			bool hookIntoEmbeddableEditorEvents = null == existingEditorElement;

			EditorWithTextUIElement textElement = component.ControlEditor.GetEmbeddableElement( 
				this,  // parentElement 
				component.Owner,	// owner 
				component,	// context
				true,	// useEditMode 
				true,	// shouldOptionallyPosition 
				true,	// attachEventHandlers
				existingEditorElement ) as EditorWithTextUIElement;

			// The editor element fills the area inside the borders.
			textElement.Rect = this.RectInsideBorders;

			this.ChildElements.Add( textElement );

			if ( hookIntoEmbeddableEditorEvents )
				component.HookIntoEditorMouseEvents( textElement );
		}
		#endregion PositionChildElements

		#region InitAppearance

		/// <summary>
		/// Called after the attributes for the element have been resolved. Derived classes
		/// can overide this methods to modify their attributes before they get applied to
		/// the object.
		/// </summary>
		/// <param name="appearance">The appearance object containing the attribute values.</param>
		/// <param name="requestedProps">Specifies the property to resolve</param>
		/// <remarks>
		/// <p class="body">This method is called after the element's attributes have been resolved and before they have been applied to the object. Calling the appearance data objects ResolveAppearance method is how this object's attributes are questioned and return resolved. This method allows the element to modify the attribute values to meet its own requirements before they are applied to the object.</p>
		/// </remarks>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			UltraTextEditor ultraTextEditor = (UltraTextEditor)this.Control;
			// The control resolves first, so its values take precedence over the base element's
			// defaults.
			ultraTextEditor.ResolveAppearance( ref appearance, ref requestedProps );

			base.InitAppearance( ref appearance, ref requestedProps );
		}

		#endregion // InitAppearance

		#region OnPreMouseDown

		/// <summary>
		/// Called before the mouse down event has been processed by the element.
		/// </summary>
		/// <param name="msgInfo">Object that encapsulates information about the mouse message.</param>
		/// <returns>True if the method processed the mouse down event. False to continue standard processing for the message.</returns>
		protected override bool OnPreMouseDown( ref MouseMessageInfo msgInfo )
		{
			// We don't want to give the base grid the standard mouse handling. For ex, we don't
			// want to pan on a mouse drag.
			// 
			UltraTextEditor ultraTextEditor = (UltraTextEditor)this.Control;
			// While BypassMouseHandling is set, the press is reported as handled and the base
			// processing is skipped.
			if ( ultraTextEditor != null && ultraTextEditor.BypassMouseHandling )
				return true;

			return base.OnPreMouseDown(ref msgInfo);
		}

		#endregion // OnPreMouseDown		
  
		#region OnMouseUp

		/// <summary>
		/// This is the lowest level virtual method for the MouseUp windows message. 
		/// If OnMouseUp returns false a mouse up event will be raised. Derived elements 
		/// should override this method to handle necessary mouse ups and can then call this base 
		/// class method if they do not want the event to be raised, otherwise there is no need to 
		/// call the public method. This method is also passed indications about other
		/// mouse button states such as the control key and the containerPanel's rectangle for 
		/// drawing purposes.
		/// </summary>
		protected internal override bool OnMouseUp( System.Windows.Forms.MouseEventArgs e )
		{
			// We don't want to give the base grid the standard mouse handling. For ex, we don't
			// want to pan on a mouse drag.
			// 
			UltraTextEditor ultraTextEditor = (UltraTextEditor)this.Control;
			// This follows the same rule as OnPreMouseDown for the release.
			if ( ultraTextEditor != null && ultraTextEditor.BypassMouseHandling )
				return true;

			return base.OnMouseUp( e );
		}
		#endregion // OnMouseUp

		#region BorderSides

		/// <summary>
		/// Specifies border sides for the UI element which will be passed to the drawing functions.
		/// </summary>
		public override Border3DSide BorderSides
		{
			get
			{
				// All four border sides are drawn.
				return Border3DSide.All;
			}
		}

		#endregion // BorderSides

        #region OnMouseEnter

        /// <summary>
        /// Called when the mouse enters the element.
        /// </summary>
        protected internal override void OnMouseEnter()
        {
            // The flag is the fallback that IsMouseOverElement uses when no embeddable child
            // exists.
            this.mouseOver = true;

            UltraTextEditor textEditor = this.Control as UltraTextEditor;
            
            // In always-edit mode the active look depends on hover, so the children are rebuilt to
            // redraw.
            if ( textEditor.AlwaysInEditMode )
                this.DirtyChildElements();

            base.OnMouseEnter();
        }
    
		#endregion // OnMouseEnter

		#region OnMouseLeave

		/// <summary>
		/// Called when the mouse leaves an element. This is only called if the OnMouseEnter was previously
		/// called for the element.
		/// </summary>
		protected internal override void OnMouseLeave()
		{
			this.mouseOver = false;

			UltraTextEditor textEditor = this.Control as UltraTextEditor;

			// Leaving the element needs the same redraw as entering it so the hover look is
			// removed.
			if ( textEditor.AlwaysInEditMode )
				this.DirtyChildElements();

			base.OnMouseLeave();
		}

		#endregion // OnMouseLeave
        
        #region IsMouseOverElement

        internal bool IsMouseOverElement
		{
			get
			{
				EmbeddableUIElementBase embeddableElement = this.EmbeddableElement;
				// Hot tracking on the embeddable child takes priority. mouseOver is only used when
				// there is no child.
				return null != embeddableElement ? embeddableElement.IsHotTracking : this.mouseOver;
			}
		}

		#endregion // IsMouseOverElement

        #region EmbeddableElement

        internal EmbeddableUIElementBase EmbeddableElement
        {
            get
            {
                // This returns the first descendant of that type, or null before any layout.
                return this.GetDescendant( typeof( EmbeddableUIElementBase ) )
                    as EmbeddableUIElementBase;
            }
        }

        #endregion // EmbeddableElement

        #region UIRole

        /// <summary>
        /// Override of UIRole property. Returns the <b>Role</b> object that is associated as the control's default role .
        /// </summary>		
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                WinEditorsControlRole componentRole = this.GetComponentRole() as WinEditorsControlRole;
                // Without a WinEditorsControlRole the base role is used.
                if (componentRole != null)
                    return StyleUtils.GetRole(this.GetComponentRole(), StyleUtils.GetMainRole(componentRole.ComponentType));

                return base.UIRole;
            }
        }

        #endregion

		#region DrawBackColor

		/// <summary>
		/// Does not draw a back color for this element.
		/// </summary>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
		}

		#endregion DrawBackColor

		#region RightToLeft

		/// <summary>
		/// Returns the right to left setting of the associated control.
		/// </summary>
		public override System.Windows.Forms.RightToLeft RightToLeft
		{
			get
			{
				// The setting always follows the control's RightToLeft.
				return this.Control.RightToLeft;
			}
		}

		#endregion RightToLeft
	}

	#endregion UltraTextEditorUIElement
}
