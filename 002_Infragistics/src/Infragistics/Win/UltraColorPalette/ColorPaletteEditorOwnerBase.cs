using System;
using Infragistics.Win.UltraColorPalette.UIElements;
using System.Windows.Forms;

namespace Infragistics.Win.UltraColorPalette
{
	/// <summary>
	/// This class allows the UltraColorPalete to use UI Element based editors.
    /// For example, the SliderUIElement can be used for both the Track and the Thumb
    /// UIElement of a trackbar.
	/// </summary>
    internal abstract class ColorPaletteEditorOwnerBase : EmbeddableEditorOwnerBase
	{
		/// <summary>
		/// Every member that resolves the palette dereferences this field without a check, so it
		/// must be non-null.
		/// </summary>
		private UltraColorPalette colorPalette = null;
		/// <summary>
		/// -1 until a TabIndex is assigned.
		/// </summary>
		private int tabIndex = -1;

		/// <summary>
		/// This constructor's signature is required for use by the ColorPaletteEditorFactory.
		/// </summary>
		/// <param name="colorPalette">The owning UltraColorPalette's color palette.</param>
		public ColorPaletteEditorOwnerBase(UltraColorPalette colorPalette)
		{
			this.colorPalette = colorPalette;
		}

		/// <summary>
		/// Returns a reference to the owning UltraColorPalette.
		/// </summary>
		public UltraColorPalette ColorPalette
		{
			get
			{
				return this.colorPalette;
			}
		}

		/// <summary>
		/// Returns a reference to the UltraColorPalette's UIElement.
		/// </summary>
		public UltraColorPaletteUIElement ColorPaletteControlUIElement
		{
			get
			{
				// Throws if ColorPalette is null.
				return this.ColorPalette.UIElement;
			}
		}

		internal int TabIndex
		{
			get
			{
				return this.tabIndex;
			}
			set
			{
				this.tabIndex = value;
			}
		}

        #region OVERRIDES

		#region DesignMode

		/// <summary>
		/// returns true if owner's host control is in design mode
		/// </summary>
		public override bool DesignMode
		{
			get
			{
				// Design mode is taken from the palette, not from a site of this owner.
				return this.colorPalette.IsDesignMode;
			}
		}

		#endregion //DesignMode

		#region GetControl

		/// <summary>
		/// Returns a reference to the owning UltraColorPalette.
		/// </summary>
		/// <param name="ownerContext">The owner context. This parameter will be ignored as it is not needed.</param>
		/// <returns>A <see cref="System.Windows.Forms.Control"/> reference to the owning UltraColorPalette.</returns>
		public override Control GetControl(object ownerContext)
		{
			// ownerContext is ignored; every element of this owner reports the same palette
			// control.
			return this.colorPalette;
		}

		#endregion //GetControl

		#region IsKeyMapped

		/// <summary>
		/// Overridden. Returns whether the given key is to be handled explicitly
		/// by the embeddable element owner via the EmbeddableElementOwner.EditorKeyDown 
		/// method when the embeddable element is in edit mode.
		/// </summary>
		/// <param name="keyData">keycode combined with modifiers.</param>
		/// <param name="element">Embeddable element in question.</param>
		/// <returns>True if key mapped, false otherwise.</returns>
		public override bool IsKeyMapped(Keys keyData, EmbeddableUIElementBase element)
		{
			// Tab is always claimed by the owner so that it moves focus between the palette's
			// embedded editors instead of being consumed by the editor.
			if (keyData == Keys.Tab)
				return true;

			return base.IsKeyMapped (keyData, element);
		}
		#endregion //IsKeyMapped

		#region OnEditorMouseDown

		/// <summary>
		/// Overridden. Notifies the owner that the editor was clicked.
		/// </summary>
		/// <param name="embeddableElem">Embeddable element for which mouse down error occurred.</param>
		/// <param name="e">MouseDown event args.</param>
        public override void OnEditorMouseDown(EmbeddableUIElementBase embeddableElem, EmbeddableMouseDownEventArgs e)
        {
            base.OnEditorMouseDown(embeddableElem, e);

            // Runs after the base handling; the clicked element becomes the palette's focused
            // element, which ShouldDrawFocus then reads.
            this.ColorPaletteControlUIElement.ElementWithFocus = embeddableElem;

        }

		#endregion //OnEditorMouseDown

		#region ShouldDrawFocus

		/// <summary>
		/// Called to determine if the element, which is managed, should draw its focus appearance.
		/// </summary>
		/// <param name="ownerContext">Object to use to obtain owner context</param>
		/// <returns>True if the row should draw focus cues.</returns>
		/// <remarks>
		/// When the actual element which has the focus belongs to this element 
		/// (e.g. the editor element), we want to still provide focus cues as if 
		/// the main element had the focus.
		/// </remarks>
		public override bool ShouldDrawFocus(object ownerContext)
		{
			// Focus cues are forced on when this owner's editor element is the one the palette
			// marked as focused. Otherwise the base rules decide.
			EmbeddableUIElementBase editorElement = this.GetEditorElement(ownerContext);
			if (editorElement != null && editorElement == this.ColorPaletteControlUIElement.ElementWithFocus)
				return true;

			return base.ShouldDrawFocus(ownerContext);
		}

		#endregion //ShouldDrawFocus

	    #endregion //OVERRIDES
    }
}
