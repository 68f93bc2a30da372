using System;
using Win = System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;
using System.Drawing.Design;
using System.ComponentModel;

namespace Infragistics.Win.UltraDataGridView
{
    /// <summary>
    /// A ready-to-use, input-type specific column used by the UltraDataGridView
    /// </summary>
    [ToolboxBitmap( typeof( UltraControlBase ), "ToolboxBitmaps.CLR2.UltraColorPicker.png" ) ]
    public class UltraColorPickerColumn : UltraTextDropDownEditorColumnBase
    {
        #region Constructors
        
        /// <summary>
        /// Creates an instance of UltraColorPickerColumn.
        /// </summary>
        public UltraColorPickerColumn() : base()
        {
		}

        /// <summary>
        /// Creates an instance of UltraColorPickerColumn.
        /// </summary>
        public UltraColorPickerColumn( IContainer container ) : base( container )
        {
		}
		#endregion Constructors 
        
        #region CreateEditor
        /// <summary>
        /// Called by the framework to create the underlying embeddable editor.
        /// </summary>
        protected override EmbeddableEditorBase CreateEditor()
        {
            // The editor is bound to this column's owner, which CreateOwner supplies.
            return new ColorPickerEditor(this.Owner);
        }
        #endregion CreateEditor

        #region InitializeEditor
        /// <summary>
        /// Initializes the underlying embeddable editor.
        /// </summary>
        protected override void InitializeEditor()
        {
            base.InitializeEditor();

            // AfterEnterEditMode is used to push the column's stored settings into the editor each
            // time editing begins.
            this.Editor.AfterEnterEditMode += new System.EventHandler( this.Editor_AfterEnterEditMode );
            this.Editor.AfterCloseUp += new EventHandler( this.Editor_AfterCloseUp );
            this.Editor.AfterDropDown += new EventHandler( this.Editor_AfterDropDown );
            this.Editor.BeforeDropDown += new CancelEventHandler( this.Editor_BeforeDropDown );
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
        /// Releases the unmanaged resources used by the UltraColorPickerColumn and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to releases only unmanaged resources.</param>
        protected override void Dispose( bool disposing )
        {
            // Only the three forwarded events are detached here; AfterEnterEditMode stays
            // subscribed until the editor itself goes away.
            this.Editor.AfterCloseUp -= new EventHandler( this.Editor_AfterCloseUp );
            this.Editor.AfterDropDown -= new EventHandler( this.Editor_AfterDropDown );
            this.Editor.BeforeDropDown -= new CancelEventHandler( this.Editor_BeforeDropDown );

            base.Dispose( disposing );
        }
        #endregion Dispose

        #region Properties

        /// <summary>
        /// Holds the setting while the editor is not editing; it is copied into the editor on every
        /// AfterEnterEditMode.
        /// </summary>
        private bool allowEmpty = true;

        /// <summary>
        /// Returns or sets whether nothing can be selected in the color picker, even no color at all.
        /// </summary>
        /// <remarks>
        /// <p class="body">If set to true, the user can select a blank area from the column color drop down list to indicate no color.</p>
        /// </remarks>
        [ LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraColorPickerColumn_P_AllowEmpty")]
        public bool AllowEmpty
        {
            get
            {
                // Outside edit mode the stored field is the source of truth; during edit mode the
                // editor's live value is read instead.
                if ( !this.ColorPickerEditor.IsInEditMode )
                    return this.allowEmpty;

                return this.ColorPickerEditor.AllowEmpty;
            }
            set
            {
                // A change made during edit mode goes only to the editor and leaves the stored
                // field unchanged, so the next edit session starts from the stored value.
                if ( !this.ColorPickerEditor.IsInEditMode )
                    this.allowEmpty = value;
                else
                    this.ColorPickerEditor.AllowEmpty = value;

                this.SafeDirtyChildElements();
            }
        }

        /// <summary>
        /// Returns or sets a collection of CustomColor objects used to preset custom colors in the usercolor window.
        /// </summary>
        /// <value>
        /// Returns or sets a collection of CustomColor objects used to preset custom colors.
        /// </value>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CustomColor[] CustomColors
        {
            get
            {
                return this.ColorPickerEditor.CustomColors;
            }
            set
            {
                this.ColorPickerEditor.CustomColors = value;
            }
        }

        /// <summary>
        /// Stored value used while not editing; starts as the system control colour.
        /// </summary>
        private System.Drawing.Color defaultColorValue = SystemColors.Control;

        /// <summary>
        /// Returns or sets the color of the DefaultText area. 
        /// </summary>
        /// <value>
        /// <para class="body">Returns or sets a Color.</para>
        /// </value>
        ///
        /// <remarks>
        /// <p class="body">Use the DefaultColor property to change the color of the DefaultText area.</p>
        /// </remarks>
        [ LocalizedCategory("LC_Behavior"),
        LocalizedDescription("LD_UltraColorPickerColumn_P_DefaultColor")]
        public System.Drawing.Color DefaultColor
        {
            get
            {
                // Same split as AllowEmpty: stored field outside edit mode, the editor's value
                // inside it.
                if ( !this.ColorPickerEditor.IsInEditMode )
                    return this.defaultColorValue;

                return this.ColorPickerEditor.DefaultColor;
            }
            set
            {
                if ( !this.ColorPickerEditor.IsInEditMode )
                    this.defaultColorValue = value;
                else
                    this.ColorPickerEditor.DefaultColor = value;

                this.SafeDirtyChildElements();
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

            UltraColorPickerColumn ucpe = source as UltraColorPickerColumn;

            if ( ucpe == null )
                return;

            // copy the values that are kept while the editor is not in edit mode
            //
            this.allowEmpty = ucpe.allowEmpty;
            // Fields are copied directly rather than through the properties so the values reach
            // the stored state even if either editor is in edit mode.
            this.defaultColorValue = ucpe.defaultColorValue;
        }

        #endregion InitializeFrom

        #region ColorPickerEditor
        /// <summary>
        /// Null when the base Editor is not a ColorPickerEditor; members here assume CreateEditor
        /// made one.
        /// </summary>
        private ColorPickerEditor ColorPickerEditor { get { return this.Editor as ColorPickerEditor; } }
        #endregion ColorPickerEditor 
        
        #region Event Handlers


        private void Editor_AfterEnterEditMode(object sender, EventArgs e)
        {
            // Editing starts from the column's stored settings, overwriting whatever an earlier
            // session left in the shared editor.
            this.ColorPickerEditor.AllowEmpty = this.allowEmpty;
            this.ColorPickerEditor.DefaultColor = this.defaultColorValue;
        }


        private void Editor_AfterCloseUp(object sender, System.EventArgs e)
        {
            this.OnAfterCloseUp( e );
        }

        private void Editor_AfterDropDown(object sender, System.EventArgs e)
        {
            this.OnAfterDropDown( e );
        }

        private void Editor_BeforeDropDown(object sender, CancelEventArgs e)
        {
            this.OnBeforeDropDown( e );
        }

        #endregion // Event Handlers

        #region Events
        /// <summary>
        /// AfterDropDown event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The AfterDropDown event occurs after the editor's drop-down window of selectable items has been displayed.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraColorPickerColumn_E_AfterDropDown")]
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
        static private readonly object EVENT_AFTERDROPDOWN = new object();

        
        /// <summary>
        /// AfterCloseUp event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The AfterCloseUp event occurs after the editor's drop-down window of selectable items has been closed either because the user selected a value or did not select a value.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraColorPickerColumn_E_AfterCloseUp")]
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
        static private readonly object EVENT_AFTERCLOSEUP = new object();

        
        /// <summary>
        /// BeforeDropDown event.
        /// </summary>
        /// <remarks>
        /// <p class="body">The drop-down window has not been displayed yet and can still be cancelled. Setting e.Cancel to True cancels the DropDown action.</p>
        /// </remarks>
        [LocalizedDescription("LD_UltraColorPickerColumn_E_BeforeDropDown")]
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
        static private readonly object EVENT_BEFOREDROPDOWN = new object();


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
        /// <param name="e">CancelEvent</param>
        protected virtual void OnBeforeDropDown( EventArgs e )
        {
            CancelEventHandler eventHandler = (CancelEventHandler) this.Events[EVENT_BEFOREDROPDOWN];
            if (eventHandler != null)
                eventHandler(this, e as CancelEventArgs ?? new CancelEventArgs());
        }

        #endregion Events

        #region ColumnOwner [Class]

        protected class ColumnOwner : UltraTextDropDownEditorColumnBase.ColumnOwner
        {
            #region Constructor

            public ColumnOwner( UltraColorPickerColumn column )
                : base( column )
            {
                
            }

            #endregion Constructor
        }

        #endregion ColumnOwner [Class]
    }
}
