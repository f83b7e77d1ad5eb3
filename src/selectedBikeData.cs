/*
 * Runs the vehicle selection screen. Start reads saved coins and level progress from PlayerPrefs,
 * writes a "true" unlock flag for vehicles 2 to 5 once LevelsUnlocked passes 2, 3, 5 and 7, and
 * hides the matching lock overlays. Each frame, Update shows the coin total and hides overlays
 * again. On a mouse press it raycasts into the scene, and a hit on an unlocked vehicle's collider
 * stores the choice in static fields and leaves the scene. Update and checkBikesLockStatus depend
 * on the overlay references that Start fills in.
 */
using UnityEngine;


public class selectedBikeData : MonoBehaviour
{
    /// <summary>
    /// Reused by every click's raycast in Update; hit holds whatever collider the last ray struck
    /// within 100 units.
    /// </summary>
    RaycastHit hit = new RaycastHit();
    Ray ray = new Ray();
    /// <summary>
    /// Static, so the chosen name and id outlive the scene load that goToOtherLevel starts.
    /// </summary>
    public static string selectedbike;
    public static int vehicleID;
    /// <summary>
    /// Loaded once in Start, where a missing key gives 0, then redrawn every frame, so any change
    /// to this static field shows on the next frame.
    /// </summary>
    public  static int TotalCoins;
    
 
    GameObject truck1, truck2, truck3, truck4, truck5;
   
    GUITexture flightname;

    GUITexture TEX_LOCKED;
    GUIText Text_TotalCoins;

    GUIText TEXT_TANK_PRICECOINS;
    GUITexture sharegplus;
    GUITexture unlocktwo;
    GUITexture unlockthree;
    GUITexture unlockfour;
    GUITexture unlockfive;
    
