public static class GameUitil
{
	/// <summary>
	/// The sprite name of a special.
	/// </summary>
	public static string GetSpecialImgStr(TSpecialBlock special)
	{
		return "Special" + special;
	}
}
