using UnityEngine;

/// <summary>
/// Set on a next-level click, e.g. "LEVEL4" after level 3.
/// </summary>
public class Loading : MonoBehaviour {
	// The level that the loading screen will load.
	public static string levelName;
}
