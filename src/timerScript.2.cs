/*
 * Counts minutes and seconds down each frame, shows them in the TimerTEXT object and loads
 * LevelTimeupPage at zero.
 */
using UnityEngine;

public class timerScript : MonoBehaviour {

    public float minutes;
    public float seconds = 59;
    
    void Start () {
        
	}
	
	// Update is called once per frame
	void Update ()
    {
        
        // Reaching zero seconds borrows a minute, so 2:00 becomes 1:59.
        if (seconds<=0)
        {
            seconds = 59;
            if (minutes >= 1)
                minutes -= 1;
            else
            {
                minutes = 0;
                seconds = 0;
                GameObject.Find("TimerTEXT").guiText.text = "TIME : " + minutes.ToString("f0") + ":0" + seconds.ToString("f0");
            }
        }
        else
        {
            seconds -= Time.deltaTime;
        }

        // Both values are rounded, so 0 minutes and 0.4 seconds already ends the level.
        if (Mathf.Round(minutes) <= 0 && Mathf.Round(seconds) <= 0)
        {
            Application.LoadLevel("LevelTimeupPage");
        }
        // Rounded seconds of 9 or below get a leading zero, so 1 minute and 7.3 seconds shows as
        // 1:07.
        if (Mathf.Round(seconds)<=9)
        {
            GameObject.Find("TimerTEXT").guiText.text = "TIME : " + minutes.ToString("f0") + ":0" + seconds.ToString("f0");
        }
        else
        {
            GameObject.Find("TimerTEXT").guiText.text = "TIME : " + minutes.ToString("f0") + ":" + seconds.ToString("f0");
            
        }
	}
}
