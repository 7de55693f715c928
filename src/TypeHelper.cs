/*
 * Reads attributes through reflection as extension methods.
 */
using System;
using System.Linq;

public static class TypeHelper {
	public static T Attribute<T>(this Type tp) where T : Attribute {
		// Returns null when the type lacks the attribute.
		return System.Attribute.GetCustomAttribute(tp, typeof(T)) as T;
	}

	/// <summary>
	/// Never returns null: when no attribute is found, a new default instance is built, which is
	/// why T needs a parameterless constructor.
	/// </summary>
	public static T Attribute<T>(this object o) where T : Attribute, new() {
		if (o is System.Reflection.MemberInfo) {
			// Reads only attributes declared directly on the member or parameter, because inherit
			// is false.
			T existing = ((System.Reflection.MemberInfo)o).GetCustomAttributes(typeof(T), false).FirstOrDefault() as T;
			if (existing == null) {
				existing = new T();
			}
			return existing;
		}
		if (o is System.Reflection.ParameterInfo) {
			T existing = ((System.Reflection.ParameterInfo)o).GetCustomAttributes(typeof(T), false).FirstOrDefault() as T;
			if (existing == null) {
				existing = new T();
			}
			return existing;
		}
		// Any other object falls back to its runtime type's attribute.
		T def = o.GetType().Attribute<T>();
		if (def == null) {
			def = new T();
		}
		return def;
	}
}
