using System.Collections.Generic;

public class GameStatistics
{
	private readonly Dictionary<int, StageStatistics> stages = new Dictionary<int, StageStatistics>();

	/// <summary>
	/// The statistics of the current stage, made on first use.
	/// </summary>
	public StageStatistics GetStageStatistics()
	{
		StageStatistics statistics;
		if (!stages.TryGetValue(GlobalVars.CurStageNum, out statistics))
		{
			statistics = new StageStatistics();
			stages.Add(GlobalVars.CurStageNum, statistics);
		}
		return statistics;
	}

	public class StageStatistics
	{
		public int QuitCount;
	}
}
