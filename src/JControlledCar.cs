using UnityEngine;

/// <summary>
/// The player's truck. It waits for the first tap, then drives forward until an enemy hut or the
/// car group stops it; the scripts of those obstacles let it go once they are destroyed.
/// </summary>
public class JControlledCar : MonoBehaviour
{
	public static JControlledCar mee;
	public static bool stopvehicle;
	public static bool isstarted;
	public static GameObject gametheme;
	public static GameObject destoyproceed;
	public static GameObject welldone;
	public static int zombieskilled;
	public static int currentlevel;

	public float speed = 10f;
	public float CurrentSpeed;

	void Awake()
	{
		mee = this;
		stopvehicle = false;
		isstarted = false;
		zombieskilled = 0;
		// Levels are the scenes LEVEL1 to LEVEL12.
		currentlevel = int.Parse(Application.loadedLevelName.Substring(5));
		gametheme = GameObject.Find("gametheme");
		destoyproceed = GameObject.Find("destoyproceed");
		welldone = GameObject.Find("welldone");
		destoyproceed.SetActive(false);
		welldone.SetActive(false);
	}

	void Update()
	{
		if (!isstarted && Input.GetMouseButtonDown(0))
		{
			isstarted = true;
			gametheme.SetActive(false);
		}
		CurrentSpeed = isstarted && !stopvehicle ? speed : 0;
		transform.position += transform.forward * (CurrentSpeed * Time.deltaTime);
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.GetComponent<EnemyHutControler>() || col.gameObject.GetComponent<missilehit>())
		{
			stopvehicle = true;
		}
		if (col.gameObject.tag == "zombie")
		{
			Destroy(col.gameObject);
			zombieskilled++;
		}
		if (col.gameObject.name == "enemyBullet(Clone)")
		{
			Destroy(col.gameObject);
			TimerScript.playerHealth -= 0.1f;
			// Ten hits empty the bar; the margin absorbs float rounding.
			if (TimerScript.playerHealth < 0.05f)
			{
				Application.LoadLevel("Levelfail");
			}
		}
	}
}
