// Stand-in for the flags the game's server sends: there is no server here, so a flag holds only
// what SetIntFlag set, and otherwise the default.
using System.Collections.Generic;

public class ServerFlag
{
	public static readonly ServerFlag Instance = new ServerFlag();

	private readonly Dictionary<string, int> flags = new Dictionary<string, int>();

	public int GetIntFlag(string key, int defaultValue)
	{
		int value;
		return flags.TryGetValue(key, out value) ? value : defaultValue;
	}

	public void SetIntFlag(string key, int value)
	{
		flags[key] = value;
	}
}
