using UnityEngine;

/// <summary>
/// The script of the scene "Loading": it loads the scene that the caller named in levelName.
/// </summary>
public class Loading : MonoBehaviour
{
	public static string levelName;

	void Start()
	{
		Application.LoadLevel(levelName);
	}
}
