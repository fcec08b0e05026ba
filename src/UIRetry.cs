/// <summary>
/// The retry popup: Retry closes the top popup with effect and replays the current stage, while
/// Close only closes the top popup.
/// </summary>
public class UIRetry : UIWindow
{
	public override void OnCreate()
	{
		base.OnCreate();

		AddChildComponentMouseClick("ButtonRetry", () =>
		{
			BaseApplication.BaseSingleton.mCurGameState.ClosePopUpWindow(true, false);
			MapController.Instance.ClickStage(GlobalVars.CurStageNum);
		});

		AddChildComponentMouseClick("ButtonClose", () =>
		{
			BaseApplication.BaseSingleton.mCurGameState.ClosePopUpWindow(true, false);
		});
	}
}
