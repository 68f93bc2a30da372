using System;

using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;




namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Summary description for CheckControlOwnerInfo.
	/// </summary>
	public class CheckControlOwnerInfo : EmbeddableEditorOwnerBase
	{

		private UltraCheckEditor ultraCheckEditor;

		/// <summary>
		/// The owner keeps the given check editor for its whole life and sends every query to it,
		/// so every answer reflects that control's current state.
		/// </summary>
		public CheckControlOwnerInfo(UltraCheckEditor checkEditor)
		{
			this.ultraCheckEditor = checkEditor;
		}

		#region EmbeddableEditorOwnerBase overrides
		
		/// <summary>
		/// DesignMode - Returns whether the designer is in design mode. Controls which are
		/// implementing an EmbeddableEditorBase can return DesignMode true if the designer
		/// wants to replace the editor at design time.
		/// </summary>
		public override bool DesignMode
		{
			// Design mode is read from the control, so the editor acts the same way the hosting
			// control does at design time.
			get { return CheckControl.IsDesignMode; }
		}

		/// <summary>
		/// GetControl - Returns the control being provided with the EmbeddableEditorBase.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Returns the control.</returns>
		public override System.Windows.Forms.Control GetControl(object ownerContext)
		{
			return this.CheckControl;
		}

		/// <summary>
		/// GetDataType - Returns the Type of value that the embeddable editor will 
		/// be editing.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Returns the data type</returns>
		public override System.Type GetDataType(object ownerContext)
		{
			// The editor always edits a Boolean here, whatever the ownerContext is. Null is still
			// allowed, as IsNullable shows.
			return typeof(System.Boolean);
		}

		/// <summary>
		/// GetFormatInfo - Returns the Value format for the formatting being used for
		/// the embeddable editor.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
        /// <param name="format">Out param to hold the format string</param>
		/// <param name="provider">An Out param to hold the <c>IFormatProvider</c> to use.</param>
		public override void GetFormatInfo(object ownerContext, out string format, out System.IFormatProvider provider)
		{
			// No format string or provider is used, so a check value is never formatted for
			// display.
			format = null;
			provider = null;
		}

		/// <summary>
		/// GetValue - Returns the current value being edited by the EmbeddableEditor,
		/// and expected to be returned in the appropriate format.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Returns the value</returns>
		public override object GetValue(object ownerContext)
		{
			// Outside edit mode, and while edit mode is still being entered, the control's own
			// CheckState is the value, because the editor has not yet been given one. Only once
			// edit mode is fully entered does the editor's Value hold the live, possibly
			// uncommitted, value.
			if (CheckControl.CheckEditor.IsInEditMode == false ||
				(CheckControl.IsEnteringEditMode))
			{
				return CheckControl.CheckState;
			}
			else
			{
				return CheckControl.CheckEditor.Value;
			}
		}

		/// <summary>
		/// IsEnabled - Returns whether the embeddable editor is enabled.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Returns whether the embeddable editor (control) is enabled</returns>
		public override bool IsEnabled(object ownerContext)
		{
			return CheckControl.Enabled;
		}

		/// <summary>
		/// ResolveAppearance - Provides applicable appearance settings for the appearance of the
		/// panel element being drawn.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
        /// <param name="appearance">Data for appearance (return value).</param>
        /// <param name="requestedProps">Requested properties.</param>
        /// <param name="area">Specifies the embeddable WinEditor area for which the appearance needs to be resolved.</param>
        /// <param name="hotTracking">Returns whether to only return appearance data that is relevant to hot tracking.</param>
        /// <param name="customArea">The AppearanceArea.Custom value.</param>
        /// <returns></returns>
		public override bool ResolveAppearance(object ownerContext,
													ref AppearanceData appearance,
													ref AppearancePropFlags requestedProps, 
													EmbeddableEditorArea area,
													bool hotTracking,
													string customArea)
		{
			// The hot-tracking appearance is merged first, so its settings take the requested
			// properties before the control's normal appearance resolves what is left.
			if (hotTracking && this.CheckControl.HasHotTrackingAppearance)
			{
				this.CheckControl.HotTrackingAppearance.MergeData(ref appearance, ref requestedProps);
			}

            // For the Custom area, the customArea string must be a CheckState member name such as
            // "Checked". Enum.Parse throws on null or on any other text, and nothing here catches
            // it.
            if (area == EmbeddableEditorArea.Custom)
            {
                // We need to cast that string as a
                // CheckState enumeration value.
                //
                CheckState checkState = (CheckState)Enum.Parse(
					typeof(CheckState),
					customArea);
                
                // This resolves the appearance for the parsed check state and not for the
                // control's current state, so each state's glyph area can be drawn on its own.
                this.CheckControl.ResolveAppearance(
					ref appearance, 
					ref requestedProps, 
					checkState);

                // Custom areas return before the general resolve, so the control's state-based
                // appearance is not merged a second time.
                return true;
            }

			this.CheckControl.ResolveAppearance(ref appearance, ref requestedProps);

			return true;
		}

		/// <summary>
		/// ShouldDrawFocus - Returns whether the focus rectangle should be drawn.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Returns whether the focus should be drawn</returns>
		public override bool ShouldDrawFocus(object ownerContext)
		{
			// When the EmbeddableCheckEditElement has focus,
			// always show the focus rectangle.
			return true;
		}

		/// <summary>
		/// IsNullable - Returns whether the value is null-able.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>Always true</returns>
		public override bool IsNullable(object ownerContext)
		{
			// The UltraCheckEditor control permits the embeddable editor
			// to nullify the value with the DBNull.Value value.
			return true;
		}

		/// <summary>
        /// ShowHotkeyPrefix - Called when wheter the accelerators (&amp;) should be shown.
		/// </summary>
        /// <param name="ownerContext">The ownerContext passed</param>
		/// <returns>True if the accelerators should be displayed.</returns>
		public override bool ShowHotkeyPrefix(object ownerContext)
		{
			return this.CheckControl.UseMnemonics;
		}

		/// <summary>
		/// GetGlyphInfo - Return the instance of GlyphInfo that is for the specified glyph type.
		/// If the container does not have an instance of the specified GlyphInfo, it should return false, and the glyphInfo out parameter should be null.
		/// If it does have one, return true and set the glyphInfo out parameter to the GlyphInfo instance of that type.
		/// </summary>
        /// <param name="glyphType">The type of glyph</param>
        /// <param name="ownerContext">The ownerContext passed</param>
        /// <param name="glyphInfo">GlyphInfo for this ownerContext</param>
        /// <returns>Whether it found the GlyphInfo</returns>
		public override bool GetGlyphInfo(GlyphType glyphType, object ownerContext, out GlyphInfoBase glyphInfo)
		{
            // Only the Element glyph is taken from the control. Every other glyph type, and an
            // Element glyph the control leaves null, falls through to the base class.
            switch (glyphType)
            {
                case GlyphType.Element:

			glyphInfo = CheckControl.GlyphInfoResolved;

			if (glyphInfo != null)
				return true;
			// A null resolved glyph falls through to the base lookup, which sets the out parameter
			// again.
			break;
                default:
                    break;
            }

			return base.GetGlyphInfo(glyphType, ownerContext, out glyphInfo);
		}

		public override bool ShowKeyboardCues(object ownerContext)
		{
			// While the owner has a control, the control decides whether keyboard cues show. The
			// base answer is used only when no control is set.
			if (CheckControl != null )
			{
				return CheckControl.ShouldShowKeyboardCues;
			}
			else
			{
				return base.ShowKeyboardCues(ownerContext);
			}
		}

		#endregion // EmbeddableEditorOwnerBase overrides

		/// <summary>
		/// Returns the UltraCheckEditor being used as the owner.
		/// </summary>


		private UltraCheckEditor CheckControl
		{
			get
			{
				return this.ultraCheckEditor;
			}
		}

		#region New/Overridden in 5.2

		/// <summary>
		/// Returns the EmbeddableEditorBase to be used for the specified context.
		/// </summary>
		/// <param name="ownerContext">This will be passed to all owner methods. </param>
		/// <returns></returns>
		public override EmbeddableEditorBase GetEditor(object ownerContext)
		{
			// The editor comes from the control, so the owner and the control always share the
			// same editor instance.
			return this.CheckControl.Editor;
		}

		/// <summary>
		/// Returns the transparent color to use when drawing an image.  If the transparent color is not applicable for the Ownercontext should you the Enum unknown
		/// </summary>
		/// <param name="ownerContext">The context used for the cell.</param>
		/// <returns>Returns the image transparent color.</returns>
		public override System.Drawing.Color GetImageTransparentColor(object ownerContext)
		{
			// This returns the control's resolved transparent color no matter what ownerContext is
			// given.
			return this.ultraCheckEditor.ImageTransparentColorResolved;
		}

		/// <summary>
		/// Returns the UIElement that the EmbeddableEditorBase is providing for. 
		/// </summary>
		/// <param name="ownerContext">This will be passed to all owner methods.</param>
		/// <returns>The EmbeddableUIElementBase of the element that is using the EmbeddableEditorBase.</returns>
		public override EmbeddableUIElementBase GetEditorElement(object ownerContext)
		{
			UIElement uiElement = this.CheckControl.UIElement;
			// The embeddable element is found by searching down from the control's element. It is
			// null until the control has a UI element, or when no such descendant exists.
			return uiElement != null ? uiElement.GetDescendant(typeof(EmbeddableUIElementBase)) as EmbeddableUIElementBase : null;
		}

		/// <summary>
		/// Returns the UIElementButtonStyle to be used for the specified context.
		/// </summary>
		/// <param name="ownerContext">This will be passed to all owner methods.</param>
		/// <param name="buttonStyle">The resulting UIElementButtonStyle.</param>
		/// <returns>Whether the resulting buttonStyle is valid.</returns>
		public override bool GetButtonStyle(object ownerContext, out Infragistics.Win.UIElementButtonStyle buttonStyle)
		{
			// This always reports a valid style, taken from the control's resolved button style.
			buttonStyle = this.ultraCheckEditor.ButtonStyleResolved;
			return true;
		}

		/// <summary>
		/// Provides notification of an EditorAccessibleEventOccurred event
		/// </summary>
		/// <param name="ownerContext">This will be passed to all owner methods.</param>
		/// <param name="eventId">Specifies the type of EditorAccessibleEventOccurred event</param>
		public override void AccessibilityNotifyClients(object ownerContext, System.Windows.Forms.AccessibleEvents eventId)
		{
			// Accessibility events are passed on to the control, which raises them to its own
			// listeners.
			this.ultraCheckEditor.OnEditorAccessibleEventOccurred(eventId);
		}

		#endregion //New/Overridden in 5.2
	}
}
