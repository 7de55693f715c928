using UnityEngine;

/// <summary>
/// The scene's object of type T, found on first use and found again once a scene load has destroyed
/// it; a new GameObject with T when the scene has none.
/// </summary>
public class CustomUnitySingleton<T> : MonoBehaviour where T : MonoBehaviour, new()
{
	private static T instance;
	
	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (T)FindObjectOfType(typeof(T));
				if (instance == null)
				{
					instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
