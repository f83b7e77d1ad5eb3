using UnityEngine;

/// <summary>
/// The script of the scene "levelcomplete": it unlocks the next level, and a tap goes on to the
/// truck selection, where the truck picked starts that level.
/// </summary>
public class Levelcomplete : MonoBehaviour
{
	public static int nextlevel;

	void Start()
	{
		nextlevel = JControlledCar.currentlevel + 1;
		if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) < nextlevel)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, nextlevel);
		}
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			selectedBikeData.cameFromLevelCompeter = true;
			Application.LoadLevel("tankselection");
		}
	}
}
