/*
 * Runs a main menu with Unity's immediate-mode GUI. Start rewrites the stored MusicOn and SoundOn
 * preferences to known values and loads button textures from Resources. Update toggles a quit
 * prompt on Escape and maps the music preference to global volume. OnGUI redraws, every frame,
 * either the menu buttons or the quit prompt depending on the static isQuit flag. Outside the
 * Windows editor it calls Share for ads, sharing and an offer wall, and the buttons write
 * preferences that the next frame reads back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menu : MonoBehaviour
{
	private float SW, SH;
	Texture2D mainMenuBtnBG;
	Texture missionBtn,helpBtn,helpText,startBtn, instructionBG,
			 backText,musicOnText,musicOffText,texQuit,
			  texShare,texApp,texSoundOn,texSoundOff,texTitle,texBG;
	public Texture texMenu;



	public AudioClip buttonClick;

	[System.NonSerialized]
	public static bool isQuit= false;

	public GUISkin mySkin;
	Rect rectTryMe;
	bool istexTryMe;
	Texture texTryMe;

	public GameObject MenuAudio;

	[System.NonSerialized]
	public static AndroidJavaClass pluginClass;
	[System.NonSerialized]
	public static AndroidJavaObject jObject;

	public void Awake()
	{
		SW = Screen.width;
		SH = Screen.height;
		// Hit area for the top-left try-me image in mouse coordinates, whose origin is
		// bottom-left; on a 1000-pixel-high screen it spans y 744 to 1000, the same strip GUI
		// draws at y 0 to 256.
		rectTryMe = new Rect(0,Screen.height-Screen.height*.256f,Screen.height*.256f,Screen.height*.256f);
		istexTryMe = true;
	}

	public  void Start()
	{
		if (Application.platform != RuntimePlatform.WindowsEditor) {

			Share.InitializeInMobi();
			Share.HideAllAds();
			Share.DisplayInmobi();

			Share.leadBoltInstertitial ();
		}
		// Any stored value other than "False", including a missing key, is rewritten as "True", so
		// later comparisons only ever meet those two strings.
		if (PlayerPrefs.GetString("MusicOn")=="False") {

			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("MusicOn", "True");
			PlayerPrefs.Save ();
		}
		if (PlayerPrefs.GetString("SoundOn")=="False") {
			
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}

		LoadMyResources();
	}

	public  void Update()
	{

		// GetKeyDown fires once per press, so each Escape press flips between the menu and the
		// quit prompt.
		if (Input.GetKeyDown(KeyCode.Escape)) 
			isQuit=!isQuit;
		// The music preference sets AudioListener.volume, which silences all game audio, while
		// SoundOn only gates the click sounds played here.
		if(PlayerPrefs.GetString("MusicOn")=="True")
			AudioListener.volume = 1;
		if(PlayerPrefs.GetString("MusicOn")=="False")
			AudioListener.volume = 0;

	}

	public  void OnGUI()
	{
		
		GUI.skin = mySkin;
		
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),texMenu);
		
		
		
		if(!isQuit)
		{	
			if(istexTryMe)
				GUI.DrawTexture(new Rect(0,0,Screen.height*.256f,Screen.height*.256f),texTryMe);

			// The flag is cleared on press and restored only once the mouse is released, so
			// holding the button opens the offer wall once rather than every frame.
			if(rectTryMe.Contains(Input.mousePosition)&&Input.GetMouseButton(0)&&istexTryMe)
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(buttonClick,2);
				istexTryMe = false;

				Share.leadBoltWall();
			}
			else if(!Input.GetMouseButton(0))
				istexTryMe = true;

			// Button sizes are fractions of screen height and x positions fractions of screen
			// width, so buttons keep their shape while spreading out on wider screens.
			if(PlayerPrefs.GetString("MusicOn")=="True")
			{										
				if(GUI.Button(new Rect(SW*.18f,SH*.48f,SH*.15f,SH*.196f),musicOnText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("MusicOn", "False");
					PlayerPrefs.Save ();
				}
			}
			else
			{
				if(GUI.Button(new Rect(SW*.18f,SH*.48f,SH*.15f,SH*.196f),musicOffText,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString ("MusicOn", "True");
					PlayerPrefs.Save ();
				}
			}
			if(PlayerPrefs.GetString("SoundOn")=="True")
			{
				if(GUI.Button(new Rect(SW*.04f,SH*.48f,SH*.15f,SH*.196f),texSoundOn,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn", "False");
					PlayerPrefs.Save ();
				}
			}
			else
			{
				if(GUI.Button(new Rect(SW*.04f,SH*.48f,SH*.15f,SH*.196f),texSoundOff,mySkin.customStyles[0]))
				{
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save ();
				}
			}
			// Plays the click if sound is on, starts the activity indicator coroutine, hides ads
			// and loads scene index 2.
			if(GUI.Button(new Rect(SW*.85f,SH*.6f,SH*.15f,SH*.196f),missionBtn,mySkin.customStyles[0]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(buttonClick,2);
				StartCoroutine(Load());
				Share.HideAllAds ();
				Application.LoadLevel(2);
			}


			if(GUI.Button(new Rect(SW*.18f,SH*.73f, SH*.15f,SH*.196f),texApp,mySkin.customStyles[0]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(buttonClick,2);
				if(Application.platform != RuntimePlatform.WindowsEditor)
					Application.OpenURL("https://play.google.com/store/search?q=drasadex&c=apps");
			}

			if(GUI.Button(new Rect(SW*.04f,SH*.73f, SH*.15f,SH*.196f),texShare,mySkin.customStyles[0]))
			{
				if(PlayerPrefs.GetString("SoundOn")=="True")
					audio.PlayOneShot(buttonClick,2);
				if(Application.platform != RuntimePlatform.WindowsEditor)
					Share.share();
			}


		}

		else//Quit promt
		{ 
			// Both prompt buttons have empty content and sit over regions of texQuit, which
			// supplies their visible labels; the left one exits the application, the right one
			// returns to the menu.
			GUI.DrawTexture(new Rect(0,0,SW,SH),texBG);
			GUI.DrawTexture(new Rect(SW*.25f, SH*.3f, SW*.5f, SH*.421f),texQuit);

			if(GUI.Button(new Rect(SW*.26f,SH*.3f+SH*.28f,SH*.25f,SH*.13f),string.Empty,mySkin.customStyles[0]))
			{
				Application.Quit();
			}
			if(GUI.Button(new Rect(SW*.26f+SW*.335f,SH*.3f+SH*.28f,SH*.25f,SH*.13f),string.Empty,mySkin.customStyles[0]))
			{ 
				isQuit=false;
			}

		}
		
	}

	//Load the required textures
	public  void LoadMyResources()
	{
		// Resources.Load finds each asset by name under a Resources folder; if none is found the
		// field is left null.
		mainMenuBtnBG= (Texture2D)Resources.Load("buttonsBg", typeof(Texture2D));
		missionBtn = (Texture)Resources.Load ("Play_Btn", typeof(Texture));
		helpBtn= (Texture)Resources.Load("helpBtn", typeof(Texture));
		helpText= (Texture)Resources.Load("HelpScreen", typeof(Texture));
		instructionBG= (Texture)Resources.Load("instructionBG", typeof(Texture));
		musicOnText= (Texture)Resources.Load("Music_On_Btn", typeof(Texture));		
		musicOffText= (Texture)Resources.Load("Music_Off_Btn", typeof(Texture));
		texShare= (Texture)Resources.Load("Share_Btn", typeof(Texture));
		texApp= (Texture)Resources.Load("more_apps_btn", typeof(Texture));

		texSoundOn= (Texture)Resources.Load("Sound_On_Btn", typeof(Texture));
		texSoundOff= (Texture)Resources.Load("Sound_Off_Btn", typeof(Texture));

		texTitle= (Texture)Resources.Load("texTitle", typeof(Texture));
		texBG= (Texture)Resources.Load("texBG", typeof(Texture));
		texQuit= (Texture)Resources.Load("texQuit", typeof(Texture));

		texTryMe= (Texture)Resources.Load("texTryMe", typeof(Texture));
	

	}

	/// <summary>
	/// Shows the large platform activity indicator, then yields a zero-second wait, so the
	/// coroutine ends on a later frame.
	/// </summary>
	public  IEnumerator Load()
	{

		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();

		yield return new WaitForSeconds(0);

	}

	public  void Main()
	{ 
		
	}


	
}
