/*
 * Prints the name of every object that starts colliding with this one.
 */
using UnityEngine;

public class trigger : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}

	void OnCollisionEnter(Collision  col)
	{
		print(col.gameObject.name);
	}
	
}
