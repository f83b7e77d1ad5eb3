/*
 * Spins the tire about local X by CurrentSpeed / 3 degrees per frame.
 */
using UnityEngine;

public class tireRotation : MonoBehaviour
{
	 void Start ()
	 {
		
	 }
     void Update ()
     {

     transform.Rotate (JControlledCar.mee.CurrentSpeed / 3 ,0, 0);
	 
     }
}
