/*
 * xUnit tests show the ad windows through the shared UIWindowManager and check the text and sprite
 * they show, when their actions and cancels run, and when they hide.
 */
using Xunit;

public class AdPromptTests
{
	private readonly UIADVideoTip tip;
	/// <summary>
	/// xUnit makes a new instance for each test, so these counts start at 0 each time.
	/// </summary>
	private int runs;
	private int cancels;

	public AdPromptTests()
	{
		Host.Start();
		tip = UIWindowManager.Singleton.GetUIWindow<UIADVideoTip>();
	}

	private string[] Shown()
	{
		return new[] { tip.GetChildComponent<UILabel>("LabelTitle").text, tip.GetChildComponent<UILabel>("LabelDes").text, tip.GetChildComponent<UISprite>("SpriteIcon").spriteName };
	}

	[Fact]
	public void VideoTipRunsTheActionOnceAfterSureHasClosedIt()
	{
		tip.ShowADTip(() => runs++, "Gems", "Get gems", "BoxGem");
		Assert.Equal(new[] { "Gems", "Get gems", "BoxGem" }, Shown());
		// Sure is clicked twice, yet the action must run once, and only after frames pass.
		Host.Click(tip, "ButtonSure");
		Host.Click(tip, "ButtonSure");
		Assert.Equal(0, runs);
		Host.Frames(5);
		Assert.Equal(1, runs);
		Assert.False(tip.Visible);
	}

	[Fact]
	public void VideoTipFallsBackToDefaultsCancelsAndIsSkippedByTheServerFlag()
	{
		UIRetry open = UIWindowManager.Singleton.GetUIWindow<UIRetry>();
		// With a popup already open, the sub tip must leave it visible and the plain tip must
		// close it.
		LoginState.Instance.PopUpWindow(open);
		tip.ShowADTip(() => runs++, isSub: true, cancelAction: () => cancels++);
		Assert.True(open.Visible);
		Assert.Equal(new[] { "Free Coins", "Watch a video to get free coins", "BoxGold" }, Shown());
		Host.Click(tip, "ButtonCancel");
		tip.ShowADTip(() => runs++, cancelAction: () => cancels++);
		Assert.False(open.Visible);
		Host.Click(tip, "ButtonClose");
		Host.Frames(5);
		Assert.Equal(0, runs);
		Assert.Equal(2, cancels);
		Assert.False(tip.Visible);

		// With the flag at 0 the action runs at once and no window shows; ServerFlag is a shared
		// singleton, so the flag is set back to 1.
		ServerFlag.Instance.SetIntFlag("VideoTip", 0);
		tip.ShowADTip(() => runs++);
		ServerFlag.Instance.SetIntFlag("VideoTip", 1);
		Assert.Equal(1, runs);
		Assert.False(tip.Visible);
	}

	[Fact]
	public void AdsBreakRunsTheCallbackAfterOneSecondAndHides()
	{
		UIAdsBreak window = UIWindowManager.Singleton.GetUIWindow<UIAdsBreak>();
		window.ShowAdsBreak(() => runs++);
		Host.Frames(9);
		Assert.True(window.Visible);
		Assert.Equal(0, runs);
		Host.Frames(2);
		Assert.Equal(1, runs);
		Assert.False(window.Visible);
	}

	[Fact]
	public void InterstitialShowsOnceAfterOneSecondAndOnlyWhenReady()
	{
		UIAdsInComming window = UIWindowManager.Singleton.GetUIWindow<UIAdsInComming>();
		GlobalVars.Ads.LastShownInsertId = null;
		// The ads stub reports an empty id as not ready, so nothing shows and false comes back.
		Assert.False(window.ShowInsert(true, ""));
		Assert.False(window.Visible);

		Assert.True(window.ShowInsert(true, "levelEnd"));
		Host.Frames(9);
		Assert.True(window.Visible);
		Assert.Null(GlobalVars.Ads.LastShownInsertId);
		Host.Frames(2);
		Assert.Equal("levelEnd", GlobalVars.Ads.LastShownInsertId);
		Assert.False(window.Visible);

		GlobalVars.Ads.LastShownInsertId = null;
		Host.Frames(10);
		// A direct show, not through ShowInsert, must show no ad and must stay up.
		window.ShowWindow();
		Host.Frames(2);
		Assert.True(window.Visible);
		Assert.Null(GlobalVars.Ads.LastShownInsertId);
	}
}
