// Stand-in for the effects renderer: nothing flies on screen; an effect lands after its delay plus
// a fixed flight time, when its callback runs.
using System;
using UnityEngine;

public enum EffectSprite
{
	GameElemSprite1
}

public class FlyEffectManager
{
	private const float FlightTime = 0.5f;

	public static readonly FlyEffectManager Singleton = new FlyEffectManager();

	/// <summary>
	/// Returns the seconds until the effect lands.
	/// </summary>
	public float AddFlyEffect(EffectSprite effectSprite, string spriteName, string animName, Vector2 from, Vector2 to, float rotation, float delay, Action onArrive)
	{
		float total = delay + FlightTime;
		Timer.AddDelayFunc(total, onArrive);
		return total;
	}
}
