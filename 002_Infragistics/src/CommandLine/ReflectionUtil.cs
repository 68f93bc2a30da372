using System;
using System.Reflection;

namespace CommandLine {
	/// <summary>
	/// Finds the members of an options object that carry an attribute.
	/// </summary>
	internal static class ReflectionUtil {
		/// <summary>
		/// Returns the first public instance method of <paramref name="target"/> marked with
		/// <typeparamref name="TAttribute"/>, or null when there is none.
		/// </summary>
		public static Pair<MethodInfo, TAttribute> RetrieveMethod<TAttribute> (object target)
			where TAttribute : Attribute {
			foreach (MethodInfo method in target.GetType ().GetMethods (BindingFlags.Public | BindingFlags.Instance)) {
				TAttribute attribute = (TAttribute)Attribute.GetCustomAttribute (method, typeof (TAttribute), true);
				if (attribute != null) {
					return new Pair<MethodInfo, TAttribute> (method, attribute);
				}
			}
			return null;
		}
	}
}
