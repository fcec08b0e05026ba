using System;
using UnityEngine;

/// <summary>
/// A window: its root GameObject, loaded from Resources/UI/&lt;class name&gt;.txt by UIWindowManager.
/// Showing and hiding play a short effect, after which the matching callback runs.
/// </summary>
public class UIWindow
{
	private const float EffectTime = 0.3f;

	public GameObject mUIObject;

	/// <summary>
	/// Counts shows and hides, so an effect that ends after a later show or hide does nothing.
	/// </summary>
	private int changeCount;

	public bool Visible { get; private set; }

	public virtual void OnCreate()
	{
	}

	public virtual void OnShow()
	{
	}

	public virtual void OnUpdate()
	{
	}

	public virtual void OnShowEffectPlayOver()
	{
	}

	public virtual void OnHideEffectPlayOver()
	{
	}

	public void ShowWindow()
	{
		int change = ++changeCount;
		Visible = true;
		mUIObject.SetActive(true);
		OnShow();
		Timer.AddDelayFunc(EffectTime, () =>
		{
			if (change == changeCount)
			{
				OnShowEffectPlayOver();
			}
		});
	}

	public void HideWindow(bool withEffect)
	{
		int change = ++changeCount;
		Visible = false;
		Action hide = () =>
		{
			if (change == changeCount)
			{
				mUIObject.SetActive(false);
				OnHideEffectPlayOver();
			}
		};

		if (withEffect)
		{
			Timer.AddDelayFunc(EffectTime, hide);
		}
		else
		{
			hide();
		}
	}

	public T GetChildComponent<T>(string name) where T : Component
	{
		return mUIObject.transform.Find(name).GetComponent<T>();
	}

	public void AddChildComponentMouseClick(string name, Action onClick)
	{
		UIEventListener.Get(mUIObject.transform.Find(name).gameObject).onClick = go => onClick();
	}
}
