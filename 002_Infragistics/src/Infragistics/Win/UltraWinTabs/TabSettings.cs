/*
 * Holds the settings that control how a tab strip looks and behaves: where the tabs sit, how they
 * are sized, styled and captioned, their images, scrolling, and four appearances (tab area, tabs,
 * the selected tab and the hot-tracked tab). Each property setter compares the new value with the
 * stored one and then validates enum values or ranges. It stores the value and then calls
 * NotifyPropChange with the matching TabPropertyIds member, so assigning an unchanged value
 * neither throws nor notifies. Each appearance lives in an AppearanceHolder that is created on
 * first use, is given the current Appearances collection on every access, and has its change
 * events routed through OnSubObjectPropChanged. The Resolved properties turn Default choices into
 * concrete values, and Reset and ShouldSerialize walk the same list of settings against the same
 * default values.
 */
namespace Infragistics.Win.UltraWinTabs
{
    using Infragistics.Shared;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.Drawing.Design;
    using Infragistics.Win;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node with
    /// its settings listed beneath it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabSettings : SubObjectBase
    {
        // Fields
        private AppearancesCollection appearances;
        /// <summary>
        /// Stays null until TabAreaAppearance is first read or written; HasTabAreaAppearance,
        /// ShouldSerializeTabAreaAppearance and ResetTabAreaAppearance all treat a null holder as
        /// "no appearance set".
        /// </summary>
        private AppearanceHolder tabAreaAppearanceHolder;
        /// <summary>
        /// Several defaults are written out as literals in the field initializers, the DefaultValue
        /// attributes, Reset and ShouldSerialize rather than read from these constants. Changing a
        /// default therefore means updating every one of those places so they keep agreeing.
        /// </summary>
        private const bool HotTrackingDefault = true;
        private const bool ShowToolTipsDefault = true;
        private const int AutoSelectDelayDefault = 250;
        private const TabLocation TabLocationDefault = TabLocation.Top;
        private const bool ShowCloseButtonDefault = false;
        private const TabScrollButtons ScrollButtonsDefault = TabScrollButtons.Automatic;
        private const bool ShowButtonSeparatorsDefault = true;
        /// <summary>
        /// 0x10 is 16, so images default to 16 by 16 pixels. Size is a struct and cannot appear in
        /// a DefaultValue attribute, so ShouldSerializedImageSize and ResetImageSize compare with
        /// and restore this field instead.
        /// </summary>
        private static readonly Size ImageSizeDefault = new Size(0x10, 0x10);
        /// <summary>
        /// -1 means "no explicit width". The TabWidth setter accepts -1 and anything above it and
        /// throws for smaller values, so this is the lowest legal value.
        /// </summary>
        public const int TabWidthDefault = -1;
        /// <summary>
        /// Same "no explicit height" marker for TabHeight; IsTabHeightSet tests against -1
        /// literally.
        /// </summary>
        public const int TabHeightDefault = -1;
        private const ScaleImage ScaleImageDefault = ScaleImage.OnlyWhenNeeded;
        private const HotkeyPrefix HotKeyPrefixDefault = HotkeyPrefix.None;
        private const ScrollArrowStyle ScrollArrowStyleDefault = ScrollArrowStyle.VisualStudio;
        /// <summary>
        /// Default padding of 2 by 2. As with ImageSizeDefault, the default is kept in a static
        /// field because a Size cannot be an attribute argument.
        /// </summary>
        private static readonly Size PaddingDefault = new Size(2, 2);
        /// <summary>
        /// Default of 3 tabs per row; the TabsPerRow setter rejects values below 1.
        /// </summary>
        private const int TabsPerRowDefault = 3;
        /// <summary>
        /// A MaxTabWidth of 0 is the default and is allowed by the setter, which rejects only
        /// negative values.
        /// </summary>
        internal const int MaxTabWidthDefault = 0;
        /// <summary>
        /// Fields without an initializer start at their type's zero value. The enum-typed ones are
        /// validated only when assigned through their properties, not here.
        /// </summary>
        private TabSizing tabSizing;
        private UIElementButtonStyle tabButtonStyle;
        private TabStyle tabStyle;
        private DefaultableBoolean autoSelect;
        /// <summary>
        /// Initialized to match the DefaultValue(true) on HotTracking, so a fresh instance is not
        /// reported by ShouldSerialize.
        /// </summary>
        private bool hotTracking = true;
        private bool showToolTips = true;
        /// <summary>
        /// Starts at 250 to match DefaultValue(250); ShouldSerialize and Reset compare with and
        /// restore the literal 250.
        /// </summary>
        private int autoSelectDelay = 250;
        private AppearanceHolder tabAppearanceHolder;
        private AppearanceHolder selectedTabAppearanceHolder;
        private AppearanceHolder hotTrackTabAppearanceHolder;
        private TabLocation tabLocation;
        private bool showCloseButton;
        private TabScrollButtons scrollButtons = TabScrollButtons.Automatic;
        private bool showButtonSeparators = true;
        /// <summary>
        /// Compared with != in its setter and tested with IsDefault by
        /// ShouldSerializedInterTabSpacing; ResetInterTabSpacing sets DefaultableInteger.Default.
        /// </summary>
        private DefaultableInteger interTabSpacing;
        /// <summary>
        /// -1 marks "not set"; see TabWidthDefault.
        /// </summary>
        private int tabWidth = -1;
        private CaptionOrientation captionOrientation;
        private UIElementButtonStyle buttonStyle;
        /// <summary>
        /// -1 marks "not set"; IsTabHeightSet reports whether this has been changed.
        /// </summary>
        private int tabHeight = -1;
        private ScaleImage scaleImage = ScaleImage.OnlyWhenNeeded;
        /// <summary>
        /// Takes its start value from the static ImageSizeDefault, which is initialized before
        /// instance fields because static initialization completes before any instance is created.
        /// </summary>
        private Size imageSize = ImageSizeDefault;
        private HotkeyPrefix hotkeyPrefix;
        private ImageList imageList;
        private ScrollArrowStyle scrollArrowStyle = ScrollArrowStyle.VisualStudio;
        private Size padding = PaddingDefault;
        /// <summary>
        /// Matches TabsPerRowDefault; the setter keeps this at 1 or more.
        /// </summary>
        private int tabsPerRow = 3;
        /// <summary>
        /// Starts at 0, the same value the DefaultValue(0) attribute and Reset use.
        /// </summary>
        private int maxTabWidth;

        /// <summary>
        /// Hidden from the property grid and from designer code generation. Every appearance getter
        /// and setter copies this collection into its holder's Collection, so a new collection is
        /// picked up by a holder on its next access rather than at the moment of assignment.
        /// </summary>
        [DefaultValue((string)null), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual AppearancesCollection Appearances
        {
            get
            {
                return this.appearances;
            }
            set
            {
                // Reference comparison, so assigning the same collection object again raises no
                // notification.
                if (this.appearances != value)
                {
                    this.appearances = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.Appearances);
                }
            }
        }

        /// <summary>
        /// A plain flag with no validation; only a real change calls NotifyPropChange.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(true), LocalizedDescription("LD_TabSettings_P_HotTracking")]
        public virtual bool HotTracking
        {
            get
            {
                return this.hotTracking;
            }
            set
            {
                if (this.hotTracking != value)
                {
                    this.hotTracking = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.HotTracking);
                }
            }
        }

