using System;

public static class GlobalVars
{
	public static AdsManager Ads = new AdsManager();

	public static TAppFlow CurAppFlow;

	public static int CurStageNum = 1;

	/// <summary>
	/// Set again by BaseApplication every frame.
	/// </summary>
	public static DateTime TimeNow = DateTime.Now;
}

public enum TAppFlow
{
	GameMode_Map,
	GameMode_Normal
}
