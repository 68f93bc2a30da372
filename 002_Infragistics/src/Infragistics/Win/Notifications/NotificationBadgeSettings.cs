/*
 * Holds the badge options a user sets directly: an optional appearance plus five enum settings,
 * where each enum's Default value means "not set here". Every enum setter validates the value,
 * stores it only when it changes and then raises a property-change notification. Each
 * ShouldSerialize and Reset pair treats Default as the unset state, and GetObjectData and the
 * deserialization constructor persist only non-Default values under matching entry names. The
 * appearance lives in a lazily created holder, and changes to it are forwarded as Appearance
 * changes of this object.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Infragistics.Win;
using Infragistics.Shared.Serialization;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;


namespace Infragistics.Win.Notifications
{
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class NotificationBadgeSettings : SubObjectBase, ICloneable, System.Runtime.Serialization.ISerializable
	{
		#region Member Variables

		/// <summary>
		/// Stays null until Appearance is read or assigned; HasAppearance, cloning and disposal
		/// test it so they don't allocate a holder just to inspect it.
		/// </summary>
		private AppearanceHolder appearanceHolder;
		private DisplayPosition preferredDisplayPosition;
		private DisplayArea preferredDisplayArea;
		private NotificationBadgeVisibility visibility;
		private DefaultableBoolean displayShadow;
		private UIElementBorderStyle borderStyle;
		/// <summary>
		/// When true, assigning Appearance stores the value without raising a notification; the
		/// enum setters do not look at this flag.
		/// </summary>
		private bool isInitializing;

		#endregion //Member Variables

		#region Constructor

		public NotificationBadgeSettings()
		{
		}

		#endregion Constructor

		#region Serialization

		/// <summary>
		/// Rebuilds the settings from the entries GetObjectData wrote and skips any names it does
		/// not recognise. The enum values go through the public setters, so they are validated and
		/// raise change notifications as they are applied. An absent entry leaves its field at its
		/// initial value.
		/// </summary>
		protected NotificationBadgeSettings(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			System.Runtime.Serialization.SerializationInfoEnumerator siE = info.GetEnumerator();

			while (siE.MoveNext())
			{
				System.Runtime.Serialization.SerializationEntry entry = siE.Current;
				switch (entry.Name)
				{
					case "BorderStyle":
						this.BorderStyle = (UIElementBorderStyle)Utils.DeserializeProperty(entry, typeof(UIElementBorderStyle), this.BorderStyle);
						break;
					case "Appearance":
						this.appearanceHolder = (AppearanceHolder)Utils.DeserializeProperty(entry, typeof(AppearanceHolder), this.appearanceHolder);
						break;
					case "PreferredDisplayArea":
						this.PreferredDisplayArea = (DisplayArea)Utils.DeserializeProperty(entry, typeof(DisplayArea), this.PreferredDisplayArea);
						break;
					case "PreferredDisplayPosition":
						this.PreferredDisplayPosition = (DisplayPosition)Utils.DeserializeProperty(entry, typeof(DisplayPosition), this.PreferredDisplayPosition);
						break;
					case "DisplayShadow":
						this.DisplayShadow = (DefaultableBoolean)Utils.DeserializeProperty(entry, typeof(DefaultableBoolean), this.DisplayShadow);
						break;
					case "Visibility":
						this.Visibility = (NotificationBadgeVisibility)Utils.DeserializeProperty(entry, typeof(NotificationBadgeVisibility), this.Visibility);
						break;
					// Tag data is read by the inherited DeserializeTag, which pairs with
					// SerializeTag in GetObjectData.
					case TagSerializationName:
						this.DeserializeTag(entry);
						break;
				}
			}
		}

		/// <summary>
		/// Writes only the values whose ShouldSerialize check is true, so a fully default object
		/// adds nothing here except what SerializeTag writes. The entry names must stay identical
		/// to the case labels in the deserialization constructor, or those values are dropped on
		/// load.
		/// </summary>
		public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			if (this.ShouldSerializeBorderStyle())
				Utils.SerializeProperty(info, "BorderStyle", this.BorderStyle);
			if (this.ShouldSerializeAppearance())
				Utils.SerializeProperty(info, "Appearance", this.appearanceHolder);
			if (this.ShouldSerializePreferredDisplayArea())
				Utils.SerializeProperty(info, "PreferredDisplayArea", this.PreferredDisplayArea);
			if (this.ShouldSerializePreferredDisplayPosition())
				Utils.SerializeProperty(info, "PreferredDisplayPosition", this.PreferredDisplayPosition);
			if (this.ShouldSerializeDisplayShadow())
				Utils.SerializeProperty(info, "DisplayShadow", this.DisplayShadow);
			if (this.ShouldSerializeVisibility())
				Utils.SerializeProperty(info, "Visibility", this.Visibility);

			this.SerializeTag(info);
		}

		#endregion Serialization

		#region Properties

		#region Public Properties

		#region NotificationBadgeSettings

		#region Appearance

		[LocalizedDescription("LD_NotificationBadgeSettings_P_Appearance")]
		[LocalizedCategory("LC_Appearance")]
		public AppearanceBase Appearance
		{
			// The first read creates an empty holder and hooks its change event. Code that only
			// needs to know whether an appearance exists should test HasAppearance, which never
			// allocates.
			get
			{
				if (this.appearanceHolder == null)
				{
					this.appearanceHolder = new AppearanceHolder();
					this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
				}

				return this.appearanceHolder.Appearance;
			}
			set
			{
				// Assigning the same appearance object the holder already has is ignored; in any
				// other case the holder is created if needed and the value stored.
				if (this.appearanceHolder == null ||
					false == this.appearanceHolder.HasAppearance ||
					value != this.appearanceHolder.Appearance)
				{
					if (this.appearanceHolder == null)
					{
						this.appearanceHolder = new AppearanceHolder();
						this.appearanceHolder.SubObjectPropChanged += this.SubObjectPropChangeHandler;
					}
					this.appearanceHolder.Appearance = value;

					if (!this.isInitializing)
						this.NotifyPropChange(NotificationSettingsPropertyIds.Appearance);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HasAppearance
		{
			get { return this.appearanceHolder != null && this.appearanceHolder.HasAppearance; }
		}

		/// <summary>
		/// True only when an appearance exists and its holder reports something worth persisting,
		/// which keeps an unused lazily created holder out of the serialized data.
		/// </summary>
		protected bool ShouldSerializeAppearance()
		{
			if (this.HasAppearance)
				return this.appearanceHolder.ShouldSerialize();

			return false;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAppearance()
		{
			if (this.HasAppearance)
			{
				this.appearanceHolder.Reset();
				this.NotifyPropChange(NotificationSettingsPropertyIds.Appearance);
			}
		}

		#endregion Appearance

		#region PreferredDisplayPosition

		[LocalizedDescription("LD_NotificationBadgeSettings_P_PreferredDisplayPosition")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DisplayPosition.Default)]
		public DisplayPosition PreferredDisplayPosition
		{
			get
			{
				return this.preferredDisplayPosition;
			}
			set
			{
				// A number cast to the enum that matches no named member throws
				// InvalidEnumArgumentException before the field changes.
				if (!Enum.IsDefined(typeof(DisplayPosition), value))
					throw new InvalidEnumArgumentException();

				// Equal values return quietly, so the Reset methods and repeated assignments
				// notify only on an actual change.
				if (value != this.preferredDisplayPosition)
				{
					this.preferredDisplayPosition = value;
					this.NotifyPropChange(NotificationSettingsPropertyIds.PreferredDisplayPosition);
				}
			}
		}

		/// <summary>
		/// Because Default means "not set here", only an explicitly chosen position is persisted by
		/// GetObjectData and the designer.
		/// </summary>
		public bool ShouldSerializePreferredDisplayPosition()
		{
			return this.PreferredDisplayPosition != DisplayPosition.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredDisplayPosition()
		{
			// Goes through the setter, so a notification is raised only if the value was not
			// already Default.
			this.PreferredDisplayPosition = DisplayPosition.Default;
		}

		#endregion PreferredDisplayPosition

		#region PreferredDisplayArea

		[LocalizedDescription("LD_NotificationBadgeSettings_P_PreferredDisplayArea")]
		[DefaultValue(DisplayArea.Default)]
		[LocalizedCategory("LC_Behavior")]
		public DisplayArea PreferredDisplayArea
		{
			get
			{
				return this.preferredDisplayArea;
			}
			set
			{
				if (!Enum.IsDefined(typeof(DisplayArea), value))
					throw new InvalidEnumArgumentException();

				if (value != this.preferredDisplayArea)
				{
					this.preferredDisplayArea = value;
					this.NotifyPropChange(NotificationSettingsPropertyIds.PreferredDisplayArea);
				}
			}
		}

		public bool ShouldSerializePreferredDisplayArea()
		{
			return this.PreferredDisplayArea != DisplayArea.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetPreferredDisplayArea()
		{
			this.PreferredDisplayArea = DisplayArea.Default;
		}

		#endregion PreferredDisplayArea

		#region Visibility

		[DefaultValue(NotificationBadgeVisibility.Default)]
		[LocalizedDescription("LD_NotificationBadgeSettings_P_Visibility")]
		[LocalizedCategory("LC_Appearance")]
		public NotificationBadgeVisibility Visibility
		{
			get
			{
				return this.visibility;
			}
			set
			{
				if (!Enum.IsDefined(typeof(NotificationBadgeVisibility), value))
					throw new InvalidEnumArgumentException();

				if (value != this.visibility)
				{
					this.visibility = value;
					this.NotifyPropChange(NotificationSettingsPropertyIds.Visibility);
				}
			}
		}

		public bool ShouldSerializeVisibility()
		{
			return this.Visibility != NotificationBadgeVisibility.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetVisibility()
		{
			this.Visibility = NotificationBadgeVisibility.Default;
		}

		#endregion Visibility

		#region DisplayShadow

		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_NotificationBadgeSettings_P_DisplayShadow")]
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean DisplayShadow
		{
			get
			{
				return this.displayShadow;
			}
			set
			{
				if ( !Enum.IsDefined( typeof(DefaultableBoolean), value ) )
					throw new InvalidEnumArgumentException();

				if ( value != this.displayShadow )
				{
					this.displayShadow = value;
					this.NotifyPropChange( NotificationSettingsPropertyIds.DisplayShadow );
				}
			}
		}

		public bool ShouldSerializeDisplayShadow()
		{
			return this.DisplayShadow != DefaultableBoolean.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetDisplayShadow()
		{
			this.DisplayShadow = DefaultableBoolean.Default;
		}

		#endregion DisplayShadow

		#region BorderStyle

		[LocalizedDescription("LD_NotificationBadgeSettings_P_BorderStyle")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(UIElementBorderStyle.Default)]
		public UIElementBorderStyle BorderStyle
		{
			get
			{
				return this.borderStyle;
			}
			set
			{
				if (!Enum.IsDefined(typeof(UIElementBorderStyle), value))
					throw new InvalidEnumArgumentException();

				if (value != this.borderStyle)
				{
					this.borderStyle = value;
					this.NotifyPropChange(NotificationSettingsPropertyIds.BorderStyle);
				}				
			}
		}

		public bool ShouldSerializeBorderStyle()
		{
			return this.BorderStyle != UIElementBorderStyle.Default;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetBorderStyle()
		{
			this.BorderStyle = UIElementBorderStyle.Default;
		}

		#endregion //BorderStyle

		#endregion //NotificationBadgeSettings

		#endregion //Public Properties

		#region Protected Properties

		#region IsInitializing

		/// <summary>
		/// Lets derived classes suppress Appearance notifications during bulk initialization; it
		/// has no effect on the enum setters.
		/// </summary>
		protected bool IsInitializing
		{
			get { return this.isInitializing; }
			set { this.isInitializing = value; }
		}

		#endregion //IsInitializing

		#endregion //Protected Properties

		#endregion Properties

		#region Methods

		#region Public Methods

		#region Clone

		/// <summary>
		/// Always creates a plain NotificationBadgeSettings, so a derived class needs its own Clone
		/// to get an instance of its own type. CloneBaseSettings copies the shared values.
		/// </summary>
		public virtual object Clone()
		{
			NotificationBadgeSettings clone = new NotificationBadgeSettings();
			this.CloneBaseSettings(clone);
			return clone;
		}

		#endregion Clone

		#region ShouldSerialize

		/// <summary>
		/// Reports whether any setting, or the inherited tag, differs from its default; an owner
		/// can use this to skip persisting the whole object.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			if ( this.ShouldSerializeBorderStyle() ||
				this.ShouldSerializeAppearance() ||
				this.ShouldSerializePreferredDisplayArea() ||
				this.ShouldSerializePreferredDisplayPosition() ||
				this.ShouldSerializeDisplayShadow() ||
				this.ShouldSerializeVisibility() ||
				this.ShouldSerializeTag() )
				return true;

			return false;
		}

		#endregion ShouldSerialize

		#region Reset

		/// <summary>
		/// Resets the existing appearance object if there is one. It then returns each enum setting
		/// to Default through its reset method, which raises one notification per setting that
		/// actually changed, and finally clears the tag.
		/// </summary>
		public virtual void Reset()
		{
			if (this.HasAppearance)
				this.Appearance.Reset();

			this.ResetBorderStyle();
			this.ResetPreferredDisplayArea();
			this.ResetPreferredDisplayPosition();
			this.ResetDisplayShadow();
			this.ResetVisibility();

			this.ResetTag();
		}

		#endregion Reset

		#region CloneBaseSettings

		/// <summary>
		/// Writes the enum values straight into the target's fields, which bypasses the setters, so
		/// no validation runs and the target raises no notifications. The target receives the
		/// result of Appearance.Clone() rather than this object's own appearance instance.
		/// </summary>
		protected void CloneBaseSettings(NotificationBadgeSettings settings)
		{
			if (this.HasAppearance)
				settings.Appearance = (AppearanceBase)this.Appearance.Clone();

			settings.borderStyle		   = this.borderStyle;
			settings.preferredDisplayArea  = this.preferredDisplayArea;
			settings.preferredDisplayPosition = this.preferredDisplayPosition;
			settings.displayShadow = this.displayShadow;
			settings.visibility = this.visibility;
		}

		#endregion CloneBaseSettings 

		#endregion Public Methods

		#region Internal Methods

		#region Dispose

		/// <summary>
		/// Unhooks the change handler before dropping the holder, so the holder no longer calls
		/// back into this disposed object, and clears the holder's Collection.
		/// </summary>
		public override void Dispose()
		{
			if (this.HasAppearance)
			{
				this.appearanceHolder.SubObjectPropChanged -= this.SubObjectPropChangeHandler;						
				this.appearanceHolder.Collection = null;
				this.appearanceHolder = null;				
			}
			
			base.Dispose();
		}

		#endregion Dispose

		#region ToString

		public override string ToString()
		{
			return string.Empty;
		}

		#endregion ToString  

		#region OnSubObjectPropChanged
		/// <summary>
		/// Called when a subobject owned by the settings (e.g. Appearance) notifies
		/// that one of its properties has changed.
		/// </summary>
		/// <param name="propChange">Property Change information</param>
		protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
		{
			// A change coming from the current appearance is rewrapped as an Appearance change
			// whose source is this settings object, with the original change kept inside it. Any
			// other change is left to the base class.
			if (this.appearanceHolder != null && propChange.Source == this.appearanceHolder.Appearance)
				this.NotifyPropChange(new PropChangeInfo(this, NotificationSettingsPropertyIds.Appearance, propChange));
			else
				base.OnSubObjectPropChanged(propChange);
		}

		#endregion OnSubObjectPropChanged

		#endregion Internal Methods

        #region Sealed Methods

		#region Equals
		/// <summary>
		/// A null or differently typed argument gives false, and the same instance gives true.
		/// Appearances are compared by their Data only when both sides have one; otherwise the two
		/// count as equal only if neither has one. For example, two objects with identical enum
		/// values, where only one has an appearance, are unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			NotificationBadgeSettings other = obj as NotificationBadgeSettings;
			if ( other == null )
				return false;

			if ( object.ReferenceEquals(this, obj) )
				return true;

			bool result = true;
			if ( this.HasAppearance && other.HasAppearance )
				result &= object.Equals(this.Appearance.Data, other.Appearance.Data);
			else
				result &= this.HasAppearance == other.HasAppearance;

			result &= this.BorderStyle == other.BorderStyle &&
					  this.DisplayShadow == other.DisplayShadow &&
					  this.PreferredDisplayArea == other.PreferredDisplayArea &&
					  this.PreferredDisplayPosition == other.PreferredDisplayPosition &&
					  this.Visibility == other.Visibility;

			return result;
		}
		#endregion // Equals
        
        #endregion Sealed Methods

		#endregion // Methods
	}
}
