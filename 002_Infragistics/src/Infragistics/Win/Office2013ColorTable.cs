using System;
using System.Drawing;
using Infragistics.Win.AppStyling;
using Microsoft.Win32;

namespace Infragistics.Win
{
	#region Office2013ColorTable class

	/// <summary>
	/// Represents the set of colors used by the elements of Office 2013
	/// </summary>
	public sealed partial class Office2013ColorTable : MicrosoftColorTable
	{
		// We added three more sets of colors that are built automatically if needed. index 3 is the High Contrast theme colors. Index 4 is the custom color.
		private const int Office2013HighContrastIndex = 3;
		/// <summary>
		/// Both fixed indices sit above the scheme rows, which are the resolved scheme value minus
		/// one, so scheme values must stay low enough never to reach 3 or 4. Every color array in a
		/// theme table needs slots 3 and 4 as well, because the getters index it with whichever row
		/// is active.
		/// </summary>
		private const int Office2013CustomIndex		  = 4;

		#region Members

		/// <summary>
		/// The one shared instance handed out by Colors. Every getter reads only static state, so
		/// this instance carries no colors of its own.
		/// </summary>
		private static Office2013ColorTable				colors					= null;

		/// <summary>
		/// Default here means "no preference". A non-Default scheme from StyleManager takes
		/// precedence over this value, and White is used when both are Default.
		/// </summary>
		private static Office2013ColorScheme			colorScheme						= Office2013ColorScheme.Default;
		/// <summary>
		/// Row that every color getter reads from the active theme table. Only UpdateResolvedValues
		/// assigns it: scheme value minus one, 3 for high contrast, or 4 for a custom blend.
		/// </summary>
		private static int								colorSchemeIndex;
		
		/// <summary>
		/// Starts as Default, which resolution never produces. The first UpdateResolvedValues call
		/// therefore always sees a change and sets the row index.
		/// </summary>
		private static Office2013ColorScheme			colorSchemeResolved				= Office2013ColorScheme.Default;
		/// <summary>
		/// Stays Empty unless StyleManager or CustomBlendColor supplies a color. Empty and the
		/// named Transparent both mean "use the plain scheme row".
		/// </summary>
		private static System.Drawing.Color				customBlendColorResolved		= System.Drawing.Color.Empty;

		/// <summary>
		/// Backing store for the static ColorSchemeChanged event. It is invoked with a null sender
		/// because there is no instance involved.
		/// </summary>
		private static WeakReferenceMulticastDelegate<EventArgs>	colorSchemeChanged	= new WeakReferenceMulticastDelegate<EventArgs>(typeof(EventHandler));

		/// <summary>
		/// Forces UpdateResolvedValues through its refresh branch when scheme, theme and blend
		/// color are unchanged but the high-contrast state has flipped. The flag is cleared inside
		/// that branch.
		/// </summary>
		private static bool								isNonThemeRefreshNeeded			= false;
		/// <summary>
		/// Captured at type initialization. The preference handler compares against it so that only
		/// a real change of the high-contrast state triggers a refresh.
		/// </summary>
		private static bool								lastIsHighContrast				= Infragistics.Win.Utilities.IsHighContrast;

		/// <summary>
		/// Set through CustomBlendColor. It is used only when StyleManager's blend color is Empty.
		/// </summary>
		private static System.Drawing.Color				customBlendColor				= System.Drawing.Color.Empty;
		/// <summary>
		/// Starts true, and UpdateResolvedValues sets it to true again right before every custom
		/// build. The guard in InitializeCustomColors therefore only stops a second build within
		/// the same pass.
		/// </summary>
		private static bool								isCustomRefreshNeeded			= true;

		/// <summary>
		/// Default here means "no preference". A non-Default theme from StyleManager takes
		/// precedence, and Word is used when both are Default.
		/// </summary>
		private static Office2013Theme					theme							= Office2013Theme.Default;
		/// <summary>
		/// Starts as Default, which resolution never produces. The first call therefore always
		/// reaches the switch that creates themeTable.
		/// </summary>
		private static Office2013Theme					themeResolved					= Office2013Theme.Default;
		/// <summary>
		/// Created during type initialization and replaced only when the resolved theme changes.
		/// When it is replaced, the custom row is rebuilt into the new table on the same pass if a
		/// blend color is active.
		/// </summary>
		private static Office2013ThemeTableBase			themeTable						= null;

		/// <summary>
		/// This is used to test whether we fail tests if we try to initialize the Custom Colors Info because we haven't been requested to.  This is temporaryily static.
		/// </summary>
		internal static bool							debugFail						= false;

		#endregion // Members


		#region Constructor

		/// <summary>
		/// Initializes a new <see cref="Office2013ColorTable"/>
		/// </summary>
		/// <seealso cref="Colors"/>
		private Office2013ColorTable()
		{
		}

		/// <summary>
		/// Runs before any static member is used. This includes the Colors getter and the
		/// ColorSchemeChanged add accessor, so themeTable and the row index are set before any
		/// getter can read them.
		/// </summary>
		static Office2013ColorTable()
		{
			// Both flags are false because no handler can have attached yet, and type
			// initialization should not call StyleManager.NotifyThemeChanged.
			Office2013ColorTable.UpdateResolvedValues(false, false);

			// An exception escaping a static constructor would leave the whole type unusable for
			// the rest of the app domain. A failed subscription is therefore swallowed; the colors
			// still work, but high-contrast switches are then not followed automatically.
			try
			{
				// SystemEvents holds this handler for the life of the process. Because the handler
				// is static, no instance is kept alive by it.
				SystemEvents.UserPreferenceChanged += OnUserPreferenceChanged;
			}
			catch 
			{
			}
		}

		#endregion // Constructor

		#region Events

		/// <summary>
		/// Occurs when the <see cref="Office2013ColorScheme"/> property has been changed.
		/// </summary>
		public static event EventHandler ColorSchemeChanged
		{
			// Handlers receive a null sender, since the event belongs to the type rather than to
			// an instance.
			add { Office2013ColorTable.colorSchemeChanged.AddHandler(value); }

			remove{ Office2013ColorTable.colorSchemeChanged.RemoveHandler(value); }
		}

		#endregion // Events

		#region Event Handlers

		/// <summary>
		/// Reacts only to the Color preference category, which is where a change of the
		/// high-contrast setting is reported. All other categories leave the resolved colors alone.
		/// </summary>
		private static void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
		{
			if (e.Category == UserPreferenceCategory.Color)
			{
				// Set before IsHighContrast is read below, so that the comparison can pick up the
				// new system setting rather than an earlier value.
				Infragistics.Win.Utilities.NeedRefreshHighContrast = true;

				// Any other color preference change that leaves the high-contrast state as it was
				// does not trigger a refresh here.
				if (Infragistics.Win.Utilities.IsHighContrast != lastIsHighContrast)
				{
					lastIsHighContrast = Infragistics.Win.Utilities.IsHighContrast;
					// Scheme, theme and blend color are all unchanged in this case, so without
					// this flag UpdateResolvedValues would return early and the row would stay on
					// its old value.
					isNonThemeRefreshNeeded = true;
					// Notifies StyleManager and raises ColorSchemeChanged so that controls repaint
					// with the high-contrast row, or with the normal row again.
					UpdateResolvedValues(true, true);
				}
			}
		}

		#endregion // Event Handlers

		#region Methods

		#region InitializeCustomColors

