/*
 * Holds themed colors as one Color array per UI element, where each element of an array is that
 * element's color under one color scheme, picked by a scheme index. Subclasses supply the arrays
 * through the abstract properties. The base class supplies a per-channel blend of a stored color
 * with a base color, and a routine that uses that blend to fill one scheme slot (the custom slot)
 * from another. The custom-color routine reads each array at colorSchemeIndex and writes the
 * blended result back into the same array at customSchemeIndex, so the arrays act as shared,
 * mutable tables.
 */
namespace Infragistics.Win
{
	using System.Drawing;

	/// <summary>
	/// The class declares no constructor or fields, so all color data lives behind the abstract
	/// getters. Because InitializeCustomColors assigns into the returned arrays, an implementation
	/// whose getter builds a fresh array on each call would silently lose those writes.
	/// </summary>
	internal abstract class ThemeTableBase
	{
		/// <summary>
		/// Read by scheme index like every other property here. This pair is not assigned in
		/// InitializeCustomColors, so its custom slot keeps whatever the implementation stored
		/// there.
		/// </summary>
		internal abstract Color[] AddRemoveHighlight { get; }
		internal abstract Color[] AddRemoveOpenHighlight { get; }

		/// <summary>
		/// The Dark and Light members of a gradient are separate arrays. InitializeCustomColors
		/// blends both with the same blendColor, so the two ends of the gradient shift together.
		/// </summary>
		internal abstract Color[] DockAreaGradientDark { get; }
		internal abstract Color[] DockAreaGradientLight { get; }



		/// <summary>
		/// None of the four DropDownResizeArea handle arrays is assigned in InitializeCustomColors,
		/// so their custom slots are left unchanged.
		/// </summary>
		internal abstract Color[] DropDownResizeAreaHandleBackGradientDark { get; }

		internal abstract Color[] DropDownResizeAreaHandleBackGradientLight { get; }

		internal abstract Color[] DropDownResizeAreaHandleBorderColor { get; }

		internal abstract Color[] DropDownResizeAreaHandleForeColor { get; }

		/// <summary>
		/// This grab-handle pair is also absent from InitializeCustomColors, unlike
		/// GrabHandleDarkSquare and GrabHandleLightSquare below, which are recolored.
		/// </summary>
		internal abstract Color[] DropdownResizeGrabHandleDarkSquare { get; }
		internal abstract Color[] DropdownResizeGrabHandleLightSquare { get; }
		internal abstract Color[] FloatingControlContainerToolbar { get; }


		internal abstract Color[] FloatingToolbarCaption { get; }


		internal abstract Color[] FloatingToolbarCaptionText { get; }
		internal abstract Color[] GrabHandleDarkSquare { get; }
		internal abstract Color[] GrabHandleLightSquare { get; }

		/// <summary>
		/// Each of these four highlight gradient arrays is recolored in InitializeCustomColors,
		/// from the same colorSchemeIndex source slot.
		/// </summary>
		internal abstract Color[] HighlightMouseDownGradientDark { get; }
		internal abstract Color[] HighlightMouseDownGradientLight { get; }
		internal abstract Color[] HighlightNotPressedGradientDark { get; }
		internal abstract Color[] HighlightNotPressedGradientLight { get; }

		internal abstract Color[] HighlightNotPressedTaskPaneNavigationAreaButton { get; }
		internal abstract Color[] HighlightPopupMenuItem { get; }

		internal abstract Color[] HighlightPressedGradientDark { get; }
		internal abstract Color[] HighlightPressedGradientLight { get; }

		internal abstract Color[] HighlightPressedTaskPaneNavigationAreaButton { get; }
		internal abstract Color[] HighlightQuickCustomizeFloating { get; }
		internal abstract Color[] HighlightQuickCustomizeGradientDark { get; }
		internal abstract Color[] HighlightQuickCustomizeGradientLight { get; }
		internal abstract Color[] HighlightTaskPaneScrollButton { get; }
		internal abstract Color[] HighlightTaskPaneScrollButtonBorder { get; }
		/// <summary>
		/// The main menu bar gradient and the four MainMenuTool forecolor arrays are all recolored.
		/// Text colors therefore shift with the same blendColor as the backgrounds.
		/// </summary>
		internal abstract Color[] MainMenuBarGradientDark { get; }


		internal abstract Color[] MainMenuBarGradientLight { get; }

