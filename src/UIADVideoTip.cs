/*
 * Shows a popup that offers a video ad in return for a reward. ShowADTip stores the two callbacks
 * and fills in the text and icon, then opens the popup as a main or a sub window. Sure closes the
 * popup, and the confirm action runs later, once the hide effect has finished. Cancel and Close
 * also close the popup but run cancelAction at once. If the server flag turns the tip off, the
 * confirm action runs straight away and nothing is shown.
 */
using System;

public class UIADVideoTip : UIWindow
{
	private UILabel labelTitle;
	private UILabel labelDes;
	private UISprite spriteIcon;

	private UIButton buttonSure;
	private UIButton buttonCancel;
	private UIButton buttonClose;

	private Action action = null;
	private Action cancelAction = null;

	/// <summary>
	/// Set by the first Sure tap so that repeat taps do nothing. It also tells OnHideEffectPlayOver
	/// whether the hide came from Sure. OnShow resets it.
	/// </summary>
	private bool isClick = false;

	public override void OnCreate()
	{
		base.OnCreate();

		labelTitle = this.GetChildComponent<UILabel>("LabelTitle");
		labelDes = this.GetChildComponent<UILabel>("LabelDes");
		spriteIcon = this.GetChildComponent<UISprite>("SpriteIcon");

		buttonSure = this.GetChildComponent<UIButton>("ButtonSure");
		AddChildComponentMouseClick("ButtonSure", OnClickSure);

		buttonCancel = this.GetChildComponent<UIButton>("ButtonCancel");
		AddChildComponentMouseClick("ButtonCancel", () =>
		{
			BaseApplication.BaseSingleton.mCurGameState.ClosePopUpWindow(true, false);

			if (cancelAction != null)
			{
				cancelAction();
			}
		});
		
		AddChildComponentMouseClick("ButtonClose", () =>
		{
			BaseApplication.BaseSingleton.mCurGameState.ClosePopUpWindow(true, false);

			if (cancelAction != null)
			{
				cancelAction();
			}
		});
	}

	public override void OnShow()
	{
		base.OnShow();

		isClick = false;
	}

	public void ShowADTip(Action action, string title = "", string des = "", string iconName = "", bool isSub = false, Action cancelAction = null)
	{
		this.action = action;
		this.cancelAction = cancelAction;

		// The flag defaults to 1, so the tip is shown when the server sets nothing. A value of 0
		// skips the popup, and cancelAction is never called on that path.
		if (ServerFlag.Instance.GetIntFlag("VideoTip", 1) == 0)
		{
			if (this.action != null)
			{
				this.action();
			}

			return;
		}

		// Each empty argument falls back to a default: a localized title, a localized description
		// or the "BoxGold" sprite.
		if (title != string.Empty)
		{
			labelTitle.text = title;
		}
		else
		{
			labelTitle.text = Localization.Get("TitleFreeCoins");
		}
		
		if (des != string.Empty)
		{
			labelDes.text = des;
		}
		else
		{
			labelDes.text = Localization.Get("VideoGetCoins");
		}

		if (iconName != string.Empty)
		{
			spriteIcon.spriteName = iconName;
		}
		else
		{
			spriteIcon.spriteName = "BoxGold";
		}

		if (isSub)
		{
			BaseApplication.BaseSingleton.mCurGameState.PopUpSubWindow(this);
		}
		else
		{
			BaseApplication.BaseSingleton.mCurGameState.PopUpWindow(this);
		}
	}

	private void OnClickSure()
	{
		if (isClick == false)
		{
			isClick = true;

			BaseApplication.BaseSingleton.mCurGameState.ClosePopUpWindow(true, false);
		}
	}

    public override void OnHideEffectPlayOver()
    {
        base.OnHideEffectPlayOver();
		
		// When the popup closes by Cancel or Close, isClick stays false, so action does not run.
		// Clearing action makes it run at most once for each ShowADTip call.
		if(isClick && action!=null)
        {
			action();
			action = null;
		}

    }
}
