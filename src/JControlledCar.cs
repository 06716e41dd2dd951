using UnityEngine;

/// <summary>
/// Only statics: Example.LoadScene sets both before Levelcomplete's Start runs.
/// </summary>
public class JControlledCar : MonoBehaviour {
	// The level just played and the time it took, in seconds.
	public static int currentlevel;
	public static float timeseconds;
}
