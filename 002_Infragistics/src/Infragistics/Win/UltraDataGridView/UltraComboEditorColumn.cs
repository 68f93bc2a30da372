using System;
using Win = System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using System.ComponentModel;
using System.Drawing.Design;

namespace Infragistics.Win.UltraDataGridView
{
    /// <summary>
    /// A ready-to-use, input-type specific column used by the UltraDataGridView
    /// </summary>
    [ToolboxBitmap( typeof( UltraControlBase ), "ToolboxBitmaps.CLR2.UltraComboEditor.png" ) ]
    public class UltraComboEditorColumn : UltraTextDropDownEditorColumnBase
    {
		#region Private Members

        // editor member variables
        //
        private ValueList valueList;
        /// <summary>
        /// Held on the column only; the owner reads it through MustSelectFromList rather than the
        /// editor.
        /// </summary>
        private DropDownStyle dropDownStyle;

        /// <summary>
        /// Static keys into the shared Events list, one per forwarded event; each is a distinct
        /// object, so keys never collide.
        /// </summary>
        static private readonly object EVENT_AFTERCLOSEUP = new object();
        static private readonly object EVENT_AFTERDROPDOWN = new object();
        static private readonly object EVENT_BEFOREDROPDOWN = new object();

		#endregion Private Members

        #region Constructors
        
        /// <summary>
        /// Creates an instance of UltraComboEditorColumn.
        /// </summary>
        public UltraComboEditorColumn() : base()
        {
		}

        /// <summary>
        /// Creates an instance of UltraComboEditorColumn.
        /// </summary>
        public UltraComboEditorColumn( IContainer container ) : base( container )
        {
		}
		#endregion Constructors 

        #region EVENT: AfterDropDown
        /// <summary>
        /// AfterDropDown event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The AfterDropDown event occurs after the editor's drop-down window of selectable items has been displayed.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraComboEditorColumn_E_AfterDropDown")]
        public event System.EventHandler AfterDropDown
        {
            add
            {
                this.Events.AddHandler(EVENT_AFTERDROPDOWN, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_AFTERDROPDOWN, value);
            }
        }

        #endregion EVENT: AfterDropDown

        #region EVENT: AfterCloseUp
        /// <summary>
        /// AfterCloseUp event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The AfterCloseUp event occurs after the editor's drop-down window of selectable items has been closed either because the user selected a value or did not select a value.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraComboEditorColumn_E_AfterCloseUp")]
        public event System.EventHandler AfterCloseUp
        {
            add
            {
                this.Events.AddHandler(EVENT_AFTERCLOSEUP, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_AFTERCLOSEUP, value);
            }
        }

        #endregion EVENT: AfterCloseUp

        #region EVENT: BeforeDropDown
        /// <summary>
        /// BeforeDropDown event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The drop-down window has not been displayed yet and can still be cancelled. Setting e.Cancel to True cancels the DropDown action.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraComboEditorColumn_E_BeforeDropDown")]
        public event System.ComponentModel.CancelEventHandler BeforeDropDown
        {
            add
            {
                this.Events.AddHandler(EVENT_BEFOREDROPDOWN, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_BEFOREDROPDOWN, value);
            }
        }
        #endregion EVENT: BeforeDropDown

        #region Event Handlers

        private void EditorWithCombo_AfterCloseUp(object sender, System.EventArgs e)
        {
            this.OnAfterCloseUp( e );
        }

        private void EditorWithCombo_AfterDropDown(object sender, System.EventArgs e)
        {
            this.OnAfterDropDown( e );
        }

        private void EditorWithCombo_BeforeDropDown(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.OnBeforeDropDown( e );
        }
		#endregion // Event Handlers        

        #region Event Raisers

        /// <summary>
        /// Causes the column to fire the AfterCloseUp event.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnAfterCloseUp( EventArgs e )
        {
            EventHandler eventHandler = (EventHandler) this.Events[EVENT_AFTERCLOSEUP];
            if (eventHandler != null)
                eventHandler(this, e);
        }

        /// <summary>
        /// Causes the column to fire the AfterDropDown event.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnAfterDropDown( EventArgs e )
        {
            EventHandler eventHandler = (EventHandler) this.Events[EVENT_AFTERDROPDOWN];
            if (eventHandler != null)
                eventHandler(this, e);
        }

