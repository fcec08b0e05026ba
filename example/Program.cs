using System;
using UnityEngine;

/// <summary>
/// Plays the Unity host's part: starts the application through BaseApplication, runs a few
/// frames and prints the winning streak's state.
/// </summary>
public static class Program
{
	public static void Main()
	{
		new GameObject("Application").AddComponent<BaseApplication>();

		for (int frame = 0; frame < 10; frame++)
		{
			Time.PlayFrame(0.1f);
		}

		WinningStreak streak = WinningStreak.Instance;
		Console.WriteLine("Winning streak on " + GlobalVars.TimeNow.DayOfWeek + ": active " + streak.IsActive + ", level " + streak.CurrentLevel + ", window from " + streak.LastActiveDate.ToShortDateString());
	}
}
