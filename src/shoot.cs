using UnityEngine;

/// <summary>
/// The player's gun: a tap on the "fire" button fires a bullet, on "firemissile" a missile, from
/// this object along its forward.
/// </summary>
public class shoot : MonoBehaviour
{
	public static GameObject bulletshot;
	public static GameObject missileshot;
	public GameObject bullet;
	public GameObject missile;
	GUITexture fire;
	GUITexture firemissile;

	void Start()
	{
		fire = GameObject.Find("fire").guiTexture;
		firemissile = GameObject.Find("firemissile").guiTexture;
	}

	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			if (fire.GetScreenRect().Contains(Input.mousePosition))
			{
				bulletshot = fireShot(bullet);
			}
			if (firemissile.GetScreenRect().Contains(Input.mousePosition))
			{
				missileshot = fireShot(missile);
			}
		}
	}

	GameObject fireShot(GameObject prefab)
	{
		GameObject shot = Instantiate(prefab, transform.position, Quaternion.identity) as GameObject;
		shot.rigidbody.isKinematic = false;
		shot.rigidbody.AddForce(transform.forward * 4000);
		return shot;
	}
}
