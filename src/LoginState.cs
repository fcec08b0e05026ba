/// <summary>
/// The map: while no popup is open, it pops the next window that MapPopManager holds.
/// </summary>
public class LoginState : State
{
	public static readonly LoginState Instance = new LoginState();

	public override void Enter()
	{
		GlobalVars.CurAppFlow = TAppFlow.GameMode_Map;
	}

	public override void Update()
	{
		if (popUpWindows.Count == 0)
		{
			UIWindow window = MapPopManager.PopNextWindow();
			if (window != null)
			{
				PopUpWindow(window);
			}
		}
	}
}
