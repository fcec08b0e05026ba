using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the Unity host's part: the application starts once; each test begins on the map with
/// what an earlier test left finished and closed.
/// </summary>
public static class Host
{
	public static void Start()
	{
		if (BaseApplication.BaseSingleton == null)
		{
			new GameObject("Application").AddComponent<BaseApplication>();
		}
		Frames(20);
		while (MapPopManager.PopNextWindow() != null)
		{
		}
		GameState.Instance.ClosePopUpWindow(false, true);
		LoginState.Instance.ClosePopUpWindow(false, true);
		BaseApplication.BaseSingleton.ChangeState(LoginState.Instance);
		LocalUser.Current.StageAvailableCount = 5;
	}

	public static void Frames(int tenthsOfASecond)
	{
		for (int i = 0; i < tenthsOfASecond; i++)
		{
			Time.PlayFrame(0.1f);
		}
	}

	public static void Click(UIWindow window, string child)
	{
		window.mUIObject.transform.Find(child).gameObject.SendMessage("OnClick");
	}
}
