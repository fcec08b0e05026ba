/*
 * Checks three small components on their own: a sprite that takes its atlas and sprite name from
 * the current language, a label style copied onto a label, and an install tracker that starts only
 * on Android and saves the source URL it is called back with. Each test builds its objects after
 * Host.Start and reads the results from the components, the console and DB.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SmallPartsTests
{
	public SmallPartsTests()
	{
		Host.Start();
	}

	[Fact]
	public void LocalizedSpriteShowsTheLanguagesAtlasAndNameAndKeepsWhatIsNotGiven()
	{
		GameObject logo = new GameObject("Logo");
		UILocalizeSprite localize = logo.AddComponent<UILocalizeSprite>();
		UISprite sprite = logo.GetComponent<UISprite>();
		localize.chinese = new GameObject("AtlasSC").AddComponent<UIAtlas>();
		localize.chineseName = "LogoSC";
		GameEnviroment.Instance.CurLanguage = Language.SC;
		// Turning the object off and on again makes the component apply the language, so the
		// sprite is read only after that.
		logo.SetActive(false);
		logo.SetActive(true);
		Assert.Same(localize.chinese, sprite.atlas);
		Assert.Equal("LogoSC", sprite.spriteName);

		// An English atlas is given but no English name, so the atlas changes while the name stays
		// the one set for SC.
		localize.english = new GameObject("AtlasEnglish").AddComponent<UIAtlas>();
		GameEnviroment.Instance.CurLanguage = Language.English;
		logo.SetActive(false);
		logo.SetActive(true);
		Assert.Same(localize.english, sprite.atlas);
		Assert.Equal("LogoSC", sprite.spriteName);
	}

	[Fact]
	public void LabelStyleSetsEveryFieldOfTheLabel()
	{
		LabelStyleData style = new LabelStyleData { fontSize = 30, color = new Color { r = 0.1f }, effectStyle = UILabel.Effect.Outline, effectColor = new Color { r = 0.2f },
			effectDistance = new Vector2(2f, 3f), spacingX = 4, applyGradient = true, gradientTop = new Color { r = 0.3f }, gradientBottom = new Color { r = 0.4f } };
		UILabel label = new GameObject("Label").AddComponent<UILabel>();
		style.SetLabelStyle(ref label);
		// Both arrays list the fields in the same order, so one assertion covers all nine.
		Assert.Equal(new object[] { 30, style.color, UILabel.Effect.Outline, style.effectColor, style.effectDistance, 4, true, style.gradientTop, style.gradientBottom },
			new object[] { label.fontSize, label.color, label.effectStyle, label.effectColor, label.effectDistance, label.spacingX, label.applyGradient, label.gradientTop, label.gradientBottom });
	}

	[Fact]
	public void InstallTrackerStartsOnAndroidOnlyAndStoresTheSourceUrl()
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		InstallTracker.Instance.Init();
		string offAndroid = log.ToString();
		Application.platform = RuntimePlatform.Android;
		InstallTracker.Instance.Init();
		Application.platform = RuntimePlatform.LinuxPlayer;
		// The console is restored before any assertion, so a failing check does not leave output
		// redirected for later tests.
		Console.SetOut(console);
		Assert.Equal("", offAndroid);
		Assert.Contains("com.landetro.install.Referrer.StartTrackUser(com.unity3d.player.UnityPlayer.currentActivity)", log.ToString());

		InstallTracker.Instance.gameObject.SendMessage("TrackCallback", "https://ads.example/?source=video");
		Assert.Equal("https://ads.example/?source=video", DB.GetString("ads_source_url", null));
	}
}
