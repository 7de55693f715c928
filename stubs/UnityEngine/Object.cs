// Stand-in for UnityEngine.Object (the engine is not rebuilt): a named object that, as in the engine,
// compares equal to null once it has been destroyed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyedSelf;

		public string name { get; set; }

		internal virtual bool isDestroyed
		{
			get { return destroyedSelf; }
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.isDestroyed;
			bool bNull = ReferenceEquals(b, null) || b.isDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>A live copy of a GameObject (a prefab or a scene object) with copies of its components.</summary>
		public static Object Instantiate(Object original)
		{
			return ((GameObject)original).copy();
		}

		public static void Destroy(Object obj)
		{
			obj.destroy();
		}

		internal virtual void destroy()
		{
			destroyedSelf = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).keep = true;
		}

		/// <summary>The first component of the type on an active object of the scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return Host.activeComponents().FirstOrDefault(type.IsInstanceOfType);
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			return Host.activeComponents().OfType<T>().ToArray();
		}

		public override string ToString()
		{
			return name;
		}
	}
}
