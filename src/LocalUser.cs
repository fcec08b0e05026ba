public class LocalUser
{
	public static readonly LocalUser Current = new LocalUser();

	/// <summary>
	/// The newest unlocked stage.
	/// </summary>
	public int StageAvailableCount = 1;

	public readonly GameStatistics GameStatistics = new GameStatistics();
}
