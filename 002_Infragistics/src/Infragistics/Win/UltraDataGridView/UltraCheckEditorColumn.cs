using System;
using System.ComponentModel;
using System.Drawing;
using Win = System.Windows.Forms;
using Infragistics.Shared;


namespace Infragistics.Win.UltraDataGridView
{
    /// <summary>
    /// A ready-to-use, input-type specific column used by the UltraDataGridView
    /// </summary>
    [ToolboxBitmap( typeof( UltraControlBase ), "ToolboxBitmaps.CLR2.UltraCheckEditor.png" ) ]
    public class UltraCheckEditorColumn : UltraColumnBase
    {
		#region Constructors
        
        /// <summary>
        /// Creates an instance of UltraCheckEditorColumn.
        /// </summary>
        public UltraCheckEditorColumn() : base()
        {
		}

        /// <summary>
        /// Creates an instance of UltraCheckEditorColumn.
        /// </summary>
        public UltraCheckEditorColumn( IContainer container ) : base( container )
        {
		}
		#endregion Constructors 
        
        #region CreateEditor
        /// <summary>
        /// Called by the framework to create the underlying embeddable editor.
        /// </summary>
        protected override EmbeddableEditorBase CreateEditor()
        {
            // The editor is bound to this column's owner, which CreateOwner supplies, so cells
            // drawn by it resolve values and appearances through this column.
            return new CheckEditor(this.Owner);
        }
        #endregion CreateEditor

        #region InitializeEditor
        /// <summary>
        /// Initializes the underlying embeddable editor.
        /// </summary>
        protected override void InitializeEditor()
        {
            // Base initialization runs first so the editor exists before its defaults are set and
            // its events are hooked.
            base.InitializeEditor();

            // set default value
            //
            this.CheckEditor.CheckAlign = ContentAlignment.MiddleCenter;

            // These three subscriptions let the column re-raise the editor's check events as its
            // own; Dispose removes the same three, so any handler added here needs a matching
            // removal there.
            this.CheckEditor.AfterCheckStateChanged += new CheckEditor.AfterCheckStateChangedHandler( this.CheckEditor_AfterCheckStateChanged );
            this.CheckEditor.BeforeCheckStateChanged += new CheckEditor.BeforeCheckStateChangedHandler( this.CheckEditor_BeforeCheckStateChanged );
            this.CheckEditor.ValidateCheckState += new CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );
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
        /// Releases the unmanaged resources used by the UltraCheckEditorColumn and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // Handlers are detached before base disposal so the editor holds no reference back to
            // this column once it is disposed.
            this.CheckEditor.AfterCheckStateChanged -= new CheckEditor.AfterCheckStateChangedHandler( this.CheckEditor_AfterCheckStateChanged );
            this.CheckEditor.BeforeCheckStateChanged -= new CheckEditor.BeforeCheckStateChangedHandler( this.CheckEditor_BeforeCheckStateChanged );
            this.CheckEditor.ValidateCheckState -= new CheckEditor.ValidateCheckStateHandler( this.CheckEditor_ValidateCheckState );

            base.Dispose( disposing );
        }
        #endregion Dispose

        #region Properties [Browsable]

