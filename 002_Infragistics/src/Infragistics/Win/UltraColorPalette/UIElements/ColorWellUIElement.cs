/*
 * Draws one color cell of the palette and routes mouse input on it. The cell is filled with its
 * color: a fully transparent color shows white with a diagonal line, and a partly transparent one
 * shows over a checkerboard. Its solid border is derived from the color by darkening it. A press
 * records its location and captures the mouse. Movement with the left button beyond the system
 * drag rectangle starts a drag of the cell on the owning UltraColorPalette, and later moves
 * continue that drag. A release ends the drag, or otherwise selects the cell in its parent grid
 * and reports a click; double clicks are reported to the palette as well.
 */
using System.Drawing;

using Infragistics.Win.ColorPickerUI.UIElements;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Infragistics.Win.UltraColorPalette.UIElements
{
    public class ColorWellUIElement : ColorPaletteUIElementBase
    {
        private Color color;
        private Point coords;
        /// <summary>
        /// Backs Index; only assembly code sets it, and Initialize leaves it unchanged.
        /// </summary>
        private int customPaletteIndex;
        /// <summary>
        /// Null until the first press on this cell; once set, it is the centre of the drag
        /// threshold rectangle.
        /// </summary>
        private System.Nullable<Point> lastMouseDown = null;

        public ColorWellUIElement(UIElement parent, Color color, Point coords)
            : base(parent)
        {
            this.Initialize( color, coords );
        }

        internal Color Color { get { return this.color; } }

        public Point Coords { get { return this.coords; } }

        public int Index
        {
            get { return this.customPaletteIndex; }
            internal set { this.customPaletteIndex = value; }
        }

        public void Initialize(Color color, Point coords)
        {
            this.color = color;
            this.coords = coords;

            // Coords also becomes the element's PrimaryContext, so the element's context is its
            // grid position.
            this.PrimaryContext = coords;
        }

        public override UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Solid; }
            // The border style is fixed, and setting it throws.
            set { throw new System.NotSupportedException(); }
        }

        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            Rectangle borderRect = drawParams.ElementDrawingRectInsideBorders;

            // Alpha 0 is drawn as white with a diagonal line instead of the color, and the base
            // drawing is skipped for this case.
            if (this.color.A == 0)      // Transparent
            {
                drawParams.Graphics.FillRectangle(Brushes.White, borderRect);

                {
                    // Anti-aliasing is switched on just for the line and restored in finally, so
                    // the shared Graphics keeps its mode even if drawing throws.
                    SmoothingMode smoothingMode = drawParams.Graphics.SmoothingMode;
                    drawParams.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    try
                    {
                        // The rectangle shrinks by 1 at the top and left and by 2 at the right and
                        // bottom. Example: with a 12 by 12 inner rectangle at (x, y), the line
                        // runs from (x+1, y+10) to (x+10, y+1).
                        borderRect.X = borderRect.X + 1;
                        borderRect.Y = borderRect.Y + 1;
                        borderRect.Width = borderRect.Width - 3;
                        borderRect.Height = borderRect.Height - 3;

                        using (Pen pen = new Pen(Color.FromArgb(212, 21, 44)))
                        {
                            drawParams.Graphics.DrawLine(pen, new Point(borderRect.Left, borderRect.Bottom), new Point(borderRect.Right, borderRect.Top));
                        }
                    }
                    finally
                    {
                        drawParams.Graphics.SmoothingMode = smoothingMode;
                    }
                }
            }
            else if (this.color.A < 255)
            {
                // A partly transparent color draws a checkerboard first, and the base back color
                // drawing then follows on top of it.
                drawParams.Graphics.FillRectangle(ColorPalette.CheckerboardBrushLarge, borderRect);

                base.DrawBackColor(ref drawParams);
            }
            else
            {
                base.DrawBackColor(ref drawParams);
            }
        }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (AppearancePropFlags.BorderColor == (requestedProps & AppearancePropFlags.BorderColor))
            {
                // The border color is the cell color passed through GetDarkerColor with a factor
                // of 0.9.
                Color color = ColorPickerUtils.GetDarkerColor(this.color, 0.9F);

                appearance.BorderColor = color;
                // Clearing the flag marks the property as resolved before the base call, which
                // receives only the flags still set.
                requestedProps &= ~(AppearancePropFlags.BorderColor);
            }

            if (AppearancePropFlags.BackColor == (requestedProps & AppearancePropFlags.BackColor))
            {
                appearance.BackColor = this.color;
                requestedProps &= ~(AppearancePropFlags.BackColor);
            }

            base.InitAppearance(ref appearance, ref requestedProps);
        }

        protected internal override void OnDoubleClick(bool adjustableArea)
        {
            base.OnDoubleClick(adjustableArea);

            this.ColorPalette.ColorWellElementDoubleClicked( this );
        }

        protected internal override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement )
        {
            // Capturing the mouse keeps move and up events coming to this cell while the pointer
            // is outside it during a drag.
            captureMouseForElement = this;
            this.lastMouseDown = e.Location;

            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        protected internal override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // Nothing happens without a recorded press, so entering the cell with the button
            // already down does not start a drag from it.
            if ( e.Button == MouseButtons.Left && this.lastMouseDown.HasValue )
            {
                if ( this.ColorPalette.IsDraggingColorWell )
                    this.ColorPalette.DragMoveColorWell();
                else
                {
                    // The threshold rectangle is centred on the press point. Example: with a 4 by
                    // 4 drag size it spans 2 pixels either side, and the drag starts only once the
                    // pointer leaves it.
                    Rectangle dragSizeRect = new Rectangle(this.lastMouseDown.Value.X - SystemInformation.DragSize.Width / 2, this.lastMouseDown.Value.Y - SystemInformation.DragSize.Height / 2, SystemInformation.DragSize.Width, SystemInformation.DragSize.Height);

                    if (!dragSizeRect.Contains(e.Location))
                        this.ColorPalette.DragStartColorWell(this);
                }
            }
        }

        protected internal override bool OnMouseUp(MouseEventArgs e)
        {
            UltraColorPalette colorPalette = this.ColorPalette;

            // A release during a drag only ends the drag; selection and the click report happen
            // only for a release without one.
            if (colorPalette.IsDraggingColorWell)
                colorPalette.DragEndColorWell();
            else
            {
                GridPaletteUIElementBase grid = this.Parent as GridPaletteUIElementBase;

                // Selection needs a grid palette parent, but the click is reported to the palette
                // either way.
                if (null != grid)
                    grid.SelectColorWell(this);

                colorPalette.ColorWellElementClicked( this );
            }

            return base.OnMouseUp(e);
        }
    }
}
