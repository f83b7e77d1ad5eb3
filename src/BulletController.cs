/*
 * Projectile that removes itself after 1000 frames or on its first collision, leaving a copy of
 * the scene's small explosion at its position.
 */
using UnityEngine;

public class BulletController : MonoBehaviour {
	
	public static int bulletpower=1;
	int lifecounter;
	GameObject blastEffectSmall;
	GameObject blastEffect2;
	// Use this for initialization
	void Start () {
		lifecounter=1000;
		blastEffectSmall=GameObject.Find("Explosion_01Small");
	}
	
	// Update is called once per frame
	void Update () {
		lifecounter--;
		if(lifecounter<=0)
		{
			DestroyObject(gameObject);
		}
		
	}
	void OnCollisionEnter(Collision col)
	{
		// Activating the scene template first makes the spawned copy start active.
		blastEffectSmall.SetActive (true);
		blastEffect2 = Instantiate(blastEffectSmall,  transform.position,Quaternion.identity) as GameObject;
		Destroy(gameObject);
	}

	void DestroyBullet()
	{
		Destroy (gameObject);
	}
	
}
