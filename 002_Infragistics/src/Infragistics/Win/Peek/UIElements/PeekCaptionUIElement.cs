using Infragistics.Win.AppStyling.Runtime;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Infragistics.Win.DrawFilters;
using Infragistics.Win.Scrollbars;

namespace Infragistics.Win.Peek.UIElements
{
	/// <summary>
	/// The UIElement for the caption in the <see cref="PeekControl"/>.
	/// </summary>
	public class PeekCaptionUIElement : UIElement
	{
		#region Private/Internal Members

		private EmbeddableUIElementBase embeddableElement;

		#endregion //Private/Internal Members

		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="PeekCaptionUIElement"/>
		/// </summary>
		/// <param name="parent"></param>
		public PeekCaptionUIElement(UIElement parent)
			: base(parent)
		{
		}

		#endregion //Constructor
		
		#region Base Class Overrides

		/// <summary>
		/// Initializes the appearance.
		/// </summary>
		/// <param name="appearance">The appearance reference.</param>
		/// <param name="requestedProps">The requested properties.</param>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			this.PeekControl.ResolveCaptionAppearance(ref appearance, ref requestedProps, this.UIRole);

			// The caption's styled values are resolved first, so the base values only fill
			// properties still requested.
			base.InitAppearance(ref appearance, ref requestedProps);
		}

		/// <summary>
		/// Called to position child elements of this element
		/// </summary>
		protected override void PositionChildElements()
		{
			PeekControl control = this.PeekControl;

			if (control.EditorOwnerInternal != null)
			{
				Rectangle rect = control.CaptionRect;

				// An empty caption area leaves the children from the last pass untouched.
				if (rect.IsEmpty == false)
				{
					EmbeddableEditorBase editor = control.Editor;
					EmbeddableEditorOwnerBase owner = control.EditorOwnerInternal;
					object element = control;

					// The element from the previous pass is handed back so the editor can reuse it
					// instead of building a new one on every layout.
					this.embeddableElement = editor.GetEmbeddableElement(this, owner, element, true, true, false, false, this.embeddableElement);

					// Clearing before the null check means a caption whose editor returns no
					// element is left with no child elements, so no stale element stays in the
					// list.
					this.ChildElements.Clear();

					if (this.embeddableElement != null)
					{
						this.embeddableElement.Rect = control.CaptionRect;
						this.ChildElements.Add(this.embeddableElement);
					}
				}
			}

			base.PositionChildElements();
		}
		#endregion //Base Class Overrides

		#region Properties

		/// <summary>
		/// Returns the UIRole associated with this element.
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				// Returns null when the element is not hosted in a PeekControl or no component
				// role is set.
				ComponentRole role = this.PeekControl?.ComponentRole;

				return role?.GetRole("PeekCaption");
			}
		}

		private PeekControl PeekControl
		{
			get { return this.Control as PeekControl; }
		}

		#endregion //Properties
	}
}
