// Stand-in for the control library's missing core (Infragistics.Win UI elements), which no
// registry serves. Only what the present editor files call. In the stand-in the elements only
// keep their rectangle, parent and children; the controls draw with WinForms' own controls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
    /// <summary>A rectangle of a control that holds child elements.</summary>
    public abstract class UIElement
    {
        protected UIElementsCollection childElementsCollection;
        protected UIElement parentElement;
        private Rectangle rect;
        private bool disposed;

        protected UIElement(UIElement parent)
        {
            this.parentElement = parent;
        }

        public bool Disposed
        {
            get { return disposed; }
        }

        public void Dispose()
        {
            disposed = true;
        }

        /// <summary>The element that covers the whole control.</summary>
        public ControlUIElementBase ControlElement
        {
            get
            {
                UIElement element = this;
                while (element.parentElement != null)
                {
                    element = element.parentElement;
                }
                return element as ControlUIElementBase;
            }
        }

        public bool RightToLeftResolved
        {
            get { return RightToLeft == RightToLeft.Yes; }
        }

        /// <summary>This element or its nearest ancestor of the given type.</summary>
        public UIElement GetAncestor(Type type)
        {
            for (UIElement element = this; element != null; element = element.parentElement)
            {
                if (type.IsInstanceOfType(element))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>The deepest element under the point.</summary>
        public UIElement ElementFromPoint(Point point, UIElementInputType inputType)
        {
            if (!rect.Contains(point))
            {
                return null;
            }
            if (childElementsCollection != null)
            {
                foreach (UIElement child in childElementsCollection)
                {
                    UIElement found = child.ElementFromPoint(point, inputType);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return this;
        }

        protected ComponentRole GetComponentRole()
        {
            UltraControlBase control = Control as UltraControlBase;
            return control != null ? control.ComponentRole : null;
        }

        public Rectangle Rect
        {
            get { return rect; }
            set { rect = value; }
        }

        public virtual Rectangle RectInsideBorders
        {
            get { return rect; }
        }

        public UIElementsCollection ChildElements
        {
            get
            {
                if (childElementsCollection == null)
                {
                    childElementsCollection = new UIElementsCollection();
                }
                return childElementsCollection;
            }
        }

        public virtual Control Control
        {
            get { return parentElement != null ? parentElement.Control : null; }
        }

        public virtual UIRole UIRole
        {
            get { return null; }
        }

        public virtual UIElementBorderStyle BorderStyle
        {
            get { return UIElementBorderStyle.Default; }
            set { }
        }

        public virtual Border3DSide BorderSides
        {
            get { return Border3DSide.All; }
        }

        public virtual RightToLeft RightToLeft
        {
            get { return parentElement != null ? parentElement.RightToLeft : RightToLeft.No; }
        }

        public void DirtyChildElements()
        {
            DirtyChildElements(true);
        }

        /// <summary>
        /// In this stub dirtying only invalidates the control, and nothing is marked for
        /// rebuilding, unlike the library, where dirtied child elements are rebuilt on the next
        /// verify.
        /// </summary>
        public virtual void DirtyChildElements(bool invalidate)
        {
            if (invalidate)
            {
                Invalidate();
            }
        }

        public void VerifyChildElements()
        {
            VerifyChildElements(true);
        }

        /// <summary>
        /// This stub ignores the recursive flag and calls PositionChildElements on every call,
        /// unlike the library, which repositions only elements that were dirtied and, when
        /// recursive, goes on into their descendants.
        /// </summary>
        public void VerifyChildElements(bool recursive)
        {
            PositionChildElements();
        }

        public virtual void Invalidate()
        {
            Control control = Control;
            if (control != null)
            {
                control.Invalidate();
            }
        }

        /// <summary>The first element of the given type among this element and its descendants.</summary>
        public UIElement GetDescendant(Type type)
        {
            if (type.IsInstanceOfType(this))
            {
                return this;
            }
            if (childElementsCollection != null)
            {
                foreach (UIElement child in childElementsCollection)
                {
                    UIElement found = child.GetDescendant(type);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        /// <summary>Takes the first element of the given type out of the old elements, or returns null.</summary>
        public static UIElement ExtractExistingElement(ArrayList elements, Type type, bool remove)
        {
            if (elements == null)
            {
                return null;
            }
            foreach (UIElement element in elements)
            {
                if (element.GetType() == type)
                {
                    if (remove)
                    {
                        elements.Remove(element);
                    }
                    return element;
                }
            }
            return null;
        }

        protected virtual void PositionChildElements()
        {
        }

        protected virtual void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
        }

        protected virtual void DrawBackColor(ref UIElementDrawParams drawParams)
        {
        }

        protected virtual bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
        {
            return false;
        }

        protected internal virtual bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            return false;
        }

        protected internal virtual bool OnMouseUp(MouseEventArgs e)
        {
            return false;
        }

        protected internal virtual void OnMouseEnter()
        {
        }

        protected internal virtual void OnMouseLeave()
        {
        }

        protected internal virtual void OnClick()
        {
        }

        protected internal virtual void OnDoubleClick(bool adjustableArea)
        {
        }
    }

    /// <summary>The child elements of an element.</summary>
    public class UIElementsCollection : ArrayList
    {
    }

    /// <summary>The element that covers a whole control.</summary>
    public abstract class ControlUIElementBase : UIElement
    {
        private readonly Control control;

        protected ControlUIElementBase(Control control)
            : base(null)
        {
            this.control = control;
        }

        protected ControlUIElementBase(Control control, object owner)
            : this(control)
        {
        }

        public override Control Control
        {
            get { return control; }
        }

        public TextRenderingMode TextRenderingMode
        {
            get { return TextRenderingMode.Default; }
        }
    }

    /// <summary>An element that shows text.</summary>
    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, string text)
            : base(parent)
        {
            Text = text;
        }

        public string Text { get; set; }

        public HAlign TextHAlign { get; set; }

        public VAlign TextVAlign { get; set; }
    }

    /// <summary>An element drawn as a button.</summary>
    public class ButtonUIElement : UIElement
    {
        public ButtonUIElement(UIElement parent)
            : base(parent)
        {
        }

        protected virtual void InitControlAppearance(ref AppearanceData appData, ref AppearancePropFlags flags)
        {
        }

        protected virtual void InitializeDefaultAppearance(ref AppearanceData appData, ref AppearancePropFlags flags)
        {
        }
    }

    /// <summary>What an element is drawn with.</summary>
    public struct UIElementDrawParams
    {
        public static GlyphInfoBase StandardCheckBoxGlyphInfo
        {
            get { return CheckBoxGlyphInfo; }
        }

        public static GlyphInfoBase Office2007CheckBoxGlyphInfo
        {
            get { return CheckBoxGlyphInfo; }
        }

        public static GlyphInfoBase CheckBoxGlyphInfo
        {
            get { return new GlyphInfoBase(new Size(13, 13)); }
        }

        /// <summary>
        /// This stub returns a fixed 13 by 13 size and ignores both the glyph type and the element,
        /// unlike the library, where the size comes from the glyph style in use.
        /// </summary>
        public static Size GetGlyphSize(GlyphType glyphType, UIElement element)
        {
            return new Size(13, 13);
        }
    }

    public class UIElementEventArgs : EventArgs
    {
    }

    /// <summary>A mouse message passed to an element.</summary>
    public struct MouseMessageInfo
    {
    }

    /// <summary>A check box or radio glyph.</summary>
    public class GlyphInfoBase
    {
        public GlyphInfoBase(Size glyphSize)
        {
            GlyphSize = glyphSize;
        }

        public Size GlyphSize { get; private set; }
    }

    /// <summary>Space kept around a layout.</summary>
    public class Margins
    {
        public Margins(int left, int top, int right, int bottom, bool scaleWithDpi)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }
    }

    /// <summary>Tracks whether cached values must be rebuilt.</summary>
    public class VersionTracker
    {
        private bool dirty = true;

        public bool IsDirty
        {
            get { return dirty; }
        }

        public void Dirty()
        {
            dirty = true;
        }

        public void Clean()
        {
            dirty = false;
        }
    }

    /// <summary>A button element.</summary>
    public class ButtonUIElementBase : UIElement
    {
        public ButtonUIElementBase(UIElement parent)
            : base(parent)
        {
        }
    }

    /// <summary>A spin button element.</summary>
    public class SpinButtonUIElement : UIElement
    {
        public SpinButtonUIElement(UIElement parent)
            : base(parent)
        {
        }
    }
}

namespace Infragistics.Win
{
    /// <summary>The element of a check editor.</summary>
    public class EmbeddableCheckUIElement : EmbeddableUIElementBase
    {
        public EmbeddableCheckUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }

    /// <summary>The element of a date editor.</summary>
    public class DateTimeEditorUIElement : EmbeddableUIElementBase
    {
        public DateTimeEditorUIElement(UIElement parentElement, EmbeddableEditorOwnerBase owner, EmbeddableEditorBase editor, object ownerContext, bool includeEditElements, bool reserveSpaceForEditElements, bool drawOuterBorders, bool isToolTip)
            : base(parentElement, owner, editor, ownerContext, includeEditElements, reserveSpaceForEditElements, drawOuterBorders, isToolTip)
        {
        }
    }
}