        /// <summary>
        /// Causes the column to fire the BeforeDropDown event.
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected virtual void OnBeforeDropDown( EventArgs e )
        {
            CancelEventHandler eventHandler = (CancelEventHandler) this.Events[EVENT_BEFOREDROPDOWN];
            if (eventHandler != null)
                eventHandler(this, e as CancelEventArgs ?? new CancelEventArgs());
        }

        #endregion Event Raisers

        #region CreateEditor
        /// <summary>
        /// Called by the framework to create the underlying embeddable editor.
        /// </summary>
        protected override EmbeddableEditorBase CreateEditor()
        {
            // The editor is bound to this column's owner, whose GetValueList supplies the list it
            // drops down.
            return new EditorWithCombo(this.Owner);
        }
        #endregion CreateEditor

        #region InitializeEditor
        /// <summary>
        /// Initializes the underlying embeddable editor.
        /// </summary>
        protected override void InitializeEditor()
        {
            base.InitializeEditor();

            // Dispose removes these same three handlers; keep the two lists in step.
            this.EditorWithCombo.AfterCloseUp += new System.EventHandler( this.EditorWithCombo_AfterCloseUp );
            this.EditorWithCombo.AfterDropDown += new System.EventHandler( this.EditorWithCombo_AfterDropDown );
            this.EditorWithCombo.BeforeDropDown += new System.ComponentModel.CancelEventHandler( this.EditorWithCombo_BeforeDropDown );
        }
        #endregion InitializeEditor

        #region CreateOwner
        /// <summary>
        /// Called when the column needs to initialize its owner object. Overridden to allow derived classes to provide custom implementations.
        /// </summary>
        protected override UltraColumnBase.ColumnOwner CreateOwner()
        {
            return new ColumnOwner( this );
        }
        #endregion CreateOwner

        #region Dispose
        /// <summary>
        /// Releases the unmanaged resources used by the UltraComboEditorColumn and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            this.EditorWithCombo.AfterCloseUp -= new EventHandler( this.EditorWithCombo_AfterCloseUp );
            this.EditorWithCombo.AfterDropDown -= new EventHandler( this.EditorWithCombo_AfterDropDown );
            this.EditorWithCombo.BeforeDropDown -= new CancelEventHandler( this.EditorWithCombo_BeforeDropDown );

            // release valuelist subscriptions
            //
            if ( this.valueList != null )
            {
                // The subscription made by the ValueList getter or setter is released and the field cleared
                // so the list holds no reference to a disposed column.
                this.valueList.SubObjectPropChanged -= new SubObjectPropChangeEventHandler( this.SubObjectPropChangeEventHandler );
                this.valueList = null;
            }
                      
            base.Dispose( disposing );
        }
        #endregion Dispose

        #region ResolveAppearancePhase
        internal protected override void ResolveAppearancePhase( object ownerContext, 
                                                             ref AppearanceData appearance, 
                                                             ref AppearancePropFlags requestedProps,
                                                                 EmbeddableEditorArea area,
                                                                 bool hotTracking,
                                                                 string customArea, 
                                                                 AppearancePhase phase )
        {	
            // The drop down list always uses the system window colors.
            //
			if ( area == EmbeddableEditorArea.DropDown )
			{            
                // Back and fore colours are set only when not already resolved, and their request
                // flags are cleared so later phases leave them alone.
                if ( ShouldSetAppearanceProp( ref appearance, ref requestedProps, AppearancePropFlags.BackColor ) )
				{
					appearance.BackColor = SystemColors.Window;
					requestedProps &= ~AppearancePropFlags.BackColor;
				}
       
                if ( ShouldSetAppearanceProp( ref appearance, ref requestedProps, AppearancePropFlags.ForeColor ) )
				{
					appearance.ForeColor = SystemColors.WindowText;
					requestedProps &= ~AppearancePropFlags.ForeColor;
				}				

				// The base resolver is skipped for the drop-down area, so column appearances never
				// reach the list.
				return;
			}

            base.ResolveAppearancePhase( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea, phase );
        }
        #endregion ResolveAppearancePhase

        #region Properties [Browsable]

