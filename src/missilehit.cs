/*
 * Runs a target group that arms once enough zombies are killed and blows apart after five sphere
 * hits. Update arms it when JControlledCar.zombieskilled reaches tagetzombies and no zombie-tagged
 * object remains, giving it a 20 by 4 by 1 box collider. Each sphere trigger hit calls Blastcars.
 * The fifth hit scatters the children, and two seconds later waitforgo resets the shared kill
 * count so the cycle can repeat.
 */
using UnityEngine;
using System.Collections;

public class missilehit : MonoBehaviour 
{
	public float timedelay;
	public GameObject explosions;
	public int tagetzombies;
	private bool iscollider;
	public AudioClip blast;
	private int i;
	void Start () 
	{
		iscollider=false;
		explosions.SetActive(false);
		StartCoroutine(waitforcollider());
		i=0;
	}
	IEnumerator waitforcollider()
	{
		yield return new WaitForSeconds(timedelay);
	
	}
	IEnumerator waitfordestoryproceed()
	{
		JControlledCar.destoyproceed.SetActive(true);
		yield return new WaitForSeconds(3f);
		JControlledCar.destoyproceed.SetActive(false);
	}
	void Update () 
	{
		// iscollider stops this block from rerunning every frame once the group is armed;
		// waitforgo clears it.
		if(tagetzombies <= JControlledCar.zombieskilled && iscollider == false)
		{
			
			if(GameObject.FindWithTag("zombie")== null)
			{
				iscollider=true;
				if(GetComponent<BoxCollider>() == null)
				{
					gameObject.AddComponent<BoxCollider>();
				}
				GetComponent<BoxCollider>().enabled = true;
				GetComponent<BoxCollider>().size = new Vector3(20,4,1);

				if(JControlledCar.currentlevel==1)
				{
					StartCoroutine(waitfordestoryproceed());
				}
	
			}
		}
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "sphere1(Clone)")
		{
			Blastcars();
		}
		
		if(col.gameObject.name == "sphere2(Clone)")
		{
			Blastcars();
		}
		
		if(col.gameObject.name == "sphere3(Clone)")
		{
			Blastcars();
		}
		
		if(col.gameObject.name == "sphere4(Clone)")
		{
			Blastcars();
		}
		
		if(col.gameObject.name == "sphere5(Clone)")
		{
			Blastcars();
		}
		
		if(col.gameObject.name == "sphere6(Clone)")
		{
			Blastcars();
		}
		else if(col.gameObject.tag == "Sphere")
		{
			Blastcars();
		}
	}
	IEnumerator waitforgo()
	{
		yield return new WaitForSeconds(2f);
		
		JControlledCar.stopvehicle =false;
		
		JControlledCar.zombieskilled =0; // so we can able to blast agin blasted cars
		
		i=0;
		iscollider=false;
		if(JControlledCar.currentlevel==1)
		{
			StartCoroutine(waitforwelldon());
		}
	}
	
	IEnumerator waitforwelldon()
	{
		JControlledCar.welldone.SetActive(true);
		yield return new WaitForSeconds(3f);
		JControlledCar.welldone.SetActive(false);
	}
	void Blastcars()
	{
		
		i++;
		
		Destroy(shoot.bulletshot);
		
		// Hits one to four only count and remove shoot.bulletshot. The fifth gives each child a
		// Rigidbody of mass 0.2 and a push of force 100 within radius 15 of this object's centre.
		if(i == 5)
		{   
			
			GetComponent<AudioSource>().enabled = true;
			
			audio.PlayOneShot(blast);
			
			foreach(Transform childTransform in transform)
			{
				
				
				childTransform.gameObject.AddComponent<Rigidbody>();
				
				childTransform.gameObject.AddComponent<BoxCollider>();
				
				childTransform.rigidbody.mass = 0.2f; // Mass of cars
				
				
				childTransform.rigidbody.AddExplosionForce(100, transform.position, 15, 1); // particle blast force
				
				explosions.SetActive(true); // show explosion when cars get blasted
				
			i=0;
			}
			
			// Disabling the collider stops further hits until Update arms the group again.
			GetComponent<BoxCollider>().enabled =false;
			
			StartCoroutine(waitforgo());
			
		}
		
		print("hit");
		
	}
}
