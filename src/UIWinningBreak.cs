/// <summary>
/// Quit-confirm popup shown during a stage. Quit plays a click sound, may count a quit, quits the
/// game, and 1.3 seconds later opens the retry UI. Play On only closes the popup. OnShow puts the
/// stage number into the title, using Chinese numerals when the language is SC.
/// </summary>
public class UIWinningBreak : UIWindow
{
	private UILabel labelTitle;

	public override void OnCreate()
	{
		base.OnCreate();

		AddChildComponentMouseClick("ButtonQuit", () =>
		{
			AudioController.Play("Button");

			int stepWithoutBooster = GameLogic.Singleton.RuntimeStatistics.useStep;
			// Read without the negation, a quit is counted only when at least one step was used
			// and the flow is normal game mode.
			if (!(stepWithoutBooster <= 0 || GlobalVars.CurAppFlow != TAppFlow.GameMode_Normal))
			{
				LocalUser.Current.GameStatistics.GetStageStatistics().QuitCount++;
			}
			
			GameState.Instance.QuitGame();
			Timer.AddDelayFunc(1.3f, () =>
			{
				GameState.Instance.PopUpRetryUI(true);
			});
		});
		
		AddChildComponentMouseClick("ButtonPlayOn", () =>
		{
			GameState.Instance.ClosePopUpWindow(true, false);
		});
		
		labelTitle = this.GetChildComponent<UILabel>("Title");
	}

	public override void OnShow()
	{
		base.OnShow();
		
		if (GameEnviroment.Instance.CurLanguage == Language.SC)
		{
			labelTitle.text = string.Format(Localization.Get("UILevel"), StringHelper.GetChineseNumber(GlobalVars.CurStageNum));
		}
		else
		{
			labelTitle.text = string.Format(Localization.Get("UILevel"), GlobalVars.CurStageNum);
		}
	}
}
