using UnityEngine;

public class LevelController
{
	public static LevelController SharedInstance = new LevelController();

	// Nothing here sells levels, so none are purchased.
	public int LevelsPurchased
	{
		get { return 0; }
	}

	public int totalUnlocked
	{
		get { return PlayerPrefs.GetInt(gameEnum.LevelsUnlocked); }
	}
}
