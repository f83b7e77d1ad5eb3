/*
 * Spins its object about its own Y axis at 10 degrees per second; ChangeToBool only cycles a
 * counter.
 */
using UnityEngine;

public class rotateMe : MonoBehaviour
{
	

	private int cIndex 		= 0;
	private bool isChange 	= false;

	void Start ()
	{
		InvokeRepeating("ChangeToBool", 0.1f, 0.5f);
	}

	void ChangeToBool ()
	{
		cIndex++;

		if (cIndex % 150 == 0) 
				cIndex = 0;

	}

	void Update ()
	{

		transform.Rotate (0, 10 * Time.deltaTime, 0);
	}
}
