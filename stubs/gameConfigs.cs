// Stand-in for the publisher's ads, more-games and share kit: each call logs what the real kit would show or open.
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public static string LEVELCOMPLETE_page = "LevelComplete";

	public void runActions (string page) {
		Debug.Log ("Ads kit: ads of the " + page + " page shown");
	}
}

public class GameConfigs2015 {
	public static void moreGames () {
		Debug.Log ("Ads kit: more games page opened");
	}

	public static void shareNew () {
		Debug.Log ("Ads kit: share sheet opened");
	}
}
