/*
 * A Unity menu screen that picks its starting page from the loaded scene index and applies a
 * stored music preference to the AudioSources found at wake time. On every OnGUI pass it draws
 * textures with invisible buttons laid over them. The page shown is chosen by the flags
 * isMainMenu, isMainMenuHelp and isMissionSelection, and isQuit, which Escape toggles, overrides
 * all of them with a quit dialog. Awake collects the audio sources before Start sets their volume,
 * and Start loads textures and computes layout before OnGUI first draws. Settings persist in
 * PlayerPrefs under "Music On", "Sound Status" and "LevelSel".
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenuUI : MonoBehaviour
{
	private string deviceName;

	private bool isMainMenu;

	private bool isGamePlay;

	private bool isPause;

	private bool isMainMenuHelp;

	private bool isMissionSelection;

	/// <summary>
	/// Static, so its value is shared beyond this instance; OnGUI sets it to true on any press of
	/// the sound button, and nothing here sets it back.
	/// </summary>
	[NonSerialized]
	public static bool isSoundOff;

	private bool isQuit;

	private Texture2D mainMenuBG;

	private Texture2D mainMenuBtnBG;

	private Texture texQuit;

	private Texture missionBtn;

	public Texture helpBtn;

	private Texture helpText;

	private Texture okBtn;

	private Texture mission1BG;

	private Texture startBtn;

	private Texture instructionBG;

	private Texture nextDisBtn;

	private Texture backBtn;

	private Texture lockText;

	private Texture backText;

	private Texture startDisBtn;

	public Texture musicOnText;

	public Texture musicOffText;

	public Texture soundFxOnText;

	public Texture soundFxOffText;

	private Texture texTryme;

	public GUISkin mySkin;

	private Texture[] MissionsThumbs = new Texture[5];

	private int scrollVal;

	private int mainDialogX;

	private int mainDialogY;

	private int mainDialogWidth;

	private int mainDialogheight;

	private int mainButtonX;

	private int mainButtonY;

	private int mainButtonWidth;

	private int mainButtonHeight;

	private int helpImageX;

	private int helpImageY;

	private int helpImageWidth;

	private int helpImageHeight;

	private int startButtonX;

	private int startButtonY;

	private int startButtonWidth;

	private int startButtonHeight;

	private int arrowButtonX;

	private int arrowButtonY;

	private int arrowButtonWidth;

	private int arrowButtonHeight;

	/// <summary>
	/// Captured once in the constructor and used only for the quit dialog layout; every other rect
	/// reads Screen directly on each pass.
	/// </summary>
	private float SW;

	private float SH;

	/// <summary>
	/// Index into leve1s on the mission selection page; it must be a valid index for that array.
	/// </summary>
	public int i;

	public Texture[] leve1s;

	private AudioSource[] allAudioSources;

	public GameObject musicOff;

	public bool isAdHZAp;

	/// <summary>
	/// A square at the bottom-left with a side of 25.6% of screen height; at height 1000 this gives
	/// Rect(0, 744, 256, 256).
	/// </summary>
	private Rect rectTryMe;

	private bool istexTryMe;

	[NonSerialized]
	public static AndroidJavaClass pluginClass;

	[NonSerialized]
	public static AndroidJavaObject jObject;

	public MainMenuUI()
	{
		this.SW = Screen.width;
		this.SH = Screen.height;
		this.isAdHZAp = true;
		this.rectTryMe = new Rect(0, Screen.height - Screen.height * 0.256f, Screen.height * 0.256f, Screen.height * 0.256f);
		this.istexTryMe = true;
	}

	public virtual void Awake()
	{
		// FindObjectsOfType returns only active objects, so sources created or enabled later are
		// not in this list and Start does not change their volume.
		this.allAudioSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
	}

	public virtual void Start()
	{
		// Scene 0 opens on the main menu and scene 1 on gameplay; any other index leaves every
		// page flag false, so only the background is drawn.
		if (Application.loadedLevel == 0)
		{
			this.isMainMenu = true;
			this.isGamePlay = false;
			this.isMissionSelection = false;
			this.isMainMenuHelp = false;
		}
		if (Application.loadedLevel == 1)
		{
			this.isGamePlay = true;
			this.isMainMenu = false;
			this.isMissionSelection = false;
			this.isMainMenuHelp = false;
		}
		// Exact string matches; if the key has never been set, neither branch runs and volumes and
		// musicOff stay as they are.
		if (PlayerPrefs.GetString("Music On") == "True")
		{
			if (this.allAudioSources != null)
			{
				foreach (AudioSource audioSource in this.allAudioSources)
				{
					audioSource.volume = 0.5f;
				}
			}
			this.musicOff.SetActive(false);
		}
		if (PlayerPrefs.GetString("Music On") == "False")
		{
			if (this.allAudioSources != null)
			{
				foreach (AudioSource audioSource in this.allAudioSources)
				{
					audioSource.volume = 0f;
				}
			}
			// musicOff is active exactly when the stored music setting is "False".
			this.musicOff.SetActive(true);
		}
		this.LoadMyResources();
		// Worked at 1280x720: dialog 640x360 at (320, 360); button width (int)(640/2.5)=256,
		// height 128; X=(int)(320+320-256/1.7)=489; Y=360+64=424.
		this.mainDialogWidth = Screen.width / 2;
		this.mainDialogheight = Screen.height / 2;
		this.mainDialogX = Screen.width / 2 - this.mainDialogWidth / 2;
		this.mainDialogY = Screen.height - this.mainDialogheight;
		this.mainButtonWidth = (int)(this.mainDialogWidth / 2.5f);
		this.mainButtonHeight = this.mainButtonWidth / 2;
		this.mainButtonX = (int)(this.mainDialogX + this.mainDialogWidth / 2 - this.mainButtonWidth / 1.7f);
		this.mainButtonY = this.mainDialogY + this.mainButtonHeight / 2;
		// At 1280x720: 984x553, X=(int)(640-984/1.7)=61, Y=(int)(360-553/1.8)=52.
		this.helpImageWidth = (int)(Screen.width / 1.3f);
		this.helpImageHeight = (int)(Screen.height / 1.3f);
		this.helpImageX = (int)(Screen.width / 2 - this.helpImageWidth / 1.7f);
		this.helpImageY = (int)(Screen.height / 2 - this.helpImageHeight / 1.8f);
		// Same screen: 246x79 at X=61+492-123=430, Y=(int)(52+553-94.8)=510; the arrow is then
		// 153x368 with Y=52+276-184=144.
		this.startButtonWidth = this.helpImageWidth / 4;
		this.startButtonHeight = this.helpImageHeight / 7;
		this.startButtonX = this.helpImageX + this.helpImageWidth / 2 - this.startButtonWidth / 2;
		this.startButtonY = (int)(this.helpImageY + this.helpImageHeight - this.startButtonHeight * 1.2f);
		this.arrowButtonWidth = (int)(this.startButtonWidth / 1.6f);
		this.arrowButtonHeight = (int)(this.helpImageHeight / 1.5f);
		this.arrowButtonX = 0;
		this.arrowButtonY = this.helpImageY + this.helpImageHeight / 2 - this.arrowButtonHeight / 2;
	}

	public virtual void Update()
	{
		// Pressing Escape again while the dialog is shown closes it; on Android the back key
		// arrives as Escape.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			this.isQuit = !this.isQuit;
		}
	}

	public virtual void OnGUI()
	{
		GUI.skin = this.mySkin;
		// Painted first on each pass so whichever page follows draws over it.
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.mainMenuBG);
		if (!this.isQuit)
		{
			if (this.isMainMenu)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.mainMenuBG);
				string musicStatus = PlayerPrefs.GetString("Music On");
				// Shows musicOffText while music is on and musicOnText in every other case,
				// including an unset key.
				if (musicStatus == "True")
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.4f, Screen.height * 0.4f, Screen.height * 0.2f), this.musicOffText);
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.4f, Screen.height * 0.4f, Screen.height * 0.2f), this.musicOnText);
				}
				// The empty-label button sits on the same rect as the texture above, so the
				// texture is what the player sees. The toggle uses musicStatus as read before the
				// click, and only musicOff changes here, not the volumes set in Start.
				if (GUI.Button(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.4f, Screen.height * 0.4f, Screen.height * 0.2f), string.Empty, this.mySkin.customStyles[0]))
				{
					print("musicStatus" + musicStatus);
					if (musicStatus == "True")
					{
						PlayerPrefs.SetString("Music On", "False");
						this.musicOff.SetActive(true);
					}
					else
					{
						PlayerPrefs.SetString("Music On", "True");
						this.musicOff.SetActive(false);
					}
				}
				// Same pattern as music under "Sound Status"; the press flips the stored value
				// either way and also sets isSoundOff.
				string soundStatus = PlayerPrefs.GetString("Sound Status");
				if (soundStatus == "True")
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.6f, Screen.height * 0.4f, Screen.height * 0.2f), this.soundFxOffText);
				}
				else
				{
					GUI.DrawTexture(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.6f, Screen.height * 0.4f, Screen.height * 0.2f), this.soundFxOnText);
				}
				if (GUI.Button(new Rect(Screen.width - Screen.width * 0.35f, Screen.height * 0.6f, Screen.height * 0.4f, Screen.height * 0.2f), string.Empty, this.mySkin.customStyles[0]))
				{
					if (soundStatus == "True")
					{
						PlayerPrefs.SetString("Sound Status", "False");
					}
					else
					{
						PlayerPrefs.SetString("Sound Status", "True");
					}
					MainMenuUI.isSoundOff = true;
				}
				GUI.DrawTexture(new Rect(this.mainButtonX, this.mainButtonY - this.mainButtonHeight * 0.2f, this.mainButtonWidth, this.mainButtonHeight), this.missionBtn);
				if (GUI.Button(new Rect(this.mainButtonX, this.mainButtonY - this.mainButtonHeight * 0.2f, this.mainButtonWidth, this.mainButtonHeight), string.Empty, this.mySkin.customStyles[0]))
				{
					// Loads scene 1 directly, where Start selects the gameplay state.
					Application.LoadLevel(1);
				}
				GUI.DrawTexture(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.2f), this.helpBtn);
				if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.2f), string.Empty, this.mySkin.customStyles[0]))
				{
					this.isMainMenuHelp = true;
					this.isMissionSelection = false;
					this.isMainMenu = false;
				}
			}
			// Checked after the main menu block in the same pass, so the help page appears on the
			// same pass the help button is pressed.
			if (this.isMainMenuHelp)
			{
				print("Help ---");
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.mainMenuBG);
				GUI.DrawTexture(new Rect(0, 0, this.helpImageWidth * 1.3f, this.helpImageHeight * 1.3f), this.helpText);
				// Any key or mouse press returns to the main menu.
				if (Input.anyKeyDown)
				{
					this.isMainMenuHelp = false;
					this.isMainMenu = true;
				}
			}
			if (this.isMissionSelection)
			{
				GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.mainMenuBG);
				GUI.DrawTexture(new Rect(0, 0, this.startButtonWidth / 1.4f, this.startButtonHeight / 1.3f), this.backText);
				// Rects drawn inside the group are relative to its origin, which is shifted right
				// by a fifteenth of the screen width.
				GUI.BeginGroup(new Rect(Screen.width / 15, 0, Screen.width, Screen.height));
				GUI.DrawTexture(new Rect(this.helpImageX, this.helpImageY, this.helpImageWidth, this.helpImageHeight), this.instructionBG);
				GUI.DrawTexture(new Rect(this.helpImageX, this.helpImageY, this.helpImageWidth, this.helpImageHeight), this.leve1s[this.i]);
				int levelSel = PlayerPrefs.GetInt("LevelSel");
				// GetInt returns 0 for a missing key, so entry 1 shows the lock until "LevelSel"
				// holds 2.
				if (this.i == 1 && levelSel != 2)
				{
					GUI.DrawTexture(new Rect(this.startButtonX + this.startButtonHeight / 2, this.arrowButtonY + this.startButtonHeight / 0.7f, this.startButtonWidth / 2, this.startButtonHeight * 1.4f), this.lockText);
				}
			}
		}
		else
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), this.mainMenuBG);
			// Yes and No buttons sit at 26.9% and 65% of the width and 61% of the height, each 15%
			// by 8% of the height, all from the constructor's SW and SH.
			GUI.DrawTexture(new Rect(this.SW * 0.25f, this.SH * 0.3f, this.SW * 0.5f, this.SH * 0.421f), this.texQuit);
			if (GUI.Button(new Rect(this.SW * 0.269f, this.SH * 0.33f + this.SH * 0.28f, this.SH * 0.15f, this.SH * 0.08f), string.Empty))
			{
				// Application.Quit has no effect inside the Unity editor.
				Application.Quit();
			}
			if (GUI.Button(new Rect(this.SW * 0.65f, this.SH * 0.33f + this.SH * 0.28f, this.SH * 0.15f, this.SH * 0.08f), string.Empty))
			{
				this.isQuit = false;
			}
		}
	}

	public virtual void LoadMyResources()
	{
		// Both backgrounds load the same "splashes" asset. Resources.Load returns null for a
		// missing name, and these casts pass that null through.
		this.mainMenuBG = (Texture2D)Resources.Load("splashes", typeof(Texture2D));
		this.mainMenuBtnBG = (Texture2D)Resources.Load("splashes", typeof(Texture2D));
		this.missionBtn = (Texture)Resources.Load("Mission", typeof(Texture));
		this.helpText = (Texture)Resources.Load("HelpScreen", typeof(Texture));
		this.mission1BG = (Texture)Resources.Load("mission1", typeof(Texture));
		this.startBtn = (Texture)Resources.Load("startBtn", typeof(Texture));
		this.instructionBG = (Texture)Resources.Load("instructionBG", typeof(Texture));
		this.backBtn = (Texture)Resources.Load("arrowBack", typeof(Texture));
		this.texQuit = (Texture)Resources.Load("texQuit", typeof(Texture));
		// One thumbnail for each slot of MissionsThumbs; the names run from mission1 to mission5.
		for (int i = 0; i < this.MissionsThumbs.Length; i++)
		{
			this.MissionsThumbs[i] = (Texture)Resources.Load("mission" + (i + 1), typeof(Texture));
		}
	}

	/// <summary>
	/// Runs only through StartCoroutine; it shows the large spinner, yields once, and finishes
	/// without stopping the spinner.
	/// </summary>
	public virtual IEnumerator Load()
	{
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
		yield return new WaitForSeconds(0);
	}

	public virtual void Main()
	{
	}
}