		internal abstract Color[] MainMenuToolDisabledForecolor { get; }
		internal abstract Color[] MainMenuToolForecolor { get; }


		internal abstract Color[] MainMenuToolHighlightForecolor { get; }

		internal abstract Color[] MainMenuToolHighlightPressedForecolor { get; }
		internal abstract Color[] MenuExpandButtonGradientDark { get; }
		internal abstract Color[] MenuExpandButtonGradientLight { get; }
		internal abstract Color[] MenuIconAreaGradientDark { get; }
		internal abstract Color[] MenuIconAreaGradientLight { get; }
		internal abstract Color[] MenuIconAreaExpandedGradientLight { get; }
		internal abstract Color[] MenuIconAreaExpandedGradientDark { get; }
		internal abstract Color[] MenuItemCheckmark { get; }

		internal abstract Color[] MenuItemCheckmarkHighlight { get; }
		internal abstract Color[] MenuDroppedBackColor { get; }

		/// <summary>
		/// No OutlookNavPane array in this block is assigned in InitializeCustomColors. For these
		/// properties, the custom scheme index reads whatever the implementation placed in that
		/// slot.
		/// </summary>
		internal abstract Color[] OutlookNavPaneBorder { get; }
		internal abstract Color[] OutlookNavPaneCollapsedGroupAreaBackColor { get; }
		internal abstract Color[] OutlookNavPaneCollapsedGroupAreaPressedBackColor { get; }
		internal abstract Color[] OutlookNavPaneCollapsedGroupAreaSelectedBackColor { get; }
		internal abstract Color[] OutlookNavPaneCurrentGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPaneCurrentGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPaneCurrentGroupHeaderGradientDark { get; }

		internal abstract Color[] OutlookNavPaneExpansionButtonForeColor { get; }
		internal abstract Color[] OutlookNavPaneExpansionButtonHotGradientLight { get; }
		internal abstract Color[] OutlookNavPaneExpansionButtonHotGradientDark { get; }
		internal abstract Color[] OutlookNavPaneExpansionButtonPressedGradientLight { get; }
		internal abstract Color[] OutlookNavPaneExpansionButtonPressedGradientDark { get; }
		internal abstract Color[] OutlookNavPaneGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPaneGroupHeaderGradientDark { get; }
		internal abstract Color[] OutlookNavPaneGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPaneHotGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPaneHotGroupHeaderGradientDark { get; }
		internal abstract Color[] OutlookNavPaneHotGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPaneHotLabelItemGradientLight { get; }
		internal abstract Color[] OutlookNavPaneHotLabelItemGradientDark { get; }
		internal abstract Color[] OutlookNavPaneHotOverflowButtonGradientLight { get; }
		internal abstract Color[] OutlookNavPaneHotOverflowButtonGradientDark { get; }
		internal abstract Color[] OutlookNavPaneHotSelectedGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPaneHotSelectedGroupHeaderGradientDark { get; }
		internal abstract Color[] OutlookNavPaneHotSelectedGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPaneItemAreaBackcolor { get; }
		internal abstract Color[] OutlookNavPaneOverflowButtonBackcolor { get; }
		internal abstract Color[] OutlookNavPanePressedGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPanePressedGroupHeaderGradientDark { get; }
		internal abstract Color[] OutlookNavPanePressedGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPanePressedOverflowButtonGradientLight { get; }
		internal abstract Color[] OutlookNavPanePressedOverflowButtonGradientDark { get; }
		internal abstract Color[] OutlookNavPaneSelectedGroupHeaderGradientLight { get; }
		internal abstract Color[] OutlookNavPaneSelectedGroupHeaderGradientDark { get; }
		internal abstract Color[] OutlookNavPaneSelectedGroupHeaderForecolor { get; }
		internal abstract Color[] OutlookNavPaneSelectedOverflowButtonGradientLight { get; }
		internal abstract Color[] OutlookNavPaneSelectedOverflowButtonGradientDark { get; }
		internal abstract Color[] OutlookNavPaneSplitterGradientLight { get; }
		internal abstract Color[] OutlookNavPaneSplitterGradientDark { get; }
		internal abstract Color[] OutlookNavPaneSplitterDarkSquare { get; }
		internal abstract Color[] OutlookNavPaneSplitterLightSquare { get; }
		internal abstract Color[] OutlookNavPaneSplitterMiddleSquare { get; }
		internal abstract Color[] OutlookNavPaneLabelItemGradientLight { get; }
		internal abstract Color[] OutlookNavPaneLabelItemGradientDark { get; }
		internal abstract Color[] OutlookNavPaneItemWithNoImageForeColor { get; }
		/// <summary>
		/// From PopupMenuBorder through ToolTipGradientLight, every array declared is recolored in
		/// InitializeCustomColors.
		/// </summary>
		internal abstract Color[] PopupMenuBorder { get; }
		internal abstract Color[] PopupMenuToolOpenForecolor { get; }
		internal abstract Color[] PopupMenuToolOpenGradientDark { get; }
		internal abstract Color[] PopupMenuToolOpenGradientLight { get; }
		internal abstract Color[] PressedGradientDark { get; }
		internal abstract Color[] PressedGradientLight { get; }
		internal abstract Color[] QuickCustomizeForecolor { get; }
		internal abstract Color[] QuickCustomizeGradientDark { get; }
		internal abstract Color[] QuickCustomizeGradientLight { get; }
		internal abstract Color[] QuickCustomizeOpenFloating { get; }
		internal abstract Color[] QuickCustomizeOpenGradientDark { get; }
		internal abstract Color[] QuickCustomizeOpenGradientLight { get; }
		internal abstract Color[] SeparatorDark { get; }
		internal abstract Color[] SeparatorLight { get; }
		internal abstract Color[] TaskPaneActiveCaptionDark { get; }
		internal abstract Color[] TaskPaneActiveCaptionLight { get; }
		internal abstract Color[] TaskPaneBorder { get; }

