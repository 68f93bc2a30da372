/*
 * Static helpers that resolve app-style settings for the editor controls and describe those
 * controls and their style roles to the styling system. Value lookups start at a control's
 * ComponentRole, pick a UIRole by the Role enum, and merge the role's border, button or
 * custom-property value with the control's own value. The merge happens either directly through
 * StyleUtilities.CalculateResolvedValue or through the component role's per-property cache, which
 * CachePropertyValue fills, GetCachedPropertyVal reads and DirtyCachedPropertyVals clears. Three
 * flat object tables hold the fixed metadata: the custom-property records and COMPONENTS with
 * eight slots per record, and ROLES with six. Readers find a record's start by stepping through
 * its table and then read fields at fixed offsets. When a control has no component role, most
 * lookups fall back to the control's value, a Default enum value, null or false instead of
 * consulting the style.
 */
using Infragistics.Win.AppStyling;
using Infragistics.Win.AppStyling.Definitions;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	internal sealed class StyleUtils
	{
		/// <summary>
		/// The private constructor keeps this holder of static members from being instantiated.
		/// </summary>
		private StyleUtils()
		{
		}

		#region static methods

		#region utilities

		/// <summary>
		/// Goes through GetResolutionOrder, so the answer comes from
		/// ComponentRole.GetResolutionOrderInfo applied to the control's component role, which
		/// reaches that static method even when it is null.
		/// </summary>
		internal static bool UseControlInfo( UltraControlBase ultraCtrl )
		{
			ResolutionOrderInfo resOrder = StyleUtils.GetResolutionOrder( ultraCtrl );
			return resOrder.UseControlInfo;
		}

		internal static ResolutionOrderInfo GetResolutionOrder( UltraControlBase ultraCtrl )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);
			return ComponentRole.GetResolutionOrderInfo(compRole);
		}

		/// <summary>
		/// Every UltraControlBase overload below funnels through here. The control itself must not
		/// be null, since its ComponentRole property is read directly, but the returned role may be
		/// null and callers check for that.
		/// </summary>
		internal static ComponentRole GetComponentRole( UltraControlBase ultraCtrl )
		{
			return ultraCtrl.ComponentRole;
		}

		/// <summary>
		/// This form discards the resolution order that the out overload also computes.
		/// </summary>
		internal static UIRole GetRole( UltraControlBase ultraCtrl, StyleUtils.Role role )
		{
			ResolutionOrderInfo resOrder;
			return StyleUtils.GetRole( ultraCtrl, role, out resOrder );
		}

		/// <summary>
		/// Casts the Role enum to the integer key that ComponentRole.GetRole expects; a null
		/// component role yields null instead of being dereferenced.
		/// </summary>
		internal static UIRole GetRole( ComponentRole componentRole, StyleUtils.Role role )
		{
			if ( componentRole == null )
				return null;

			return componentRole.GetRole( (int)role );
		}

		internal static UIRole GetRole( UltraControlBase ultraCtrl, StyleUtils.Role role, out ResolutionOrderInfo resOrder )
		{
			return StyleUtils.GetRole( GetComponentRole(ultraCtrl), role, out resOrder );
		}

		/// <summary>
		/// resOrder is computed before the null check, so the out value is filled from the same
		/// component role even on the path that returns no UIRole.
		/// </summary>
		internal static UIRole GetRole( ComponentRole componentRole, StyleUtils.Role role, out ResolutionOrderInfo resOrder )
		{
			resOrder = ComponentRole.GetResolutionOrderInfo(componentRole);

			if ( componentRole == null )
				return null;

			return componentRole.GetRole( (int)role );
		}

		/// <summary>
		/// Reads a value that CachePropertyValue stored under the integer of prop. Without a
		/// component role nothing can be cached, so val is null and the result is false, which
		/// callers can treat as a miss.
		/// </summary>
		internal static bool GetCachedPropertyVal( UltraControlBase ultraCtrl, CachedProperty prop, out object val)
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			if ( compRole != null )
				return compRole.GetCachedProperty( (int)prop, out val);

			val = null;
			return false;
		}

		/// <summary>
		/// Border-style form of the six-argument CachePropertyValue: the role's border style is the
		/// style value, and UIElementBorderStyle.Default is the value treated as unset.
		/// </summary>
		internal static object CacheBorderStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, StyleUtils.Role role, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			UIElementBorderStyle styleVal = GetRoleBorderStyle(ultraCtrl, role);

			return StyleUtils.CachePropertyValue(ultraCtrl, prop, styleVal, controlVal, UIElementBorderStyle.Default, resolveVal );
		}

		/// <summary>
		/// Same as the border-style form, using the role's button style and
		/// UIElementButtonStyle.Default as the unset value.
		/// </summary>
		internal static object CacheButtonStylePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, StyleUtils.Role role, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			UIElementButtonStyle styleVal = GetRoleButtonStyle(ultraCtrl, role);

			return StyleUtils.CachePropertyValue(ultraCtrl, prop, styleVal, controlVal, UIElementButtonStyle.Default, resolveVal );
		}

		/// <summary>
		/// With a component role, the merge and the caching are handed to it under the integer id
		/// of prop. Without one, styleValue is dropped and only ResolveValueHelper chooses between
		/// the control value and the fallback.
		/// </summary>
		internal static object CachePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, object styleValue, object controlVal, object defVal, object resolveVal )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			if ( compRole != null )
				return compRole.CachePropertyValue( styleValue, controlVal, defVal, resolveVal, (int)prop );

			return ResolveValueHelper(controlVal, defVal, resolveVal);
		}

		/// <summary>
		/// Replaces a value equal to the default with the fallback. For example, val Color.Empty
		/// with defVal Color.Empty and resolveVal some color returns that color, while any other
		/// val comes back unchanged. The match uses object.Equals, so two boxed enum values with
		/// the same number count as equal.
		/// </summary>
		private static object ResolveValueHelper( object val, object defVal, object resolveVal )
		{
			if ( defVal != resolveVal && object.Equals( val, defVal ) )
				return resolveVal;

			return val;	
		}

		/// <summary>
		/// Unlike the six-argument form, this one finds the style value itself before delegating to
		/// the component role's cache.
		/// </summary>
		internal static object CachePropertyValue( UltraControlBase ultraCtrl, CachedProperty prop, object controlVal, object defVal, object resolveVal )
		{
			ComponentRole compRole = StyleUtils.GetComponentRole( ultraCtrl );
			if ( compRole != null )
			{
				object styleValue = null;

				// The two glyph-info properties come from dedicated component role properties and
				// not from a named custom property.
				if ( prop == CachedProperty.CheckBoxGlyphInfo  )
					styleValue = compRole.CheckBoxGlyphInfo;
				else if ( prop == CachedProperty.RadioButtonGlyphInfo )
					styleValue = compRole.RadioButtonGlyphInfo;
				else
				{
					// Other properties are looked up by name in the custom-property table, which
					// GetCustomPropertyName indexes by the enum's integer value. A name the
					// component role does not define leaves styleValue null.
					string propName = StyleUtils.GetCustomPropertyName(prop);

					if ( compRole.HasProperty( propName ) )
						styleValue = compRole.GetProperty( propName );
				}

				return compRole.CachePropertyValue( styleValue, controlVal, defVal, resolveVal, (int)prop );
			}

			return ResolveValueHelper(controlVal, defVal, resolveVal);
		}

		/// <summary>
		/// The Role is turned into a UIRole on the control's component role, and the work passes to
		/// the ComponentRole overload.
		/// </summary>
		internal static UIElementButtonStyle GetResolvedButtonStyle( UltraControlBase ultraCtrl, StyleUtils.Role eRole, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			return GetResolvedButtonStyle(compRole, GetRole(compRole, eRole), controlVal, resolveVal);
		}

		internal static UIElementButtonStyle GetResolvedButtonStyle( UltraControlBase ultraCtrl, UIRole role, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			return GetResolvedButtonStyle(compRole, role, controlVal, resolveVal);
		}

		/// <summary>
		/// A null component role resolves with ResolutionOrder.Default. The role's button style
		/// (Default when the role is null), the control's value, UIElementButtonStyle.Default as
		/// the unset marker and the fallback all go to StyleUtilities.CalculateResolvedValue, whose
		/// object result is cast back.
		/// </summary>
		internal static UIElementButtonStyle GetResolvedButtonStyle( ComponentRole componentRole, UIRole role, UIElementButtonStyle controlVal, UIElementButtonStyle resolveVal )
		{
			ResolutionOrder resOrder;
			if ( componentRole == null )
				resOrder = ResolutionOrder.Default;
			else
				resOrder = componentRole.ResolutionOrder;

			return (UIElementButtonStyle)StyleUtilities.CalculateResolvedValue( resOrder, GetRoleButtonStyle(componentRole, role), controlVal, UIElementButtonStyle.Default, resolveVal );
		}

		/// <summary>
		/// Border-style counterpart of the button-style resolvers above; it follows the same steps
		/// with UIElementBorderStyle values.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyle( UltraControlBase ultraCtrl, StyleUtils.Role eRole, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			return GetResolvedBorderStyle(compRole, GetRole(compRole, eRole), controlVal, resolveVal);
		}

		internal static UIElementBorderStyle GetResolvedBorderStyle( UltraControlBase ultraCtrl, UIRole role, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);

			return GetResolvedBorderStyle(compRole, role, controlVal, resolveVal);
		}

		/// <summary>
		/// A null component role resolves with ResolutionOrder.Default, and a null role contributes
		/// UIElementBorderStyle.Default as its style value.
		/// </summary>
		internal static UIElementBorderStyle GetResolvedBorderStyle( ComponentRole componentRole, UIRole role, UIElementBorderStyle controlVal, UIElementBorderStyle resolveVal )
		{
			ResolutionOrder resOrder;
			if ( componentRole == null )
				resOrder = ResolutionOrder.Default;
			else
				resOrder = componentRole.ResolutionOrder;

			return (UIElementBorderStyle)StyleUtilities.CalculateResolvedValue( resOrder, GetRoleBorderStyle(componentRole, role), controlVal, UIElementBorderStyle.Default, resolveVal );
		}

		internal static UIElementBorderStyle GetRoleBorderStyle( UltraControlBase ultraCtrl, StyleUtils.Role eRole )
		{
			return GetRoleBorderStyle( GetComponentRole(ultraCtrl), eRole );
		}

		internal static UIElementBorderStyle GetRoleBorderStyle( ComponentRole componentRole, StyleUtils.Role eRole )
		{
			return GetRoleBorderStyle( componentRole, GetRole(componentRole, eRole));
		}

		/// <summary>
		/// A missing role reads as UIElementBorderStyle.Default, the same value the resolvers pass
		/// as the default.
		/// </summary>
		internal static UIElementBorderStyle GetRoleBorderStyle( ComponentRole componentRole, UIRole role )
		{
			if ( role == null )
				return UIElementBorderStyle.Default;

			return role.BorderStyle;
		}

		internal static UIElementButtonStyle GetRoleButtonStyle( UltraControlBase ultraCtrl, StyleUtils.Role eRole )
		{
			return GetRoleButtonStyle( GetComponentRole(ultraCtrl), eRole );
		}

		/// <summary>
		/// The role is asked for its button style with the component role passed in, so the result
		/// can depend on the component role as well as on the role.
		/// </summary>
		internal static UIElementButtonStyle GetRoleButtonStyle( ComponentRole componentRole, StyleUtils.Role eRole )
		{
			UIRole role = GetRole(componentRole, eRole);

			if ( role == null )
				return UIElementButtonStyle.Default;

			return role.GetButtonStyle(componentRole);
		}

		internal static UIElementButtonStyle GetRoleButtonStyle( ComponentRole componentRole, UIRole role )
		{
			if ( role == null )
				return UIElementButtonStyle.Default;

			return role.GetButtonStyle(componentRole);
		}

		/// <summary>
		/// Discards what the CachePropertyValue overloads stored on the component role; a control
		/// without one has nothing to clear.
		/// </summary>
		internal static void DirtyCachedPropertyVals( UltraControlBase ultraCtrl )
		{
			ComponentRole compRole = GetComponentRole(ultraCtrl);
			if ( compRole != null )
				compRole.ClearCachedPropertyValues();
		}

		#region CachedProperties

		/// <summary>
		/// Each member's integer is the key passed to the component role's cache. The first two
		/// members also index the custom-property name table. LastValue aliases the final member
		/// and adds no new id.
		/// </summary>
		internal enum CachedProperty
		{
			ImageTransparentColor,
			GlyphStyle,
			CheckBoxGlyphInfo,
			RadioButtonGlyphInfo,
			DisplayStyle,
			BorderStyle,
			BorderStyleEditArea,
			LastValue = BorderStyleEditArea
		}

		#region GetCustomPropertyNames

		/// <summary>
		/// Built on the first call to GetCustomPropertyNames and reused afterwards.
		/// </summary>
		static string[] cachedCustomPropertyNames = null;

		/// <summary>
		/// Takes the first slot of each eight-slot record, which holds the property name. With two
		/// records, the 16 slots give names[0] "ImageTransparentColor" and names[1] "GlyphStyle".
		/// </summary>
		private static string[] GetCustomPropertyNames()
		{
			if ( cachedCustomPropertyNames != null )
				return cachedCustomPropertyNames;

			object[] tmpProps = StyleUtils.GetCustomPropertiesInfo();
			string[] names = new string[tmpProps.Length / StyleUtils.STEP];

			for (int i = 0; i < tmpProps.Length; i += StyleUtils.STEP )
				names[i / StyleUtils.STEP] = (string)tmpProps[i];

			cachedCustomPropertyNames = names;
			return cachedCustomPropertyNames;
		}

		/// <summary>
		/// Indexes by the enum's integer, so ImageTransparentColor (0) and GlyphStyle (1) map to
		/// the two names. An id at or past the array length throws IndexOutOfRangeException.
		/// </summary>
		internal static string GetCustomPropertyName( CachedProperty prop )
		{
			string[] names = StyleUtils.GetCustomPropertyNames();
			return names[(int)prop];
		}

		#endregion //GetCustomPropertyNames

		#endregion //CachedProperties

		#region CustomProperties

		#region GetCustomPropertiesInfo

		/// <summary>
		/// Each record has eight slots: name, property type, default value, converter, value
		/// constraint, mask of components that get the property, description resource key, and
		/// attributes. A new array is built on each call.
		/// </summary>
		private static object[] GetCustomPropertiesInfo()
		{
			return new object[]
			{
				"ImageTransparentColor",
				typeof(Color),
				Color.Empty,
				null,
				null,
				ComponentType.UltraCalculatorDropDown | ComponentType.UltraCheckEditor | ComponentType.UltraColorPicker |
					ComponentType.UltraComboEditor | ComponentType.UltraCurrencyEditor | ComponentType.UltraDateTimeEditor |
					ComponentType.UltraFontNameEditor | ComponentType.UltraNumericEditor | ComponentType.UltraOptionSet |
					ComponentType.UltraPictureBox | ComponentType.UltraTextEditor | ComponentType.UltraTimeZoneEditor |
					ComponentType.UltraCalculatorDropDownHost | ComponentType.UltraTrackBar | ComponentType.UltraTimeSpanEditor,
				"LD_UltraTextEditor_P_ImageTransparentColor",
				null,

				"GlyphStyle",
				typeof(GlyphStyle),
				GlyphStyle.Default,
				null,
				null,
				ComponentType.UltraCheckEditor | ComponentType.UltraOptionSet,
				"LD_UltraOptionSet_P_GlyphStyle",
				new Attribute[] {new ObsoleteAttribute("The GlyphStyle property has been replaced by the GlyphInfo property."), new System.ComponentModel.BrowsableAttribute(false)}
			};
		}

		#endregion //GetCustomPropertiesInfo

		/// <summary>
		/// Keeps the records whose component mask shares a bit with component, in table order, and
		/// builds an AppStyleProperty from each. For example, UltraCheckEditor matches both
		/// records, while UltraTextEditor matches only ImageTransparentColor.
		/// </summary>
		internal static AppStyleProperty[] GetCustomProperties( ComponentType component )
		{
			object[] tmpProps = StyleUtils.GetCustomPropertiesInfo();
			ArrayList properties = new ArrayList();

			for ( int i = 0; i < tmpProps.Length; i += STEP )
			{
				// Slot 5 is the component mask; the record's other slots are read only when it
				// matches.
				ComponentType compType = (ComponentType)tmpProps[5 + i];
				
				if ( 0 != (component & compType) )
				{
					string propName				= (string)tmpProps[0 + i];
					Type propType				= (Type)tmpProps[1 + i];
					object defVal				= tmpProps[2 + i];
					AppStylePropertyConverter converter	= (AppStylePropertyConverter)tmpProps[3 + i];
					ValueConstraint vc			= (ValueConstraint)tmpProps[4 + i];

					// Slot 7 supplies the attributes. GlyphStyle carries Obsolete and
					// Browsable(false), and ImageTransparentColor has a null array.
					AppStyleProperty prop = new AppStyleProperty( propName, propType, converter, new AttributeCollection((Attribute[])tmpProps[7+i]) );
					prop.DefaultValue = defVal;
					prop.Constraint = vc;

					string descRes = (string)tmpProps[6 + i];
					// A null or empty resource key leaves Description unset; otherwise the text is
					// fetched from the shared resource strings.
					if ( descRes != null && descRes.Length > 0 )
						prop.Description = Infragistics.Shared.ResourceStrings.GetString(descRes);

					properties.Add( prop );
				}
			}

			// Converting with the element type yields a typed array; when no record matches, the
			// result is an empty array.
			return (AppStyleProperty[])properties.ToArray( typeof(Infragistics.Win.AppStyling.Definitions.AppStyleProperty) );
		}

		#endregion //CustomProperties
		
		#region GetRoles

		/// <summary>
		/// With no role, the appearance data and flags are left as passed in; otherwise the role
		/// updates both through the ref parameters for the given state.
		/// </summary>
		internal static void ResolveAppearance( UIRole role, RoleState state, ref AppearanceData appData, ref AppearancePropFlags flags )
		{
			if (role != null)
				role.ResolveAppearance(ref appData, ref flags, state);
		}

		/// <summary>
		/// A null role counts as having no appearance in any state.
		/// </summary>
		internal static bool HasAppearance( UIRole role, RoleState state )
		{
			if (role != null)
				return role.HasAppearance(state);

			return false;
		}

		#endregion //GetRoles
		
		#region Component

		/// <summary>
		/// Returns the position of the lowest set bit, which is the component's record number in
		/// COMPONENTS. For example, UltraOptionSet (0x100) gives 8 and UltraCalculator (0x1000)
		/// gives 12. A combined mask gives its lowest flag's index. Zero runs the loop out and
		/// returns 32, which is past the end of COMPONENTS.
		/// </summary>
		internal static int GetIndex( StyleUtils.ComponentType componentType )
		{
			int i = (int)componentType;

			int index = 0;
			for(; index < 32; index++ )
			{
				if ( 0 != ((i >> index) & 1) )
					break;
			}

			return index;
		}

		internal static void DebugComponents( ComponentType componentType )
		{
		}

		/// <summary>
		/// Reads slot 1 of the record that starts at index times STEP; for example, UltraOptionSet
		/// reads COMPONENTS[65], "UltraOptionSet".
		/// </summary>
		internal static string GetComponentName( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (string)COMPONENTS[GetIndex(componentType) * STEP + 1 ];
		}

		/// <summary>
		/// Slot 2 holds the control's Type.
		/// </summary>
		internal static Type GetComponentType( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (Type)COMPONENTS[GetIndex(componentType) * STEP + 2 ];
		}

		/// <summary>
		/// Slot 7 holds the component's main Role, which the next overload turns into a UIRole.
		/// </summary>
		internal static StyleUtils.Role GetMainRole( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (StyleUtils.Role)COMPONENTS[GetIndex(componentType) * STEP + 7 ];
		}

		/// <summary>
		/// Only a WinEditorsControlRole knows its ComponentType, so any other component role, or
		/// none, gives null. The main Role for that type is then looked up as a UIRole on the same
		/// component role.
		/// </summary>
		internal static UIRole GetMainRole( UltraControlBase ultraCtrl )
		{
			WinEditorsControlRole controlRole = GetComponentRole(ultraCtrl) as WinEditorsControlRole;
			if ( controlRole == null )
				return null;

			return GetRole(controlRole, GetMainRole(controlRole.ComponentType));
		}

		/// <summary>
		/// Slot 3 holds the editor type; it is null for UltraCalculator and
		/// UltraCalculatorDropDownHost.
		/// </summary>
		internal static Type GetComponentEditorType( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (Type)COMPONENTS[GetIndex(componentType) * STEP + 3 ];
		}

		/// <summary>
		/// Slot 4 is true only for UltraComboEditor, UltraFontNameEditor and UltraTimeZoneEditor.
		/// </summary>
		internal static bool UseScrollbars( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (bool)COMPONENTS[GetIndex(componentType) * STEP + 4 ];
		}

		/// <summary>
		/// Slot 5 is false in every record.
		/// </summary>
		internal static bool UseToolTips( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (bool)COMPONENTS[GetIndex(componentType) * STEP + 5 ];
		}

		/// <summary>
		/// Slot 6 holds the SupportedComponentProperties flags for the component.
		/// </summary>
		internal static SupportedComponentProperties GetSupportedProperties( ComponentType componentType )
		{
			DebugComponents(componentType);
			return (SupportedComponentProperties)COMPONENTS[GetIndex(componentType) * STEP + 6 ];
		}
		
		#endregion //Component
		
		#region Roles

		/// <summary>
		/// Record width shared by the custom-property table and COMPONENTS, both of which hold
		/// eight slots per record.
		/// </summary>
		private const int STEP = 8;
		/// <summary>
		/// Width of a ROLES record; the offsets below are added to a record's start to reach each
		/// field.
		/// </summary>
		internal const int ROLES_STEP = 6;
		internal const int ROLES_ROLE_ENUM = 0;
		internal const int ROLES_ROLE_NAME = 1;
		internal const int ROLES_BASE_ROLE_NAME = 2;
		internal const int ROLES_ASSOCIATED_COMPONENTS = 3;
		internal const int ROLES_SUPPORTED_PROPERTIES = 4;
		internal const int ROLES_STATES = 5;

		/// <summary>
		/// Asks the helper for definitions only, so no name list is built.
		/// </summary>
		internal static UIRoleDefinition[] GetRoleDefinitions( ComponentType matchComponent )
		{
			string[] roleNames;
			UIRoleDefinition[] roleDefs;

			GetRolesHelper( out roleNames, out roleDefs, matchComponent, false, true );
			return roleDefs;
		}

		/// <summary>
		/// Asks the helper for names only, so no UIRoleDefinition objects are created.
		/// </summary>
		internal static string[] GetRoleNames( ComponentType matchComponent )
		{
			string[] roleNames;
			UIRoleDefinition[] roleDefs;

			GetRolesHelper( out roleNames, out roleDefs, matchComponent, true, false );
			return roleNames;
		}

		internal static string GetRoleName( Role eRole )
		{
			// Linear scan that returns the first name recorded for eRole, or null when ROLES has
			// no record for it.
			for ( int i = 0; i < ROLES.Length; i += ROLES_STEP )
			{
				if (eRole == (StyleUtils.Role)ROLES[i + ROLES_ROLE_ENUM])
					return (string)ROLES[i + ROLES_ROLE_NAME];
			}

			return null;
		}

		/// <summary>
		/// Concatenates arr1 then arr2 without removing duplicates. When either side is null or
		/// empty, the other array itself is returned and not a copy, so two null-or-empty inputs
		/// give back arr2, which may be null.
		/// </summary>
		internal static string[] Combine( string[] arr1, string[] arr2 )
		{
			if ( arr1 == null || arr1.Length == 0 )
				return arr2;

			if ( arr2 == null || arr2.Length == 0 )
				return arr1;

			string[] combined = new string[arr1.Length + arr2.Length];
			int j = 0;

			for ( int i = 0; i < arr1.Length; i++ )
				combined[j++] = arr1[i];

			for ( int i = 0; i < arr2.Length; i++ )
				combined[j++] = arr2[i];

			return combined;
		}

		/// <summary>
		/// The output keeps the order of roles, and an entry stays null for a role that has no
		/// ROLES record.
		/// </summary>
		internal static string[] GetRoleNames(StyleUtils.Role[] roles)
		{
			string[] names = new string[roles.Length];
			for ( int i = 0; i < roles.Length; i++ )
				names[i] = GetRoleName(roles[i]);

			return names;
		}

		/// <summary>
		/// Builds an array indexed by each Role's integer value and sized by the record count. For
		/// example, Role.UltraCheckEditor is 14, so slot 14 holds "UltraCheckEditor".
		/// </summary>
		internal static string[] GetSortedRoleNamesForCaching()
		{
			string[] roleNames = new string[ROLES.Length / ROLES_STEP];

			for ( int i = 0; i < ROLES.Length; i += ROLES_STEP )
			{
				StyleUtils.Role role = (StyleUtils.Role)ROLES[i + ROLES_ROLE_ENUM];
				string roleStr = (string)ROLES[i + ROLES_ROLE_NAME];

				int roleIdx = (int)role;
				// The bounds test skips values outside the array, and the null test keeps the
				// first name when a role appears in two records; a role with no record leaves its
				// slot null.
				if ( roleIdx >= 0 && roleIdx < roleNames.Length && roleNames[roleIdx] == null )
					roleNames[roleIdx] = roleStr;
			}

			return roleNames;
		}

		/// <summary>
		/// Filters ROLES by whether a record's component mask shares a bit with matchComponent,
		/// keeping table order. Only the requested outputs are filled, and an output not requested
		/// is set to null. For example, UltraCalculatorDropDownHost matches three records: the host
		/// and its OK and Cancel buttons.
		/// </summary>
		internal static void GetRolesHelper( out string[] roleNames, out UIRoleDefinition[] roleDefs, ComponentType matchComponent, bool getRoleNames, bool getRoleDefs )
		{
			ArrayList roleDefList = getRoleDefs ? new ArrayList() : null;
			ArrayList roleNameList = getRoleNames ? new ArrayList() : null;

			for ( int i = 0; i < ROLES.Length; i += ROLES_STEP )
			{
				ComponentType compType = (ComponentType)ROLES[i + ROLES_ASSOCIATED_COMPONENTS];
				
				if ( 0 != (matchComponent & compType) )
				{
					string roleName = (string)ROLES[i + ROLES_ROLE_NAME];
					object baseRoleName = ROLES[i + ROLES_BASE_ROLE_NAME];

					// The base-role slot holds either a plain name or a Role value. A Role is
					// turned into its name, so UltraCalculatorButtonNumeric gets the base
					// "UltraCalculatorButton".
					string baseRoleNameStr = baseRoleName is StyleUtils.Role ? StyleUtils.GetRoleName( (StyleUtils.Role)baseRoleName ) : (string)ROLES[i + ROLES_BASE_ROLE_NAME];

					RoleState validStates = (RoleState)ROLES[i + ROLES_STATES];
					SupportedRoleProperties supportedProperties = (SupportedRoleProperties)ROLES[i + ROLES_SUPPORTED_PROPERTIES];

					if ( roleDefList != null )
					{
						UIRoleDefinition uirole = new UIRoleDefinition( roleName, baseRoleNameStr, validStates, supportedProperties );
						roleDefList.Add( uirole );	
					}

					if ( roleNameList != null )
						roleNameList.Add( roleName );
				}
			}

			roleDefs = roleDefList == null ? null : (UIRoleDefinition[])roleDefList.ToArray( typeof(UIRoleDefinition) );
			roleNames = roleNameList == null ? null : (string[])roleNameList.ToArray( typeof(string) );
		}

		#endregion //Roles

		#region Enum Mapping
		// This method is NOT 1 for 1

		internal static UIElementButtonStyle ViewStyleToButtonStyle( Infragistics.Win.AppStyling.ViewStyle viewStyle )
		{
			// Starting at Default means Office2000 and any view style without a case also map to
			// Default.
			UIElementButtonStyle butStyle = UIElementButtonStyle.Default;

			switch ( viewStyle )
			{
				case Infragistics.Win.AppStyling.ViewStyle.Standard:
					butStyle = UIElementButtonStyle.Default;
					break;
				case Infragistics.Win.AppStyling.ViewStyle.Office2000:
					break;
				case Infragistics.Win.AppStyling.ViewStyle.OfficeXP:
					butStyle = UIElementButtonStyle.OfficeXPToolbarButton;
					break;
				case Infragistics.Win.AppStyling.ViewStyle.Office2003:
					butStyle = UIElementButtonStyle.Office2003ToolbarButton;
					break;
				case Infragistics.Win.AppStyling.ViewStyle.VisualStudio2005:
					butStyle = UIElementButtonStyle.VisualStudio2005Button;
					break;
			}

			return butStyle;
		}

		#endregion //Enum Mapping

		/// <summary>
		/// A purely geometric test: it is true when the control is enabled and has a window handle,
		/// and the current mouse position, converted from screen to client coordinates, lies inside
		/// the client rectangle.
		/// </summary>
		internal static bool IsHottracking( Control ctrl )
		{
			if ( ctrl == null || !ctrl.Enabled || !ctrl.IsHandleCreated )
				return false;

			Point pt = ctrl.PointToClient( System.Windows.Forms.Control.MousePosition );
			Rectangle rect = ctrl.ClientRectangle;
			return rect.Contains( pt );
		}

		#endregion //utilities

		#region Private Vars

		private const int COMPONENTS_STEP = 8;

		#endregion //Private Vars

		#endregion //static methods

		#region ComponentType Enum
		/// <summary>
		/// One bit per component, so a mask can combine several components and GetIndex can turn a
		/// single flag into a record number. Because subtraction binds tighter than |, All is
		/// 0x8000 | 0x7FFF = 0xFFFF, which includes every flag.
		/// </summary>
		[Flags()]
		internal enum ComponentType
		{
			UltraCalculatorDropDown = 0x01,
			UltraCheckEditor = 0x02,
			UltraColorPicker = 0x04,
			UltraComboEditor = 0x08,
			UltraCurrencyEditor = 0x10,
			UltraDateTimeEditor = 0x20,
			UltraFontNameEditor = 0x40,
			UltraNumericEditor = 0x80,
			UltraOptionSet = 0x100,
			UltraPictureBox = 0x200,
			UltraTextEditor = 0x400,
			UltraTimeZoneEditor = 0x800,

			/// <summary>
			/// The bits continue without a gap into these four members, so bit k still names record
			/// k of COMPONENTS.
			/// </summary>
			UltraCalculator = 0x1000,
			UltraCalculatorDropDownHost = 0x2000,
			UltraTrackBar = 0x4000,
			UltraTimeSpanEditor = 0x8000,

			LastValue = UltraTimeSpanEditor,
			All = LastValue | LastValue - 1
		}
		#endregion //ComponentType Enum

		#region Roles Enum
		/// <summary>
		/// The members are numbered from zero. GetSortedRoleNamesForCaching uses these numbers as
		/// array slots and GetRole passes them to ComponentRole.GetRole, so reordering members
		/// changes those keys.
		/// </summary>
		internal enum Role
		{
			UltraCalculatorDropDown,
			UltraCalculator,
			UltraCalculatorButtonBase,
			UltraCalculatorButton,
			UltraCalculatorButtonNumeric,
			UltraCalculatorButtonAction,
			UltraCalculatorButtonOperator,
			UltraCalculatorButtonImmediateAction,
			UltraCalculatorButtonImmediateThenPendingCalculations,
			UltraCalculatorButtonPendingCalculations,
			UltraCalculatorEditArea,
			UltraCalculatorDropDownHost,
			UltraCalculatorDropDownHostOkButton,
			UltraCalculatorDropDownHostCancelButton,
            		
			UltraCheckEditor,

			UltraColorPicker,

			UltraComboEditor,

			UltraCurrencyEditor,

			UltraDateTimeEditor,

			UltraFontNameEditor,

			UltraNumericEditor,

			UltraOptionSet,

			UltraPictureBox,

			UltraTextEditor,

			UltraTimeZoneEditor,
		
			UltraTrackBar,

			UltraTimeSpanEditor,
		}
		#endregion //Roles Enum

		#region Roles

		/// <summary>
		/// One six-slot record per role, in Role enum order. The slots are: Role, name, base role
		/// (a name, or a Role resolved through GetRoleName), mask of components that use the role,
		/// supported role properties, and valid states. A base given as a Role needs its own
		/// record, or GetRoleName returns null for it.
		/// </summary>
		private static object[] ROLES = new object[]
		{
			Role.UltraCalculatorDropDown, "UltraCalculatorDropDown", "EditorControl", ComponentType.UltraCalculatorDropDown, 
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraCalculator, "UltraCalculator", "ControlArea", ComponentType.UltraCalculator,
			SupportedRoleProperties.BorderStyle,
			RoleState.Normal,

			Role.UltraCalculatorButtonBase, "UltraCalculatorButtonBase", "Button", ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle,
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButton, "UltraCalculatorButton", Role.UltraCalculatorButtonBase, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonNumeric, "UltraCalculatorButtonNumeric", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle,
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonAction, "UltraCalculatorButtonAction", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonOperator, "UltraCalculatorButtonOperator", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonImmediateAction, "UltraCalculatorButtonImmediateAction", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonImmediateThenPendingCalculations, "UltraCalculatorButtonImmediateThenPendingCalculations", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorButtonPendingCalculations, "UltraCalculatorButtonPendingCalculations", Role.UltraCalculatorButton, ComponentType.UltraCalculator,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorEditArea, "UltraCalculatorEditArea", "EditorControl", ComponentType.UltraCalculator,
			SupportedRoleProperties.BorderStyle,
			RoleState.Normal,

			Role.UltraCalculatorDropDownHost, "UltraCalculatorDropDownHost", "ControlArea", ComponentType.UltraCalculatorDropDownHost,
			SupportedRoleProperties.BorderStyle,
			RoleState.Normal,

			Role.UltraCalculatorDropDownHostOkButton, "UltraCalculatorDropDownHostOkButton", Role.UltraCalculatorButtonBase, ComponentType.UltraCalculatorDropDownHost,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCalculatorDropDownHostCancelButton, "UltraCalculatorDropDownHostCancelButton", Role.UltraCalculatorButtonBase, ComponentType.UltraCalculatorDropDownHost,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked | RoleState.Pressed,

			Role.UltraCheckEditor, "UltraCheckEditor", "EditorControl", ComponentType.UltraCheckEditor,
			SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal,

			Role.UltraColorPicker, "UltraColorPicker", "EditorControl", ComponentType.UltraColorPicker,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraComboEditor, "UltraComboEditor", "EditorControl", ComponentType.UltraComboEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraCurrencyEditor, "UltraCurrencyEditor", "EditorControl", ComponentType.UltraCurrencyEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraDateTimeEditor, "UltraDateTimeEditor", "EditorControl", ComponentType.UltraDateTimeEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraFontNameEditor, "UltraFontNameEditor", "EditorControl", ComponentType.UltraFontNameEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraNumericEditor, "UltraNumericEditor", "EditorControl", ComponentType.UltraNumericEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraOptionSet, "UltraOptionSet", "EditorControl", ComponentType.UltraOptionSet,
			SupportedRoleProperties.BorderStyle, 
			RoleState.Normal,

			Role.UltraPictureBox, "UltraPictureBox", "EditorControl", ComponentType.UltraPictureBox,
			SupportedRoleProperties.BorderStyle, 
			RoleState.Normal,

			Role.UltraTextEditor, "UltraTextEditor", "EditorControl", ComponentType.UltraTextEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,

			Role.UltraTimeZoneEditor, "UltraTimeZoneEditor", "EditorControl", ComponentType.UltraTimeZoneEditor,
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,
			
			Role.UltraTrackBar, "UltraTrackBar", "EditorControl", ComponentType.UltraTrackBar,
			SupportedRoleProperties.ButtonStyle,
			RoleState.Normal,

			Role.UltraTimeSpanEditor, "UltraTimeSpanEditor", "EditorControl", ComponentType.UltraTimeSpanEditor, 
			SupportedRoleProperties.BorderStyle | SupportedRoleProperties.ButtonStyle, 
			RoleState.Normal | RoleState.HotTracked,
		};
		#endregion //Roles

		#region Components
		/// <summary>
		/// One eight-slot record per component, ordered by flag bit so that GetIndex lands on the
		/// right record. The slots are: flag, name, control type, editor type, scrollbar flag,
		/// tooltip flag, supported component properties, and main Role.
		/// </summary>
		private static object[] COMPONENTS = new object[]
		{
			ComponentType.UltraCalculatorDropDown, "UltraCalculatorDropDown", typeof(UltraCalculatorDropDown), typeof(CalcDropDownEditor), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraCalculatorDropDown,

			ComponentType.UltraCheckEditor, "UltraCheckEditor", typeof(UltraCheckEditor), typeof(CheckEditor), false, false,
			SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo, 			Role.UltraCheckEditor,

			ComponentType.UltraColorPicker, "UltraColorPicker", typeof(UltraColorPicker), typeof(ColorPickerEditor), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraColorPicker,

			ComponentType.UltraComboEditor, "UltraComboEditor", typeof(UltraComboEditor), typeof(EditorWithCombo), true, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraComboEditor,

			ComponentType.UltraCurrencyEditor, "UltraCurrencyEditor", typeof(UltraCurrencyEditor), typeof(EditorWithMask), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraCurrencyEditor,

			ComponentType.UltraDateTimeEditor, "UltraDateTimeEditor", typeof(UltraDateTimeEditor), typeof(DateTimeEditor), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraDateTimeEditor,

			ComponentType.UltraFontNameEditor, "UltraFontNameEditor", typeof(UltraFontNameEditor), typeof(FontNameEditor), true, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraFontNameEditor,

			ComponentType.UltraNumericEditor, "UltraNumericEditor", typeof(UltraNumericEditor), typeof(EditorWithMask), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraNumericEditor,

			ComponentType.UltraOptionSet, "UltraOptionSet", typeof(UltraOptionSet), typeof(OptionSetEditor), false, false,
			SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraOptionSet,

			ComponentType.UltraPictureBox, "UltraPictureBox", typeof(UltraPictureBox), typeof(EmbeddableImageRenderer), false, false,
			SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder, 			Role.UltraPictureBox,

			ComponentType.UltraTextEditor, "UltraTextEditor", typeof(UltraTextEditor), typeof(EditorWithText), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraTextEditor,

			ComponentType.UltraTimeZoneEditor, "UltraTimeZoneEditor", typeof(UltraTimeZoneEditor), typeof(TimeZoneEditor), true, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraTimeZoneEditor,



			ComponentType.UltraCalculator, "UltraCalculator", typeof(UltraCalculator), null, false, false,
			SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder, 			Role.UltraCalculator,

			ComponentType.UltraCalculatorDropDownHost, "UltraCalculatorDropDownHost", typeof(Infragistics.Win.UltraWinEditors.UltraWinCalc.CalcDropDownHost), null, false, false,
			SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder, 			Role.UltraCalculatorDropDownHost,

			ComponentType.UltraTrackBar, "UltraTrackBar", typeof(UltraTrackBar), typeof(TrackBarEditor), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder, 			Role.UltraTrackBar,

			ComponentType.UltraTimeSpanEditor, "UltraTimeSpanEditor", typeof(UltraTimeSpanEditor), typeof(TimeSpanEditor), false, false,
			SupportedComponentProperties.ViewStyle | SupportedComponentProperties.ButtonStyle | SupportedComponentProperties.UseOsThemes | SupportedComponentProperties.UseFlatMode | SupportedComponentProperties.ResolutionOrder | SupportedComponentProperties.CheckBoxGlyphInfo | SupportedComponentProperties.RadioButtonGlyphInfo, 			Role.UltraTimeSpanEditor
		};
		#endregion //Components
	}
}
