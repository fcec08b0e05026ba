/*
 * Actions wait here, keyed by their due time on Time.realtimeSinceStartup, until BaseApplication's
 * per-frame Update runs the ones that are due and drops them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Timer
{
	private static readonly List<KeyValuePair<float, Action>> delayFuncs = new List<KeyValuePair<float, Action>>();

	/// <summary>
	/// Runs the action once, that many seconds later, from Update.
	/// </summary>
	public static void AddDelayFunc(float seconds, Action action)
	{
		delayFuncs.Add(new KeyValuePair<float, Action>(GetSysTimeSinceStartUp() + seconds, action));
	}

	public static float GetSysTimeSinceStartUp()
	{
		return Time.realtimeSinceStartup;
	}

	public static void Update()
	{
		float now = GetSysTimeSinceStartUp();
		// Due actions are listed and removed before any runs, so one queued during the loop, even
		// with a delay of 0, runs on a later Update; due ones run in the order they were added.
		List<KeyValuePair<float, Action>> due = delayFuncs.FindAll(func => func.Key <= now);
		delayFuncs.RemoveAll(func => func.Key <= now);
		foreach (KeyValuePair<float, Action> func in due)
		{
			func.Value();
		}
	}
}
