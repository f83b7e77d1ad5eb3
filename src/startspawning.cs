/*
 * Prints "active" every frame its object is active, setting and clearing isactive within that same
 * frame.
 */
using UnityEngine;

public class startspawning : MonoBehaviour
{
	private bool isactive;
   void Start ()
   { 
	   isactive =false;
      
   }
// Update is called once per frame
    void Update ()
    {
		if(gameObject.activeInHierarchy == true)
		{
			print("active");
			isactive = true;
			
		}
		if(isactive == true)
		{
		
			isactive = false;
		}
		
    }
}
