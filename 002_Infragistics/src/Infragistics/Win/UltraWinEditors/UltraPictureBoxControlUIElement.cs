using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

using Infragistics.Win;
using Infragistics.Win.Printing;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Infragistics.Win.AppStyling.Runtime;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
    /// Control ui element for the <see cref="UltraPictureBox"/> control.
    /// </summary>
	/// <remarks>
	/// <p class="body">This type supports NetAdvantage infrastructure and is not intended to be used directly from your code.</p>
    /// <p class="body">
    /// The 
    /// <b>UltraPictureBoxControlUIElement</b> 
    /// class represents the UI elements which provide image functionality for the
    /// <see cref="UltraPictureBox"/> control.  The <see cref="UltraPictureBox.ImageUIElement"/> property of the  <see cref="UltraPictureBox"/> can be used to get a reference to the 
    /// <b>ImageUIElement</b> instance within the <see cref="UltraPictureBox"/>.
    /// </p>
	/// </remarks>
	/// <seealso cref="UltraPictureBox"/>
	/// <seealso cref="UltraPictureBox.ImageUIElement"/>
    public class UltraPictureBoxControlUIElement : ControlUIElementBase
	{
		#region Member Variables

        private EmbeddableUIElementBase imageRendererElement;

		#endregion //Member Variables

		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="UltraPictureBoxControlUIElement"/>
		/// </summary>
		/// <param name="pictureBox"></param>
		public UltraPictureBoxControlUIElement( UltraPictureBox pictureBox )
			: base( (Control)pictureBox, pictureBox )
		{
		}

		#endregion //Constructor

		#region Base Class Overrides

		#region PositionChildElements
		/// <summary>
		/// Positions the child elements by synching their rects
		/// </summary>
        protected override void PositionChildElements()
		{
            // The computed rectangle is not used below; the renderer element takes
            // RectInsideBorders directly.
            Rectangle rect = this.RectInsideBorders;

            // Children are rebuilt on every layout pass. Clearing is harmless because the previous
            // renderer element is kept in imageRendererElement and handed back for reuse.
            this.ChildElements.Clear();

			// Add the image renderer element
			// 
			UIElement embeddableElement;

            // Reading this property asks the renderer for an element every time, so read it once
            // per layout pass.
            embeddableElement = this.ImageRendererElement;
                // The image fills the whole area inside the borders. Any image positioning within
                // that area is left to the renderer element.
                embeddableElement.Rect = this.RectInsideBorders;
		
                this.ChildElements.Add(embeddableElement);
		}
		#endregion //PositionChildElements

        #region UIRole
        /// <summary>
        /// Override of UIRole property. Returns the <b>Role</b> object that is associated as the control's default role .
        /// </summary>		
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            // The role comes from the control's component role, with the UltraPictureBox role as
            // the key.
            get { return StyleUtils.GetRole(this.GetComponentRole(), StyleUtils.Role.UltraPictureBox); }
        }
        #endregion //UIRole

		#endregion //Base Class Overrides

		#region ImageRendererElement
		/// <summary>
		/// Each read calls GetEmbeddableElement and passes in the element returned last time. The
		/// field therefore always holds the most recently returned element, which may be the same
		/// instance or a new one.
		/// </summary>
		private EmbeddableUIElementBase ImageRendererElement
		{
			get
			{
                UltraPictureBox pictureBox = this.PictureBox;

                // The picture box acts as both the owner context and the control here. The three
                // true flags and the false flag are passed positionally to GetEmbeddableElement,
                // so keep their order if the call changes.
                this.imageRendererElement = pictureBox.ImageRenderer.GetEmbeddableElement(this, pictureBox.EditorOwner, pictureBox, true, true, true, false, this.imageRendererElement);

                return this.imageRendererElement;
			}
		}
		#endregion //ImageRendererElement

		#region PictureBox

		/// <summary>
        /// Returns the associated control.
		/// </summary>
        public UltraPictureBox PictureBox
		{
			// The constructor passes the picture box as the Control, so this cast holds for every
			// instance built through it.
			get { return (UltraPictureBox)this.Control; }
		}
		#endregion //PictureBox
	}
}
