/*
 * Draws one store item with the immediate-mode GUI: the object's name, parsed as an integer, picks
 * its image in SwipeManager.StoreImages, and its x position, moved each frame by SwipeManager,
 * shifts the drawing group. A press and release under 11 pixels apart counts as a tap, and only a
 * tap on the buy button stores the index in SwipeManager and asks StoreUIController for coins and
 * a sound.
 */
using UnityEngine;

public class SwipeGUIManager : MonoBehaviour
{
    private Transform mytransform;
    private int index;

	int NumOfChapter =1;
    private float alpha;
    Vector3 firstTouch;
    Vector3 secTouch;
    float diffTouch;
    bool isDirectTouch=false;
    int levelIndex;

    void Start()
    {
        mytransform = transform;
        
        // The name must be an integer such as "2", or int.Parse throws.
        index = int.Parse(mytransform.name);
    }

    void OnGUI()
    {
        GUI.depth = 5;

        // Items farther than 1150 units from centre in local x draw nothing.
        if (mytransform.localPosition.x <= -1150 || mytransform.localPosition.x > 1150)
        {
            return;

        }

        if (Input.GetMouseButtonDown(0))
            firstTouch = Input.mousePosition;
        if (Input.GetMouseButtonUp(0))
        {
            secTouch = Input.mousePosition;
            diffTouch = Vector3.Distance(secTouch, firstTouch);
            // A 5-pixel move counts as a tap; a 40-pixel drag is a swipe and the button ignores
            // it.
            if (diffTouch < 11)
                isDirectTouch = true;
            else
                isDirectTouch = false;

        }


        GUI.BeginGroup(ScaleController.scaledRect(132f, 170f, 995f, 800f));
        GUI.BeginGroup(ScaleController.scaledRect(mytransform.position.x, 0f, 1280f, 800f));

        
        Rect objInfo = new Rect(-20f, 85f, 394f, 326f);
       
        GUI.DrawTexture(ScaleController.scaledRect(objInfo), SwipeManager.Instance.StoreImages[index]);

        if (GUI.Button(ScaleController.scaledRect(109, 357, 138, 55), string.Empty, SwipeManager.Instance.BuyBtnStyle) && isDirectTouch)
        {
			SwipeManager.Instance.selectedIndex=index;
            StoreUIController.Instance.GivingCoinsValue(index);
            StoreUIController.Instance.playButtonSound();
        }

        GUI.EndGroup();

        
        GUI.EndGroup();

        GUI.enabled = true;
 
    }

    bool IslevelUnLock()
    {
        if (LevelController.SharedInstance.LevelsPurchased == 1)
        {
            return false;
        }
		// With NumOfChapter 1 this is totalUnlocked < index + 1, so index 3 with 2 unlocked is
		// true.
		if(LevelController.SharedInstance.totalUnlocked < NumOfChapter*(index)+1 )
		{
            return true;
        }
        else
        {
            return false;
        }
		
    }

}
