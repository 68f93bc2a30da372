using System;
using System.Drawing;
using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette
{
	#region BeforeCustomColorsChangedEventArgs

	/// <summary>
	/// BeforeCustomColorsChangedEventArgs Class
	/// </summary>
	public class BeforeCustomColorsChangedEventArgs : System.ComponentModel.CancelEventArgs
	{
		private Color color;
		private CustomColorsChangeType changeType;
		/// <summary>
		/// Index is zero based. It is stored as given, with no range check.
		/// </summary>
		private int index;

		/// <summary>
		/// Instantiates a new instance of the  BeforeCustomColorsChangedEventArgs class.
		/// </summary>
		/// <param name="changeType">The CustomColorsChangeType of the change.</param>
		/// <param name="color">The Color being changed or as specified by the change.</param>
		/// <param name="index">The zero-based index of the Color being changed.</param>
		public BeforeCustomColorsChangedEventArgs(CustomColorsChangeType changeType, Color color, int index)
			: base()
		{
			this.changeType = changeType;
			// Color.Empty is allowed here, for changes that carry no colour.
			this.color = color; // may be empty
			this.index = index;
		}

		/// <summary>
		/// Gets the <see cref="System.Drawing.Color"/> of the change.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Gets the <see cref="CustomColorsChangeType"/> the change.
		/// </summary>
		public CustomColorsChangeType ChangeType
		{
			get { return this.changeType; }
		}

		/// <summary>
		/// Gets the index of the <see cref="System.Drawing.Color"/> being changed.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}
	}

	#endregion //BeforeCustomColorsChangedEventArgs

	#region AfterCustomColorsChangedEventArgs

	/// <summary>
	/// AfterCustomColorsChangedEventArgs Class
	/// </summary>
	public class AfterCustomColorsChangedEventArgs : System.EventArgs
	{
		private Color color;
		private CustomColorsChangeType changeType;
		private int index;

		/// <summary>
		/// Instantiates a new instance of the  AfterCustomColorsChangedEventArgs class.
		/// </summary>
		/// <param name="changeType">The CustomColorsChangeType of the change.</param>
		/// <param name="color">The Color being changed or as specified by the change.</param>
		/// <param name="index">The zero-based index of the Color being changed.</param>
		public AfterCustomColorsChangedEventArgs(CustomColorsChangeType changeType, Color color, int index)
			: base()
		{
			this.changeType = changeType;
			// Color.Empty is allowed here, for changes that carry no colour.
			this.color = color; // may be empty
			this.index = index;
		}

		/// <summary>
		/// Gets the <see cref="System.Drawing.Color"/> of the change.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Gets the <see cref="CustomColorsChangeType"/> the change.
		/// </summary>
		public CustomColorsChangeType ChangeType
		{
			get { return this.changeType; }
		}

		/// <summary>
		/// Gets the index of the <see cref="System.Drawing.Color"/> being changed.
		/// </summary>
		public int Index
		{
			get { return this.index; }
		}
	}

	#endregion //AfterCustomColorsChangedEventArgs

	#region ColorPreviewBoxEventArgs

	/// <summary>
	/// ColorPreviewBoxEventArgs Class
	/// </summary>
	public class ColorPreviewBoxEventArgs : System.EventArgs
	{
		private Color color;
		private bool isPrimary;

		/// <summary>
		/// Instantiates a new instance of the ColorPreviewBoxEventArgs class.
		/// </summary>
		/// <param name="color">The Color of the ColorPreviewBox.</param>
		/// <param name="isPrimary">True if the ColorPreviewBox is the Primary ColorPreviewBox.</param>
		public ColorPreviewBoxEventArgs(Color color, bool isPrimary) 
			: base()
		{
			this.color = color;
			this.isPrimary = isPrimary;
		}

		/// <summary>
		/// Gets the <see cref="System.Drawing.Color"/> of the ColorPreviewBox.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Gets True if the ColorPreviewBox is the Primary ColorPreviewBox, otherwise it is the Secondary ColorPreviewBox.
		/// </summary>
		public bool IsPrimary
		{
			get { return this.isPrimary; }
		}
	}

	#endregion //ColorPreviewBoxEventArgs

	#region ColorPreviewBoxClickEventArgs

	/// <summary>
	/// ColorPreviewBoxClickEventArgs Class
	/// </summary>
	public class ColorPreviewBoxClickEventArgs : ColorPreviewBoxEventArgs
	{
		private ColorPreviewBoxClickAction colorPreviewBoxClickAction;

		/// <summary>
		/// Instantiates a new instance of the ColorPreviewBoxClickEventArgs class.
		/// </summary>
		/// <param name="color">The Color of the ColorPreviewBox.</param>
		/// <param name="isPrimary">True if the ColorPreviewBox is the Primary ColorPreviewBox.</param>
		public ColorPreviewBoxClickEventArgs(Color color, bool isPrimary) 
			: base(color, isPrimary)
		{
			// The default action follows the box that was clicked; handlers may replace it through
			// the setter.
			this.colorPreviewBoxClickAction = isPrimary == true ? ColorPreviewBoxClickAction.PrimaryClick : ColorPreviewBoxClickAction.SecondaryClick;
		}

		/// <summary>
		/// Gets and sets ColorPreviewBoxClickAction indicating what action should take place in the event that this event is canceled.
		/// </summary>
		public ColorPreviewBoxClickAction ColorPreviewBoxClickAction
		{
			get { return this.colorPreviewBoxClickAction; }
			set { this.colorPreviewBoxClickAction = value; }
		}
		
	}

	#endregion //ColorPreviewBoxClickEventArgs

	#region ColorWellEventArgs

	/// <summary>
	/// ColorWellEventArgs Class
	/// </summary>
	public class ColorWellEventArgs : System.EventArgs
	{
		private Color color;
		private int columnIndex;
		/// <summary>
		/// Column and row are stored as given, with no range check.
		/// </summary>
		private int rowIndex;

		/// <summary>
		/// Instantiates a new instance of the ColorWellEventArgs class.
		/// </summary>
		/// <param name="color">The Color of the ColorWell.</param>
		/// <param name="columnIndex">The column index of the ColorWell.</param>
		/// <param name="rowIndex">The row index of the ColorWell.</param>
		public ColorWellEventArgs(Color color, int columnIndex, int rowIndex) 
			: base()
		{
			this.color = color;
			this.columnIndex = columnIndex;
			this.rowIndex = rowIndex;
		}

		/// <summary>
		/// Gets the <see cref="System.Drawing.Color"/> of the ColorWell.
		/// </summary>
		public Color Color
		{
			get { return this.color; }
		}

		/// <summary>
		/// Gets the index of the column of the ColorWell.
		/// </summary>
		public int ColumnIndex
		{
			get { return this.columnIndex; }
		}

		/// <summary>
		/// Gets the index of the row of the ColorWell.
		/// </summary>
		public int RowIndex
		{
			get { return this.rowIndex; }
		}
		
	}

	#endregion //ColorWellEventArgs

	#region ColorChangedEventArgs

	/// <summary>
	/// ColorChangedEventArgsClass
	/// </summary>
	public class ColorChangedEventArgs : System.EventArgs
	{
		/// <summary>
		/// Instantiates a new instance of the ColorChangedEventArgs class.
		/// </summary>
		public ColorChangedEventArgs()
			: base()
		{
		}
		
	}

	#endregion //ColorChangedEventArgs
}
