using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Peek.UIElements
{
    /// <summary>
    /// UIElement for the <see cref="PeekControl"/>
    /// </summary>
    public class PeekUIElement : ControlUIElementBase
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="PeekUIElement"/>.
        /// </summary>
        /// <param name="peek">The peek to initialize with.</param>
        public PeekUIElement(PeekControl peek) : base(peek, peek)
        {
        }

        #endregion	//Constructor

        #region Base Class Overrides

        #region DrawBorders

        /// <summary>
        /// Draws the borders.
        /// </summary>
        /// <param name="drawParams">Parameters to use for drawing the UIElement.</param>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // Do not draw the borders. We need to draw the PeekControl's RenderPath instead.
        }

        #endregion // DrawBorders

        #region InitAppearance

        /// <summary>
        /// Initializes the <see cref="AppearanceData"/> for the element.
        /// </summary>
        /// <param name="appearance">Appearance object</param>
        /// <param name="requestedProps">Bitmask that indicates what properties are being requested</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The peek control's resolved role appearance is applied first; the base call then
            // fills only properties still flagged in requestedProps.
            this.PeekControl.ResolveAppearance(ref appearance, ref requestedProps, this.UIRole);
            base.InitAppearance(ref appearance, ref requestedProps);
        }
        #endregion // InitAppearance

        #region OnAfterDraw

        /// <summary>
        /// Invoked after the element is drawn.
        /// </summary>
        /// <param name="defaultDrawParams">The default draw params for the element.</param>
        protected override void OnAfterDraw(ref UIElementDrawParams defaultDrawParams)
        {
            // The base draw runs first so the outline is painted over the background and content.
            base.OnAfterDraw(ref defaultDrawParams);

            // Draw the RenderPath rather than the borders.
            //
            GraphicsPath path = this.PeekControl.RenderPath;

            // The outline uses the resolved BorderColor with a solid pen. When RenderPath is null,
            // no outline is drawn at all, because DrawBorders is suppressed.
            if (path != null)
                defaultDrawParams.Graphics.DrawPath(defaultDrawParams.GetPen(DrawCache.PenType.Solid, defaultDrawParams.AppearanceData.BorderColor), path);
        }

        #endregion //OnAfterDraw

        #region PositionChildElements

        /// <summary>
        /// Called to update the Rect for the child elements of this element.
        /// </summary>
        /// <remarks>
        /// <para class="body">This method is called by the default implementation of the <see cref="UIElement.PositionChildElements()"/> method after it has created any child elements as well as when the child element collection is dirty and needs to be resynchronized.
        /// Note that this method is only called for elements that support the SupportsChildElementsPositioning flag.</para>
        /// </remarks>
        /// <seealso cref="ChildElements"/>
        protected override void PositionChildElements()
        {
            // The child element collection is rebuilt from scratch on each pass. Existing elements
            // are reused through ExtractExistingElement, so the caption element keeps its identity
            // across layouts.
            PeekControl peek = this.PeekControl;

            // cache the existing elements
            UIElementsCollection existing = this.childElementsCollection;

            // reset the collection so we can effectively build our own collection
            this.childElementsCollection = null;

            // get the caption's rect
            Rectangle rect = peek.CaptionRect;

            // An empty CaptionRect means no caption, so the caption element is left out of the
            // rebuilt collection.
            if (!rect.IsEmpty)
            {
                // create the element for the caption
                PeekCaptionUIElement captionElem = ExtractExistingElement(existing, typeof(PeekCaptionUIElement), true) as PeekCaptionUIElement;

                // A new caption element is created only when none could be reused from the
                // previous layout.
                if (captionElem == null)
                    captionElem = new PeekCaptionUIElement(this);

                // extend the rect with the caption margin
                Padding captionMargin = peek.PeekOwner != null
                    ? peek.PeekOwner.CaptionMargin
                    : Padding.Empty;

                // The caption element is enlarged by the owner's margin on every side. Example:
                // CaptionRect (10,10,100,20) with a margin of 2 on each side becomes (8,8,104,24).
                rect.X -= captionMargin.Left;
                rect.Y -= captionMargin.Top;
                rect.Width += captionMargin.Horizontal;
                rect.Height += captionMargin.Vertical;
                captionElem.Rect = rect;

                // Added to ChildElements while childElementsCollection is null, so the collection
                // is recreated holding only the elements added in this pass.
                this.ChildElements.Add(captionElem);
            }

            // see if the content needs to be positioned
            Rectangle contentRect = peek.ContentRect;

            // PeekOwner is dereferenced without a null check here, unlike the caption path, so a
            // non-empty ContentRect assumes an owner with Content.
            if (!contentRect.IsEmpty)
            {
                // Content is undocked so the explicit Bounds set next are not overridden by the
                // peek control's layout.
                Control content = peek.PeekOwner.Content;

                // ensure the content does not dock
                content.Dock = DockStyle.None;

                // position it
                content.Bounds = peek.ContentRect;
                // Adding a control that is already in the collection leaves it in place, so this
                // is repeated on every layout.
                peek.Controls.Add(content);
                content.Visible = true;
                
                // remove all other child controls so only the content remains
                List<Control> toRemove = new List<Control>();
                // Removals are collected first because removing from peek.Controls while
                // enumerating it would break the enumeration.
                foreach (Control child in peek.Controls)
                {
                    if (child != content)
                        toRemove.Add(child);
                }

                foreach(Control child in toRemove)
                {
                    peek.Controls.Remove(child);
                }
            }

            // Runs after the custom children are added so the base pass positions them.
            base.PositionChildElements();
        }
        #endregion // PositionChildElements

        #endregion // Base Class Overrides

        #region Properties

        /// <summary>
        /// Returns the UIRole used by the element
        /// </summary>
        public override UIRole UIRole
        {
            // Null when the element has no PeekControl or the control has no ComponentRole;
            // callers must handle a null role.
            get
            {
                PeekControl peek = this.PeekControl;
                ComponentRole componentRole = peek != null
                    ? peek.ComponentRole
                    : null;

                return componentRole != null
                    ? componentRole.GetRole("PeekControl")
                    : null;
            }
        }

        /// <summary>
        /// Returns the <see cref="PeekControl"/> that is associated with the element.
        /// </summary>
        private PeekControl PeekControl
        {
            get { return this.Control as PeekControl; }
        }
        #endregion // Properties
    }
}
