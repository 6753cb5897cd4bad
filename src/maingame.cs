/*
 * Runs one level's session: rotating this object from player input, pausing, slow motion,
 * settings, and the win and game-over screens, with progress kept in PlayerPrefs. Update handles
 * Escape, input and end-of-level detection, setting win or gameover once under the send guard, and
 * OnGUI then freezes time and draws the matching screen. The pause and set flags are shared by
 * Update's Escape handling and OnGUI's buttons. The "controls" and "sence" keys hold scheme and
 * sensitivity, and ControlChange must run after either changes.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class maingame : MonoBehaviour 
{
	/// <summary>
	/// Public switch for slow motion; while it is true and play is unpaused, Update holds time
	/// scale at 0.7 until timelapsetime runs out.
	/// </summary>
	public bool timelapse;
	public AudioClip[] sounds;
	/// <summary>
	/// Remaining brick count: at 0 or below Update declares the win, and at exactly 1 a 20 second
	/// wintimer counts down and then forces it to 0.
	/// </summary>
	public int bricks;
	public Texture2D play;
	public Texture2D exit;
	public Texture2D ads;
	public Texture2D settings;
	public Texture2D swipe;
	public Texture2D buttons;
	public Texture2D back;
	public Texture2D sound;
	public Texture2D nosound;
	public Texture2D arrow;
	public bool win;
	/// <summary>
	/// One sixth of the screen in pixels; every GUI rectangle and font size is a multiple of these.
	/// </summary>
	float scrwidth, scrheight;
	/// <summary>
	/// Time scale restored by every resume and at the end of slow motion: 1, or 1.2 after SpeedUp.
	/// </summary>
	float levelSpeed=1;
	/// <summary>
	/// set marks the settings screen inside the pause menu; gameover selects the game-over screen.
	/// </summary>
	bool set, pause, gameover;
	float timelapsetime=8;
	Vector3 mouseLastFramePosition;
	public GUISkin skin;
	public Texture2D heart, paused;
	/// <summary>
	/// Guard so the win or loss sound, record update and achievements run only once per scene load.
	/// </summary>
	bool send;
	bool isDraggingleft;
	bool isDraggingright;
	Vector3 screenPos;
	/// <summary>
	/// Angle in degrees between this object's right axis and the pointer, taken at press and added
	/// during touch drags.
	/// </summary>
	float angleOffset;
	float wintimer=20;
	public int score;
	string[] sensitivityStrings= {"SLOW","MEDIUM","HIGH"};
	string[] controlStrings= {"TOUCH","BUTTONS","SWIPE"};
	int control;
	/// <summary>
	/// Degrees per second for button control and the swipe multiplier; ControlChange sets 200, 240
	/// or 280, and keeps 140 when sence is outside -1 to 1.
	/// </summary>
	int rotationSpeed=140;

	/// <summary>
	/// Losing focus pauses and freezes time but leaves the music volume and pause sound untouched,
	/// unlike the Escape and on-screen pause paths.
	/// </summary>
	void OnApplicationFocus(bool focusStatus) {
		if (!focusStatus) 
		{
			pause = true;
			Time.timeScale = 0;
		}
	}

	/// <summary>
	/// Sets up each scene load: frame rate, normal speed, audio from the sound key, starting
	/// rotation, control settings and the ads service.
	/// </summary>
	void Awake()
	{
			Application.targetFrameRate = 50;
					levelSpeed = 1;
			timelapse = false;
			PlayerPrefs.SetInt("shar", 0);
			scrwidth=Screen.width/6;
			scrheight=Screen.height/6;
			// Loading the scene named 1 starts a fresh run: lives, saved level and the watched
			// flag are reset, with one extra life when ads is 0.
			if (Application.loadedLevelName == "1") 
			{
					PlayerPrefs.SetInt ("lives", 3);
					PlayerPrefs.SetInt ("lastlevel", 0);
					PlayerPrefs.SetInt ("watched", 0);
					if (PlayerPrefs.GetInt ("ads") == 0) {
							PlayerPrefs.SetInt ("lives", 4);
					}
			}

			// Sets the normal speed of 1; the pause code restores levelSpeed, not 1.
			Time.timeScale = levelSpeed;
			// Snapshot of the stored score at load; the win screen shows the difference from it as
			// money earned.
			score = PlayerPrefs.GetInt ("score");
			PlayerPrefs.SetInt ("shar", 0);

			if (PlayerPrefs.GetInt ("sound") == 0) 
			{
					AudioListener.volume = 0;
			} 
			else 
			{
					AudioListener.volume = 1;
			}

			transform.rotation = Quaternion.Euler (0, 0, 267);
			ControlChange ();
			System.GC.Collect ();

			if (Advertisement.isSupported) 
			{
					Advertisement.Initialize ("ADS_GAME_ID", false);
			} else 
			{
				Debug.Log ("Platform not supported");
			}
	}

	/// <summary>
	/// Raises levelSpeed so later resumes and the end of slow motion keep 1.2 rather than returning
	/// to 1.
	/// </summary>
	public void SpeedUp()
	{
		levelSpeed = 1.2f;
		Time.timeScale = levelSpeed;
	}

	/// <summary>
	/// Copies the controls key into control and turns sence into rotationSpeed; without this call
	/// after a key change, Update keeps the old scheme and speed.
	/// </summary>
	void ControlChange()
	{
		control = PlayerPrefs.GetInt ("controls");
		switch (PlayerPrefs.GetInt ("sence")) 
		{
		case -1:
			rotationSpeed=200;
			break;
		case 0:
			rotationSpeed=240;
			break;
		case 1:
			rotationSpeed=280;
			break;
		}
	}

	/// <summary>
	/// Escape toggles pause when settings are closed and closes settings otherwise; pausing mutes
	/// the music, plays sounds[2] and stops time.
	/// </summary>
	void Update()
	{
		if (!pause) 
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				pause=true;
				System.GC.Collect ();
				Camera.main.gameObject.GetComponent<AudioSource>().volume=0;
				this.gameObject.GetComponent<AudioSource>().PlayOneShot(sounds[2]);
				Time.timeScale=0;
			}
		}else if (pause&&!set) 
		{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				pause=false;
				this.gameObject.GetComponent<AudioSource>().Stop();
				Camera.main.gameObject.GetComponent<AudioSource>().volume=0.34f;
				Time.timeScale=levelSpeed;
			}
		}else if (Input.GetKeyDown (KeyCode.Escape)) 
		{
			set=false;
		}
		
		// A lone remaining brick ends the level anyway after 20 seconds of scaled time.
		if (bricks == 1) 
		{
			wintimer-= Time.deltaTime;
			if (wintimer < 0)
				bricks=0;
		}

		if (!pause) 
		{
			if (timelapse)
			{
			// Time scale is set again each frame while slow motion is on, and goes back to
			// levelSpeed when it ends, with the full 8 seconds ready for the next time.
			Time.timeScale=0.7f;
			timelapsetime-=Time.deltaTime;
				if (timelapsetime<0)
				{
					Time.timeScale=levelSpeed;
					timelapse=false;
					timelapsetime=8;
				}
			}
			// Frames with two or more touches skip all rotation input.
			if (Input.touchCount <= 1) 
			{
				switch (control) 
				{
				case 0:
					// Offset taken on press keeps the paddle from snapping to the finger; on press
					// toMouse is taken again from the refreshed screenPos.
					Vector3 toMouse = Input.mousePosition - screenPos;
					if (Input.GetMouseButtonDown(0))
					{
						screenPos = Camera.main.WorldToScreenPoint(transform.position);
						toMouse = Input.mousePosition - screenPos;
						// Example: right axis at 0 degrees and pointer at 90 gives offset -90;
						// moving the pointer to 120 then sets z to 30, turning the object by the
						// pointer's 30 degree sweep.
						angleOffset = (Mathf.Atan2(transform.right.y, transform.right.x) - Mathf.Atan2(toMouse.y, toMouse.x)) * Mathf.Rad2Deg;
					}
					if (Input.GetMouseButton(0))
					{
						float angle = Mathf.Atan2(toMouse.y, toMouse.x) * Mathf.Rad2Deg;
						transform.eulerAngles = new Vector3(0, 0, angle + angleOffset);
					}
					break;
				case 1:
					// Holding in the right 30% of the screen turns positive around z, the left 30%
					// negative, and the middle 40% does nothing. At rotationSpeed 240 and 50 fps,
					// 0.02 s frames give 4.8 degrees a frame.
					if (Input.GetMouseButton (0)) {
						if (Input.mousePosition.x > Screen.width*0.7f) {
							// Dividing by levelSpeed cancels SpeedUp, so rotation speed stays the same
							// at 1.2 time scale.
							transform.Rotate (Vector3.forward * rotationSpeed * (Time.deltaTime / levelSpeed));
						}
					}

					if (Input.GetMouseButton (0)) {
						if (Input.mousePosition.x < Screen.width*0.3f) {
							transform.Rotate (Vector3.forward * -rotationSpeed * (Time.deltaTime / levelSpeed));
						}
					}
				break;
				case 2:
					// Swipes start only when pressed in the outer 30% strips; the right strip
					// turns with vertical drag, the left strip against it, and only viewport y
					// movement counts.
					if (Input.GetMouseButtonDown (0)) {
						//get the starting position
						if (Input.mousePosition.x > Screen.width * 0.7f) {
							mouseLastFramePosition = Camera.main.ScreenToViewportPoint (Input.mousePosition);
							isDraggingright = true;
						}
					}
					if (isDraggingright) {
						Vector3 movement = Camera.main.ScreenToViewportPoint (Input.mousePosition) - mouseLastFramePosition;
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint (Input.mousePosition);
						// Viewport delta times rotationSpeed: a half-screen swipe at rotationSpeed
						// 240 turns 120 degrees.
						transform.Rotate (Vector3.forward * movement.y * rotationSpeed);
					}

					if (Input.GetMouseButtonDown (0)) {
						//get the starting position
						if (Input.mousePosition.x < Screen.width * 0.3f) {
							mouseLastFramePosition = Camera.main.ScreenToViewportPoint (Input.mousePosition);
							isDraggingleft = true;
						}
					}
					if (isDraggingleft) {
						Vector3 movement = Camera.main.ScreenToViewportPoint (Input.mousePosition) - mouseLastFramePosition;
						mouseLastFramePosition = Camera.main.ScreenToViewportPoint (Input.mousePosition);
						transform.Rotate (Vector3.forward * movement.y * -rotationSpeed);
					}
					// Release ends both drags; mouseLastFramePosition is set again at the next
					// press, so an old value does not carry over.
					if (Input.GetMouseButtonUp (0)) {
						isDraggingright = false;
						isDraggingleft = false;
					}

				break;
				}
			}
		}

		
		// Loss: lives reaching 0 stops the music and plays sounds[1] once; OnGUI then shows the
		// game-over screen.
		if (PlayerPrefs.GetInt("lives")==0&&!send)
		{
			Camera.main.GetComponent<AudioSource>().Stop();
			send=true;
			this.gameObject.GetComponent<AudioSource>().PlayOneShot(sounds[1]);
			gameover=true;
		}
		
		// Win: a new record is saved and sent to the leaderboard, the win sound plays, and
		// achscontrol may show an ad and report achievements.
		if (bricks<=0&&!send)
		{
			if (PlayerPrefs.GetInt("score")>PlayerPrefs.GetInt("record"))
			{
				PlayerPrefs.SetInt("record", PlayerPrefs.GetInt("score"));
				Social.ReportScore (PlayerPrefs.GetInt("record"), "LEADERBOARD_ID", (bool success) =>
				                    {
				                    });
			}
			send=true;
			win=true;
			GetComponent<AudioSource>().PlayOneShot(sounds[0]);
			Camera.main.GetComponent<AudioSource>().Stop();
			achscontrol();
		}
	}

	/// <summary>
	/// Shows the video ad on build index 1 and indices divisible by 3 when the ads key is 1 and the
	/// ad is loaded, then reports the achievement for indices 5, 10 and so on up to 45.
	/// </summary>
	void achscontrol()
	{
		if (Application.loadedLevel % 3==0 || Application.loadedLevel==1)
		{
			if (PlayerPrefs.GetInt("ads")==1 && Advertisement.IsReady("video"))
			{
				Advertisement.Show("video");
			}
		}
			
			switch (Application.loadedLevel) {
				case 5:
					Debug.Log("OLOLO");
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_5_ID", 100.0f, (bool success) =>
				                                                {
					});
					break;
				case 10:

					Social.ReportProgress ("ACHIEVEMENT_LEVEL_10_ID", 100.0f, (bool success) =>
				                                                {
					});
					break;
				case 15:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_15_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 20:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_20_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 25:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_25_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 30:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_30_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 35:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_35_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 40:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_40_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				case 45:
					Social.ReportProgress ("ACHIEVEMENT_LEVEL_45_ID", 100.0f, (bool success) =>
					                       {
					});
					break;
				default:
					break;
			}
			

	}

	/// <summary>
	/// Draws whichever of the win, game-over, playing or pause screens the flags select; font sizes
	/// on the shared skin change mid-draw, so each block sets its own.
	/// </summary>
	void OnGUI() 
	{
		GUI.skin = skin;
		GUI.skin.label.fontSize=(int)(scrheight/2);
		GUI.skin.label.normal.textColor = Color.white;

		if (win)
		{
			// Update sets send together with win, so this block runs only when win became true
			// without passing Update's win branch.
			if (!send)
			{
				achscontrol();
				send=true;	
				if (PlayerPrefs.GetInt("score")>PlayerPrefs.GetInt("record"))
				{
						PlayerPrefs.SetInt("record", PlayerPrefs.GetInt("score"));
						Social.ReportScore (PlayerPrefs.GetInt("record"), "LEADERBOARD_ID", (bool success) =>
					    {
						});
				}
			}
		Time.timeScale=0;
		GUI.skin.label.fontSize=(int)scrheight;
			// The scene named 45 is the last level and gets only an exit button.
			if (Application.loadedLevelName!="45")
			{
				// Mathf.Abs of stored score minus the load-time snapshot: 700 stored after
				// starting at 500 shows +200$.
				GUI.Label(new Rect(0, scrheight, Screen.width, scrheight*2), "Level "+Application.loadedLevel+" complete!\n+"+Mathf.Abs(PlayerPrefs.GetInt("score")-score)+"$");
				if (GUI.Button(new Rect(scrwidth, scrheight*3, scrwidth*1.3f, scrwidth*1.3f), play)) 
				{
						PlayerPrefs.SetInt("lastlevel", Application.loadedLevel+1);
						Application.LoadLevel (Application.loadedLevel + 1);
				}

				if (GUI.Button(new Rect(scrwidth*3.7f, scrheight*3, scrwidth*1.3f, scrwidth*1.3f), exit)) 
				{
						PlayerPrefs.SetInt("lastlevel", Application.loadedLevel+1);
						Application.LoadLevel (0);
				}
			}
			if (Application.loadedLevelName=="45")
			{
				GUI.Label(new Rect(0, scrheight, Screen.width, scrheight*2), "GAME\nCOMPLETE!");
				
				if (GUI.Button(new Rect(scrwidth*2.4f, scrheight*3, scrwidth*1.3f, scrwidth*1.3f), exit)) 
				{
					PlayerPrefs.SetInt("lastlevel", 0);
					Application.LoadLevel (0);
				}
			}
		}
		
		// Game-over offers a rewarded ad once per run, a restart costing 500 when the score
		// allows, and exit.
		if (gameover)
		{
			Time.timeScale=0;
			GUI.skin.label.fontSize = (int)scrheight;
			GUI.Label(new Rect(scrwidth * 1.5f, scrheight * 0.7f, scrwidth * 3, scrheight * 2), "GAME\nOVER");

			GUI.skin.label.fontSize = (int)(scrheight/5);
			if (PlayerPrefs.GetInt("watched")==0)
			{
				GUI.Label(new Rect( 0, 0, scrwidth * 1.3f, scrheight * 2), "WATCH AD\nAND RESTART!");
				if (GUI.Button(new Rect(scrwidth * 0.3f, scrheight * 0.5f, scrwidth * 0.7f, scrwidth * 0.7f),ads))
				{
						if (Advertisement.IsReady ("rewardedVideo")) 
						{
							// Finished refills lives and reloads this level; skipped or failed
							// only set watched, which hides the ad button until the scene named 1
							// resets it.
							var options = new ShowOptions { pause = true, resultCallback = result => {

							switch (result) 
								{
								case ShowResult.Finished:
										PlayerPrefs.SetInt("lives", 3);
										if (PlayerPrefs.GetInt ("ads") == 0) {
											PlayerPrefs.SetInt ("lives", 4);
										}
										PlayerPrefs.SetInt("watched", 1);
										Application.LoadLevel (Application.loadedLevel);
										break;
								case ShowResult.Skipped:
										PlayerPrefs.SetInt("watched", 1);
										break;
								case ShowResult.Failed:
										PlayerPrefs.SetInt("watched", 1);
										break;
									}		
								}};
							Advertisement.Show("rewardedVideo", options);
						}
				}
			}
			if (PlayerPrefs.GetInt("score")>=500)
			{
				GUI.skin.label.fontSize = (int)(scrheight/3);
				GUI.Label(new Rect(scrwidth , scrheight * 2.3f, scrwidth * 1.3f, scrheight * 2), "-500$ \n RESTART");
				GUI.skin.label.fontSize = (int)(scrheight/5);
				if (GUI.Button(new Rect(scrwidth , scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f),play))
				{
					// Paying 500 refills lives the same way as the ad reward and reloads the
					// current level.
					PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score")-500);
					PlayerPrefs.SetInt("lives", 3);
					if (PlayerPrefs.GetInt ("ads") == 0) {
						PlayerPrefs.SetInt ("lives", 4);
					}
					Application.LoadLevel (Application.loadedLevel);
				}

				
				if (GUI.Button(new Rect(scrwidth * 3.7f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f),exit))
				{
					System.GC.Collect();
					PlayerPrefs.SetInt("lastlevel", 0);
					Application.LoadLevel (0);
				}
			} 
			else
			{
				if (GUI.Button(new Rect(scrwidth * 2.3f, scrheight * 3, scrwidth * 1.3f, scrwidth * 1.3f),exit))
				{
					System.GC.Collect();
					PlayerPrefs.SetInt("lastlevel", 0);
					Application.LoadLevel (0);
				}
			}
		}
		
		// In-play HUD: strike multiplier from the object tagged shar, an unlabelled pause button
		// at screen centre, score, level name and one heart per life.
		if (!pause && !win && !gameover) 
		{
			GUI.skin.label.fontSize = (int)(scrheight/5);
			GUI.Label(new Rect( Screen.width-scrwidth,scrheight/5,scrwidth*1,scrheight/2), "x"+ (GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().strikeforce+1).ToString());
			if (GUI.Button(new Rect(Screen.width*0.45f, Screen.height*0.43f, scrwidth*0.6f, scrwidth*0.6f), string.Empty)) 
    		 {System.GC.Collect();
				Camera.main.gameObject.GetComponent<AudioSource>().volume=0;
				pause=true;
				this.gameObject.GetComponent<AudioSource>().PlayOneShot(sounds[2]);
				Time.timeScale=0;
			}


			GUI.skin.label.fontSize=(int)(scrheight/3);
			GUI.Label(new Rect(scrwidth/20,scrheight/5,scrwidth*1.8f,scrheight), PlayerPrefs.GetInt("score")+"$");
			GUI.Label(new Rect(scrwidth/11,scrheight*5.3f,scrwidth*1,scrheight), "LEVEL "+Application.loadedLevelName);
			// Hearts start at i = 1: with 3 lives they sit at one, two and three fifths of
			// scrwidth.
			for (int i=1; i<PlayerPrefs.GetInt("lives")+1; i++)
			{
			GUI.Label(new Rect(scrwidth/5*i,scrheight/1.3f,scrwidth/3,scrheight/3), heart);
			}
		}

		// The pause menu shows either the main pause buttons or, while set is true, the settings
		// screen.
		if (pause && !win && !gameover) 
		{
			if (!set)
			{
				if (GUI.Button(new Rect(scrwidth * 0.1f, scrheight * 0.1f, scrwidth * 0.6f, scrwidth * 0.6f),settings))
				{
					set=true;
					System.GC.Collect();
				}
				
				GUI.Label(new Rect(scrwidth*1.5f, scrheight, scrwidth*3, scrheight*2), "PAUSED");
				if (GUI.Button(new Rect(Screen.width-scrwidth/1.5f, scrheight/5, scrwidth*0.6f, scrwidth*0.6f),paused))
				{
					pause=false;
					this.gameObject.GetComponent<AudioSource>().Stop();
					Camera.main.gameObject.GetComponent<AudioSource>().volume=0.34f;
					Time.timeScale=levelSpeed;
				}

				if (GUI.Button(new Rect(scrwidth, scrheight*3, scrwidth*1.3f, scrwidth*1.3f), play)) 
				{
					pause=false;
					this.gameObject.GetComponent<AudioSource>().Stop();
					Camera.main.gameObject.GetComponent<AudioSource>().volume=0.34f;
					Time.timeScale=levelSpeed;
				}
				if (GUI.Button(new Rect(scrwidth*3.7f, scrheight*3, scrwidth*1.3f, scrwidth*1.3f),exit)) 
				{
						// Quitting from pause saves the current build index, whereas winning saves
						// the next one.
						PlayerPrefs.SetInt("lastlevel", Application.loadedLevel);
						Application.LoadLevel (0);
				}
			}
			
			if (set)
			{
				float labelLeft=0.3f;
				for (int i=0; i<=2; i++)
				{
				GUI.Label(new Rect(scrwidth*labelLeft, scrheight*3.3f, scrwidth*1.3f, scrheight*1.3f),controlStrings[i], "but");
				labelLeft+=2.1f;
				}

				// Only the icon for the current sound setting is drawn; clicking it flips the key
				// and the listener volume together.
				if (PlayerPrefs.GetInt("sound")==1 && GUI.Button(new Rect(Screen.width-scrwidth*0.8f, scrheight*0.1f, scrwidth * 0.6f, scrwidth * 0.6f),sound))
				{
					PlayerPrefs.SetInt("sound", 0);
					AudioListener.volume=0;
				}
				if (PlayerPrefs.GetInt("sound")==0 && GUI.Button(new Rect(Screen.width-scrwidth*0.8f, scrheight*0.1f, scrwidth * 0.6f, scrwidth * 0.6f),nosound))
				{
					PlayerPrefs.SetInt("sound", 1);
					AudioListener.volume=1;
				}

				// Each of the three blocks draws the same buttons, arrow storing 2, buttons 1 and
				// swipe 0, with the current scheme's button drawn at 1.5 instead of 1.2 sixths.
				// Every click also replays the camera animation and calls ControlChange.
				if (PlayerPrefs.GetInt ("controls") == 2)
				{
					if (GUI.Button(new Rect(scrwidth*0.3f, scrheight*1.1f, scrwidth*1.5f, scrwidth*1.5f), arrow))
					{
						PlayerPrefs.SetInt("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*2.4f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), buttons))
					{
						PlayerPrefs.SetInt("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*4.3f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), swipe))
					{
						PlayerPrefs.SetInt("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}

				}

				if (PlayerPrefs.GetInt ("controls") == 1)
					{
					if (GUI.Button(new Rect(scrwidth*0.3f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), arrow))
					{
						PlayerPrefs.SetInt("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*2.3f, scrheight*1.1f, scrwidth*1.5f, scrwidth*1.5f), buttons))
					{
						PlayerPrefs.SetInt("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*4.3f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), swipe))
					{
						PlayerPrefs.SetInt("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
				}

				if (PlayerPrefs.GetInt ("controls") == 0)
				{
					if (GUI.Button(new Rect(scrwidth*0.3f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), arrow))
					{
						PlayerPrefs.SetInt("controls", 2);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*2.4f, scrheight*1.1f, scrwidth*1.2f, scrwidth*1.2f), buttons))
					{
						PlayerPrefs.SetInt("controls", 1);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}
					if (GUI.Button(new Rect(scrwidth*4.3f, scrheight*1.1f, scrwidth*1.5f, scrwidth*1.5f), swipe))
					{
						PlayerPrefs.SetInt("controls", 0);
						Camera.main.GetComponent<camera>().ChangeControl();
						ControlChange();
					}

				}
				if (GUI.Button(new Rect(scrwidth*0.1f, scrheight*0.1f, scrwidth*0.6f, scrwidth*0.6f), back))
				{
					set=false;
				}
			
				GUI.Label(new Rect(0, scrheight*0.25f, Screen.width, scrheight), "CONTROLS");
				GUI.Label(new Rect(0, scrheight*4.5f, Screen.width, scrheight), "SENSITIVITY");
				float buttonLeft=0;
				// Sensitivity runs from -1 to 1 and is used as sensitivityStrings[i + 1].
				for (int i=-1; i<=1; i++)
				{
					if (PlayerPrefs.GetInt("sence")==i)
					{
						// The selected sensitivity is drawn red and larger, then customStyles[0]
						// goes back to white at scrheight/3 so the other buttons draw normally.
						GUI.skin.customStyles [0].normal.textColor = new Color32 (255, 111, 111, 255);
						GUI.skin.customStyles [0].fontSize = (int)(scrheight / 2);
						if (GUI.Button(new Rect(scrwidth*buttonLeft, scrheight*4.8f, scrwidth*1.3f, scrheight*1.3f), sensitivityStrings[i+1],"but"))
						{
							PlayerPrefs.SetInt("sence", i);
							ControlChange();
						}
						GUI.skin.customStyles [0].fontSize = (int)(scrheight / 3);
						GUI.skin.customStyles [0].normal.textColor = new Color32 (255, 255, 255, 255);
					}
					else
					{if (GUI.Button(new Rect(scrwidth*buttonLeft, scrheight*4.8f, scrwidth*1.3f, scrheight*1.3f), sensitivityStrings[i+1],"but"))
						{
							PlayerPrefs.SetInt("sence", i);
							ControlChange();
						}
					}
					buttonLeft+=2.4f;
				}
			}
		}
	}
}