		/// <summary>
		/// Builds the custom row (index 4) of the current theme table. The input is the base
		/// scheme's row and the resolved blend color. It is called only from UpdateResolvedValues,
		/// after themeTable and colorSchemeResolved have been assigned for this pass.
		/// </summary>
		private static void InitializeCustomColors()
		{
			// Skips the build when the row is already current for this pass.
			if (!isCustomRefreshNeeded)
				return;

			// Cleared before the build starts, so a build that throws is not retried until
			// UpdateResolvedValues sets the flag again.
			isCustomRefreshNeeded = false;

			// See comment where this is declared.
			debugFail = true;
			// The second argument is the base scheme's row, computed the same way as the plain row
			// index. Because colorSchemeResolved is never Default at this point, the result is
			// never below zero.
			themeTable.InitializeCustomColors(Office2013CustomIndex, (int)colorSchemeResolved - 1, customBlendColorResolved);
			debugFail = false;
		}
		#endregion // InitializeCustomColors

		#region OnColorInfoChanged

		/// <summary>
		/// Shared by the ColorScheme, CustomBlendColor and Theme setters. It always notifies
		/// StyleManager and raises the event, but only when UpdateResolvedValues actually finds a
		/// change.
		/// </summary>
		private static void OnColorInfoChanged()
		{
			UpdateResolvedValues(true, true);
		}

		#endregion // OnColorInfoChanged

		#region OnColorSchemeChanged

		/// <summary>
		/// Raises the public static event first and then the separate notifier, so both groups of
		/// listeners see the same resolved state.
		/// </summary>
		private static void OnColorSchemeChanged(EventArgs e)
		{
			Office2013ColorTable.colorSchemeChanged.Invoke(null, e);
			Office2013ColorSchemeChangedNotifier.RaiseColorSchemeChanged();
		}

		#endregion // OnColorSchemeChanged

		#region RaiseColorSchemeChanged

		/// <summary>
		/// Lets other code broadcast a scheme change without re-resolving any values.
		/// </summary>
		internal static void RaiseColorSchemeChanged()
		{
			OnColorSchemeChanged( EventArgs.Empty );
		}

		#endregion // RaiseColorSchemeChanged

		#region UpdateResolvedValues

		/// <summary>
		/// Resolves scheme, theme and blend color and, if anything differs from the stored resolved
		/// values, selects the theme table and the row the getters read. Precedence for each value
		/// is StyleManager first, then this class's static property, then a fixed fallback (White,
		/// Word, Empty). Returns true only when the refresh branch ran. In that case it may notify
		/// StyleManager and raise ColorSchemeChanged, depending on the two flags.
		/// </summary>
		internal static bool UpdateResolvedValues(bool notifyStyleManager, bool raiseColorSchemeChanged)
		{
			// The previous values are snapshotted before the locals below shadow the static fields
			// of the same names.
			Office2013ColorScheme previousColorSchemeResolved = colorSchemeResolved;
			System.Drawing.Color previousCustomBlendColorResolved = customBlendColorResolved;
			Office2013Theme previousThemeResolved = themeResolved;

			// From here on, colorSchemeResolved, customBlendColorResolved and themeResolved refer
			// to locals. Only the assignments that are qualified with Office2013ColorTable write
			// the static fields.
			Office2013ColorScheme colorSchemeResolved = StyleManager.Office2013ColorScheme;

			// A Default scheme from StyleManager defers to the static ColorScheme property.
			if (colorSchemeResolved == Office2013ColorScheme.Default)
				colorSchemeResolved = Office2013ColorTable.colorScheme;

			// If both sources are Default, White is used, so the resolved scheme is never Default.
			if (colorSchemeResolved == Office2013ColorScheme.Default)
				colorSchemeResolved = Office2013ColorScheme.White;


			// Unlike scheme and theme, the blend color has no fixed fallback; it may resolve to
			// Empty.
			System.Drawing.Color customBlendColorResolved = StyleManager.Office2013CustomBlendColor;

			// Resolved the same way as the scheme: StyleManager, then the static Theme property,
			// then Word.
			Office2013Theme themeResolved = StyleManager.Office2013Theme;

			if (themeResolved == Office2013Theme.Default)
				themeResolved = Office2013ColorTable.theme;

			if (themeResolved == Office2013Theme.Default)
				themeResolved = Office2013Theme.Word;


			// StyleManager's blend color wins whenever it is not Empty. The static
			// CustomBlendColor is used only as the fallback.
			if (customBlendColorResolved.IsEmpty)
				customBlendColorResolved = Office2013ColorTable.customBlendColor;

			// The comparisons use System.Drawing.Color equality, which also compares the color's
			// name. A named color and an ARGB color with the same value therefore count as
			// different and still trigger a refresh.
			if (customBlendColorResolved != previousCustomBlendColorResolved ||
				colorSchemeResolved  != previousColorSchemeResolved ||
				themeResolved  != previousThemeResolved ||
				isNonThemeRefreshNeeded)
			{
				Office2013ColorTable.customBlendColorResolved = customBlendColorResolved;
				Office2013ColorTable.colorSchemeResolved = colorSchemeResolved;

				// The theme table is replaced only when the theme itself changes. A scheme, blend
				// color or high-contrast change keeps the existing table and only moves the row.
				if (previousThemeResolved != themeResolved)
				{
					Office2013ColorTable.themeResolved = themeResolved;

					// Each theme has its own table type. All of them expose the same color arrays,
					// indexed by the row chosen below.
					switch (themeResolved)
					{
						case Office2013Theme.Word:
							{
								themeTable = new Office2013ColorTable.Office2013WordThemeTable();
								break;
							}
						case Office2013Theme.Excel:
							{
								themeTable = new Office2013ColorTable.Office2013ExcelThemeTable();
								break;
							}
						case Office2013Theme.Outlook:
							{
								themeTable = new Office2013ColorTable.Office2013OutlookThemeTable();
								break;
							}
					}
				}
				// Cleared once the refresh branch has been entered, so the next call without real
				// changes returns false again.
				isNonThemeRefreshNeeded = false;

				// High contrast takes precedence over both the scheme and the custom blend, and no
				// custom row is built while it is on.
				if (Infragistics.Win.Utilities.IsHighContrast)
				{
					colorSchemeIndex = Office2013HighContrastIndex;
				}
				else 
				{
					// The == comparison matches only the named Color.Transparent. An ARGB color
					// with zero alpha compares unequal to it and is treated as a blend color.
					if (customBlendColorResolved.IsEmpty || customBlendColorResolved == System.Drawing.Color.Transparent)
					{
						// Row for the plain scheme. For example, a scheme whose enum value is 2
						// reads row 1 of every color array.
						colorSchemeIndex = (int)colorSchemeResolved - 1;
					}
					else
					{
						// Fires in debug builds if this method is re-entered while
						// InitializeCustomColors is running.
						System.Diagnostics.Debug.Assert(!debugFail);

						// Forces a rebuild on every pass that ends up here. The blend color, the
						// base scheme or the theme table may have changed since the last build.
						isCustomRefreshNeeded = true;
						InitializeCustomColors();
						// Assigned after the custom row is built, so the getters are never pointed
						// at row 4 before it has been filled.
						colorSchemeIndex = Office2013CustomIndex;
					}
				}

				// Refreshed after the table and the row are set, and before anyone is notified, so
				// the glyph info matches the new colors when listeners repaint.
				UIElementDrawParams.RefreshOffice2013GlyphInfo();

				// StyleManager is notified before the public event is raised.
				if (notifyStyleManager)
					StyleManager.NotifyThemeChanged();

				if (raiseColorSchemeChanged)
					OnColorSchemeChanged(EventArgs.Empty);

				// True tells callers that the resolved values or the row actually changed.
				return true;
			}

			// Nothing differed, so no table, row, glyph or notification work is done.
			return false;
		}

		#endregion // UpdateResolvedValues

		#endregion // Methods

		#region Properties

        #region Arranged Alphabetically

        #region AddRemoveHighlight

