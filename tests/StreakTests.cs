/*
 * Tests the winning streak: when it is active, how its level becomes special blocks on the newest
 * stage, and when its popup shows on the map. The tests share the WinningStreak singleton, the
 * clock in GlobalVars.TimeNow and the unlocked stage count that Host.Start resets to 5. ReloadAt
 * sets the clock and reloads the streak, and WinAndGoToMap levels the streak up on stage 5, quits
 * to the map and waits there.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class StreakTests
{
	private WinningStreak streak;

	public StreakTests()
	{
		Host.Start();
		streak = WinningStreak.Instance;
	}

	private static GameBlock[] Specials()
	{
		return GameLogic.Singleton.m_blocks.Cast<GameBlock>().Where(block => block.special != TSpecialBlock.Nothing).ToArray();
	}

	private void ReloadAt(DateTime now)
	{
		GlobalVars.TimeNow = now;
		streak.Reload();
		// Instance is read again after Reload, so later steps use whatever object it holds then.
		streak = WinningStreak.Instance;
	}

	private UIWinningStreak WinAndGoToMap(int level)
	{
		streak.CurrentLevel = level;
		MapController.Instance.ClickStage(5);
		streak.RewardLevelUp();
		GameState.Instance.QuitGame();
		Host.Frames(15);
		return UIWindowManager.Singleton.GetUIWindow<UIWinningStreak>();
	}

	[Fact]
	public void StreakIsOnFromAnActiveWeekdayForItsHours()
	{
		// The config: from stage 5, Fridays, for 72 hours.
		streak.LastActiveDate = new DateTime(2026, 12, 11);
		streak.CurrentLevel = 2;
		// Sunday 23:00 is 71 hours after the Friday start, inside 72, so the level is kept; Monday
		// 09:00 is 81 hours, so the streak is off and the level drops to 0; the next Friday starts
		// it again and moves the start date.
		ReloadAt(new DateTime(2026, 12, 13, 23, 0, 0));
		Assert.True(streak.IsActive);
		Assert.Equal(2, streak.CurrentLevel);

		ReloadAt(new DateTime(2026, 12, 14, 9, 0, 0));
		Assert.False(streak.IsActive);
		Assert.Equal(0, streak.CurrentLevel);

		ReloadAt(new DateTime(2026, 12, 18, 9, 0, 0));
		Assert.True(streak.IsActive);
		Assert.Equal(new DateTime(2026, 12, 18), streak.LastActiveDate);

		CultureInfo culture = CultureInfo.CurrentCulture;
		// The start date is written under one culture and reloaded under another; the streak stays
		// active only if the date reads back unchanged.
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		streak.LastActiveDate = new DateTime(2026, 12, 18);
		CultureInfo.CurrentCulture = new CultureInfo("en-US");
		ReloadAt(GlobalVars.TimeNow);
		CultureInfo.CurrentCulture = culture;
		Assert.True(streak.IsActive);

		// With 4 stages unlocked, stage 5 is not reached, so the streak is off.
		LocalUser.Current.StageAvailableCount = 4;
		ReloadAt(GlobalVars.TimeNow);
		Assert.False(streak.IsActive);

		LocalUser.Current.StageAvailableCount = 5;
		GameEnviroment.Instance.OpenWinningStreak = false;
		streak.CheckActive();
		GameEnviroment.Instance.OpenWinningStreak = true;
		Assert.False(streak.IsActive);
	}

	[Fact]
	public void NewestStageStartsWithTheLevelsSpecials()
	{
		streak.CurrentLevel = 3;
		MapController.Instance.ClickStage(5);
		GameBlock[] specials = Specials();
		Assert.Equal(3, specials.Length);
		Assert.Contains(specials, block => block.special == TSpecialBlock.Rainbow);
		// While the stage is played, the level sits in TempLevel and CurrentLevel is 0.
		Assert.Equal(3, streak.TempLevel);
		Assert.Equal(0, streak.CurrentLevel);
		Assert.Equal(specials[0].color.ToString(), specials[0].m_blockTransform.GetComponent<UISprite>().spriteName);

		// After 2 seconds each special shows its special image instead of its color.
		Host.Frames(20);
		Assert.All(specials, block => Assert.Equal(GameUtil.GetSpecialImgStr(block.special), block.m_blockTransform.GetComponent<UISprite>().spriteName));
		Assert.Contains(GameLogic.Singleton.m_helpBlock, specials);
	}

	[Fact]
	public void RewardsAreSkippedOnOlderStagesInTutorialsAndOnCrowdedBoards()
	{
		streak.CurrentLevel = 2;
		MapController.Instance.ClickStage(4);
		// Stage 4 is older than the newest stage 5, so nothing is taken and the level is kept.
		Assert.Equal(0, streak.TempLevel);
		Assert.Equal(2, streak.CurrentLevel);

		GlobalVars.CurStageNum = 5;
		GameLogic.Singleton.m_bStopFTUE = false;
		streak.AddRewards();
		Assert.Equal(2, streak.TempLevel);
		Assert.Equal(0, streak.CurrentLevel);

		GameLogic.Singleton.m_bStopFTUE = true;
		streak.CurrentLevel = 2;
		// With every block after the first eight locked, no special is placed even though the
		// level still moves into TempLevel.
		foreach (GameBlock block in GameLogic.Singleton.m_blocks.Cast<GameBlock>().Skip(8))
		{
			block.CurState = BlockState.Locked;
		}
		streak.AddRewards();
		Assert.Equal(2, streak.TempLevel);
		Assert.Empty(Specials());
	}

	[Fact]
	public void LevelUpPopsTheStreakOnTheMapOnceFreeUntilTheLastLevel()
	{
		// An open popup on the map holds the streak popup back until that popup closes.
		LoginState.Instance.PopUpWindow(UIWindowManager.Singleton.GetUIWindow<UIRetry>());
		UIWinningStreak window = WinAndGoToMap(1);
		Assert.Equal(2, streak.CurrentLevel);
		Assert.False(window.Visible);
		LoginState.Instance.ClosePopUpWindow(false, false);
		Host.Frames(1);
		Assert.True(window.Visible);

		LoginState.Instance.ClosePopUpWindow(false, false);
		WinAndGoToMap(3);
		// At level 3 the level does not rise further and no popup is shown.
		Assert.Equal(3, streak.CurrentLevel);
		Assert.False(window.Visible);
	}

	[Fact]
	public void StreakPopupTurnsItsArrowAndContinuesToTheNewestStage()
	{
		Host.Click(WinAndGoToMap(1), "ButtonClose");
		UIWinningStreak window = WinAndGoToMap(2);
		Assert.Equal("3", window.GetChildComponent<UILabel>("LabelCurrentLevel").text);
		Assert.Equal(-180f, window.GetChildComponent<Transform>("Arrow").localEulerAngles.z);

		Host.Click(window, "ButtonContinue");
		Host.Frames(10);
		Assert.False(window.Visible);
		Assert.Same(GameState.Instance, BaseApplication.BaseSingleton.mCurGameState);
		Assert.Equal(3, Specials().Length);
	}
}
