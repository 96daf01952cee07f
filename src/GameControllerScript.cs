/*
 * Runs the in-game overlay and end-of-mission flow for a Unity scene. Start resets static counters
 * and flags that other scripts update, then computes pixel layout from the screen size. OnGUI runs
 * each GUI pass: it draws a pause button and pause menu, and it draws a results panel in two
 * cases. One is when the destroyed counts exactly match fixed targets for scene index 2, 3 or 4;
 * the other is when EnemyBulletCollision.isPlayerDestroyed is set. Each results branch calls
 * GetPreferencesData through the isGameOver guard, which adds this round's xpPoint to the stored
 * total once per scene instance. Pausing sets Time.timeScale to 0, and the menu buttons set it
 * back to 1 before loading a scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;


[System.Serializable]
public class GameControllerScript : MonoBehaviour
{
	/// <summary>
	/// Other scripts can increment these counters because they are static. OnGUI compares them with
	/// exact values, so a count that passes its target (5 tanks where 4 are needed) never shows the
	/// completion panel.
	/// </summary>
	public static int tankDestroyedCount;
	public static int machineGunDestroyedCount;
	public static int oilTankerDestroyedCount ;
	public static int cannonGunDestroyedCount ;
	/// <summary>
	/// Static fields keep their values across Application.LoadLevel, so Start assigns 50 and 40
	/// again on every scene load; these initializers alone would not reset them.
	/// </summary>
	public static int maxHealth = 50;
	public static int cannonRocket = 40;
	/// <summary>
	/// xpPoint is this round's experience, which GetPreferencesData adds to the saved total. After
	/// that call, xpEarn holds the whole saved total, not only this round's share.
	/// </summary>
	public static int xpPoint;
	public static int xpEarn;
	public static bool isGamePaused ;
	public static bool isHealthFall ;
	public static bool isRocketLanucherDestroyed ;
	public static bool isgameLevelTwo ;
	/// <summary>
	/// isPause is set by the pause button. The resume, restart and menu buttons clear it, and so
	/// does every results branch on each pass.
	/// </summary>
	public static bool isPause ;
	/// <summary>
	/// Only the three mission-complete branches set gameOver, which hides the pause button. The
	/// player-destroyed branch hides it through EnemyBulletCollision.isPlayerDestroyed instead.
	/// </summary>
	public static bool gameOver ;
	/// <summary>
	/// This is an instance field starting at true. GetPreferencesData clears it, so the save runs
	/// once even though a results branch repeats on every GUI pass. A scene reload creates a new
	/// instance, so it is true again.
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
	int resumeX ;
	int resumeY ;
	int resumeWidth ;
	int resumeHeight ;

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
	bool isAdsFire;
	bool isAdsFirePause =true;
	public static AndroidJavaClass pluginClassP;
	public static AndroidJavaObject jObjectP;
	/// <summary>
	/// Requests a fresh display ad each time it is invoked, by delegating to loadDisplayAd.
	/// </summary>
	public void onModuleFailedEvent(){
		loadDisplayAd ();
	}
	/// <summary>
	/// The three AdController calls run in a fixed order: set the section and display type, cache,
	/// then load. This is called from the pause button, from the "next" button on scenes 2 and 3,
	/// and once on player death.
	/// </summary>
	public void loadDisplayAd ()
	{
		AdController.initAdWithSectionId ("YOUR_AD_SECTION_ID", AdController.TYPE_DISPLAY);
		AdController.loadAdToCache ();
		AdController.loadAd ();
	}
	/// <summary>
	/// Every shared static is reset here because statics survive the scene reload done by the
	/// restart and replay buttons.
	/// </summary>
	public void Start () {
		gameOver = false;
		isHealthFall = false;
		isRocketLanucherDestroyed = false;
		isgameLevelTwo = false;
		isPause = false;
		maxHealth = 50;
		tankDestroyedCount = 0;
		machineGunDestroyedCount = 0;
		cannonRocket = 40;
		oilTankerDestroyedCount = 0;
		cannonGunDestroyedCount = 0;
		xpPoint = 0;
		xpEarn = 0;
		// Clearing this flag keeps the failure panel from showing again right after a restart.
		EnemyBulletCollision.isPlayerDestroyed = false;
		LoadMyResources();
		
		// Example on a 1280x720 screen: the side is 106, X = 1280-106-53 = 1121 and Y = 53.
		btnpauseWidth = Screen.width / 12;
		btnpauseHeight = btnpauseWidth;
		
		btnpauseX = Screen.width - btnpauseWidth - (btnpauseWidth / 2);
		btnpauseY = btnpauseWidth / 2;

		// At 1280x720: width 474 (truncated from 474.07), height 327, X = 640-237 = 403, Y = 327/4
		// = 81.
		pauseDialogWidth = (int)(Screen.width / 2.7f);
		pauseDialogeHeight = (int)(Screen.height / 2.2f);
		
		pauseDialogX = (Screen.width / 2) - (pauseDialogWidth / 2);
		pauseDialogY = pauseDialogeHeight / 4;
		
		// At 1280x720, restart is 237x81 at X 522, Y 81+81 = 162. The main-menu button sits below
		// it at Y 243 and resume at Y 324, each one button-height lower.
		restartWidth = pauseDialogWidth/2;
		restartHeight = pauseDialogeHeight/4;
		
		restartX = (Screen.width / 2) - (restartWidth / 2);
		restartY = pauseDialogY+pauseDialogeHeight/4;
		
		MMWidth = restartWidth;
		MMHeight = restartHeight;
		
		MMX = restartX;
		MMY = restartY + MMHeight;
		
		resumeWidth = restartWidth;
		resumeHeight = restartHeight;
		resumeX = restartX;
		resumeY = MMY+restartHeight;
	
		
		// At 1280x720 the label is 640x225 at X 320, Y 81+327+27 = 435, just under the pause
		// dialog.
		labelWidth = Screen.width/2;
		labelHeight = (int)(Screen.height/3.2f);
		
		labelX = (Screen.width/2)-(labelWidth/2);
		labelY = pauseDialogY+(pauseDialogeHeight)+(restartHeight/3);

		// At 1280x720: 1280/1.7 = 752.9, truncated to 752; height 360; centred at X 264, Y 180.
		// OnGUI builds its rectangles from inline screen fractions rather than from these fields.
		wonWidth = (int)(Screen.width / 1.7f);
		wonHeight = Screen.height / 2;
		
		wonX = (Screen.width / 2) - (wonWidth / 2);
		wonY = (Screen.height / 2) - (wonHeight / 2);
		
		// At 1280x720 the title is 752x60 at (264,180). The detail box is 300x36 at X 264+30 =
		// 294, Y 180+120 = 300.
		titleWidth = wonWidth ;
		titleHeight = wonHeight/6;
		
		titleX = wonX;
		titleY = wonY;
		
		detailWidth =(int)(wonWidth/2.5f);
		detailHeight = wonHeight/10;
		
		detailX = wonX + (detailWidth / 10);
		detailY = titleY + titleHeight+titleHeight;
		
		// At 1280x720 the earned box is 376x180, starting at the panel's horizontal centre (640)
		// and vertical centre (360).
		earnedWidth = wonWidth/2;
		earnedHeight = wonHeight/2;
		
		earnedX = wonX + titleWidth/2 ;
		earnedY = wonY + wonHeight/2;
		
		// At 1280x720: 752/3.5 = 214.9, giving 214; height 45; X = 264+107 = 371; Y = 180+360+22 =
		// 562, which is just below the panel.
		buttonWidth = (int)(wonWidth/3.5f);
		buttonHeight = wonHeight/8;

		buttonX = wonX + (buttonWidth/2) ;
		buttonY = wonY + wonHeight + (buttonHeight/2);
}

	/// <summary>
	/// Unity can call OnGUI several times per frame for layout and repaint, so branch bodies here
	/// run repeatedly; only the save and ad request in results are limited by isGameOver.
	/// </summary>
	public void OnGUI () {
		GUISkin skin1 = guiSkin;
		
		// Font sizes scale with screen height. At 720 px, style 2 gets 36 and style 5 gets 18. The
		// skin needs at least 25 custom styles, since indexes up to 24 are read.
		skin1.customStyles [2].fontSize = Screen.height / 20;
		skin1.customStyles [3].fontSize = Screen.height / 23;
		skin1.customStyles [4].fontSize = Screen.height / 25;
		skin1.customStyles [5].fontSize = Screen.height / 40;
		skin1.customStyles [6].fontSize = Screen.height / 30;
		skin1.customStyles [7].fontSize = Screen.height / 27;
		skin1.customStyles [8].fontSize = Screen.height / 35;
		
		// The pause button only appears during live play: not paused, player alive, mission not
		// complete.
		if(isPause==false && EnemyBulletCollision.isPlayerDestroyed==false && gameOver==false)
		{
			// This is a square of side 10% of screen height at 89% of the width. Setting timeScale
			// to 0 freezes time-scaled updates until a menu button restores it.
			if(GUI.Button(new Rect(Screen.width*0.89f,Screen.height*0.05f,Screen.height*0.1f,Screen.height*0.1f),"",skin1.customStyles[12] ) )
			{
				Time.timeScale=0;
				isPause=true;
				loadDisplayAd();
			}
		}
		// Each menu button restores timeScale to 1 first, because the value persists across scene
		// loads and the next scene would otherwise start frozen.
		if(isPause==true)
		{
			if( GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.18f,Screen.width*0.2f,Screen.height*0.2f),"",skin1.customStyles[16]))
			{
				Time.timeScale=1;
				isPause=false;
				isAdsFirePause=true;
			}
			// Restart clears GunScript.isDroneActive because that static would otherwise carry
			// into the reloaded scene. It starts the Load indicator, then reloads the current
			// scene index.
			if(  GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.2f),"",skin1.customStyles[17])){
				Time.timeScale=1;
				isPause=false;
				GunScript.isDroneActive=false;
				StartCoroutine(Load());
				Application.LoadLevel(Application.loadedLevel);
			}
			// Returns to scene index 0 after showing the activity indicator.
			if( GUI.Button(new Rect(Screen.width*0.42f,Screen.height*0.62f,Screen.width*0.2f,Screen.height*0.2f),"",skin1.customStyles[18])){
				Time.timeScale=1;
				isPause=false;
				StartCoroutine(Load());
				Application.LoadLevel(0);
			}
		}
		
		
		// Completion targets depend on the scene: index 2 needs 6 machine guns and 4 tanks, index
		// 4 needs 7 and 20, index 3 needs 2 and 9. Player death is tested last, so a matching
		// completion wins in the same pass.
		if(	machineGunDestroyedCount==6 && tankDestroyedCount==4 && Application.loadedLevel==2)
		{
			// Setting gameOver here hides the pause button on later passes.
			gameOver =true;
			isPause=false;
			if(isGameOver==true)
				GetPreferencesData();
			// An empty-text button with style 19 serves as the panel background; its click result
			// is ignored.
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"" ,skin1.customStyles[19]);
			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Completed ", skin1.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(), skin1.customStyles[6]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(), skin1.customStyles[6]);


				GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:", skin1.customStyles[3]);
				// This shows xpEarn, the saved total after GetPreferencesData added this round's
				// xpPoint.
				GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(), skin1.customStyles[7]);
			// The row of three buttons goes to menu (scene 0), replay (current scene) and next.
			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[18] ))
				Application.LoadLevel(0);
			
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[17] ))
				Application.LoadLevel(Application.loadedLevel);
			
			if(GUI.Button(new Rect(Screen.width*0.66f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[24]))
			{
				// In the macOS editor no scene is loaded, but the ad is still requested.
				if(Application.platform!=RuntimePlatform.OSXEditor)
					Application.LoadLevel(3);
				loadDisplayAd();
			}
				
		}
		else if(	machineGunDestroyedCount==7 && tankDestroyedCount==20 && Application.loadedLevel==4)
		{
			gameOver =true;
			print ("Level Complete");
			isPause=false;
			if(isGameOver==true)
				GetPreferencesData();
			GUI.DrawTexture(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.55f),popupTex);
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"" ,skin1.customStyles[19]);
			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Completed ", skin1.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(), skin1.customStyles[6]);

			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(), skin1.customStyles[6]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(), skin1.customStyles[6]);

			

				GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:", skin1.customStyles[3]);
				GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(), skin1.customStyles[7]);
			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[18] ))
				Application.LoadLevel(0);
			
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[17] ))
				Application.LoadLevel(Application.loadedLevel);
			
			// The nested if has no braces, so the platform check applies only when this button is
			// clicked.
			if(GUI.Button(new Rect(Screen.width*0.66f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[24] ))
				if(Application.platform!=RuntimePlatform.OSXEditor)
					Application.LoadLevel(1);
		}
		else if(machineGunDestroyedCount==2 && tankDestroyedCount==9 && Application.loadedLevel==3)
		{
			gameOver =true;
			print ("Level Complete");
			isPause=false;
			if(isGameOver==true)
				GetPreferencesData();
			GUI.DrawTexture(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.6f,Screen.height*0.55f),popupTex);
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"" ,skin1.customStyles[19]);
			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Completed ", skin1.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(), skin1.customStyles[6]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(), skin1.customStyles[6]);
			
			


			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:", skin1.customStyles[3]);
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(), skin1.customStyles[7]);
			if(GUI.Button(new Rect(Screen.width*0.28f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[18] ))
				Application.LoadLevel(0);
			
			if(GUI.Button(new Rect(Screen.width*0.48f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[17] ))
				Application.LoadLevel(Application.loadedLevel);
			
			if(GUI.Button(new Rect(Screen.width*0.66f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[24]))
			{
				if(Application.platform!=RuntimePlatform.OSXEditor)
					Application.LoadLevel(4);
				loadDisplayAd();
			}
		}
		
		else if(EnemyBulletCollision.isPlayerDestroyed==true)
		{
			print ("Player destroyed");
			isPause=false;
			if(isGameOver==true)
			{
				GetPreferencesData();
				loadDisplayAd();
			}
			GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.15f,Screen.width*0.6f,Screen.height*0.5f),"" ,skin1.customStyles[19]);
			GUI.Label(new Rect(Screen.width*0.2f,Screen.height*0.17f,Screen.width*0.6f,Screen.height*0.7f),"Mission Failed ", skin1.customStyles[4]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),"Enemy Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.35f,Screen.width*0.2f,Screen.height*0.3f),tankDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"Machine Guns", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),machineGunDestroyedCount.ToString(), skin1.customStyles[6]);
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),"Static Tanks", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),cannonGunDestroyedCount.ToString(), skin1.customStyles[6]);
			
			GUI.Label(new Rect(Screen.width*0.30f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),"Oil Container", skin1.customStyles[5]);
			GUI.Label(new Rect(Screen.width*0.45f,Screen.height*0.3f,Screen.width*0.2f,Screen.height*0.3f),oilTankerDestroyedCount.ToString(), skin1.customStyles[6]);


			
			
			GUI.Label(new Rect(Screen.width*0.35f,Screen.height*0.4f,Screen.width*0.2f,Screen.height*0.3f),"You Have  Earned:", skin1.customStyles[3]);
			GUI.Label(new Rect(Screen.width*0.43f,Screen.height*0.45f,Screen.width*0.2f,Screen.height*0.3f),xpEarn.ToString(), skin1.customStyles[7]);
			if (GUI.Button (new Rect (Screen.width * 0.28f, Screen.height * 0.66f, Screen.width * 0.14f, Screen.height * 0.14f), "", skin1.customStyles [18])) {
				Application.LoadLevel(0);
			}
			
			
			// Failure offers only menu and replay, so the replay button sits at 0.51 of the width
			// rather than 0.48.
			if(GUI.Button(new Rect(Screen.width*0.51f,Screen.height*0.66f,Screen.width*0.14f,Screen.height*0.14f),"",skin1.customStyles[17] ))
				Application.LoadLevel(Application.loadedLevel);
			
			
		}
	}

	public void LoadMyResources()
	{
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when "XPPoint" is absent. Example: stored 120, xpPoint 30, so
	/// 150 is written and xpEarn becomes 150. Clearing isGameOver stops this from adding xpPoint
	/// again on later passes.
	/// </summary>
	public void GetPreferencesData()
	{
		int xp = PlayerPrefs.GetInt("XPPoint");
		int totalXPPoint = xp + xpPoint;
		PlayerPrefs.SetInt("XPPoint",totalXPPoint);
		
		// This reads back the value just written, so totalXPPoint still equals the sum.
		totalXPPoint = PlayerPrefs.GetInt("XPPoint");
		isGameOver=false;
		xpEarn = totalXPPoint;
	}
	/// <summary>
	/// Starts the large handheld activity indicator and yields a zero-second wait. Callers start
	/// this coroutine just before calling Application.LoadLevel.
	/// </summary>
	public IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}
	public void Main () {
	
	}
}
