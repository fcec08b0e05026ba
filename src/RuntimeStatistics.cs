/// <summary>
/// What happened in the stage being played.
/// </summary>
public class RuntimeStatistics
{
	public int useStep;
}
