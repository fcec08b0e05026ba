/*
 * Tests the quit dialog of a stage: whether a quit is counted in the stage statistics, where each
 * button leads and how the title is written. QuitsCounted sets the used moves and the app flow in
 * shared globals before pressing quit, and returns how much the quit count changed across the
 * click.
 */
using Xunit;

public class StageQuitTests
{
	private readonly UIWinningBreak window;

	public StageQuitTests()
	{
		Host.Start();
		window = UIWindowManager.Singleton.GetUIWindow<UIWinningBreak>();
	}

	/// <summary>
	/// Plays stage 12, confirms the quit and tells how many quits were counted.
	/// </summary>
	private int QuitsCounted(int usedSteps, TAppFlow flow)
	{
		MapController.Instance.ClickStage(12);
		GameState.Instance.PopUpWindow(window);
		GameLogic.Singleton.RuntimeStatistics.useStep = usedSteps;
		GlobalVars.CurAppFlow = flow;
		// The count is read just before the click, so only the change made by this quit is
		// returned.
		int quits = LocalUser.Current.GameStatistics.GetStageStatistics().QuitCount;
		Host.Click(window, "ButtonQuit");
		return LocalUser.Current.GameStatistics.GetStageStatistics().QuitCount - quits;
	}

	[Fact]
	public void QuitCountsTheQuitGoesToTheMapAndOffersRetry()
	{
		Assert.Equal(1, QuitsCounted(1, TAppFlow.GameMode_Normal));
		Assert.Equal("Level 12", window.GetChildComponent<UILabel>("Title").text);
		Assert.Same(LoginState.Instance, BaseApplication.BaseSingleton.mCurGameState);

		UIRetry retry = UIWindowManager.Singleton.GetUIWindow<UIRetry>();
		// The retry dialog is still hidden after 1.2 seconds and is shown by 1.4 seconds.
		Host.Frames(12);
		Assert.False(retry.Visible);
		Host.Frames(2);
		Assert.True(retry.Visible);
		Host.Click(retry, "ButtonRetry");
		Assert.Same(GameState.Instance, BaseApplication.BaseSingleton.mCurGameState);
		Assert.Equal(12, GlobalVars.CurStageNum);
	}

	[Fact]
	public void QuitWithoutAMoveOrOutsideANormalStageCountsNothingAndPlayOnGoesOn()
	{
		Assert.Equal(0, QuitsCounted(0, TAppFlow.GameMode_Normal));
		Assert.Equal(0, QuitsCounted(1, TAppFlow.GameMode_Map));

		GameEnviroment.Instance.CurLanguage = Language.SC;
		MapController.Instance.ClickStage(12);
		GameState.Instance.PopUpWindow(window);
		// The language is switched back before the title is read, so a Chinese title shows the
		// text was set when the window popped.
		GameEnviroment.Instance.CurLanguage = Language.English;
		Assert.Equal("第十二关", window.GetChildComponent<UILabel>("Title").text);
		Host.Click(window, "ButtonPlayOn");
		Host.Frames(5);
		Assert.False(window.Visible);
		Assert.Same(GameState.Instance, BaseApplication.BaseSingleton.mCurGameState);
	}

	[Theory]
	[InlineData(12, "十二")]
	[InlineData(20, "二十")]
	[InlineData(105, "一百零五")]
	[InlineData(1010, "一千零一十")]
	public void StageNumbersReadAsChineseNumerals(int number, string chinese)
	{
		Assert.Equal(chinese, StringHelper.GetChineseNumber(number));
	}
}
