public class GameEnviroment : MBSingleton<GameEnviroment>
{
	public bool OpenWinningStreak = true;

	private Language curLanguage = Language.English;

	/// <summary>
	/// Setting it also sets the language that Localization answers in.
	/// </summary>
	public Language CurLanguage
	{
		get
		{
			return curLanguage;
		}
		set
		{
			curLanguage = value;
			Localization.language = value.ToString();
		}
	}
}

public enum Language
{
	English,
	SC
}