        /// <summary>
        /// Returns the appearance for the area behind the tabs. The holder is created lazily, and
        /// every read also refreshes the holder's Collection from Appearances, so a read has side
        /// effects on the holder.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_TabSettings_P_TabAreaAppearance")]
        public AppearanceBase TabAreaAppearance
        {
            get
            {
                // The handler is attached only here, when the holder is created, so each holder is
                // subscribed exactly once no matter how many times the property is read.
                if (this.tabAreaAppearanceHolder == null)
                {
                    this.tabAreaAppearanceHolder = new AppearanceHolder();
                    this.tabAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                // Refreshing Collection on each read keeps the holder in step with any replacement
                // of the Appearances collection made after the holder was created.
                this.tabAreaAppearanceHolder.Collection = this.Appearances;
                return this.tabAreaAppearanceHolder.Appearance;
            }
            set
            {
                // The assignment is skipped only when a holder exists, already has an appearance,
                // and the new value is that same object. Any other case goes ahead, including
                // assigning a value to a holder that has no appearance yet.
                if ((this.tabAreaAppearanceHolder == null) || (!this.tabAreaAppearanceHolder.HasAppearance || (value != this.tabAreaAppearanceHolder.Appearance)))
                {
                    // The setter may run before any read, so it repeats the lazy creation and
                    // subscription from the getter.
                    if (this.tabAreaAppearanceHolder == null)
                    {
                        this.tabAreaAppearanceHolder = new AppearanceHolder();
                        this.tabAreaAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    // Collection is set before Appearance so the holder already has the collection
                    // when it receives the new appearance.
                    this.tabAreaAppearanceHolder.Collection = this.Appearances;
                    this.tabAreaAppearanceHolder.Appearance = value;
                    // Raised after the holder is updated, so listeners see the new appearance when
                    // they read TabAreaAppearance.
                    this.NotifyPropChange((Enum)TabPropertyIds.TabAreaAppearance);
                }
            }
        }

        /// <summary>
        /// Reports false while the holder is still null; otherwise it defers to the holder's own
        /// HasAppearance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasTabAreaAppearance
        {
            get
            {
                if (this.tabAreaAppearanceHolder != null)
                {
                    return this.tabAreaAppearanceHolder.HasAppearance;
                }
                return false;
            }
        }

        /// <summary>
        /// Serializes only when an appearance exists and the holder itself says it has something to
        /// write. The HasTabAreaAppearance check also guarantees the holder is not null before
        /// ShouldSerialize is called on it.
        /// </summary>
        protected bool ShouldSerializeTabAreaAppearance()
        {
            if (this.HasTabAreaAppearance)
            {
                return this.tabAreaAppearanceHolder.ShouldSerialize();
            }
            return false;
        }

        /// <summary>
        /// Does nothing and raises no notification when no appearance is set. Otherwise it resets
        /// the holder and reports a TabAreaAppearance change.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTabAreaAppearance()
        {
            if (this.HasTabAreaAppearance)
            {
                this.tabAreaAppearanceHolder.Reset();
                this.NotifyPropChange((Enum)TabPropertyIds.TabAreaAppearance);
            }
        }

        /// <summary>
        /// Validation runs only when the value differs. For example, assigning (TabSizing)99 throws
        /// InvalidEnumArgumentException, but assigning the current value returns without checking
        /// anything.
        /// </summary>
        [DefaultValue(TabSizing.Default), LocalizedDescription("LD_TabSettings_P_TabSizing"), LocalizedCategory("LC_Appearance")]
        public virtual TabSizing TabSizing
        {
            get
            {
                return this.tabSizing;
            }
            set
            {
                if (this.tabSizing != value)
                {
                    if (!Enum.IsDefined(typeof(TabSizing), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(TabSizing));
                    }
                    this.tabSizing = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabSizing);
                }
            }
        }

        /// <summary>
        /// The effective sizing mode: an explicit choice is returned unchanged and Default becomes
        /// AutoSize. AutoSelectResolved reads this rather than TabSizing.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TabSizing TabSizingResolved
        {
            get
            {
                TabSizing tabSizing = this.TabSizing;
                if (tabSizing == TabSizing.Default)
                {
                    tabSizing = TabSizing.AutoSize;
                }
                return tabSizing;
            }
        }

        /// <summary>
        /// Has the same type as ButtonStyle but is stored separately and reported under its own
        /// TabPropertyIds member.
        /// </summary>
        [DefaultValue(UIElementButtonStyle.Default), LocalizedDescription("LD_TabSettings_P_TabButtonStyle"), LocalizedCategory("LC_Appearance")]
        public virtual UIElementButtonStyle TabButtonStyle
        {
            get
            {
                return this.tabButtonStyle;
            }
            set
            {
                if (this.tabButtonStyle != value)
                {
                    if (!Enum.IsDefined(typeof(UIElementButtonStyle), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(UIElementButtonStyle));
                    }
                    this.tabButtonStyle = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabButtonStyle);
                }
            }
        }

