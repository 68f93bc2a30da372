using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.UltraColorPalette.UIElements;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// Drives a drag of one colour well into the custom palette. DragStart removes a custom colour,
	/// DragEnd or DragCancel puts it back, and the message filter stays installed from DragStart
	/// until the drag resources are disposed.
	/// </summary>
	internal class ColorWellDragManager: IDisposable
	{
		#region Private Vars

		private UltraColorPalette colorPalette;
		private ColorWellUIElement colorWellUIElementBeingDragged = null;
		private Color colorBeingDragged = Color.Empty;
		
		/// <summary>
		/// Position of the dragged colour in the custom palette, read before the colour is removed
		/// so it can be reinserted on cancel.
		/// </summary>
		private int indexBeingDragged;
		private bool isDraggingFromCustomPalette = false;
		
		private DragDropIndicatorManager dragDropIndicatorManager = null;
		private Bitmap dragPreviewBitmap = null;
		private UltraColorWellMessageFilter ultraColorWellMessageFilter = null;
		private ColorWellUIElement dropColorWellUIElement = null;
		private IndicatorAlignment indicatorAlignment;
		/// <summary>
		/// Reset at the start of each DragMove and set only over a custom palette well, its area,
		/// or the add custom colour button.
		/// </summary>
		private bool isDropValid = false;
		
		#endregion //Private Vars

		#region Constructor

		internal ColorWellDragManager(UltraColorPalette colorPalette)
		{
			this.colorPalette = colorPalette;
		}

		#endregion //Constructor

		#region Properties

		#region ColorPalette

		private UltraColorPalette ColorPalette
		{
			get { return this.colorPalette; }
		}

		#endregion //ColorPalette

		#region IsDragging

		public bool IsDragging
		{
			get
			{
				// The indicator manager exists only between DragStart and the disposal of the drag
				// resources, so its presence defines an active drag.
				return (this.dragDropIndicatorManager != null);
			}
		}

		#endregion //IsDragging

		#endregion //Properties

		#region Methods

		#region CreateDragPreviewImage

		private Bitmap CreateDragPreviewImage()
		{
			// Any previous bitmap is released first so repeated drags do not hold on to old
			// images.
			this.DisposeDragPreviewImage();

			// Use the ColorWellUIElement to get the preview image
			this.dragPreviewBitmap = this.colorWellUIElementBeingDragged.DrawToBitmap(false, AlphaBlendMode.Optimized);

			return dragPreviewBitmap;
		}

		#endregion //CreateDragPreviewImage

		#region DisposeDragPreviewImage

		private void DisposeDragPreviewImage()
		{
			if (this.dragPreviewBitmap != null)
			{
				this.dragPreviewBitmap.Dispose();
			}
		}

		#endregion //DisposeDragPreviewImage

		#region DisposeDragDropIndicatorManager

		private void DisposeDragDropIndicatorManager()
		{
			if (this.dragDropIndicatorManager != null)
			{
				// The indicator is hidden before disposal so no drag window stays on screen.
				this.dragDropIndicatorManager.HideDragIndicator();
				this.dragDropIndicatorManager.Dispose();
				this.dragDropIndicatorManager = null;
			}
		}

		#endregion //DisposeDragDropIndicatorManager

		#region DisposeDragResources

		private void DisposeDragResources()
		{
			// The filter is removed first so no further key message can trigger DragCancel while
			// the other drag resources are being torn down.
			this.DisposeMessageFilter();
			this.DisposeDragDropIndicatorManager();
			this.DisposeDragPreviewImage();
		}

		#endregion //DisposeDragResources

		#region DisposeMessageFilter

		private void DisposeMessageFilter()
		{
			if (this.ultraColorWellMessageFilter != null)
			{
				Utilities.RemoveMessageFilter(this.ultraColorWellMessageFilter);
				this.ultraColorWellMessageFilter = null;
			}
		}

		#endregion //DisposeMessageFilter

		#region DragCancel

		/// <summary>
		/// Also reached from the message filter when Esc is pressed.
		/// </summary>
		public void DragCancel()
		{
			// return mouse capture to the UltraColorPalette.
			this.ColorPalette.UIElement.TerminateCapture();
			
			this.DisposeDragResources();

			// put the color that we removed from the collection in DragStart back
			// in where it came from. This is only for +CUSTOM colors.
			if (this.isDraggingFromCustomPalette)
			{
				// Do not notify customcolor collection. The customcolor collection doesn't
				// know anything has changed.
				UltraPaletteInfo paletteInfo = this.ColorPalette.PaletteInfo;
				
				// The colour is reinserted at its original index directly through the palette
				// info, so no custom colour change event is raised for the round trip.
				paletteInfo.InsertCustomColor(this.indexBeingDragged, this.colorBeingDragged);
			}
		}

		#endregion //DragCancel

		#region DragEnd

		public void DragEnd()
		{
			// return mouse capture to the UltraColorPalette.
			this.ColorPalette.UIElement.TerminateCapture();

			// When the drop is not valid, nothing is inserted here.
			if (this.isDropValid)
			{
				UltraPaletteInfo paletteInfo = this.ColorPalette.PaletteInfo;

				// With a valid drop but no target well, as over the add custom colour button, the
				// colour goes to index 0.
				int destinationIndex = 0;
				if (this.dropColorWellUIElement != null)
				{
					// Get the index using the Coords property
					Point columnRow = this.dropColorWellUIElement.Coords;
					// The well's column coordinate is used as its index in the custom colour list.
					destinationIndex = columnRow.X;

					// if we're dropping on the far side, then insert after the color well we dropped onto.
					if (indicatorAlignment == IndicatorAlignment.Far)
						destinationIndex++;
				}

				// Do not notify customcolor collection. The customcolor collection doesn't
				// know anything has changed.
				paletteInfo.InsertCustomColor(destinationIndex, this.colorBeingDragged);
			}

			// Runs after the insert, so the message filter stays in place until the drop has been
			// applied.
			this.DisposeDragResources();
		}

		#endregion //EndDrag

		#region DragMove

		public void DragMove()
		{
			// Screen coordinates; converted to palette client coordinates below for hit testing.
			Point mousePos = Cursor.Position;
			Point dragPoint = mousePos;

			// tell the DragDropIndicatorManager to move the drag window
			// - NOTE: don't let the dragPoint get above the control because the mouse will briefly collide
			//			with the drag window and generate WM_MOUSEMOVE messsages to the wrong window
			dragPoint.X -= colorWellUIElementBeingDragged.Rect.Width / 2;
			// The preview is centred on the cursor. Example: a 16x16 well with the cursor at
			// (200,300) puts the drag window at (192,292).
			dragPoint.Y -= colorWellUIElementBeingDragged.Rect.Height / 2;
			this.dragDropIndicatorManager.ShowDragIndicator(dragPoint);

			// determine where we are over
			Point paletteClientPoint = this.ColorPalette.PointToClient(mousePos);
			// Tracks whether a drop indicator was shown in this pass; when none was, the indicator
			// is hidden at the end.
			bool dropIndicatorVisible = false;
			this.isDropValid = false;

			// ElementFromPoint returns null when the cursor is outside the palette, which leaves
			// the drop invalid.
			UIElement colorPaletteElem = this.ColorPalette.UIElement.ElementFromPoint(paletteClientPoint);
			
			if (colorPaletteElem != null)
			{
				Rectangle screenRect = Rectangle.Empty;

				dropColorWellUIElement = colorPaletteElem as ColorWellUIElement;
				if (dropColorWellUIElement == null)
				{
					// if it wasn't the color well, it could be a sibling of the wells
					CustomPaletteUIElement parentCustomPaletteUIElement = colorPaletteElem.GetAncestor(typeof(CustomPaletteUIElement)) as CustomPaletteUIElement;

					if (parentCustomPaletteUIElement != null)
					{
						// we are over the custom palette row, but on a different element so
						// we want to do special color well drag calculations.
						this.isDropValid = true;
						// Over a gap or a non-well element in the custom row, the nearest well is
						// used as the target.
						dropColorWellUIElement = parentCustomPaletteUIElement.FindClosestColorWellUIElement(paletteClientPoint);
					}
				}

				// Only wells that sit directly in the custom palette take drops; wells in other
				// palettes fall through to the add button check.
				if (dropColorWellUIElement != null &&
					dropColorWellUIElement.Parent is Infragistics.Win.UltraColorPalette.UIElements.CustomPaletteUIElement)
				{
					screenRect = this.colorPalette.RectangleToScreen(this.dropColorWellUIElement.Rect);
					int xCenterOfDropColorWell = dropColorWellUIElement.Rect.Left + dropColorWellUIElement.Rect.Width / 2;
					// The cursor's side of the well's centre decides whether the colour is
					// inserted before or after it. Example: a well at Left 40 and Width 16 has its
					// centre at 48, so X 50 gives Far.
					indicatorAlignment = paletteClientPoint.X > xCenterOfDropColorWell ? IndicatorAlignment.Far : IndicatorAlignment.Near;
					this.dragDropIndicatorManager.ShowDropIndicator(screenRect, this.indicatorAlignment, Orientation.Vertical);
					this.isDropValid = true;
					dropIndicatorVisible = true;
				}
				else
				{
					// check for add custom colors button
					AddCustomColorButtonUIElement addCustomColorsButton = colorPaletteElem as AddCustomColorButtonUIElement;
					// When the cursor is not on the button itself, the button is looked up within
					// the enclosing custom palette.
					if (addCustomColorsButton == null)
					{
						CustomPaletteUIElement parentCustomPaletteUIElement = colorPaletteElem.GetAncestor(typeof(CustomPaletteUIElement)) as CustomPaletteUIElement;
			

						if (parentCustomPaletteUIElement != null)
						{
							addCustomColorsButton = parentCustomPaletteUIElement.GetDescendant(typeof(AddCustomColorButtonUIElement)) as AddCustomColorButtonUIElement;
						}
					}

					if (addCustomColorsButton != null)
					{
						screenRect = this.colorPalette.RectangleToScreen(addCustomColorsButton.Rect);
						// A drop on the add button always shows the indicator on its near side.
						this.dragDropIndicatorManager.ShowDropIndicator(screenRect, IndicatorAlignment.Near, Orientation.Vertical);
						this.isDropValid = true;
						dropIndicatorVisible = true;
					}
				}
			}
			

			if (!dropIndicatorVisible)
			{
				this.dragDropIndicatorManager.HideDropIndicator();
			}
		}

		#endregion //DragMove

		#region DragStart

		public bool DragStart(ColorWellUIElement colorWellUIElement)
		{
			this.colorWellUIElementBeingDragged = colorWellUIElement;
			this.colorBeingDragged = this.colorWellUIElementBeingDragged.Color;

			// Get the index from the Index property
			this.indexBeingDragged = this.colorWellUIElementBeingDragged.Index;
			// Only colours dragged from the custom palette are removed now and restored on cancel;
			// others are copies.
			this.isDraggingFromCustomPalette = (null !=
				this.colorWellUIElementBeingDragged.GetAncestor(typeof(UIElements.CustomPaletteUIElement)));
			
			// The manager is created before the filter is installed, so IsDragging is already true
			// by the time any message reaches the filter.
			this.dragDropIndicatorManager = new DragDropIndicatorManager(Point.Empty, new UIElement[] { this.colorWellUIElementBeingDragged }, Orientation.Vertical, this.colorWellUIElementBeingDragged.Control, 1.0);
			Bitmap dragPreviewImage = this.CreateDragPreviewImage();
			dragDropIndicatorManager.InitializeDragIndicator(dragPreviewImage);
			DragDropIndicatorSettings dropSettings = new DragDropIndicatorSettings();
			dropSettings.Color = Color.FromArgb(74, 144, 226);
			dragDropIndicatorManager.InitializeDropIndicator(dropSettings);

			// Install a Message filter to eat Esc key messages.
			this.ultraColorWellMessageFilter = new UltraColorWellMessageFilter(this);
			// The filter swallows keyboard messages in its range until it is removed; mouse
			// messages pass through.
			Utilities.AddMessageFilter(this.ultraColorWellMessageFilter);

			// take the color being dragged out of the custom palette if
			// it originally came from there. This is done without notifying
			// the custom color collection.
			if (this.isDraggingFromCustomPalette)
			{
				UltraPaletteInfo paletteInfo = this.ColorPalette.PaletteInfo;

				// Removed without notification, mirroring the silent insert in DragEnd or
				// DragCancel.
				paletteInfo.RemoveCustomColorAt(this.indexBeingDragged);
			}

			// Always reports that the drag started.
			return true;
		}

		#endregion //DragStart

		#endregion //Methods

		#region IDisposable Members

		public void Dispose()
		{
			// dispose of our drag resources
			this.DisposeDragResources();
		}

		#endregion //IDisposable members

		#region UltraColorWellMessageFilter

		/// <summary>
		/// MessageFilter for all UltraColorWell-related mouse and key messages.
		/// Attaches when a drag operation begins and detaches when that drag
		/// operation ends.
		/// </summary>
		private class UltraColorWellMessageFilter: IMessageFilter
		{
			private ColorWellDragManager colorWellDragManager;

			private const int WM_MOUSEFIRST = 0x0200;

			/// <summary>
			/// Create the message filter for UltraColorWell.
			/// </summary>
			/// <param name="colorWellDragManager">ColorWellDragManager for the ColorWellDrag</param>
			internal UltraColorWellMessageFilter(ColorWellDragManager colorWellDragManager)
			{
				this.colorWellDragManager = colorWellDragManager;
			}

			#region IMessageFilter Members

			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			bool IMessageFilter.PreFilterMessage(ref Message m)
			{
				// Messages outside this range are unimportant
				if (m.Msg < (int)Win32.UnsafeNativeMethods.Wm.WM_KEYFIRST ||
					m.Msg > (int)Win32.UnsafeNativeMethods.Wm.WM_MOUSELAST)
					return false;
                
				// Esc cancels the drag; the message is still swallowed by the return below.
				if (m.Msg == (int)Win32.UnsafeNativeMethods.Wm.WM_KEYDOWN && m.WParam == (IntPtr)Infragistics.Win.Utilities.VK_ESCAPE)
							this.colorWellDragManager.DragCancel();

				// Key messages are discarded during the drag; mouse messages reach the palette
				// so the drag can move and end.
				return m.Msg < WM_MOUSEFIRST;
			}
				
			#endregion
		}

		#endregion //UltraColorWellMessageFilter
	}
}
