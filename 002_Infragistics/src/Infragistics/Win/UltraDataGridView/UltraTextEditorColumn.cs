namespace Infragistics.Win.UltraDataGridView
{
    using System.Drawing;					// For "Image". Need this to go with the Image property description.
    using System.Windows.Forms;
    using System.Drawing.Design;
    using System.ComponentModel;
    using Infragistics.Shared;

	/// <summary>
    /// This column is initialized to use the <see cref="EditorWithText"/>, which provides text editing capabilities similar to the Windows forms TextBox control.         
    /// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraControlBase), "ToolboxBitmaps.CLR2.UltraTextEditor.png")]
    public class UltraTextEditorColumn : UltraTextEditorColumnBase
    {
        #region Private Members

        /// <summary>
        /// The null character means no masking, per the property's remarks.
        /// </summary>
        private char passwordChar = '\0';
        /// <summary>
        /// Defaults to true, matching the DefaultValue attribute on MultiLine.
        /// </summary>
        private bool multiLine = true;

        #endregion //Private Members

        #region Constructor
		/// <summary>
		/// Creates an instance of an UltraTextEditorColumn.
		/// </summary>
		public UltraTextEditorColumn() : base()
		{			
		}

		/// <summary>
		/// Constructs an UltraTextEditorColumn with a specific <see cref="IContainer"/>. 
        /// </summary>
		/// <param name="container">The container this UltraTextEditorColumn is a part of.</param>
		public UltraTextEditorColumn( System.ComponentModel.IContainer container ) : base( container )
		{
		}
        #endregion //Constructor

        #region Overrides

        #region CreateEditor
        /// <summary>
        /// Creates an instance of an editor (Infragistics.Win.EditorWithText) that this column will use.
        /// </summary>
        /// <returns>An instance of an editor (in this case, Infragistics.Win.EditorWithText).</returns>
        protected override EmbeddableEditorBase CreateEditor()
        {
			// The editor is bound to this column's Owner, which answers the password, multiline
			// and scroll-bar queries.
			EditorWithText editor = new Infragistics.Win.EditorWithText( this.Owner );

            return editor;
        }

        #endregion //CreateEditor

        #region CreateOwner

        /// <summary>
		/// Creates an instance of the column specific ColumnOwner object
		/// </summary>
		/// <returns>instance of the ColumnOwner</returns>
		protected override UltraColumnBase.ColumnOwner CreateOwner( )
		{
			return new UltraTextEditorColumn.ColumnOwner( this );
		}

		#endregion // CreateOwner

		#region InitializeFrom

		/// <summary>
		/// Initializes a newly created instance of a UltraDataGridViewColumn by copying the
		/// properties of an existing instance.
		/// </summary>
		/// <param name="source">The source object to copy</param>
		protected override void InitializeFrom( UltraColumnBase source )
		{
			base.InitializeFrom( source );

			UltraTextEditorColumn sourceCol = source as UltraTextEditorColumn;
			// A null source or a different column type copies only the base settings.
			if ( null == sourceCol )
				return;
			
            // The fields are copied directly, so the setters' dirtying of child elements is
            // skipped here.
            this.multiLine = sourceCol.multiLine;
			this.passwordChar = sourceCol.passwordChar;			
			// Scroll bars are stored on the editor, not in a field, so they are copied through the
			// property.
			this.ScrollBars = sourceCol.ScrollBars;
		}

		#endregion // InitializeFrom
		
		#endregion // Overrides

        #region EditorWithText
        private EditorWithText EditorWithText
        {
            get
            {
                // Null when the editor is not an EditorWithText. ScrollBars dereferences it
                // without a check.
                return this.Editor as EditorWithText;
            }
        }

        #endregion

        #region MultiLine

		/// <summary>
		/// Returns or sets whether the control enables the user to enter multiple lines of text.
		/// </summary>
		/// <remarks>
		/// <p class="body">When the UltraTextEditor is in multiline mode, the <b>Text</b> value of the control is wrapped to the next line, if necessary, and the size of the control can be any length desired unless limited by the parent control or the innate size of you monitor.</p>
		/// <p class="body">When the UltraTextEditor is not in multiline mode, text that extends beyond the visible portion of the control is truncated and cannot be viewed.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraTextEditorColumn_P_MultiLine")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(true)]
		public bool MultiLine
		{
			get
			{
				return this.multiLine;
			}
			set
			{
				this.multiLine = value;

				// Dirtying makes the cells pick up the new setting through the owner's
				// IsMultiLine.
				this.SafeDirtyChildElements();
			}
		}

        #endregion

        #region PasswordChar

		/// <summary>
		/// Returns or sets the character to be used in place of the actual characters entered into the text editor.
		/// </summary>
		/// <remarks>
		/// <p class="body">You can use this functionality to create text boxes that masquerade user input, such as password input fields.</p>
		/// <p class="note"><b>Note:</b> To remove any character masking, set passwordChar to the null character.</p>
		/// </remarks>
		[LocalizedDescription("LD_UltraTextEditorColumn_P_PasswordChar")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue('\0')]
		public char PasswordChar
		{
			get
			{
				return this.passwordChar;
			}
			set
			{
				this.passwordChar = value;

				// Cells repaint with the new mask, which the owner reports through
				// GetPasswordChar.
				this.SafeDirtyChildElements();
			}
		}
        #endregion

        #region ScrollBars

        /// <summary>
        /// Returns or sets the type of scroll bars to display.
        /// </summary>
		/// <remarks>
		/// <p class="body">By default, <b>ScrollBars</b> is set to None.</p>
		/// <p class="note"><b>Note:</b> In a right-to-left language setting, vertical scroll bars (such as the instance when ScrollBars is set to ScrollBars.Vertical) appear on the left side of the control.</p>
		/// <p class="note"><b>Note:</b> The <b>ScrollBars</b> property only has an effect when the <b>Multiline</b> property is true. Otherwise, horizontal and vertical scroll bars are not displayed even when <b>ScrollBars</b> is not set to None.</p>
		/// <p class="note"><b>Note:</b> You should consider your UI when using "ScrollBars.Horizontal", as users may be conditioned to scroll movement per line. This could cause the data to appear truncated.</p>
		/// </remarks>
        [LocalizedDescription("LD_UltraTextEditorColumn_P_ScrollBars")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(ScrollBars.None)]
        public ScrollBars ScrollBars
        {
            get
            {
                return this.EditorWithText.ScrollBars;
            }
            set
            {
                this.EditorWithText.ScrollBars = value;
            }
        }
        #endregion

		#region ColumnOwner
        /// <summary>
        /// The column specific ColumnOwner
        /// </summary>
		protected class ColumnOwner : UltraTextEditorColumnBase.ColumnOwner
        {
            /// <summary>
            /// Creates an instance of the ColumnOwner
            /// </summary>
            /// <param name="column">Column to which the COlumnOwner object belongs to</param>
			public ColumnOwner(UltraTextEditorColumn column) : base(column) 
            {
            }

			/// <summary>
			/// Despite its name, this returns the owning UltraTextEditorColumn, or null for another
			/// column type.
			/// </summary>
			private UltraTextEditorColumn UltraTextEditorColumnBase
            {
                get
                {
					return this.Column as UltraTextEditorColumn;
                }
            }

			/// <summary>
			/// Determines the character displayed when the user types a password
			/// </summary>
			/// <param name="passwordChar">Indicates the password char</param>
			/// <param name="ownerContext">An object owning the editor.</param>
			/// <returns>True for using password char</returns>
			public override bool GetPasswordChar( object ownerContext, out char passwordChar )
			{
				passwordChar = this.UltraTextEditorColumnBase.PasswordChar;
				// Always returns true. A '\0' character is what signals that no masking applies.
				return true;
			}

            /// <summary>
            /// Determines whether scroll bars are shown in text boxes
            /// </summary>
            /// <param name="ownerContext">An object owning the editor</param>
            /// <returns>Text box scroll bar setting</returns>
            public override ScrollBars GetTextBoxScrollBars( object ownerContext )
            {
                // The column's ScrollBars value is read from its editor.
                return this.UltraTextEditorColumnBase.ScrollBars;
            }

			/// <summary>
			/// Determine whether the user enter pressing the  is
			/// valid or whether it cause the user to move the input focus to the next 
			/// control in the tab
			/// </summary>
			/// <param name="ownerContext">An object owning the editor.</param>
			/// <returns>True for muliple line, false for not.</returns>
			public override bool IsMultiLine( object ownerContext )
			{
				// The column's MultiLine field is the only thing that decides this.
				return this.UltraTextEditorColumnBase.MultiLine;
			}
        }
        #endregion
    }
}