		internal abstract Color[] TaskPaneContentArea { get; }
		internal abstract Color[] TaskPaneNavigationArea { get; }
		internal abstract Color[] TaskPaneNavigationToolSeparatorDark { get; }
		internal abstract Color[] TaskPaneNavigationToolSeparatorLight { get; }
		internal abstract Color[] TaskPaneScrollButton { get; }
		internal abstract Color[] TaskPaneScrollButtonBorder { get; }
		internal abstract Color[] TearawayStrip { get; }
		internal abstract Color[] ToolbarCornerShadowDark { get; }
		internal abstract Color[] ToolbarCornerShadowLight { get; }
		internal abstract Color[] ToolbarCornerShadowMedium { get; }
		internal abstract Color[] ToolbarGradientDark { get; }
		internal abstract Color[] ToolbarGradientLight { get; }
		internal abstract Color[] ToolbarUnderline { get; }
		internal abstract Color[] ToolBorder { get; }
		internal abstract Color[] ToolBorderHighlight { get; }



		internal abstract Color[] ToolBorderMouseDown { get; }
		internal abstract Color[] ToolDisabledForecolor { get; }
		internal abstract Color[] ToolForecolor { get; }
		internal abstract Color[] ToolHighlightForecolor { get; }
		internal abstract Color[] ToolHighlightPressedForecolor { get; }

		internal abstract Color[] ToolTipBorder { get; }

		internal abstract Color[] ToolTipForecolor { get; }
		internal abstract Color[] ToolTipGradientDark { get; }

		internal abstract Color[] ToolTipGradientLight { get; }


		/// <summary>
		/// These are declared public, but the class itself is internal, so their effective
		/// accessibility stays internal to the assembly.
		/// </summary>
		public abstract Color[] OfficeNavBarBackColor { get; }
		public abstract Color[] OfficeNavBarForeColor { get; }
		public abstract Color[] OfficeNavBarItemSelectedForeColor { get; }
		public abstract Color[] OfficeNavBarItemHotTrackedForeColor { get; }
		public abstract Color[] OfficeNavBarItemPressedForeColor { get; }
		public abstract Color[] OfficeNavBarPeekBackColor { get; }
		public abstract Color[] OfficeNavBarPeekBorderColor { get; }
		public abstract Color[] OfficeNavBarMenuBackColor { get; }
		public abstract Color[] OfficeNavBarMenuForeColor { get; }
		public abstract Color[] OfficeNavBarMenuBorderColor { get; }
		public abstract Color[] OfficeNavBarMenuSeparatorColor { get; }
		/// <summary>
		/// The OfficeNavBar menu and hot-tracked menu item arrays, including the BackColor2 and
		/// BorderColor2 variants, are not assigned in InitializeCustomColors. Only the first seven
		/// OfficeNavBar arrays above are.
		/// </summary>
		public abstract Color[] OfficeNavBarHotTrackedMenuItemBackColor { get; }
		public abstract Color[] OfficeNavBarHotTrackedMenuItemBackColor2 { get; }
		public abstract Color[] OfficeNavBarHotTrackedMenuItemForeColor { get; }
		public abstract Color[] OfficeNavBarHotTrackedMenuItemBorderColor { get; }
		public abstract Color[] OfficeNavBarHotTrackedMenuItemBorderColor2 { get; }

