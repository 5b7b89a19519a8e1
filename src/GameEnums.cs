/// <summary>
/// PlayerPrefs keys, and the help flag that PLAYMISSION sets.
/// </summary>
public class GameEnums
{
	public const string ShownGameHelp = "ShownGameHelp";
	public const string Coins = "Coins";
	public const string Distance = "Distance";
	public const string Keys = "Keys";
	public const string missionsUnlocked = "UnlockedLevels";
	// Kept as the string "true" or "false", not a bool.
	public static string CanShowGameHelp = "false";
}
