/*
 * Turns six gun objects together about their local Y axes. Dragging with the left button steers
 * them, and releasing it lets them sweep on their own.
 */
using UnityEngine;

public class rotategun : MonoBehaviour
{ 
	private GameObject player;
	private Vector2 pos1, pos2;
	private float xrot, yrot;
	public GameObject gun1, gun2,gun3,gun4,gun5,gun6;
    void Start () 
	{
	
		
	}
	void Update () 
	{
		if(Input.GetMouseButton(0))
		{
				// One axis unit of drag adds 0.1 degrees, however long the scene has run.
				xrot += Input.GetAxis("Mouse X") * 0.1f;
				yrot += Input.GetAxis("Mouse Y")* 0.1f;
				yrot=Mathf.Clamp(yrot, -30, 30);
				
				
				
				// The guns receive the negated xrot, so the drag direction is mirrored; yrot is
				// clamped to ±30 but is only printed.
				gun1.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun2.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun3.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun4.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun5.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun6.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				print("x"+xrot);
				print("y"+yrot);
		}
		else
		{
			
				// While the button is released, xrot rises 5 per second, so two idle seconds turn
				// the guns another 10 degrees; yrot falls and is not clamped.
				xrot= xrot + (Time.deltaTime * 5);
				yrot= yrot - (Time.deltaTime * 5);
				
				gun1.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun2.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun3.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun4.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun5.transform.localEulerAngles = new Vector3(0, -xrot, 0);
				
				gun6.transform.localEulerAngles = new Vector3(0, -xrot, 0);
  
		}
		
		
	}
	
	
	void OnMouseDown()
	{
		
	}
	void OnMouseUp() 
	{
	}

		
}
