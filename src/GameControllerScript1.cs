/*
 * Runs the pause menu and the end-of-mission panels for a level, and forwards its game-state
 * statics to GameControllerScript so that counters and flags stay shared. Start resets those
 * shared values, then works out pixel layout rects from the screen size. OnGUI runs every GUI
 * pass. It scales the skin's font sizes to the screen height, then draws the pause button or the
 * pause menu. It also draws a completion panel or a failure panel, depending on the shared
 * counters and flags. When an end panel first shows, GetPreferencesData adds this session's XP to
 * the total stored in PlayerPrefs, once per instance.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameControllerScript1 : MonoBehaviour 
{
	// These statics stand for GameControllerScript's, which every shared script counts, spends and
	// reads, so mission three keeps one game state with them.
	public static int tankDestroyedCount { get { return GameControllerScript.tankDestroyedCount; } set { GameControllerScript.tankDestroyedCount = value; } }
	public static int machineGunDestroyedCount { get { return GameControllerScript.machineGunDestroyedCount; } set { GameControllerScript.machineGunDestroyedCount = value; } }
	public static int oilTankerDestroyedCount { get { return GameControllerScript.oilTankerDestroyedCount; } set { GameControllerScript.oilTankerDestroyedCount = value; } }
	public static int cannonGunDestroyedCount { get { return GameControllerScript.cannonGunDestroyedCount; } set { GameControllerScript.cannonGunDestroyedCount = value; } }
	
	public static int xpPoint { get { return GameControllerScript.xpPoint; } set { GameControllerScript.xpPoint = value; } }
	public static int xpEarn { get { return GameControllerScript.xpEarn; } set { GameControllerScript.xpEarn = value; } }
	
	public static bool isGamePaused { get { return GameControllerScript.isGamePaused; } set { GameControllerScript.isGamePaused = value; } }
	public static bool isHealthFall { get { return GameControllerScript.isHealthFall; } set { GameControllerScript.isHealthFall = value; } }
	public static bool isRocketLanucherDestroyed { get { return GameControllerScript.isRocketLanucherDestroyed; } set { GameControllerScript.isRocketLanucherDestroyed = value; } }
	public static bool isgameLevelTwo { get { return GameControllerScript.isgameLevelTwo; } set { GameControllerScript.isgameLevelTwo = value; } }
	/// <summary>
	/// The layout fields below are in pixels and are set once by Start from the screen size at that
	/// moment, so they do not follow a later resize.
	/// </summary>
	int btnpauseX;
	int btnpauseY;
	int btnpauseWidth;
	int btnpauseHeight;

	int pauseDialogX;
	int pauseDialogY;
	int pauseDialogWidth;
	int pauseDialogeHeight;

	int restartX;
	int restartY;
	int restartWidth;
	int restartHeight;

	int MMX;
	int MMY;
	int MMWidth;
	int MMHeight;
	
	int resumeX;
	int resumeY;
	int resumeWidth;
	int resumeHeight;

	int labelX;
	int labelY;
	int labelWidth;
	int labelHeight;

	int wonX;
	int wonY;
	int wonWidth;
	int wonHeight;


	int titleX;
	int titleY;
	int titleWidth;
	int titleHeight;

	int detailX;
	int detailY;
	int detailWidth;
	int detailHeight;

	int earnedX;
	int earnedY;
	int earnedWidth;
	int earnedHeight;

	int buttonX;
	int buttonY;
	int buttonWidth;
	int buttonHeight;
	
	string messageString;
	
	/// <summary>
	/// Starts true and is cleared by GetPreferencesData, so XP is banked only once even though the
	/// end panels are redrawn on every GUI pass.
	/// </summary>
	bool isGameOver = true;
	
	public GUISkin guiSkin;
	public GUIStyle objectiveFont;
	public GUIStyle scoreStyle;
	public GUIStyle scoreFont;
	public GUIStyle statusFont;
	public GUIStyle missionStatusFont;
	public GUIStyle enemyDescriptionFont;
	public GUIStyle xpEarnFont;
	public GUIStyle resumeFont;
	
	Texture pauseBtn;
	Texture pauseBG;
	Texture blackFillTexture;
	Texture pauseInfBG;
	Texture meneTex;
	Texture nextLevelTex;
	Texture restartTex;
	public Texture popupTex;
	Texture Resume;
	
	/// <summary>
	/// These also forward to GameControllerScript, so pausing or ending here is seen by every
	/// script that reads the shared flags.
	/// </summary>
	public static bool isPause { get { return GameControllerScript.isPause; } set { GameControllerScript.isPause = value; } }
	public static bool gameOver { get { return GameControllerScript.gameOver; } set { GameControllerScript.gameOver = value; } }

	/// <summary>
	/// Static values outlive a scene load, so a restart or a return from the menu would keep the
	/// last run's counts and flags unless they are reset here.
	/// </summary>
	public void Start()
	{
		gameOver = false;
		isHealthFall = false;
		isRocketLanucherDestroyed = false;
		isgameLevelTwo = false;
		isPause = false;
		// Health and rocket stock are written through the forwarding properties, so they reset the
		// shared values, not values of this class.
		maxHealth = 50;
		tankDestroyedCount = 0;
		machineGunDestroyedCount = 0;
		cannonRocket = 40;
		oilTankerDestroyedCount = 0;
		cannonGunDestroyedCount = 0;
		xpPoint = 0;
		xpEarn = 0;
		// Without this reset, a reload after a death would open the failure panel on the first
		// frame.
		EnemyBulletCollision.isPlayerDestroyed = false;

		LoadMyResources();
		
		
		// The pause button is square, and its right and top margins are half its width. With a
		// 1200-pixel-wide screen: width 100, X = 1200 - 100 - 50 = 1050, Y = 50.
		btnpauseWidth = Screen.width/12;
		btnpauseHeight = btnpauseWidth;
		btnpauseX = Screen.width - (btnpauseWidth) - (btnpauseWidth/2);
		btnpauseY = (btnpauseWidth/2);
		
		// With a 1080x720 screen: width 1080/2.7 = 400, height 720/2.2 = 327, X = 540 - 200 = 340,
		// Y = 327/4 = 81.
		pauseDialogWidth = (int)((Screen.width )/2.7f);
		pauseDialogeHeight = (int)((Screen.height)/2.2f);
		pauseDialogX = (Screen.width/2) - (pauseDialogWidth/2);
		pauseDialogY = (pauseDialogeHeight/4);
		
		// Restart, main menu and resume are stacked in that order, each one restartHeight below
		// the last, starting a quarter of the dialog height down.
		restartWidth = (pauseDialogWidth/2);
		restartHeight = (pauseDialogeHeight/4);
		restartX = (Screen.width/2) - (restartWidth/2);
		restartY = (pauseDialogY + (pauseDialogeHeight/4));

		MMWidth = restartWidth;
		MMHeight = restartHeight;
		MMX = restartX;
		MMY = (restartY + MMHeight);
		
		resumeWidth = restartWidth;
		resumeHeight = restartHeight;
		resumeX = restartX;
		resumeY = MMY + restartHeight;

		labelWidth = Screen.width/2;
		labelHeight = (int)(Screen.height/3.2f);
		labelX = (Screen.width/2) - (labelWidth/2);
		labelY = pauseDialogY + pauseDialogeHeight + (restartHeight/3);

		// The win panel is centred on the screen. Title, detail, earned and button rects are then
		// placed relative to its corner, with the buttons set half a button height below its
		// bottom edge.
		wonWidth = (int)((Screen.width)/1.7f);
		wonHeight = (Screen.height)/2;
		wonX = (Screen.width/2) - (wonWidth/2);
		wonY = (Screen.height/2) - (wonHeight/2);

		titleWidth = wonWidth;
		titleHeight = wonHeight/6;
		titleX = wonX ;
		titleY = wonY;

		detailWidth = (int)(wonWidth/2.5f);
		detailHeight = wonHeight/10;
		detailX = wonX + detailWidth/10 ;
		detailY = titleY + titleHeight + titleHeight;

		earnedWidth = wonWidth/2;
		earnedHeight = wonHeight/2;
		earnedX = wonX +titleWidth/2;
		earnedY = wonY + wonHeight/2;

		buttonWidth = (int)(wonWidth/3.5f);
		buttonHeight = wonHeight/8;
		buttonX = wonX + buttonWidth/2;
		buttonY = wonY +wonHeight +buttonHeight/2;

	}
	
	public void OnGUI ()
	{
		// GUISkin is a reference type, so the font sizes below are written into the assigned skin
		// itself. Every index used in this method must exist in customStyles.
		GUISkin skinguiSkin = guiSkin;

		// At a screen height of 720 these give font sizes 36, 31, 28, 18, 24, 26 and 20 for styles
		// 1 to 7.
		skinguiSkin.customStyles[1].fontSize = Screen.height / 20;
		skinguiSkin.customStyles[2].fontSize = Screen.height / 23;
		skinguiSkin.customStyles[3].fontSize = Screen.height / 25;
		skinguiSkin.customStyles[4].fontSize = Screen.height / 40;
		skinguiSkin.customStyles[5].fontSize = Screen.height / 30;
		skinguiSkin.customStyles[6].fontSize = Screen.height / 27;
		skinguiSkin.customStyles[7].fontSize = Screen.height / 35;
	

		// The pause button is hidden once the game is paused, the player is destroyed or the
		// mission has ended. Its size is taken from the height, so it stays square on any aspect
		// ratio.
		if(!isPause && !EnemyBulletCollision.isPlayerDestroyed && !gameOver)
			if(GUI.Button(new Rect(Screen.width*0.89f,Screen.height*0.05f,Screen.height*0.1f,Screen.height*0.1f),"",skinguiSkin.customStyles[11])) // Pause button
		{
			// With timeScale at 0, physics and scaled-time updates stop, but OnGUI keeps running,
			// so the menu still responds.
			Time.timeScale = 0;
			isPause = true;
		}

		if(isPause )
		{
			// Resume puts time back to normal speed and sets isAdsFirePause back to true.
			if(GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.18f,Screen.width*0.2f,Screen.height*0.2f),"",skinguiSkin.customStyles[15]))// Resume button
			{
				Time.timeScale = 1;
				isPause = false;
				isAdsFirePause = true;
			}
			
			// Time is put back to normal speed before the reload, because timeScale is global and
			// would otherwise carry into the reloaded scene. The loading indicator is started,
			// then the current scene index is loaded again.
			if(GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.2f),"",skinguiSkin.customStyles[16]))// Restart Button
			{
					Time.timeScale = 1;
					isPause = false;
					GunScript.isDroneActive = false;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);

			}

			// Main menu takes the same path as restart but loads scene index 0.
			if(GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.62f,Screen.width*0.2f,Screen.height*0.2f),"",skinguiSkin.customStyles[17]))// Mainmenu button
			{
					Time.timeScale = 1;
					isPause = false;
				StartCoroutine(Load());
					Application.LoadLevel(0);

			}

		}
		// The mission counts as done once exactly one tank has been destroyed while scene index 3
		// is loaded. Because this is checked on every pass, the panel stays up, and setting
		// gameOver hides the pause button from the next pass on.
		if( tankDestroyedCount == 1 && Application.loadedLevel ==3)
		{
			print ("yes 2nd level complete");
			gameOver = true;
			isPause = false;
			// Only the first pass after the mission ends banks XP. After that, isGameOver is false
			// and xpEarn keeps the total.
			if(isGameOver)
				GetPreferencesData();

			// This button is used only as the panel's backdrop, so its click result is ignored.
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"",skinguiSkin.customStyles[18]);

			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Completed ",skinguiSkin.customStyles[3]);                          // mission

			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(),skinguiSkin.customStyles[5]);

			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:",skinguiSkin.customStyles[2]);
			
			// xpEarn shows the stored running total that GetPreferencesData computed, not only
			// this session's points.
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(),skinguiSkin.customStyles[6]);


			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skinguiSkin.customStyles[17]))							// Main menu button
				Application.LoadLevel(0);
			// These buttons load scene indices 0, 2 and 3 directly, with no loading indicator and
			// no timeScale reset.
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skinguiSkin.customStyles[16]))							// Mission two button
				Application.LoadLevel(2);
			if(GUI.Button(new Rect(Screen.width*0.66f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skinguiSkin.customStyles[23]))							// Mission three button
				Application.LoadLevel(3);


		}
		else if(EnemyBulletCollision.isPlayerDestroyed)
		{
			// This branch runs only when the completion check fails, so completion wins if both
			// hold. It leaves gameOver unchanged, and the player-destroyed flag alone keeps the
			// pause button hidden.
			print ("Player destroyed");
			isPause = false;
			if(isGameOver)
				GetPreferencesData();
			
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"",skinguiSkin.customStyles[18]);
			
			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Failed ",skinguiSkin.customStyles[3]);                          // mission
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.3f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container",skinguiSkin.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(),skinguiSkin.customStyles[5]);
			
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:",skinguiSkin.customStyles[2]);
			
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(),skinguiSkin.customStyles[6]);

			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skinguiSkin.customStyles[17]))							// Main menu button
				Application.LoadLevel(0);

			// This branch offers only two of the buttons, loading scene index 0 or 2.
			if(GUI.Button(new Rect(Screen.width*0.51f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skinguiSkin.customStyles[16]))							// Mission two button
				Application.LoadLevel(2);
		
		}
	}

	public void LoadMyResources ()
	{
	}
	
	public static int maxHealth { get { return GameControllerScript.maxHealth; } set { GameControllerScript.maxHealth = value; } }
	public static int cannonRocket { get { return GameControllerScript.cannonRocket; } set { GameControllerScript.cannonRocket = value; } }
	
	
	/// <summary>
	/// A missing "XPPoint" key reads as 0. For example, with 120 stored and xpPoint 30, the method
	/// writes 150, reads it back and shows 150.
	/// </summary>
	public void GetPreferencesData()
	{
		int xp = PlayerPrefs.GetInt("XPPoint");
		int xpPointSum = xpPoint + xp;
		PlayerPrefs.SetInt("XPPoint",xpPointSum);
		xpPointSum = PlayerPrefs.GetInt("XPPoint");
		
		// Clearing the guard here stops the end panels from adding the same session XP again on
		// later passes.
		isGameOver = false;
		xpEarn = xpPointSum;
	}


	/// <summary>
	/// Shows the large Android activity indicator through Handheld. It then yields for zero
	/// seconds, so the coroutine finishes on a later frame rather than at once.
	/// </summary>
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

	/// <summary>
	/// Only isAdsFirePause is given true here. isAdsFire keeps the bool default of false.
	/// </summary>
	bool isAdsFire ,isAdsFirePause = true ;
	
	/// <summary>
	/// These are static, so all instances share them and they are kept across scene loads.
	/// </summary>
	public static AndroidJavaClass pluginClassP ;
	public static AndroidJavaObject jObjectP ; 
}
