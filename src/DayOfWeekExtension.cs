using System;

public static class DayOfWeekExtension
{
	/// <summary>
	/// Monday is 0, Sunday 6.
	/// </summary>
	public static int ToInt(this DayOfWeek day)
	{
		return ((int)day + 6) % 7;
	}
}
