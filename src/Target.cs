using UnityEngine;

public class Target : MonoBehaviour {

	public static int TargetsCount;
	public static int CurrentTarget;

	public int myTarget;
	bool isWin;
	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so the counters are reset here each time the level starts.
		CurrentTarget=0;
		TargetsCount=myTarget;
	}
	
	// Update is called once per frame
	void Update () {
		// isWin makes the level-complete load happen once, 10 seconds after the last target falls.
		if (CurrentTarget >= TargetsCount && !isWin) 
		{
			isWin =true;
			Invoke("CallLevelComplete",10.0f);
		}
	
	}

	void CallLevelComplete()
	{
		Application.LoadLevel("levelcomplete");
	}
}
