using UnityEngine;

/// <summary>
/// The one instance of T: the component on a GameObject named after T, added on first use.
/// </summary>
public class MBSingleton<T> : MonoBehaviour where T : MBSingleton<T>
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
