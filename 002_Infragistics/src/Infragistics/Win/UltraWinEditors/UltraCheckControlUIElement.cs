using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Security.Permissions;
using Infragistics.Win;
using Infragistics.Win.CalcEngine;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// UI Element for an UltraCheckControlEditor.
	/// </summary>
	public class UltraCheckControlUIElement : ControlUIElementBase
	{
		#region Constructor

		/// <summary>
		/// Constructor for the UltraCheckControlUIElement
		/// </summary>
		/// <param name="checkControl">The control that the element will be created for.</param>
		public UltraCheckControlUIElement(UltraCheckEditor checkControl) : base( checkControl, checkControl )
		{				
		}
			
		#endregion // Constructor

		#region PositionChildElements

		/// <summary>
		/// Override of PositionChildElements which is called to last second position
		/// any child elements.
		/// </summary>
		protected override void PositionChildElements( )
		{
            // The old collection is kept so an existing check element can be taken from it and
            // reused. Disposing it would destroy that element.
            UIElementsCollection collection = this.childElementsCollection;

            // Don't dispose the child elements collection, the existing check
            // element is extracted from it and reused.
            //
            if ( null != this.childElementsCollection )
                this.childElementsCollection = null;

            // A null result means this is the first layout, or the element was not found. In that
            // case a new element is built and needs its mouse events hooked.
            EmbeddableCheckUIElement checkElement = (EmbeddableCheckUIElement)UIElement.ExtractExistingElement( (ArrayList)collection, typeof(EmbeddableCheckUIElement ), true );
            bool newElement = null == checkElement;

			// Passing the extracted element lets the editor reuse it instead of allocating a new
			// one on every layout pass.
			EmbeddableUIElementBase editElement = this.CheckControl.CheckEditor.GetEmbeddableElement( this, this.CheckControl.OwnerInfo, this.CheckControl, true, true, false, checkElement );

			// We have to enter edit mode to get it to paint.
            // 
			if ( ! this.CheckControl.CheckEditor.IsInEditMode )
				this.CheckControl.CheckEditor.EnterEditMode( editElement );

			// The edit element fills the area inside this element's borders, which are drawn here
			// rather than by the check element.
			editElement.Rect = this.RectInsideBorders;

			this.ChildElements.Add( editElement );

            // Hooks mouse events only for newly created elements, so a reused element never gets
            // duplicate handlers.
            if ( newElement )
                this.CheckControl.HookIntoEditorMouseEvents( editElement );
		}

		#endregion // PositionChildElements

        #region UIRole
        /// <summary>
        /// Returns the <see cref="UIRole"/> associated with this element.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get { return StyleUtils.GetRole(this.GetComponentRole(), StyleUtils.Role.UltraCheckEditor); }
        }
        #endregion //UIRole

		#region  CheckControl
		private UltraCheckEditor CheckControl
		{
			get
			{
                // Can be null when the control is not an UltraCheckEditor. InitAppearance and
                // BorderStyle check for that case.
                return this.Control as UltraCheckEditor;
			}
		}
		#endregion //CheckControl

		#region InitAppearance

		/// <summary>
		/// Called to resolve the appearance for this element.
		/// </summary>
		/// <param name="appearance">appearance to resolve</param>
		/// <param name="requestedProps">The properties that need to be resolved.</param>
		protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
			UltraCheckEditor editor = this.CheckControl;

			// we need to give the control a chance to provide any additional check info
			// 
			AppearancePropFlags excludeFlags = requestedProps & UltraCheckControlUIElement.BorderProperties;

			if ( editor != null )
				editor.ResolveAppearance( ref appearance, ref excludeFlags );

            this.ResolveDefaultAppearance(ref appearance, ref excludeFlags);

			// call the base implementation
			base.InitAppearance (ref appearance, ref requestedProps);
		}


        /// <summary>
        /// Used by InitAppearance to resolve the default border color of the element.
        /// </summary>
        private void ResolveDefaultAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            AppearancePropFlags borderColorFlag = (AppearancePropFlags)0;
            borderColorFlag |= AppearancePropFlags.BorderColor;

            // Supplies WindowText only when a border color is requested and nothing has set one
            // yet. The flag is then cleared so later steps do not resolve it again.
            if ((requestedProps & borderColorFlag) == borderColorFlag)
            {
                if (appearance.HasPropertyBeenSet(borderColorFlag) == false)
                {
                    appearance.BorderColor = System.Drawing.SystemColors.WindowText;
                    requestedProps &= ~borderColorFlag;
                }
            }
        }

		#endregion // InitAppearance

		#region BorderStyle

		/// <summary>
		/// Get/Sets the UIElementBorderStyle of the UIElement.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
                UltraCheckEditor checkControl = this.CheckControl;

                // The border style lives on the control when there is one, so getting and setting
                // it here stays in step with the control.
                return checkControl == null ? base.BorderStyle : checkControl.BorderStyle;
			}
			set
			{
                UltraCheckEditor checkControl = this.CheckControl;

                if (checkControl != null)
                    checkControl.BorderStyle = value;
                else
				    base.BorderStyle = value;
			}
		}

		#endregion // BorderStyle

		#region BorderProperties

		private static AppearancePropFlags BorderProperties
		{
			get
			{
				return AppearancePropFlags.BorderColor | AppearancePropFlags.BorderAlpha | 
					AppearancePropFlags.BorderColor3DBase | AppearancePropFlags.BorderColor2;
			}
		}

		#endregion // BorderProperties

		#region RightToLeft

		/// <summary>
		/// Gets the RightToLeft of the UI element.
		/// </summary>
		public override RightToLeft RightToLeft
		{
			// Always follows the hosting control's right-to-left setting.
			get { return this.Control.RightToLeft; }
		}

		#endregion // RightToLeft
	}
}
