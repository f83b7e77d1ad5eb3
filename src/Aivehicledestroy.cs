/*
 * Breaks a vehicle apart once it is hit enough: the thirtieth "Sphere(Clone)" hit or any
 * "missile(Clone)" hit gives every child a Rigidbody and an outward explosion push. The "point"
 * child is hidden at Start, shown while the body is kinematic, and destroyed one second after the
 * break-up.
 */
using UnityEngine;

public class Aivehicledestroy : MonoBehaviour {

	public GameObject point;
	private int i;
	private bool isexist;
	// Use this for initialization
	void Start () {
		i=0;
		point.SetActive(false);
		isexist =false;
	}
	
	// Update is called once per frame
	void Update () {
		if(rigidbody.isKinematic)
		{
			point.SetActive(true);
		}
	}


	void OnTriggerEnter (Collider col)
	{
		
		if(col.gameObject.name == "Sphere(Clone)" )
		{
			print ("hitting");
			// The break-up checks for exactly 30, so it runs once; later hits push the count past
			// 30.
			i++;
			
			if(i == 30 )
			{
				foreach (Transform t in transform) {
					t.gameObject.AddComponent<Rigidbody>();
					t.rigidbody.AddExplosionForce(500.0f, transform.position, 10);
					
					if(t.name=="point")
					{
						enabled=false;
						Destroy(t.gameObject,1.0f);
					}
				}
				
			}

		}
		
		if(col.gameObject.name == "missile(Clone)" )
		{	Destroy(shoot.missileshot);
			foreach (Transform t in transform) {
				t.gameObject.AddComponent<Rigidbody>();
				t.rigidbody.AddExplosionForce(500.0f, transform.position, 10);
				
				if(t.name=="point")
				{
					enabled=false;
					Destroy(t.gameObject,1.0f);
				}
			}
		}
	}
}
