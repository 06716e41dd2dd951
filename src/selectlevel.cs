using UnityEngine;

public class selectlevel : MonoBehaviour {
	public static int goodscount;
	public static int kkmaxtime;
	public static int kkcurrentlevel;
	public static string kklevelname;
	// Per level: the goods to deliver and the time limit in seconds.
	public static int[] maxgoods = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 };
	public static int[] kkmaxtimearr = { 90, 100, 110, 120, 130, 140, 150, 160, 170, 180 };

	// Scales OnGUI's 1280x800 design to the screen.
	public static void setGUIScale () {
		// 1920x1080 gives a scale of 1.5 by 1.35.
		GUI.matrix = Matrix4x4.Scale (new Vector3 (Screen.width / 1280f, Screen.height / 800f, 1));
	}
}
