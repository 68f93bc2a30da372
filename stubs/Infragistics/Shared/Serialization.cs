// Stand-in for the control library's missing core (Infragistics.Shared.Serialization), which no
// registry serves. Only what the present editor files call.
using System;
using System.Runtime.Serialization;

namespace Infragistics.Shared.Serialization
{
    /// <summary>Helpers for persisting property values.</summary>
    public static class Utils
    {
        public static string ConvertToString(object value, bool useInvariantCulture)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            IFormattable formattable = value as IFormattable;
            if (formattable != null && useInvariantCulture)
            {
                return formattable.ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            }
            return value.ToString();
        }

        public static void SerializeProperty(SerializationInfo info, string name, object value)
        {
            info.AddValue(name, value);
        }

        public static void DeserializeProperty<T>(SerializationEntry entry, ref T value)
        {
            value = (T)entry.Value;
        }

        public static T DeserializeProperty<T>(SerializationEntry entry, T defaultValue)
        {
            return entry.Value is T ? (T)entry.Value : defaultValue;
        }

        public static object DeserializeProperty(SerializationEntry entry, Type type, object defaultValue)
        {
            return type.IsInstanceOfType(entry.Value) ? entry.Value : defaultValue;
        }

        public static object DeserializeObjectProperty(SerializationEntry entry)
        {
            return entry.Value;
        }
    }
}

namespace Infragistics.Shared.Collections
{
    /// <summary>Placeholder so the namespace the editor files import exists.</summary>
    internal static class CollectionsNamespace
    {
    }
}
