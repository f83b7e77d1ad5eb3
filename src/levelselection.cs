/*
 * Drives the level-selection screen. Start slides three GUI buttons into view; on each left press,
 * Update first tests those buttons by screen rect, then raycasts for 3D objects named Level1 to
 * Level12. A hit stores a scene name in selectedlevel, which goToOtherLevel passes to
 * Loading.levelName one second later before loading the Loading scene.
 */
using System.Collections;
using UnityEngine;

public class levelselection : MonoBehaviour
{
	private GUITexture home;
	private GUITexture mgames;
	private GUITexture BTN_BACK;
	string selectedlevel;
	public GameObject levels;
	GameObject level1, level2, level3, level4,level5,level6,level7,level8,level9,level10;
	float diff;
	int i;
	public GUIStyle prev;
	public GUIStyle next;
	int clickcount = 0;
	Vector2 pos1, pos2;
	
	void Start()
	{
		Debug.Log(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		home=GUIUtils.FindAndFit("home");
		mgames=GUIUtils.FindAndFit("mgames");
		BTN_BACK=GUIUtils.FindAndFit("BTN_BACK");
		pos1=new Vector2(0.0f,0.0f);
		pos2=new Vector2(0.0f,0.0f);
		
		// iTween staggers the entrances: home starts at 0.2 s, back at 0.5 s and more-games at 0.7
		// s, and each eases to y 0.04 over 1 s.
		iTween.MoveTo(mgames.gameObject, iTween.Hash("y", 0.04, "time", 1, "delay",0.7, "easetype","easeOutQuint"));
		iTween.MoveTo(home.gameObject, iTween.Hash("y", 0.04, "time", 1, "delay",0.2, "easetype","easeOutQuint"));
		iTween.MoveTo(BTN_BACK.gameObject, iTween.Hash("y", 0.04, "time", 1, "delay",0.5, "easetype","easeOutQuint"));
		
	}
	
	void RequestToLoadAds()
	{
		Debug.Log("LevelComplete ad");
		if (gameConfigs.mee)
		{
			gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page);
		}
	}
	
	/// <summary>
	/// Hides levelN whenever the stored count is at least N. A count of 4 hides level2 to level4, a
	/// missing key reads as 0 and hides none, and level1 is never hidden here.
	/// </summary>
	void checklocks()
	{
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2)
		{
			level2.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 3)
		{
			level3.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 4)
		{
			level4.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>= 5)
		{
			level5.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 6)
		{
			level6.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 7)
		{
			level7.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 8)
		{
			level8.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 9)
		{
			level9.SetActive(false);
		}
		
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10)
		{
			level10.SetActive(false);
		}
		
	}
	
	void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			clickcontrol(Input.mousePosition);

			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			// Rays reach at most 100 units from the main camera, so a level object farther away
			// cannot be picked.
			if(Physics.Raycast(ray, out hit, 100))
			{
				if(hit.transform.name == "Level1") 
				{
					selectedlevel="LEVEL1";
					StartCoroutine(goToOtherLevel());
				}
				// Level2 responds only once the saved unlock count is at least 2.
				if(hit.transform.name == "Level2" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 2) 
				{
					selectedlevel="LEVEL2";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level3" ) 
				{
					selectedlevel="LEVEL3";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level4") 
				{
					selectedlevel="LEVEL4";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level5") 
				{
					selectedlevel="LEVEL5";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level6") 
				{
					selectedlevel="LEVEL6";
					Debug.Log("6clicked");
					StartCoroutine(goToOtherLevel());
				}
				
				
				if(hit.transform.name == "Level7") 
				{
					selectedlevel="LEVEL7";
					StartCoroutine(goToOtherLevel());
				}
				
				
				if(hit.transform.name == "Level8")
				{
					selectedlevel="LEVEL8";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level9") 
				{
					selectedlevel="LEVEL9";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level10") 
				{
					selectedlevel="LEVEL10";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level11") 
				{
					selectedlevel="LEVEL11";
					StartCoroutine(goToOtherLevel());
				}
				
				if(hit.transform.name == "Level12") 
				{
					selectedlevel="LEVEL12";
					StartCoroutine(goToOtherLevel());
				}
				
			}
			pos1 = Input.mousePosition;
			pos2 = Input.mousePosition;
			
		}
		
		if (Input.GetMouseButtonUp(0))
		{
			pos2 = Input.mousePosition;
			// Positive diff means a leftward drag: a press at x 300 and a release at x 100 give
			// 200.
			diff = pos1.x - pos2.x; 
		}
		
	}
	
	void clickcontrol(Vector2 pos)
	{
		// GetScreenRect and Input.mousePosition are both in screen pixels, so the press point is
		// tested directly.
		if(home.GetScreenRect().Contains(pos))
		{
			playButtonSound();
			Application.LoadLevel("Menu");
		}		
		
		if(mgames.GetScreenRect().Contains(Input.mousePosition))
		{
			
			if(Input.GetMouseButtonDown(0))
			{
				GameConfigs2015.moreGames();
				playButtonSound();
			}
		}
		
		if(BTN_BACK.GetScreenRect().Contains(pos))
		{
			playButtonSound();
			Application.LoadLevel("tankselection");
		}
	}
	
	void playButtonSound()
	{
		GameManager.Mee.soundManager.audio.Play();
	}
	
	/// <summary>
	/// selectedlevel is read after the one-second wait, so if another level is clicked within that
	/// second, every running coroutine loads the later choice.
	/// </summary>
	IEnumerator goToOtherLevel()
	{
		
		
		yield return new WaitForSeconds(1f);
		Loading.levelName = selectedlevel;
		Application.LoadLevel("Loading");
		
	}
}
