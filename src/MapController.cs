using System;
using UnityEngine;

public class MapController : MBSingleton<MapController>
{
	private const float StageSpacing = 120f;

	/// <summary>
	/// Scrolls the map to the stage's node, then calls onArrive.
	/// </summary>
	public void MoveToStage(int stage, Action onArrive)
	{
		transform.localPosition = new Vector3(0f, -StageSpacing * stage, 0f);
		onArrive();
	}

	/// <summary>
	/// Plays the stage.
	/// </summary>
	public void ClickStage(int stage)
	{
		GlobalVars.CurStageNum = stage;
		BaseApplication.BaseSingleton.ChangeState(GameState.Instance);
	}
}
