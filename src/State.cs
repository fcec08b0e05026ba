using System.Collections.Generic;

/// <summary>
/// A state of the application, with the popups open in it, the newest on top.
/// </summary>
public class State
{
	protected readonly List<UIWindow> popUpWindows = new List<UIWindow>();

	public virtual void Enter()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Closes the open popups without effect and shows the window.
	/// </summary>
	public void PopUpWindow(UIWindow window)
	{
		ClosePopUpWindow(false, true);
		PopUpSubWindow(window);
	}

	/// <summary>
	/// Shows the window over the open popups.
	/// </summary>
	public void PopUpSubWindow(UIWindow window)
	{
		popUpWindows.Add(window);
		window.ShowWindow();
	}

	/// <summary>
	/// Hides the top popup, or all of them.
	/// </summary>
	public void ClosePopUpWindow(bool withEffect, bool closeAll)
	{
		while (popUpWindows.Count > 0)
		{
			UIWindow window = popUpWindows[popUpWindows.Count - 1];
			popUpWindows.RemoveAt(popUpWindows.Count - 1);
			window.HideWindow(withEffect);

			if (!closeAll)
			{
				return;
			}
		}
	}
}
