/// <summary>
/// PlayerPrefs keys shared by the menu, the store, the in-app purchases and the result pages.
/// </summary>
public class gameEnum
{
	public const string LevelsUnlocked = "LevelsUnlocked";
}
