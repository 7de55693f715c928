// Stand-in for UnityEngine.GameObject (the engine is not rebuilt): an object of the scene, or a prefab
// kept out of it, holding its Transform and components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		/// <summary>Set by DontDestroyOnLoad: a scene load leaves the object alone.</summary>
		internal bool keep;
		private bool active = true;

		public int layer;

		public GameObject(string name) : this(name, false)
		{
		}

		internal GameObject(string name, bool prefab)
		{
			this.name = name;
			attach(new Transform());
			if (!prefab)
			{
				Host.objects.Add(this);
			}
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public Transform transform
		{
			get { return (Transform)components[0]; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public bool activeSelf
		{
			get { return active; }
		}

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Host.wake();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			attach(component);
			Host.wake();
			return component;
		}

		private void attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>Calls the named method, public or not, on every MonoBehaviour of the object, with the value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				Host.call(behaviour, methodName, value);
			}
		}

		internal GameObject copy()
		{
			GameObject clone = new GameObject(name + "(Clone)");
			clone.layer = layer;
			clone.active = active;
			clone.transform.position = transform.position;
			clone.transform.rotation = transform.rotation;
			clone.transform.localScale = transform.localScale;
			foreach (Component component in components.Skip(1))
			{
				clone.attach(component.copyTo(clone));
			}
			Host.wake();
			return clone;
		}

		internal override void destroy()
		{
			base.destroy();
			Host.objects.Remove(this);
			transform.parent = null;
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.destroy();
			}
		}
	}
}
