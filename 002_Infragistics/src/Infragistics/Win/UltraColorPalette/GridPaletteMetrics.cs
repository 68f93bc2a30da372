/*
 * Computes and caches the pixel layout of the grid palette: the origin and size of each row and
 * column, plus the overall ideal size, inside margins built from four values of 8. The Resolved*
 * properties call Verify, which rebuilds all arrays only while the version tracker is dirty and
 * then marks it clean. Initialize and Dirty mark it dirty, so the next read recomputes. Row and
 * column sizes come from GetExtent, which adds an item's SpacingBefore and SpacingAfter and the
 * palette's shared RowHeight or ColumnWidth, as the flags request.
 */
using System.Drawing;

using Infragistics.Shared;

namespace Infragistics.Win.UltraColorPalette
{
    internal class GridPaletteMetrics
    {
        private const int colorBoxBorderThickness = 1;

        private UltraPaletteInfo paletteInfo;

        private int[] resolvedRowOrigins;
        private int[] resolvedRowHeights;
        private int[] resolvedColumnOrigins;
        private int[] resolvedColumnWidths;

        private Size resolvedIdealSize;

        /// <summary>
        /// Dirty flag guarding the cached arrays; Verify recomputes nothing while it is clean.
        /// </summary>
        private VersionTracker versionTracker;

        private Margins margins;

        public GridPaletteMetrics( UltraPaletteInfo paletteInfo )
        {
            this.versionTracker = new VersionTracker();
            this.margins = new Margins( 8, 8, 8, 8, false );
            this.Initialize( paletteInfo );            
        }

        internal void Initialize( UltraPaletteInfo paletteInfo )
        {
            this.paletteInfo = paletteInfo;

            // Marks the cache dirty so the layout is rebuilt against the new palette info on the
            // next read.
            this.Dirty();
        }

        internal void Dirty()
        {
            this.versionTracker.Dirty();
        }

        public int ColumnCount { get { return this.UltraPaletteInfo.ColumnCount; } }

        // Return the sum of requested spacing and content within a row.

        internal int GetExtent( GridPaletteRow row, ItemExtentOptions itemExtentOptions )
        {
            // Each flag adds its part independently, so combined flags sum their parts. Example:
            // SpacingBefore 2, SpacingAfter 3 and RowHeight 20 with all three flags give 25.
            int extent = 0;

            if (ItemExtentOptions.SpacingBefore == (itemExtentOptions & ItemExtentOptions.SpacingBefore))
                extent += row.SpacingBefore;

            if (ItemExtentOptions.SpacingAfter == (itemExtentOptions & ItemExtentOptions.SpacingAfter))
                extent += row.SpacingAfter;

            if (ItemExtentOptions.Content == (itemExtentOptions & ItemExtentOptions.Content))
                extent += this.paletteInfo.RowHeight;

            return extent;
        }


        // Return the sum of requested spacing and content within a column.

        internal int GetExtent(GridPaletteColumn column, ItemExtentOptions itemExtentOptions)
        {
            // Same as the row overload, but with ColumnWidth as the content, so every column has
            // the same content width and only its spacing varies.
            int extent = 0;

            if (ItemExtentOptions.SpacingBefore == (itemExtentOptions & ItemExtentOptions.SpacingBefore))
                extent += column.SpacingBefore;

            if (ItemExtentOptions.SpacingAfter == (itemExtentOptions & ItemExtentOptions.SpacingAfter))
                extent += column.SpacingAfter;

            if (ItemExtentOptions.Content == (itemExtentOptions & ItemExtentOptions.Content))
                extent += this.paletteInfo.ColumnWidth;

            return extent;
        }

        public int RowCount { get { return this.UltraPaletteInfo.RowCount; } }

        public UltraPaletteInfo UltraPaletteInfo { get { return this.paletteInfo; } }

        /// <summary>
        /// Each accessor verifies first, so a caller never gets arrays computed before the last
        /// Dirty call.
        /// </summary>
        public int[] ResolvedRowHeights { get { this.Verify(); return this.resolvedRowHeights; } }
        public int[] ResolvedRowOrigins { get { this.Verify(); return this.resolvedRowOrigins; } }
        public int[] ResolvedColumnWidths { get { this.Verify(); return this.resolvedColumnWidths; } }
        public int[] ResolvedColumnOrigins { get { this.Verify(); return this.resolvedColumnOrigins; } }

        public Size ResolvedIdealSize { get { this.Verify(); return this.resolvedIdealSize; } }

        private void Verify()
        {
            if ( !this.versionTracker.IsDirty )
                return;

            int rowCount = this.UltraPaletteInfo.RowCount;
            int columnCount = this.UltraPaletteInfo.ColumnCount;

            if ( 0 == rowCount || 0 == columnCount )
                this.resolvedIdealSize = Size.Empty;

            // cursor runs along x from the left margin and y runs down from the top margin; each
            // row or column advances them by its spacing before, its content and its spacing
            // after.
            int cursor = this.margins.Left;
            int y = this.margins.Top;

            // Rows...
            {
                this.resolvedRowOrigins = new int[rowCount];
                this.resolvedRowHeights = new int[rowCount];

                for (int index = 0; index < rowCount; ++index)
                {
                    GridPaletteRow row = this.UltraPaletteInfo.Rows[index];

                    int rowSpacingBefore = this.GetExtent(row, ItemExtentOptions.SpacingBefore);
                    int rowSpacingAfter = this.GetExtent(row, ItemExtentOptions.SpacingAfter);
                    int rowContent = this.GetExtent(row, ItemExtentOptions.Content);

                    // The origin skips the row's spacing before, and the height excludes both
                    // spacings. Example: top margin 8, with a first row of SpacingBefore 2,
                    // SpacingAfter 3 and RowHeight 20, gives origin 10 and height 20, and the next
                    // row starts from y = 33.
                    this.resolvedRowOrigins[index] = y + rowSpacingBefore;
                    this.resolvedRowHeights[index] = rowContent;
                    y += (rowSpacingBefore + rowSpacingAfter + rowContent);
                }
            }

            // Columns...
            {
                this.resolvedColumnOrigins = new int[columnCount];
                this.resolvedColumnWidths = new int[columnCount];

                for (int index = 0; index < columnCount; ++index)
                {
                    GridPaletteColumn column = this.UltraPaletteInfo.Columns[index];

                    int columnSpacingBefore = this.GetExtent(column, ItemExtentOptions.SpacingBefore);
                    int columnSpacingAfter = this.GetExtent(column, ItemExtentOptions.SpacingAfter);
                    int columnContent = this.GetExtent(column, ItemExtentOptions.Content);

                    // Columns follow the same rule along x, so with left margin 8 and a first
                    // column with SpacingBefore 1, its origin is 9.
                    this.resolvedColumnOrigins[index] = cursor + columnSpacingBefore;
                    this.resolvedColumnWidths[index] = columnContent;
                    cursor += (columnSpacingBefore + columnSpacingAfter + columnContent);
                }
            }

            // Adding the far margins makes the ideal size cover all rows and columns, their
            // spacing and both margins on each axis.
            cursor += this.margins.Right;
            y += this.margins.Bottom;
            this.resolvedIdealSize = new Size(cursor, y);

            // Clearing the flag last means an exception partway through leaves the cache dirty, so
            // the next read tries again.
            this.versionTracker.Clean();
        }
    }
}