        /// <summary>
        /// This color is used to set the highlight color when a element is in the mouse down state.
        /// </summary>
        public override System.Drawing.Color AddRemoveHighlight
        {
            get
            {
                // Like every color getter below, this returns the entry for the active row from
                // the current theme table. The result therefore follows scheme, theme,
                // high-contrast and blend-color changes without any per-instance caching.
                return themeTable.AddRemoveHighlight[colorSchemeIndex];
            }
        }

		#endregion AddRemoveHighlight

		#region AddRemoveOpenHighlight

        /// <summary>
        /// This color is used to set the highlight color when a element is NOT in the mouse down state.
        /// </summary>
        public override System.Drawing.Color AddRemoveOpenHighlight
        {
            get
            {
                return themeTable.AddRemoveOpenHighlight[colorSchemeIndex];
            }
        }

		#endregion AddRemoveOpenHighlight

		#region DockAreaGradientDark

        /// <summary>
        /// Returns or sets the dark color in the dock area gradient.
        /// </summary>
        public override System.Drawing.Color DockAreaGradientDark
        {
            get
            {
                return themeTable.DockAreaGradientDark[colorSchemeIndex];
            }
        }

		#endregion DockAreaGradientDark

		#region DockAreaGradientLight

        /// <summary>
        /// Returns or sets the light color of the dock area gradient.
        /// </summary>
        public override System.Drawing.Color DockAreaGradientLight
        {
            get
            {
                return themeTable.DockAreaGradientLight[colorSchemeIndex];
            }
        }

		#endregion DockAreaGradientLight

		#region DropDownResizeAreaHandleBackGradientDark

        /// <summary>
        /// Returns or sets the dark portion of the drop-down resize area handle back gradient.
        /// </summary>
        public override System.Drawing.Color DropDownResizeAreaHandleBackGradientDark
        {
            get
            {
                return themeTable.DropDownResizeAreaHandleBackGradientDark[colorSchemeIndex];
            }
        }

		#endregion DropDownResizeAreaHandleBackGradientDark

		#region DropDownResizeAreaHandleBackGradientLight

        /// <summary>
        /// Returns or sets the light portion of the drop-down resize area handle back gradient.
        /// </summary>
        public override System.Drawing.Color DropDownResizeAreaHandleBackGradientLight
        {
            get
            {
                return themeTable.DropDownResizeAreaHandleBackGradientLight[colorSchemeIndex];
            }
        }

		#endregion DropDownResizeAreaHandleBackGradientLight

		#region DropDownResizeAreaHandleBorderColor

        /// <summary>
        /// Returns or sets the color of the drop-down resize area handle border.
        /// </summary>
        public override System.Drawing.Color DropDownResizeAreaHandleBorderColor
        {
            get
            {
                return themeTable.DropDownResizeAreaHandleBorderColor[colorSchemeIndex];
            }
        }

		#endregion DropDownResizeAreaHandleBorderColor

		#region DropDownResizeAreaHandleForeColor

        /// <summary>
        /// Returns or sets the forecolor of the drop-down resize area handle.
        /// </summary>
        public override System.Drawing.Color DropDownResizeAreaHandleForeColor
        {
            get
            {
                return themeTable.DropDownResizeAreaHandleForeColor[colorSchemeIndex];
            }
        }

		#endregion DropDownResizeAreaHandleForeColor

		#region DropdownResizeGrabHandleDarkSquare

        /// <summary>
        /// Returns or sets the color of the dark square used to draw the drop-down resize area
        /// handle grip.
        /// </summary>
        public override System.Drawing.Color DropdownResizeGrabHandleDarkSquare
        {
            get
            {
                return themeTable.DropdownResizeGrabHandleDarkSquare[colorSchemeIndex];
            }
        }

		#endregion DropdownResizeGrabHandleDarkSquare

		#region DropdownResizeGrabHandleLightSquare

        /// <summary>
        /// Returns or sets the color of the light square used to draw the drop-down resize area
        /// handle grip.
        /// </summary>
        public override System.Drawing.Color DropdownResizeGrabHandleLightSquare
        {
            get
            {
                return themeTable.DropdownResizeGrabHandleLightSquare[colorSchemeIndex];
            }
        }

		#endregion DropdownResizeGrabHandleLightSquare

		#region FloatingControlContainerToolbar

		/// <summary>
		/// Returns or sets the color of the floating control container toolbar.
		/// </summary>
		public override System.Drawing.Color FloatingControlContainerToolbar
		{
			get
			{
				return themeTable.FloatingControlContainerToolbar[colorSchemeIndex];
			}
		}

		#endregion // FloatingControlContainerToolbar

		#region FloatingToolbarCaption

        /// <summary>
        /// Returns or sets the color of the floating toolbar caption.
        /// </summary>
        public override System.Drawing.Color FloatingToolbarCaption
        {
            get
            {
                return themeTable.FloatingToolbarCaption[colorSchemeIndex];
            }
        }

		#endregion FloatingToolbarCaption

		#region FloatingToolbarCaptionText

        /// <summary>
        /// Returns or sets the color of the floating toolbar caption text.
        /// </summary>
        public override System.Drawing.Color FloatingToolbarCaptionText
        {
            get
            {
                return themeTable.FloatingToolbarCaptionText[colorSchemeIndex];
            }
        }

		#endregion FloatingToolbarCaptionText

		#region GrabHandleDarkSquare

        /// <summary>
        /// Gets the color used to draw the dark square in the selection grip handle.
        /// </summary>
        public override System.Drawing.Color GrabHandleDarkSquare
        {
            get
            {
                return themeTable.GrabHandleDarkSquare[colorSchemeIndex];
            }
        }

		#endregion GrabHandleDarkSquare

		#region GrabHandleLightSquare

        /// <summary>
        /// Gets the color used to draw the light square in the selection grip handle.
        /// </summary>
        public override System.Drawing.Color GrabHandleLightSquare
        {
            get
            {
                return themeTable.GrabHandleLightSquare[colorSchemeIndex];
            }
        }

		#endregion GrabHandleLightSquare

		#region HighlightMouseDownGradientDark

        /// <summary>
        /// This color is used to set the highlight color when a element is in the mouse down state.
        /// </summary>
        [System.Obsolete("This color is no longer used")]
        public override System.Drawing.Color HighlightMouseDownGradientDark
        {
            get
            {
                // Still returns the themed value, so existing callers keep working while the
                // attribute warns them at compile time.
                return themeTable.HighlightMouseDownGradientDark[colorSchemeIndex];
            }
        }

		#endregion HighlightMouseDownGradientDark

		#region HighlightMouseDownGradientLight

        /// <summary>
        /// This color is used to set the highlight color when a element is in the mouse down state.
        /// </summary>
        [System.Obsolete("This color is no longer used")]
        public override System.Drawing.Color HighlightMouseDownGradientLight
        {
            get
            {
                return themeTable.HighlightMouseDownGradientLight[colorSchemeIndex];
            }
        }

		#endregion HighlightMouseDownGradientLight

		#region HighlightNotPressedGradientDark

        /// <summary>
        /// This color is used to set the highlight color when a element is NOT in the mouse down state.
        /// </summary>
        public override System.Drawing.Color HighlightNotPressedGradientDark
        {
            get
            {
                return themeTable.HighlightNotPressedGradientDark[colorSchemeIndex];
            }
        }

		#endregion HighlightNotPressedGradientDark

		#region HighlightNotPressedGradientLight

        /// <summary>
        /// This color is used to set the highlight color when a element is NOT in the mouse down state.
        /// </summary>
        public override System.Drawing.Color HighlightNotPressedGradientLight
        {
            get
            {
                return themeTable.HighlightNotPressedGradientLight[colorSchemeIndex];
            }
        }

		#endregion HighlightNotPressedGradientLight

		#region HighlightNotPressedTaskPaneNavigationAreaButton

