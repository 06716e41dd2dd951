using UnityEngine;

public class menu : MonoBehaviour {
	// Scales a rect of the 1280x800 design to the screen.
	public static Rect scaledRect (float x, float y, float width, float height) {
		float scaleX = Screen.width / 1280f;
		float scaleY = Screen.height / 800f;
		// The axes scale apart: on 1920x1080 a 256x96 rect becomes 384x129.6.
		return new Rect (x * scaleX, y * scaleY, width * scaleX, height * scaleY);
	}
}
