/*
 * Supplies two sources of drawing colors: a fixed palette of named web colors and a set of toolbar
 * and menu colors derived from the current system colors. WebColorsCollection fills its palette in
 * FillColors and offers one shared instance through Default. XPItemColor is fully static: its
 * static constructor subscribes to user preference changes and then calls ResetColors, which
 * computes every cached color and the high-color flag. Each property returns its cached color when
 * the display has more than 8 bits per pixel, and otherwise a plain system color. ColorFromHLS and
 * ToRGBHelper turn hue, luminance and saturation into RGB for the brightness-shifted colors.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Security;
using System.Runtime.Remoting.Messaging;
using System.Windows.Forms;
using Infragistics.Shared;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Xml.Serialization;

namespace Infragistics.Shared
{
    #region WebColorsCollection Class

    ///////////////////////////////////////////////////////////////////////////
    // Shared/WebColorsCollection Class
    //
    /// <summary>
    /// Contains a collection of web compatible colors.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WebColorsCollection : ColorsCollectionBase
    {
        #region Private Variables

        /// <summary>
        /// Holds the shared instance that Default creates on first access; it stays null until
        /// then.
        /// </summary>
        private static WebColorsCollection m_default;

        #endregion // Private Variables

        #region Constructor

        /// <summary>
        /// Initializes a new instance of <see cref="WebColorsCollection"/>.
        /// </summary>
        public WebColorsCollection()
        {
        }

        #endregion // Constructor

        #region Base Class Overrides

        /// <summary>
        /// Called when the collection is being populated.
        /// </summary>
        protected override void FillColors()
        {
            // Colors are added in this sequence: Transparent, then grays from black to white, then
            // groups running from reds through oranges, yellows, greens, cyans, blues and purples
            // to pinks. Aqua and Cyan, and Fuchsia and Magenta, have identical RGB values but are
            // added by separate calls under their own names.
            this.Add(Color.Transparent);
            this.Add(Color.Black);
            this.Add(Color.DimGray);
            this.Add(Color.Gray);
            this.Add(Color.DarkGray);
            this.Add(Color.Silver);
            this.Add(Color.LightGray);
            this.Add(Color.Gainsboro);
            this.Add(Color.WhiteSmoke);
            this.Add(Color.White);
            this.Add(Color.RosyBrown);
            this.Add(Color.IndianRed);
            this.Add(Color.Brown);
            this.Add(Color.Firebrick);
            this.Add(Color.LightCoral);
            this.Add(Color.Maroon);
            this.Add(Color.DarkRed);
            this.Add(Color.Red);
            this.Add(Color.Snow);
            this.Add(Color.MistyRose);
            this.Add(Color.Salmon);
            this.Add(Color.Tomato);
            this.Add(Color.DarkSalmon);
            this.Add(Color.Coral);
            this.Add(Color.OrangeRed);
            this.Add(Color.LightSalmon);
            this.Add(Color.Sienna);
            this.Add(Color.SeaShell);
            this.Add(Color.Chocolate);
            this.Add(Color.SaddleBrown);
            this.Add(Color.SandyBrown);
            this.Add(Color.PeachPuff);
            this.Add(Color.Peru);
            this.Add(Color.Linen);
            this.Add(Color.Bisque);
            this.Add(Color.DarkOrange);
            this.Add(Color.BurlyWood);
            this.Add(Color.Tan);
            this.Add(Color.AntiqueWhite);
            this.Add(Color.NavajoWhite);
            this.Add(Color.BlanchedAlmond);
            this.Add(Color.PapayaWhip);
            this.Add(Color.Moccasin);
            this.Add(Color.Orange);
            this.Add(Color.Wheat);
            this.Add(Color.OldLace);
            this.Add(Color.FloralWhite);
            this.Add(Color.DarkGoldenrod);
            this.Add(Color.Goldenrod);
            this.Add(Color.Cornsilk);
            this.Add(Color.Gold);
            this.Add(Color.Khaki);
            this.Add(Color.LemonChiffon);
            this.Add(Color.PaleGoldenrod);
            this.Add(Color.DarkKhaki);
            this.Add(Color.Beige);
            this.Add(Color.LightGoldenrodYellow);
            this.Add(Color.Olive);
            this.Add(Color.Yellow);
            this.Add(Color.LightYellow);
            this.Add(Color.Ivory);
            this.Add(Color.YellowGreen);
            this.Add(Color.DarkOliveGreen);
            this.Add(Color.GreenYellow);
            this.Add(Color.Chartreuse);
            this.Add(Color.LawnGreen);
            this.Add(Color.DarkSeaGreen);
            this.Add(Color.ForestGreen);
            this.Add(Color.LimeGreen);
            this.Add(Color.LightGreen);
            this.Add(Color.PaleGreen);
            this.Add(Color.DarkGreen);
            this.Add(Color.Green);
            this.Add(Color.Lime);
            this.Add(Color.Honeydew);
            this.Add(Color.SeaGreen);
            this.Add(Color.MediumSeaGreen);
            this.Add(Color.SpringGreen);
            this.Add(Color.MintCream);
            this.Add(Color.MediumSpringGreen);
            this.Add(Color.MediumAquamarine);
            this.Add(Color.Aquamarine);
            this.Add(Color.Turquoise);
            this.Add(Color.LightSeaGreen);
            this.Add(Color.MediumTurquoise);
            this.Add(Color.DarkSlateGray);
            this.Add(Color.PaleTurquoise);
            this.Add(Color.Teal);
            this.Add(Color.DarkCyan);
            this.Add(Color.Cyan);
            this.Add(Color.Aqua);
            this.Add(Color.LightCyan);
            this.Add(Color.Azure);
            this.Add(Color.DarkTurquoise);
            this.Add(Color.CadetBlue);
            this.Add(Color.PowderBlue);
            this.Add(Color.LightBlue);
            this.Add(Color.DeepSkyBlue);
            this.Add(Color.SkyBlue);
            this.Add(Color.LightSkyBlue);
            this.Add(Color.SteelBlue);
            this.Add(Color.AliceBlue);
            this.Add(Color.DodgerBlue);
            this.Add(Color.SlateGray);
            this.Add(Color.LightSlateGray);
            this.Add(Color.LightSteelBlue);
            this.Add(Color.CornflowerBlue);
            this.Add(Color.RoyalBlue);
            this.Add(Color.MidnightBlue);
            this.Add(Color.Lavender);
            this.Add(Color.Navy);
            this.Add(Color.DarkBlue);
            this.Add(Color.MediumBlue);
            this.Add(Color.Blue);
            this.Add(Color.GhostWhite);
            this.Add(Color.SlateBlue);
            this.Add(Color.DarkSlateBlue);
            this.Add(Color.MediumSlateBlue);
            this.Add(Color.MediumPurple);
            this.Add(Color.BlueViolet);
            this.Add(Color.Indigo);
            this.Add(Color.DarkOrchid);
            this.Add(Color.DarkViolet);
            this.Add(Color.MediumOrchid);
            this.Add(Color.Thistle);
            this.Add(Color.Plum);
            this.Add(Color.Violet);
            this.Add(Color.Purple);
            this.Add(Color.DarkMagenta);
            this.Add(Color.Fuchsia);
            this.Add(Color.Magenta);
            this.Add(Color.Orchid);
            this.Add(Color.MediumVioletRed);
            this.Add(Color.DeepPink);
            this.Add(Color.HotPink);
            this.Add(Color.LavenderBlush);
            this.Add(Color.PaleVioletRed);
            this.Add(Color.Crimson);
            this.Add(Color.Pink);
            this.Add(Color.LightPink);
            
        }

        #endregion // Base Class Overrides

        #region Public Properties

        #region Static\Shared

        /// <summary>
        /// Returns a shared default instance of <see cref="WebColorsCollection"/>.
        /// </summary>
        public static WebColorsCollection Default
        {
            // Lazily creates the instance, so later reads return the same object and share its
            // contents.
            get
            {
                if (m_default == null)
                {
                    m_default = new WebColorsCollection();
                }

                return m_default;
            }
        }


        #endregion // Static\Shared

        #endregion // Public Properties
    }
    #endregion // WebColorsCollection Class

    /// <summary>
    /// Item color management class
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class XPItemColor
    {
        // *** Common member
        // True if hight-color mode is available
        private static bool highColor;

        // *** Menu & Tool bar colors
        // Tool bar color
        private static Color toolBar;
        // Bckground color for highlighted area on a tool bar button
        private static Color highlightMouseOver;
        // Pressed-down color for a tool bar button
        private static Color highlightMouseDown;
        // Floating tool bar's border color
        private static Color menuDroppedBorder;
        // Icon area's color for a dropped-down menu
        private static Color menuIconAreaExpanded;
        // Menu background color for a dropped-down menu
        private static Color menuDroppedBackColor;
        // Floating tool bar border color
        private static Color floaterBorder;

        // *** Colors accessd from user code statically
        // Tool button's shadow color in disable-mode
        private static Color disabledToolShadow;
        // Seaparator's color
        private static Color toolSeparator;
        // Pressed-down button's inlay color
        private static Color highlightstateToolPressed;
        // Raised-figure shadow color
        private static Color raisedPictureShadow;



        /// <summary>
        /// highColor starts as true, but ResetColors below overwrites it with the measured value. A
        /// failure to subscribe is swallowed, so the type still initializes; its colors are then
        /// computed once and never refreshed.
        /// </summary>
        static XPItemColor()
        {
            XPItemColor.highColor = true;

            try
            {
				// Asserts permission for all windows so the SystemEvents subscription can proceed
				// even when callers lower on the stack lack UI permission.
				System.Security.Permissions.UIPermission p = new System.Security.Permissions.UIPermission(System.Security.Permissions.UIPermissionWindow.AllWindows);
				p.Assert();
                XPItemColor.InitUserPreferenceChanged();
            }
            catch
            {
            }
		    

            // Runs whether or not the subscription succeeded, so every cached color and the flag
            // have values before any property is read.
            XPItemColor.ResetColors();
        }

        /// <summary>
        /// Recomputes every cached color on each preference change, whatever category the event
        /// reports.
        /// </summary>
        private static void UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
        {
            XPItemColor.ResetColors();
        }

        /// <summary>
        /// True if high-color mode is proper; false if 256-color mode should be used
        /// </summary>
        public static bool HighColor
        {
            // Reflects the result of the most recent ResetColors call, so it can change after a
            // display or preference change.
            get { return XPItemColor.highColor; }
        }

        /// <summary>
        /// Tool bar color
        /// </summary>
        public static Color ToolBar
        {
            // Like most properties below, returns the cached derived color on high-color displays
            // and falls back to a fixed system color at 8 bits per pixel or fewer.
            get { return XPItemColor.HighColor ? XPItemColor.toolBar : SystemColors.Control; }
        }
		
        /// <summary>
        /// Original menu bar backcolor
        /// </summary>
        public static Color MenuBar
        {
            // Reads SystemColors directly instead of a cached field, so the value stays current
            // even between ResetColors calls and does not depend on HighColor.
            get { return SystemColors.Control; }
        }

        /// <summary>
        /// Border color for a highlighted tool bar button
        /// </summary>
        public static Color HighlightBorder
        {
            get { return SystemColors.Highlight; }
        }

        /// <summary>
        /// Bckground color for highlighted area on a tool bar button
        /// </summary>
        public static Color HighlightMouseOver
        {
            get { return XPItemColor.HighColor ? XPItemColor.highlightMouseOver : SystemColors.Window; }
        }
        /// <summary>
        /// Pressed-down color for a tool bar button
        /// </summary>
        public static Color HighlightMouseDown
        {
            get { return XPItemColor.HighColor ? XPItemColor.highlightMouseDown : SystemColors.Highlight; }
        }

        /// <summary>
        /// Floating tool bar's border color
        /// </summary>
        public static Color MenuDroppedBorder
        {
            // Unlike the other fallbacks, this one is a fixed black rather than a system color.
            get { return XPItemColor.HighColor ? XPItemColor.menuDroppedBorder : Color.Black; }
        }

        /// <summary>
        /// Icon area's color for a dropped-down menu
        /// </summary>
        public static Color MenuIconArea
        {
            get { return SystemColors.Control; }
        }

        /// <summary>
        /// Icon area's color for a dropped-down menu
        /// </summary>
        public static Color MenuIconAreaExpanded
        {
            get { return XPItemColor.HighColor ? XPItemColor.menuIconAreaExpanded : SystemColors.Control; }
        }

        /// <summary>
        /// Menu background color for a dropped-down menu
        /// </summary>
        public static Color MenuDroppedBackColor
        {
            get { return XPItemColor.HighColor ? XPItemColor.menuDroppedBackColor : SystemColors.Window; }
        }

        /// <summary>
        /// Floating tool bar border color
        /// </summary>
        public static Color FloaterBorder
        {
            get { return XPItemColor.HighColor ? XPItemColor.floaterBorder : SystemColors.ControlDark; }
        }
        /// <summary>
        /// Floating tool bar caption color
        /// </summary>
        public static Color FloaterCaption
        {
            get { return SystemColors.ControlDark; }
        }

        // **********
        /// <summary>
        /// Tool button's shadow color in disable-mode
        /// </summary>
        public static Color DisabledToolShadow
        {
            get { return XPItemColor.HighColor ? XPItemColor.disabledToolShadow : SystemColors.ControlDark; }
        }

        /// <summary>
        /// Seaparator's color
        /// </summary>
        public static Color ToolSeparator
        {
            get { return XPItemColor.HighColor ? XPItemColor.toolSeparator : SystemColors.ControlDark; }
        }

        /// <summary>
        /// Pressed-down button's inlay color
        /// </summary>
        public static Color HighlightStateToolPressed
        {
            get { return XPItemColor.HighColor ? XPItemColor.highlightstateToolPressed : SystemColors.Window; }
        }

        /// <summary>
        /// Raised-figure shadow color
        /// </summary>
        public static Color RaisedPictureShadow
        {
            get { return XPItemColor.HighColor ? XPItemColor.raisedPictureShadow : SystemColors.Highlight; }
        }

        private static void InitUserPreferenceChanged()
        {
            // The handler is static, so each UserPreferenceChanged event raised for the process
            // leads to a full ResetColors.
            Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(XPItemColor.UserPreferenceChanged);
        }


        /// <summary>
        /// Computes one RGB channel for the HLS conversion. rm1 here is the lower bound and rm2 the
        /// upper bound, because ColorFromHLS passes its values in swapped order. Hue is in degrees:
        /// below 60 the channel ramps up from rm1 to rm2, from 60 to 180 it stays at rm2, from 180
        /// to 240 it ramps back down, and from 240 on it stays at rm1. For example, rm1 = 0.2, rm2
        /// = 0.8, rh = 30 gives 0.2 + 0.6 * 30 / 60 = 0.5, which returns 127.5.
        /// </summary>
        private static float ToRGBHelper(float rm1, float rm2, float rh)
        {
            // Only one turn is added or removed. This is enough for the callers' range: hue from
            // Color.GetHue is 0 to 360, and offsets of ±120 give -120 to 480.
            if (rh > 360f)
            {
                rh = rh - 360f;
            }
            else if (rh < 0f)
            {
                rh = rh + 360f;
            }
            if (rh < 60f)
            {
                rm1 = rm1 + (((rm2 - rm1) * rh) / 60f);
            }
            else if (rh < 180f)
            {
                rm1 = rm2;
            }
            else if (rh < 240f)
            {
                rm1 = rm1 + (((rm2 - rm1) * (240f - rh)) / 60f);
            }
            // Scales the 0 to 1 channel to 0 to 255 as a float. The caller truncates it to int and
            // clamps it.
            return (rm1 * 255f);
        }
        

        /// <summary>
        /// Hue is in degrees, as from Color.GetHue, and luminance and saturation are fractions, as
        /// from GetBrightness and GetSaturation. Callers may pass a luminance outside 0 to 1 after
        /// adding or subtracting an offset, and the clamp below absorbs that.
        /// </summary>
        public static Color ColorFromHLS(float hue, float luminance, float saturation)
        {
            int r;
            int g;
            int b;
            // With zero saturation the result is a gray whose level is luminance times 255,
            // truncated. For example, luminance 0.979 gives (int)249.6 = 249 for every channel.
            if (saturation == 0.0)
            {
                int grayLevel = (int)(luminance * 255.0);
                r = grayLevel;
                g = grayLevel;
                b = grayLevel;
            }
            else
            {
                float rm1;
                // rm1 becomes the upper channel bound and rm2 the lower one. For luminance 0.75
                // and saturation 0.5, rm1 = 0.75 + 0.5 - 0.375 = 0.875, and rm2 = 1.5 - 0.875 =
                // 0.625.
                if (luminance <= 0.5f)
                {
                    rm1 = luminance + (luminance * saturation);
                }
                else
                {
                    rm1 = (luminance + saturation) - (luminance * saturation);
                }
                float rm2 = (2f * luminance) - rm1;
                // The local names do not match the final channels. Color.FromArgb(int, int, int)
                // takes red, green and blue, so the value computed at hue + 120 ends up as red,
                // the value at hue as green, and the value at hue - 120 as blue. Reordering either
                // these calls or the FromArgb arguments would swap channels.
                b = (int)XPItemColor.ToRGBHelper(rm2, rm1, hue + 120f);
                r = (int)XPItemColor.ToRGBHelper(rm2, rm1, hue);
                g = (int)XPItemColor.ToRGBHelper(rm2, rm1, hue - 120f);
            }
            // Clamping to 0 to 255 is needed because a luminance pushed past 1 or below 0 can give
            // channel values outside that range, and Color.FromArgb throws ArgumentException for
            // those.
            b = Math.Max(0, Math.Min(0xff, b));
            r = Math.Max(0, Math.Min(0xff, r));
            g = Math.Max(0, Math.Min(0xff, g));
            return Color.FromArgb(b, r, g);
        }        

        /// <summary>
        /// Measures the display depth first, then rebuilds every cached color from the current
        /// SystemColors. Some colors are brightness shifts through ColorFromHLS, and the rest are
        /// per-channel weighted RGB sums. Each weighted term is truncated to int separately, which
        /// keeps every sum at or below 255 for any input. That matters because these FromArgb calls
        /// have no clamp.
        /// </summary>
        private static void ResetColors()
        {
            // Set common property
            XPItemColor.highColor = XPItemColor.DisplaySupportsHighColor();

            // **********
            // ToolBar is 10/255 lighter in brightness than Control
            XPItemColor.toolBar = XPItemColor.ColorFromHLS(
                                     SystemColors.Control.GetHue(),
                                     SystemColors.Control.GetBrightness() + 0.0392156862745098f,
                                     SystemColors.Control.GetSaturation());
            // **********
            // 55/255 darker in brightness than Menu
            XPItemColor.menuDroppedBorder = XPItemColor.ColorFromHLS(
                                     SystemColors.Menu.GetHue(),
                                     SystemColors.Menu.GetBrightness() - 0.215686274509804f,
                                     SystemColors.Menu.GetSaturation());
            // **********
            // 55/255 darker in brightness than Menu
            XPItemColor.disabledToolShadow = XPItemColor.ColorFromHLS(
                                     SystemColors.Menu.GetHue(),
                                     SystemColors.Menu.GetBrightness() - 0.215686274509804f,
                                     SystemColors.Menu.GetSaturation());
            // **********
            // 30/255 darker in brightness than Menu
            XPItemColor.toolSeparator = XPItemColor.ColorFromHLS(
                                     SystemColors.Menu.GetHue(),
                                     SystemColors.Menu.GetBrightness() - 0.1176470588235294f,
                                     SystemColors.Menu.GetSaturation());
            // **********
            // MenuDroppedBorder is 58 plus 20% ControlText and 50% ControlDark added in RGB
            Color c11 = Color.FromArgb((int)((float)SystemColors.ControlText.R * 0.2f),
                                      (int)((float)SystemColors.ControlText.G * 0.2f),
                                      (int)((float)SystemColors.ControlText.B * 0.2f));
            // Three-argument FromArgb is used here only as a holder for three scaled channels.
            // Each product is truncated before the sum below.
            Color c12 = Color.FromArgb((int)((float)SystemColors.ControlDark.R * 0.5f),
                                      (int)((float)SystemColors.ControlDark.G * 0.5f),
                                      (int)((float)SystemColors.ControlDark.B * 0.5f));
            // This second assignment replaces the HLS-derived menuDroppedBorder computed above, so
            // the property returns this mix. At most 58 + 51 + 127 = 236 per channel. For black
            // ControlText and a ControlDark channel of 160, the result is 58 + 0 + 80 = 138.
            XPItemColor.menuDroppedBorder = Color.FromArgb(58 + (int)(c11.R + c12.R),
                                              58 + (int)(c11.G + c12.G),
                                              58 + (int)(c11.B + c12.B));

            // FloaterBorder is 85% ControlDark and 15% ControlText added in RGB
            Color c13 = Color.FromArgb((int)((float)SystemColors.ControlDark.R * 0.85f),
                                      (int)((float)SystemColors.ControlDark.G * 0.85f),
                                      (int)((float)SystemColors.ControlDark.B * 0.85f));
            // Text weight of 0.15 pairs with the 0.85 dark weight, so the mix stays between the
            // two colors.
            Color c14 = Color.FromArgb((int)((float)SystemColors.ControlText.R * 0.15f),
                                      (int)((float)SystemColors.ControlText.G * 0.15f),
                                      (int)((float)SystemColors.ControlText.B * 0.15f));
            // The maximum per channel is 216 + 38 = 254, so no overflow is possible.
            XPItemColor.floaterBorder = Color.FromArgb((int)(c13.R + c14.R),
                                              (int)(c13.G + c14.G),
                                              (int)(c13.B + c14.B));

            // **********
            // Icon area is 68% Control and 16% Window added in RGB with a bias of 39
            Color c1 = Color.FromArgb((int)((float)SystemColors.Control.R * 0.68f),
                                      (int)((float)SystemColors.Control.G * 0.68f),
                                      (int)((float)SystemColors.Control.B * 0.68f));
            // Window contributes 16%, and the remaining lift comes from the fixed bias of 39 added
            // below.
            Color c2 = Color.FromArgb((int)((float)SystemColors.Window.R * 0.16f),
                                      (int)((float)SystemColors.Window.G * 0.16f),
                                      (int)((float)SystemColors.Window.B * 0.16f));
            // The maximum per channel is 173 + 40 + 39 = 252. The bias of 39 makes this color
            // lighter than a plain mix of the two system colors.
            XPItemColor.menuIconAreaExpanded = Color.FromArgb((int)(c1.R + c2.R) + 39,
                                                              (int)(c1.G + c2.G) + 39,
                                                              (int)(c1.B + c2.B) + 39);

            // **********
            // MenuDroppedBackColor is 14% Control and 86% Window added in RGB
            Color c15 = Color.FromArgb((int)((float)SystemColors.Control.R * 0.14f),
                                      (int)((float)SystemColors.Control.G * 0.14f),
                                      (int)((float)SystemColors.Control.B * 0.14f));
            // The weights 0.14 and 0.86 sum to 1, so the result is mostly Window with a slight
            // Control tint.
            Color c16 = Color.FromArgb((int)((float)SystemColors.Window.R * 0.86f),
                                      (int)((float)SystemColors.Window.G * 0.86f),
                                      (int)((float)SystemColors.Window.B * 0.86f));
            // The maximum per channel is 35 + 219 = 254.
            XPItemColor.menuDroppedBackColor = Color.FromArgb((int)(c15.R + c16.R),
                                              (int)(c15.G + c16.G),
                                              (int)(c15.B + c16.B));


            // HighlightMouseOver is 70% window and 30% higlight long added RGBs
            Color c3 = Color.FromArgb((int)((float)SystemColors.Highlight.R * 0.3f),
                                      (int)((float)SystemColors.Highlight.G * 0.3f),
                                      (int)((float)SystemColors.Highlight.B * 0.3f));
            // The weights 0.3 and 0.7 sum to 1, so the result sits between Highlight and Window,
            // nearer Window.
            Color c4 = Color.FromArgb((int)((float)SystemColors.Window.R * 0.7f),
                                      (int)((float)SystemColors.Window.G * 0.7f),
                                      (int)((float)SystemColors.Window.B * 0.7f));
            // The maximum per channel is 76 + 178 = 254. For example, a Highlight channel of 0 and
            // a Window channel of 255 give 0 + 178 = 178.
            XPItemColor.highlightMouseOver = Color.FromArgb((int)(c3.R + c4.R),
                                              (int)(c3.G + c4.G),
                                              (int)(c3.B + c4.B));
            // **********


            // HighlightMouseDown is weighted 50/50 mixture of window and highlight colors added in RGB
            Color c5 = Color.FromArgb((int)((float)SystemColors.Highlight.R * 0.5f),
                                      (int)((float)SystemColors.Highlight.G * 0.5f),
                                      (int)((float)SystemColors.Highlight.B * 0.5f));
            // Equal halves of Highlight and Window give the stronger pressed tint, compared with
            // the 30% Highlight used for mouse-over.
            Color c6 = Color.FromArgb((int)((float)SystemColors.Window.R * 0.5f),
                                      (int)((float)SystemColors.Window.G * 0.5f),
                                      (int)((float)SystemColors.Window.B * 0.5f));
            // The maximum per channel is 127 + 127 = 254.
            XPItemColor.highlightMouseDown = Color.FromArgb((int)(c5.R + c6.R),
                                              (int)(c5.G + c6.G),
                                              (int)(c5.B + c6.B));


            // Intra-Separators-Gradation color
            Color c7 = Color.FromArgb((int)((float)SystemColors.Highlight.R * 0.1f),
                                      (int)((float)SystemColors.Highlight.G * 0.1f),
                                      (int)((float)SystemColors.Highlight.B * 0.1f));
            // The three weights of 0.1, 0.4 and 0.5 sum to 1, blending Highlight, Control and
            // Window.
            Color c8 = Color.FromArgb((int)((float)SystemColors.Control.R * 0.4f),
                                      (int)((float)SystemColors.Control.G * 0.4f),
                                      (int)((float)SystemColors.Control.B * 0.4f));
            // Window supplies the largest share, at half the result.
            Color c9 = Color.FromArgb((int)((float)SystemColors.Window.R * 0.5f),
                                      (int)((float)SystemColors.Window.G * 0.5f),
                                      (int)((float)SystemColors.Window.B * 0.5f));
            // The maximum per channel is 25 + 102 + 127 = 254.
            XPItemColor.highlightstateToolPressed = Color.FromArgb((int)(c7.R + c8.R + c9.R),
                                                   (int)(c7.G + c8.G + c9.G),
                                                   (int)(c7.B + c8.B + c9.B));

            // **********
            // RaisedPictureShadow is 135 plus 20% of Highlight added in RGB
            Color c10 = Color.FromArgb((int)((float)SystemColors.Highlight.R * 0.2f),
                                      (int)((float)SystemColors.Highlight.G * 0.2f),
                                      (int)((float)SystemColors.Highlight.B * 0.2f));
            // The maximum per channel is 135 + 51 = 186, so this shadow is always a mid-to-light
            // tone tinted by Highlight.
            XPItemColor.raisedPictureShadow = Color.FromArgb(135 + (int)(c10.R), 135 + (int)(c10.G), 135 + (int)(c10.B));

        }

        /// <summary>
        /// Returns false only when the screen reports 8 or fewer bits per pixel. Any exception, or
        /// a zero device context, yields true, so the derived colors are used by default.
        /// </summary>
        private static bool DisplaySupportsHighColor()
        {
            // 12 is the GDI GetDeviceCaps index for bits per pixel.
            const int BITSPIXEL = 12;
            IntPtr hdc = IntPtr.Zero;
            try
            {
                // Unmanaged code permission is asserted because getting the device context and
                // calling into GDI are native operations.
                SecurityPermission p = new SecurityPermission(SecurityPermissionFlag.UnmanagedCode);
                p.Assert();
                // A Graphics for window handle zero represents the whole screen, so the depth read
                // is that of the display.
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                {
                    hdc = graphics.GetHdc();
                    try
                    {
                        // Returns early without a call to ReleaseHdc, since there is no handle to
                        // release.
                        if (hdc == IntPtr.Zero)
                        {
                            // Graphics.GetHdc() failed without an exception, assume high color
                            return true;
                        }
                        else
                        {
                            // For example, a 32-bit display reports 32 and gives true, while a
                            // 256-color display reports 8 and gives false.
                            int bitsPixel = NativeWindowMethods.GetDeviceCapsApi(hdc, BITSPIXEL);
                            if (bitsPixel <= 8)
                                return false;
                            else
                                return true;
                        }
                    }
                    finally
                    {
                        // Runs on both return paths, and releases the device context before the
                        // using block disposes the Graphics, which requires the handle to be
                        // returned first.
                        if (hdc != IntPtr.Zero)
                            graphics.ReleaseHdc(hdc);
                    }
                }
            }
            catch (Exception)
            {
                // Assume high color by default
                return true;
            }
        }
    }
}
