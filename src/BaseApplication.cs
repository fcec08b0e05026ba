using System;
using UnityEngine;

/// <summary>
/// The start: the host adds it to a GameObject and plays its Update every frame.
/// </summary>
public class BaseApplication : MonoBehaviour
{
	public static BaseApplication BaseSingleton;

	public State mCurGameState;

	private void Awake()
	{
		BaseSingleton = this;
		new WinningStreak();
		InstallTracker.Instance.Init();
		ChangeState(LoginState.Instance);
	}

	public void ChangeState(State state)
	{
		mCurGameState = state;
		mCurGameState.Enter();
	}

	private void Update()
	{
		GlobalVars.TimeNow = DateTime.Now;
		Timer.Update();
		UIWindowManager.Singleton.Update();
		mCurGameState.Update();
	}
}
