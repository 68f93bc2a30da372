namespace Infragistics.Win.UltraWinEditors
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using System.Reflection;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinMaskedEdit;

    using Infragistics.Shared;

    

    /// <summary>
    /// Holds one kind of tickmark's settings (major, minor or midpoint) for a TrackBarEditor. Unset
    /// values fall back to defaults chosen by that kind and, for visibility, by the editor's view
    /// style.
    /// </summary>
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class TickmarkSettingsBase : Infragistics.Shared.SubObjectBase
    {
        #region Private Vars

        /// <summary>
        /// Defaults in pixels. Major and minor marks sit 11 from the track by default, while the
        /// midpoint marker sits on it (offset 0).
        /// </summary>
        public const int DefaultThickness = 1;
        public const int DefaultTrackOffset = 11;
        public const int DefaultMajorExtent = 5;
        public const int DefaultMinorExtent = 3;
        public const int DefaultMidpointExtent = 8;

        /// <summary>
        /// Protected so Clone in the subclasses can copy it onto the new instance.
        /// ShouldSerializeExtent and ResetExtent compare against it.
        /// </summary>
        protected int defaultExtent;

        private int extent;
        private int thickness = DefaultThickness;
        private int trackOffset;
        private int defaultOffset;
        private TickmarkType tickmarkType;
        private DefaultableBoolean visible;
        private TickmarkLocation tickmarkLocation;

        private TrackBarEditor trackBarEditor;

        private AppearanceHolder appearanceHolder;

        #endregion

        #region Constructor

        /// <summary>
        /// The tickmark kind fixes the default extent and offset for the life of the object.
        /// Example: Major starts with Extent 5 and TrackOffset 11, Midpoint with Extent 8 and
        /// TrackOffset 0.
        /// </summary>
        internal TickmarkSettingsBase(TrackBarEditor trackBarEditor, TickmarkType tickmarkType)
        {
            switch (tickmarkType)
            {
                case TickmarkType.Major:
                    this.defaultExtent = DefaultMajorExtent;
                    this.defaultOffset = DefaultTrackOffset;
                    break;
                case TickmarkType.Minor:
                    this.defaultExtent = DefaultMinorExtent;
                    this.defaultOffset = DefaultTrackOffset;
                    break;
                case TickmarkType.Midpoint:
                    this.defaultExtent = DefaultMidpointExtent;
                    this.defaultOffset = 0;
                    break;
                // An undefined kind gets the minor extent but keeps defaultOffset at 0, so its
                // TrackOffset starts at 0, not 11.
                default:
                    this.defaultExtent = DefaultMinorExtent;
                    break;
            }

            // Starting at the defaults makes ShouldSerializeExtent and ShouldSerializeTrackOffset
            // false on a fresh object.
            this.extent = this.defaultExtent;
            this.trackOffset = this.defaultOffset;

            this.tickmarkType = tickmarkType;
            this.trackBarEditor = trackBarEditor;
        }

        #endregion

        #region Public

        #region Appearance

        /// <summary>
        /// Determines the formatting attributes (i.e., colors, font, image, etc.) of the object to which it is applied.
        /// </summary>
        [LocalizedDescription("LD_TickmarkSettings_P_Appearance")]
        [LocalizedCategory("LC_Appearance")]
        public AppearanceBase Appearance
        {
            // Creates the holder on first read, so reading Appearance alone allocates it.
            // HasAppearance still reports the holder's own state.
            get
            {
                if ( null == this.appearanceHolder )
                {
                    this.appearanceHolder = new AppearanceHolder();
                    // Forwards changes inside the appearance to OnSubObjectPropChanged, which
                    // raises TickmarkAppearance.
                    this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }


                return this.appearanceHolder.Appearance;
            }
            set
            {
                // Assigns even when the value matches, if there is no holder or it holds no
                // appearance yet. A first assignment therefore always stores the value and
                // notifies.
                if ( this.appearanceHolder == null ||
                     !this.appearanceHolder.HasAppearance ||
                     value != this.appearanceHolder.Appearance )                         
                {
                    if ( null == this.appearanceHolder )
                    {
                        this.appearanceHolder = new AppearanceHolder();
                        this.appearanceHolder.SubObjectPropChanged += new PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }

                    this.appearanceHolder.Appearance = value;
                    this.NotifyPropChange( TrackBarPropertyIds.TickmarkAppearance );
                }


            }
        }

        /// <summary>
        /// Returns true if the object has an appearance object. 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HasAppearance
        {
            get
            {
                return null != this.appearanceHolder && this.appearanceHolder.HasAppearance;
            }			
        }

        /// <summary>
        /// Returns true if the Appearance property should be serialized.
        /// </summary>
        protected bool ShouldSerializeAppearance()
        {
            // HasAppearance guards the dereference, since appearanceHolder may still be null.
            return this.HasAppearance && this.appearanceHolder.ShouldSerialize();
        }


        /// <summary>
        ///  Resets the Appearance property back to its default setting.
        /// </summary>
        public void ResetAppearance()
        {
            // Without an appearance there is nothing to reset, and no change notification is
            // raised.
            if (this.HasAppearance)
            {
                this.appearanceHolder.Reset();
                this.NotifyPropChange(TrackBarPropertyIds.TickmarkAppearance);
            }
        }

        #endregion Appearance

        #region Extent
        /// <summary>
        /// Determines the height or width of the TickmarkSettingsBase.
        /// </summary>
        [LocalizedDescription("LD_TickmarkSettings_P_Extent")]
        [LocalizedCategory("LC_Appearance")]
        public int Extent
        {
            get
            {
                return this.extent;
            }

            set
            {
                // Assigning the current value returns before validation, so no cache clear and no
                // notification happen.
                if (this.extent == value)
                    return;

                // Zero is allowed; only negative values are rejected.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Extent", Shared.SR.GetString("LE_ArgumentOutOfRangeException_111"));

                this.extent = value;

                // Clear the cached properties if any since the cache is now out of sync with the
                // actual value of the particular property.
                //
                this.TrackBarEditor.StylePropertyCache.ClearCachedPropertyValues( );

                this.NotifyPropChange(TrackBarPropertyIds.TickmarkExtent);
            }
        }

        /// <summary>
        /// Returns the resolved tickmark extent.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ExtentResolved
        {
            // Resolution goes through the style cache only while an element is being edited.
            // Otherwise the raw Extent is returned.
            get
            {
                // If control is not in the middle of drawing itself
                //
                if (null == this.trackBarEditor.ElementBeingEdited)
                    return this.Extent;

                TrackBarElementCachedStyle cacheStyle;
                switch (this.tickmarkType)	
                {
                    case TickmarkType.Major: cacheStyle = TrackBarElementCachedStyle.Tickmark_Major_Extent; break;
                    case TickmarkType.Minor: cacheStyle = TrackBarElementCachedStyle.Tickmark_Minor_Extent; break;
                    case TickmarkType.Midpoint: cacheStyle = TrackBarElementCachedStyle.Tickmark_Midpoint_Extent; break;
                    // A kind with no cache slot skips the cache and returns the raw value.
                    default: return this.Extent;
                }

                // Check if the value has already been computed and retrieve it from the cache.
                //
                object resolvedValue;
                if ( ! this.TrackBarEditor.StylePropertyCache.GetCachedProperty( 
							this.TrackBarEditor.ElementBeingEdited.Owner, 
							this.TrackBarEditor.ElementBeingEdited.OwnerContext,
							cacheStyle, out resolvedValue ) )
                {
                    // If a cached value is not available, resolve and cache it.
                    //
                    resolvedValue = this.TrackBarEditor.StylePropertyCache.CachePropertyValue( 
										this.TrackBarEditor.ElementBeingEdited.Owner, 
										this.TrackBarEditor.ElementBeingEdited.OwnerContext,
										cacheStyle, this.extent, 
										this.defaultExtent, 
										this.defaultExtent);
                }

                // The cached object is assumed to be a boxed int, because only int values are
                // cached under the extent slots.
                return (int)resolvedValue;
            }
        }

        /// <summary>
        /// Returns true if the Extent property should be serialized.
        /// </summary>		
        protected bool ShouldSerializeExtent()
        {
            return this.extent != this.defaultExtent;
        }

        /// <summary>
        ///  Resets the Extent property back to its default setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetExtent()
        {
            this.Extent = defaultExtent;
        }

        #endregion Extent

        #region Location

        /// <summary>
        /// Determines the Location of the tickmarks relative to the track.
        /// </summary>
        [LocalizedDescription("LD_TickmarkSettings_P_Location")]
        [LocalizedCategory("LC_Appearance")]		
        public TickmarkLocation Location
        {
            get
            {
                return this.tickmarkLocation;
            }

            set
            {
                if (value == this.tickmarkLocation)
                    return;

                // Validate the enumeration
                if (!Enum.IsDefined(typeof(TickmarkLocation), value))
                    throw new InvalidEnumArgumentException("value", (int)value, typeof(TickmarkLocation));

                this.tickmarkLocation = value;

                // Clear the cached properties if any since the cache is now out of sync with the
                // actual value of the particular property.
                //
                this.TrackBarEditor.StylePropertyCache.ClearCachedPropertyValues( );

                this.NotifyPropChange(TrackBarPropertyIds.TickmarkLocation);
            }
        }

        /// <summary>
        /// Returns the resolved tickmark location. LocationResolved will never return 
        /// TickmarkLocation.Default.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TickmarkLocation LocationResolved
        {
            get
            {
                TickmarkLocation ordinal;
                TrackBarElementCachedStyle cacheStyle;
                switch (this.Type)	
                {
                    case TickmarkType.Major: 
                        ordinal = TickmarkLocation.BottomOrRight;
                        cacheStyle = TrackBarElementCachedStyle.Tickmark_Major_Location; 
                        break;
                    case TickmarkType.Minor: 
                        ordinal = TickmarkLocation.BottomOrRight;
                        cacheStyle = TrackBarElementCachedStyle.Tickmark_Minor_Location; 
                        break;

                    case TickmarkType.Midpoint: 
                        ordinal = TickmarkLocation.Center;
                        cacheStyle = TrackBarElementCachedStyle.Tickmark_Midpoint_Location; 
                        break;
                    default: 
                        ordinal = TickmarkLocation.BottomOrRight;
                        // An unknown kind shares the minor location cache slot, so it can read a
                        // value that was cached for minor tickmarks.
                        cacheStyle = TrackBarElementCachedStyle.Tickmark_Minor_Location; 
                        break;
                }

                if ( null == this.trackBarEditor.ElementBeingEdited )
                    return TickmarkLocation.Default == this.Location ? ordinal : this.Location;

                object resolvedValue;
                if ( !this.TrackBarEditor.StylePropertyCache.GetCachedProperty( 
							this.TrackBarEditor.ElementBeingEdited.Owner, 
							this.TrackBarEditor.ElementBeingEdited.OwnerContext,
							cacheStyle, out resolvedValue ) )
                {
                    resolvedValue = this.TrackBarEditor.StylePropertyCache.CachePropertyValue( 
										this.TrackBarEditor.ElementBeingEdited.Owner, 
										this.TrackBarEditor.ElementBeingEdited.OwnerContext,
										cacheStyle, this.Location,
										TickmarkLocation.Default, 
										ordinal);
                }

                return (TickmarkLocation)resolvedValue;
            }
        }

        /// <summary>
        /// Returns true if the Location property should be serialized.
        /// </summary>		
        protected bool ShouldSerializeLocation()
        {
            return this.tickmarkLocation != TickmarkLocation.Default;
        }

        /// <summary>
        ///  Resets the Location property back to its default setting.
        /// </summary>
        public void ResetLocation()
        {
            this.Location = TickmarkLocation.Default;
        }

        #endregion Location

        #region Thickness

        /// <summary>
        /// Determines the width or height of the TickmarkSettingsBase.
        /// </summary>
        [LocalizedDescription("LD_TickmarkSettings_P_Thickness")]
        [LocalizedCategory("LC_Appearance")]
        public int Thickness
        {
            get
            {
                return this.thickness;
            }

            set
            {
                if (this.thickness == value)
                    return;

                // As with Extent, zero thickness is accepted.
                if (value < 0)
                    throw new ArgumentOutOfRangeException("Thickness", Shared.SR.GetString("LE_ArgumentOutOfRangeException_111"));

                this.thickness = value;

                // Clear the cached properties if any since the cache is now out of sync with the
                // actual value of the particular property.
                //
                this.TrackBarEditor.StylePropertyCache.ClearCachedPropertyValues( );

                this.NotifyPropChange(TrackBarPropertyIds.TickmarkThickness);
            }
        }

        /// <summary>
        /// Returns the resolved tickmark thickness.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int ThicknessResolved
        {
            get
            {
                // If control is not in the middle of drawing itself, there is no point
                // in caching anything.
                //
                if (null == this.trackBarEditor.ElementBeingEdited)
                    return this.Thickness;

                TrackBarElementCachedStyle cacheStyle;
                switch (this.tickmarkType)	
                {
                    case TickmarkType.Major: cacheStyle = TrackBarElementCachedStyle.Tickmark_Major_Thickness; break;
                    case TickmarkType.Minor: cacheStyle = TrackBarElementCachedStyle.Tickmark_Minor_Thickness; break;
                    case TickmarkType.Midpoint: cacheStyle = TrackBarElementCachedStyle.Tickmark_Midpoint_Thickness; break;
                    default: return this.Thickness;
                }

                // Check if the value has already been computed and retrieve it from the cache.
                //
                object resolvedValue;
                if ( ! this.TrackBarEditor.StylePropertyCache.GetCachedProperty( 
							this.TrackBarEditor.ElementBeingEdited.Owner, 
							this.TrackBarEditor.ElementBeingEdited.OwnerContext,
							cacheStyle, out resolvedValue ) )
                {
                    // If a cached value is not available, resolve and cache it.
                    //
                    resolvedValue = this.TrackBarEditor.StylePropertyCache.CachePropertyValue( 
										this.TrackBarEditor.ElementBeingEdited.Owner, 
										this.TrackBarEditor.ElementBeingEdited.OwnerContext,
						                cacheStyle, this.thickness, 
										DefaultThickness, 
										DefaultThickness);
                }

                return (int)resolvedValue;
            }
        }

        /// <summary>
        /// Returns true if the Thickness property should be serialized.
        /// </summary>		
        protected bool ShouldSerializeThickness()
        {
            return this.thickness != TickmarkSettingsBase.DefaultThickness;
        }

        /// <summary>
        ///  Resets the Thickness property back to its default setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetThickness()
        {
            this.Thickness = TickmarkSettingsBase.DefaultThickness;
        }

        #endregion Thickness

        #region TrackOffset

        /// <summary>
        /// Determines the distance between the track and the tickmarks.
        /// </summary>
        [LocalizedDescription("LD_TickmarkSettings_P_TrackOffset")]
        [LocalizedCategory("LC_Appearance")]
        public int TrackOffset
        {
            get
            {
                return this.trackOffset;
            }

            set
            {
                if (this.trackOffset == value)
                    return;

                if (value < 0)
                    throw new ArgumentOutOfRangeException("TrackOffset", Shared.SR.GetString("LE_ArgumentOutOfRangeException_111"));

                // Unlike Extent, Location and Thickness, this setter does not clear the style
                // cache, because TrackOffset has no cached resolved value here.
                this.trackOffset = value;

                this.NotifyPropChange(TrackBarPropertyIds.TrackOffset);
            }
        }

        /// <summary>
        /// Returns true if the TrackOffset property should be serialized.
        /// </summary>		
        protected bool ShouldSerializeTrackOffset()
        {
            // Compares against the offset for this kind, so a midpoint offset of 11 is serialized
            // while a major offset of 11 is not.
            return this.trackOffset != this.defaultOffset;
        }

        /// <summary>
        ///  Resets the TrackOffset property back to its default setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetTrackOffset()
        {
            this.TrackOffset = defaultOffset;
        }

        #endregion TrackOffset

        #endregion //Public

        #region Internal

        /// <summary>
        /// Returns the type of the tickmark.
        /// </summary>
        protected TickmarkType Type
        {
            get
            {
                return this.tickmarkType;
            }
        }
        #endregion Internal

        #region Protected

        #region TrackBarEditor

        /// <summary>
        /// Returns the TrackBarEditor for the track.
        /// </summary>
        protected TrackBarEditor TrackBarEditor
        {
            get
            {
                return this.trackBarEditor;
            }
        }
        #endregion

        #endregion // Protected

        #region TrackBarEditorSettingsBase Implementation

        #region Visible

        /// <summary>
        /// Returns or sets a value determining whether tickmarks should be displayed. 
        /// </summary>
        /// <remarks>
        /// <para class="body">This is a tri-state property, with values of True, False, and Default. The TrackBar's ResolvedTickmarkStyle determines the behavior of this property.</para>
        /// </remarks>
        [LocalizedDescription("LD_TickmarkSettings_P_Visible")]
        [LocalizedCategory("LC_Appearance")]
        public DefaultableBoolean Visible
        {
            get
            {
                return this.visible;
            }

            set
            {
                if (this.visible != value)
                {
                    // The Enum.IsDefined check rejects out-of-range casts, but only when the value
                    // differs from the current one.
                    if (!System.Enum.IsDefined(typeof(DefaultableBoolean), value))
                        throw new InvalidEnumArgumentException("Visible", (int) value, typeof (DefaultableBoolean));

                    this.visible = value;

                    this.NotifyPropChange(TrackBarPropertyIds.TickmarkVisible);
                }
            }
        }

        /// <summary>
        /// Resolves the End Tickmark Visible property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool VisibleResolved
        {
            get
            {
                // An explicit True or False always wins over the view style.
                if (this.visible != DefaultableBoolean.Default)
                    return this.visible == DefaultableBoolean.True;

                // With Default, only Outlook style shows the minor marks and only Gauge style
                // shows the midpoint. Every other style hides all of them.
                switch (this.trackBarEditor.ViewStyleResolved)
                {
                    case TrackBarViewStyle.OutlookTrackBar: return this.Type == TickmarkType.Minor;
                    case TrackBarViewStyle.GaugeStyle: return this.Type == TickmarkType.Midpoint;
                    case TrackBarViewStyle.OfficeXPStyle: return false;
                    default: return false;
                }
            }
        }

        /// <summary>
        /// Returns true if the Visible property should be serialized.
        /// </summary>		
        protected bool ShouldSerializeVisible()
        {
            return this.visible != DefaultableBoolean.Default;
        }

        /// <summary>
        ///  Resets the Visible property back to its default setting.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public void ResetVisible()
        {
            this.Visible = DefaultableBoolean.Default;
        }

        #endregion

        #region Reset
        /// <summary>
        /// Resets the tickmark settings back to their default values.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual void Reset()
        {
            // Each Reset call goes through its property setter, so every value that actually
            // changes raises its own notification and, where applicable, clears the cache.
            this.ResetAppearance();
            this.ResetExtent();
            this.ResetLocation();
            this.ResetThickness();
            this.ResetTrackOffset();
            this.ResetVisible();
        }
        #endregion

        #region ShouldSerialize
        /// <summary>
        /// Returns true if there are any TickmarkSettingsBase property values changed (IsDirty is true).
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ShouldSerialize()
        {
            // Short-circuits on the first modified property, so any single change makes the whole
            // object serializable.
            return this.ShouldSerializeAppearance() ||
                   this.ShouldSerializeExtent() ||
                   this.ShouldSerializeLocation() ||
                   this.ShouldSerializeThickness() ||
                   this.ShouldSerializeTrackOffset() ||
                   this.ShouldSerializeVisible();
        }
        #endregion

        #endregion

        #region Event Handlers

        #region OnDispose

        /// <summary>
        /// Called by the base SubObject Dispose method.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.HasAppearance)
            {
                // The appearance is reset before the holder reference is dropped. When
                // HasAppearance is false the holder is kept.
                this.appearanceHolder.Reset();
                this.appearanceHolder = null;
            }

            base.OnDispose();
        }
        #endregion //OnDispose		

        #region OnSubObjectPropChanged

        /// <summary>
        /// Called internally when a property of a subobject has been modified.
        /// </summary>        
        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // Only changes from this object's own root appearance are turned into a
            // TickmarkAppearance notification. Every change is still passed to the base class.
            if (this.HasAppearance && this.appearanceHolder.RootAppearance == propChange.Source)
            {
                this.NotifyPropChange(TrackBarPropertyIds.TickmarkAppearance);
            }

            base.OnSubObjectPropChanged(propChange);
        }
        #endregion //OnSubObjectPropChanged

        #endregion //Event Handlers	
        #region ITag Implementation

        /// <summary>
        /// Generic property which can be used to store custom information about an object
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override object Tag
        {
            get 
            { 
                return base.Tag; 
            }

            set 
            { 
                base.Tag = value; 
            }
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty string keeps the designer's expandable property row free of any summary
            // text.
            return string.Empty;
        }

        #endregion

    }
}
