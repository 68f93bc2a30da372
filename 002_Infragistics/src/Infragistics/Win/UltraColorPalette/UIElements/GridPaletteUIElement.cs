/*
 * Lays out the wells of a grid palette. For each row and column in the palette metrics, it reuses
 * the old element at that grid coordinate or creates a new one, places it by the resolved origins
 * and sizes, and adds it to a fresh child collection. It then checks that the selected well still
 * shows the control's current color. If it does not, the selection moves to the first well with a
 * matching color, or is cleared when none matches. When a well is selected, an overlay one pixel
 * larger on each side is added over it.
 */
#region Usings

using System;
using System.Drawing;

using Infragistics.Win.UltraImageEditor;

#endregion // Usings

namespace Infragistics.Win.UltraColorPalette.UIElements
{
    /// <summary>	
    /// Represents a grid-based palette element.
    /// </summary>
    public class GridPaletteUIElement : GridPaletteUIElementBase
    {
        /// <summary>
        /// Initializes a new <see cref="GridPaletteUIElement"/>
        /// </summary>
        /// <param name="parent">Parent element</param>
        public GridPaletteUIElement(UIElement parent)
            : base(parent)
        {
        }

        #region Base Class Overrides

        #region PositionChildElements

        /// <summary>
        /// Positions child elements of the UI element. 
        /// </summary>
        /// <seealso cref="Infragistics.Win.UIElement.PositionChildElements"/>
        /// <seealso cref="Infragistics.Win.UIElement.this[Type, Object]"/>
        /// <seealso cref="Infragistics.Win.UIElement.VerifyChildElements(bool)"/>
        protected override void PositionChildElements()
        {
            // Save off existing UIElement's collection.  
            UIElementsCollection oldElementsCollection = this.childElementsCollection;

            // Set the this.childElementsCollection member to null. 
            // Accessing the ChildElements property will create a 
            // new UIElementsCollection, but will not automatically 
            // re-populate it.
            this.childElementsCollection = null;

            // Set in the loop to the well at SelectedWell's coordinate, then used to test whether
            // the old selection still shows the current color.
            ColorWellUIElement selectedColorWellUIElement = null;
            UltraColorPalette colorPalette = this.ColorPalette;
            UltraPaletteInfo       palette        = colorPalette.PaletteInfo;
            GridPaletteMetrics      metrics        = palette.Metrics;

            int rowCount = metrics.RowCount;
            int columnCount = metrics.ColumnCount;
            Color currentColor = colorPalette.Color;

            // The first well, in row-by-row order, whose color equals the control's color; it
            // becomes the fallback selection.
            ColorWellUIElement firstMatchColorWellUIElement = null;

            for (int row=0;row<rowCount;row++)
            {
                GridPaletteRow paletteRow = palette.Rows[row];
                int rowHeight = metrics.ResolvedRowHeights[row];

                for (int column=0;column<columnCount;column++)
                {
                    GridPaletteColumn paletteColumn = palette.Columns[column];
                    int columnWidth = metrics.ResolvedColumnWidths[column];

                    // The row indexer first runs VerifyColors, which pads a short row with red
                    // cells when the row has a PaletteInfo, and then throws if the column is still
                    // outside the row's colors.
                    Color wellColor = paletteRow[column];
                    Point gridCoord = new Point(column, row);

                    // Looking up the old element by its grid coordinate keeps existing wells
                    // across layouts instead of building new ones on each pass.
                    ColorWellUIElement wellElement = UIElement.ExtractExistingElement(oldElementsCollection, typeof(ColorWellUIElement), true, gridCoord) as ColorWellUIElement;

                    if (wellElement == null)
                    {
                        wellElement = new ColorWellUIElement(this, wellColor, gridCoord);
                    }
                    else
                    {
                        wellElement.Initialize(wellColor, gridCoord);
                    }

                    // Row-by-row linear index: for example, row 2, column 3 in a 5-column grid
                    // gives 3 + 2*5 = 13.
                    wellElement.Index = column + (row * columnCount);

                    if (null == firstMatchColorWellUIElement && ColorSelector.IsSameColor(wellColor, currentColor))
                        firstMatchColorWellUIElement = wellElement;

                    // The resolved origins are offsets inside the borders, so each well is shifted
                    // by the corner of RectInsideBorders.
                    wellElement.Rect = new Rectangle(RectInsideBorders.X + metrics.ResolvedColumnOrigins[column], RectInsideBorders.Y + metrics.ResolvedRowOrigins[row], columnWidth, rowHeight);

                    this.ChildElements.Add(wellElement);

                    if (this.SelectedWell == gridCoord)
                        selectedColorWellUIElement = wellElement;
                }
            }

            // The selection is kept only if its well still shows the current color. Otherwise it
            // falls back to the first match, or to nullPoint when no well matches.
            if (null == selectedColorWellUIElement ||
                 false == ColorSelector.IsSameColor(selectedColorWellUIElement.Color, currentColor))
            {
                selectedColorWellUIElement = firstMatchColorWellUIElement;
                this.SelectedWell = selectedColorWellUIElement == null ? nullPoint : selectedColorWellUIElement.Coords;
            }

            if (null != selectedColorWellUIElement)
            {
                ColorWellOverlayUIElement       overlay     = this.ColorWellOverlayUIElement;

                overlay.Initialize(selectedColorWellUIElement);

                Rectangle   wellRect    = selectedColorWellUIElement.Rect;

                // Grows the rectangle by one pixel on every side. For example, a 10x10 well at
                // (20,30) gives a 12x12 overlay at (19,29).
                wellRect.Inflate(1, 1);

                overlay.Rect = wellRect;

                // The overlay is added after every well, so it comes last in the child collection.
                this.ChildElements.Add(overlay);
            }
        }
        #endregion // PositionChildElements
        #endregion // Base Class Overrides
   }
}