        /// <summary>
        /// Enum-validated like TabSizing; TabStyleResolved supplies the concrete style when this is
        /// left at Default.
        /// </summary>
        [DefaultValue(TabStyle.Default), LocalizedDescription("LD_TabSettings_P_TabStyle"), LocalizedCategory("LC_Appearance")]
        public virtual TabStyle TabStyle
        {
            get
            {
                return this.tabStyle;
            }
            set
            {
                if (this.tabStyle != value)
                {
                    if (!Enum.IsDefined(typeof(TabStyle), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(TabStyle));
                    }
                    this.tabStyle = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabStyle);
                }
            }
        }

        /// <summary>
        /// Returns any explicit style unchanged and maps Default to one fixed TabStyle member.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TabStyle TabStyleResolved
        {
            get
            {
                if (this.TabStyle != TabStyle.Default)
                {
                    return this.TabStyle;
                }
                return TabStyle.VisualStudio;
            }
        }

        /// <summary>
        /// A plain flag with a default of true; Reset and ShouldSerialize use the literal true.
        /// </summary>
        [DefaultValue(true), LocalizedDescription("LD_TabSettings_P_ShowToolTips"), LocalizedCategory("LC_Behavior")]
        public virtual bool ShowToolTips
        {
            get
            {
                return this.showToolTips;
            }
            set
            {
                if (this.showToolTips != value)
                {
                    this.showToolTips = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ShowToolTips);
                }
            }
        }

        /// <summary>
        /// A three-state setting whose Default case is settled by AutoSelectResolved from the tab
        /// sizing.
        /// </summary>
        [LocalizedCategory("LC_Behavior"), LocalizedDescription("LD_TabSettings_P_AutoSelect"), DefaultValue(DefaultableBoolean.Default)]
        public virtual DefaultableBoolean AutoSelect
        {
            get
            {
                return this.autoSelect;
            }
            set
            {
                if (this.autoSelect != value)
                {
                    this.autoSelect = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.AutoSelect);
                }
            }
        }

        /// <summary>
        /// Default turns into True only when the resolved sizing is Compressed; otherwise only an
        /// explicit True gives true. Examples: Default with TabSizing Default resolves sizing to
        /// AutoSize and gives false; Default with Compressed gives true; False with Compressed
        /// stays false.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual bool AutoSelectResolved
        {
            get
            {
                DefaultableBoolean autoSelect = this.AutoSelect;
                if ((autoSelect == DefaultableBoolean.Default) && (this.TabSizingResolved == TabSizing.Compressed))
                {
                    autoSelect = DefaultableBoolean.True;
                }
                return (autoSelect == DefaultableBoolean.True);
            }
        }

        /// <summary>
        /// Any int is stored as given. Reset restores 250 and ShouldSerialize compares with 250.
        /// </summary>
        [DefaultValue(250), LocalizedDescription("LD_TabSettings_P_AutoSelectDelay"), LocalizedCategory("LC_Behavior")]
        public virtual int AutoSelectDelay
        {
            get
            {
                return this.autoSelectDelay;
            }
            set
            {
                if (this.autoSelectDelay != value)
                {
                    this.autoSelectDelay = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.AutoSelectDelay);
                }
            }
        }

        /// <summary>
        /// Works the same way as TabAreaAppearance: a lazily created holder, its Collection
        /// refreshed on every access, and a TabAppearance notification on change.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), LocalizedDescription("LD_TabSettings_P_TabAppearance"), LocalizedCategory("LC_Appearance")]
        public AppearanceBase TabAppearance
        {
            get
            {
                if (this.tabAppearanceHolder == null)
                {
                    this.tabAppearanceHolder = new AppearanceHolder();
                    this.tabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                this.tabAppearanceHolder.Collection = this.Appearances;
                return this.tabAppearanceHolder.Appearance;
            }
            set
            {
                // Skips only when the same appearance object is already held; see the matching
                // check in TabAreaAppearance.
                if ((this.tabAppearanceHolder == null) || (!this.tabAppearanceHolder.HasAppearance || (value != this.tabAppearanceHolder.Appearance)))
                {
                    if (this.tabAppearanceHolder == null)
                    {
                        this.tabAppearanceHolder = new AppearanceHolder();
                        this.tabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    this.tabAppearanceHolder.Collection = this.Appearances;
                    this.tabAppearanceHolder.Appearance = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabAppearance);
                }
            }
        }

        /// <summary>
        /// False until the holder exists and the holder reports an appearance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasTabAppearance
        {
            get
            {
                if (this.tabAppearanceHolder != null)
                {
                    return this.tabAppearanceHolder.HasAppearance;
                }
                return false;
            }
        }

        /// <summary>
        /// The Has check both rules out a null holder and avoids serializing an empty holder.
        /// </summary>
        protected bool ShouldSerializeTabAppearance()
        {
            if (this.HasTabAppearance)
            {
                return this.tabAppearanceHolder.ShouldSerialize();
            }
            return false;
        }

        /// <summary>
        /// Notifies only when there was an appearance to clear.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTabAppearance()
        {
            if (this.HasTabAppearance)
            {
                this.tabAppearanceHolder.Reset();
                this.NotifyPropChange((Enum)TabPropertyIds.TabAppearance);
            }
        }

        /// <summary>
        /// The appearance for the selected tab, handled with the same lazy holder pattern as the
        /// other appearances and reported as SelectedTabAppearance.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_SelectedTabAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase SelectedTabAppearance
        {
            get
            {
                if (this.selectedTabAppearanceHolder == null)
                {
                    this.selectedTabAppearanceHolder = new AppearanceHolder();
                    this.selectedTabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                this.selectedTabAppearanceHolder.Collection = this.Appearances;
                return this.selectedTabAppearanceHolder.Appearance;
            }
            set
            {
                if ((this.selectedTabAppearanceHolder == null) || (!this.selectedTabAppearanceHolder.HasAppearance || (value != this.selectedTabAppearanceHolder.Appearance)))
                {
                    if (this.selectedTabAppearanceHolder == null)
                    {
                        this.selectedTabAppearanceHolder = new AppearanceHolder();
                        this.selectedTabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    this.selectedTabAppearanceHolder.Collection = this.Appearances;
                    this.selectedTabAppearanceHolder.Appearance = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.SelectedTabAppearance);
                }
            }
        }

        /// <summary>
        /// False while the selected-tab holder is null or holds no appearance.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasSelectedTabAppearance
        {
            get
            {
                if (this.selectedTabAppearanceHolder != null)
                {
                    return this.selectedTabAppearanceHolder.HasAppearance;
                }
                return false;
            }
        }

        /// <summary>
        /// Delegates to the holder only after confirming an appearance exists.
        /// </summary>
        protected bool ShouldSerializeSelectedTabAppearance()
        {
            if (this.HasSelectedTabAppearance)
            {
                return this.selectedTabAppearanceHolder.ShouldSerialize();
            }
            return false;
        }

        /// <summary>
        /// A no-op unless an appearance was set.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetSelectedTabAppearance()
        {
            if (this.HasSelectedTabAppearance)
            {
                this.selectedTabAppearanceHolder.Reset();
                this.NotifyPropChange((Enum)TabPropertyIds.SelectedTabAppearance);
            }
        }

        /// <summary>
        /// The appearance for the hot-tracked tab, built like the others and reported as
        /// HotTrackTabAppearance.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_HotTrackTabAppearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public AppearanceBase HotTrackTabAppearance
        {
            get
            {
                if (this.hotTrackTabAppearanceHolder == null)
                {
                    this.hotTrackTabAppearanceHolder = new AppearanceHolder();
                    this.hotTrackTabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                this.hotTrackTabAppearanceHolder.Collection = this.Appearances;
                return this.hotTrackTabAppearanceHolder.Appearance;
            }
            set
            {
                if ((this.hotTrackTabAppearanceHolder == null) || (!this.hotTrackTabAppearanceHolder.HasAppearance || (value != this.hotTrackTabAppearanceHolder.Appearance)))
                {
                    if (this.hotTrackTabAppearanceHolder == null)
                    {
                        this.hotTrackTabAppearanceHolder = new AppearanceHolder();
                        this.hotTrackTabAppearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    this.hotTrackTabAppearanceHolder.Collection = this.Appearances;
                    this.hotTrackTabAppearanceHolder.Appearance = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.HotTrackTabAppearance);
                }
            }
        }

        /// <summary>
        /// False while the hot-track holder is null or empty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasHotTrackTabAppearance
        {
            get
            {
                if (this.hotTrackTabAppearanceHolder != null)
                {
                    return this.hotTrackTabAppearanceHolder.HasAppearance;
                }
                return false;
            }
        }

        /// <summary>
        /// Same guard-then-delegate pattern as the other ShouldSerialize methods.
        /// </summary>
        protected bool ShouldSerializeHotTrackTabAppearance()
        {
            if (this.HasHotTrackTabAppearance)
            {
                return this.hotTrackTabAppearanceHolder.ShouldSerialize();
            }
            return false;
        }

        /// <summary>
        /// Clears the hot-track appearance and notifies only if one was present.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetHotTrackTabAppearance()
        {
            if (this.HasHotTrackTabAppearance)
            {
                this.hotTrackTabAppearanceHolder.Reset();
                this.NotifyPropChange((Enum)TabPropertyIds.HotTrackTabAppearance);
            }
        }

        /// <summary>
        /// Along with CaptionOrientation, this drives CaptionOrientationResolved; IsVerticalTab
        /// reads it directly.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(TabLocation.Top), LocalizedDescription("LD_TabSettings_P_TabLocation")]
        public virtual TabLocation TabLocation
        {
            get
            {
                return this.tabLocation;
            }
            set
            {
                if (this.tabLocation != value)
                {
                    if (!Enum.IsDefined(typeof(TabLocation), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(TabLocation));
                    }
                    this.tabLocation = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabLocation);
                }
            }
        }

        /// <summary>
        /// Off by default; Reset and ShouldSerialize use false.
        /// </summary>
        [DefaultValue(false), LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_ShowCloseButton")]
        public virtual bool ShowCloseButton
        {
            get
            {
                return this.showCloseButton;
            }
            set
            {
                if (this.showCloseButton != value)
                {
                    this.showCloseButton = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ShowCloseButton);
                }
            }
        }

        /// <summary>
        /// Enum-validated when changed; the default is Automatic.
        /// </summary>
        [LocalizedDescription("LD_TabSettings_P_ScrollButtons"), LocalizedCategory("LC_Appearance"), DefaultValue(TabScrollButtons.Automatic)]
        public virtual TabScrollButtons ScrollButtons
        {
            get
            {
                return this.scrollButtons;
            }
            set
            {
                if (this.scrollButtons != value)
                {
                    if (!Enum.IsDefined(typeof(TabScrollButtons), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(TabScrollButtons));
                    }
                    this.scrollButtons = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ScrollButtons);
                }
            }
        }

        /// <summary>
        /// On by default; ShouldSerialize counts it only when it has been turned off.
        /// </summary>
        [DefaultValue(true), LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_ShowButtonSeparators")]
        public virtual bool ShowButtonSeparators
        {
            get
            {
                return this.showButtonSeparators;
            }
            set
            {
                if (this.showButtonSeparators != value)
                {
                    this.showButtonSeparators = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ShowButtonSeparators);
                }
            }
        }

        /// <summary>
        /// Has no DefaultValue attribute; ShouldSerialize consults ShouldSerializedInterTabSpacing
        /// for this setting instead.
        /// </summary>
        [LocalizedDescription("LD_TabSettings_P_InterTabSpacing"), LocalizedCategory("LC_Appearance")]
        public virtual DefaultableInteger InterTabSpacing
        {
            get
            {
                return this.interTabSpacing;
            }
            set
            {
                if (this.interTabSpacing != value)
                {
                    this.interTabSpacing = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.InterTabSpacing);
                }
            }
        }

        /// <summary>
        /// True whenever the stored DefaultableInteger is not its default, which makes
        /// ShouldSerialize return true.
        /// </summary>
        protected virtual bool ShouldSerializedInterTabSpacing()
        {
            return !this.interTabSpacing.IsDefault;
        }

        /// <summary>
        /// Goes through the property setter, so it notifies only if the value actually changes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetInterTabSpacing()
        {
            this.InterTabSpacing = DefaultableInteger.Default;
        }

        /// <summary>
        /// -1 means "no explicit width", and 0 or more is stored as given. For example, -1 and 0
        /// are accepted while -2 throws ArgumentOutOfRangeException; the check runs only when the
        /// value differs from the current one.
        /// </summary>
        [DefaultValue(-1), LocalizedDescription("LD_TabSettings_P_TabWidth"), LocalizedCategory("LC_Appearance")]
        public virtual int TabWidth
        {
            get
            {
                return this.tabWidth;
            }
            set
            {
                if (this.tabWidth != value)
                {
                    if (value < -1)
                    {
                        throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_161"));
                    }
                    this.tabWidth = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabWidth);
                }
            }
        }

        /// <summary>
        /// Either a fixed orientation (Horizontal and its plus-90/180/270 variants) or a
        /// Default-based one that CaptionOrientationResolved interprets relative to TabLocation.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(CaptionOrientation.Default), LocalizedDescription("LD_TabSettings_P_CaptionOrientation")]
        public virtual CaptionOrientation CaptionOrientation
        {
            get
            {
                return this.captionOrientation;
            }
            set
            {
                if (this.captionOrientation != value)
                {
                    if (!Enum.IsDefined(typeof(CaptionOrientation), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(CaptionOrientation));
                    }
                    this.captionOrientation = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.CaptionOrientation);
                }
            }
        }

        /// <summary>
        /// Fixed orientations are returned unchanged. Default-based ones start from a base set by
        /// TabLocation (Top and Bottom give Horizontal, Left gives plus 270, Right gives plus 90)
        /// and add their offset, wrapping at 360. For example, DefaultPlus90 on Left gives
        /// 270+90=360, which is Horizontal, and DefaultPlus270 on Right gives 90+270=360, also
        /// Horizontal.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CaptionOrientation CaptionOrientationResolved
        {
            get
            {
                CaptionOrientation captionOrientation = this.CaptionOrientation;
                switch (captionOrientation)
                {
                    case CaptionOrientation.Default:
                        // With no offset, the caption reads along the tab: horizontal on the top
                        // and bottom edges, turned 270 on the left and 90 on the right.
                        switch (this.TabLocation)
                        {
                            case TabLocation.Top:
                            case TabLocation.Bottom:
                                return CaptionOrientation.Horizontal;

                            case TabLocation.Left:
                                return CaptionOrientation.HorizontalPlus270;

                            case TabLocation.Right:
                                return CaptionOrientation.HorizontalPlus90;
                        }
                        // A TabLocation outside the four handled values falls out of the inner
                        // switch and reaches the final Horizontal return.
                        break;

                    case CaptionOrientation.Horizontal:
                    case CaptionOrientation.HorizontalPlus90:
                    case CaptionOrientation.HorizontalPlus180:
                    case CaptionOrientation.HorizontalPlus270:
                        return this.CaptionOrientation;

                    // Adds 90 to the base: Top and Bottom 0+90=90, Left 270+90=360 which is
                    // Horizontal, Right 90+90=180.
                    case CaptionOrientation.DefaultPlus90:
                        switch (this.TabLocation)
                        {
                            case TabLocation.Top:
                            case TabLocation.Bottom:
                                return CaptionOrientation.HorizontalPlus90;

                            case TabLocation.Left:
                                return CaptionOrientation.Horizontal;

                            case TabLocation.Right:
                                return CaptionOrientation.HorizontalPlus180;
                        }
                        break;

                    // Adds 180 to the base: Top and Bottom give 180, Left 270+180=450 which is 90,
                    // Right 90+180=270.
                    case CaptionOrientation.DefaultPlus180:
                        switch (this.TabLocation)
                        {
                            case TabLocation.Top:
                            case TabLocation.Bottom:
                                return CaptionOrientation.HorizontalPlus180;

                            case TabLocation.Left:
                                return CaptionOrientation.HorizontalPlus90;

                            case TabLocation.Right:
                                return CaptionOrientation.HorizontalPlus270;
                        }
                        break;

                    // Adds 270 to the base: Top and Bottom give 270, Left 270+270=540 which is
                    // 180, Right 90+270=360 which is Horizontal.
                    case CaptionOrientation.DefaultPlus270:
                        switch (this.TabLocation)
                        {
                            case TabLocation.Top:
                            case TabLocation.Bottom:
                                return CaptionOrientation.HorizontalPlus270;

                            case TabLocation.Left:
                                return CaptionOrientation.HorizontalPlus180;

                            case TabLocation.Right:
                                return CaptionOrientation.Horizontal;
                        }
                        break;
                }
                // Reached for an orientation value not listed above or a location not matched by
                // an inner switch.
                return CaptionOrientation.Horizontal;
            }
        }

        /// <summary>
        /// Depends only on TabLocation: true for Left and Right regardless of how the caption is
        /// turned.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsVerticalTab
        {
            get
            {
                switch (this.TabLocation)
                {
                    case TabLocation.Left:
                    case TabLocation.Right:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when the resolved caption is turned a quarter turn (90 or 270). For example, Left
        /// with Default resolves to plus 270 and gives true, while Left with DefaultPlus90 resolves
        /// to Horizontal and gives false.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool IsVerticalCaption
        {
            get
            {
                switch (this.CaptionOrientationResolved)
                {
                    case CaptionOrientation.HorizontalPlus90:
                    case CaptionOrientation.HorizontalPlus270:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True for the resolved orientations past 90 (180 and 270). Right with Default resolves to
        /// plus 90, which is vertical but not rotated; Left with Default resolves to plus 270,
        /// which is both.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        protected internal bool IsRotatedCaption
        {
            get
            {
                switch (this.CaptionOrientationResolved)
                {
                    case CaptionOrientation.HorizontalPlus180:
                    case CaptionOrientation.HorizontalPlus270:
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Has the same type and validation as TabButtonStyle but is stored and reported
        /// separately.
        /// </summary>
        [DefaultValue(UIElementButtonStyle.Default), LocalizedDescription("LD_TabSettings_P_ButtonStyle"), LocalizedCategory("LC_Appearance")]
        public virtual UIElementButtonStyle ButtonStyle
        {
            get
            {
                return this.buttonStyle;
            }
            set
            {
                if (this.buttonStyle != value)
                {
                    if (!Enum.IsDefined(typeof(UIElementButtonStyle), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(UIElementButtonStyle));
                    }
                    this.buttonStyle = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ButtonStyle);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as TabWidth: -1 means "not set", values -1 and up are accepted,
        /// and smaller values throw.
        /// </summary>
        [DefaultValue(-1), LocalizedDescription("LD_TabSettings_P_TabHeight"), LocalizedCategory("LC_Appearance")]
        public virtual int TabHeight
        {
            get
            {
                return this.tabHeight;
            }
            set
            {
                if (this.tabHeight != value)
                {
                    if (value < -1)
                    {
                        throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_161"));
                    }
                    this.tabHeight = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabHeight);
                }
            }
        }

        /// <summary>
        /// True for any height other than -1, including 0.
        /// </summary>
        internal bool IsTabHeightSet
        {
            get
            {
                return (this.TabHeight != -1);
            }
        }

        /// <summary>
        /// The public name is plural while the backing field is singular; both refer to the same
        /// value.
        /// </summary>
        [DefaultValue(ScaleImage.OnlyWhenNeeded), LocalizedDescription("LD_TabSettings_P_ScaleImages"), LocalizedCategory("LC_Appearance")]
        public virtual ScaleImage ScaleImages
        {
            get
            {
                return this.scaleImage;
            }
            set
            {
                if (this.scaleImage != value)
                {
                    if (!Enum.IsDefined(typeof(ScaleImage), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(ScaleImage));
                    }
                    this.scaleImage = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ScaleImages);
                }
            }
        }

        /// <summary>
        /// Has no DefaultValue attribute because a Size cannot be an attribute argument; the
        /// default lives in ImageSizeDefault. A value that fails the setter's guard raises
        /// NotSupportedException rather than an argument exception.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_ImageSize")]
        public virtual Size ImageSize
        {
            get
            {
                return this.imageSize;
            }
            set
            {
                if (this.imageSize != value)
                {
                    if ((value.Width < 0) || (value.Width < 0))
                    {
                        throw new NotSupportedException(SR.GetString("LE_NotSupportedException_162"));
                    }
                    this.imageSize = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ImageSize);
                }
            }
        }

        /// <summary>
        /// Size compares by value, so any Size of 16 by 16 counts as the default even if it is a
        /// different instance from ImageSizeDefault.
        /// </summary>
        protected virtual bool ShouldSerializedImageSize()
        {
            return (this.ImageSize != ImageSizeDefault);
        }

        /// <summary>
        /// Assigns through the setter, so it notifies only when the size actually changes.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetImageSize()
        {
            this.ImageSize = ImageSizeDefault;
        }

        /// <summary>
        /// Uses the System.Drawing.Text enum. The default is given as a type plus the member name
        /// "None" and is validated with Enum.IsDefined like the other enums.
        /// </summary>
        [LocalizedDescription("LD_TabSettings_P_HotkeyPrefix"), DefaultValue(typeof(HotkeyPrefix), "None"), LocalizedCategory("LC_Appearance")]
        public virtual HotkeyPrefix HotkeyPrefix
        {
            get
            {
                return this.hotkeyPrefix;
            }
            set
            {
                if (this.hotkeyPrefix != value)
                {
                    if (!Enum.IsDefined(typeof(HotkeyPrefix), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(HotkeyPrefix));
                    }
                    this.hotkeyPrefix = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.HotkeyPrefix);
                }
            }
        }

        /// <summary>
        /// Compared by reference; null is the default, and ShouldSerialize reports any non-null
        /// list.
        /// </summary>
        [DefaultValue((string)null), LocalizedDescription("LD_TabSettings_P_ImageList"), LocalizedCategory("LC_Appearance")]
        public virtual ImageList ImageList
        {
            get
            {
                return this.imageList;
            }
            set
            {
                if (this.imageList != value)
                {
                    this.imageList = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ImageList);
                }
            }
        }

        /// <summary>
        /// Enum-validated when changed; Reset and ShouldSerialize use the same default member as
        /// the field initializer.
        /// </summary>
        [DefaultValue(ScrollArrowStyle.VisualStudio), LocalizedDescription("LD_TabSettings_P_ScrollArrowStyle"), LocalizedCategory("LC_Appearance")]
        public virtual ScrollArrowStyle ScrollArrowStyle
        {
            get
            {
                return this.scrollArrowStyle;
            }
            set
            {
                if (this.scrollArrowStyle != value)
                {
                    if (!Enum.IsDefined(typeof(ScrollArrowStyle), value))
                    {
                        throw new InvalidEnumArgumentException("value", (int)value, typeof(ScrollArrowStyle));
                    }
                    this.scrollArrowStyle = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.ScrollArrowStyle);
                }
            }
        }

        /// <summary>
        /// Uses the same pattern as ImageSize: no attribute default, a static default field, and a
        /// NotSupportedException guard in the setter.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), LocalizedDescription("LD_TabSettings_P_Padding")]
        public virtual Size Padding
        {
            get
            {
                return this.padding;
            }
            set
            {
                if (this.padding != value)
                {
                    if ((value.Width < 0) || (value.Width < 0))
                    {
                        throw new NotSupportedException(SR.GetString("LE_NotSupportedException_163"));
                    }
                    this.padding = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.Padding);
                }
            }
        }

        /// <summary>
        /// A value comparison against 2 by 2; any other padding makes ShouldSerialize return true.
        /// </summary>
        protected virtual bool ShouldSerializedPadding()
        {
            return (this.Padding != PaddingDefault);
        }

        /// <summary>
        /// Restores 2 by 2 through the setter, so it raises a notification only if the padding
        /// changed.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetPadding()
        {
            this.Padding = PaddingDefault;
        }

        /// <summary>
        /// Must be at least 1. For example, 0 or -3 throws ArgumentOutOfRangeException, while 1 is
        /// accepted.
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(3), LocalizedDescription("LD_TabSettings_P_TabsPerRow")]
        public virtual int TabsPerRow
        {
            get
            {
                return this.tabsPerRow;
            }
            set
            {
                if (this.tabsPerRow != value)
                {
                    if (value < 1)
                    {
                        throw new ArgumentOutOfRangeException(SR.GetString("LE_ArgumentOutOfRangeException_164"));
                    }
                    this.tabsPerRow = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.TabsPerRow);
                }
            }
        }

        /// <summary>
        /// 0 is both the default and the smallest value allowed. For example, -5 throws
        /// ArgumentOutOfRangeException with the formatted message "MaxTabWidth must be at least 0".
        /// </summary>
        [LocalizedCategory("LC_Appearance"), DefaultValue(0), LocalizedDescription("LD_TabSettings_P_MaxTabWidth")]
        public virtual int MaxTabWidth
        {
            get
            {
                return this.maxTabWidth;
            }
            set
            {
                if (this.maxTabWidth != value)
                {
                    if (value < 0)
                    {
                        throw new ArgumentOutOfRangeException("value", value, string.Format("MaxTabWidth must be at least {0}", 0));
                    }
                    this.maxTabWidth = value;
                    this.NotifyPropChange((Enum)TabPropertyIds.MaxTabWidth);
                }
            }
        }

        /// <summary>
        /// Maps a change coming from inside an appearance to that appearance's property id. It
        /// compares propChange.Source with each holder's RootAppearance in a fixed order (tab area,
        /// hot track, selected, tab) and reports only the first match, passing the original
        /// propChange along. Each Has check guarantees the holder is not null before RootAppearance
        /// is read. The base call runs in every case, whether or not a holder matched.
        /// </summary>
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            if (this.HasTabAreaAppearance && (propChange.Source == this.tabAreaAppearanceHolder.RootAppearance))
            {
                this.NotifyPropChange((Enum)TabPropertyIds.TabAreaAppearance, propChange);
            }
            else if (this.HasHotTrackTabAppearance && (propChange.Source == this.hotTrackTabAppearanceHolder.RootAppearance))
            {
                this.NotifyPropChange((Enum)TabPropertyIds.HotTrackTabAppearance, propChange);
            }
            else if (this.HasSelectedTabAppearance && (propChange.Source == this.selectedTabAppearanceHolder.RootAppearance))
            {
                this.NotifyPropChange((Enum)TabPropertyIds.SelectedTabAppearance, propChange);
            }
            else if (this.HasTabAppearance && (propChange.Source == this.tabAppearanceHolder.RootAppearance))
            {
                this.NotifyPropChange((Enum)TabPropertyIds.TabAppearance, propChange);
            }
            base.OnSubObjectPropChanged(propChange);
        }

        /// <summary>
        /// Restores every setting through its property setter or its Reset method, so each setting
        /// that actually changes raises its own notification and settings already at default raise
        /// none. The Appearances collection itself is left as it is.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual void Reset()
        {
            this.HotTracking = true;
            this.ResetHotTrackTabAppearance();
            this.ResetImageSize();
            this.ResetInterTabSpacing();
            this.ResetPadding();
            this.ResetSelectedTabAppearance();
            this.ResetTabAppearance();
            this.ResetTabAreaAppearance();
            // Tag is not declared in this class; its reset is handled by ResetTag.
            this.ResetTag();
            this.TabSizing = TabSizing.Default;
            this.TabButtonStyle = UIElementButtonStyle.Default;
            this.TabStyle = TabStyle.Default;
            this.AutoSelect = DefaultableBoolean.Default;
            this.AutoSelectDelay = 250;
            this.ShowToolTips = true;
            this.TabLocation = TabLocation.Top;
            this.ShowCloseButton = false;
            this.ShowButtonSeparators = true;
            this.ScrollButtons = TabScrollButtons.Automatic;
            // -1 is the smallest value the TabWidth setter accepts, so this assignment never
            // throws.
            this.TabWidth = -1;
            this.CaptionOrientation = CaptionOrientation.Default;
            this.ButtonStyle = UIElementButtonStyle.Default;
            this.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            this.ImageList = null;
            this.ScrollArrowStyle = ScrollArrowStyle.VisualStudio;
            // 3 passes the setter's minimum of 1.
            this.TabsPerRow = 3;
            this.TabHeight = -1;
            this.ScaleImages = ScaleImage.OnlyWhenNeeded;
            this.MaxTabWidth = 0;
        }

        /// <summary>
        /// True when any setting differs from its default. The || chain stops at the first setting
        /// that differs. Appearances count only when their holder has something to serialize, and
        /// InterTabSpacing, ImageSize and Padding are checked through their helper methods because
        /// they have no DefaultValue attribute.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerialize()
        {
            if ((((((((!this.HotTracking || this.ShouldSerializeTabAreaAppearance()) || ((this.TabSizing != TabSizing.Default) || (this.TabButtonStyle != UIElementButtonStyle.Default))) || ((this.TabStyle != TabStyle.Default) || (!this.ShowToolTips || (this.AutoSelect != DefaultableBoolean.Default)))) || ((this.AutoSelectDelay != 250) || (this.ShouldSerializeTabAppearance() || this.ShouldSerializeSelectedTabAppearance()))) || ((this.ShouldSerializeHotTrackTabAppearance() || (this.TabLocation != TabLocation.Top)) || (this.ShowCloseButton || (this.ScrollButtons != TabScrollButtons.Automatic)))) || ((((!this.ShowButtonSeparators || this.ShouldSerializedInterTabSpacing()) || ((this.TabWidth != -1) || (this.CaptionOrientation != CaptionOrientation.Default))) || (((this.ButtonStyle != UIElementButtonStyle.Default) || (this.TabHeight != -1)) || (((this.ScaleImages != ScaleImage.OnlyWhenNeeded) || this.ShouldSerializedImageSize()) || (HotkeyPrefix.None != this.HotkeyPrefix)))) || (this.ImageList != null))) || (this.ScrollArrowStyle != ScrollArrowStyle.VisualStudio)) || this.ShouldSerializedPadding())
            {
                return true;
            }
            // This is the last check in the chain. With every other setting at its default, the
            // result depends only on whether TabsPerRow still equals 3 and MaxTabWidth still
            // equals 0.
            return ((this.TabsPerRow != 3) || (this.MaxTabWidth != 0));
        }
    }
}