        /// <summary>
        /// Returns or sets the alignment of the drop down going to be shown when editor is activated. 
        /// </summary>
        /// <remarks>
        /// <p class="body">Changing this value closes an open drop down so that it is repositioned.</p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraComboEditorColumn_P_DropDownListAlignment"),
		DefaultValue(DropDownListAlignment.Right)]
        public DropDownListAlignment DropDownListAlignment
        {
            get
            {
                // Reading the property creates the value list on first use.
                return this.ValueList.DropDownListAlignment;
            }
            set
            {
                // The drop-down is closed only on a real change, so setting the same value does
                // not close an open list.
                if ( this.ValueList.DropDownListAlignment != value )
                {
                    this.ValueList.DropDownListAlignment = value;

                    // Close-up to reposition drop down right away instead of
                    // waiting for the next editor activation.
                    //
                    if ( this.EditorWithCombo.IsDroppedDown )
                        this.EditorWithCombo.CloseUp();
                }
            }
        }

        /// <summary>
        /// Returns or sets the width of the drop down list.
        /// </summary>
        /// <remarks>
        /// <p class="body">While sets or retrieves an integer which indentifies the width in pixels for the drop down list.</p>
        /// <p class="body">This value has higher priority that the editor's width.  To go back to the default mode (i.e. width 
        /// of the drop down is the same as that of the editor), you should set this property to -1.</p>
        /// </remarks>
        /// <value>
        /// The integer value greater then or equal to zero. See General Remarks section for the use of the value -1.
        /// </value>
        [ LocalizedCategory("LC_Appearance"), 
        LocalizedDescription("LD_UltraComboEditorColumn_P_DropDownListWidth"),
        DefaultValue(-1) ]
        public int DropDownListWidth
        {
            get
            {
                return this.ValueList.DropDownListWidth;
            }
            set
            {
				this.ValueList.DropDownListWidth = value;
            }
        }

        /// <summary>
        /// Returns or sets a value indicating whether the editor allows free entry into the TextBox portion or requires selection from the list (similiar to an enhanced combobox).
        /// </summary>
        ///
        /// <value>
        /// One of the DropDownStyle enums the DropDownStyle property can be set to.
        /// </value>
        [ LocalizedCategory("LC_Behavior"), 
        LocalizedDescription("LD_UltraComboEditorColumn_P_DropDownStyle"),
        DefaultValue( DropDownStyle.DropDown ) ]
        public DropDownStyle DropDownStyle
        {
            get
            {
                return this.dropDownStyle;
            }

            set
            {
                // Not pushed to the editor; the owner's MustSelectFromList reads it whenever
                // asked, e.g. DropDownList means selection from the list is required.
                this.dropDownStyle = value;
            }
        }

		/// <summary>
		/// Gets or sets whether the editor keeps an MRU list.
		/// </summary>
		[ LocalizedCategory("LC_Behavior"), 
		LocalizedDescription("LD_UltraComboEditorColumn_P_HasMRUList"),
		DefaultValue(false)]
		public virtual bool HasMRUList
		{
			get
			{
				return this.EditorWithCombo.HasMRUList;
			}
			set
			{
				if ( value != this.EditorWithCombo.HasMRUList )
				{
					this.EditorWithCombo.HasMRUList = value;
				}
			}
		}

        /// <summary>
        /// Returns or sets the maximum number items that are to be displayed at any given point in a drop down of this editor. 
        /// </summary>
        ///
        /// <value>
        /// while a positive integer value that represent maximum number of items to be displayed in a dropdown.
        /// </value>
        ///
        /// <remarks>
        /// <p class="body">If the number of items in the drop down list of this editor exceeds this number then scroll bar is visible.</p>
        /// </remarks>
        [ LocalizedCategory("LC_Appearance"), 
        LocalizedDescription("LD_UltraComboEditorColumn_P_MaxDropDownItems"),
        DefaultValue(8) ]
        public int MaxDropDownItems
        {
            get
            {
                return this.ValueList.MaxDropDownItems;
            }
            set
            {
				if ( this.ValueList.MaxDropDownItems !=  value ) 
				{
					this.ValueList.MaxDropDownItems = value;
				}
            }
        }

		/// <summary> 
		/// Gets or sets the maximum number of items in the MRU list. Default is 10.
		/// </summary>
		/// <remarks>When the MRU list contains max number of items, entry in MRUList at bottom of list is dropped out to make room for new items added.</remarks>
		[ LocalizedCategory("LC_Behavior"), 
		LocalizedDescription("LD_UltraComboEditorColumn_P_MaxMRUItems"),
		DefaultValue(10)]
		public virtual int MaxMRUItems
		{
			get
			{
				return this.EditorWithCombo.MaxMRUItems;
			}
			set
			{
				if ( value != this.EditorWithCombo.MaxMRUItems )
				{
					this.EditorWithCombo.MaxMRUItems = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets an array of objects used to populate the MRU list of a UltraComboEditor.
		/// </summary>
		/// <returns>Returns an object array containing the MRU list.</returns>
		[ LocalizedCategory("LC_Behavior"), 
		LocalizedDescription("LD_UltraComboEditorColumn_P_MRUList")]
		public virtual object[] MRUList
		{
			get
			{
				return this.EditorWithCombo.MRUList;
			}

			set
			{
				// Compares array references, so assigning a new array with the same items still
				// replaces the list.
				if ( this.EditorWithCombo.MRUList != value )
				{					
					this.EditorWithCombo.MRUList = value;
				}
			}
		}

		/// <summary>
		/// Returns whether the MRUList property is serialized.
		/// </summary>
		/// <returns>Returns a boolean value indicating whether or not the MRU list is serialized.</returns>
		protected bool ShouldSerializeMRUList()
		{
			// Serialized only when the list holds items, so an empty list is left out of designer
			// code.
			return this.EditorWithCombo.InternalMRUList.Count > 0;
		}

		/// <summary>
		/// Resets the MRUList property to its default state. (Clears out existing items in the MRU list.)
		/// </summary>
		public void ResetMRUList()
		{
			this.EditorWithCombo.InternalMRUList.Clear();
		}

        /// <summary>
        /// Returns or sets the value list sorting. Sorting is based on value item display text and
        /// is independent from value sorting. For example it is possible to sort value items by
        /// their values and then sort by the display text in which case the first sort is lost.
        /// Default of this property means that value items are sorted in the order they were
        /// added.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), 
        LocalizedDescription("LD_UltraComboEditorColumn_P_SortStyle"), 
		DefaultValue(ValueListSortStyle.None)]
        public virtual ValueListSortStyle SortStyle
        {
            get
            {
                return this.ValueList.SortStyle;
            }
            set
            {
				// An open drop-down is closed before sorting so it does not stay open with items
				// in the old order.
				if ( this.ValueList.SortStyle != value )
				{
					// close the drop down if its currently open
					//
					if ( this.EditorWithCombo.IsDroppedDown )
						this.EditorWithCombo.CloseUp();

					this.ValueList.SortStyle = value;
				}
            }
        }

		/// <summary>
		/// Gets or sets a ValueList for this column.  Whenever the SubObjectPropChanged event is generated, column grid elements will be dirtied.
		/// </summary>
        [LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraComboEditorColumn_P_ValueList")]
		public virtual ValueList ValueList
		{
			get
			{
				// Created lazily and subscribed here, so every list this getter creates is wired
				// to dirty the cells.
				if ( this.valueList == null )
				{
					this.valueList = new ValueList();
                    this.valueList.SubObjectPropChanged += this.SubObjectPropChangeEventHandler;
				}

				return this.valueList;
			}

			set
			{
                // A replaced list is unsubscribed and the new list is subscribed, so its
                // sub-object changes dirty cells.
                if ( this.valueList != null )
                {
                    this.valueList.SubObjectPropChanged -= this.SubObjectPropChangeEventHandler;
				}

				this.valueList = value;

                if ( this.valueList != null )
                    this.valueList.SubObjectPropChanged += this.SubObjectPropChangeEventHandler;

                // Cells are repainted because their display text may come from the new list.
                this.SafeDirtyChildElements();
			}
		}
        /// <summary>
        /// Returns or sets the alignment of drop down button inside the editor.
        /// </summary>
        /// <value>
        /// While sets or retruns one of ButtonAlignment enums
        /// </value>
        /// <remarks>
        /// <p class="body">When editor has more than one button, all buttons have the same alignment 
        /// inside the editor.</p>
        /// </remarks>
        [LocalizedCategory("LC_Appearance"), 
        LocalizedDescription("LD_UltraTextDropDownEditorColumnBase_P_DropDownButtonAlignment"),
		DefaultValue(ButtonAlignment.Right)]
        public ButtonAlignment DropDownButtonAlignment
        {
            get
            {
                return this.EditorWithCombo.ButtonAlignment;
            }

            set
            {
                if ( value != this.EditorWithCombo.ButtonAlignment )
                {
                    this.EditorWithCombo.ButtonAlignment = value;

                    this.SafeDirtyChildElements();
                }
            }
        }

		/// <summary>
        /// Sets or gets the style the drop down button is displayed in the editor.
        /// </summary>
        /// <value>
        /// One of ButtonDisplayStyle enums.
        /// </value>
        [LocalizedCategory("LC_Appearance"),
        LocalizedDescription("LD_UltraTextDropDownEditorColumnBase_P_DropDownButtonDisplayStyle"),
		DefaultValue(ButtonDisplayStyle.Always)]
        public ButtonDisplayStyle DropDownButtonDisplayStyle
        {
            get
            {
                return this.EditorWithCombo.ButtonDisplayStyle;
            }

            set
            {
                if ( value != this.EditorWithCombo.ButtonDisplayStyle )
                {
                    this.EditorWithCombo.ButtonDisplayStyle = value;

                    this.SafeDirtyChildElements();
                }
            }
        }
		#endregion Properties

        #region InitializeFrom

        /// <summary>
        /// Called when the column needs to initialize itself according to the specified column.
        /// </summary>
        /// <param name="source"></param>
        protected override void InitializeFrom( UltraColumnBase source )
        {
            base.InitializeFrom( source );

            UltraComboEditorColumn ucee = source as UltraComboEditorColumn;

            if ( null == ucee )
                return;
			
			this.DropDownListAlignment = ucee.DropDownListAlignment;
			this.DropDownListWidth = ucee.DropDownListWidth;
			// The field is copied directly since the setter does nothing more.
			this.dropDownStyle = ucee.dropDownStyle;
            this.HasMRUList = ucee.HasMRUList;
            this.MaxDropDownItems = ucee.MaxDropDownItems;

            // The MRU array is cloned so the two columns do not share it; a null source clears
            // this column's list.
            if ( ucee.MRUList != null )
                this.MRUList = ucee.MRUList.Clone() as object[];
            else if ( this.MRUList != null )
                this.MRUList = null;

            this.SortStyle = ucee.SortStyle;
			this.DropDownButtonAlignment = ucee.DropDownButtonAlignment;
			this.DropDownButtonDisplayStyle = ucee.DropDownButtonDisplayStyle;

            // The value list is copied last and by reference, so both columns then share one list
            // object.
            try
            {
                // Need to wrap it inside try-catch since accessing
                // the value list property can throw an exception.
                //
                this.ValueList = ucee.ValueList;
            }
            catch ( NotSupportedException )
            {
            }                        
        }

        #endregion InitializeFrom

        #region ColumnOwner [Class]
        /// <summary>
        /// Derived implementation of ColumnOwner that allows access to the protected ValueList by EditorWithCombo based columns.
        /// </summary>
        protected class ColumnOwner : UltraTextDropDownEditorColumnBase.ColumnOwner
        {
            #region Constructor

            public ColumnOwner( UltraComboEditorColumn column )
                : base( column )
            {
                
            }

            #endregion Constructor
            
            #region UltraComboEditorColumn
            
            private UltraComboEditorColumn UltraComboEditorColumn
            {
                get
                {
                    return this.Column as UltraComboEditorColumn;
                }
            }

            #endregion UltraComboEditorColumn
            
            #region GetValueList
            /// <summary>
            /// Retrieves the column's IValueList (returned by EmbeddableUIElement.GetImplicitListItems)
            /// </summary>
            public override IValueList GetValueList( object ownerContext )
            {
                // Returns the column's list, creating one if none exists yet.
                return UltraComboEditorColumn.ValueList;
            }
            #endregion GetValueList

			#region MustSelectFromList

			/// <summary>
			/// Returns whether the owner requires that the user must select an item from the list. The drop-down style can be set to a 
			/// value that requires this.
			/// </summary>
			/// <param name="ownerContext">Context of the owner object for which the value list is being requested.</param>
			/// <returns>A boolean indicating whether the user must select a value from the list.</returns>
			public override bool MustSelectFromList(object ownerContext)
			{
				// Only DropDownList forces selection from the list; DropDown allows free text.
				return this.UltraComboEditorColumn.DropDownStyle == DropDownStyle.DropDownList;
			}

			#endregion // MustSelectFromList		

        }
        #endregion ColumnOwner [Class]

		#region EditorWithCombo
		/// <summary>
		/// Null when the base Editor is not an EditorWithCombo; members here assume CreateEditor
		/// made one.
		/// </summary>
		private EditorWithCombo EditorWithCombo { get { return this.Editor as EditorWithCombo; } }
		#endregion EditorWithCombo 
    }
}
