/*
 * Runs the level-complete screen: on start it grades the finish time from JControlledCar into a
 * medal and fixed score values, adds them to the saved total in PlayerPrefs and raises the saved
 * unlocked-level count. It then sizes the scene's GUITexture buttons and medals and slides them
 * into place with iTween, moving only the medal that matches the grade. OnGUI shows the score
 * breakdown after a two-second delay. Update passes mouse clicks to MovementControl, which loads
 * the menu or the next level's truck selection, or opens more games or sharing. showRating must
 * run before the score is saved because it sets the values being added.
 */
using UnityEngine;
using System.Collections;

public class Levelcomplete : MonoBehaviour {
						public int p;
						public int q;
						public int r;
						public int s;
						public int t;
						public int u;
						public int v;
						public int w;
						public int x;
						public int y;
						public int z;
						public int c;
						public int d;
						public int e;
						public int f;
						public int g;
						public int h;
						public int a;
						public int b;
							
						
						private GUITexture main_bg
						;
						private GUITexture background;
						private GUITexture rateUs;
						private GUITexture lboard;
						private GUITexture google;
						private GUITexture achiev
						;
						private GUITexture home;
						private GUITexture next;
						private GUITexture share;
						private GUITexture title;
						private GUITexture mgames;
						private GUITexture bronze;
						private GUITexture silver;
						private GUITexture gold;
						private GUITexture notSignedIn;
						public Texture2D GsignedIn;
						private int nextlevel;
						private bool draw2Stars;
						private bool draw3Stars;
						private bool draw1Stars;
						private float _totalSecs;
						private int Score;
						private int goodsscore;
						/// <summary>
						/// Static, so it keeps its value across loads of this screen; showRating
						/// overwrites it only when one of its grade branches matches.
						/// </summary>
						public static int levelscore;
						private int timebonus;
						public string medalname;
						/// <summary>
						/// Tween targets for the GUITextures in viewport units, where 0 to 1 spans
						/// the screen and z orders drawing.
						/// </summary>
						private Vector3 _backgroundpos = new Vector3(-0.03f,0,0);
						private Vector3 _titlePos = new Vector3(0.162f,0.76f,1);
						private Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1);
						private Vector3 _nextpos = new Vector3(0.4f,0.22f,1);
						private Vector3 _sharepos = new Vector3(0.4f,0.08f,1);
						private Vector3 _mgamespos = new Vector3(0.65f,0.08f,1);
						private Vector3 _homepos = new Vector3(0.15f, 0.08f, 1);
						private Vector3 _fbpos = new Vector3(0.35f, 0.1f, 1);
						private Vector3 _lvlcomplBoardpos = new Vector3(0.195f, 0.235f, 0);
						
						private Vector3 _lvltxtpos = new Vector3(0.06f, 0.68f, 1);
						private Vector3 _lboardpos = new Vector3(0.79f, 0.07f, 1);
						private Vector3 _googlepos = new Vector3(0.03f,0.25f, 2);
						private Vector3 _achpos = new Vector3(0.66f, 0.07f, 1);
						private Vector3 _ratepos = new Vector3(0.2f, 0.5f, 1);
						/// <summary>
						/// All three medals share one target because only the one matching the
						/// grade is moved there.
						/// </summary>
						private Vector3 _bronzepos = new Vector3(0.6f, 0.48f, 1);
						private Vector3 _silverpos = new Vector3(0.6f, 0.48f, 1);
						private Vector3 _goldpos = new Vector3(0.6f, 0.48f, 1);

						/// <summary>
						/// Set true when this screen starts; nothing in this class sets it back.
						/// </summary>
						public static bool levelcomplete;
						public static int unlocklevel;
						public static int maxunlocked;
							
						private GUIStyle textStyle = new GUIStyle();
						private bool scoreDelay;
						private bool dispscore;
						public Font scoreFont;
						private bool rateUsclicked;
						private bool mgamesclicked;
						/// <summary>
						/// Called once through Invoke 1.2 s after Start; the check on
						/// gameConfigs.mee skips the call when that Unity object is missing or
						/// destroyed, and CancelInvoke drops any further pending calls of this
						/// name.
						/// </summary>
						void foradd()
						{
							if (gameConfigs.mee) {
								gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page);
							}
							CancelInvoke ("foradd");
						}

		void Start () {

			Invoke ("foradd", 1.2f);

			levelcomplete = true;
			// Example: finishing level 3 gives nextlevel 3 and unlocklevel 4, the level this win
			// opens.
			nextlevel = JControlledCar.currentlevel;
			unlocklevel = nextlevel;
			unlocklevel++;
			// Must come before the save below, because it fills levelscore and timebonus, which
			// would otherwise be stale or zero.
			showRating();
			// Adds both parts to the running total; a silver finish adds 200 + 200 = 400.
			PlayerPrefs.SetInt(gameEnum.Score,PlayerPrefs.GetInt(gameEnum.Score)+levelscore+timebonus);
			// Only raises the stored count, so replaying an earlier level never lowers it.
			if(unlocklevel>PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
						{
						    PlayerPrefs.SetInt(gameEnum.LevelsUnlocked,unlocklevel);
			 }
	
			

							main_bg= GameObject.Find("MainBG").guiTexture;
							// Stretches the backdrop to the full screen in raw pixels.
							main_bg.pixelInset=new Rect(0,0,Screen.width,Screen.height); 
		

							// second screen
							background = GameObject.Find("BG").guiTexture;
							// Keeps each texture's authored width and height but passes them
							// through menu.scaledRect for the current screen.
							background.pixelInset = menu.scaledRect (0, 0, background.pixelInset.width, background.pixelInset.height);
	
							title = GameObject.Find("title").guiTexture;
							title.pixelInset = menu.scaledRect(0,0,title.pixelInset.width, title.pixelInset.height);

							next=GameObject.Find("nextlevel").guiTexture;
							share=GameObject.Find("share").guiTexture;
							next.pixelInset = menu.scaledRect(0, 0,next.pixelInset.width, next.pixelInset.height);
							share.pixelInset = menu.scaledRect(0,0,share.pixelInset.width, share.pixelInset.height);
							
							home= GameObject.Find("home").guiTexture;
							home.pixelInset = menu.scaledRect(0,0,home.pixelInset.width, home.pixelInset.height);

							mgames=GameObject.Find("mgames").guiTexture;
							mgames.pixelInset = menu.scaledRect(0,0,mgames.pixelInset.width, mgames.pixelInset.height);

							google= GameObject.Find("google").guiTexture;
							// buttoncalculations sets guiControl's divisors from the texture size
							// against 1280 by 480; width and height then both divide Screen.width,
							// so the size follows screen width alone.
							guiControl.buttoncalculations(google.pixelInset.width, google.pixelInset.height, 1280, 480);
							google.pixelInset = new Rect(0, 0, Screen.width/guiControl.widthDivisor,Screen.width/guiControl.heightDivisor);

							bronze= GameObject.Find("medalbronze").guiTexture;
							guiControl.buttoncalculations(bronze.pixelInset.width, bronze.pixelInset.height, 1280, 480);
							bronze.pixelInset = new Rect(0, 0, Screen.width/guiControl.widthDivisor,Screen.width/guiControl.heightDivisor);

							silver= GameObject.Find("medalsilver").guiTexture;
							guiControl.buttoncalculations(silver.pixelInset.width, silver.pixelInset.height, 1280, 480);
							silver.pixelInset = new Rect(0, 0, Screen.width/guiControl.widthDivisor,Screen.width/guiControl.heightDivisor);

							gold= GameObject.Find("medalgold").guiTexture;
							guiControl.buttoncalculations(gold.pixelInset.width, gold.pixelInset.height, 1280, 480);
							gold.pixelInset = new Rect(0, 0, Screen.width/guiControl.widthDivisor,Screen.width/guiControl.heightDivisor);

							// The title slides in at once; the buttons and the sign-in icon wait
							// one second and then ease in.
							iTween.MoveTo(title.gameObject, iTween.Hash("x", _titlePos.x, "y", _titlePos.y, "z", _titlePos.z, "time", 1, "delay", 0));
							iTween.MoveTo(next.gameObject, iTween.Hash("z",_nextpos.z,"x", _nextpos.x, "y", _nextpos.y, "time", 0.75, "delay", 1, "easetype","easeOutQuint"));
							iTween.MoveTo(home.gameObject, iTween.Hash("z",_homepos.z,"x",_homepos.x,"y",_homepos.y,"time",1,"delay",1,"easetype","easeOutQuint"));
							iTween.MoveTo(mgames.gameObject, iTween.Hash("z",_mgamespos.z, "x",_mgamespos.x,"y",_mgamespos.y,"time",1, "delay",1,"easetype","easeOutQuint"));
							iTween.MoveTo(share.gameObject, iTween.Hash("z",_sharepos.z, "x", _sharepos.x, "y", _sharepos.y, "time", 1, "delay", 1, "easetype","easeOutQuint"));
							iTween.MoveTo(google.gameObject, iTween.Hash("x",_googlepos.x, "y", _googlepos.y, "time", 0.5, "delay", 1, "easetype","easeOutQuint"));
		
						// Only one medal moves, tested in bronze, silver, gold order; if
						// showRating set no flag, for example at exactly 30 s, no medal appears.
						if(draw1Stars)
							{
						    iTween.MoveTo(bronze.gameObject, iTween.Hash("x", _bronzepos.x, "y", _bronzepos.y, "time", 0.5, "delay", 1,  "easetype","easeOutQuint"));
							}
						else if(draw2Stars)
							{
							 iTween.MoveTo(silver.gameObject, iTween.Hash("x", _silverpos.x, "y", _silverpos.y, "time", 0.5, "delay", 1,"easetype","easeOutQuint"));
							}
						else if(draw3Stars)
							{
							 iTween.MoveTo(gold.gameObject, iTween.Hash("x", _goldpos.x, "y", _goldpos.y, "time",0.5, "delay", 1, "easetype","easeOutQuint"));
							}
							// The coroutine only waits two seconds and changes nothing.
							StartCoroutine("levelcompleteadd");

						}
			
	           
	void callingadd(){
		}
  
	IEnumerator levelcompleteadd()
	{
		yield return new WaitForSeconds(2);
	    }
	void checklogin(){
		}
	void OnDisable()
		{
		
			}

	void Update () {
				checklogin();
				if (Input.GetMouseButtonDown(0))
					MovementControl(Input.mousePosition);

				// time is a new local each frame, so the test is really Time.time >= 2: scoreDelay
				// turns true on every frame once two seconds have passed since startup, not since
				// this screen opened.
				float time=2;
		        time -= Time.time;
				if(time <= 0f)
				{
					scoreDelay = true;
					time = 2;
				}
			}
	void showRating()
		{
		// Abs treats a negative timer as positive. Bands: under 30 s is gold at 500 + 500, over 30
		// and under 120 is silver at 200 + 200, over 120 is bronze at 100 + 100. Exactly 30 or 120
		// matches no branch, leaving all flags false, timebonus 0 and levelscore at its previous
		// static value.
		_totalSecs = Mathf.Abs(JControlledCar.timeseconds);
						
		if (_totalSecs > 30 && _totalSecs < 120)
			{		
						draw2Stars=true;
						levelscore=200;
						timebonus=200;
						medalname="Silver";

		    }
					
		   
		else if (_totalSecs > 120)
			{		    
								
						draw1Stars=true;
						medalname="Bronze";
						levelscore=100;
						timebonus=100;

		    }
		
		 else if (_totalSecs < 30)
			{
				print ("GREAT.....SHOW 5 STARS");
						draw3Stars = true;
						medalname="Gold";
						levelscore=500;
						timebonus=500;

		    }
			
		}

/// <summary>
/// Sets dispscore after two seconds; OnGUI starts a new copy on every GUI event, so the first to
/// finish reveals the scores about two seconds after the screen first draws.
/// </summary>
IEnumerator delayforscoredisplay ()
		{
		yield return new WaitForSeconds(2);
		dispscore=true;
			}
	void OnGUI()
		{
	
		// Called before any label so the fixed pixel rectangles below are drawn in whatever scale
		// it sets up.
		selectlevel.setGUIScale();			
		textStyle.fontSize = 40;
		textStyle.fontStyle=FontStyle.Bold;
		textStyle.normal.textColor=Color.white;
		textStyle.font=scoreFont;
		StartCoroutine ("delayforscoredisplay");
		if (dispscore == true) {
						textStyle.fontSize = 40;
						GUI.Label (new Rect (430, 320, 200, 100), "Level Score     :", textStyle);
						GUI.Label (new Rect (430, 390, 200, 100), "Time Bonus    :", textStyle);
						GUI.Label (new Rect (430, 465, 200, 100), "Total Score      :", textStyle);
						textStyle.fontSize = 40;
						// The leading spaces push each number to the right inside its 200-wide
						// box.
						GUI.Label (new Rect (550, 320, 200, 100), "                  " + levelscore.ToString (), textStyle);
						GUI.Label (new Rect (550, 390, 200, 100), "                  " + timebonus.ToString (), textStyle);
						// Reads the saved total, which already includes the points Start added for
						// this level.
						GUI.Label (new Rect (550, 465, 200, 100), "                  " + PlayerPrefs.GetInt (gameEnum.Score).ToString (), textStyle);
						// The next OnGUI call resets this to 40 before drawing.
						textStyle.fontSize = Screen.width / 30;
				}
		}

	/// <summary>
	/// Swaps the sign-in icon to GsignedIn; google must already have been found in Start.
	/// </summary>
	void authenticationSucceededEvent (string param){
		Debug.Log("authenticationSucceededEvent: "+ param);
		google.texture = GsignedIn;
		}
	/// <summary>
	/// Each button's screen rectangle is tested separately, so a click inside overlapping
	/// rectangles triggers each of them.
	/// </summary>
	void MovementControl(Vector2 position)
	{
		if (home.GetScreenRect().Contains(position))
						{
								GameObject.Find ("ButtonclickSound").audio.Play ();
								Application.LoadLevel ("menu");
						}
		if (next.GetScreenRect().Contains(position))
						{
								GameObject.Find ("ButtonclickSound").audio.Play ();
								// nextlevel counts from one while maxgoods and kkmaxtimearr count
								// from zero: finishing level 3 makes nextlevel 4, reads index 3
								// and names the scene LEVEL4.
								nextlevel+=1;
					
								print(JControlledCar.currentlevel+"::===LEVELCOMPLETE"+nextlevel);
								selectlevel.goodscount = selectlevel.maxgoods[nextlevel-1];
	                           selectlevel.kkmaxtime = selectlevel.kkmaxtimearr[nextlevel-1];
								Loading.levelName="LEVEL"+nextlevel;
								selectlevel.kkcurrentlevel = nextlevel;
								selectlevel.kklevelname = Loading.levelName;
								// The chosen level reaches the truck selection scene only through
								// the static fields set just above.
								Application.LoadLevel ("TruckSelection");
						}
		
		if (mgames.GetScreenRect ().Contains (position)) {

			// Opens more games first and plays the click sound afterwards.
			GameConfigs2015.moreGames();

								GameObject.Find ("ButtonclickSound").audio.Play ();
						}
		if (share.GetScreenRect().Contains(position))
						{
				
				// Unlike the other buttons, sharing plays no click sound.
				GameConfigs2015.shareNew();
						}
	}

}
