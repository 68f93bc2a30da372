namespace Infragistics.Win.UltraDataGridView
{
    using System;
    using System.Drawing;
    using System.Drawing.Design;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// This column is initialized to use the <see cref="TimeZoneEditor"/>, which allows for the selection of time zones.
    /// </summary>
    [ToolboxBitmap(typeof(Infragistics.Win.UltraControlBase), "ToolboxBitmaps.CLR2.UltraTimeZoneEditor.png")]
	public class UltraTimeZoneEditorColumn : UltraComboEditorColumn
    {
        #region Constructors
		/// <summary>
		/// Creates an instance of an UltraTimeZoneEditorColumn.
		/// </summary>
        public UltraTimeZoneEditorColumn()
            : base()
		{			
		}

		/// <summary>
		/// Constructs an UltraTimeZoneEditorColumn with a specific <see cref="IContainer"/>. 
        /// </summary>
		/// <param name="container">The container this UltraTimeZoneEditorColumn is a part of.</param>
        public UltraTimeZoneEditorColumn(System.ComponentModel.IContainer container)
            : base(container)
		{
		}
        #endregion Constructors

        #region IComboEditorColumn Overrides
        #region CreateEditor
        /// <summary>
        /// Creates an instance of an editor (Infragistics.Win.TimeZoneEditor) that this column will use.
        /// </summary>
        /// <returns>An instance of an editor (in this case, Infragistics.Win.TimeZoneEditor).</returns>
        protected override EmbeddableEditorBase CreateEditor()
        {
			// The editor is bound to this column's Owner. The time zone choices come from the
			// editor, not from a column value list.
			TimeZoneEditor editor = new Infragistics.Win.TimeZoneEditor( this.Owner );

            return editor;
        }

        #endregion //CreateEditor

        #endregion

        #region ValueList
        /// <summary>
        /// This property is not exposed on the <see cref="UltraTimeZoneEditorColumn"/>
        /// </summary>
        /// <remarks>
        /// <p class="body">Setting this property will throw a NotSupported Exception.</p>
        /// </remarks>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public  override ValueList ValueList
		{
			get
			{
				// Reading the list is still allowed and returns the base column's list.
				return base.ValueList;
			}
			set
			{
                // Every assignment throws, including an assignment of null.
                throw new System.NotSupportedException();
			}
		}
        #endregion ValueList

        #region ColumnOwner
		/// <summary>
		/// The column specific ColumnOwner
		/// </summary>
		protected class ColumnOwner : UltraComboEditorColumn.ColumnOwner
		{
			/// <summary>
			/// Creates an instance of the ColumnOwner
			/// </summary>
			/// <param name="column">Column to which the COlumnOwner object belongs to</param>
			public ColumnOwner( UltraTimeZoneEditorColumn column )
                : base( column )
			{
			}
		}
		#endregion ColumnOwner

    }
}
