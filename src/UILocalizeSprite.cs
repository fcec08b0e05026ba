/*
 * Sets the atlas and sprite name of the UISprite on the same object from the current language.
 * This runs on enable, from the Apply context menu, and in edit mode too. English and SC each have
 * their own pair. For any other language, a null atlas or an empty name, the current value stays.
 */
using UnityEngine;

[ExecuteInEditMode]
[RequireComponent(typeof(UISprite))]
public class UILocalizeSprite : MonoBehaviour
{
	public UIAtlas english;
	public UIAtlas chinese;
	public string englishName;
	public string chineseName;

	private UISprite sprite;

	private void OnEnable()
	{
		if (sprite == null)
		{
			sprite = GetComponent<UISprite>();
		}

		RefreshSprite();
	}

	[ContextMenu("Apply")]
	private void RefreshSprite()
	{
		if (GameEnviroment.Instance.CurLanguage == Language.English)
		{
			if (english != null)
			{
				sprite.atlas = english;
			}

			if (!string.IsNullOrEmpty(englishName))
			{
				sprite.spriteName = englishName;
			}
		}
		else if (GameEnviroment.Instance.CurLanguage == Language.SC)
		{
			if (chinese != null)
			{
				sprite.atlas = chinese;
			}

			if (!string.IsNullOrEmpty(chineseName))
			{
				sprite.spriteName = chineseName;
			}
		}
	}
}
