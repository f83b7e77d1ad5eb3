using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static GameManager Mee;
	// Its AudioSource is the button sound.
	public GameObject soundManager;

	void Awake()
	{
		Mee = this;
	}
}
