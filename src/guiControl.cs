using UnityEngine;

public class guiControl : MonoBehaviour {
	public static float widthDivisor;
	public static float heightDivisor;

	// Screen.width/widthDivisor and Screen.width/heightDivisor are then the picture's width and height scaled by Screen.width/refWidth, its shape kept.
	public static void buttoncalculations (float width, float height, float refWidth, float refHeight) {
		widthDivisor = refWidth / width;
		// For example, 256x96 with refWidth 1280 gives divisors 5 and 13.33, so 384x144 on a
		// 1920-wide screen.
		heightDivisor = refWidth / height;
	}
}
