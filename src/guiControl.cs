using UnityEngine;

public class guiControl : MonoBehaviour {
	public static float ydashval;
	public static float zval;

	// Screen.width/ydashval and Screen.width/zval are then the picture's width and height scaled by Screen.width/refWidth, its shape kept.
	public static void buttoncalculations (float width, float height, float refWidth, float refHeight) {
		ydashval = refWidth / width;
		zval = refWidth / height;
	}
}
