using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>
    /// Abstract element for creating buttons in a status bar panel.
    /// </summary>
    public abstract class ImageAndFormattedTextButtonUIElementBase : ButtonUIElementBase
    {
        /// <summary>
        /// Created lazily and recreated after disposal, by ImageAndFormattedTextElement.
        /// </summary>
        private ImageAndFormattedTextUIElement imageAndFormattedTextElement;

        #region Constructors

        /// <summary>
        /// Constructs a new instance of this element.
        /// </summary>
        /// <param name="parent">The parent element</param>
        protected ImageAndFormattedTextButtonUIElementBase(UIElement parent) : base(parent)
        {
        }

        #endregion Constructors
        #region Constructors

        /// <summary>
        /// Constructs a new instance of this element.
        /// </summary>
        /// <param name="parent">The parent element</param>
        /// <param name="buttonType">The button type</param>
        protected ImageAndFormattedTextButtonUIElementBase(UIElement parent, UIElementButtonType buttonType) : base(parent)
        {
            // Sets ButtonType only. The other constructor leaves ButtonType at the base default.
            this.ButtonType = buttonType;
        }

        #endregion Constructors


        #region UseDefaultAppearance
        private bool useDefaultAppearance = true;

        /// <summary>
        /// Indicates if the derived elements should set their appearance.
        /// </summary>
        /// <remarks>
        /// Setting this value to false avoids calls to the owner controls AppearanceResolve.
        /// </remarks>
        public bool UseDefaultAppearance
        {
            get { return this.useDefaultAppearance; }
            set { this.useDefaultAppearance = value; }
        }
        #endregion

        #region Style
        private UIElementButtonStyle style = UIElementButtonStyle.Button;

        /// <summary>
        /// Gets/sets the Button's Style (Button, Toggle, Checkbox etc.)
        /// </summary>
        public UIElementButtonStyle Style
        {
            get { return this.style; }
            set
            {
                if (this.style == value)
                    return;

                this.style = value;

                // Child elements are not dirtied during drawing, which would invalidate the layout
                // in the middle of a paint.
                if (this.IsDrawing == false)
                    this.DirtyChildElements();
            }
        }
        #endregion // Style
        #region ButtonStyle
        /// <summary>
        /// Returns the element style, which is the value of the <see cref="Style"/> property.
        /// </summary>
        public override UIElementButtonStyle ButtonStyle { get { return this.Style; } }
        #endregion // ButtonStyle
        #region ImageAndFormattedTextElement

        /// <summary>
        /// Returns the <see cref="ImageAndFormattedTextUIElement"/> that is positioned to be the full area of the element.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This element can be used to obtain the elements bounds.
        /// </para>
        /// </remarks>
        public ImageAndFormattedTextUIElement ImageAndFormattedTextElement
        {
            // Each get either creates the element or refreshes its provider, so Provider is read
            // on every access, including twice in PositionChildElements.
            get
            {
                // Need to create the element.
                if (this.imageAndFormattedTextElement == null ||
                    this.imageAndFormattedTextElement.Disposed)
                    this.imageAndFormattedTextElement = new ImageAndFormattedTextUIElementEx(this, this.Provider, this);
                else
                    this.imageAndFormattedTextElement.InitProvider(this.Provider);

                return this.imageAndFormattedTextElement;
            }
        }


        /// <summary>
        /// A protected, abstract property that must be overridden by all derived classes to return the image and formatted text provider associated with the element.
        /// </summary>
        protected abstract IUIElementImageAndFormattedTextProvider Provider
        {
            get;
        }
        #endregion //ImageAndFormattedTextElement

        #region Private Class UIElementEx

        private sealed class ImageAndFormattedTextUIElementEx : ImageAndFormattedTextUIElement
        {
            #region Member Variables
            ImageAndFormattedTextButtonUIElementBase owner;
            #endregion //Member Variables

            #region Constructor
            internal ImageAndFormattedTextUIElementEx(ImageAndFormattedTextButtonUIElementBase owner, IUIElementImageAndFormattedTextProvider imageAndFormattedTextProvider, UIElement parent)
                : base(imageAndFormattedTextProvider, parent)
            {
                this.owner = owner;
            }
            #endregion //Constructor

            #region AdjustImageAttributes

            protected internal override void AdjustImageAttributes(ref UIElementDrawParams drawParams, System.Drawing.Imaging.ImageAttributes attributes)
            {
                // Hands the adjustment to the owning button, so derived buttons only need to
                // override AdjustImageAttributes.
                this.owner.AdjustImageAttributes(ref drawParams, attributes);
            }
            #endregion //AdjustImageAttributes
        }
        #endregion //Private Class UIElementEx

        /// <summary>
        /// "Overridable method to allow the derived element to adjust an image's attributes. Called from IUIElementImageProvider.DrawImage."
        /// </summary>
        /// <param name="drawParams">UI Drawing Parameters</param>
        /// <param name="attributes">Attributes to be set</param>
        protected internal virtual void AdjustImageAttributes(ref UIElementDrawParams drawParams, System.Drawing.Imaging.ImageAttributes attributes)
        {
        }

        #region PositionChildElements
        /// <summary>
        /// Overridden. Positions child elements of this element.
        /// </summary>
        protected override void PositionChildElements()
        {
            // The button is drawn inset by its borders by default.
            this.ChildElements.Clear();

            // The single child fills the area inside the button borders. Clearing the children
            // first means a previous child is never kept twice.
            Rectangle textRect = this.RectInsideButtonBorders;

            this.ImageAndFormattedTextElement.Rect = textRect;
            this.ChildElements.Add(this.ImageAndFormattedTextElement);
        }
        #endregion // PositionChildElements

        #region InitAppearance
        /// <summary>
        /// Initializes the UI element's appearance properties.
        /// </summary>
        /// <param name="appearance">The AppearanceData to initialize.</param>
        /// <param name="requestedProps">Specifies the property or properties that are being requested.</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // With UseDefaultAppearance false, nothing is resolved here and requestedProps is
            // returned unchanged.
            if (!this.useDefaultAppearance)
                return;
            
            base.InitAppearance(ref appearance, ref requestedProps);
        }
        #endregion // InitAppearance
    }
}
