/*
 * Counts a minutes:seconds timer down in a GUIText while the car is started and the theme object
 * is inactive, loading "Levelfail" at zero, and draws a health bar whose fill width follows the
 * static playerHealth.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour
{
	GUIText TimerTEXT;
	public Texture2D[] Tex_Health;
	
	public float minutes=0;
	public float seconds=0;
	public static float playerHealth;
	
	// Use this for initialization
	void Start ()
	{
		// Replaces any inspector-assigned textures; slot 0 is the frame, slot 1 the fill.
		Tex_Health = new Texture2D[2];
		playerHealth=1.0f;
		TimerTEXT=GameObject.Find("TimerTEXT").guiText;
		TimerTEXT.fontSize=Mathf.RoundToInt (0.03f*Screen.width);
		Tex_Health[0] =Resources.Load("TEXTURES/Life bar") as Texture2D;
		Tex_Health[1] =Resources.Load("TEXTURES/Life Bar2") as Texture2D;
	}

	void Update ()
	{
	if(JControlledCar.isstarted && !JControlledCar.gametheme.gameObject.activeInHierarchy)
	   		DisplayTime();				
	}
	void OnGUI()
	{
		ScaleController.setGUIScale();
		GUI.DrawTexture(new Rect(10,10,370,46),Tex_Health[0]);
		// The group clips the fill, so at playerHealth 0.5 only 159 of 318 pixels show.
		GUI.BeginGroup(new Rect(58, 18, 318 * playerHealth, 29));
		GUI.DrawTexture(new Rect(0, 0, 318, 29), Tex_Health[1]);
		GUI.EndGroup();
	}
	
	void DisplayTime ()
	{
		// At zero, seconds wrap to 59 and borrow one minute.
		if (seconds <= 0f)
		{
			seconds =59f;			
			if(minutes>=1)
			{
				minutes=minutes-1;					
			}			
			else
			{
				minutes=0;
				seconds=0;
				TimerTEXT.text=(minutes.ToString("f0")+":0"+seconds.ToString("f0"));
			}
		}
		else
		{
			seconds = seconds-Time.deltaTime;
		}
		if((Mathf.Round(minutes)<=0) &&(Mathf.Round(seconds)<=0))
		{Application.LoadLevel("Levelfail");}
		
		// Pads single digits: 1 minute, 5.3 seconds shows "1:05".
		if(Mathf.Round(seconds)<=9f)
		TimerTEXT.text=(minutes.ToString("f0")+":0"+seconds.ToString("f0"));
		else
		TimerTEXT.text=(minutes.ToString("f0")+":"+seconds.ToString("f0"));
	}
	
}
