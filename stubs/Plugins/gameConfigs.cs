// Stand-in for the publisher's ad and cross-promotion service, not its code: no ad or store page
// can be shown here, so each call prints one line.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const string LEVELCOMPLETE_page = "levelcomplete";
	public static gameConfigs mee;
	public void runActions(string page) { print("ad for " + page); }
}

public class GameConfigs2015
{
	public static void moreGames() { Debug.Log("more games"); }
}