		// protected methods

		protected static Color AdjustColor(Color[] colorArray, int colorSchemeIndex, Color baseColor)
		{
			// Both colorSchemeIndex and the array must be valid. A null colorArray throws
			// NullReferenceException, and an index outside the array's bounds throws
			// IndexOutOfRangeException before any blending. The stored color is returned unchanged
			// when no base color is given. Otherwise each RGB channel is combined with the base
			// color's channel.
			Color color = colorArray[colorSchemeIndex];

			// Color.IsEmpty is true only for Color.Empty, the default struct value. A real color
			// such as Color.Black, or a transparent ARGB of all zeros, is not empty and still goes
			// through the blend.
			if (baseColor.IsEmpty)
				return color;

			// Each channel is blended on its own with the matching channel of baseColor.
			// baseColor's alpha is never read, so a translucent base color blends exactly like an
			// opaque one with the same RGB.
			int r = ThemeTableBase.AdjustColor((int)color.R, (int)baseColor.R);
			int g = ThemeTableBase.AdjustColor((int)color.G, (int)baseColor.G);
			int b = ThemeTableBase.AdjustColor((int)color.B, (int)baseColor.B);

			// Alpha is copied from the stored color. Each blended channel is masked to its low 8
			// bits before Color.FromArgb, which throws ArgumentException for components outside
			// 0–255. For example, a helper result of 256 becomes 0 and −1 becomes 255, so the
			// values wrap around rather than clamp.
			return Color.FromArgb(color.A, r & 255, g & 255, b & 255);
		}


		// private methods

		private static int AdjustColor(int startValue, int baseValue)
		{
			// This only forwards to the shared Office2007ColorTable helper, so every
			// ThemeTableBase subclass blends channels the same way as that table. The caller masks
			// whatever this returns to 0–255.
			return Office2007ColorTable.AdjustColor(startValue, baseValue);
		}

