/*
 * Places the obj transforms along x from the swipe position that SwipeControl tracks, and offers a
 * scene-wide Instance found on first use. Start sets up SwipeControl so its step count is the item
 * count minus maxValue; Update then puts item i at minXPos + (i - smoothValue) * xDist / steps.
 */
using UnityEngine;
using System.Collections;

public class SwipeManager : MonoBehaviour {

	public Texture2D[] StoreImages;
	
	public Transform[] obj = new Transform[0];
	
	
	public float minXPos;
	public float maxXPos = 115; 
	public bool isGameObjectSwipe;
	
	public int selectedIndex;
	public int maxValue = 3;
	
	public float xDist;
	
	private float swipeSmoothFactor = 1;
    public GUIStyle BuyBtnStyle;
    public Rect iRect;
    private bool isbtnShow = true;
    
    private static SwipeManager _instance = null;
    public static SwipeManager Instance 
	{
        get 
		{
            if(_instance == null) 
			{
            // Searched once, then cached until replaced through the setter.
            _instance = FindObjectOfType(typeof(SwipeManager)) as SwipeManager;
            }
            return _instance;
        }
        set 
		{
            _instance = value;
        }
    }
	// Use this for initialization
	void Start () {
		
		xDist = maxXPos-minXPos;
		
		SwipeControl.Instance.skipAutoSetup = true;
		SwipeControl.Instance.clickEdgeToSwitch =  false;
		
		SwipeControl.Instance.SetMouseRect(ScaleController.scaledRect(0f, 230f, 1280f, 400f));
		
		SwipeControl.Instance.NumberOfLevel = obj.Length;
		// Seven items with maxValue 3 give 4 steps.
		SwipeControl.Instance.maxValue =( SwipeControl.Instance.NumberOfLevel-maxValue);

        // With 4 steps each part is 960 / 4 = 240 wide.
        SwipeControl.Instance.partWidth = 960 /SwipeControl.Instance.maxValue;
		
		SwipeControl.Instance.Setup();

		swipeSmoothFactor = 1.0f/SwipeControl.Instance.maxValue;

        isbtnShow = true;
		
	}
	
    IEnumerator btnNotVisible()
    {
        isbtnShow = false;
        yield return new WaitForSeconds(1.0f);
		
        isbtnShow = true;
    }

	void Update () 
	{
		for (int i = 0; i < SwipeControl.Instance.NumberOfLevel; i++)
		{
			// With xDist 115 and 4 steps, item 2 at smoothValue 1 sits at minXPos + 28.75.
			obj[i].position = new Vector3(minXPos + i * (xDist * swipeSmoothFactor) - SwipeControl.Instance.smoothValue  * swipeSmoothFactor * xDist, obj[i].position.y, obj[i].position.z);
			
			if(!isGameObjectSwipe)
				obj[i].position = new Vector3(obj[i].position.x, 1 * (1 - Mathf.Clamp(Mathf.Abs(i - SwipeControl.Instance.smoothValue), 0f, 1f)), obj[i].position.z);
				
		}
	}
}
