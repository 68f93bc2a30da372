#region Using directives

using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using Infragistics.Shared;
using Infragistics.Overrides;
using Infragistics.Versioning;
using Infragistics.Win.Editors;
using Infragistics.Win.UltraColorPalette;

#endregion


namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>
    /// A control that provides the functionality to select a color.
    /// </summary>
    /// <remarks>
    /// <para class="body">UltraColorPicker provides the capability to select a color from a palette of colors.
    /// The color palette can be customized with custom colors. UltraColorPicker also provides the functionality
    /// to pick a custom from the system color dialog.
    /// </para>
    /// <para class="body">
    /// The UltraColorPicker provides additional capability 
    /// over ColorPickerEditor.
    ///  In addition to picking color from ColorPalette, it also allows 
    /// you to enter a color value as a string value. The color could be in HTML form or 
    /// color name. The format of the string could either be like:"#AAFF5B", or "OrangeRed"
    /// Spaces are automatically trimmed out of the string when it is converted to a color.
    /// Upon reading Text, it is in the format as like "OrangeRed: Color [A=255, R=255, G=165, B=0]"
    /// </para>
    /// <para class="body">The Color property is used to set/retrieve the color value. The initial color value defaults to <see cref="System.Windows.Forms.Control">Control</see> color. If the user picks any other color, it is stored in this property. The return value is always an opaque color. The property supports binding.</para>
    /// <para class="body">The DefaultColor property is used to set the default color. The initial default color defaults to <see cref="System.Windows.Forms.Control">Control</see> color. This color is used internally to paint the checked state when the Color is not opaque. Also any API that Resets the color to default uses this color. This color must be opaque. Setting this to a transparent color disables the editor.</para>
    /// <para class="body">The AllowEmpty property decides if Empty color is allowed in the color dialog box. This is needed for UltraControls to allow nullable feature to the users.</para>
    /// <para class="body">This control can be put into edit mode programmatically at run time. Depending on the style it can be edited as a color palette or as a text box.</para>
    /// <para class="body"><b>Control appearance access:</b> The UltraColorPicker can have appearance settings applied directly to it and
    /// to its Appearance object through the Appearance property. When an AppearanceHolder or the Appearance
    /// object itself is needed, it can be accessed using the ColorPickerAppearance property. Using the ColorPickerAppearance
    /// property of the control assures that the proper control level appearance is accessed, otherwise
    /// it is possible to access the wrong appearance data because the control must resolve which one is appropriate
    /// based on its current state.</para> 
    /// </remarks>
    [ Designer("Infragistics.Win.UltraWinEditors.UltraColorPickerDesigner, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.ComponentModel.Design.IDesigner)) ]
    [ DefaultProperty("Color") ]
    [ DefaultEvent("ColorChanged") ]
    [ LicenseProvider(typeof(Infragistics.Shared.UltraLicenseProvider)) ]
    [ ToolboxBitmapAttribute(typeof(UltraTextEditor), "ToolboxBitmaps.CLR2.UltraColorPicker.png") ]
    [ Description("LD_UltraColorPicker") ]
	public class UltraColorPicker : EditorWithTextDropDownControlBase, IProvidesEmbeddableEditor
        , Infragistics.Shared.IUltraLicensedComponent
    {

		#region Private Variables

		// License object
		//
		private Infragistics.Shared.UltraLicense license = null;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// The color, the default color and the last committed color all start as the system
		/// Control color, so a new picker raises no change until a different color is set.
		/// </summary>
		private Color colorValue = System.Drawing.SystemColors.Control;
        private Color defaultColorValue = System.Drawing.SystemColors.Control;
		private bool				allowEmpty = true;
        private ColorPickerEditorStyle style = ColorPickerEditorStyle.Default;

		// local copy of palettes
		private UltraPaletteInfo paletteInfo = null;

		// We need a private container because we will be having a private paletteInfo object at run-time.
		private IContainer componentContainer = null;
		/// <summary>
		/// This holds the color last reported through the change events. OnValueChanged compares
		/// against it, so equal edits raise no events.
		/// </summary>
		private Color lastValidColor = System.Drawing.SystemColors.Control;
		//
		#endregion //Private Variables

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="UltraColorPicker"/> class.
		/// </summary>
		public UltraColorPicker()
        {
            // Infragistics License 
            //
            try
            {
                // A missing license file is ignored, so the control is still built and the license
                // stays null.
                this.license = LicenseManager.Validate(typeof(UltraColorPicker), this) as Infragistics.Shared.UltraLicense;
            }
            catch (System.IO.FileNotFoundException) 
            {
            }

			// This call is required by the Windows.Forms Designer
			//
			InitializeComponent();
        }

		#endregion //Constructor	

		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();

        }

		#endregion	//InitializeComponent

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		protected override void Dispose( bool disposing )
		{
			// This disposes only the designer container made in InitializeComponent. The palette
			// container created on demand is not disposed here.
			if ( disposing && components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#endregion	//Dispose

        private ColorPickerEditor ColorPickerEditor
        {
            // This is null if ControlEditor is not a ColorPickerEditor. Every member below uses it
            // without a null check, so the editor must come from CreateEditorWithText.
            get { return this.ControlEditor as ColorPickerEditor; }
        }

		/// <summary>
		/// Called when the edit mode is entered.
		/// </summary>
		/// <param name="args">Event args.</param>
        protected override void OnAfterEnterEditMode(System.EventArgs args)
        {
            // The stored settings are pushed into the editor after the base has entered edit mode.
            // From then on, the editor holds AllowEmpty, DefaultColor and Style, and the getters
            // read them from it.
            base.OnAfterEnterEditMode(args);
            ColorPickerEditor.AllowEmpty = this.allowEmpty;
            ColorPickerEditor.DefaultColor = defaultColorValue;
            ColorPickerEditor.Style = style;
            Color colorVal;
            // The value given to the editor follows the same rules as the Color getter. An empty
            // color becomes the default unless empty is allowed, and a system color becomes the
            // default in palette style, because a palette cannot show a system color.
            if (colorValue == System.Drawing.Color.Empty && !this.AllowEmpty)
                colorVal = this.DefaultColorResolved;
            else if (colorValue.IsSystemColor && this.StyleResolved == ColorPickerEditorStyle.ColorPalette)
                colorVal = this.DefaultColorResolved;
            else
            {
                colorVal = colorValue;
            }

            ColorPickerEditor.Value = colorVal;
            // The starting value becomes the baseline, so entering edit mode does not count as a
            // color change.
            this.lastValidColor = colorVal;
        }

        #region Color

        #region ShouldSerializeColor

        /// <summary>
        /// Returns true if the color contains any Non Default values.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        protected bool ShouldSerializeColor()
        {
            // In edit mode the editor holds the live value, so it decides whether the color is
            // serialized.
            if (ColorPickerEditor.IsInEditMode)
                return ColorPickerEditor.ShouldSerializeColor();
            // Outside edit mode the color is serialized unless it matches both the current
            // default color and the initial Control color.
            return colorValue != defaultColorValue || colorValue != System.Drawing.SystemColors.Control;
        }

        #endregion //ShouldSerializeColor

        #region ShouldSerializeDefaultColor


        /// <summary>
		/// Returns true if the color contains any Non Default values.
		/// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        protected bool ShouldSerializeDefaultColor()
        {
            if (ColorPickerEditor.IsInEditMode)
                return ColorPickerEditor.ShouldSerializeDefaultColor();
            // The default color is serialized only when it is not the system Control color.
            return defaultColorValue != System.Drawing.SystemColors.Control;
        }

        #endregion //ShouldSerializeDefaultColor
                
        #region ResetColor

        /// <summary>
        /// Resets the color to its default value.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetColor()
        {
            // A reset goes to whichever side holds the value: the editor in edit mode, otherwise
            // the field. The element is repainted either way.
            if (ColorPickerEditor.IsInEditMode)
				ColorPickerEditor.ResetColor();
            else
				colorValue = defaultColorValue;
            this.ControlUIElement.DirtyChildElements(true);
        }

        #endregion //ResetColor

        #region ResetDefaultColor

        /// <summary>
        /// Resets the default color to its default value.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetDefaultColor()
        {
            if (ColorPickerEditor.IsInEditMode)
                ColorPickerEditor.ResetDefaultColor();
            else
                defaultColorValue = System.Drawing.SystemColors.Control;
            this.ControlUIElement.DirtyChildElements(true);
        }
        #endregion //ResetDefaultColor

        #region AllowEmpty

        #region ShouldSerializeAllowEmpty

        /// <summary>
		/// Returns true if the AllowEmpty contains any Non Default values.
		/// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        protected bool ShouldSerializeAllowEmpty()
        {
            // This is serialized only when false, because true is the starting value.
            return !allowEmpty;
        }

        #endregion //ShouldSerializeAllowEmpty

        #region ResetAllowEmpty

        /// <summary>
        /// Resets the AllowEmpty to its default value.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        public void ResetAllowEmpty()
        {
            allowEmpty = true;
            this.ControlUIElement.DirtyChildElements(true);
        }

        #endregion //ResetAllowEmpty

        #endregion	//AllowEmpty

        #region Color

        #region Color

        /// <summary>
        /// The picked color.
        /// </summary>
        /// <remarks>
        /// <para class="body">The return value of the property is always an opaque color. If the color that is returned is SystemColor but was not picked by the color dialog box, then the DefaultColor property color is returned.</para>
        /// </remarks>
        [ Description("LD_UltraColorPicker_P_Color") ]
        [ Category("LC_Behavior") ]
        [ Bindable(true) ]
        public System.Drawing.Color Color
        {
            get
            {
                // The stored value is not changed here; only the returned color is replaced. Empty
                // with AllowEmpty false, or a system color in palette style, both return the
                // resolved default.
                if  (colorValue == Color.Empty && !AllowEmpty )
                    return DefaultColorResolved;
				if (colorValue.IsSystemColor && this.StyleResolved == ColorPickerEditorStyle.ColorPalette)
                    return DefaultColorResolved;
                
                return colorValue;
            }
            set
            {
                // Setting the same color again returns at once, so it raises no events and causes
                // no repaint.
                if  (value == colorValue )
                    return;

                Color resolvedColor = value;
                bool useDefault = false;

                // An empty color is replaced with the default color unless AllowEmpty is true.
                // 

                if (value == Color.Empty)
                {
                    // An empty color is kept only when AllowEmpty is true. Otherwise the resolved
                    // default is stored in its place.
                    if (!AllowEmpty)
                        useDefault = true;
                }
                else if (value.IsSystemColor && this.StyleResolved == ColorPickerEditorStyle.ColorPalette)
                    useDefault = true;

                // The replaced value is what gets stored, so the getter and the events both see
                // the substituted color.
                resolvedColor = useDefault ? DefaultColorResolved : value;


                colorValue = resolvedColor;

                // Outside edit mode the change is announced at once: text changed, value changed,
                // then all four color events. In edit mode the value only goes to the editor, and
                // OnValueChanged raises the events later.
                if (!this.ColorPickerEditor.IsInEditMode)
                {
                    // A change made in code is not a user edit, so Modified is cleared before the
                    // events are raised.
                    this.Modified = false;
                    base.OnTextChanged(new EventArgs());
                    
                    FireValueChanged( new EventArgs( ) );
                    this.OnAllColorChanged();
                }
                else
                    this.ColorPickerEditor.Value = resolvedColor;

                this.ControlUIElement.DirtyChildElements(true);
            }
        }
        #endregion


        #region ColorOle

        /// <summary>
        /// A more efficient way of getting/setting the color value.
        /// Here the color is represented as Decimal value represent Hex value of OLE color.
        /// </summary>
        [ Bindable(true)]
        [ Browsable(false) ]
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public int ColorOle
        {
            // The OLE form drops alpha. For example, red (R=255, G=0, B=0) becomes 0x000000FF =
            // 255, because red sits in the low byte.
            get  { return System.Drawing.ColorTranslator.ToOle( this.Color ); }
            set  { this.Color = System.Drawing.ColorTranslator.FromOle( value ); }
        }

		#endregion

        #region ColorHtml

        /// <summary>
        /// Turns the color to HTML value representation of the color (or set it accordingly)
        /// </summary>
        [ Bindable(true)]
        [ Browsable(false) ]
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public string ColorHtml
        {
            get { return System.Drawing.ColorTranslator.ToHtml( this.Color ); }
            // FromHtml accepts forms like "#FF0000" or a named color. Text it cannot parse throws
            // before Color is assigned.
            set { this.Color = System.Drawing.ColorTranslator.FromHtml( value ); }
        }

		#endregion

        #region ColorWin32

        /// <summary>
        /// This property allows getting/setting the color value.  Here the color is represented as Decimal value.
        /// </summary>
        [ Bindable(true)]
        [ Browsable(false) ]
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public int ColorWin32
        {
            get { return System.Drawing.ColorTranslator.ToWin32( this.Color ); }
            // The Win32 form uses the same byte order as OLE but never maps to system colors. For
            // example, 255 gives red.
            set { this.Color = System.Drawing.ColorTranslator.FromWin32( value ); }
        }

		#endregion


        #region DefaultColor

        /// <summary>
        /// The default color that is used initially and when it is reset for the color dialog box.
        /// </summary>
        [ Description("LD_UltraColorPicker_P_DefaultColor") ]
        [ Category("LC_Behavior") ]
        public System.Drawing.Color  DefaultColor
        {
            get
            {
                // While in edit mode the editor holds the default color, so reads and writes go to
                // it. The field keeps its older value until it is set again outside edit mode.
                if (!this.ColorPickerEditor.IsInEditMode)
                    return defaultColorValue;

                return this.ColorPickerEditor.DefaultColor;
            }
            set
            {
                if (!this.ColorPickerEditor.IsInEditMode)
                    defaultColorValue = value;
                else
                     this.ColorPickerEditor.DefaultColor = value;

                this.ControlUIElement.DirtyChildElements(true);
            }
        }
        #endregion //DefaultColor

        #region AllowEmpty
        /// <summary>
        /// Specifies whether the Empty color is allowed in the color dialog box or not.
        /// </summary>
        [Description("LD_UltraColorPicker_P_AllowEmpty")]
        [Category("LC_Behavior")]
        public bool AllowEmpty
        {
            get
            {
                // Like DefaultColor, the editor holds this value during edit mode, and the field
                // is not updated from it.
                if (!this.ColorPickerEditor.IsInEditMode)
                    return this.allowEmpty;

                return this.ColorPickerEditor.AllowEmpty;
            }
            set
            {
                if (!this.ColorPickerEditor.IsInEditMode)
                    this.allowEmpty = value;
                else
                    this.ColorPickerEditor.AllowEmpty = value;

                this.ControlUIElement.DirtyChildElements(true);
            }
        }
        #endregion //AllowEmpty

        #region Added for Padded Elements

        /// <summary>
        /// Returns or sets an array of custom colors.
        /// </summary>
        /// <remarks>
        /// <para class="body">Use this property to assign and retrieve the set of colors specified in the order they are to be displayed. The colors specified by this property override all the default colors normally added to the bottom of the list.</para>
        /// </remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CustomColor[] CustomColors
        {
            // Custom colors live only on the editor. They are not kept on the control and are not
            // serialized.
            get { return ColorPickerEditor.CustomColors; }
            set { ColorPickerEditor.CustomColors = value; }
        }

        #endregion	//Added for Padded Elements

        #region UIElement

        /// <summary>
		/// Returns the ui element of this control.  This will return a <see cref="ColorPickerUIElement"/>
		/// object.
		/// </summary>
		/// <remarks>
		/// <para class="body">You can use this reference to access the ui element structure of this control.
		/// You know, what you see is UIElement drawn. So by just accessing the ui element hierarchy you
		/// can get all the properties you need about the control.</para>
		/// </remarks>
		[Browsable(false)]
		[Description("LD_UltraTextEditor_P_UIElement")]
		[Category("LC_Misc")]
		public UIElement UIElement
		{
			get{return this.ControlUIElement;}
		}

		#endregion	//UIElement

        #region Text

        /// <summary>
        /// Returns or sets a text associated with this control.
        /// </summary>
        public override string Text
        {
			get 
			{
				// During edit mode, reading Text gives back the live edit text and also stores it
				// through SetText. Reading has that side effect.
				if (this.ControlEditor.IsInEditMode && !this.ControlEditor.IsEnteringEditMode)
				{
					string tmpText = this.ControlEditor.CurrentEditText;
					this.SetText(tmpText);
					return tmpText;
				}
		
				// Outside edit mode the text is built from the stored color through the data
				// filter chain. It is not built from the Color getter, so no default substitution
				// happens here.
				return GetDisplayStrFromColor(colorValue);
			}
            set
            {
				if (this.ControlEditor.IsInEditMode && !this.ControlEditor.IsEnteringEditMode)
				{
					// With a data filter, the text is first turned into a color. Without one, the
					// raw string goes to the editor for its own conversion.
					if (null != this.DataFilter)
					{
						this.ControlEditor.Value = ColorPickerEditor.ColorFromString(value, this.DefaultColorResolved, this.AllowEmpty);
					}
					else
						this.ControlEditor.Value = value;
				}
				else
				{
					// Text that cannot be parsed, or is empty, becomes the default or an empty
					// color, depending on AllowEmpty, inside ColorFromString.
					Color tempColor = ColorPickerEditor.ColorFromString(value, this.DefaultColorResolved, this.AllowEmpty) ;
					// The events fire only when the parsed color differs from the stored one, in
					// the same order as the Color setter.
					if (colorValue != tempColor)
					{
						colorValue = tempColor;

						this.Modified = false;
						base.OnTextChanged(new System.EventArgs());

						FireValueChanged( new EventArgs( ) );
						this.OnAllColorChanged();

						if (null != this.UIElement)
							this.UIElement.DirtyChildElements(true);
					}
				}
            }
        }

        #endregion	//Text

        #region Events

        #region ColorWin32Changed

        /// <summary>
        /// Occurs when Color property value has changed and returns the value as a decimal.
        /// </summary>
        [ Description("LD_UltraColorPicker_E_ColorChanged") ]
        [ Category("LC_Action") ]
		public event System.EventHandler ColorWin32Changed
        {
            add
            {
                Events.AddHandler(EVENT_COLORWIN32CHANGED, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_COLORWIN32CHANGED, value);
            }
        }

		#endregion

        #region ColorOleChanged

        /// <summary>
        /// Occurs when Color property value has changed and returns the value as a decimal of its OLE representation.
        /// </summary>
        [ Description("LD_UltraColorPicker_E_ColorChanged") ]
        [ Category("LC_Action") ]
		public event System.EventHandler ColorOleChanged
        {
            add
            {
                Events.AddHandler(EVENT_COLOROLECHANGED, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_COLOROLECHANGED, value);
            }
        }

		#endregion

        #region ColorHtmlChanged

        /// <summary>
        /// Occurs when Color property value has changed and returns the value as an HTML string representation.
        /// </summary>
        [ Description("LD_UltraColorPicker_E_ColorChanged") ]
        [ Category("LC_Action") ]
		public event System.EventHandler ColorHtmlChanged
        {
            add
            {
                Events.AddHandler(EVENT_COLORHTMLCHANGED, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_COLORHTMLCHANGED, value);
            }
        }

		#endregion

        #region ColorChanged

        private void OnColorChanged(object sender, System.EventArgs e)
        {
            this.OnColorChanged(e);
        }

        /// <summary>
        /// Raises the <see cref="ColorChanged"/> event
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        /// <seealso cref="ColorChanged"/>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Member", Justification = "The name is appended with 'On' so it won't conflict with VB.Net's preserved keyword list.")]
        protected void OnColorChanged(System.EventArgs e)
        {
            // Every color event is kept in the shared Events list under its own static key, so
            // only events that have handlers use storage.
            EventHandler eh = (EventHandler)Events[EVENT_COLORCOLORCHANGED];
            if(eh!=null)
                eh(this, e);
        }

        /// <summary>
        /// Occurs when Color property value has changed.
        /// </summary>
        [ Description("LD_UltraColorPicker_E_ColorChanged") ]
        [ Category("LC_Action") ]
		public event System.EventHandler          ColorChanged
        {
            add
            {
                Events.AddHandler(EVENT_COLORCOLORCHANGED, value);
            }

            remove
            {
                Events.RemoveHandler(EVENT_COLORCOLORCHANGED, value);
            }
        }

        private void OnColorHtmlChanged(object sender, System.EventArgs e)
        {
            this.OnColorHtmlChanged(e);
        }

        /// <summary>
        /// Raises the <see cref="ColorHtmlChanged"/> event
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        protected void OnColorHtmlChanged(System.EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EVENT_COLORHTMLCHANGED];
            if(eh!=null)
                eh(this, e);
        }

        private void OnColorOleChanged(object sender, System.EventArgs e)
        {
            this.OnColorOleChanged(e);
        }

        /// <summary>
        /// Raises the <see cref="ColorOleChanged"/> event
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Member", Justification = "The name is appended with 'On' so it won't conflict with VB.Net's preserved keyword list.")]
        protected void OnColorOleChanged(System.EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EVENT_COLOROLECHANGED];
            if(eh!=null)
                eh(this, e);
        }

        private void OnColorWin32Changed(object sender, System.EventArgs e)
        {
            this.OnColorWin32Changed(e);
        }

        /// <summary>
        /// Raises the <see cref="ColorWin32Changed"/> event
        /// </summary>
        /// <param name="e">A <see cref="System.EventArgs"/> that contains the event data.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Member", Justification = "The name is appended with 'On' so it won't conflict with VB.Net's preserved keyword list.")]
        protected void OnColorWin32Changed(System.EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EVENT_COLORWIN32CHANGED];
            if(eh!=null)
                eh(this, e);
        }

        private static readonly object EVENT_COLORWIN32CHANGED = new object();
        private static readonly object EVENT_COLOROLECHANGED = new object();
        private static readonly object EVENT_COLORHTMLCHANGED = new object();
        private static readonly object EVENT_COLORCOLORCHANGED = new object();

        #endregion	//ColorChanged

        #endregion	//Events

        #endregion	//Color

        #endregion //Added for Padded Elements

        #region CreateEditorWithText
        /// <summary>
        /// Creates the embeddable editor.
        /// </summary>
        /// <returns>Returns the embeddable editor which is being provided.</returns>
        protected override EditorWithText CreateEditorWithText() 
        {
            return new ColorPickerEditor();
        }
        #endregion //CreateEditorWithText

        #region CreateEditorWithText(EmbeddableEditorOwnerBase owner)

        /// <summary>
        /// Creates a new Editor object.
        /// </summary>
        /// <param name="owner">
        /// The owner to be passed to the embeddable editor.
        /// </param>
        /// <returns>A new ColorPickerEditor</returns>
        protected override EditorWithText CreateEditorWithText( Infragistics.Win.EmbeddableEditorOwnerBase owner ) 
        {
            return new ColorPickerEditor( owner );
        }

        #endregion //CreateEditorWithText(EmbeddableEditorOwnerBase owner)

        #region CreateOwner
        /// <summary>
        /// Returns the EmbeddableTextEditor which implements the editor behavior for the control.
        /// </summary>
        /// <returns>Returns the embeddable editor owner for the control</returns>
        protected override EmbeddableEditorOwnerBase  CreateOwner()
        {
            return new ColorPickerControlOwnerInfo( this );
        }
        #endregion //CreateOwner

        #region OnValueChanged
        /// <summary>
        /// OnValueChanged
        /// </summary>
        /// <param name="args">OnValueChanged.</param>
        protected override void OnValueChanged(System.EventArgs args)
        {
			// The editor value is copied back only when it is valid and not null. A non-Color
			// value, such as a bound null from a data source, leaves colorValue as it was.
			if (this.ControlEditor.IsValid && null != this.ControlEditor.Value)
			{
                // Surround it in the try-catch block because if this.ControlEditor.Value is
                // not a Color and mode is data-bound and nullable, then value of Nothing will
                // be assigned to it.
                try
                {
                    this.colorValue = (Color)this.ControlEditor.Value;
                }
                catch 
                {
                }

				// The text is updated only when the editor value is a Color.
				if (this.ControlEditor.Value is Color)
					this.SetText( GetDisplayStrFromColor( (Color)this.ControlEditor.Value ) ) ;
			}

			// If the text is empty, reset the value to the empty or the default color.
			//
			if ( 0 == this.ControlEditor.CurrentEditText.Length ) 
			{
				// Clearing the text resets the editor to an empty color when empty is allowed, and
				// to the default color otherwise.
				this.ControlEditor.Value = this.AllowEmpty ? System.Drawing.Color.Empty : this.DefaultColor;
                // We don't get into edit mode all the time
                if (this.ControlUIElement != null)
				    this.ControlUIElement.DirtyChildElements( true );
			}

			base.OnTextChanged(new System.EventArgs());
			// This runs on an editor value change, so it counts as a user edit. The Color setter
			// does the opposite and clears Modified.
			Modified = true;
            // The events fire only when the color has really moved away from the last reported
            // color. The baseline is then updated so the same color does not fire twice.
            if (this.lastValidColor != this.colorValue)
            {
                FireValueChanged(args);
                this.OnAllColorChanged();

				this.lastValidColor = this.colorValue;
            }
            
        }
        #endregion //OnValueChanged

        #region Methods

        #region InternalSetValue

        internal override bool InternalSetValue(object newVal)
        {
            // Only Color values are accepted. Any other type returns false and leaves both the
            // editor and the field as they were.
            if (!(newVal is System.Drawing.Color))
                return false;

            System.Drawing.Color newColor = (System.Drawing.Color)newVal;
            
            // In edit mode the editor is updated, which leads to OnValueChanged. Outside edit mode
            // the field is written directly, with no events and no repaint.
            if (this.IsInEditMode)
                this.ControlEditor.Value = newColor;
            else
                this.colorValue = newColor;
            return true;
        }

        #endregion	// InternalSetValue

        #region InternalGetValue
        internal override bool InternalGetValue(out object val)
        {
            // get the value of the editor
            if( this.IsInEditMode )
                val = this.ControlEditor.Value;
            else
                val = this.colorValue;
            
            return true;
        }
        #endregion	// InternalGetValue

        #region CreateComponentRole

        /// <summary>
        /// Creates the component role used for application styling.
        /// </summary>
        /// <returns>The component role of the control.</returns>
        protected override Infragistics.Win.AppStyling.ComponentRole CreateComponentRole()
        {
            return new WinEditorsControlRole(this, StyleUtils.ComponentType.UltraColorPicker);
        }

        #endregion	// CreateComponentRole

		#region OnAllColorChanged

		private void OnAllColorChanged()
		{
			// All four events share one args instance and always fire in the order Color, Html,
			// Ole, Win32.
			System.EventArgs ea = new System.EventArgs();
			this.OnColorChanged(this, ea);
			this.OnColorHtmlChanged(this, ea);
			this.OnColorOleChanged( this, ea );
			this.OnColorWin32Changed( this, ea );
		}

		#endregion	//OnAllColorChanged

		#region GetDisplayStrFromColor

		private string GetDisplayStrFromColor(Color ownerColor)
		{
			// This uses two data-filter passes: first owner value to editor value, then editor
			// value to display string. The final cast requires the chain to end in a string or
			// null.
			object colorAsObject = this.ControlEditor.GetDataFilteredDestinationValue( ownerColor, ConversionDirection.OwnerToEditor,
				this.Owner, this );
			object colorAsStr = this.ControlEditor.GetDataFilteredDestinationValue( colorAsObject, ConversionDirection.EditorToDisplay,
				this.Owner, this );
			return (string)colorAsStr;
		}
		#endregion	//GetDisplayStrFromColor			

        #region Added for Padded Elements

        /// <summary>
        /// Returns or sets how the color picker editor will be presented.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property decides how the ColorPickerEditor will appear when put into edit mode. User should only use the editors provided in the <see cref="Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle"/> enumeration. The application developer can also choose the editor based on the screen resolution.R In addition you can also specify the default style for all editors.</para>
        /// <para class="body">The color picker editors can be only be put into edit mode at run-time programmatically by calling <see cref="Infragistics.Win.UIElement.EnterEditMode()"/>method.</para>
		/// </remarks>
        [ Description("LD_UltraColorPicker_P_Style") ]
        [ Category("LC_Behavior") ]
        public Infragistics.Win.UltraColorPalette.ColorPickerEditorStyle Style
        {
            get 
            { 
                return this.style; 
            }
            set 
            {				
				this.style =  value;
                // The style goes to both the control's editor and any external editor it provides,
                // so the two always present the same way.
                ColorPickerEditor.Style = value;
				if (this.HasExternalEditor)
					((ColorPickerEditor)this.ProvidedEditor).Style = value;

                this.ControlUIElement.DirtyChildElements(true);
            }
        }

        #region ShouldSerializeStyle
        
        /// <summary>
        /// Returns true if the Style contains any Non Default values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeStyle()
        {
            return this.style != ColorPickerEditorStyle.Default;
        }

        #endregion //ShouldSerializeStyle

        #region ResetStyle

        /// <summary>
        /// Resets the Style to its default value.
        /// </summary>
        [ EditorBrowsable(EditorBrowsableState.Never) ]
        public void ResetStyle()
        {
            this.Style = ColorPickerEditorStyle.Default;
        }

        #endregion //ResetStyle

        #region PaletteInfo

		/// <summary>
        /// Returns or sets how the colors are packed and presented.
        /// </summary>
        /// <remarks>
        /// <para class="body">This property is applicable only when the ColorPickerEditorStyle is set to ColorPalette ( Default when running on 800x600 and less resolution screens). By default if you dont set any value to this property, default colors and arrangement will be used ( 64 colors with 8 different grid display). To change this setting applications should create a new UltraPaletteInfo object and attach it to the control using this property.</para>
        /// <para class="body">By accessing the properties of the UltraPaletteInfo object you can alter the Colors, Arrangement(Nunber of Colors Per Row), DefaultColor, ColorsBorderStyle and ColorsBorderColor.</para>
		/// </remarks>
		[ Category("LC_Appearance")]
		[ TypeConverter(typeof(Infragistics.Win.UltraColorPalette.UltraColorPalette.PaletteInfoConverter)) ]
		[ Description("LD_UltraColorPicker_P_PaletteInfo")]
		public Infragistics.Win.UltraColorPalette.UltraPaletteInfo PaletteInfo
		{
			get
			{
				// The default palette is created on the first read and added to a private
				// container. ShouldSerializePaletteInfo then treats it as internal and does not
				// serialize it.
				if (paletteInfo == null)
				{
					paletteInfo = new UltraPaletteInfo();
					paletteInfo.ResetToDefaultPalette();
					this.ComponentContainer.Add(paletteInfo);
					this.OnPaletteInfoAttach(paletteInfo, null);				
					
				}
				return paletteInfo;
				
			}
			set
			{
				if (paletteInfo != value)
				{
					UltraPaletteInfo oldPaletteInfo = paletteInfo;
					// The first palette found in the private container is removed and disposed.
					// Only the palette this control created itself lives there, so a palette
					// assigned from outside is never disposed here.
					if (null != oldPaletteInfo && null != this.componentContainer)
					{
						foreach (System.ComponentModel.IComponent component in this.componentContainer.Components)
						{
							if (component is UltraPaletteInfo)
							{
								this.componentContainer.Remove(component);
								component.Dispose();
								break;
							}
						}
					}

					paletteInfo = value;
					// Handlers are moved from the old palette to the new one, and both editors
					// receive the new palette. Passing null detaches the palette, and the next
					// read creates a fresh default.
					this.OnPaletteInfoAttach( this.paletteInfo, oldPaletteInfo );
					
				}
			}
		}

		#region ShouldSerializePaletteInfo

		/// <summary>
		/// Indicates if UltraPaletteInfo should be serialized
		/// </summary>
		/// <returns>returns a bool indicating whether paletteInfo should be serialized</returns>
		protected bool ShouldSerializePaletteInfo()
		{
			if ( paletteInfo != null )
			{
				if (this.componentContainer != null )
				{
					foreach (System.ComponentModel.IComponent component in this.componentContainer.Components)
					{
						// The palette is serialized only when it was assigned from outside, that
						// is, when it is not found in the private container.
						if (component == paletteInfo)
							return false;
					}
				}
				return true;
			}

			return false;
		}

		#endregion //ShouldSerializePaletteInfo

		#region ResetPaletteInfo

		/// <summary>
		/// Resets PaletteInfo to the default settings
		/// </summary>
		public void ResetPaletteInfo()
		{
			// Setting null disposes a palette the control created. The next read then builds a new
			// default palette.
			this.PaletteInfo = null;
		}
		#endregion // ResetPaletteInfo

		#region ComponentContainer


		private IContainer ComponentContainer
		{
			get
			{
				if ( componentContainer == null )
					componentContainer = new Container();

				return componentContainer;
			}
		}

		#endregion	// ComponentContainer

		#region OnPaletteInfoAttach

		private  void OnPaletteInfoAttach(UltraPaletteInfo newPaletteInfo, UltraPaletteInfo oldPaletteInfo )
		{
			if ( oldPaletteInfo != null )
			{
				oldPaletteInfo.Disposed -= new EventHandler( this.PaletteInfo_Disposed );
				oldPaletteInfo.PropertyChanged -= new PropertyChangedEventHandler(this.PaletteInfo_PropertyChanged);
				
			}

			if ( newPaletteInfo != null )
			{
				newPaletteInfo.Disposed += new EventHandler( this.PaletteInfo_Disposed );
				newPaletteInfo.PropertyChanged += new PropertyChangedEventHandler(this.PaletteInfo_PropertyChanged);

				this.NotifyPropChange( ColorPalettePropertyIds.PaletteInfo );
			}

			// This uses ExternalEditor with no null check, so the provided editor must already
			// exist whenever a palette is attached.
			this.ColorPickerEditor.ColorPalette.PaletteInfo = newPaletteInfo;
            ((ColorPickerEditor)this.ExternalEditor).ColorPalette.PaletteInfo = newPaletteInfo;
		}
		#endregion	// OnPaletteInfoAttach

		#region PaletteInfo_Disposed

		/// <summary>
		/// Called when the <see cref="UltraPaletteInfo"/> has been disposed.
		/// </summary>
		/// <param name="sender">Object sending the event.</param>
		/// <param name="e">Associated event args.</param>
		private void PaletteInfo_Disposed( object sender, EventArgs e )
		{
			// Only the palette currently attached is detached, so a stale Disposed event from an
			// old palette does nothing.
			if ( sender == this.paletteInfo )
			{
				this.OnPaletteInfoAttach(null, paletteInfo );
				this.paletteInfo = null;
			}
		}
		#endregion	// PaletteInfo_Disposed

		#region PaletteInfo_PropertyChanged
		/// <summary>
		/// Called when a property has changed on the <see cref="UltraPaletteInfo"/>
		/// </summary>
		/// <param name="sender">Object sending the event.</param>
		/// <param name="e">Associated event args.</param>
		private void PaletteInfo_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// A palette change is passed on as a PaletteInfo property change on this control, with
			// the palette's own change info nested inside.
			PropChangeInfo chgInfo = new PropChangeInfo( sender, ColorPalettePropertyIds.PaletteInfo, e.ChangeInfo );
			this.OnSubObjectPropChanged( chgInfo );
		}

		#endregion	// PaletteInfo_PropertyChanged

        #endregion //PaletteInfo

        #region ResolveSelectedTextAppearance
        internal bool ResolveSelectedTextAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.MergeAppearance(ref appearance, ref requestedProps);

            // This uses highlight colors only while focused, editable, closed and not
            // Vista-styled. Removing the flags stops later merges from overwriting the two colors.
            if (this.Focused &&
                this.DropDownStyle != DropDownStyle.DropDownList &&
                !this.InternalEditor.IsDroppedDown &&
                this.DisplayStyleResolved != EmbeddableElementDisplayStyle.WindowsVista)
            {
                appearance.BackColor = SystemColors.Highlight;
                requestedProps &= ~AppearancePropFlags.BackColor;
                appearance.ForeColor = SystemColors.HighlightText;
                requestedProps &= ~AppearancePropFlags.ForeColor;

                return true;
            }

            return false;
        }
        #endregion //ResolveSelectedTextAppearance

        #region Resolution Properties

        internal ColorPickerEditorStyle StyleResolved
        {
			get 
			{
                // Resolution order: the control's own style, then the editor-wide default style,
                // then ColorPalette.
                if (this.Style != ColorPickerEditorStyle.Default)
                    return this.style;

				if ( ColorPickerEditor.DefaultStyle != ColorPickerEditorStyle.Default )
					return ColorPickerEditor.DefaultStyle;

                return ColorPickerEditorStyle.ColorPalette;
            }
        }
		

		internal System.Drawing.Color DefaultColorResolved
		{
			get
			{
				switch ( this.StyleResolved )
				{
					case ColorPickerEditorStyle.ColorPalette:
						return this.DefaultColor;
					default:
						// Outside palette style, a system default color resolves to Red. Palette
						// style keeps the default color as it is.
						if ( this.DefaultColor.IsSystemColor )
							return System.Drawing.Color.Red;
						else
							return  this.DefaultColor;
				}
			}
		}
		#endregion	//Resolution Properties

        #region IProvidesEmbeddableEditor Members

        /// <summary>
        /// Returns the embeddable editor provided by the control.
        /// </summary>
        [ Browsable(false) ]
        [ EditorBrowsable(EditorBrowsableState.Advanced) ]
        [ DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden) ]
        public override EmbeddableEditorBase Editor
        {
            get { return this.ProvidedEditor; }
        }

        #endregion
        #endregion	//Methods

        #region Events
        #region SelectionChanged
