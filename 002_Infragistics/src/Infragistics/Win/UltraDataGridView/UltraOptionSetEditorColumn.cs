namespace Infragistics.Win.UltraDataGridView
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.ComponentModel;

    using Infragistics.Shared;

    /// <summary>
    /// A column that is initialized to use the <see cref="OptionSetEditor"/>, which permits the user to cycle through the value list by
    /// pressing single characters corresponding to the column's DisplayText attribute, such as the number keys. 
    /// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraControlBase), "ToolboxBitmaps.CLR2.UltraOptionSet.png")]
    public class UltraOptionSetEditorColumn : UltraColumnBase
    {
        #region Private Members

        /// <summary>
        /// Created lazily by the ValueList getter. The change handler is attached whenever a list
        /// is created or assigned. Stays null until that getter runs or a value is assigned.
        /// </summary>
        private Infragistics.Win.ValueList valueList;

        #endregion //Private Members

        #region Constructor

		/// <summary>
		/// Creates an instance of an UltraOptionSetEditorColumn.
		/// </summary>
		public UltraOptionSetEditorColumn( ) : base()
		{			
		}

		/// <summary>
		/// Constructs an UltraOptionSetEditorColumn with a specific <see cref="IContainer"/>. 
        /// </summary>
		/// <param name="container">The container this UltraOptionSetEditorColumn is a part of.</param>
		public UltraOptionSetEditorColumn( System.ComponentModel.IContainer container ) : base( container )
		{
		}

        #endregion //Constructor

        #region Overrides

        #region CreateEditor
        /// <summary>
        /// Creates an instance of an editor (OptionSetEditor) that this column will use.
        /// </summary>
        /// <returns>An instance of an editor (in this case, OptionSetEditor).</returns>
        protected override EmbeddableEditorBase CreateEditor()
        {
            // Delegates to CreateEditorInternal, so the column always gets an OptionSetEditor
            // bound to this column's Owner.
            return this.CreateEditorInternal();
        }

        #endregion //CreateEditor

        #region CreateOwner

        /// <summary>
		/// Creates an instance of the column specific ColumnOwner object
		/// </summary>
		/// <returns>instance of the ColumnOwner</returns>
		protected override UltraColumnBase.ColumnOwner CreateOwner( )
		{
			// The nested owner is what hands the column's ValueList to the editor through
			// GetValueList.
			return new UltraOptionSetEditorColumn.ColumnOwner( this );
		}

        #endregion //CreateOwner

        #region Dispose

        /// <summary>
        /// Allows the object to try to free resources and perform other cleanup operations before it is reclaimed by garbage collection.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The list's SubObjectPropChanged delegate holds a reference to this column. Detaching
            // it stops the list from keeping a disposed column reachable.
            if (this.valueList != null)
            {
                this.valueList.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler(this.SubObjectPropChangeEventHandler);
            }

            base.Dispose(disposing);
        }

        #endregion //Dispose

        #region KeyEntersEditMode

        /// <summary>
        /// Given a key character and the cell, this method determines 
        /// whether or not the key should cause the editor to enter edit mode.
        /// </summary>
        /// <param name="e">The event data.</param>
        /// <returns>True to enter edit mode, false to consider the keystroke as handled.</returns>
        /// <remarks>
        /// Keys that perform standard column specific behaviors (like F2 or F10) will not cause edit mode to be entered.
        /// Keys that are considered character data input (alphanumeric characters, etc) 
        /// will cause edit mode to be entered unless it is determined that the TextEditor 
        /// will not enter edit mode if the character is processed.
        /// </remarks>
        protected internal override bool KeyEntersEditMode(KeyEventArgs e)
        {
            // Starts edit mode for letters, top-row digits and OEM punctuation. The NumPad0
            // through F24 span also covers the numpad operators and the function keys. F1 and F10
            // are excluded from it. Space counts only without Shift, and any Alt or Control
            // combination is rejected.
            if ( ( e.KeyCode >= Keys.A && e.KeyCode <= Keys.Z 
                || e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9
                || e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.F24
                || e.KeyCode >= Keys.Oem1 && e.KeyCode <= Keys.Oem102
                || e.KeyCode == Keys.Space && !e.Shift ) 
                && ( Keys.F1 != e.KeyCode && Keys.F10 != e.KeyCode )
                && !e.Alt && !e.Control )
            {
                // Returning true here bypasses the base rules for these keys.
                return true;
            }

            // Navigation and other keys fall back to the base column rules.
            return base.KeyEntersEditMode( e );
        }

		#endregion // KeyEntersEditMode

		#region OnCellKeyDown

		/// <summary>
		/// Called when a key is pressed in the cell's current editor.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		/// <param name="rowIndex">row index of the cell's row</param>
		protected internal override void OnCellKeyDown( KeyEventArgs e, int rowIndex )
		{
			// TT3203 - When scannning for a particular key the functionality 
			// should be raised at the grid level. We are now adding grids level key down that will
			// be called when keydown is raised for option set editor.

			this.Owner.RaiseKeyDown( e );
		}

		#endregion // OnCellKeyDown

		#region PrepareForEdit

		/// <summary>
		/// Allows cell to prepare itself for the edit mode. It usually gets called in response to 
		/// key down or some other event that needs to enter edit mode. If that's the case and automatic
		/// edit entering is enabled then all we have to do is forward this method in the base class. In
		/// some cases such as editors that drop down, need us to programmatically enter the edit mode.
		/// </summary>
		/// <param name="selectAll">True if we want to select all as a part of entering the edit mode.</param>
		/// <param name="cell"><see cref="UltraGridCell"/> whose content we are preparing</param>
		protected internal override void PrepareForEdit( bool selectAll, UltraDataGridViewCell cell )
		{
			// SSP 4/1/04 - UWG3135
			// When ShouldEnterEditModeResolved is false, we don't need to take any action.
			//
			if ( this.ShouldEnterEditModeResolved && !cell.EditorIsInEditMode )
			{
				// SSP 1/29/05 BR02063
				// sometimes selected property does not get set when prepare for edit 
				// gets called. We will make sure we select the cell when preparing for
				// this since we always enter edit mode eventually.
				//
				if ( !cell.Selected )
					cell.Selected = true;

				// SSP 4/12/04 - UWG3135
				// Forward the call to the editor.
				//
				this.OptionSetEditor.EnterEditMode( ControlUIElement.GetElementFromCell( cell ) );
				// Down then up, in that order, after EnterEditMode. The element then receives a
				// full click while the editor is already in edit mode.
				this.ProcessMouseDown( cell );
				this.ProcessMouseUp( cell );

				// SSP 6/29/04 UWG3335
				// Make sure lastEditorInEditMode is set when we enter edit mode in response to 
				// a left arrow/right arrow key. This is very important otherwise the newly entered
				// edit mode editor won't receive these key messages. That's because key messages
				// first get sent to the editor that's in edit mode followed by the lastEditorInEditMode
				// and if this doesn't get set then it'll never receive the right/left arrow keys.
				// 
				this.lastEditorInEditMode = this.Editor;
			}
		}

		#endregion // PrepareForEdit

		#region IsInputKey

		/// <summary>
		/// Checks for whether the editor wants a particular key or keys.
		/// </summary>
		/// <param name="keyData">The key or keys data.</param>
		/// <param name="dataGridViewWantsInputKey">Flag indicating if WinForms had determined if the dataGridView wants the input key.</param>
		/// <returns>True if want otherwise false.</returns>
		protected internal override bool IsInputKey( Keys keyData, bool dataGridViewWantsInputKey )
		{
			// SSP 4/27/04 UWG2596
			// Even though WinForms doesn't consider away arrow keys as input keys the
			// grid does.
			//
			if ( keyData == Keys.Delete )
				return true;

			// With the caret at position 0, Left is not claimed as input, so the grid can handle
			// it instead of the editor.
			if ( keyData == Keys.Left && this.Editor.IsInEditMode 
                && this.Editor.SelectionStart == 0 )
				return false;

			// The same rule applies at the end of the text. For a value "abc", Right is released
			// when SelectionStart is 3.
			if ( keyData == Keys.Right && this.Editor.IsInEditMode 
				&& this.Editor.SelectionStart == ( null == this.Editor.Value ? 0 : this.Editor.Value.ToString().Length ) )
				return false;

			// Every other key is decided by the base column, with the WinForms result passed
			// along.
			return base.IsInputKey( keyData, dataGridViewWantsInputKey );
		}

		#endregion // IsInputKey

		#region FormattedValueType

		/// <summary>
		/// Specifies the type of the formatted value associated with the cell.
		/// </summary>
		protected internal override System.Type FormattedValueType
		{
			// Always reports object, whatever the column's value type, so a null formatted value
			// never has to convert to string.
			get
			{
				// SSP 7/23/04 UWG3579
				// WinForms doesn't like the formatted value to be null when the value type is string.
				// If it is we get the following exception:
				// System.ArgumentException: Value null, of type 'Null' cannot be converted to type 'System.String'. 
				//
				return typeof( object );
			}
		}

		#endregion // FormattedValueType
		
		#region OnCellMouseDown

		/// <summary>
		/// Called when a mouse down is performed on a cell whose column is this column.
		/// </summary>
		/// <param name="e">Event data</param>
		protected internal override void OnCellMouseDown( DataGridViewCellMouseEventArgs e )
		{				
			// since we want to enter the edit mode onmousedown set the flag 
			// here since the events order will end up being 
			// 1. Call to Editor CellMouseDown
			// 2. Call to PrepareForEdit (for automatic entering of edit mode)
			// 3. Actual onmouddown
			//
			// only set it when we are over the appropriate element. did this since
			// in the min/max button when we click on it the cell was still entering the
			// edit mode. now it won't
			this.shouldEnterEditMode = true;
			
			// The flag must be set before the base call, because edit mode is resolved during that
			// call.
			base.OnCellMouseDown( e );
		}

		#endregion // OnCellMouseDown

		#region InitializeFrom

		/// <summary>
		/// Copies specified object's properties into this object
		/// </summary>
		/// <param name="source">The object to initialize this object from</param>
		protected override void InitializeFrom( UltraColumnBase source )
		{
			// Base settings are copied first, and the option-set settings are layered on top.
			base.InitializeFrom( source );

            // SSP 9/11/03 UWG2052
			// source can be null.
			//
			UltraOptionSetEditorColumn sourceCol = source as UltraOptionSetEditorColumn;
            // A null source or a different column type copies only the base settings.
            if ( null == sourceCol )
                return;

			this.ItemOrigin = sourceCol.ItemOrigin;
			this.ItemSpacingHorizontal = sourceCol.ItemSpacingHorizontal;
			this.ItemSpacingVertical = sourceCol.ItemSpacingVertical;
			this.TextIndentation = sourceCol.TextIndentation;
			// Assigns the source's list reference, so both columns then use the same ValueList
			// instance. Reading it may also create a list on the source.
			this.ValueList = sourceCol.ValueList;
		}

		#endregion // InitializeFrom

        #region ResolveAppearancePhase

		/// <summary>
		/// Invoked during the resolve appearance process, these methods are responsible for
		/// returning the properties of an appearance.
		/// </summary>
		/// <param name="ownerContext">Context of the element (e.g. ColumnHeader) that owns the element to
		/// which the return appearance applies. In addition, this parameter can be used to determine
		/// whether the property can be resolved at design-time or run time. For example, a row
		/// return significantly different appearance properties at design time versus run time.
		/// Also, this parameter could theoritically be used to return different
		/// appearances for different types of items in a data source. For example, rows of a
		/// certain type might return a different appearance than rows of a different type.</param>
		/// <param name="appearance">Reference to an AppearanceData that is to be initialized with the
		/// appearance's properties.</param>
		/// <param name="requestedProps">Out parameter that receives the properties that were resolved.</param>
		/// <param name="area">The area that is being rendered, e.g. Text, CellButtons, etc.</param>
		/// <param name="hotTracking">Indicates whether the mouse is over the element that is
		/// to receive the appearance.</param>
		/// <param name="customArea">If area is EmbeddableEditorArea.Custom, this parameter 
		/// indicates which custom area is being rendered.</param>
		/// <param name="phase">The phase being resolved. Not typically used, since this method
		/// is only being called for a specific phase anyway.</param>
		protected internal override void ResolveAppearancePhase(
			object								ownerContext,
			ref AppearanceData					appearance,
			ref AppearancePropFlags				requestedProps,
			EmbeddableEditorArea				area,
			bool								hotTracking,
			string								customArea,
			AppearancePhase						phase)
		{
			// SSP 3/29/04 - UWG3029
			// Need to set the BackColor to transparent for the items otherwise the items wont get the
			// back color of the row as the back color of the cell is set to Indeterminate instead of
			// Transparent.
			//
			if ( EmbeddableEditorArea.Custom == area || "ItemAppearance" == customArea )
			{
				// BackColor is written only while it is still requested. Clearing the flag keeps
				// later phases from replacing Transparent.
				if ( ShouldSetAppearanceProp( ref appearance, ref requestedProps, AppearancePropFlags.BackColor ) )
				{
					appearance.BackColor = Color.Transparent;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
			}
			else
				base.ResolveAppearancePhase( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea, phase );
		}

		#endregion // ResolveAppearancePhase

        #endregion // Overrides

        #region Methods

		// SSP 4/14/04 UWG3135
		//
		#region CreateEditorInternal

		private OptionSetEditor CreateEditorInternal( )
		{
			// The editor is bound to this column's Owner, which is how it reaches the value list
			// and appearances.
			OptionSetEditor editor = new OptionSetEditor( this.Owner );
			return editor;
		}

		#endregion // CreateEditorInternal

		#endregion // Methods

		#region Properties

		#region Public Properties

		#region OptionSetEditor

		/// <summary>
		/// Null when the editor is not an OptionSetEditor. Every accessor below dereferences it
		/// without a check.
		/// </summary>
		private OptionSetEditor OptionSetEditor
		{
			get
			{
				return this.Editor as OptionSetEditor;
			}
		}

		#endregion // OptionSetEditor

		#region ItemOrigin
		/// <summary>
		/// An instance of the Point class that defines the starting offset coordinates for the first item to display.
		/// </summary>
		/// <remarks>
		/// <p class="body"><b>ItemOrigin</b> specifies the X and Y coordinates to use as an offset when displaying the value list choices across or down the column.</p> 
		/// <p class="body">An offset consisting of the point (10, 10) would position the beginning of the first option 10 pixels to the right, 10 pixels below the top left corner of the cell.</p> 
		/// </remarks>
		[LocalizedDescription("LD_UltraOptionSetEditorColumn_P_ItemOrigin")]
		[LocalizedCategory("LC_Appearance")]
		public Point ItemOrigin
		{
			get
			{
				return this.OptionSetEditor.ItemOrigin;
			}

			set
			{
				this.OptionSetEditor.ItemOrigin = value;
				
				// Child elements are dirtied so the cells re-lay out their items at the new
				// origin.
				this.SafeDirtyChildElements();
			}
		}
		#endregion ItemOrigin
		
		#region ItemSpacingHorizontal
		/// <summary>
		/// Indicates the horizontal separation between items, e.g., the extra space to allow between the right side of the option buttons.
		/// </summary>
		[LocalizedDescription("LD_UltraOptionSetEditorColumn_P_ItemSpacingHorizontal")]
		[LocalizedCategory("LC_Appearance")]
		public int ItemSpacingHorizontal
		{
			get
			{
				return this.OptionSetEditor.HorizontalItemSpacing;
			}

			set
			{
				this.OptionSetEditor.HorizontalItemSpacing = value;
			}
		}
		#endregion ItemSpacingHorizontal
		
		#region ItemSpacingVertical
		/// <summary>
		/// Indicates the vertical separation between items, e.g., the extra space to allow between the bottom of option buttons.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraOptionSetEditorColumn_P_ItemSpacingVertical")]
		public int ItemSpacingVertical
		{
			get
			{
				return this.OptionSetEditor.VerticalItemSpacing;
			}

			set
			{
				this.OptionSetEditor.VerticalItemSpacing = value;
			}
		}
		#endregion ItemSpacingVertical
		
		#region TextIndentation
		/// <summary>
		/// Indicates the distance between the option button indicator and the text in a single option choice.
		/// </summary>
		[LocalizedDescription("LD_UltraOptionSetEditorColumn_P_TextIndentation")]
		[LocalizedCategory("LC_Appearance")]
		public int TextIndentation
		{
			get
			{
				return this.OptionSetEditor.TextIndentation;
			}

			set
			{
				this.OptionSetEditor.TextIndentation = value;
			}
		}
		#endregion TextIndentation
		
		#region ValueList

		/// <summary>
		/// Returns or sets the ValueList associated with this object.
		/// </summary>
		[LocalizedDescription("LD_UltraOptionSetEditorColumn_P_ValueList")]
		[LocalizedCategory("LC_Behavior")]
		public virtual ValueList ValueList
		{
			get
			{
				// The first read creates an empty list and subscribes to it, so the getter never
				// returns null.
				if ( null == this.valueList )
				{
					this.valueList = new Infragistics.Win.ValueList( );
					this.valueList.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler( this.SubObjectPropChangeEventHandler );
				}

				return this.valueList;
			}
			set
			{
				// First disconnect the event handlers
				if ( null != this.valueList )
					this.valueList.SubObjectPropChanged -= new Infragistics.Shared.SubObjectPropChangeEventHandler( this.SubObjectPropChangeEventHandler );

				// Null may be assigned. The next read of the getter then creates a fresh list.
				this.valueList = value;

				if ( null != this.valueList )
					this.valueList.SubObjectPropChanged += new Infragistics.Shared.SubObjectPropChangeEventHandler( this.SubObjectPropChangeEventHandler );

				// new for a12. dirty for re-position
				this.SafeDirtyChildElements();
			}
		}

		#endregion ValueList

		#endregion Public Properties

		#endregion Properties        

        #region OptionSetEditorColumnOwner

        /// <summary>
        /// The column specific ColumnOwner
        /// </summary>
        protected internal class ColumnOwner : UltraColumnBase.ColumnOwner
        {
            /// <summary>
            /// Creates an instance of the ColumnOwner
            /// </summary>
            /// <param name="column">Column to which the COlumnOwner object belongs to</param>
            public ColumnOwner(UltraOptionSetEditorColumn column) : base(column) 
            {
            }

            private UltraOptionSetEditorColumn UltraOptionSetEditorColumn
            {
                get
                {
                    // Null if the owner's Column is some other column type.
                    return this.Column as UltraOptionSetEditorColumn;
                }
            }

            /// <summary>
            /// Returns the Column's valuelist.
            /// </summary>
            /// <param name="ownerContext">Owner's context</param>
            /// <returns>An instance of the IValueList</returns>
            public override Infragistics.Win.IValueList GetValueList(object ownerContext)
            {
                // The same instance the column exposes, so edits to the list show up in the
                // editor.
                return this.UltraOptionSetEditorColumn.ValueList;
            }
        }
        #endregion
    }
}
