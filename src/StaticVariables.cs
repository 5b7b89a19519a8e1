using UnityEngine;

/// <summary>
/// State shared across scenes.
/// </summary>
public class StaticVariables
{
	public static bool forMobile;
	public static int _levelNumber;
	public static float _sliderValue;
	public static int _selectedGunNumber;
	// LevelWin unlocks the next level only when it equals the level played, so it starts at 1.
	public static int _unlockedLevels = 1;
	public static int _scoreVal;
	public static string ThemeName;
	// The theme number, 1 to 5, of each of the 30 levels: level n is played in "Theme_" + themeSetter[n - 1].
	public static int[] themeSetter = { 1, 1, 1, 1, 1, 1, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 3, 4, 4, 4, 4, 4, 4, 5, 5, 5, 5, 5, 5 };
	public static bool soundOff;
	public static string levelFailDetails;
	public static float _suspectLevels;
	public static string _unlockedGuns;
	public static int upgradePage_NativeCounter;
}