#pragma warning disable 1591
        [ Browsable(false) ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
        [ Obsolete( "This event is no longer supported and will be removed in a future version of control." ) ]
		public override event System.EventHandler SelectionChanged;
#pragma warning restore 1591
        #endregion //SelectionChanged

        #region SelectionChangeCommitted
#pragma warning disable 1591
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("This event is no longer supported and will be removed in a future version of control.")]
		public override event System.EventHandler SelectionChangeCommitted;
#pragma warning restore 1591
        #endregion //SelectionChangeCommitted
        #endregion //Events
        #endregion	//Added for Padded Elements

        // Infragistics License 
        //
        Infragistics.Shared.UltraLicense Infragistics.Shared.IUltraLicensedComponent.License
        {
            get { return this.license; }
        }

        #region About


        /// <summary>
		/// About information for this component.
		/// </summary>
		[Editor(typeof(Infragistics.Shared.AboutDialogEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ) ]
        [ ParenthesizePropertyName(true) ]
        [ DesignOnly( true ) ]
        [ Category("LC_Design") ]
        [ Description("LD_UltraColorPicker_P_About") ]
        [ EditorBrowsable( EditorBrowsableState.Never ) ]
		public object About 
		{
			get
			{
				return null;
			}
		}
		#endregion //About

	}
}
