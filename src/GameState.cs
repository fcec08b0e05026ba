/// <summary>
/// A stage being played.
/// </summary>
public class GameState : State
{
	public static readonly GameState Instance = new GameState();

	public override void Enter()
	{
		GlobalVars.CurAppFlow = TAppFlow.GameMode_Normal;
		GameLogic.Singleton = new GameLogic();
		WinningStreak.Instance.AddRewards();
	}

	/// <summary>
	/// Closes the stage's popups and goes back to the map.
	/// </summary>
	public void QuitGame()
	{
		ClosePopUpWindow(false, true);
		BaseApplication.BaseSingleton.ChangeState(LoginState.Instance);
	}

	/// <summary>
	/// Pops the retry popup through the current state.
	/// </summary>
	public void PopUpRetryUI(bool afterQuit)
	{
		BaseApplication.BaseSingleton.mCurGameState.PopUpWindow(UIWindowManager.Singleton.GetUIWindow<UIRetry>());
	}
}
