using UnityEngine;

/// <summary>
/// Like CustomUnitySingleton, and the object is kept across scene loads.
/// </summary>
public class CustomUnitySingletonPersistent<T> : CustomUnitySingleton<T> where T : MonoBehaviour, new()
{
	void Awake()
	{
		// Kept from the start, so a manager of the first scene that nothing has asked for yet
		// survives the first load, and one made on first use is kept too.
		DontDestroyOnLoad(gameObject);
	}
}