    int bikesUnlocked;
    bool gplusClicked;
    /// <summary>
    /// When true, a vehicle click goes straight to the next level instead of level selection, and
    /// goToOtherLevel clears it.
    /// </summary>
    public static bool cameFromLevelCompeter;
    public static selectedBikeData mee;
    void RequestToLoadAds()
    {
        Debug.Log("level complete");
        // Unity's overloaded bool check is false when the instance is null or destroyed, so the
        // action is skipped in that case.
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
        }
    }
    void Start()
    {
        TotalCoins=PlayerPrefs.GetInt("TotalCoins");
        truck1 = GameObject.Find("truck1");
        truck2 = GameObject.Find("truck2");
        truck3 = GameObject.Find("truck3");
        truck4 = GameObject.Find("truck4");
        truck5 = GameObject.Find("truck5");
        
        SelectCar.clickCount = 0;
        mee = this;
        sharegplus = GameObject.Find("sharegplus").guiTexture;
        unlocktwo = GameObject.Find("truck2lock").guiTexture;
        unlockthree = GameObject.Find("truck3lock").guiTexture;
        unlockfour = GameObject.Find("truck4lock").guiTexture;
        unlockfive = GameObject.Find("truck5lock").guiTexture;

        Text_TotalCoins = GameObject.Find("Text_TotalCoins").guiText;
        // Font sizes follow screen width: on a 1280-pixel screen this gives 32, and the price text
        // below gives 25.6, rounded to 26.
        Text_TotalCoins.fontSize = Mathf.RoundToInt(0.025f * Screen.width);
       TEXT_TANK_PRICECOINS = GameObject.Find("TEXT_TANK_PRICECOINS").guiText;
       TEXT_TANK_PRICECOINS.fontSize = Mathf.RoundToInt(0.02f * Screen.width);
       TEX_LOCKED = GameObject.Find("TEX_LOCKED").guiTexture;
       SetToScaleController(TEX_LOCKED);
      
        // These flags are only ever set, never cleared, so an unlock persists even if
        // LevelsUnlocked drops. Example: at LevelsUnlocked 6, vehicles 2, 3 and 4 are flagged, and
        // 5 waits until 8.
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2)
        {
            PlayerPrefs.SetString(gameEnum.Gun2unlocked, "true");
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3)
        {
            PlayerPrefs.SetString(gameEnum.Gun3unlocked, "true");
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5)
        {
            PlayerPrefs.SetString(gameEnum.Gun4unlocked, "true");
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7)
        {
            PlayerPrefs.SetString(gameEnum.Gun5unlocked, "true");
        }
        Debug.Log(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
        checkBikesLockStatus();
    }

    void move(Vector2 position)
    {
    }

   void Update()
        {
            Text_TotalCoins.text = TotalCoins.ToString();


            CheckTankLocks();


            // True only in the frame the button goes down, so holding the button does not
            // reselect.
            if(Input.GetMouseButtonDown(0)){
            move(Input.mousePosition);
            ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if(Physics.Raycast(ray,out hit,100)){
                // Vehicle 1 needs no unlock check, so clicking it always selects.
                if (hit.transform.name =="truck1c"){
                    selectedbike="vehicle1";
                    vehicleID = 1;
                    goToOtherLevel();
                }
                   print(hit.transform.name + "HITS");
                   // && binds tighter than ||, so this reads as "name is truck2c and (level above
                   // 2 or flag set)". The names differ, so at most one of these branches matches a
                   // hit.
                   if(hit.transform.name =="truck2c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2 || hit.transform.name == "truck2c" && PlayerPrefs.GetString(gameEnum.Gun2unlocked) == "true"){
                 
                        selectedbike="vehicle2";
                        vehicleID = 2;
                    goToOtherLevel();
                    }
                    if (hit.transform.name == "truck3c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 || hit.transform.name == "truck3c" && PlayerPrefs.GetString(gameEnum.Gun3unlocked) == "true")
                   {
                        
                        selectedbike="vehicle3";
                        vehicleID = 3;
                    goToOtherLevel();
                    }
                    if (hit.transform.name == "truck4c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 || hit.transform.name == "truck4c" && PlayerPrefs.GetString(gameEnum.Gun4unlocked) == "true")
                   {
                        selectedbike="vehicle4";
                        vehicleID = 4;
                    goToOtherLevel();
                    }
                    if (hit.transform.name == "truck5c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 || hit.transform.name == "truck5c" && PlayerPrefs.GetString(gameEnum.Gun5unlocked) == "true")
                   {
                        selectedbike="vehicle5";
                        vehicleID = 5;
                    goToOtherLevel();
                    }

            }
           } 
        }

    /// <summary>
    /// Runs every frame, so a flag written after Start hides its overlay on the next frame without
    /// reloading the scene.
    /// </summary>
    private void CheckTankLocks()
    {
        if (PlayerPrefs.GetString(gameEnum.Gun2unlocked) == "true")
        {
            unlocktwo.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(gameEnum.Gun3unlocked) == "true")
        {
            unlockthree.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(gameEnum.Gun4unlocked) == "true")
        {
            unlockfour.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(gameEnum.Gun5unlocked) == "true")
        {
            unlockfive.gameObject.SetActive(false);
        }
    }

    void goToOtherLevel()
        {
        // Example: with nextlevel 4 this loads "LEVEL4". Otherwise the Loading scene is opened
        // with "LEVELSELECTION" as its target.
        if (cameFromLevelCompeter == true)
        {

            Application.LoadLevel("LEVEL" + Levelcomplete.nextlevel);
            // Cleared after the load call, so the next selection defaults to the level-selection
            // route.
            cameFromLevelCompeter = false;
        }
        else
        {
            Loading.levelName = "LEVELSELECTION";
            Application.LoadLevel("Loading");
        }
        }

    /// <summary>
    /// Applies the same thresholds as Start, using level progress or the saved flag. It uses the
    /// fields Start assigns, so calling it before Start has run fails on those null references.
    /// </summary>
    public void checkBikesLockStatus()
    {
       
        GUITexture bike2lock = GameObject.Find("truck2lock").guiTexture;
        GUITexture bike3lock = GameObject.Find("truck3lock").guiTexture;
        GUITexture bike4lock = GameObject.Find("truck4lock").guiTexture;
        GUITexture bike5lock = GameObject.Find("truck5lock").guiTexture;



        GameObject level2 = GameObject.Find("L2");
        GameObject level3 = GameObject.Find("L3");
        GameObject level4 = GameObject.Find("L4");
        GameObject level5 = GameObject.Find("L5");
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 2 || PlayerPrefs.GetString(gameEnum.Gun2unlocked) == "true")
        {
            unlocktwo.gameObject.SetActive(false);
            
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 3 || PlayerPrefs.GetString(gameEnum.Gun3unlocked) == "true")
        {
            unlockthree.gameObject.SetActive(false);
           
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 5 || PlayerPrefs.GetString(gameEnum.Gun4unlocked) == "true")
        {
            unlockfour.gameObject.SetActive(false);
           
        }
        if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) > 7 || PlayerPrefs.GetString(gameEnum.Gun5unlocked) == "true")
        {
            unlockfive.gameObject.SetActive(false);
            
        }
    }





    private void SetToScaleController(GUITexture guiObject)
    {
        // Keeps the texture's width and height but passes 0, 0 as the origin, so any position
        // offset set in the scene is replaced by whatever ScaleController.scaledRect returns.
        guiObject.pixelInset = ScaleController.scaledRect(0, 0, guiObject.pixelInset.width, guiObject.pixelInset.height);
    }

    public static void unlockShareBike()
    {
       
    }
}
