using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.Notifications
{
    /// <summary>
    /// Notification element which is displayed when a <b>INotificationBadgeProvider</b> provides a notification badge.
    /// </summary>
    /// <seealso cref="INotificationBadgeProvider"/>
    /// <seealso cref="NotificationBadgeSettingsResolved"/>
    /// <seealso cref="NotificationBadgeAppearance"/>
    /// <remarks>
    /// <para class="body">
    /// The notification badge is used to provide notification information about the control's resizing handle. It is
    /// intended to be low contrast so that it does not interfere with other visual elements in the control.
    /// </para>
    /// </remarks>
    public class NotificationUIElement : TextUIElement
    {
        /// <summary>
        /// Parents currently inside AddNotificationUIElementIfPossible. A parent already in the
        /// list is turned away so a nested call for it, for example from resolving appearance or
        /// positioning, cannot add a second badge or recurse. Being static, the list is shared by
        /// every control in the process and is not thread-safe.
        /// </summary>
        private static List<UIElement> parentsInAddNotificationUIElementIfPossible = new List<UIElement>();

        /// <summary>
        /// Constructs a new notification element for the specified parent and notification provider.
        /// </summary>
        /// <param name="parent">The parent element.</param>
        /// <param name="notificationProvider">The badge settings and notification badge content provider.</param>
        public NotificationUIElement(UIElement parent, INotificationBadgeProvider notificationProvider)
            : base(parent, string.Empty)
        {
            this.Initialze(notificationProvider);
        }

        /// <summary>
        /// Determines whether to show a <see cref="NotificationUIElement"/> which is a child of the specified parent element
        /// based on the specified notification badge settings (<see cref="NotificationBadgeSettingsResolved"/>).
        /// </summary>
        /// <param name="parent">The element whose children will display the notification badge element.</param>
        /// <param name="notificationProvider">The badge settings and notification badge content provider.</param>
        /// <remarks>
        /// This method is designed to have clients check whether or not a notification badge should be displayed in the UI and
        /// take appropriate action to add or remove the notification badge child element appropriately. This method has the
        /// advantage of reusing existing notification badge elements if they exist and reducing a lot of visual corruption.
        /// </remarks>
        /// <returns><b>True</b> if the UIElement was added or already exists due to the conditions; otherwise <b>false</b>.</returns>
        /// <seealso cref="NotificationUIElement"/>
        /// <seealso cref="INotificationBadgeProvider"/>
        /// <seealso cref="NotificationBadgeSettingsResolved"/>
        /// <seealso cref="NotificationBadgeAppearance"/>
        public static bool AddNotificationUIElementIfPossible(UIElement parent, INotificationBadgeProvider notificationProvider)
        {
            // Re-entrant call for the same parent: report false and leave the work to the outer
            // call.
            if (parentsInAddNotificationUIElementIfPossible.Contains(parent))
                return false;

            // The finally block removes the parent even on the early false returns. Removing a
            // parent that was never added, as happens when the provider is null, does nothing.
            try
            {
                if (notificationProvider == null)
                    return false;

                parentsInAddNotificationUIElementIfPossible.Add(parent);

                var settingsResolved = notificationProvider.NotificationBadgeSettingsResolved;
                if (settingsResolved == null)
                    return false;

                var visibility = settingsResolved.Visibility;
                if (visibility == NotificationBadgeVisibility.Never)
                    return false;

                // Cache for later if required. Avoiding the overhead of resolving an unchanging appearance reduces the number of resolve calls during
                // OnMouseEnter/OnMouseLeave which contributes to a noticable load time increase under heavy stress when it isn't negligable otherwise.
                AppearanceData resolvedAppearanceData = new AppearanceData();

                // Only the image and image background are resolved at first. Font data is resolved
                // further down, and only when a string has to be measured.
                const AppearancePropFlags sourcedAppearance = AppearancePropFlags.Image | AppearancePropFlags.ImageBackground;
                var appearancePropertyFlags = sourcedAppearance;
                // ResolveAppearance takes the flags by ref, so appearancePropertyFlags may come
                // back changed. It is not reused as a request until it is reassigned.
                settingsResolved.ResolveAppearance(ref resolvedAppearanceData, ref appearancePropertyFlags);

                // At this point we need to check have the visibility settings (via the enum) or the image/image background we can support.
                bool haveImageProperties = resolvedAppearanceData.Image != null || resolvedAppearanceData.ImageBackground != null;
                var haveText = !string.IsNullOrEmpty(notificationProvider.NotificationBadgeText);
                // NonNullOrEmpty hides the badge only when there is neither text nor an image or
                // image background. Any other visibility value except Never shows the badge even
                // when it is empty.
                if (visibility == NotificationBadgeVisibility.NonNullOrEmpty &&
                    !haveText &&
                    !haveImageProperties)
                    return false;

                // If the notification UI element is positioned relative the the resizing handle, it must be
                // positioned as if it were outside the resizing area as to not block/compete with the resizing
                // area's functionality. If the notification element is positioned in the corners, it's position
                // is based on the containing element.
                var area = notificationProvider.GetNotificationBadgeBounds();
                // An empty bounds rectangle from the provider means the badge is placed against
                // the parent's full rectangle.
                if (area == Rectangle.Empty)
                    area = parent.Rect;

                // Get the notification element from the parent
                var element = ExtractExistingElement(
                        parent.ChildElements,
                        typeof(NotificationUIElement),
                        true /*excludePendingDisposalElements*/) as NotificationUIElement;
                // An existing badge is re-initialized rather than replaced. The existing element
                // is asked for with pending-disposal elements excluded, so a disposed badge is
                // never reused.
                if (element == null)
                {
                    element = new NotificationUIElement(parent, notificationProvider);
                }
                else
                {
                    element.Initialze(notificationProvider);
                }

                // Text is measured directly. With no text and no image, "0" is measured instead.
                // Both cases need the font; an image-only badge takes its size from the image and
                // skips the font resolve.
                if (haveText || !haveImageProperties)
                {
                    // Update our appearance data to include font since we are going to measure our string.
                    appearancePropertyFlags = AppearancePropFlags.FontData;
                    settingsResolved.ResolveAppearance(ref resolvedAppearanceData, ref appearancePropertyFlags);
                }

                element.Rect = CalculateNotificationRect(area, settingsResolved, parent, resolvedAppearanceData);
                element.willDrawShadow = settingsResolved.DisplayShadow == DefaultableBoolean.True;

                // Reached on the reuse path as well, so the reused element is added back to the
                // parent's children on every call.
                parent.ChildElements.Add(element);
                return true;
            }
            finally
            {
                parentsInAddNotificationUIElementIfPossible.Remove(parent);
            }
        }

        /// <summary>
        /// Size is taken from the text, then the image, then the image background, then a measured
        /// "0", in that order. Border widths and the shadow are then added, the result is clipped
        /// to the area, and the rectangle is placed in the preferred corner. For example, a 20x10
        /// badge placed at LowerRight in a 100x50 area starting at (0,0) lands at (80,40).
        /// </summary>
        private static Rectangle CalculateNotificationRect(Rectangle area, NotificationBadgeSettingsResolved resolvedSettings, UIElement parent, AppearanceData appearance)
        {
            Size size = Size.Empty;

            string notificationBadgeText = resolvedSettings.Provider.NotificationBadgeText;
            // Determine the needed size from whatever properties are set first

            if (!string.IsNullOrEmpty(notificationBadgeText))
            {
                size = MeasureString(appearance, notificationBadgeText, parent);
            }
            else if (appearance.Image != null)
            {
                size = ((Image)appearance.Image).Size;
            }
            else if (appearance.ImageBackground != null)
            {
                size = appearance.ImageBackground.Size;
            }
            else
            {
                size = MeasureString(appearance, "0", parent);
            }

            // Adjust for border widths

            UIElementBorderWidths widths = DrawUtility.CalculateBorderWidths(resolvedSettings.BorderStyle);
            size.Width += widths.Left + widths.Right;
            // Only the top border is added to the height. The bottom border width is not included.
            size.Height += widths.Top;

            // Adjust for the shadow
            if (resolvedSettings.DisplayShadow == DefaultableBoolean.True)
            {
                // The shadow takes SHADOW_DEPTH extra pixels on the right and bottom. The drawing
                // overrides remove the same amount again through AdjustRectForShadow.
                size.Width += SHADOW_DEPTH;
                size.Height += SHADOW_DEPTH;
            }

            // Clip the rect size to the containing element max size
            size = new Size(
                Math.Min(size.Width, area.Size.Width),
                Math.Min(size.Height, area.Size.Height)
            );

            // Get desired display position
            Point location = area.Location;
            DisplayPosition preferredDisplayPosition = resolvedSettings.PreferredDisplayPosition;

            // UpperLeft, and any value not listed here, keeps the area's own location.
            switch (preferredDisplayPosition)
            {
                // Default to upper left
                case DisplayPosition.UpperLeft:
                    break;

                case DisplayPosition.UpperRight:
                    location.Offset(area.Size.Width - size.Width, 0);
                    break;

                case DisplayPosition.LowerLeft:
                    location.Offset(0, area.Size.Height - size.Height);
                    break;

                case DisplayPosition.LowerRight:
                    location.Offset(area.Size.Width - size.Width, area.Size.Height - size.Height);
                    break;
            }

            return new Rectangle(location, size);
        }

        /// <summary>
        /// The caller's appearance font is measured, falling back to the host control's font when
        /// CreateFont returns null. The font this method creates is disposed here, while the host
        /// control's font is left alone. The cached Graphics is released in the finally block even
        /// when the measuring throws.
        /// </summary>
        private static Size MeasureString(AppearanceData appearanceData, string stringToMeasure, UIElement parent)
        {
            var result = Size.Empty;
            var hostControl = parent.Control;
            var hostFont = hostControl.Font;
            var font = appearanceData.CreateFont(hostFont);
            var g = DrawUtility.GetCachedGraphics(hostControl);

            try
            {
                var resultF = DrawUtility.MeasureString(g, stringToMeasure, font ?? hostFont);
                // Rounded up so that fractional text widths are never cut off. For example, 12.3 x
                // 8.1 becomes 13 x 9.
                result = Size.Ceiling(resultF);
            }
            finally
            {
                DrawUtility.ReleaseCachedGraphics(g);
                if (font != null)
                {
                    font.Dispose();
                    font = null;
                }
            }

            return result;
        }


        private const int SHADOW_DEPTH = 2;

        /// <summary>
        /// Called both at construction and when an existing badge is reused, so the provider and
        /// text always come from the latest call.
        /// </summary>
        internal void Initialze(INotificationBadgeProvider notificationProvider)
        {
            this.provider = notificationProvider;
            this.Text = notificationProvider.NotificationBadgeText;
        }

        private bool willDrawShadow;
        private INotificationBadgeProvider provider;
        private Infragistics.Win.AppStyling.UIRoleCache roleCache;

        /// <summary>
        /// Keeps the top-left corner and takes SHADOW_DEPTH off the width and height, leaving a
        /// strip on the right and bottom for the shadow. At a depth of 2, a 30x16 rect becomes
        /// 30x14.
        /// </summary>
        private static Rectangle AdjustRectForShadow(Rectangle rect)
        {
            // The notification element is always positioned to the left or right of the shadow
            // so there is no need to correct the location.

            return new Rectangle(rect.Location, new Size(rect.Width - SHADOW_DEPTH, rect.Height - SHADOW_DEPTH));
        }

        private UIElementBorderStyle GetShadowBorderStyle(UIElementBorderStyle elementBorderStyle)
        {
            // A borderless badge still gets a solid shadow outline, so that the shadow stays
            // visible.
            var shadowBorderStyle = elementBorderStyle == UIElementBorderStyle.None ? UIElementBorderStyle.Solid : elementBorderStyle;

            // Upcast to ensure the (Rounded1 | Etched) style isn't applied to the shadow.

            if (shadowBorderStyle == UIElementBorderStyle.Rounded1Etched)
                shadowBorderStyle = UIElementBorderStyle.Rounded1;

            return shadowBorderStyle;
        }

        /// <summary>
        /// See <see cref="UIElement.ClipSelf"/>
        /// </summary>
        protected override bool ClipSelf
        {
            // Rounded borders clip the element to its region so the corners outside the rounding
            // are not painted.
            get { return DrawUtility.IsRoundedBorderStyle(this.BorderStyle); }
        }

        /// <summary>
        /// See <see cref="UIElement.Region"/>
        /// </summary>
        public override Region Region
        {
            get
            {
                // A new Region is created on every get.
                return DrawUtility.CreateBorderRegion(this.Rect, this.BorderStyle);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawsImageBackground"/>
        /// </summary>
        protected override bool DrawsImageBackground
        {
            get { return true; }
        }

        /// <summary>
        /// See <see cref="UIElement.DrawsBackColor"/>
        /// </summary>
        protected override bool DrawsBackColor
        {
            get { return true; }
        }

        /// <summary>
        /// See <see cref="UIElement.UIRole"/>
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get { return this.provider.NotificationBadgeSettingsResolved.UIRole; }
        }

        /// <summary>
        /// See <see cref="UIElement.InitAppearance"/>
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            this.provider.NotificationBadgeSettingsResolved.ResolveAppearance(ref appearance, ref requestedProps);

            // Every requested property is marked resolved here, so nothing is left for further
            // resolution after the badge settings.
            requestedProps = 0;
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawImage"/>.
        /// There is no need to callback to the base class if overridden unless the base class adds functionality.
        /// </summary>
        protected override void DrawImage(ref UIElementDrawParams drawParams)
        {
            Image image = drawParams.AppearanceData.GetImage(null);

            if (image != null)
            {
                Rectangle rect = this.Rect;

                // With a shadow, the image is scaled into the rect without the shadow strip, so it
                // does not cover the shadow.
                if (this.willDrawShadow)
                    rect = AdjustRectForShadow(rect);

                drawParams.DrawImage(image, rect, true /*scale*/, null /*attributes*/);
            }
            else
            {
                base.DrawImage(ref drawParams);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawBorders"/>.
        /// There is no need to callback to the base class if overridden unless the base class adds functionality.
        /// </summary>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            // The border is drawn on the reduced rect. The shadow is then drawn along the right
            // and bottom edges of the full rect, so it lies in the strip that was left free.
            if (this.willDrawShadow)
            {
                UIElementBorderStyle borderStyle = this.BorderStyle;
                Rectangle rect = AdjustRectForShadow(this.Rect);

                // First draw the normal border for the element
                drawParams.DrawBorders(borderStyle, this.BorderSides, rect);

                // Both shadow colors take their RGB from BorderColor3DBase, using alpha 150 for
                // the inner line and 80 for the outer line.
                Color shadowColor = Color.FromArgb(150, drawParams.AppearanceData.BorderColor3DBase);
                Color backShadowColor = Color.FromArgb(80, drawParams.AppearanceData.BorderColor3DBase);

                var shadowBorderStyle = GetShadowBorderStyle(borderStyle);
                var shadowWidths = DrawUtility.CalculateBorderWidths(shadowBorderStyle);

                using (Pen sh = new Pen(shadowColor))
                {
                    sh.Width = (float)(shadowWidths.Right);
                    Pen fwPen = null;

                    // Make the shadow line a little thicker for both cases (e.g. solid or rounded border).

                    if (shadowWidths.Right == 2)
                        fwPen = drawParams.GetPen(DrawCache.PenType.Thick, backShadowColor);
                    else
                        fwPen = drawParams.GetPen(DrawCache.PenType.Solid, backShadowColor);

                    // Draw fancy shadow effect for right/bottom sides of element
                    // Round the bottom/right corners of the shadow rectangle slightly based on the border style.

                    drawParams.DrawBorders(
                        shadowBorderStyle,
                        Border3DSide.Right | Border3DSide.Bottom,
                        Corners.BottomRight, fwPen, fwPen,
                        sh, sh,
                        this.Rect, drawParams.InvalidRect);
                }
            }
            else
            {
                base.DrawBorders(ref drawParams);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawBackColor"/>.
        /// There is no need to callback to the base class if overridden unless the base class adds functionality.
        /// </summary>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // If the shadow is being drawn, the background region must be resized to accomodate for the shadow.
            // Otherwise, the BackColor is drawn incorrectly.
            if (this.willDrawShadow)
            {
                Rectangle rect = AdjustRectForShadow(this.Rect);
                // The region from CreateBorderRegion is passed straight to FillRegion and is not
                // disposed here.
                drawParams.Graphics.FillRegion(drawParams.BackBrush, DrawUtility.CreateBorderRegion(rect, this.BorderStyle));
            }
            else
            {
                base.DrawBackColor(ref drawParams);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawForeground"/> and <see cref="TextUIElement.DrawText"/>.
        /// There is no need to callback to the base class if overridden unless the base class adds functionality.
        /// Only override this to alter how text is drawn.
        /// </summary>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            if (this.willDrawShadow)
            {
                Rectangle rect = AdjustRectForShadow(this.RectInsidePadding);
                drawParams.DrawString(rect, this.Text, this.MultiLine, this.WrapText);
            }
            else
            {
                base.DrawForeground(ref drawParams);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.DrawImageBackground"/>.
        /// There is no need to callback to the base class if overridden unless the base class adds functionality.
        /// </summary>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            if (this.willDrawShadow)
            {
                Rectangle imageBackgroundRect;

                // A transparent border lets the image background fill the whole rect. Otherwise it
                // stays inside the borders. Either way, the shadow strip is then removed.
                if (drawParams.AppearanceData.BorderAlpha == Alpha.Transparent)
                    imageBackgroundRect = this.Rect;
                else
                    imageBackgroundRect = this.RectInsideBorders;

                Rectangle adjustedRect = AdjustRectForShadow(imageBackgroundRect);
                drawParams.DrawImageBackground(ref drawParams.AppearanceData, adjustedRect, drawParams.InvalidRect, drawParams.IsElementEnabled);
            }
            else
            {
                base.DrawImageBackground(ref drawParams);
            }
        }

        /// <summary>
        /// See <see cref="TextUIElement.BorderStyle"/>.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get { return this.provider.NotificationBadgeSettingsResolved.BorderStyle; }
        }
    }
}
