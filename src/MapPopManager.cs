using System.Collections.Generic;

/// <summary>
/// The windows waiting to pop on the map, one at a time, the highest priority first.
/// </summary>
public static class MapPopManager
{
	private static readonly List<KeyValuePair<UIWindow, int>> windows = new List<KeyValuePair<UIWindow, int>>();

	public static void SetPopWindowInMap(UIWindow window, int priority)
	{
		windows.Add(new KeyValuePair<UIWindow, int>(window, priority));
	}

	/// <summary>
	/// Takes the next window from the queue, or null when it is empty.
	/// </summary>
	public static UIWindow PopNextWindow()
	{
		if (windows.Count == 0)
		{
			return null;
		}

		KeyValuePair<UIWindow, int> next = windows[0];
		foreach (KeyValuePair<UIWindow, int> window in windows)
		{
			if (window.Value > next.Value)
			{
				next = window;
			}
		}
		windows.Remove(next);
		return next.Key;
	}
}