        /// <summary>
        /// Returns or sets the color used to indicate that a task pane navigation area button has received the mouse
        /// but not been pressed.
        /// </summary>
        public override System.Drawing.Color HighlightNotPressedTaskPaneNavigationAreaButton
        {
            get
            {
                return themeTable.HighlightNotPressedTaskPaneNavigationAreaButton[colorSchemeIndex];
            }
        }

		#endregion HighlightNotPressedTaskPaneNavigationAreaButton

		#region HighlightPopupMenuItem

        /// <summary>
        /// Returns or sets the background color of highlighted popup menu item.
        /// </summary>
        public override System.Drawing.Color HighlightPopupMenuItem
        {
            get
            {
                return themeTable.HighlightPopupMenuItem[colorSchemeIndex];
            }
        }

		#endregion HighlightPopupMenuItem

		#region HighlightPressedGradientDark

        /// <summary>
        /// This color is used to set the highlight color when a element is pressed and the mouse is not pressed inside of it.
        /// </summary>
        public override System.Drawing.Color HighlightPressedGradientDark
        {
            get
            {
                return themeTable.HighlightPressedGradientDark[colorSchemeIndex];
            }
        }

		#endregion HighlightPressedGradientDark

		#region HighlightPressedGradientLight

        /// <summary>
        /// This color is used to set the highlight color when a element is pressed and the mouse is not pressed inside of it.
        /// </summary>
        public override System.Drawing.Color HighlightPressedGradientLight
        {
            get
            {
                return themeTable.HighlightPressedGradientLight[colorSchemeIndex];
            }
        }

		#endregion HighlightPressedGradientLight

		#region HighlightPressedTaskPaneNavigationAreaButton

        /// <summary>
        /// Returns or sets the color used to indicate that a task pane navigation area button has both received the mouse
        /// and been pressed.
        /// </summary>
        public override System.Drawing.Color HighlightPressedTaskPaneNavigationAreaButton
        {
            get
            {
                return themeTable.HighlightPressedTaskPaneNavigationAreaButton[colorSchemeIndex];
            }
        }

		#endregion HighlightPressedTaskPaneNavigationAreaButton

		#region HighlightQuickCustomizeFloating

        /// <summary>
        /// Returns or sets the color used to indicate that a quick customize tool has received the mouse while the menu is open
        /// but not been pressed.
        /// </summary>
        public override System.Drawing.Color HighlightQuickCustomizeFloating
        {
            get
            {
                return themeTable.HighlightQuickCustomizeFloating[colorSchemeIndex];
            }
        }

		#endregion HighlightQuickCustomizeFloating

		#region HighlightQuickCustomizeGradientDark

        /// <summary>
        /// Returns or sets the dark portion of the highlighted quick customize drop-down gradient.
        /// </summary>
        public override System.Drawing.Color HighlightQuickCustomizeGradientDark
        {
            get
            {
                return themeTable.HighlightQuickCustomizeGradientDark[colorSchemeIndex];
            }
        }

		#endregion HighlightQuickCustomizeGradientDark

		#region HighlightQuickCustomizeGradientLight

        /// <summary>
        /// Returns or sets the light portion of the highlighted quick customize drop-down gradient.
        /// </summary>
        public override System.Drawing.Color HighlightQuickCustomizeGradientLight
        {
            get
            {
                return themeTable.HighlightQuickCustomizeGradientLight[colorSchemeIndex];
            }
        }

		#endregion HighlightQuickCustomizeGradientLight

		#region HighlightTaskPaneScrollButton

        /// <summary>
        /// Returns or sets the color used to indicate that a task pane scroll button is highlighted.
        /// </summary>
        public override System.Drawing.Color HighlightTaskPaneScrollButton
        {
            get
            {
                return themeTable.HighlightTaskPaneScrollButton[colorSchemeIndex];
            }
        }

		#endregion HighlightTaskPaneScrollButton

		#region HighlightTaskPaneScrollButtonBorder

        /// <summary>
        /// Returns or sets the color used to indicate that a task pane scroll button is highlighted.
        /// </summary>
        public override System.Drawing.Color HighlightTaskPaneScrollButtonBorder
        {
            get
            {
                return themeTable.HighlightTaskPaneScrollButtonBorder[colorSchemeIndex];
            }
        }

		#endregion HighlightTaskPaneScrollButtonBorder

		#region MainMenuBarGradientDark

        /// <summary>
        /// Returns or sets the dark portion of the main menu bar.
        /// </summary>
        public override System.Drawing.Color MainMenuBarGradientDark
        {
            get
            {
                return themeTable.MainMenuBarGradientDark[colorSchemeIndex];
            }
        }

		#endregion MainMenuBarGradientDark

		#region MainMenuBarGradientLight

        /// <summary>
        /// Returns or sets the light portion of the main menu bar.
        /// </summary>
        public override System.Drawing.Color MainMenuBarGradientLight
        {
            get
            {
                return themeTable.MainMenuBarGradientLight[colorSchemeIndex];
            }
        }

		#endregion MainMenuBarGradientLight

		#region MainMenuToolDisabledForecolor

        /// <summary>
        /// Gets the font and outline color for tools in the main menu when the tool is disabled.
        /// </summary>
        public override System.Drawing.Color MainMenuToolDisabledForecolor
        {
            get
            {
                return themeTable.MainMenuToolDisabledForecolor[colorSchemeIndex];
            }
        }

		#endregion MainMenuToolDisabledForecolor

		#region MainMenuToolForecolor

        /// <summary>
        /// Gets the default font and outline color for tools in the main menu.
        /// </summary>
        public override System.Drawing.Color MainMenuToolForecolor
        {
            get
            {
                return themeTable.MainMenuToolForecolor[colorSchemeIndex];
            }
        }

		#endregion MainMenuToolForecolor

		#region MainMenuToolHighlightForecolor

        /// <summary>
        /// Gets the font and outline color for tools in the main menu when the tool is highlighted.
        /// </summary>
        public override System.Drawing.Color MainMenuToolHighlightForecolor
        {
            get
            {
				return themeTable.MainMenuToolHighlightForecolor[colorSchemeIndex];
            }
        }

		#endregion MainMenuToolHighlightForecolor

		#region MainMenuToolHighlightPressedForecolor

        /// <summary>
        /// Gets the font and outline color for tools in the main menu when the tool is highlighted and pressed.
        /// </summary>
        public override System.Drawing.Color MainMenuToolHighlightPressedForecolor
        {
            get
            {
                return themeTable.MainMenuToolHighlightPressedForecolor[colorSchemeIndex];
            }
        }

		#endregion MainMenuToolHighlightPressedForecolor

		#region MenuExpandButtonGradientDark

        /// <summary>
        /// Returns or sets the dark color in the menu expand button.
        /// </summary>
        public override System.Drawing.Color MenuExpandButtonGradientDark
        {
            get
            {
                return themeTable.MenuExpandButtonGradientDark[colorSchemeIndex];
            }
        }

		#endregion MenuExpandButtonGradientDark

		#region MenuExpandButtonGradientLight

        /// <summary>
        /// Returns or sets the light color in the menu expand button.
        /// </summary>
        public override System.Drawing.Color MenuExpandButtonGradientLight
        {
            get
            {
                return themeTable.MenuExpandButtonGradientLight[colorSchemeIndex];
            }
        }

		#endregion MenuExpandButtonGradientLight

		#region MenuIconAreaGradientDark

		/// <summary>
		/// Returns or sets the dark portion of the 2010 style themed popup menu area gradient.
		/// </summary>
		public override System.Drawing.Color MenuIconAreaGradientDark
		{
			get
			{
				return themeTable.MenuIconAreaGradientDark[colorSchemeIndex];
			}
		}

