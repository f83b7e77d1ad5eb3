using UnityEngine;
using System.Collections;

public class TheGreatActivator : MonoBehaviour
{
	// the array of objects you need to see again
	public GameObject[] targets;
	
	// the delay before the targets are shown
	public float delay = 2.5f;
	
	/// <summary>
	/// As a coroutine, Start activates the targets once, delay seconds after this object starts.
	/// </summary>
	IEnumerator Start ()
	{
		// wait the defined delay before coming into action
		yield return new WaitForSeconds(delay);
		
		// go through all GameObjects in the targets array 
		foreach(GameObject target in targets)
		{
			target.SetActive(true);
		}
	}
}
