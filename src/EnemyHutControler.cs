/*
 * Enemy camp that starts shooting at the player's car once struck by a "Bulletkk" object, loses 33
 * health per strike, and below 1 health is replaced by a tower prefab and counted in
 * Target.CurrentTarget. Update fires at most once per enshootFrequency while enemyshoot is set;
 * the enemyType1 and enemyType2 branches behave the same, and a camp with neither flag never
 * fires. Start reads JControlledCar.mee, so that instance must exist by then.
 */
using UnityEngine;
using System.Collections;

public class EnemyHutControler : MonoBehaviour {
	
	
	public static EnemyHutControler mee; 
	
	GameObject blastEffect2;
	
	[HideInInspector]
	public GameObject blastEffect;
	
	[HideInInspector]
	public Transform blastEffectSmall;

	/// <summary>
	/// Seconds between shots, compared against Time.time.
	/// </summary>
	private float enshootFrequency=2.5f;
	
	private float enlastShoot;
	public bool enemyshoot;
	public bool enemyshoot2;

	public bool enemyType1;
	public bool enemyType2;

	private GameObject enemyBullet;
	GameObject targetpt;
	public GameObject arrow;
	
	GameObject bullet;
	GameObject fireEffect;
	public GameObject HealthBar;
	private int healthnum=100;
	bool isDestroyed;
	GameObject burnTarget;
	// Use this for initialization
	void Start () {
		mee=this;
	
		fireEffect=GameObject.Find("MuzzelFlash");
		blastEffect=GameObject.Find("Explosion_01");

		
		bullet=GameObject.FindWithTag("Sphere");
		
		
		
		print ("position "+transform.position);
		
		// Fixed here, so every shot aims at the car's position at firing time.
		targetpt=JControlledCar.mee.gameObject;
		
		HealthBar.SetActive(false);
		blastEffectSmall=GameObject.Find("Explosion_01Small").transform;
	}
	
	// Update is called once per frame
	void Update () {
	
		if(enemyType1)
		{
			if (enemyshoot == true) {
            if (Time.time - enlastShoot >= enshootFrequency) {				
        
                
                        enlastShoot = Time.time;
                enemybulletshoot ();
                fireEffect.transform.position= arrow.transform.position;
                print("showFireEffect");
                    }
			}
		}
		else if(enemyType2)
		{
			
			if (enemyshoot == true) {
			
				if (Time.time - enlastShoot >= enshootFrequency) {		
				
				
					enlastShoot = Time.time;
					enemybulletshoot ();
					fireEffect.transform.position= arrow.transform.position;
					print("showFireEffect");
				}
			}
		}
		}

	IEnumerator wait()
	{
		yield return new WaitForSeconds (2.0f);
		JControlledCar.stopvehicle =false;
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag =="Bulletkk")
		{
			
				if(enemyshoot==false)
			{
			
				// Stamping the current time delays the first return shot by a full interval after
				// the first hit.
				enlastShoot=Time.time;
				enemyshoot=true;
				HealthBar.SetActive(true);
			}
			
				AudioSource.PlayClipAtPoint (Resources.Load("Blast") as AudioClip, GameObject.FindWithTag ("MainCamera").transform.position);
			// Destroy takes effect at frame end, so the bullet's position is still readable below.
			Destroy(col.gameObject);

			// From 100, successive hits leave 67, 34, 1, then -32.
			healthnum-=33;
			
			// Bar width follows health, e.g. 67 gives scale 0.67.
			HealthBar.transform.localScale=new Vector3((float)healthnum/100, 1, 1);
			print ("healthNum"+healthnum);
			blastEffect.transform.position=col.gameObject.transform.position;
			blastEffect.SetActive(true);
			blastEffect.particleSystem.Play();
			// On the third hit health is 1, so the explosion, hidden muzzle flash and empty bar
			// happen, but replacement waits for the fourth hit; isDestroyed keeps later hits from
			// scheduling it twice.
			if(healthnum <= 5)
			{
				print ("Enemy Camp destroyy");

				 blastEffect2 = Instantiate(blastEffect,col.gameObject.transform.position+new Vector3(2,6,0),Quaternion.identity) as GameObject;
				 if(healthnum<1 && !isDestroyed)
				 {
					 Invoke("restartPlayer",2.0f);

				 print ("Enemy Camp Inside");
				 isDestroyed=true;
			}
				fireEffect.SetActive(false);
				HealthBar.transform.localScale=new Vector3(0,1,1);

				
			}
		}
	}
	void restartPlayer()
	{
		
		JControlledCar.stopvehicle=false;
	
		
		// Loads the tower prefab from Resources at the camp's position, removes the camp, and
		// renames the tower before destroying it after 15 seconds.
		burnTarget=Instantiate(Resources.Load("Prefeb/BigHutTower"),transform.position,Quaternion.identity) as GameObject;

		DestroyObject(gameObject,0.0f);
		Target.CurrentTarget++;
		burnTarget.name="burnTarget";
		Destroy(burnTarget.gameObject,15.0f);
	}
	void enemybulletshoot ()
	{
		print("shootttttttttttttttt");
		Vector3 targetdir = targetpt.transform.position -arrow.transform.position;
		// Normalizing keeps the 4000 force the same at any distance.
		targetdir.Normalize();
		
		enemyBullet=Instantiate (Resources.Load("enemyBullet"))as GameObject;
		enemyBullet.transform.position = arrow.transform.position;
		enemyBullet.rigidbody.isKinematic=false;
			enemyBullet.rigidbody.AddForce (targetdir * 4000);	
	}
}
