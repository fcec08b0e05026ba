using System;
using System.Collections.Generic;

public class ConfigOperator
{
	/// <summary>
	/// One row a non-blank line, each split on the separators with empty cells dropped.
	/// </summary>
	public List<string[]> ReadTextTable(string content, string[] separators)
	{
		List<string[]> table = new List<string[]>();
		foreach (string line in content.Split('\n'))
		{
			if (!string.IsNullOrWhiteSpace(line))
			{
				table.Add(line.Trim().Split(separators, StringSplitOptions.RemoveEmptyEntries));
			}
		}
		return table;
	}
}
