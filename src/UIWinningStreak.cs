/*
 * Popup that shows the win-streak level, with an arrow turned -60 degrees per level. OnCreate
 * reads the level once and sets the arrow to it. OnShow updates the level label. After the show
 * effect, a level change since the last draw turns the arrow over 0.5 seconds. Continue closes the
 * popup, moves the map to the highest available stage and then clicks that stage.
 */
using UnityEngine;

public class UIWinningStreak : UIWindow
{
	private UIButton buttonClose;
	private UIButton buttonContinue;

	private UILabel labelCurrentLevel;
	
	private Transform arrow;

	/// <summary>
	/// Holds the level the arrow last showed, so the tween starts from the old angle.
	/// </summary>
	private int lastLevel;

	public override void OnCreate()
	{
		base.OnCreate();

		buttonClose = this.GetChildComponent<UIButton>("ButtonClose");
		AddChildComponentMouseClick("ButtonClose", () =>
		{
			LoginState.Instance.ClosePopUpWindow(true, false);
		});
		buttonContinue = this.GetChildComponent<UIButton>("ButtonContinue");
		AddChildComponentMouseClick("ButtonContinue", OnClickContinue);

		labelCurrentLevel = this.GetChildComponent<UILabel>("LabelCurrentLevel");

		arrow = this.GetChildComponent<Transform>("Arrow");

		lastLevel = WinningStreak.Instance.CurrentLevel;
		// For example, level 2 gives a z rotation of -120 degrees.
		arrow.localEulerAngles = new Vector3(0f, 0f, -60f * lastLevel);
	}

	private void OnClickContinue()
	{
		LoginState.Instance.ClosePopUpWindow(true, false);
		MapController.Instance.MoveToStage(LocalUser.Current.StageAvailableCount, () =>
		{
			MapController.Instance.ClickStage(LocalUser.Current.StageAvailableCount);
		});
	}

	public override void OnShow()
	{
		base.OnShow();

		labelCurrentLevel.text = WinningStreak.Instance.CurrentLevel.ToString();
	}

	public override void OnShowEffectPlayOver()
	{
		base.OnShowEffectPlayOver();

		if (lastLevel != WinningStreak.Instance.CurrentLevel)
		{
			TweenRotation.Begin(arrow.gameObject, 0.5f, new Vector3(0f, 0f, -60f * lastLevel), new Vector3(0f, 0f, -60f * WinningStreak.Instance.CurrentLevel));
			lastLevel = WinningStreak.Instance.CurrentLevel;
		}
	}
}
