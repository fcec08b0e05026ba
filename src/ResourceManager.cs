using UnityEngine;

public class ResourceManager
{
	public static readonly ResourceManager Singleton = new ResourceManager();

	/// <summary>
	/// The text of Resources/&lt;name&gt;.txt, or null.
	/// </summary>
	public string LoadTextFile(string name)
	{
		TextAsset asset = Resources.Load<TextAsset>(name);
		if (asset != null)
		{
			return asset.text;
		}
		return null;
	}
}
