/*
 * Spawns the zombies prefab here at once and every timedelay seconds, then destroys itself after
 * timerdodestroy seconds, which also ends the repeating spawn.
 */
using System.Collections;
using UnityEngine;

public class zombiecreation : MonoBehaviour
{ 
	public GameObject  zombies;
	public float timedelay;
	private GameObject zomb;
	public float timerdodestroy;
    void Start ()
    {
		InvokeRepeating("createzombies", 0.0f, timedelay);
		StartCoroutine(wait());
    } 
	void createzombies()
	{
		zomb =(GameObject)Instantiate(zombies,transform.position,Quaternion.identity);
	
	}
	IEnumerator wait()
	{
		yield return new WaitForSeconds(timerdodestroy);
		
		Destroy(gameObject);

	}
}
