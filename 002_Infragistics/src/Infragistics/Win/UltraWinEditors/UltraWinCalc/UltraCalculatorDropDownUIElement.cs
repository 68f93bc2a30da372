/*
 * Builds the number-format provider for a calculator drop-down and lays out the child elements of
 * a calculator control. The owner-info class turns the drop-down's decimal and group symbol
 * settings into an IFormatProvider, and uses the current culture unchanged when it can. For the
 * Basic style only, the calculator element scales fixed design metrics to its current inner
 * rectangle. It then places a text display, three memory buttons and up to three sets of buttons,
 * taken by fixed index from the control's Buttons collection. Each layout pass detaches the
 * previous children and hands their element objects back out through the two Get helpers, so
 * elements are recycled rather than rebuilt.
 */
using System;
using Infragistics.Win.UltraWinEditors;
using System.Drawing;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Runtime;
using System.Globalization;
using System.Security;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors.UltraWinCalc
{
    /// <summary>
    /// Adds nothing to its base; the drop-down control is passed straight through.
    /// </summary>
    public class UltraCalculatorDropDownUIElement : EditorWithTextDropDownControlUIElementBase
    {
        public UltraCalculatorDropDownUIElement(UltraCalculatorDropDown control)
            : base(control)
        { }
    }

    public class UltraCalculatorDropDownOwnerInfo : EditorWithTextDropDownControlOwnerBase
    {
        /// <summary>
        /// The drop-down whose symbol settings GetFormatInfo reads on every call.
        /// </summary>
        private UltraCalculatorDropDown owner;

        public UltraCalculatorDropDownOwnerInfo(UltraCalculatorDropDown owner)
            : base( owner )
        {
            this.owner = owner;
        }
        /// <summary>
        /// Format is always null; only the provider varies. There are three outcomes: null when
        /// both symbols are auto-detected, the current culture itself when both chosen symbols
        /// already match it, or a modified copy of the current culture otherwise.
        /// </summary>
        public override void GetFormatInfo(object ownerContext, out string format, out IFormatProvider provider)
        {
            format = null;
            provider = null;

            // With both auto-detect flags on, no provider is returned, even if DecimalSymbol and
            // GroupSymbol hold other values.
            if (this.owner.AutoDetectDecimalSymbol &&
                this.owner.AutoDetectGroupSymbol)
            {
                provider = null;
                return;
            }

            // This test ignores the auto-detect flags. Under a culture using '.' and ',', a
            // DecimalSymbol of '.' and a GroupSymbol of ',' return CurrentCulture unchanged, even
            // when only one flag is off.
            if (this.owner.DecimalSymbol == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator &&
                this.owner.GroupSymbol == System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator)
            {
                provider = System.Globalization.CultureInfo.CurrentCulture;
                return;
            }

            // A CultureInfo built from a name is a new, writable instance, so its separators can
            // be changed below without touching the thread's current culture, whose
            // NumberFormatInfo may be read-only.
            IFormatProvider formatProvider = new System.Globalization.CultureInfo(System.Globalization.CultureInfo.CurrentCulture.Name);

            // Reaching here means at least one flag is off, and only the separators whose flag is
            // off are replaced. Example: decimal flag off with DecimalSymbol ',' and group flag on
            // gives ',' as the decimal separator and keeps the culture's own group separator.
            if (!this.owner.AutoDetectDecimalSymbol ||
                !this.owner.AutoDetectGroupSymbol)
            {
                // GetFormat on a CultureInfo returns that culture's own NumberFormatInfo, so
                // setting its properties changes formatProvider directly.
                NumberFormatInfo nfi = formatProvider.GetFormat(typeof(NumberFormatInfo)) as NumberFormatInfo;

                if (nfi != null && !this.owner.AutoDetectDecimalSymbol)
                {
                    nfi.NumberDecimalSeparator = this.owner.DecimalSymbol;
                }

                if (nfi != null && !this.owner.AutoDetectGroupSymbol)
                {
                    nfi.NumberGroupSeparator = this.owner.GroupSymbol;
                }
            }

            provider = formatProvider;
        }
    }

    public class UltraCalculatorUIElement : ControlUIElementBase
    {
        /// <summary>
        /// Created lazily by TextElement and kept for the element's lifetime. It is never taken
        /// from the recycled children, so the same display element survives every layout pass.
        /// </summary>
        private CalculatorTextUIElement textElement;

        // Calculator design time metrics
        private readonly int defaultTextHeight = 24;
        private readonly int defaultCalcButtonHeight = 28;
        private readonly int defaultCalcButtonWidth = 36;
        private readonly int defaultEditButtonHeight = 29;
        private readonly int defaultEditButtonWidth = 63;
        private readonly int defaultEditButtonTopSpace = 12;
        /// <summary>
        /// Used as both the horizontal and the vertical gap between buttons. When doubled, it is
        /// also the gap between the memory row and the button sets.
        /// </summary>
        private readonly int defaultButtonSpacing = 4;


        public UltraCalculatorUIElement( UltraCalculator ultraCalculator )
            : base( ultraCalculator, ultraCalculator )
        { }

        /// <summary>
        /// Read from the control each time, so the element always mirrors the control's resolved
        /// border style.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                return this.UltraCalculator.BorderStyleResolved;
            }
        }

        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
        {
            // Let the UC resolve the appearance   
            this.UltraCalculator.ResolveAppearance( ref appearance, ref requestedProps );

            base.InitAppearance( ref appearance, ref requestedProps );
        }

        /// <summary>
        /// Only the Basic style gets a layout here; for any other style this method leaves the
        /// child elements as they are.
        /// </summary>
        protected override void PositionChildElements()
        {
            if (this.UltraCalculator.CalculatorStyle == CalculatorStyle.Basic)
            {
                this.PositionBasicLayout();
            }
        }

        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                return StyleUtils.GetRole(this.GetComponentRole(), StyleUtils.Role.UltraCalculator); 
            }
        }

        /// <summary>
        /// Detaches the current children into oldElements so the helpers can pull reusable elements
        /// from it while the new collection is filled. Every size is scaled by the ratio of the
        /// inner rectangle to OriginalControlSize.
        /// </summary>
        private void PositionBasicLayout()
        {
            UIElementsCollection oldElements = this.childElementsCollection;
            this.childElementsCollection = null;

            // Example: with only memory buttons shown the design size is 248x195. An inner
            // rectangle of 496x390 gives factors of 2, so a calculator button becomes 72x56 and
            // the spacing 8.
            float scaleFactorX = 1f / this.OriginalControlSize.Width * this.RectInsideBorders.Width;
            float scaleFactorY = 1f / this.OriginalControlSize.Height * this.RectInsideBorders.Height;

            SizeF textElementSize = new SizeF(this.RectInsideBorders.Right-2, this.defaultTextHeight * scaleFactorY);
            SizeF memoryButtonSize = new SizeF(this.defaultEditButtonWidth * scaleFactorX, this.defaultEditButtonHeight * scaleFactorY);
            SizeF calcButtonSize = new SizeF(this.defaultCalcButtonWidth * scaleFactorX, this.defaultCalcButtonHeight * scaleFactorY);
            int horzSpacing = (int)(this.defaultButtonSpacing * scaleFactorX);
            int vertSpacing = (int)(this.defaultButtonSpacing * scaleFactorY);
            int editButtonTopSpace = (int)(this.defaultEditButtonTopSpace * scaleFactorY);
            // Gap between the memory-button row and the button sets, twice the normal spacing.
            int extraSpaceHolder = (int)(this.defaultButtonSpacing * 2 * scaleFactorY);

            // Position edit element
            this.TextElement.Rect = new Rectangle( this.RectInsideBorders.Location, textElementSize.ToSize() );
            this.ChildElements.Add( this.TextElement );

            // Position memory buttons
            Rectangle rectMemory = new Rectangle( new Point(this.TextElement.Rect.Location.X + this.TextElement.Rect.Size.Width - memoryButtonSize.ToSize().Width, this.TextElement.Rect.Location.Y + this.TextElement.Rect.Size.Height + editButtonTopSpace), memoryButtonSize.ToSize() );
            
            // Memory buttons are placed right to left from the text element's right edge:
            // Buttons[34] first, then 33 and 32, each shifted left by one button width plus
            // spacing.
            CalculatorButtonUIElement memoryButton = this.GetCalculatorButtonUIElement( oldElements, this.UltraCalculator.Buttons[34] );
            memoryButton.Rect = rectMemory;
            this.ChildElements.Add( memoryButton );

            rectMemory.Offset( -(rectMemory.Width + horzSpacing), 0 );
            memoryButton = this.GetCalculatorButtonUIElement( oldElements, this.UltraCalculator.Buttons[33] );
            memoryButton.Rect = rectMemory;
            this.ChildElements.Add( memoryButton );
            
            rectMemory.Offset( -(rectMemory.Width + horzSpacing), 0 );
            memoryButton = this.GetCalculatorButtonUIElement( oldElements, this.UltraCalculator.Buttons[32] );
            memoryButton.Rect = rectMemory;
            this.ChildElements.Add( memoryButton );

            // Position calc buttons
            Rectangle rectButton = new Rectangle( this.TextElement.Rect.Location.X, rectMemory.Bottom + extraSpaceHolder,
                calcButtonSize.ToSize().Width, ( 4 ) * calcButtonSize.ToSize().Height + vertSpacing * 3 );
            // All three set rectangles share the same top edge and a height of four rows plus
            // three gaps. rectButton is one column wide for the memory set, this one is two
            // columns for the custom set, and calcButtonsRect is five columns for the twenty main
            // buttons.
            Rectangle customButtonsRect = new Rectangle( this.TextElement.Rect.Location.X, rectMemory.Bottom + extraSpaceHolder,
                (2) * calcButtonSize.ToSize().Width + horzSpacing, ( 4 ) * calcButtonSize.ToSize().Height + vertSpacing * 3 );
            Rectangle calcButtonsRect = new Rectangle( this.TextElement.Rect.Location.X, rectMemory.Bottom + extraSpaceHolder,
                ( 5 ) * calcButtonSize.ToSize().Width + horzSpacing * 4, (4) * calcButtonSize.ToSize().Height + vertSpacing * 3 );
            
            int calcSetWidth = calcButtonsRect.Width;
            int extraSpace = 0;
            // Adjacent sets are separated by three times the button spacing.
            int spaceBetweenSets = 3 * horzSpacing;

            // Leftover width is shared out. With both side sets shown it is split three ways: one
            // share each for the custom set and the memory set, and the third reaches the main set
            // through the stretch after the branches.
            if (this.UltraCalculator.ShowCustomButtons && this.UltraCalculator.ShowMemoryButtons)
            {
                calcSetWidth += ( customButtonsRect.Width + rectButton.Width + 2 * spaceBetweenSets ); 

                // Example: a text width of 500 and a calcSetWidth of 440 give an extraSpace of 20,
                // added to each side set. Integer division drops any remainder, which the final
                // stretch picks up.
                extraSpace = (this.TextElement.Rect.Width - calcSetWidth)/3;
                customButtonsRect.Width += extraSpace;
                rectButton.Width += extraSpace;

                // The custom set stays at the left edge, the memory column follows it, and the
                // main set starts after that.
                rectButton.X = customButtonsRect.Right + spaceBetweenSets;
                calcButtonsRect.X = rectButton.Right + spaceBetweenSets;
                this.PositionCalcButtonSet( 24, 32, 4, customButtonsRect, oldElements );
                this.PositionCalcButtonSet( 0, 4, 4, rectButton, oldElements );

                // A text element showing GetMemoryText sits in the memory-button row directly
                // above the memory column, inset 4 pixels left and right and 2 top and bottom.
                TextUIElement memoryTextElement = this.GetTextUIElement( oldElements, this.UltraCalculator.GetMemoryText() );
                Rectangle rectMemoryTextElement = new Rectangle( rectButton.X, rectButton.Y - ( (int)memoryButtonSize.Height + extraSpaceHolder ), rectButton.Width, (int)memoryButtonSize.Height );
                rectMemoryTextElement.Inflate( -4, -2 );
                memoryTextElement.Rect = rectMemoryTextElement;
                ChildElements.Add( memoryTextElement );
            }
            else if (this.UltraCalculator.ShowCustomButtons)
            {
                // With custom buttons only, the leftover is halved: one half widens the custom set
                // and the other goes to the main set via the final stretch.
                calcSetWidth += ( customButtonsRect.Width + spaceBetweenSets );

                extraSpace = (this.TextElement.Rect.Width - calcSetWidth)/2;
                customButtonsRect.Width += extraSpace;
                calcButtonsRect.X = customButtonsRect.Right + spaceBetweenSets;
                this.PositionCalcButtonSet( 24, 32, 4, customButtonsRect, oldElements );
            }
            else if (this.UltraCalculator.ShowMemoryButtons)
            {
                // With memory buttons only, the same halving applies: one half widens the memory
                // column and the rest goes to the main set.
                calcSetWidth += ( rectButton.Width + spaceBetweenSets );

                extraSpace = (this.TextElement.Rect.Width - calcSetWidth)/2;
                rectButton.Width += extraSpace;
                calcButtonsRect.X = rectButton.Right + spaceBetweenSets;
                this.PositionCalcButtonSet( 0, 4, 4, rectButton, oldElements );

                TextUIElement memoryTextElement = this.GetTextUIElement( oldElements, this.UltraCalculator.GetMemoryText() );
                Rectangle rectMemoryTextElement = new Rectangle( rectButton.X, rectButton.Y - ( (int)memoryButtonSize.Height + extraSpaceHolder ), rectButton.Width, (int)memoryButtonSize.Height );
                rectMemoryTextElement.Inflate( -4, -2 );
                memoryTextElement.Rect = rectMemoryTextElement;
                ChildElements.Add( memoryTextElement );
            }
            else
            {
                // With neither side set, the main set spans the full text width, so the stretch
                // below adds nothing.
                calcButtonsRect.X = this.TextElement.Rect.Location.X;
                calcButtonsRect.Width = this.TextElement.Rect.Size.Width;
            }

            // Moves the main set's right edge onto the text element's right edge, absorbing
            // leftover space and any rounding from the divisions above.
            calcButtonsRect.Width += this.TextElement.Rect.Location.X + this.TextElement.Rect.Size.Width - calcButtonsRect.Right;
            // Buttons 4 through 23 form the main set: 20 buttons in 4 rows, so 5 columns.
            this.PositionCalcButtonSet( 4, 24, 4, calcButtonsRect, oldElements );
        }

        /// <summary>
        /// Lays out Buttons[startIndex] up to but not including endIndex column by column, filling
        /// rowCount rows top to bottom before moving right. Non-last columns are widened by an
        /// equal share of spare width, the last column is stretched to rectBound's right edge, and
        /// the last row is stretched down to the inner rectangle's bottom.
        /// </summary>
        private void PositionCalcButtonSet( int startIndex, int endIndex, int rowCount, Rectangle rectBound, UIElementsCollection oldElements )
        {
            float scaleFactorX = 1f / this.OriginalControlSize.Width * this.RectInsideBorders.Width;
            float scaleFactorY = 1f / this.OriginalControlSize.Height * this.RectInsideBorders.Height;

            SizeF buttonSize = new SizeF( this.defaultCalcButtonWidth * scaleFactorX, this.defaultCalcButtonHeight * scaleFactorY );
            int horzSpacing = (int)( this.defaultButtonSpacing * scaleFactorX );
            int vertSpacing = (int)( this.defaultButtonSpacing * scaleFactorY );
            // The column count is rounded up: 8 buttons in 4 rows give 2 columns, and 20 give 5.
            int setColumnCount = ( endIndex - startIndex ) / rowCount;
            if( ( endIndex - startIndex ) % rowCount != 0 ) setColumnCount++;

            Rectangle rect = new Rectangle( rectBound.Location, buttonSize.ToSize() );
            // Spare width per column after fitting base-size buttons and gaps. Example: a
            // 200-pixel bound, 36-pixel buttons, 4-pixel gaps and 5 columns leave (200 - 196) / 5
            // = 0, so the last column alone takes the remaining 4 pixels.
            int extraPixelPerButtonWidth = ( rectBound.Width - (rect.Width * setColumnCount + horzSpacing * ( setColumnCount-1 ) ) ) / setColumnCount;

            int i = startIndex;
            for( int col=0; col<setColumnCount; col++ )
            {
                rect.Y = rectBound.Location.Y;
                for( int row=0; row<rowCount; row++ )
                {
                    CalculatorButtonUIElement calcButton = this.GetCalculatorButtonUIElement( oldElements, this.UltraCalculator.Buttons[i] );
                    calcButton.Rect = rect;

                    if( col == setColumnCount-1 )
                    {
                        Rectangle newButtonRect = calcButton.Rect;
                        newButtonRect.Width += ( rectBound.Right - newButtonRect.Right );
                        calcButton.Rect = newButtonRect;
                    }
                    else
                    {
                        Rectangle newButtonRect = calcButton.Rect;
                        newButtonRect.Width += extraPixelPerButtonWidth;
                        calcButton.Rect = newButtonRect;
                    }

                    if( row == rowCount-1 )
                    {
                        Rectangle newButtonRect = calcButton.Rect;
                        // Extends the bottom row down to one pixel above the inner rectangle's
                        // bottom edge, so the grid fills the control vertically.
                        newButtonRect.Height += ( RectInsideBorders.Bottom - rect.Bottom - 1 );
                        calcButton.Rect = newButtonRect;
                    }

                    ChildElements.Add( calcButton );

                    rect.Y += rect.Height + vertSpacing;
                    i++;
                }
                rect.X = rect.Right + horzSpacing;
            }
        }

        private UltraCalculator UltraCalculator
        {
            get
            {
                return this.Control as UltraCalculator;
            }
        }

        /// <summary>
        /// Any leftover button element is matched by type only, so whatever button it showed before
        /// does not matter. Initialize rebinds it to buttonContext, and a new element is created
        /// only when none is found.
        /// </summary>
        private CalculatorButtonUIElement GetCalculatorButtonUIElement( UIElementsCollection oldElements, CalculatorButton buttonContext )
        {
            CalculatorButtonUIElement buttonElement = (CalculatorButtonUIElement)UIElement.ExtractExistingElement( oldElements, typeof( CalculatorButtonUIElement ), true );

            if( buttonElement == null )
            {
                buttonElement = new CalculatorButtonUIElement( this, buttonContext );
            }
            else
            {
                buttonElement.Initialize( buttonContext );
            }
            return buttonElement;			
		}

        private TextUIElement GetTextUIElement( UIElementsCollection oldElements, string text )
        {
            // Reuses an old TextUIElement when one is found, otherwise creates one. Border and
            // centred alignment are set in both cases, so a reused element always ends up styled
            // the same.
            TextUIElement element = (TextUIElement)UIElement.ExtractExistingElement( oldElements, typeof( TextUIElement ), true );

            if( element == null )
            {
                element = new TextUIElement( this, text );
            }
            else
            {
                element.Text = text;
            }

            element.BorderStyle = UIElementBorderStyle.Inset;
            element.TextHAlign = HAlign.Center;
            element.TextVAlign = VAlign.Middle;
			
            return element;
        }

        /// <summary>
        /// Created on first access with the text "0" followed by the decimal symbol, for example
        /// "0.", right-aligned. After that the getter only returns the cached element, so later
        /// DecimalSymbol changes do not reset this initial text.
        /// </summary>
        internal CalculatorTextUIElement TextElement
        {
            get
            {
                if( this.textElement == null )
                {
                    this.textElement = new CalculatorTextUIElement( this, "0" + this.UltraCalculator.DecimalSymbol );
                    this.textElement.TextHAlign = HAlign.Right;
                }
                return this.textElement;
            }
        }

        /// <summary>
        /// The design-time size the metrics were measured against, which shrinks or grows with the
        /// optional sets. calcButtonWidthWithSpacing is 40, so hiding memory buttons gives 248 - 44
        /// = 204, and custom buttons add 84, for example 332 with both shown.
        /// </summary>
        private Size OriginalControlSize
        {
            get
            {
                int calcButtonWidthWithSpacing = this.defaultCalcButtonWidth + this.defaultButtonSpacing;
                int width = 248;
                int height = 195;

                if( !this.UltraCalculator.ShowMemoryButtons )
                    width = width - (calcButtonWidthWithSpacing + this.defaultButtonSpacing);

                if( this.UltraCalculator.ShowCustomButtons )
                    width = width + (2 * calcButtonWidthWithSpacing + this.defaultButtonSpacing);

                return new Size( width, height );
            }
        }

        /// <summary>
        /// Reports the owning control's RightToLeft value directly.
        /// </summary>
        public override RightToLeft RightToLeft
        {
            get
            {
                return Control.RightToLeft;
            }
        }
    }
}
