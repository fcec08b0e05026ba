// Stand-in for the NGUI library: only the widgets and helpers this project calls. Nothing is drawn;
// a click reaches a button as SendMessage("OnClick") on its GameObject, as NGUI's camera sends it.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public enum Effect
	{
		None,
		Shadow,
		Outline
	}

	public string text;
	public int fontSize;
	public Color color;
	public Effect effectStyle;
	public Color effectColor;
	public Vector2 effectDistance;
	public int spacingX;
	public bool applyGradient;
	public Color gradientTop;
	public Color gradientBottom;
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UIButton : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
		{
			listener = go.AddComponent<UIEventListener>();
		}
		return listener;
	}

	private void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}
}

public class TweenRotation : MonoBehaviour
{
	private Vector3 from;
	private Vector3 to;
	private float duration;
	private float startTime;

	/// <summary>
	/// Turns the object's localEulerAngles from one angle to the other over the duration, frame by frame.
	/// </summary>
	public static TweenRotation Begin(GameObject go, float duration, Vector3 from, Vector3 to)
	{
		TweenRotation tween = go.GetComponent<TweenRotation>();
		if (tween == null)
		{
			tween = go.AddComponent<TweenRotation>();
		}
		tween.from = from;
		tween.to = to;
		tween.duration = duration;
		tween.startTime = Time.realtimeSinceStartup;
		go.transform.localEulerAngles = from;
		return tween;
	}

	private void Update()
	{
		float progress = System.Math.Min(1f, (Time.realtimeSinceStartup - startTime) / duration);
		transform.localEulerAngles = Vector3.Lerp(from, to, progress);
	}
}

public static class Localization
{
	public static string language = "English";

	private static List<string[]> rows;

	/// <summary>
	/// The text of the key in the current language, from Resources/Localization.txt (CSV with a
	/// header KEY,English,SC); the key itself when it is missing.
	/// </summary>
	public static string Get(string key)
	{
		if (rows == null)
		{
			rows = new List<string[]>();
			foreach (string line in Resources.Load<TextAsset>("Localization").text.Split('\n', System.StringSplitOptions.TrimEntries))
			{
				rows.Add(line.Split(','));
			}
		}

		int column = System.Array.IndexOf(rows[0], language);
		foreach (string[] row in rows)
		{
			if (row[0] == key && column > 0 && column < row.Length)
			{
				return row[column];
			}
		}
		return key;
	}
}
