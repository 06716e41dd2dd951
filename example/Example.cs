// Plays the engine's part for the level-complete screen: lays out its scene, starts it, clicks its buttons, prints what it left.
// dotnet run --project example -- LEVEL SECONDS [NAME...]   (NAME: an object to click, or signin)
using System.Linq;
using UnityEngine;

public static class Example {
	// The scene's pictures, each a blank one of this size in the 1280x800 design.
	static readonly (string name, int width, int height)[] pictures = {
		("MainBG", 1280, 800), ("BG", 1280, 800), ("title", 640, 96),
		("nextlevel", 256, 96), ("share", 256, 96), ("home", 256, 96), ("mgames", 256, 96), ("google", 256, 96),
		("medalbronze", 128, 128), ("medalsilver", 128, 128), ("medalgold", 128, 128)
	};

	public static void Main (string[] args) {
		// Fewer than two arguments throw; the seconds parse with the current culture's decimal
		// sign.
		Levelcomplete screen = LoadScene (int.Parse (args[0]), float.Parse (args[1]));
		// Start goes before OnGUI, as the engine orders them, so the panel shows the score Start
		// worked out.
		screen.gameObject.SendMessage ("Start");
		screen.gameObject.SendMessage ("OnGUI");
		foreach (string name in args.Skip (2)) {
			if (name == "signin")
				screen.gameObject.SendMessage ("authenticationSucceededEvent", "player");
			else
				Click (name);
		}
		// Skip(3) leaves out the backgrounds and title, listing only the buttons and medals.
		foreach (var picture in pictures.Skip (3))
			Debug.Log (picture.name + ": " + GameObject.Find (picture.name).guiTexture.GetScreenRect ());
		Debug.Log ("google signed in: " + (GameObject.Find ("google").guiTexture.texture == screen.GsignedIn));
		Debug.Log ("Score: " + PlayerPrefs.GetInt (gameEnum.Score) + ", LevelsUnlocked: " + PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		Debug.Log ("Medal: " + screen.medalname + ", loaded level: " + Application.loadedLevelName);
		Debug.Log ("Next level: kkcurrentlevel " + selectlevel.kkcurrentlevel + ", kklevelname " + selectlevel.kklevelname + ", Loading.levelName " + Loading.levelName
			+ ", goodscount " + selectlevel.goodscount + ", kkmaxtime " + selectlevel.kkmaxtime);
	}

	// Stands in for the scene: the level just played, a phone's screen, and the objects that Levelcomplete finds.
	public static Levelcomplete LoadScene (int level, float seconds) {
		JControlledCar.currentlevel = level;
		JControlledCar.timeseconds = seconds;
		// This shape is wider than the 1280x800 design, so x scales by 1.5 and y by 1.35.
		Screen.width = 1920;
		Screen.height = 1080;
		// The earlier objects must go first: Find returns the earliest match, so stale ones would
		// win on a second call.
		foreach (string name in pictures.Select (picture => picture.name).Concat (new[] { "ButtonclickSound", "gameConfigs", "Levelcomplete" }))
			Object.Destroy (GameObject.Find (name));
		foreach (var picture in pictures)
			new GameObject (picture.name).AddComponent<GUITexture> ().pixelInset = new Rect (0, 0, picture.width, picture.height);
		new GameObject ("ButtonclickSound").AddComponent<AudioSource> ();
		gameConfigs.mee = new GameObject ("gameConfigs").AddComponent<gameConfigs> ();
		Levelcomplete screen = new GameObject ("Levelcomplete").AddComponent<Levelcomplete> ();
		screen.GsignedIn = new Texture2D (256, 96);
		return screen;
	}

	// A click at the centre of the object's screen rect, seen by Levelcomplete's Update.
	public static void Click (string name) {
		Rect rect = GameObject.Find (name).guiTexture.GetScreenRect ();
		// The centre keeps the point inside, since Contains excludes the far edges.
		Input.mousePosition = new Vector2 (rect.x + rect.width / 2, rect.y + rect.height / 2);
		Input.mouseButtonDown = true;
		GameObject.Find ("Levelcomplete").SendMessage ("Update");
		// Reset so that a later Update sees no click.
		Input.mouseButtonDown = false;
	}
}
