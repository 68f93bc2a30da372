// Stand-in for the control library's missing core (Infragistics.Win.AppStyling: application
// styles), which no registry serves. No style library is ever loaded here, so no role has style
// settings and every value resolves to the control's own setting. Only what the present editor
// files call.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Infragistics.Win.AppStyling
{
    public enum ResolutionOrder
    {
        Default
    }

    /// <summary>The style role of a component: finds its UI roles and caches resolved values.</summary>
    public class ComponentRole
    {
        private readonly Dictionary<int, object> cache = new Dictionary<int, object>();

        public ResolutionOrder ResolutionOrder
        {
            get { return ResolutionOrder.Default; }
        }

        public GlyphInfoBase CheckBoxGlyphInfo
        {
            get { return null; }
        }

        public GlyphInfoBase RadioButtonGlyphInfo
        {
            get { return null; }
        }

        public static ResolutionOrderInfo GetResolutionOrderInfo(ComponentRole componentRole)
        {
            return new ResolutionOrderInfo();
        }

        /// <summary>The UI role with the given index; none without a style library.</summary>
        public UIRole GetRole(int roleIndex)
        {
            return null;
        }

        public bool HasProperty(string name)
        {
            return false;
        }

        public object GetProperty(string name)
        {
            return null;
        }

        public bool GetCachedProperty(int index, out object value)
        {
            return cache.TryGetValue(index, out value);
        }

        /// <summary>Resolves the value as StyleUtilities does and keeps it under the index.</summary>
        public object CachePropertyValue(object styleValue, object controlValue, object defaultValue, object resolveValue, int index)
        {
            object value = StyleUtilities.CalculateResolvedValue(ResolutionOrder, styleValue, controlValue, defaultValue, resolveValue);
            cache[index] = value;
            return value;
        }

        public void ClearCachedPropertyValues()
        {
            cache.Clear();
        }
    }

    /// <summary>The style role of a part of a component.</summary>
    public abstract class UIRole
    {
        public abstract UIElementBorderStyle BorderStyle { get; }

        public abstract UIElementButtonStyle GetButtonStyle(ComponentRole componentRole);

        public abstract bool HasAppearance(RoleState state);

        public abstract void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, RoleState state);
    }

    /// <summary>Whether a component's own settings or the application style win.</summary>
    public class ResolutionOrderInfo
    {
        public bool UseControlInfo
        {
            get { return true; }
        }

        public bool UseStyleBefore
        {
            get { return false; }
        }

        public bool UseStyleAfter
        {
            get { return false; }
        }
    }

    /// <summary>Resolves a setting from the control's value, the style's value and a default.</summary>
    public static class StyleUtilities
    {
        /// <summary>The control's value unless it is the default, else the style's, else resolveValue.</summary>
        public static object CalculateResolvedValue(ResolutionOrder order, object styleValue, object controlValue, object defaultValue, object resolveValue)
        {
            if (controlValue != null && !Equals(controlValue, defaultValue))
            {
                return controlValue;
            }
            if (styleValue != null && !Equals(styleValue, defaultValue))
            {
                return styleValue;
            }
            return resolveValue;
        }

        public static EmbeddableElementDisplayStyle ViewStyleToEditorDisplayStyle(ComponentRole componentRole)
        {
            return EmbeddableElementDisplayStyle.Default;
        }
    }

    [Flags]
    public enum RoleState
    {
        Normal = 0x1,
        HotTracked = 0x2,
        Pressed = 0x4,
        ReadOnly = 0x8
    }

    [Flags]
    public enum SupportedComponentProperties
    {
        ButtonStyle = 0x1,
        CheckBoxGlyphInfo = 0x2,
        RadioButtonGlyphInfo = 0x4,
        ResolutionOrder = 0x8,
        UseFlatMode = 0x10,
        UseOsThemes = 0x20,
        ViewStyle = 0x40
    }

    [Flags]
    public enum SupportedRoleProperties
    {
        BorderStyle = 0x1,
        ButtonStyle = 0x2
    }

    public enum ViewStyle
    {
        Default,
        Standard,
        Office2000,
        OfficeXP,
        Office2003,
        VisualStudio2005
    }

    /// <summary>Defines a role for the style designer.</summary>
    public class UIRoleDefinition
    {
        public UIRoleDefinition(string name, string baseRoleName, RoleState validStates, SupportedRoleProperties supportedProperties)
        {
        }
    }
}

namespace Infragistics.Win.AppStyling.Definitions
{
    /// <summary>A custom property a component offers to application styles.</summary>
    public class AppStyleProperty
    {
        public AppStyleProperty(string name, Type type, AppStylePropertyConverter converter, AttributeCollection attributes)
        {
        }

        public object DefaultValue { get; set; }

        public ValueConstraint Constraint { get; set; }

        public string Description { get; set; }
    }

    public class AppStylePropertyConverter
    {
    }

    public class ValueConstraint
    {
    }
}