		#endregion // MenuIconAreaGradientDark

		#region MenuIconAreaGradientLight

		/// <summary>
		/// Returns or sets the light portion of the 2010 style themed popup menu area gradient.
		/// </summary>
		public override System.Drawing.Color MenuIconAreaGradientLight
		{
			get
			{
				return themeTable.MenuIconAreaGradientLight[colorSchemeIndex];
			}
		}

		#endregion // MenuIconAreaGradientLight

		#region MenuIconAreaExpandedGradientLight

		/// <summary>
		/// Returns or sets the light color in the 2010 style themed popup collapsed menu icon area.
		/// </summary>
		public override System.Drawing.Color MenuIconAreaExpandedGradientLight
		{
			get
			{
				return themeTable.MenuIconAreaExpandedGradientLight[colorSchemeIndex];
			}
		}

		#endregion // MenuIconAreaExpandedGradientLight

		#region MenuIconAreaExpandedGradientDark

		/// <summary>
		/// Returns or sets the dark color in the 2010 style themed popup collapsed menu icon area.
		/// </summary>
		public override System.Drawing.Color MenuIconAreaExpandedGradientDark
		{
			get
			{
				return themeTable.MenuIconAreaExpandedGradientDark[colorSchemeIndex];
			}
		}

		#endregion // MenuIconAreaExpandedGradientDark

		#region MenuItemCheckmark

        /// <summary>
        /// Gets the color of the checkmark found in the menu area when the button state is enabled.
        /// </summary>
        public override System.Drawing.Color MenuItemCheckmark
        {
            get
            {
                return themeTable.MenuItemCheckmark[colorSchemeIndex];
            }
        }

		#endregion MenuItemCheckmark

		#region MenuItemCheckmarkHighlight

        /// <summary>
        /// Gets the color of the checkmark found in the menu area when the button state is selected or highlighted.
        /// </summary>
        public override System.Drawing.Color MenuItemCheckmarkHighlight
        {
            get
            {
                return themeTable.MenuItemCheckmarkHighlight[colorSchemeIndex];
            }
        }

		#endregion MenuItemCheckmarkHighlight

		#region MenuDroppedBackColor

        /// <summary>
        /// Get the Back Color of the Menu when dropped.
        /// </summary>
        public override Color MenuDroppedBackColor
        {
            get
            {
                return themeTable.MenuDroppedBackColor[colorSchemeIndex]; 
            }
        }

		#endregion MenuDroppedBackColor

		#region OutlookNavPaneBorder

