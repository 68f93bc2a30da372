using System;
using System.Drawing;
using System.ComponentModel;

using Infragistics.Win.UltraWinEditors;
using System.Drawing.Design;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace Infragistics.Win.UltraDataGridView
{
#region UltraCalculatorEditorColumn

	/// <summary>
	/// An UltraCalculatorEditorColumn represets a calculator that is assigned to a column to be shown as part of
	/// the column's editor.
	/// </summary>
	[ToolboxBitmap(typeof(Infragistics.Win.UltraWinEditors.UltraTextEditor), "ToolboxBitmaps.CLR2.UltraCalculatorDropDown.png")]
    public class UltraCalculatorEditorColumn : UltraTextDropDownEditorColumnBase
	{
		#region Private member variables

        private UltraCalculatorDropDown                 ultraCalculatorDropDown;

        /// <summary>
        /// These keys are static and are compared only by reference. One set serves every column
        /// instance, and each instance's Events list holds its own handlers under them. Each event
        /// needs a distinct key, or two events would share a handler list.
        /// </summary>
        private static readonly object EVENT_AFTERACTIONBUTTONPRESSED = new object();
        private static readonly object EVENT_AFTERBUTTONCLICKED = new object();
        private static readonly object EVENT_AFTERCALCULATEIMMEDIATE = new object();
        private static readonly object EVENT_AFTERCALCULATEPENDING = new object();
        private static readonly object EVENT_AFTERCALCULATIONCOMPLETE = new object();
        private static readonly object EVENT_BEFOREACTIONBUTTONPRESSED = new object();
        private static readonly object EVENT_BEFOREBUTTONCLICKED = new object();
        private static readonly object EVENT_BEFORECALCULATEIMMEDIATE = new object();
        private static readonly object EVENT_BEFORECALUTEBEPENDING = new object();
        private static readonly object EVENT_DEFAULTCALCULATIONFAIL = new object();

		#endregion Private member variables

		#region Constructor
        
        /// <summary>
        /// Intializes a new UltraCalculatorEditorColumn.
        /// </summary>
        public UltraCalculatorEditorColumn() 
            : base() 
        {
        }

        /// <summary>
        /// Intializes a new UltraCalculatorEditorColumn.
        /// </summary>
        /// <param name="container">The IContainer with which the column is initially associated.</param>
        public UltraCalculatorEditorColumn( System.ComponentModel.IContainer container )
            : this()
        {
        }

		#endregion Constructor

		#region Overrides

        /// <summary>
        /// Creates an instance of the default editor (a calculator) that Ultra Calculator will use.
        /// </summary>
        /// <returns>A CalcDropDownEditor instance.</returns>
        protected override Infragistics.Win.EmbeddableEditorBase CreateEditor()
        {
            // The editor is taken from the same drop-down that holds the calculator settings. A
            // value set through a column property is therefore the value the cell editor uses, and
            // this call also creates the drop-down if no property has been touched yet.
            return this.UltraCalculatorDropDown.Editor as CalcDropDownEditor;
        }

        /// <summary>
        /// Enables the creation of custom ColumnOwner objects
        /// </summary>
        /// <returns>A ColumnOwner object.</returns>
        protected override UltraColumnBase.ColumnOwner CreateOwner()
        {
            // The override makes the grid use the calculator-specific owner for this column.
            return new UltraCalculatorEditorColumn.ColumnOwner( this );
        }

		#endregion Overrides

        #region ColumnOwner
        /// <summary>
        /// ColumnOwner
        /// </summary>
        protected class ColumnOwner : UltraTextDropDownEditorColumnBase.ColumnOwner
        { 
            /// <summary>
            /// Creates a new instance of the ColumnOwner class.
            /// </summary>
            /// <param name="column">The UltraCalculatorEditorColumn this owner is being created for</param>
            public ColumnOwner(UltraCalculatorEditorColumn column)
                : base(column)
            {
            }
            
            /// <summary>
            /// This is null when the owner's column is not an UltraCalculatorEditorColumn.
            /// </summary>
            private UltraCalculatorEditorColumn UltraCalculatorEditorColumn
            {
                get { return this.Column as UltraCalculatorEditorColumn; }
            }
        }
        #endregion //ColumnOwner

        #region Properties
        /// <summary>
        /// Copies the settings of the source column into this column.
        /// </summary>
        /// <param name="source">The UltraColumnBase being copied</param>
        protected override void InitializeFrom( UltraColumnBase source )
        {
            base.InitializeFrom( source );

            // A source that is not a calculator column passes on only the base settings, and the
            // calculator settings here keep their current values.
            UltraCalculatorEditorColumn sourceColumn = source as UltraCalculatorEditorColumn;
            if ( sourceColumn == null )
                return;

            this.AutoCloseUpOnEquals = sourceColumn.AutoCloseUpOnEquals;
            this.AutoDetectDecimalSymbol = sourceColumn.AutoDetectDecimalSymbol;
            this.AutoDetectGroupSymbol = sourceColumn.AutoDetectGroupSymbol;

            // The drop-down style is copied on its own line, apart from the appearances, because
            // AutoCloseUpOnEquals only has effect when this style is KeepValue.
            this.CalculatorDropDownStyle = sourceColumn.CalculatorDropDownStyle;

            // It's possible that the calculatordropdown does not have one of the appearances specified by
            // its parent, but the column has default Appearance objects created, which caused a different
            // serialization than that defined in the designer.cs.  Instead, we should attempt to determine
            // whether the calculatordropdown has the appearances, and propogate to this column accordingly
            if (sourceColumn.UltraCalculatorDropDown.HasCalculatorAppearance)
                this.CalculatorAppearance = sourceColumn.CalculatorAppearance.Clone() as Appearance;
            else if (this.UltraCalculatorDropDown.HasCalculatorAppearance)
                this.ResetCalculatorAppearance();

            if (sourceColumn.UltraCalculatorDropDown.HasCalculatorButtonAppearance)
                this.CalculatorButtonAppearance = sourceColumn.CalculatorButtonAppearance.Clone() as Appearance;
            else if (this.UltraCalculatorDropDown.HasCalculatorButtonAppearance)
                this.ResetCalculatorButtonAppearance();

            if (sourceColumn.UltraCalculatorDropDown.HasCalculatorButtonHotTrackingAppearance)
                this.CalculatorButtonHotTrackingAppearance = sourceColumn.CalculatorButtonHotTrackingAppearance.Clone() as Appearance;
            else if (this.UltraCalculatorDropDown.HasCalculatorButtonHotTrackingAppearance)
                this.ResetCalculatorButtonHotTrackingAppearance();

            if (sourceColumn.UltraCalculatorDropDown.HasCalculatorEditAppearance)
                this.CalculatorEditAppearance = sourceColumn.CalculatorEditAppearance.Clone() as Appearance;
            else if (this.UltraCalculatorDropDown.HasCalculatorEditAppearance)
                this.ResetCalculatorEditAppearance();


            this.CalculatorMemoryDisplayText = sourceColumn.CalculatorMemoryDisplayText;
            this.CalculatorShowCustomButtons = sourceColumn.CalculatorShowCustomButtons;
            this.CalculatorShowMemoryButtons = sourceColumn.CalculatorShowMemoryButtons;
            // DecimalSymbol and GroupSymbol are assigned after the auto-detect flags, so the
            // source's current symbols are the last values written for these settings.
            this.DecimalSymbol = sourceColumn.DecimalSymbol;
            this.DigitGrouping = sourceColumn.DigitGrouping;
            // DropDownSize is copied as the source's current size, even when the source only has
            // its calculated default. The copied size becomes an explicit value on this column.
            this.DropDownSize = sourceColumn.DropDownSize;
            this.GroupSize = sourceColumn.GroupSize;
            this.GroupSymbol = sourceColumn.GroupSymbol;
        }

        /// <summary>
        /// Specifies whether the dropdown calculator should close when the '=' operator is pressed.
        /// </summary>
        /// <value>
        /// Specifies whether the dropdown calculator should close when the '=' operator is pressed. The default value is false.
        /// </value>
        /// <remarks>
        /// <p class="body">It affects the AutoCloseUpOnEquals only if the <see cref="UltraCalculatorEditorColumn.CalculatorDropDownStyle"/> is set to <b>KeepValue</b>.</p>
        /// <p class="body">This is useful because when the dropdown is shown, it can be because the user just wants to calculate a value and put it in the editor (in which case you will not set this property to true) OR the user wants to use the calculator to calculate a value and then continue manipulating that value in the editor (in which case you will set this property to true). Note, 'manipulation' here may or may not involve numerical calculation. It could simply mean that the user wants to add something to the value that has entered via the dropdown (i.e. 'manipulation').</p>
        /// <p class="body">For example, to set this property in code:</p>
        /// <p class="code">
        ///     [<b>Visual Basic</b>]<br />
        ///     UltraCalculatorEditorColumn1.AutoCloseUpOnEquals = True<br />
        ///     [<b>C#</b>]<br />
        ///     ultraCalculatorEditorColumn1.AutoCloseUpOnEquals = true;
        /// </p>
        /// </remarks>
        /// <seealso cref="UltraCalculatorEditorColumn.CalculatorDropDownStyle"/>
        [LocalizedCategory("LC_Behavior"), DefaultValue(false), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_AutoCloseUpOnEquals")]
        public bool AutoCloseUpOnEquals
        {
            get { return this.UltraCalculatorDropDown.AutoCloseUpOnEquals; }
            set { this.UltraCalculatorDropDown.AutoCloseUpOnEquals = value; }
        }

        /// <summary>
        /// Specifies whether the dropdown calculator should automatically set the DecimalSymbol based on the user's culture.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing whether the dropdown calculator should automatically set the DecimalSymbol based on the user's culture.
        /// <br />The default value is true.
        /// </value>
        [LocalizedCategory("LC_Behavior"), DefaultValue(true), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_AutoDetectDecimalSymbol")]
        public bool AutoDetectDecimalSymbol
        {
            get { return this.UltraCalculatorDropDown.AutoDetectDecimalSymbol; }
            set { this.UltraCalculatorDropDown.AutoDetectDecimalSymbol = value; }
        }

        /// <summary>
        /// Specifies whether the dropdown calculator should automatically set the GroupSymbol based on the user's culture.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing whether the dropdown calculator should automatically set the GroupSymbol based on the user's culture.
        /// <br />The default value is true.
        /// </value>
        [LocalizedCategory("LC_Behavior"), DefaultValue(true), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_AutoDetectGroupSymbol")]
        public bool AutoDetectGroupSymbol
        {
            get { return this.UltraCalculatorDropDown.AutoDetectGroupSymbol; }
            set { this.UltraCalculatorDropDown.AutoDetectGroupSymbol = value; }
        }

        /// <summary>
        /// Returns a reference to the CalculatorButtonCollection.
        /// </summary>
        /// <value>
        /// Returns a reference to the CalculatorButtonCollection.
        /// </value>
        /// <remarks>
        /// <p class="body">Returns a reference to the CalculatorButtonCollection.</p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorButtons"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content), Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(UITypeEditor))]
        public CalculatorButtonCollection CalculatorButtons
        {
            // This returns the drop-down's live collection. With Content serialization the
            // designer writes the items into that collection and never replaces the collection
            // itself.
            get { return this.UltraCalculatorDropDown.Buttons; }
        }

        /// <summary>
        /// Indicates how the calculator determines when to reset the value shown in the primary edit box.
        /// </summary>
        /// <value>
        /// Indicates how the calculator determines when to reset the value shown in the primary edit box. <b>ResetToZero</b> = Indicates that the edit box is reset before the next digit is calculated. The entire value being composed in the calculator is placed in the edit box when a calculator button is pressed. For example, it will reset the value to 0 after each calculation(i.e. when an operator like -, +, etc., is clicked). <b>KeepValue</b> = Indicates that the entire value being composed in the calculator is placed in the edit box only when the '=' button is pressed.<b>Note that when using KeepValue the calculator tries to inspect the text in the edit box to determine the proper action to perform (see additional resize notes below). If the text in the edit box does not represent a valid evaluatable decimal quantity (for example, a number), the text is ignored. For other values, the choice of whether to reset or to stay the same is based on whether the ultracalculator thinks that the value currently displayed is a result of a previous calculation (i.e. if = button was pressed) or if it renders the value non-evaluatable (for example by removing the current value through BackSpace and Delete).</b> The default value is ResetToZero.
        /// </value>
        /// <remarks>
        /// <p class="body">Indicates how the calculator determines when to reset the value shown in the primary edit box. The default value is ResetToZero.</p>
        /// </remarks>
        /// <seealso cref="UltraCalculatorEditorColumn.AutoCloseUpOnEquals"/>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorDropDownStyle"), DefaultValue(CalculatorDropDownStyle.ResetToZero)]
        public CalculatorDropDownStyle CalculatorDropDownStyle
        {
            get { return this.UltraCalculatorDropDown.CalculatorDropDownStyle; }
            set { this.UltraCalculatorDropDown.CalculatorDropDownStyle = value; }
        }

        /// <summary>
        /// Returns or sets the Appearance used for rendering the calculating dropdown calculator.
        /// </summary>
        /// <value>
        /// Returns/Sets the CalculatorAppearance used for rendering the dropdown calculator.
        /// <br />The default value is Appearance. This value (Appearance) indicate use default appearance. Setting this property to null means no appearance specified.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CalculatorAppearance
        {
            get { return this.UltraCalculatorDropDown.CalculatorAppearance; }
            set { this.UltraCalculatorDropDown.CalculatorAppearance = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the CalculatorAppearance should be persisted.
        /// </summary>
        /// <returns>True if the CalculatorAppearance should be persisted.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCalculatorAppearance()
        {
            // Whether the appearance is persisted is decided entirely by the drop-down, so the
            // designer output matches the drop-down's own state.
            return this.UltraCalculatorDropDown.ShouldSerializeCalculatorAppearance( );
        }

        /// <summary>
        /// Resets the CalculatorAppearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCalculatorAppearance()
        {
            this.UltraCalculatorDropDown.ResetCalculatorAppearance( );
        }

        /// <summary>
        /// Returns or sets the Appearance used for rendering the dropdown calculator's link buttons when the mouse is over them.
        /// </summary>
        /// <value>
        /// Returns/Sets the CalculatorButtonHotTrackingAppearance used for rendering the dropdown calculator's link buttons when the mouse is over them.
        /// <br />The default value is Appearance. This value (Appearance) indicate use default appearance. Setting this property to null means no appearance specified.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorButtonHotTrackingAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CalculatorButtonHotTrackingAppearance
        {
            get { return this.UltraCalculatorDropDown.CalculatorButtonHotTrackingAppearance; }
            set { this.UltraCalculatorDropDown.CalculatorButtonHotTrackingAppearance = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the CalculatorButtonHotTrackingAppearance should be persisted.
        /// </summary>
        /// <returns>True if the CalculatorButtonHotTrackingAppearance should be persisted.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCalculatorButtonHotTrackingAppearance()
        {
            return this.UltraCalculatorDropDown.ShouldSerializeCalculatorButtonHotTrackingAppearance( );
        }

        /// <summary>
        /// Resets the CalculatorButtonHotTrackingAppearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCalculatorButtonHotTrackingAppearance()
        {
            this.UltraCalculatorDropDown.ResetCalculatorButtonHotTrackingAppearance( );
        }

        /// <summary>
        /// Returns or sets the Appearance used for painting the dropdown calculators's link buttons.
        /// </summary>
        /// <value>
        /// Returns/Sets the CalculatorButtonAppearance used for painting the dropdown calculators's link buttons.
        /// <br />The default value is Appearance. This value (Appearance) indicate use default appearance. Setting this property to null means no appearance specified.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorButtonAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CalculatorButtonAppearance
        {
            get { return this.UltraCalculatorDropDown.CalculatorButtonAppearance; }
            set { this.UltraCalculatorDropDown.CalculatorButtonAppearance = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the CalculatorButtonAppearance should be persisted.
        /// </summary>
        /// <returns>True if the CalculatorButtonAppearance should be persisted.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCalculatorButtonAppearance()
        {
            return this.UltraCalculatorDropDown.ShouldSerializeCalculatorButtonAppearance( );
        }

        /// <summary>
        /// Resets the CalculatorButtonAppearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCalculatorButtonAppearance()
        {
            this.UltraCalculatorDropDown.ResetCalculatorButtonAppearance( );
        }

        /// <summary>
        /// Returns or sets the Appearance used for rendering the dropdown calculator's primary edit box.
        /// </summary>
        /// <value>
        /// Returns/Sets the CalculatorEditAppearance used for rendering the dropdown calculator's primary edit box.
        /// <br />The default value is Appearance. This value (Appearance) indicate use default appearance. Setting this property to null means no appearance specified.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorEditAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CalculatorEditAppearance
        {
            get { return this.UltraCalculatorDropDown.CalculatorEditAppearance; }
            set { this.UltraCalculatorDropDown.CalculatorEditAppearance = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the CalculatorEditAppearance should be persisted.
        /// </summary>
        /// <returns>True if the CalculatorEditAppearance should be persisted.</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool ShouldSerializeCalculatorEditAppearance()
        {
            return this.UltraCalculatorDropDown.ShouldSerializeCalculatorEditAppearance( );
        }

        /// <summary>
        /// Resets the CalculatorEditAppearance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetCalculatorEditAppearance()
        {
            this.UltraCalculatorDropDown.ResetCalculatorEditAppearance( );
        }

        /// <summary>
        /// Gets or sets the text that will be displayed when in the memory edit box.
        /// </summary>
        /// <value>
        /// Returns/Sets the text that will be displayed when in the memory edit box. The default value is 'M'.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorMemoryDisplayText"), DefaultValue("M")]
        public string CalculatorMemoryDisplayText
        {
            get { return this.UltraCalculatorDropDown.CalculatorMemoryDisplayText; }
            set { this.UltraCalculatorDropDown.CalculatorMemoryDisplayText = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a custom window should be displayed.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indicating whether a custom window should be displayed. The default value is false.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorShowCustomButtons"), DefaultValue(false)]
        public bool CalculatorShowCustomButtons
        {
            get { return this.UltraCalculatorDropDown.CalculatorShowCustomButtons; }
            set { this.UltraCalculatorDropDown.CalculatorShowCustomButtons = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether memory buttons should be visible.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indicating whether memory buttons is visible. The default value is true.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_CalculatorShowMemoryButtons"), DefaultValue(true)]
        public bool CalculatorShowMemoryButtons
        {
            get { return this.UltraCalculatorDropDown.CalculatorShowMemoryButtons; }
            set { this.UltraCalculatorDropDown.CalculatorShowMemoryButtons = value; }
        }

        /// <summary>
        /// Specifies the decimal symbol
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing the current DecimalSymbol. The default is valued set by AutoDetectDecimalSymbol.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_DecimalSymbol")]
        public string DecimalSymbol
        {
            get { return this.UltraCalculatorDropDown.DecimalSymbol; }
            set { this.UltraCalculatorDropDown.DecimalSymbol = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the DecimalSymbol should be persisted.
        /// </summary>
        /// <returns>True if the DecimalSymbol should be persisted.</returns>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public bool ShouldSerializeDecimalSymbol( )
        {
            // DecimalSymbol also has no DefaultValue attribute. Its default depends on
            // AutoDetectDecimalSymbol, so persistence is left to the drop-down.
            return this.UltraCalculatorDropDown.ShouldSerializeDecimalSymbol( );
        }

        /// <summary>
        /// Resets the DecimalSymbol.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDecimalSymbol( )
        {
            this.UltraCalculatorDropDown.ResetDecimalSymbol( );
        }

        /// <summary>
        /// Specifies whether the dropdown calculator should separate numerical quantities using the GroupSymbol.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing whether the dropdown calculator should separate numerical quantities using the GroupSymbol. The default value is true.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_DigitGrouping"), DefaultValue(true)]
        public bool DigitGrouping
        {
            get { return this.UltraCalculatorDropDown.DigitGrouping; }
            set { this.UltraCalculatorDropDown.DigitGrouping = value; }
        }

        /// <summary>
        /// Returns/Sets the size of the Calculator.
        /// </summary>
        /// <value>
        /// Returns/Sets the size of the Calculator.
        /// <br />The default value is a calculated optimum size.
        /// </value>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_DropDownSize")]
        public System.Drawing.Size DropDownSize
        {
            get { return this.UltraCalculatorDropDown.DropDownSize; }
            set { this.UltraCalculatorDropDown.DropDownSize = value; }
        }

        /// <summary>
        /// Used internally to determine whether or not to serialize the DropDownSize property.
        /// </summary>
        /// <returns>True if the value should be serialized.</returns>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        protected bool ShouldSerializeDropDownSize()
        {
            // DropDownSize has no DefaultValue attribute. Whether it is written depends on this
            // method, which defers to the drop-down.
            return this.UltraCalculatorDropDown.ShouldSerializeDropDownSize( );
        }

        /// <summary>
        /// Resets the DropDownSize back to its default value.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetDropDownSize()
        {
            this.UltraCalculatorDropDown.ResetDropDownSize( );
        }

        /// <summary>
        /// Specifies how many digits before the decimal symbol should be placed into a group followed by a GroupSymbol.
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing how many digits before the decimal symbol should be placed into a group followed by a GroupSymbol.
        /// </value>
        [LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_GroupSize")]
        public int GroupSize
        {
            get { return this.UltraCalculatorDropDown.GroupSize; }
            set { this.UltraCalculatorDropDown.GroupSize = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the GroupSize should be persisted.
        /// </summary>
        /// <returns>True if the GroupSize should be persisted.</returns>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public bool ShouldSerializeGroupSize( )
        {
            return this.UltraCalculatorDropDown.ShouldSerializeGroupSize( );
        }

        /// <summary>
        /// Resets the GroupSize.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetGroupSize( )
        {
            this.UltraCalculatorDropDown.ResetGroupSize( );
        }

        /// <summary>
        /// Specifies the group symbol
        /// </summary>
        /// <value>
        /// Returns/Sets a value indictaing the current GroupSymbol.
        /// <br />The default is valued set by AutoDetectGroupSymbol.
        /// </value>
        [LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_UltraCalculatorEditorColumn_P_GroupSymbol")]
        public string GroupSymbol
        {
            get { return this.UltraCalculatorDropDown.GroupSymbol; }
            set { this.UltraCalculatorDropDown.GroupSymbol = value; }
        }

        /// <summary>
        /// Used to determine at runtime if the GroupSymbol should be persisted.
        /// </summary>
        /// <returns>True if the GroupSymbol should be persisted.</returns>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public bool ShouldSerializeGroupSymbol( )
        {
            // Like DecimalSymbol, GroupSymbol's default depends on AutoDetectGroupSymbol, so
            // persistence is left to the drop-down.
            return this.UltraCalculatorDropDown.ShouldSerializeGroupSymbol( );
        }

        /// <summary>
        /// Resets the GroupSymbol.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public void ResetGroupSymbol( )
        {
            this.UltraCalculatorDropDown.ResetGroupSymbol( );
        }

        /// <summary>
        /// Returns the UltraCalculatorDropDown instance.
        /// </summary>
        private UltraCalculatorDropDown UltraCalculatorDropDown
        {
            get
            {
                // Every property of this column reads and writes through this getter, so the first
                // access of any property creates the drop-down. The null check makes sure the
                // instance is created, and its ten events subscribed, only once per column.
                // Handlers are never detached here, so the drop-down keeps this column referenced
                // for its whole life.
                if ( null == this.ultraCalculatorDropDown )
                {
                    this.ultraCalculatorDropDown = new UltraCalculatorDropDown( );

                    this.ultraCalculatorDropDown.AfterActionButtonPressed		+= new System.EventHandler(this.ultraCalculatorDropDown_AfterActionButtonPressed);
                    this.ultraCalculatorDropDown.AfterButtonClicked				+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventHandler(this.ultraCalculatorDropDown_AfterButtonClicked);
                    this.ultraCalculatorDropDown.AfterCalculateImmediate		+= new System.EventHandler(this.ultraCalculatorDropDown_AfterCalculateImmediate);
                    this.ultraCalculatorDropDown.AfterCalculatePending			+= new System.EventHandler(this.ultraCalculatorDropDown_AfterCalculatePending);
                    this.ultraCalculatorDropDown.AfterCalculationComplete		+= new System.EventHandler(this.ultraCalculatorDropDown_AfterCalculationComplete);
                    this.ultraCalculatorDropDown.BeforeActionButtonPressed		+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.ultraCalculatorDropDown_BeforeActionButtonPressed);
                    this.ultraCalculatorDropDown.BeforeButtonClicked			+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeButtonClickedEventHandler(this.ultraCalculatorDropDown_BeforeButtonClicked);
                    this.ultraCalculatorDropDown.BeforeCalculateImmediate		+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler(this.ultraCalculatorDropDown_BeforeCalculateImmediate);
                    this.ultraCalculatorDropDown.BeforeCalculatePending			+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler(this.ultraCalculatorDropDown_BeforeCalculatePending);
                    this.ultraCalculatorDropDown.DefaultCalculationFail			+= new Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler(this.ultraCalculatorDropDown_DefaultCalculationFail);

                }

                return this.ultraCalculatorDropDown;
            }
        }
        #endregion Properties

        #region Events
        /// <summary>
        /// Occurs after the ActionButton is pressed.
        /// </summary>
        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_AfterActionButtonPressed")]
        public event System.EventHandler AfterActionButtonPressed
		{
			// Handlers are kept in the Events list instead of delegate fields. Removing a handler
			// that was never added does nothing.
			add		{ this.Events.AddHandler(EVENT_AFTERACTIONBUTTONPRESSED, value); }
			remove	{ this.Events.RemoveHandler(EVENT_AFTERACTIONBUTTONPRESSED, value); }
		}

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_AfterButtonClicked")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventHandler AfterButtonClicked
        {
			add		{ this.Events.AddHandler(EVENT_AFTERBUTTONCLICKED, value); }
			remove	{ this.Events.RemoveHandler(EVENT_AFTERBUTTONCLICKED, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_AfterCalculateImmediate")]
        public event System.EventHandler AfterCalculateImmediate
        {
			add		{ this.Events.AddHandler(EVENT_AFTERCALCULATEIMMEDIATE, value); }
			remove	{ this.Events.RemoveHandler(EVENT_AFTERCALCULATEIMMEDIATE, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_AfterCalculatePending")]
        public event System.EventHandler AfterCalculatePending
        {
			add		{ this.Events.AddHandler(EVENT_AFTERCALCULATEPENDING, value); }
			remove	{ this.Events.RemoveHandler(EVENT_AFTERCALCULATEPENDING, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_AfterCalculationComplete")]
        public event System.EventHandler AfterCalculationComplete
        {
			add		{ this.Events.AddHandler(EVENT_AFTERCALCULATIONCOMPLETE, value); }
			remove	{ this.Events.RemoveHandler(EVENT_AFTERCALCULATIONCOMPLETE, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_BeforeActionButtonPressed")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler BeforeActionButtonPressed
        {
			add		{ this.Events.AddHandler(EVENT_BEFOREACTIONBUTTONPRESSED, value); }
			remove	{ this.Events.RemoveHandler(EVENT_BEFOREACTIONBUTTONPRESSED, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_BeforeButtonClicked")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeButtonClickedEventHandler BeforeButtonClicked
        {
			add		{ this.Events.AddHandler(EVENT_BEFOREBUTTONCLICKED, value); }
			remove	{ this.Events.RemoveHandler(EVENT_BEFOREBUTTONCLICKED, value); }
        }
        
        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_BeforeCalculateImmediate")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler BeforeCalculateImmediate
        {
			add		{ this.Events.AddHandler(EVENT_BEFORECALCULATEIMMEDIATE, value); }
			remove	{ this.Events.RemoveHandler(EVENT_BEFORECALCULATEIMMEDIATE, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_BeforeCalculatePending")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler BeforeCalculatePending
        {
			add		{ this.Events.AddHandler(EVENT_BEFORECALUTEBEPENDING, value); }
			remove	{ this.Events.RemoveHandler(EVENT_BEFORECALUTEBEPENDING, value); }
        }

        [LocalizedDescription("LD_UltraCalculatorEditorColumn_E_DefaultCalcuationFail")]
        public event Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler DefaultCalcuationFail
        {
			add		{ this.Events.AddHandler(EVENT_DEFAULTCALCULATIONFAIL, value); }
			remove	{ this.Events.RemoveHandler(EVENT_DEFAULTCALCULATIONFAIL, value); }
        }
        #endregion Events

        #region Event handlers

        /// <summary>
        /// Each handler raises the column's own event with the drop-down's arguments. Subscribers
        /// receive the column as sender, not the drop-down. The Before* handlers pass on the same
        /// argument object, so any changes a subscriber makes to it are seen by the drop-down when
        /// the handler returns.
        /// </summary>
        private void ultraCalculatorDropDown_AfterActionButtonPressed(object sender, System.EventArgs e)
        {
            this.OnAfterActionButtonPressed(e);
        }

        private void ultraCalculatorDropDown_AfterButtonClicked(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventArgs e)
        {
            this.OnAfterButtonClicked(e);
        }

        private void ultraCalculatorDropDown_AfterCalculateImmediate(object sender, System.EventArgs e)
        {
            this.OnAfterCalculateImmediate(e);
        }

        private void ultraCalculatorDropDown_AfterCalculatePending(object sender, System.EventArgs e)
        {
            this.OnAfterCalculatePending(e);
        }

        private void ultraCalculatorDropDown_AfterCalculationComplete(object sender, System.EventArgs e)
        {
            this.OnAfterCalculationComplete(e);
        }
        
        private void ultraCalculatorDropDown_BeforeActionButtonPressed(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculateImmediateEventArgs e)
        {
            this.OnBeforeActionButtonPressed(e);
        }

        private void ultraCalculatorDropDown_BeforeButtonClicked(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.OnBeforeButtonClickedEventArgs e)
        {
            this.OnBeforeButtonClicked(e);
        }

        private void ultraCalculatorDropDown_BeforeCalculateImmediate(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculateImmediateEventArgs e)
        {
            this.OnBeforeCalculateImmediate(e);
        }

        private void ultraCalculatorDropDown_BeforeCalculatePending(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculatePendingEventArgs e)
        {
            this.OnBeforeCalculatePending(e);
        }

        private void ultraCalculatorDropDown_DefaultCalculationFail(object sender, Infragistics.Win.UltraWinEditors.UltraWinCalc.OnDefaultCalculationFailEventArgs e)
        {
            this.OnDefaultCalculationFail(e);
        }
        #endregion Event handlers

        #region Event invocation methods

        /// <summary>
        /// Fires the AfterActionButtonPressed event
        /// </summary>
        protected virtual void OnAfterActionButtonPressed( System.EventArgs e )
        {
			// The lookup returns null when no handler is registered under this key. The event is
			// then skipped instead of invoked.
			System.EventHandler eventDelegate = (System.EventHandler)this.Events[EVENT_AFTERACTIONBUTTONPRESSED];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the AfterButtonClicked event
        /// </summary>
        protected virtual void OnAfterButtonClicked( Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventArgs e )
        {
			// The cast must match the delegate type used in the AfterButtonClicked accessor,
			// because both use the same key.
			Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.CalculatorButtonEventHandler)this.Events[EVENT_AFTERBUTTONCLICKED];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the AfterCalculateImmediate event
        /// </summary>
        protected virtual void OnAfterCalculateImmediate( System.EventArgs e )
        {
			System.EventHandler eventDelegate = (System.EventHandler)this.Events[EVENT_AFTERCALCULATEIMMEDIATE];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the AfterCalculatePending event
        /// </summary>
        protected virtual void OnAfterCalculatePending( System.EventArgs e )
        {
			System.EventHandler eventDelegate = (System.EventHandler)this.Events[EVENT_AFTERCALCULATEPENDING];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the AfterCalculationComplete event
        /// </summary>
        protected virtual void OnAfterCalculationComplete( System.EventArgs e )
        {
			System.EventHandler eventDelegate = (System.EventHandler)this.Events[EVENT_AFTERCALCULATIONCOMPLETE];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the BeforeActionButtonPressed event
        /// </summary>
        protected virtual void OnBeforeActionButtonPressed( Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculateImmediateEventArgs e )
        {
			// BeforeActionButtonPressed uses the BeforeCalculateImmediate handler type, so the
			// cast is to that type, not to a type of its own.
			Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler)this.Events[EVENT_BEFOREACTIONBUTTONPRESSED];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the BeforeButtonClicked event
        /// </summary>
        protected virtual void OnBeforeButtonClicked( Infragistics.Win.UltraWinEditors.UltraWinCalc.OnBeforeButtonClickedEventArgs e )
        {
			Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeButtonClickedEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeButtonClickedEventHandler)this.Events[EVENT_BEFOREBUTTONCLICKED];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the BeforeCalculateImmediate event
        /// </summary>
        protected virtual void OnBeforeCalculateImmediate( Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculateImmediateEventArgs e )
        {
			Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculateImmediateEventHandler)this.Events[EVENT_BEFORECALCULATEIMMEDIATE];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the BeforeCalculatePending event
        /// </summary>
        protected virtual void OnBeforeCalculatePending( Infragistics.Win.UltraWinEditors.UltraWinCalc.OnCalculatePendingEventArgs e )
        {
			// This key must be the same one used in the BeforeCalculatePending accessors, or
			// handlers would be stored under one key and never found under the other.
			Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeCalculatePendingEventHandler)this.Events[EVENT_BEFORECALUTEBEPENDING];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }

        /// <summary>
        /// Fires the DefaultCalculationFail event
        /// </summary>
        protected virtual void OnDefaultCalculationFail( Infragistics.Win.UltraWinEditors.UltraWinCalc.OnDefaultCalculationFailEventArgs e )
        {
			// The handlers stored through DefaultCalcuationFail are looked up here under
			// EVENT_DEFAULTCALCULATIONFAIL, the key that event's accessors use.
			Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler eventDelegate = (Infragistics.Win.UltraWinEditors.UltraWinCalc.BeforeDefaultCalculationFailEventHandler)this.Events[EVENT_DEFAULTCALCULATIONFAIL];
            if (eventDelegate != null)
            {
                eventDelegate(this, e);
            }
        }
        #endregion Event invocation methods
    }

	#endregion UltraCalculatorEditorColumn
}
