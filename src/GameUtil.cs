public static class GameUtil
{
	/// <summary>
	/// The sprite name of a special.
	/// </summary>
	public static string GetSpecialImgStr(TSpecialBlock special)
	{
		return "Special" + special;
	}
}