        /// <summary>
        /// Returns or sets border of the outlook nav pane. The border would be drawn all
        /// around the UltraOutlookBar element.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneBorder
        {
            get
            {
                return themeTable.OutlookNavPaneBorder[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneBorder

		#region OutlookNavPaneCollapsedGroupAreaBackColor

        /// <summary>
        /// Returns or sets the back color of the collapsed group area element.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneCollapsedGroupAreaBackColor
        {
            get
            {
                return themeTable.OutlookNavPaneCollapsedGroupAreaBackColor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneCollapsedGroupAreaBackColor

		#region OutlookNavPaneCollapsedGroupAreaPressedBackColor

        /// <summary>
        /// Returns or sets the back color of the collapsed group area element when it's pressed.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneCollapsedGroupAreaPressedBackColor
        {
            get
            {
                return themeTable.OutlookNavPaneCollapsedGroupAreaPressedBackColor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneCollapsedGroupAreaPressedBackColor

		#region OutlookNavPaneCollapsedGroupAreaSelectedBackColor

        /// <summary>
        /// Returns or sets the back color of the collapsed group area element when it's selected.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneCollapsedGroupAreaSelectedBackColor
        {
            get
            {
                return themeTable.OutlookNavPaneCollapsedGroupAreaSelectedBackColor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneCollapsedGroupAreaSelectedBackColor

		#region OutlookNavPaneCurrentGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the fore color of a current group element. This is typically displayed when the
        /// user drags an unpinned group to pin it.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneCurrentGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPaneCurrentGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneCurrentGroupHeaderForecolor

		#region OutlookNavPaneCurrentGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of current group header element gradient. This is 
        /// typically displayed when the user drags an unpinned group to pin it.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneCurrentGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneCurrentGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of current group header element gradient. This is 
        /// typically displayed when the user drags an unpinned group to pin it.
        /// </summary>
        /// <seealso cref="OutlookNavPaneCurrentGroupHeaderGradientLight"/>
        public override System.Drawing.Color OutlookNavPaneCurrentGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneCurrentGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneCurrentGroupHeaderGradientDark

		#region OutlookNavPaneExpansionButtonForeColor

        /// <summary>
        /// Returns or sets the forecolor of the expansion button on the nav pane control when the button is displayed.
        /// </summary>
        public override Color OutlookNavPaneExpansionButtonForeColor
        {
            get
            {
                return themeTable.OutlookNavPaneExpansionButtonForeColor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneExpansionButtonForeColor

		#region OutlookNavPaneExpansionButtonHotGradientLight

        /// <summary>
        /// Returns or sets the light color of the hot expansion button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneExpansionButtonHotGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneExpansionButtonHotGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the hot expansion button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneExpansionButtonHotGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneExpansionButtonHotGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneExpansionButtonHotGradientDark

		#region OutlookNavPaneExpansionButtonPressedGradientLight

        /// <summary>
        /// Returns or sets the light color of the expansion button pressed element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneExpansionButtonPressedGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneExpansionButtonPressedGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the expansion button pressed element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneExpansionButtonPressedGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneExpansionButtonPressedGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneExpansionButtonPressedGradientDark

		#region OutlookNavPaneGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of the group header element gradient. This is displayed
        /// when the nav pane is scrollable and one or more groups are not pinned.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the group header element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneGroupHeaderGradientDark

		#region OutlookNavPaneGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the foreground color of an unpinned group in an UltraOutlookBar.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPaneGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneGroupHeaderForecolor

		#region OutlookNavPaneHotGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of the header gradient of a hot group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneHotGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the header gradient of a hot group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneHotGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotGroupHeaderGradientDark

		#region OutlookNavPaneHotGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the foreground color of a the hot group in an UltraOutlookBar.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPaneHotGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotGroupHeaderForecolor

		#region OutlookNavPaneHotLabelItemGradientLight

        /// <summary>
        /// Returns or sets the light color of the hot label item element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotLabelItemGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneHotLabelItemGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the hot label item element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotLabelItemGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneHotLabelItemGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotLabelItemGradientDark

		#region OutlookNavPaneHotOverflowButtonGradientLight

        /// <summary>
        /// Returns or sets the light color of the hot overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotOverflowButtonGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneHotOverflowButtonGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the hot overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotOverflowButtonGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneHotOverflowButtonGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotOverflowButtonGradientDark

		#region OutlookNavPaneHotSelectedGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of the header gradient of a hot group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotSelectedGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneHotSelectedGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the header gradient of a hot group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotSelectedGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneHotSelectedGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotSelectedGroupHeaderGradientDark

		#region OutlookNavPaneHotSelectedGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the foreground color of a selected and hot group in an UltraOutlookBar.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneHotSelectedGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPaneHotSelectedGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneHotSelectedGroupHeaderForecolor

		#region OutlookNavPaneItemAreaBackcolor

        /// <summary>
        /// Returns or sets the back color of the displayed groups item area when some groups are
        /// unpinned
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneItemAreaBackcolor
        {
            get
            {
                return themeTable.OutlookNavPaneItemAreaBackcolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneItemAreaBackcolor

		#region OutlookNavPaneOverflowButtonBackcolor

        /// <summary>
        /// Returns or sets the back color of the overflow button element when the button is
        /// displayed.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneOverflowButtonBackcolor
        {
            get
            {
                return themeTable.OutlookNavPaneOverflowButtonBackcolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneOverflowButtonBackcolor

		#region OutlookNavPanePressedGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of the header gradient of a pressed group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPanePressedGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPanePressedGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the header gradient of a pressed group.
        /// </summary>
        public override System.Drawing.Color OutlookNavPanePressedGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPanePressedGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPanePressedGroupHeaderGradientDark

		#region OutlookNavPanePressedGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the foreground color of the pressed group in an UltraOutlookBar.
        /// </summary>
        public override System.Drawing.Color OutlookNavPanePressedGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPanePressedGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPanePressedGroupHeaderForecolor

		#region OutlookNavPanePressedOverflowButtonGradientLight

        /// <summary>
        /// Returns or sets the light color of the pressed overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPanePressedOverflowButtonGradientLight
        {
            get
            {
                return themeTable.OutlookNavPanePressedOverflowButtonGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the pressed overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPanePressedOverflowButtonGradientDark
        {
            get
            {
                return themeTable.OutlookNavPanePressedOverflowButtonGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPanePressedOverflowButtonGradientDark

		#region OutlookNavPaneSelectedGroupHeaderGradientLight

        /// <summary>
        /// Returns or sets the light color of the gradient in selected group header element. This is
        /// typcially displayed when the navigation pane is scrollable and the selected group is
        /// not pinned.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSelectedGroupHeaderGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneSelectedGroupHeaderGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the gradient in selected group header element. This is
        /// typcially displayed when the navigation pane is scrollable and the selected group is
        /// not pinned.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSelectedGroupHeaderGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneSelectedGroupHeaderGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSelectedGroupHeaderGradientDark

		#region OutlookNavPaneSelectedGroupHeaderForecolor

        /// <summary>
        /// Returns or sets the foreground color of the selected group in an UltraOutlookBar.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSelectedGroupHeaderForecolor
        {
            get
            {
                return themeTable.OutlookNavPaneSelectedGroupHeaderForecolor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSelectedGroupHeaderForecolor

		#region OutlookNavPaneSelectedOverflowButtonGradientLight

        /// <summary>
        /// Returns or sets the light color of the selected overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSelectedOverflowButtonGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneSelectedOverflowButtonGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the selected overflow button element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSelectedOverflowButtonGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneSelectedOverflowButtonGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSelectedOverflowButtonGradientDark

		#region OutlookNavPaneSplitterGradientLight

        /// <summary>
        /// Returns or sets the light color of the splitter element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSplitterGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneSplitterGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the splitter element gradient.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSplitterGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneSplitterGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSplitterGradientDark

		#region OutlookNavPaneSplitterDarkSquare

        /// <summary>
        /// Returns or sets the color used to draw the dark squares used to indicate the resize
        /// grip area of the outlook nav pane splitter.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSplitterDarkSquare
        {
            get
            {
                return themeTable.OutlookNavPaneSplitterDarkSquare[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSplitterDarkSquare

		#region OutlookNavPaneSplitterLightSquare

        /// <summary>
        /// Returns or sets the color used to draw the light squares used to indicate the resize
        /// grip area of the outlook nav pane splitter.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSplitterLightSquare
        {
            get
            {
                return themeTable.OutlookNavPaneSplitterLightSquare[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSplitterLightSquare

		#region OutlookNavPaneSplitterMiddleSquare

        /// <summary>
        /// Returns or sets the color used to draw the middle squares used to indicate the resize
        /// grip area of the outlook nav pane splitter.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneSplitterMiddleSquare
        {
            get
            {
                return themeTable.OutlookNavPaneSplitterMiddleSquare[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneSplitterMiddleSquare

		#region OutlookNavPaneLabelItemGradientLight

        /// <summary>
        /// Returns or sets the light color of the various nav pane items gradients. The 
        /// various items include large and small images as well as text label.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneLabelItemGradientLight
        {
            get
            {
                return themeTable.OutlookNavPaneLabelItemGradientLight[colorSchemeIndex];
            }
        }

        /// <summary>
        /// Returns or sets the dark color of the various nav pane items gradients. The 
        /// various items include large and small images as well as text label.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneLabelItemGradientDark
        {
            get
            {
                return themeTable.OutlookNavPaneLabelItemGradientDark[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneLabelItemGradientDark

		#region OutlookNavPaneItemWithNoImageForeColor

        /// <summary>
        /// Returns or sets the fore color of nav pane item when the item doesn't have an image to be displayed.
        /// </summary>
        public override System.Drawing.Color OutlookNavPaneItemWithNoImageForeColor
        {
            get
            {
                return themeTable.OutlookNavPaneItemWithNoImageForeColor[colorSchemeIndex];
            }
        }

		#endregion OutlookNavPaneItemWithNoImageForeColor

		#region PopupMenuBorder

        /// <summary>
        /// Returns or sets the outer border color of a popup menu (excluding the overflow area, the color of which is set independently).
        /// </summary>
        public override System.Drawing.Color PopupMenuBorder
        {
            get
            {
                return themeTable.PopupMenuBorder[colorSchemeIndex];
            }
        }

		#endregion PopupMenuBorder

		#region PopupMenuToolOpenForecolor

        /// <summary>
        /// Gets the font/outline color of a tool currently released in the menu area.
        /// </summary>
        public override System.Drawing.Color PopupMenuToolOpenForecolor
        {
            get
            {
                return themeTable.PopupMenuToolOpenForecolor[colorSchemeIndex];
            }
        }

		#endregion PopupMenuToolOpenForecolor

		#region PopupMenuToolOpenGradientDark

        /// <summary>
        /// Returns or sets the dark color of the tool in the popup menu area.
        /// </summary>
        public override System.Drawing.Color PopupMenuToolOpenGradientDark
        {
            get
            {
                return themeTable.PopupMenuToolOpenGradientDark[colorSchemeIndex];
            }
        }

		#endregion PopupMenuToolOpenGradientDark

		#region PopupMenuToolOpenGradientLight

        /// <summary>
        /// Returns or sets the light color of the tool in the popup menu area.
        /// </summary>
        public override System.Drawing.Color PopupMenuToolOpenGradientLight
        {
            get
            {
                return themeTable.PopupMenuToolOpenGradientLight[colorSchemeIndex];
            }
        }

		#endregion PopupMenuToolOpenGradientLight

		#region PressedGradientDark

        /// <summary>
        /// Used to represent the dark shade on a depressed tool that is displayed as being toggled.
        /// </summary>
        public override System.Drawing.Color PressedGradientDark
        {
            get
            {
                return themeTable.PressedGradientDark[colorSchemeIndex];
            }
        }

		#endregion PressedGradientDark

		#region PressedGradientLight

        /// <summary>
        /// Used to represent the light shade on a depressed tool that is displayed as being toggled.
        /// </summary>
        public override System.Drawing.Color PressedGradientLight
        {
            get
            {
                return themeTable.PressedGradientLight[colorSchemeIndex];
            }
        }

		#endregion PressedGradientLight

		#region QuickCustomizeForecolor

        /// <summary>
        /// Returns or sets the forecolor of the quick customize drop-down.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeForecolor
        {
            get
            {
                return themeTable.QuickCustomizeForecolor[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeForecolor

		#region QuickCustomizeGradientDark

        /// <summary>
        /// Returns or sets the dark portion of the quick customize drop-down gradient.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeGradientDark
        {
            get
            {
                return themeTable.QuickCustomizeGradientDark[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeGradientDark

		#region QuickCustomizeGradientLight

        /// <summary>
        /// Returns or sets the light portion of the quick customize drop-down gradient.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeGradientLight
        {
            get
            {
                return themeTable.QuickCustomizeGradientLight[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeGradientLight

		#region QuickCustomizeOpenFloating

        /// <summary>
        /// Returns or sets the color used to indicate that a quick customize tool has received the mouse while the menu is open
        /// but not been pressed.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeOpenFloating
        {
            get
            {
                return themeTable.QuickCustomizeOpenFloating[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeOpenFloating

		#region QuickCustomizeOpenGradientDark

        /// <summary>
        /// Returns or sets the dark portion of the quick customize drop-down gradient while the menu is open.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeOpenGradientDark
        {
            get
            {
                return themeTable.QuickCustomizeOpenGradientDark[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeOpenGradientDark

		#region QuickCustomizeOpenGradientLight

        /// <summary>
        /// Returns or sets the light portion of the quick customize drop-down gradient while the menu is open.
        /// </summary>
        public override System.Drawing.Color QuickCustomizeOpenGradientLight
        {
            get
            {
                return themeTable.QuickCustomizeOpenGradientLight[colorSchemeIndex];
            }
        }

		#endregion QuickCustomizeOpenGradientLight

		#region SeparatorDark

        /// <summary>
        /// Gets the darker edge of a separator.
        /// </summary>
        public override System.Drawing.Color SeparatorDark
        {
            get
            {
                return themeTable.SeparatorDark[colorSchemeIndex];
            }
        }

		#endregion SeparatorDark

		#region SeparatorLight

        /// <summary>
        /// Gets the lighter edge of a separator.
        /// </summary>
        public override System.Drawing.Color SeparatorLight
        {
            get
            {
                return themeTable.SeparatorLight[colorSchemeIndex];
            }
        }

		#endregion SeparatorLight

		#region TaskPaneActiveCaptionDark

        /// <summary>
        /// Returns or sets the dark color of the task pane active caption gradient.
        /// </summary>
        public override System.Drawing.Color TaskPaneActiveCaptionDark
        {
            get
            {
                return themeTable.TaskPaneActiveCaptionDark[colorSchemeIndex];
            }
        }

		#endregion TaskPaneActiveCaptionDark

		#region TaskPaneActiveCaptionLight

        /// <summary>
        /// Returns or sets the light color of the task pane active caption gradient.
        /// </summary>
        public override System.Drawing.Color TaskPaneActiveCaptionLight
        {
            get
            {
                return themeTable.TaskPaneActiveCaptionLight[colorSchemeIndex];
            }
        }

		#endregion TaskPaneActiveCaptionLight

		#region TaskPaneBorder

        /// <summary>
        /// Returns or sets the border around the client area of the task pane scroll area.
        /// </summary>
        public override System.Drawing.Color TaskPaneBorder
        {
            get
            {
                return themeTable.TaskPaneBorder[colorSchemeIndex];
            }
        }

		#endregion TaskPaneBorder

		#region TaskPaneContentArea

        /// <summary>
        /// Returns or sets the color of the entire content area, in which the task pane appears.
        /// </summary>
        public override System.Drawing.Color TaskPaneContentArea
        {
            get
            {
                return themeTable.TaskPaneContentArea[colorSchemeIndex];
            }
        }

		#endregion TaskPaneContentArea

		#region TaskPaneNavigationArea

        /// <summary>
        /// Returns or sets the background color of the task pane navigation area. The navigation area appears below the client 
        /// area, typically in the lower-left corner of the content area.
        /// </summary>
        public override System.Drawing.Color TaskPaneNavigationArea
        {
            get
            {
                return themeTable.TaskPaneNavigationArea[colorSchemeIndex];
            }
        }

		#endregion TaskPaneNavigationArea

		#region TaskPaneNavigationToolSeparatorDark

        /// <summary>
        /// Returns or sets the color of the background color behind the separator on the task pane navigation area.
        /// </summary>
        public override System.Drawing.Color TaskPaneNavigationToolSeparatorDark
        {
            get
            {
                return themeTable.TaskPaneNavigationToolSeparatorDark[colorSchemeIndex];
            }
        }

		#endregion TaskPaneNavigationToolSeparatorDark

		#region TaskPaneNavigationToolSeparatorLight

        /// <summary>
        /// Returns or sets the color of the background color behind the separator on the task pane navigation area.
        /// </summary>
        public override System.Drawing.Color TaskPaneNavigationToolSeparatorLight
        {
            get
            {
                return themeTable.TaskPaneNavigationToolSeparatorLight[colorSchemeIndex];
            }
        }

		#endregion TaskPaneNavigationToolSeparatorLight

		#region TaskPaneScrollButton

        /// <summary>
        /// Returns or sets the color used to indicate that a task pane scroll button is active.
        /// </summary>
        public override System.Drawing.Color TaskPaneScrollButton
        {
            get
            {
                return themeTable.TaskPaneScrollButton[colorSchemeIndex];
            }
        }

		#endregion TaskPaneScrollButton

		#region TaskPaneScrollButtonBorder

        /// <summary>
        /// Returns or sets the color used to draw the border of the task pane scroll buttons.
        /// </summary>
        public override System.Drawing.Color TaskPaneScrollButtonBorder
        {
            get
            {
                return themeTable.TaskPaneScrollButtonBorder[colorSchemeIndex];
            }
        }

		#endregion TaskPaneScrollButtonBorder

		#region TearawayStrip

        /// <summary>
        /// Gets the color of tearaway strip.
        /// </summary>
        public override System.Drawing.Color TearawayStrip
        {
            get
            {
                return themeTable.TearawayStrip[colorSchemeIndex];
            }
        }

		#endregion TearawayStrip

		#region ToolbarCornerShadowDark

        /// <summary>
        /// Gets the darkest color for the toolbar's shadow.
        /// </summary>
        public override System.Drawing.Color ToolbarCornerShadowDark
        {
            get
            {
                return themeTable.ToolbarCornerShadowDark[colorSchemeIndex];
            }
        }

		#endregion ToolbarCornerShadowDark

		#region ToolbarCornerShadowLight

        /// <summary>
        /// Gets the lightest color for the toolbar's shadow.
        /// </summary>
        public override System.Drawing.Color ToolbarCornerShadowLight
        {
            get
            {
                return themeTable.ToolbarCornerShadowLight[colorSchemeIndex];
            }
        }

		#endregion ToolbarCornerShadowLight

		#region ToolbarCornerShadowMedium

        /// <summary>
        /// Gets the medium color for the toolbar's shadow.
        /// </summary>
        public override System.Drawing.Color ToolbarCornerShadowMedium
        {
            get
            {
                return themeTable.ToolbarCornerShadowMedium[colorSchemeIndex];
            }
        }

		#endregion ToolbarCornerShadowMedium

		#region ToolbarGradientDark

        /// <summary>
        /// Used to calculate the gradient background for a toolbar.
        /// </summary>
        public override System.Drawing.Color ToolbarGradientDark
        {
            get
            {
                return themeTable.ToolbarGradientDark[colorSchemeIndex];
            }
        }

		#endregion ToolbarGradientDark

		#region ToolbarGradientLight

        /// <summary>
        /// Used to calculate the gradient background for a toolbar.
        /// </summary>
        public override System.Drawing.Color ToolbarGradientLight
        {
            get
            {
                return themeTable.ToolbarGradientLight[colorSchemeIndex];
            }
        }

		#endregion ToolbarGradientLight

		#region ToolbarUnderline

        /// <summary>
        /// Used to calculate the background for a toolbar.
        /// </summary>
        public override System.Drawing.Color ToolbarUnderline
        {
            get
            {
                return themeTable.ToolbarUnderline[colorSchemeIndex];
            }
        }

		#endregion ToolbarUnderline

		#region ToolBorder

        /// <summary>
        /// Gets the border color for tools in the popup menu area
        /// </summary>
        public override System.Drawing.Color ToolBorder
        {
            get
            {
                return themeTable.ToolBorder[colorSchemeIndex];
            }
        }

		#endregion ToolBorder

		#region ToolBorderHighlight

        /// <summary>
        /// Gets or sets the border color around tools that are not pressed.
        /// </summary>
        public override System.Drawing.Color ToolBorderHighlight
        {
            get
            {
                return themeTable.ToolBorderHighlight[colorSchemeIndex];
            }
        }

		#endregion ToolBorderHighlight

		#region ToolBorderMouseDown

        /// <summary>
        /// Gets the border color when the tool is in the mouse down state
        /// </summary>
        public override System.Drawing.Color ToolBorderMouseDown
        {
            get
            {
                return themeTable.ToolBorderMouseDown[colorSchemeIndex];
            }
        }

		#endregion ToolBorderMouseDown

		#region ToolDisabledForecolor

        /// <summary>
        /// Used for the outline and text color when a tool is disabled.
        /// </summary>
        public override System.Drawing.Color ToolDisabledForecolor
        {
            get
            {
                return themeTable.ToolDisabledForecolor[colorSchemeIndex];
            }
        }

		#endregion ToolDisabledForecolor

		#region ToolForecolor

        /// <summary>
        /// Used for the outline and text color of tools.
        /// </summary>
        public override System.Drawing.Color ToolForecolor
        {
            get
            {
                return themeTable.ToolForecolor[colorSchemeIndex];
            }
        }

		#endregion ToolForecolor

		#region ToolHighlightForecolor

        /// <summary>
        /// Used for the outline and text color when the tool is highlighted.
        /// </summary>
        public override System.Drawing.Color ToolHighlightForecolor
        {
            get
            {
                return themeTable.ToolHighlightForecolor[colorSchemeIndex];
            }
        }

		#endregion ToolHighlightForecolor

		#region ToolHighlightPressedForecolor

        /// <summary>
        /// Used for the outline and text color when the tool is highlighted and pressed.
        /// </summary>
        public override System.Drawing.Color ToolHighlightPressedForecolor
        {
            get
            {
                return themeTable.ToolHighlightPressedForecolor[colorSchemeIndex];
            }
        }

		#endregion ToolHighlightPressedForecolor

		#region ToolTipBorder

        /// <summary>
        /// Border color of the tooltip.
        /// </summary>
        public override System.Drawing.Color ToolTipBorder
        {
            get
            {
                return themeTable.ToolTipBorder[colorSchemeIndex];
            }
        }

		#endregion ToolTipBorder

		#region ToolTipForecolor

        /// <summary>
        /// Used for the outline and text color of tools.
        /// </summary>
        public override System.Drawing.Color ToolTipForecolor
        {
            get
            {
                return themeTable.ToolTipForecolor[colorSchemeIndex];
            }
        }

		#endregion ToolTipForecolor

		#region ToolTipGradientDark

        /// <summary>
        /// Used to calculate the tooltips gradient background for dark theme.
        /// </summary>
        public override System.Drawing.Color ToolTipGradientDark
        {
            get
            {
                return themeTable.ToolTipGradientDark[colorSchemeIndex];
            }
        }

		#endregion ToolTipGradientDark

		#region ToolTipGradientLight

        /// <summary>
        /// Used to calculate the tooltips gradient background for light theme.
        /// </summary>
        public override System.Drawing.Color ToolTipGradientLight
        {
            get
            {
                return themeTable.ToolTipGradientLight[colorSchemeIndex];
            }
        }

		#endregion ToolTipGradientLight

        #endregion Arranged Alphabetically

        #region Custom

        /// <summary>
		/// Returns the shared instance of the Office2013ColorTable instance.
		/// </summary>
		public static Office2013ColorTable Colors
		{
			// Lazily creates the shared instance. The static constructor has already run by this
			// point, so the getters of the returned instance can read the theme table immediately.
			get 
			{
				if(colors == null)
				{
					colors = new Office2013ColorTable();
				}

				return colors;
			}
		}

		/// <summary>
		/// Returns or sets the Office2013ColorScheme.
		/// </summary>
		public static Office2013ColorScheme ColorScheme
		{
			get { return colorScheme; }

			set
			{
				// Assigning the current value again does nothing and raises no event.
				if (colorScheme != value)
				{
					colorScheme = value;
					// When StyleManager supplies a non-Default scheme, the resolved scheme does
					// not change, so no event is raised even though this value was stored.
					OnColorInfoChanged();
				}
			}
		}

		/// <summary>
		/// Returns the resolved Office2013ColorScheme.
		/// </summary>
		public static Office2013ColorScheme ColorSchemeResolved
		{
			// Never Default, because resolution falls back to White.
			get { return colorSchemeResolved; }
		}

		/// <summary>
		/// Returns or sets the blend color used by Office2013ColorScheme.Custom theme
		/// </summary>
		public static System.Drawing.Color CustomBlendColor
		{
			get { return customBlendColor; }

			set 
			{ 
				// The comparison also compares the color's name, so assigning an ARGB color equal
				// in value to a named one counts as a change and triggers a refresh.
				if (value != customBlendColor)
				{
					customBlendColor = value;
					// Assigning Empty or the named Transparent returns to the plain scheme row,
					// unless StyleManager supplies its own blend color.
					OnColorInfoChanged();
				}
			}
		}

		/// <summary>
		/// Returns the resolved blend color.
		/// </summary>
		public static System.Drawing.Color CustomBlendColorResolved
		{
			// This is StyleManager's blend color when that is not Empty, otherwise
			// CustomBlendColor; it may be Empty.
			get { return customBlendColorResolved; }
		}

		/// <summary>
		/// Returns or sets the Office2013Theme.
		/// </summary>
		public static Office2013Theme Theme
		{
			get { return theme; }

			set
			{
				if (theme != value)
				{
					theme = value;
					// When StyleManager supplies a non-Default theme, the resolved theme does not
					// change, and the theme table is not replaced.
					OnColorInfoChanged();
				}
			}
		}

		/// <summary>
		/// Returns the resolved Office2013Theme.
		/// </summary>
		public static Office2013Theme ThemeResolved
		{
			// Never Default, because resolution falls back to Word.
			get { return themeResolved; }
		}

		#endregion // Custom

		#region Added Light - 9/21/12

		/// <summary>
		/// Returns the color in the body border of the ribbon tab's the ApplicationMenu2010.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010BorderColor
		{
			// These colors follow the same active row as the overridden getters above.
			get { return themeTable.ApplicationMenu2010BorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the dark gradient color of the footer area of the ribbon tab's ApplicationMenu2010.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010FooterGradientDark
		{
			get { return themeTable.ApplicationMenu2010FooterGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the light gradient color of the ApplicationMenu2010.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010FooterGradientLight
		{
			get { return themeTable.ApplicationMenu2010NavigationAreaBackGroundGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the color in the middle gap between the navigation area and client area of ApplicationMenu2010.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010NavigationMenuBorderColor
		{
		   get { return themeTable.ApplicationMenu2010NavigationMenuBorderColor[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the dark gradient color of the ApplicationMenu2010 button.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010ButtonBackColorGradientDark
		{
			get { return themeTable.ApplicationMenu2010ButtonBackColorGradientDark[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the light gradient color of the ApplicationMenu2010 button.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010ButtonBackColorGradientLight
		{
			get { return themeTable.ApplicationMenu2010ButtonBackColorGradientLight[colorSchemeIndex]; }
		}

		/// <summary>
		/// Returns the color border of tool in the popup.
		/// </summary>
		public System.Drawing.Color ApplicationMenu2010ButtonBorder
		{
			get { return themeTable.ApplicationMenu2010ButtonBorder; }
		}

		#endregion Added - 9/21/12

		#endregion // Properties
	}

	#endregion // Office2013ColorTable class
}
