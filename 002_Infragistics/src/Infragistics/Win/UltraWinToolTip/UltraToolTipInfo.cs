using System;
using System.ComponentModel;
using Infragistics.Shared;
namespace Infragistics.Win.UltraWinToolTip
{
	// Type Converter
	[System.ComponentModel.TypeConverter(typeof(UltraToolTipInfo.UltraToolTipInfoConverter))]
    public class UltraToolTipInfo : Infragistics.Shared.SubObjectBase
    {
        private System.String					  toolTipText						= System.String.Empty;
        private Infragistics.Win.ToolTipImage     toolTipImage                      = new Infragistics.Win.ToolTipImage();
        private System.String                     toolTipTitle                      = null;
        private Infragistics.Win.AppearanceHolder appearanceHolder                  = null;
        private Infragistics.Win.AppearanceHolder toolTipTitleAppearanceHolder      = null;
        private Infragistics.Win.DefaultableBoolean enabled                         = DefaultableBoolean.Default;

        private System.String toolTipTextFormatted = string.Empty;
        private Infragistics.Win.ToolTipTextStyle toolTipTextStyle;


        /// <summary>
        /// Initializes a new instance of the <see cref="UltraToolTipInfo"/> class.
        /// </summary>
        public UltraToolTipInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UltraToolTipInfo"/> class.
        /// </summary>
        /// <param name="toolTipText">Text of the tool tip.</param>
        /// <param name="toolTipImage">Image displayed in the tool tip.</param>
        /// <param name="toolTipTitle">Title of the tool tip.</param>
        /// <param name="enabled">Tool tip visibility.</param>
        public UltraToolTipInfo(System.String toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {            
            // This goes through the property so that a null text is stored as an empty string and
            // ToolTipText is never null.
            this.ToolTipText  = toolTipText;
            // The image, title and enabled state are written straight to the fields. This raises
            // no change notification while the object is being built, and a null image or title is
            // kept as given.
            this.toolTipImage = toolTipImage;
            this.toolTipTitle = toolTipTitle;
            this.enabled      = enabled;
        }

        #region ToolTipAppearance

        /// <summary>
        /// Gets or sets the Appearance associated with the tool tip.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_Appearance")]
        public Infragistics.Win.AppearanceBase Appearance
        {
            get
            {
                // The holder is created on first read and hooked to SubObjectPropChangeHandler.
                // Later edits made inside the returned appearance then reach
                // OnSubObjectPropChanged and are forwarded as an Appearance change.
                if (null == this.appearanceHolder)
                {
                    this.appearanceHolder = new Infragistics.Win.AppearanceHolder();
                    this.appearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                return this.appearanceHolder.Appearance;
            }
            set
            {
                // The value is assigned when no holder exists, when the holder has no appearance
                // yet, or when the value differs from the current one. Setting the same allocated
                // appearance again raises no notification.
                if (null == this.appearanceHolder || 
                    false == this.appearanceHolder.HasAppearance || 
                    value != this.appearanceHolder.Appearance)
                {
                    // The holder is created here the same way as in the getter, so that a holder
                    // made by the setter also forwards nested changes.
                    if (null == this.appearanceHolder)
                    {
                        this.appearanceHolder = new Infragistics.Win.AppearanceHolder();
                        this.appearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    appearanceHolder.Appearance = value;
                    this.NotifyPropChange(ToolTipPropertyIds.Appearance);
                }
            }
        }

        /// <summary>
        /// Returns true if the object has an appearance allocated
        /// </summary>
        internal bool HasAppearance
        {
            get
            {
                // This does not allocate a holder. ShouldSerialize and Reset can therefore ask
                // about the appearance without creating one as a side effect, whereas reading the
                // Appearance property would create one.
                return this.appearanceHolder == null ? false : this.appearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Returns true if the Appearance property is non-empty.
        /// </summary>
        /// <returns>Returns true/false</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeAppearance()
        {
            // When no appearance is allocated this returns false without touching the holder.
            return this.HasAppearance ? this.appearanceHolder.ShouldSerialize() : false;
        }

        /// <summary>
        /// Resets the Appearance property to its default state
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ResetAppearance()
        {
            // With nothing allocated there is nothing to reset, so no notification is raised.
            if (this.HasAppearance)
            {
                this.appearanceHolder.Reset();
                this.NotifyPropChange(ToolTipPropertyIds.Appearance);
            }
        }
        
        #endregion

        #region Enabled

        [LocalizedCategory("LC_Behavior")]
        [LocalizedDescription("LD_UltraToolTip_P_Enabled")]
        public Infragistics.Win.DefaultableBoolean Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    NotifyPropChange(ToolTipPropertyIds.Enabled);
                }
            }
        }
        /// <summary>
        /// Returns true if the Enabled property is not equal to DefaultableBoolean.Default
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeEnabled()
        {
            return this.enabled != Infragistics.Win.DefaultableBoolean.Default;
        }

        /// <summary>
        /// Resets the Enabled property to DefaultableBoolean.Default
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetEnabled()
        {
            this.Enabled = DefaultableBoolean.Default;
        }

        #endregion

        #region ToolTipTitleAppearance

        /// <summary>
        /// Gets or sets the Appearance associated with the tool tip's title.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_ToolTipTitleAppearance")]
        public Infragistics.Win.AppearanceBase ToolTipTitleAppearance
        {
            get
            {
                // Lazy creation and subscription work as for Appearance, so edits to the returned
                // title appearance are forwarded as a ToolTipTitleAppearance change.
                if (null == this.toolTipTitleAppearanceHolder)
                {
                    this.toolTipTitleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
                    this.toolTipTitleAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
                }
                return this.toolTipTitleAppearanceHolder.Appearance;
            }
            set
            {
                // The same three-way test as the Appearance setter: no holder, no appearance
                // allocated, or a different value.
                if (null == this.toolTipTitleAppearanceHolder ||
                    false == this.toolTipTitleAppearanceHolder.HasAppearance ||
                    value != this.toolTipTitleAppearanceHolder.Appearance)
                {
                    if (null == this.toolTipTitleAppearanceHolder)
                    {
                        this.toolTipTitleAppearanceHolder = new Infragistics.Win.AppearanceHolder();
                        this.toolTipTitleAppearanceHolder.SubObjectPropChanged += new Infragistics.Shared.PropChangeEventHandler(this.SubObjectPropChangeHandler);
                    }
                    toolTipTitleAppearanceHolder.Appearance = value;
                    this.NotifyPropChange(ToolTipPropertyIds.ToolTipTitleAppearance);
                }
            }
        }

        /// <summary>
        /// Returns true if the object has an title appearance allocated
        /// </summary>
        internal bool HasToolTipTitleAppearance
        {
            get
            {
                // This does not allocate the title holder, so serialization checks leave it
                // unallocated.
                return this.toolTipTitleAppearanceHolder == null ? false : this.toolTipTitleAppearanceHolder.HasAppearance;
            }
        }

        /// <summary>
        /// Returns true if the ToolTipTitleAppearance property is non-empty.
        /// </summary>
        /// <returns>Returns true/false</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipTitleAppearance()
        {
            return this.HasToolTipTitleAppearance ? this.toolTipTitleAppearanceHolder.ShouldSerialize() : false;
        }

        /// <summary>
        /// Resets the ToolTipTitleAppearance property to its default state
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void ResetToolTipTitleAppearance()
        {
            // When no title appearance is allocated, the call neither resets nor notifies.
            if (this.HasToolTipTitleAppearance)
            {
                this.toolTipTitleAppearanceHolder.Reset();
                this.NotifyPropChange(ToolTipPropertyIds.ToolTipTitleAppearance);
            }
        }
        
        #endregion

        #region ToolTipImage

        /// <summary>
        /// Gets or sets the <see cref="Infragistics.Win.ToolTipImage">image</see> associated with the tool tip.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_ToolTipImage")]
        public Infragistics.Win.ToolTipImage ToolTipImage
        {
            get
            {
                return toolTipImage;
            }
            set
            {
                if (toolTipImage != value)
                {
                    toolTipImage = value;
                    NotifyPropChange(ToolTipPropertyIds.ToolTipImage);
                }
            }
        }
        /// <summary>
        /// Returns true if the ToolTipImage property is not equal to ToolTipImage.Default
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipImage()
        {
            // The image is compared by reference or by its operator against ToolTipImage.Default,
            // which is also the value that ResetToolTipImage assigns.
            return this.toolTipImage != Infragistics.Win.ToolTipImage.Default;
        }

        /// <summary>
        /// Resets the ToolTipImage property to ToolTipImage.Default
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetToolTipImage()
        {
            this.ToolTipImage = Infragistics.Win.ToolTipImage.Default;
        }

        #endregion

        #region ToolTipTitle

        /// <summary>
        /// Gets or sets the Tool Tip Title value.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_ToolTipTitle")]
        [Localizable(true)]
        [Editor(typeof(Infragistics.Win.Design.MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]									
        public String ToolTipTitle
        {
            get
            {
                return toolTipTitle;
            }
            set
            {
                // Strings compare by value here, so assigning equal text raises no notification. A
                // null title is kept as null and is not turned into an empty string.
                if (toolTipTitle != value)
                {
                    toolTipTitle = value;
                    NotifyPropChange(ToolTipPropertyIds.ToolTipTitle);
                }                
            }
        }

        /// <summary>
        /// Returns true if the ToolTipTitle property value has changed from the default.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipTitle()
        {
            // Null and empty titles both count as default, so neither is saved.
            return toolTipTitle != null && toolTipTitle.Length > 0;
        }

        /// <summary>
        /// Resets the ToolTipTitle property to null.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetToolTipTitle()
        {
            this.ToolTipTitle = null;
        }

        #endregion

        #region ToolTipText

        /// <summary>
        /// Gets or sets the Tool Tip Text value.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_ToolTipText")]
        [Localizable(true)]
        [Editor(typeof(Infragistics.Win.Design.MultiLineTextEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public String ToolTipText
        {
            get
			{
				return toolTipText;
			}
            set
            {
                // The comparison happens before null is turned into empty. Assigning null while
                // the text is already empty therefore still passes this test and raises a
                // notification.
                if (toolTipText != value)
                {
                    if (value == null)
                        value = string.Empty;

                    toolTipText = value;
                    NotifyPropChange(ToolTipPropertyIds.ToolTipText);
                }                
            }
        }

        /// <summary>
        /// Returns true if the ToolTipText property value has changed from the default.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipText()
        {
            // Empty text is the default and is not saved. Because the setter never stores null,
            // the null check only guards the field itself.
            return toolTipText != null && toolTipText.Length > 0;
        }

        /// <summary>
        /// Resets the ToolTipText property to empty string.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetToolTipText()
        {
            this.ToolTipText = string.Empty;
        }
        #endregion

        /// <summary>
        /// Forwards change notifications of the appearances to the listeners of this object.
        /// </summary>
        /// <param name="propChange">Information about the propchange event args.</param>
		protected override void OnSubObjectPropChanged(Infragistics.Shared.PropChangeInfo propChange)
		{
            // Both holders report through the same handler. Comparing the source with each
            // holder's RootAppearance decides which property id the change is forwarded under, and
            // the original change info is passed along as the nested cause.
            if (this.HasAppearance &&
                propChange.Source == this.appearanceHolder.RootAppearance)
                this.NotifyPropChange(ToolTipPropertyIds.Appearance, propChange);            

            // These checks are independent rather than else-if, so each holder is tested on its
            // own.
            if (this.HasToolTipTitleAppearance &&
                propChange.Source == this.toolTipTitleAppearanceHolder.RootAppearance)
                this.NotifyPropChange(ToolTipPropertyIds.ToolTipTitleAppearance, propChange);
        }

        #region Internal (used by Serializer)

        /// <summary>
        /// Returns true if any of the properties are non-empty.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerialize()
		{
			// The whole object is saved when any single property differs from its default. Tag is
			// included, and so are the formatted text and the text style.
			return this.ShouldSerializeAppearance() ||
				this.ShouldSerializeToolTipImage() ||
				this.ShouldSerializeToolTipTitle() ||
				this.ShouldSerializeToolTipTitleAppearance() ||
				this.ShouldSerializeToolTipText() ||
				this.ShouldSerializeEnabled() || 
				this.ShouldSerializeTag() ||
                this.ShouldSerializeToolTipTextFormatted() || this.ShouldSerializeToolTipTextStyle();
		}

        /// <summary>
        /// Resets the properties to their default values.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal void Reset()
        {
            // Each reset raises its own change notification, and only when the value actually
            // changes, so listeners may see several separate notifications.
            this.ResetAppearance();
            this.ResetToolTipImage();
            this.ResetToolTipTitle();
            this.ResetToolTipTitleAppearance();
            this.ResetToolTipText();
            this.ResetEnabled();
            this.ResetTag();
            this.ResetToolTipTextFormatted();
            this.ResetToolTipTextStyle();
		}

        /// <summary>
        /// This method overrides bas class implementation to add property name
        /// </summary>
        public override string ToString()
        {
            // This is the text shown for the object in the property grid: empty when there is no
            // tool tip text, otherwise prefixed with the property name. For example, text "Save"
            // gives "ToolTipText: Save".
            if (this.ShouldSerializeToolTipText())
                return string.Format("ToolTipText: {0}", this.toolTipText);

            return string.Empty;
        }
        #endregion // Internal

        #region custom tooltip

        /// <summary>
        /// Gets or sets the formatted text of the tool tip.
        /// </summary>
		[Editor("Infragistics.Win.FormattedLinkLabel.Design.FormattedTextUITypeEditor, Infragistics4.Win.v16.2.Design, Version=16.2.20162.1000, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [Localizable(true)]
        [LocalizedCategory("LC_Appearance")]
        [LocalizedDescription("LD_UltraToolTip_P_ToolTipTextFormatted")]
        public string ToolTipTextFormatted
        {
            get { return this.toolTipTextFormatted; }
            set
            {
                // As with ToolTipText, null is stored as an empty string, and the comparison runs
                // before that replacement.
                if (this.toolTipTextFormatted != value)
                {
                    if (null == value)
                    {
                        value = string.Empty;
                    }

                    this.toolTipTextFormatted = value;
                    this.NotifyPropChange(ToolTipPropertyIds.ToolTipTextFormatted);
                }
            }
        }

        /// <summary>
        /// Returns true if the ToolTipTextFormatted property value has changed from the default.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipTextFormatted()
        {
            // An empty formatted text counts as the default and is not saved.
            return (this.toolTipTextFormatted != null) && (this.toolTipTextFormatted.Length > 0);
        }

        /// <summary>
        /// Resets the ToolTipTextFormatted property to empty string.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetToolTipTextFormatted()
        {
            this.ToolTipTextFormatted = string.Empty;
        }


        /// <summary>
        /// Gets or sets the style used to display the tool tip text.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_UltraToolTip_P_ToolTipTextStyle")]
        public Infragistics.Win.ToolTipTextStyle ToolTipTextStyle
        {
            get { return this.toolTipTextStyle; }
            set
            {
                // Assigning the current style returns early with no notification.
                if (this.toolTipTextStyle == value)
                    return;

                this.toolTipTextStyle = value;
                this.NotifyPropChange(ToolTipPropertyIds.ToolTipTextStyle);
            }
        }
        #region HTMLText

        /// <summary>
        /// Returns true if the ToolTipTextStyle property is not equal to ToolTipTextStyle.Default.
        /// </summary>
        /// <returns>Returns true/false.</returns>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public bool ShouldSerializeToolTipTextStyle()
        {
            // Only a style other than ToolTipTextStyle.Default is saved. The field starts out at
            // the enum's zero value.
            return this.toolTipTextStyle != Infragistics.Win.ToolTipTextStyle.Default;
        }

        /// <summary>
        /// Resets the ToolTipTextStyle property to ToolTipTextStyle.Default.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public void ResetToolTipTextStyle()
        {
            this.ToolTipTextStyle = Infragistics.Win.ToolTipTextStyle.Default;
        }
        #endregion

        #endregion // Custom ToolText

        /// <summary>
        /// Class for converting UltraToolTipInfo objects to strings.
        /// </summary>
		public sealed class UltraToolTipInfoConverter : System.ComponentModel.ExpandableObjectConverter 
		{
            /// <summary>
            /// Returns whether the given value object is valid for this type and for the specified context.
            /// </summary>
            /// <param name="context">A <see cref="System.ComponentModel.TypeConverter"/> that provides a format context.</param>
            /// <param name="destinationType">A <see cref="System.Type"/> that represents the type to which you want to convert this object.</param>
            /// <returns>Returns true/false.</returns>
			public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
			{
				// Claiming InstanceDescriptor support lets the form designer rebuild the object in
				// generated code through the public constructor.
				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) )                    
				{
					return true;
				}
				return base.CanConvertTo(context, destinationType);
			}

            /// <summary>
            /// Converts the given value object to the specified type, using the specified context and culture information.
            /// </summary>
            /// <param name="context">A <see cref="System.ComponentModel.TypeConverter"/> that provides a format context.</param>
            /// <param name="culture">A <see cref="System.Globalization.CultureInfo"/>.</param>
            /// <param name="value">The <see cref="System.Object"/> to convert.</param>
            /// <param name="destinationType">The <see cref="System.Type"/> to convert the value parameter to.</param>
            /// <returns>An <see cref="System.Object"/> that represents the converted value.</returns>				
			public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
			{
				UltraToolTipInfo instance = value as UltraToolTipInfo;

				// Only an UltraToolTipInfo asking for an InstanceDescriptor takes this branch. Any
				// other value or target type goes to the base converter.
				if ( destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && instance != null)
				{
					// This looks up the four-argument constructor by its exact parameter types.
					// Those types must stay in step with the public constructor's signature and
					// with the order of the args array below.
					System.Reflection.ConstructorInfo constructorInfo = value.GetType().GetConstructor
						( new System.Type[] {typeof(System.String), 
											 typeof(Infragistics.Win.ToolTipImage),
											 typeof(System.String),
											 typeof(Infragistics.Win.DefaultableBoolean),
						});

					// The order must match the constructor parameters: text, image, title,
					// enabled.
					object[] args = new object[] {instance.ToolTipText,
												  instance.ToolTipImage,
												  instance.ToolTipTitle,
												  instance.Enabled};

					// The final false marks the descriptor as incomplete. The designer then also
					// writes assignments for the other properties whose ShouldSerialize methods
					// return true, so values outside the constructor, such as appearances,
					// formatted text and text style, are still saved.
					System.ComponentModel.Design.Serialization.InstanceDescriptor id  = new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructorInfo, args, false);

					if (id != null)
						return id;
				}

				return base.ConvertTo(context, culture, value, destinationType);
			}
		}
    }
}