        /// <summary>
        /// Returns or sets a value that specifies how the check mark is aligned in a check box.
        /// </summary>
        /// <remarks>
        /// <p class="body">Using this property, you can specify the check mark position within a check box.</p>
        /// </remarks>
        [ DefaultValue(typeof(ContentAlignment), "MiddleCenter"),
        LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraCheckEditorColumn_P_CheckAlign")]
        public System.Drawing.ContentAlignment CheckAlign
        {
            get
            {
                return this.CheckEditor.CheckAlign;
            }

            set
            {
                this.CheckEditor.CheckAlign = value;
                // Check alignment changes how cells are drawn, so child elements are dirtied to
                // repaint them with the new value.
                this.SafeDirtyChildElements();
            }
        }
		
		/// <summary>
        /// Gets/Sets the appearance that is used to format the UICheckEditor area of the cell or 
        /// of the associated filter cell when its CheckState is set to Checked.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCheckEditorColumn_P_CheckedAppearance")]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase CheckedAppearance
        {
            get
            {
                // Returns the editor's own appearance object, so changes made through it apply to
                // every cell of the column.
                return this.CheckEditor.CheckedAppearance;
            }

            set
            {
                this.CheckEditor.CheckedAppearance = value;
			}
        }

		/// <summary>
		/// Returns or sets the hot tracking appearance.
		/// </summary>
		/// <value>
		/// <p class="body">Returns or sets an AppearanceBase instance used for rendering check box in the hot tracking state.</p>
		/// </value>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCheckEditorColumn_P_HotTrackingAppearance")]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase HotTrackingAppearance
        {
            get
            {
                return this.CheckEditor.HotTrackingAppearance;
            }

            set
            {
                this.CheckEditor.HotTrackingAppearance = value;
			}
        }

		/// <summary>
		/// Returns true if the HotTrackingAppearance property has been set.
		/// </summary>
		/// <seealso cref="HotTrackingAppearance"/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[Browsable(false)]
		public bool HasHotTrackingAppearance
		{
			get { return this.CheckEditor.HasHotTrackingAppearance; }
		}

		/// <summary>
        /// Gets/Sets the appearance that is used to format the UICheckEditor area of the cell or 
        /// of the associated filter cell when its CheckState is set to Indeterminate.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraCheckEditorColumn_P_IndeterminateAppearance")]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase IndeterminateAppearance
        {
            get
            {
                return this.CheckEditor.IndeterminateAppearance;
            }

            set
            {
                this.CheckEditor.IndeterminateAppearance = value;
			}
        }

        /// <summary>
        /// Returns or sets the style in which the check box is displayed.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraCheckEditorColumn_P_Style")]
		[DefaultValue(EditCheckStyle.Check)]
        public EditCheckStyle Style
        {
            get
            {
                return this.CheckEditor.Style;
            }

            set
            {
                this.CheckEditor.Style = value;
                // Style changes the drawn check box shape, so cells are dirtied to repaint.
                this.SafeDirtyChildElements();
            }
        }


		/// <summary>
		/// Gets or sets a value that indicates whether an indeterminate state is supported.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue( false )]
        [LocalizedDescription("LD_UltraCheckEditorColumn_P_ThreeState")]
		public bool ThreeState
		{
			get
			{
				return this.CheckEditor.ThreeState;
			}

			set
			{
				this.CheckEditor.ThreeState = value;
				// Toggling three-state support changes which states cells can show, so they are
				// repainted.
				this.SafeDirtyChildElements();
			}
		}
		#endregion Properties

        #region EVENT: AfterCheckStateChanged	
        /// <summary>
        /// AfterCheckStateChangedEvent ID.
        /// </summary>
        static private readonly object EVENT_AFTERCHECKSTATECHANGED = new object();

        /// <summary>
        /// Causes the column to fire the AfterCheckStateChanged event.
        /// </summary>
        /// <param name="e">EventArgs</param>
        protected virtual void OnAfterCheckStateChanged(EventArgs e)
        {
            // Handlers live in the component's shared Events list under a static key, so columns
            // store no delegate field per event and only pay for events that have subscribers.
            CheckEditor.AfterCheckStateChangedHandler eventHandler = (CheckEditor.AfterCheckStateChangedHandler)this.Events[EVENT_AFTERCHECKSTATECHANGED];
            if (eventHandler != null)
                eventHandler(this, e);
        }

        /// <summary>
        /// AfterCheckStateChanged event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The AfterCheckStateChanged event occurs after the CheckState of the editor has been changed.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraCheckEditorColumn_E_AfterCheckStateChanged")]
        public event CheckEditor.AfterCheckStateChangedHandler AfterCheckStateChanged
        {
            add
            {
                this.Events.AddHandler(EVENT_AFTERCHECKSTATECHANGED, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_AFTERCHECKSTATECHANGED, value);
            }
        }
        #endregion EVENT: AfterCheckStateChanged	
        
        #region EVENT: BeforeCheckStateChanged
        /// <summary>
        /// BeforeCheckStateChanged event ID.
        /// </summary>
        static private readonly object EVENT_BEFORECHECKSTATECHANGED = new object();

        /// <summary>
        /// Causes the column to fire the BeforeCheckStateChanged event.
        /// </summary>
        /// <param name="e">CancelEventArgs</param>
        protected virtual void OnBeforeCheckStateChanged(System.ComponentModel.CancelEventArgs e)
        {
            // Handlers receive the same CancelEventArgs the editor raised, so setting Cancel in a
            // column handler reaches the editor.
            CheckEditor.BeforeCheckStateChangedHandler eventHandler = (CheckEditor.BeforeCheckStateChangedHandler)this.Events[EVENT_BEFORECHECKSTATECHANGED];
            if (eventHandler != null)
                eventHandler(this, e);
        }

        /// <summary>
        /// BeforeCheckStateChanged event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The BeforeCheckStateChanged event occurs before the CheckState of the editor is changed.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraCheckEditorColumn_E_BeforeCheckStateChanged")]
        public event CheckEditor.BeforeCheckStateChangedHandler BeforeCheckStateChanged
        {
            add
            {
                this.Events.AddHandler(EVENT_BEFORECHECKSTATECHANGED, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_BEFORECHECKSTATECHANGED, value);
            }
        }
        #endregion EVENT: BeforeCheckStateChanged
		
        #region EVENT: ValidateCheckState
        /// <summary>
        /// ValidateCheckState event ID.
        /// </summary>
        static private readonly object EVENT_VALIDATECHECKSTATE = new object();

        /// <summary>
        /// Causes the column to fire the ValidateCheckState event.
        /// </summary>
        /// <param name="e">ValidateCheckStateEventArgs</param>
        protected virtual void OnValidateCheckState( ValidateCheckStateEventArgs e )
        {
            // The editor's ValidateCheckStateEventArgs is passed through unchanged, so a column
            // handler acts directly on the editor's validation.
            CheckEditor.ValidateCheckStateHandler eventHandler = (CheckEditor.ValidateCheckStateHandler)this.Events[EVENT_VALIDATECHECKSTATE];
            if (eventHandler != null)
                eventHandler( this, e );
        }

        /// <summary>
        /// ValidateCheckState event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The ValidateCheckState event occurs when the editor validates a change to its CheckState.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraCheckEditorColumn_E_ValidateCheckState")]
        public event CheckEditor.ValidateCheckStateHandler ValidateCheckState
        {
            add
            {
                this.Events.AddHandler(EVENT_VALIDATECHECKSTATE, value);
            }
            
            remove
            {
                this.Events.RemoveHandler(EVENT_VALIDATECHECKSTATE, value);
            }
        }
        #endregion EVENT: ValidateCheckState
		
        #region Event Handlers

        /// <summary>
        /// Forwards the editor event with this column as sender instead of the editor.
        /// </summary>
        private void CheckEditor_AfterCheckStateChanged(object sender, EventArgs e)
        {
            this.OnAfterCheckStateChanged( e );
        }

        private void CheckEditor_BeforeCheckStateChanged(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.OnBeforeCheckStateChanged( e );
        }

        private void CheckEditor_ValidateCheckState(object sender, ValidateCheckStateEventArgs e)
        {
            this.OnValidateCheckState( e );
        }

        #endregion // Event Handlers

        #region ColumnOwner [Class]

        /// <summary>
        /// Column-specific owner type created by CreateOwner; it adds nothing yet but gives derived
        /// code a place to override owner behavior.
        /// </summary>
        protected class ColumnOwner : UltraColumnBase.ColumnOwner
        {
            #region Constructor

            public ColumnOwner( UltraCheckEditorColumn column )
                : base( column )
            {
                
            }

            #endregion Constructor
        }

        #endregion ColumnOwner [Class]

        #region CheckEditor
        /// <summary>
        /// Null when the base Editor is not a CheckEditor; every member here assumes CreateEditor
        /// produced one.
        /// </summary>
        private CheckEditor CheckEditor { get { return this.Editor as CheckEditor; } }
		#endregion CheckEditor 
        
        #region ResolveAppearancePhase
        internal protected override void ResolveAppearancePhase(   object ownerContext,
                                                             ref AppearanceData appearance, 
                                                             ref AppearancePropFlags requestedProps,
                                                                 EmbeddableEditorArea area,
                                                                 bool hotTracking,
                                                                 string customArea, 
                                                                 AppearancePhase phase )
        {	
            // Checked and indeterminate appearances are merged only in the Normal phase and only
            // for the Custom area, whose name is the CheckState text, e.g. "Checked"; unchecked
            // cells get no extra appearance.
            if( phase == AppearancePhase.Normal )
            {
                switch (area)
                {
                    case EmbeddableEditorArea.Custom:
                        
                        if (customArea == System.Windows.Forms.CheckState.Indeterminate.ToString())
                        {
                            this.IndeterminateAppearance.MergeData(ref appearance, ref requestedProps);
                        }
                        else if (customArea == System.Windows.Forms.CheckState.Checked.ToString())
                        {
                            this.CheckedAppearance.MergeData(ref appearance, ref requestedProps);
                        }

                        break;
                }
            }

            // Runs after the merge, so values merged above take precedence for properties they
            // set.
            base.ResolveAppearancePhase( ownerContext, ref appearance, ref requestedProps, area, hotTracking, customArea, phase );
        }
        #endregion ResolveAppearancePhase

		#region FormattedValueType
		internal protected override Type FormattedValueType
		{
			get
			{
				// Cells can hold any value type for the check state, so the formatted value is not
				// narrowed to bool.
				return typeof(object);
			}
		}
		#endregion FormattedValueType

		#region PrepareForEdit
		internal protected override void PrepareForEdit( bool selectAll, UltraDataGridViewCell cell )
		{
			// Skipped when the cell is already editing, so repeated calls do not re-enter edit
			// mode or toggle the check twice.
			if ( this.ShouldEnterEditModeResolved && !cell.EditorIsInEditMode )
			{
				if ( false == cell.Selected )
					cell.Selected = true;

				// The cell is selected first so the editor enters edit mode on the selected cell's
				// element.
				this.CheckEditor.EnterEditMode( ControlUIElement.GetElementFromCell( cell ) );

                // A simulated mouse down and up on the cell lets the click that started editing
                // also act on the check box.
                this.ProcessMouseDown( cell );
                this.ProcessMouseUp( cell );

                // Recorded after edit mode is entered so later code sees this editor as the one
                // last put into edit mode.
                lastEditorInEditMode = this.Editor;
			}
		}
		#endregion PrepareForEdit

        #region OnCellMouseDown
        internal protected override void OnCellMouseDown( System.Windows.Forms.DataGridViewCellMouseEventArgs e )
        {
            // Set before the base handler runs so that the click that follows treats this column
            // as wanting edit mode.
            this.shouldEnterEditMode = true;
            base.OnCellMouseDown( e );
        }
        #endregion OnCellMouseDown

		#region InitializeFrom

		/// <summary>
		/// Called when the column needs to initialize itself according to the specified column.
		/// </summary>
		/// <param name="source"></param>
		protected override void InitializeFrom( UltraColumnBase source )
		{
			// Base settings are copied first; the check-specific part only applies when the source
			// is also a check column.
			base.InitializeFrom( source );

			UltraCheckEditorColumn cec = source as UltraCheckEditorColumn;

			if ( cec == null )
				return;

			// Copies go through the public setters, so each also repaints cells.
			this.CheckAlign = cec.CheckAlign;
			this.Style = cec.Style;
			this.ThreeState = cec.ThreeState;

			// initialize appearances
			//
			if ( cec.CheckEditor.HasCheckedAppearance )
				this.CheckedAppearance = cec.CheckedAppearance.Clone() as AppearanceBase;
			else if ( this.CheckEditor.HasCheckedAppearance )
				this.CheckEditor.ResetCheckedAppearance();

			// Appearances are cloned so the two columns do not share one object, and a set
			// appearance here is reset when the source has none.
			if ( cec.CheckEditor.HasHotTrackingAppearance )
				this.HotTrackingAppearance = cec.HotTrackingAppearance.Clone() as AppearanceBase;
			else if ( this.CheckEditor.HasHotTrackingAppearance )
				this.CheckEditor.ResetHotTrackingAppearance();

			if ( cec.CheckEditor.HasIndeterminateAppearance )
				this.IndeterminateAppearance = cec.IndeterminateAppearance.Clone() as AppearanceBase;
			else if ( this.CheckEditor.HasIndeterminateAppearance )
				this.CheckEditor.ResetIndeterminateAppearance();			
		}


		#endregion InitializeFrom

    }
}
