// Stand-in for UnityEngine.Component (the engine is not rebuilt): a part of a GameObject.
namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		internal override bool isDestroyed
		{
			get { return destroyedSelf || gameObject.isDestroyed; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		internal override void destroy()
		{
			base.destroy();
			gameObject.components.Remove(this);
		}

		internal virtual Component copyTo(GameObject owner)
		{
			Component clone = (Component)MemberwiseClone();
			clone.gameObject = owner;
			return clone;
		}
	}
}
