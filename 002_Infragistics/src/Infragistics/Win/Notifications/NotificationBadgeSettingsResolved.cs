/*
 * Works out the badge settings in effect for one provider. It starts at the provider's badge
 * owner, walks up through each Parent, and takes the first value that is not Default. When the
 * chain runs out, it falls back to the virtual Default* properties. Border style and appearance
 * also consult the style role named "NotificationBadge", before and/or after the owner chain as
 * the component role's resolution order directs. Only the role is cached, so every property read
 * walks the chain again and reflects current settings.
 */
using System;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.Notifications
{
	public class NotificationBadgeSettingsResolved : IDisposable
	{
		#region Member Variables

		/// <summary>
		/// Set in the constructor and cleared by Dispose; every resolved property dereferences it.
		/// </summary>
		private INotificationBadgeProvider provider;
		private UIRoleCache roleCache;

		#endregion //Member Variables

		#region Constructor

		public NotificationBadgeSettingsResolved(INotificationBadgeProvider provider)
		{
			this.provider = provider;
		}

		#endregion //Constructor

		#region Properties

		#region Public Properties

		#region PreferredDisplayPosition

		/// <summary>
		/// Example: if the owner leaves PreferredDisplayPosition at Default and its parent sets
		/// TopLeft, this returns TopLeft; if no owner in the chain sets it,
		/// DefaultPrefferedDisplayPosition supplies TopRight.
		/// </summary>
		public virtual DisplayPosition PreferredDisplayPosition
		{
			get { return this.ResolvePreferredDisplayPosition(this.provider.NotificationBadgeOwner); }
		}

		#endregion //PreferredDisplayPosition

		#region PreferredDisplayArea

		public virtual DisplayArea PreferredDisplayArea
		{
			get { return this.ResolvePreferredDisplayArea(this.provider.NotificationBadgeOwner); }
		}

		#endregion //PreferredDisplayArea

		#region Visibility

		public virtual NotificationBadgeVisibility Visibility
		{
			get { return this.ResolveVisibility(this.provider.NotificationBadgeOwner); }
		}

		#endregion //Visibility

		#region DisplayShadow

		public virtual DefaultableBoolean DisplayShadow
		{
			get
			{
				DefaultableBoolean result = this.ResolveDisplayShadow(this.provider.NotificationBadgeOwner);
				return result;
			}
		}

		#endregion //DisplayShadow

		#region BorderStyle

		/// <summary>
		/// Each later stage runs only while the result is still Default. The order is the style
		/// role if UseStyleBefore, then the owner chain if UseControlInfo, then the style role
		/// again if UseStyleAfter, and finally DefaultBorderStyle. For example, with UseStyleBefore
		/// false, no owner setting and UseStyleAfter true, the role's BorderStyle wins when it is
		/// not Default; otherwise the result is Rounded3.
		/// </summary>
		public virtual UIElementBorderStyle BorderStyle
		{
			get
			{
				UIRole role = this.UIRole;
				ComponentRole componentRole = this.provider.ComponentRole;
				ResolutionOrderInfo roleInfo = componentRole.GetResolutionOrderInfo();

				UIElementBorderStyle result = UIElementBorderStyle.Default;
				if (roleInfo.UseStyleBefore)
					result = role.BorderStyle;

				if (roleInfo.UseControlInfo && result == UIElementBorderStyle.Default)
					result = this.ResolveBorderStyle(this.provider.NotificationBadgeOwner);

				if (roleInfo.UseStyleAfter && result == UIElementBorderStyle.Default)
					result = role.BorderStyle;

				if (result == UIElementBorderStyle.Default)
					result = this.DefaultBorderStyle;

				return result;
			}
		}

		#endregion //BorderStyle

		#endregion //Public Properties

		#region Internal Properties

		#region Provider

		internal INotificationBadgeProvider Provider
		{
			get { return this.provider; }
		}

		#endregion //Provider

		#endregion //Internal Properties

		#region Protected Properties

		#region DefaultBorderStyle

		/// <summary>
		/// The Default* members supply the last-resort values used when neither the owner chain nor
		/// the style gives one; subclasses can override them.
		/// </summary>
		protected virtual UIElementBorderStyle DefaultBorderStyle
		{
			get { return UIElementBorderStyle.Rounded3; }
		}

		#endregion //DefaultBorderStyle

		#region DefaultPrefferedDisplayArea

		protected virtual DisplayArea DefaultPrefferedDisplayArea
		{
			get { return DisplayArea.IconArea; }
		}
		#endregion //DefaultPrefferedDisplayArea

		#region DefaultPrefferedDisplayPosition

		protected virtual DisplayPosition DefaultPrefferedDisplayPosition
		{
			get { return DisplayPosition.TopRight; }
		}
		#endregion //DefaultPrefferedDisplayPosition

		#region DefaultDisplayShadow

		protected virtual DefaultableBoolean DefaultDisplayShadow
		{
			get { return DefaultableBoolean.False; }
		}
		#endregion //DefaultDisplayShadow

		#region DefaultVisibility

		protected virtual NotificationBadgeVisibility DefaultVisibility
		{
			get { return NotificationBadgeVisibility.NonNullOrEmpty; }
		}
		#endregion //DefaultVisibility

		#region UIRole

		/// <summary>
		/// The role is looked up on first use from the provider's component role and the fixed name
		/// "NotificationBadge", then reused while the cache is not empty.
		/// </summary>
		protected internal virtual UIRole UIRole
		{
			get
			{
				if (this.roleCache.IsEmpty)
					this.roleCache = new UIRoleCache(this.provider.ComponentRole, "NotificationBadge");

				return this.roleCache.Role;
			}
		}

		#endregion //UIRole

		#endregion //Protected Properties

		#endregion //Properties

		#region Methods

		#region Public Methods

		#region ResolveAppearance

		/// <summary>
		/// Flags mark the appearance properties that still need values; each stage merges into
		/// target, and the later stages run only while some flag remains set. Within the owner
		/// chain the nearest owner is merged first, and the walk stops as soon as the flags reach
		/// None.
		/// </summary>
		public virtual void ResolveAppearance(ref AppearanceData target, ref AppearancePropFlags flags)
		{
			UIRole role = this.UIRole;
			ComponentRole componentRole = this.provider.ComponentRole;
			ResolutionOrderInfo roleInfo = componentRole.GetResolutionOrderInfo();

			if (roleInfo.UseStyleBefore)
				role.ResolveAppearance(ref target, ref flags, RoleState.Normal);

			if (roleInfo.UseControlInfo && flags != AppearancePropFlags.None)
			{
				INotificationBadgeSettingsOwner owner = this.provider.NotificationBadgeOwner;
				while(owner != null)
				{
					this.ResolveAppearanceForOwner(owner, ref target, ref flags);
					if (flags == AppearancePropFlags.None)
						break;

					owner = owner.Parent;
				}
			}

			if (roleInfo.UseStyleAfter && flags != AppearancePropFlags.None)
				role.ResolveAppearance(ref target, ref flags, RoleState.Normal);

			// Whatever the style and the owners leave unset receives the built-in badge look.
			if (flags != AppearancePropFlags.None)
				this.MergeDefaultAppearance(ref target, ref flags);
		}

		#endregion //ResolveAppearance

		#endregion //Public Methods

		#region Protected Methods

		#region ResolveAppearanceForOwner

		/// <summary>
		/// Testing HasAppearance before reading Appearance keeps resolution from creating an empty
		/// appearance holder on each owner's settings.
		/// </summary>
		protected virtual void ResolveAppearanceForOwner(INotificationBadgeSettingsOwner owner, ref AppearanceData target, ref AppearancePropFlags flags)
		{
			if (owner == null)
				return;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.HasAppearance)
				owner.NotificationBadgeSettings.Appearance.MergeData(ref target, ref flags);
		}
		#endregion //ResolveAppearanceForOwner

		#region ResolvePreferredDisplayPosition

		/// <summary>
		/// A recursive walk: a null owner ends the chain with the fallback, an owner with an
		/// explicit value returns it, and otherwise the parent is tried. The area, visibility and
		/// shadow resolvers below follow the same pattern.
		/// </summary>
		protected DisplayPosition ResolvePreferredDisplayPosition(INotificationBadgeSettingsOwner owner)
		{
			if (owner == null)
				return this.DefaultPrefferedDisplayPosition;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.PreferredDisplayPosition != DisplayPosition.Default)
				return owner.NotificationBadgeSettings.PreferredDisplayPosition;

			return this.ResolvePreferredDisplayPosition(owner.Parent);
		}
		#endregion //ResolvePreferredDisplayPosition

		#region ResolvePreferredDisplayArea

		protected DisplayArea ResolvePreferredDisplayArea(INotificationBadgeSettingsOwner owner)
		{
			if (owner == null)
				return this.DefaultPrefferedDisplayArea;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.PreferredDisplayArea != DisplayArea.Default)
				return owner.NotificationBadgeSettings.PreferredDisplayArea;

			return this.ResolvePreferredDisplayArea(owner.Parent);
		}
		#endregion //ResolvePreferredDisplayArea

		#region ResolveVisibility

		protected NotificationBadgeVisibility ResolveVisibility(INotificationBadgeSettingsOwner owner)
		{
			if (owner == null)
				return this.DefaultVisibility;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.Visibility != NotificationBadgeVisibility.Default)
				return owner.NotificationBadgeSettings.Visibility;

			return this.ResolveVisibility(owner.Parent);
		}
		#endregion //ResolveVisibility

		#region ResolveDisplayShadow

		protected DefaultableBoolean ResolveDisplayShadow(INotificationBadgeSettingsOwner owner)
		{
			if (owner == null)
				return this.DefaultDisplayShadow;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.DisplayShadow != DefaultableBoolean.Default)
				return owner.NotificationBadgeSettings.DisplayShadow;

			return this.ResolveDisplayShadow(owner.Parent);
		}
		#endregion //ResolveDisplayShadow

		#region ResolveBorderStyle

		/// <summary>
		/// Unlike the other resolvers, an exhausted chain returns Default rather than a fallback,
		/// so the BorderStyle property can still try the style role's after-pass and then
		/// DefaultBorderStyle.
		/// </summary>
		protected UIElementBorderStyle ResolveBorderStyle(INotificationBadgeSettingsOwner owner)
		{
			if (owner == null)
				return UIElementBorderStyle.Default;

			if (owner.HasNotificationBadgeSettings && owner.NotificationBadgeSettings.BorderStyle != UIElementBorderStyle.Default)
				return owner.NotificationBadgeSettings.BorderStyle;

			return this.ResolveBorderStyle(owner.Parent);
		}

		#endregion //ResolveBorderStyle

		#region MergeDefaultAppearance

		/// <summary>
		/// Fills only the properties still flagged and clears each flag it fills, so values already
		/// resolved from the style or the owners are left untouched.
		/// </summary>
		protected virtual void MergeDefaultAppearance(ref AppearanceData target, ref AppearancePropFlags flags)
		{
			if (flags.HasFlag(AppearancePropFlags.BackColor))
			{
				target.BackColor = System.Drawing.Color.Red;
				flags = flags & ~AppearancePropFlags.BackColor;
			}

			if (flags.HasFlag(AppearancePropFlags.ForeColor))
			{
				target.ForeColor = System.Drawing.Color.White;
				flags = flags & ~AppearancePropFlags.ForeColor;
			}

			if (flags.HasFlag(AppearancePropFlags.FontBold))
			{
				target.FontData.Bold = DefaultableBoolean.True;
				flags = flags & ~AppearancePropFlags.FontBold;
			}

			// Must follow the BackColor step, because the border takes whatever back color target
			// now holds. For example, an owner's Blue back color gives a Blue border, while a
			// fully unset appearance gives Red for both.
			if (flags.HasFlag(AppearancePropFlags.BorderColor))
			{
				target.BorderColor = target.BackColor;
				flags = flags & ~AppearancePropFlags.BorderColor;
			}

			if (flags.HasFlag(AppearancePropFlags.FontSize))
			{
				target.FontData.SizeInPoints = 7;
				flags = flags & ~AppearancePropFlags.FontSize;
			}

			if (flags.HasFlag(AppearancePropFlags.BorderColor3DBase))
			{
				target.BorderColor3DBase = System.Drawing.Color.Gray;
				flags = flags & ~AppearancePropFlags.BorderColor3DBase;
			}

			if (flags.HasFlag(AppearancePropFlags.TextHAlign))
			{
				target.TextHAlign = HAlign.Center;
				flags = flags & ~AppearancePropFlags.TextHAlign;
			}

			if (flags.HasFlag(AppearancePropFlags.TextVAlign))
			{
				target.TextVAlign = VAlign.Middle;
				flags = flags & ~AppearancePropFlags.TextVAlign;
			}
		}
		#endregion //MergeDefaultAppearance

		#endregion //Protected Methods

		#region IDisposable Implementation

		#region Dispose

		/// <summary>
		/// Releases only the provider reference; any later read of a resolved property dereferences
		/// the null provider and throws.
		/// </summary>
		public void Dispose()
		{
			this.provider = null;
		} 

		#endregion //Dispose

		#endregion //IDisposable Implementation

		#endregion //Methods
	}
}