		/// <summary>
		/// Fills slot customSchemeIndex of each listed array with the color from slot
		/// colorSchemeIndex, blended with blendColor. For example, customSchemeIndex 3,
		/// colorSchemeIndex 0 and Color.Empty copy slot 0 into slot 3 unchanged for every listed
		/// array. Both indices must be in range for every array, or the first failing assignment
		/// throws and leaves earlier slots already updated. Because it is virtual, subclasses can
		/// add or replace assignments.
		/// </summary>
		internal virtual void InitializeCustomColors(int customSchemeIndex, int colorSchemeIndex, Color blendColor)
		{
			// Each line reads the source slot before writing the target slot. When the two indices
			// differ, the source is never modified, so repeating the call with the same arguments
			// starts from the same base colors. When they are equal, each call blends the previous
			// result again.
			DockAreaGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.DockAreaGradientDark, colorSchemeIndex, blendColor);
			DockAreaGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.DockAreaGradientLight, colorSchemeIndex, blendColor);
			FloatingControlContainerToolbar[customSchemeIndex] = ThemeTableBase.AdjustColor(this.FloatingControlContainerToolbar, colorSchemeIndex, blendColor);
			FloatingToolbarCaption[customSchemeIndex] = ThemeTableBase.AdjustColor(this.FloatingToolbarCaption, colorSchemeIndex, blendColor);
			FloatingToolbarCaptionText[customSchemeIndex] = ThemeTableBase.AdjustColor(this.FloatingToolbarCaptionText, colorSchemeIndex, blendColor);
			GrabHandleDarkSquare[customSchemeIndex] = ThemeTableBase.AdjustColor(this.GrabHandleDarkSquare, colorSchemeIndex, blendColor);
			GrabHandleLightSquare[customSchemeIndex] = ThemeTableBase.AdjustColor(this.GrabHandleLightSquare, colorSchemeIndex, blendColor);
			HighlightMouseDownGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightMouseDownGradientDark, colorSchemeIndex, blendColor);
			HighlightMouseDownGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightMouseDownGradientLight, colorSchemeIndex, blendColor);
			HighlightNotPressedGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightNotPressedGradientDark, colorSchemeIndex, blendColor);
			HighlightNotPressedGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightNotPressedGradientLight, colorSchemeIndex, blendColor);
			HighlightNotPressedTaskPaneNavigationAreaButton[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightNotPressedTaskPaneNavigationAreaButton, colorSchemeIndex, blendColor);
			HighlightPopupMenuItem[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightPopupMenuItem, colorSchemeIndex, blendColor);
			HighlightPressedGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightPressedGradientDark, colorSchemeIndex, blendColor);
			HighlightPressedGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightPressedGradientLight, colorSchemeIndex, blendColor);
			HighlightPressedTaskPaneNavigationAreaButton[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightPressedTaskPaneNavigationAreaButton, colorSchemeIndex, blendColor);
			HighlightQuickCustomizeFloating[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightQuickCustomizeFloating, colorSchemeIndex, blendColor);
			HighlightQuickCustomizeGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightQuickCustomizeGradientDark, colorSchemeIndex, blendColor);
			HighlightQuickCustomizeGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightQuickCustomizeGradientLight, colorSchemeIndex, blendColor);
			HighlightTaskPaneScrollButton[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightTaskPaneScrollButton, colorSchemeIndex, blendColor);
			HighlightTaskPaneScrollButtonBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.HighlightTaskPaneScrollButtonBorder, colorSchemeIndex, blendColor);
			// The main menu bar colors are derived here in the same pass as the toolbar colors.
			// The assignments are independent, so their order within this method does not affect
			// the results.
			MainMenuBarGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuBarGradientDark, colorSchemeIndex, blendColor);
			MainMenuBarGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuBarGradientLight, colorSchemeIndex, blendColor);
			MainMenuToolForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuToolForecolor, colorSchemeIndex, blendColor);
			MainMenuToolDisabledForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuToolDisabledForecolor, colorSchemeIndex, blendColor);
			MainMenuToolHighlightForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuToolHighlightForecolor, colorSchemeIndex, blendColor);
			MainMenuToolHighlightPressedForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MainMenuToolHighlightPressedForecolor, colorSchemeIndex, blendColor);
			MenuDroppedBackColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuDroppedBackColor, colorSchemeIndex, blendColor);
			MenuExpandButtonGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuExpandButtonGradientDark, colorSchemeIndex, blendColor);
			MenuExpandButtonGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuExpandButtonGradientLight, colorSchemeIndex, blendColor);
			MenuIconAreaExpandedGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuIconAreaExpandedGradientDark, colorSchemeIndex, blendColor);
			MenuIconAreaExpandedGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuIconAreaExpandedGradientLight, colorSchemeIndex, blendColor);
			MenuIconAreaGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuIconAreaGradientDark, colorSchemeIndex, blendColor);
			MenuIconAreaGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuIconAreaGradientLight, colorSchemeIndex, blendColor);
			// The checkmark colors are blended with the same blendColor as the menu icon area
			// around them, which keeps their offset from that background consistent.
			MenuItemCheckmark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuItemCheckmark, colorSchemeIndex, blendColor);
			MenuItemCheckmarkHighlight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.MenuItemCheckmarkHighlight, colorSchemeIndex, blendColor);
			PopupMenuBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PopupMenuBorder, colorSchemeIndex, blendColor);
			PopupMenuToolOpenForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PopupMenuToolOpenForecolor, colorSchemeIndex, blendColor);
			PopupMenuToolOpenGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PopupMenuToolOpenGradientDark, colorSchemeIndex, blendColor);
			PopupMenuToolOpenGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PopupMenuToolOpenGradientLight, colorSchemeIndex, blendColor);
			PressedGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PressedGradientDark, colorSchemeIndex, blendColor);
			PressedGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.PressedGradientLight, colorSchemeIndex, blendColor);
			QuickCustomizeForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeForecolor, colorSchemeIndex, blendColor);
			QuickCustomizeGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeGradientDark, colorSchemeIndex, blendColor);
			QuickCustomizeGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeGradientLight, colorSchemeIndex, blendColor);
			QuickCustomizeOpenFloating[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeOpenFloating, colorSchemeIndex, blendColor);
			QuickCustomizeOpenGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeOpenGradientDark, colorSchemeIndex, blendColor);
			QuickCustomizeOpenGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.QuickCustomizeOpenGradientLight, colorSchemeIndex, blendColor);
			// The separator and task pane arrays follow the same pattern: blend the source slot
			// and store it into the custom slot of the same array.
			SeparatorDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.SeparatorDark, colorSchemeIndex, blendColor);
			SeparatorLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.SeparatorLight, colorSchemeIndex, blendColor);
			TaskPaneActiveCaptionDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneActiveCaptionDark, colorSchemeIndex, blendColor);
			TaskPaneActiveCaptionLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneActiveCaptionLight, colorSchemeIndex, blendColor);
			TaskPaneBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneBorder, colorSchemeIndex, blendColor);
			TaskPaneContentArea[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneContentArea, colorSchemeIndex, blendColor);
			TaskPaneNavigationArea[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneNavigationArea, colorSchemeIndex, blendColor);
			TaskPaneNavigationToolSeparatorDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneNavigationToolSeparatorDark, colorSchemeIndex, blendColor);
			TaskPaneNavigationToolSeparatorLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneNavigationToolSeparatorLight, colorSchemeIndex, blendColor);
			TaskPaneScrollButton[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneScrollButton, colorSchemeIndex, blendColor);
			TaskPaneScrollButtonBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TaskPaneScrollButtonBorder, colorSchemeIndex, blendColor);
			TearawayStrip[customSchemeIndex] = ThemeTableBase.AdjustColor(this.TearawayStrip, colorSchemeIndex, blendColor);
			// The dark, light and medium corner shadow arrays are each blended separately, so the
			// three shades stay in step for any given blendColor.
			ToolbarCornerShadowDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarCornerShadowDark, colorSchemeIndex, blendColor);
			ToolbarCornerShadowLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarCornerShadowLight, colorSchemeIndex, blendColor);
			ToolbarCornerShadowMedium[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarCornerShadowMedium, colorSchemeIndex, blendColor);
			ToolbarGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarGradientDark, colorSchemeIndex, blendColor);
			ToolbarGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarGradientLight, colorSchemeIndex, blendColor);
			ToolbarUnderline[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolbarUnderline, colorSchemeIndex, blendColor);
			ToolBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolBorder, colorSchemeIndex, blendColor);
			ToolBorderHighlight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolBorderHighlight, colorSchemeIndex, blendColor);
			ToolBorderMouseDown[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolBorderMouseDown, colorSchemeIndex, blendColor);
			ToolDisabledForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolDisabledForecolor, colorSchemeIndex, blendColor);
			ToolForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolForecolor, colorSchemeIndex, blendColor);
			ToolHighlightForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolHighlightForecolor, colorSchemeIndex, blendColor);
			ToolHighlightPressedForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolHighlightPressedForecolor, colorSchemeIndex, blendColor);
			// The tooltip border, text and gradient colors are all recolored, so a custom scheme
			// changes the tooltip consistently.
			ToolTipBorder[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolTipBorder, colorSchemeIndex, blendColor);
			ToolTipForecolor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolTipForecolor, colorSchemeIndex, blendColor);
			ToolTipGradientDark[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolTipGradientDark, colorSchemeIndex, blendColor);
			ToolTipGradientLight[customSchemeIndex] = ThemeTableBase.AdjustColor(this.ToolTipGradientLight, colorSchemeIndex, blendColor);
			// The OfficeNavBar assignments cover the back, fore, item-state and peek colors only.
			// The menu and hot-tracked menu item arrays declared further up are left unchanged.
			OfficeNavBarBackColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarBackColor, colorSchemeIndex, blendColor);
			OfficeNavBarForeColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarForeColor, colorSchemeIndex, blendColor);
			OfficeNavBarItemSelectedForeColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarItemSelectedForeColor, colorSchemeIndex, blendColor);
			OfficeNavBarItemHotTrackedForeColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarItemHotTrackedForeColor, colorSchemeIndex, blendColor);
			OfficeNavBarItemPressedForeColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarItemPressedForeColor, colorSchemeIndex, blendColor);
			OfficeNavBarPeekBackColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarPeekBackColor, colorSchemeIndex, blendColor);
			// This is the last assignment. After it returns, the custom slot of each listed array
			// holds a blended color, and no other slot has been written, including
			// colorSchemeIndex when it differs from customSchemeIndex.
			OfficeNavBarPeekBorderColor[customSchemeIndex] = ThemeTableBase.AdjustColor(this.OfficeNavBarPeekBorderColor, colorSchemeIndex, blendColor);
		
		}
	}
}
