/*
 * Runs the menu and in-game buttons and keeps the shared cameras and screen managers alive across
 * scene loads. Awake registers the instance, marks the named scene objects to persist, caches two
 * cameras and picks a font by screen width. Button handlers play a click through the main camera's
 * AudioSource. They turn a displayed level number into a scene number through LevelHandler's level
 * stats and load the scene named "level" plus that number. PlayLevel and NextLevel also start
 * loadlevel, which waits for loading to end, places both cameras for the loaded scene and then
 * clears gui_loadlevel.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class GameGUI_ipad:MonoBehaviour
{
	/// <summary>
	/// Points to the most recently awakened instance, set in Awake, so other scripts can reach the
	/// GUI without a reference.
	/// </summary>
	public static GameGUI_ipad instance;
	public ScreenManager _screenManager;
	public ScreenManager _subscreenManager;
	public GameObject _SplitPopUpPrefab;
	public Texture onsound;
	public Texture offsound;
	public Texture instruction;
	public Texture2D inAPPimage;


	public Texture bg3;
	public Texture bg4;
	public Texture bg5;
	public Texture pause_button;
	public Texture pause_popup;
	public Texture pause_popupoff;
	public Texture levelcompleted;
	public Texture levelcompleted2;
	public Texture lock_image;
	public Texture loading;
	public Texture loading1;
	public Texture help_image;

	/// <summary>
	/// Width and Height are read once in Awake, so the per-scene camera choices in loadlevel use
	/// the screen size at start-up.
	/// </summary>
	private float Width;
	private float Height;
	private bool pauseclickflag;
	private bool helpflag;

	private bool level_list1;
	private bool level_list2;
	private bool level_list3;
	/// <summary>
	/// Set true by PlayLevel and NextLevel just before a scene load, and set false at the end of
	/// loadlevel once the cameras are placed.
	/// </summary>
	public bool gui_loadlevel;

	public Font font_1024;
	public Font font_960;
	public Font font_480;

	/// <summary>
	/// Play clears initialflag, PlayLevel clears screen3flag, and Home sets initialflag and
	/// screen3flag back to true.
	/// </summary>
	private bool initialflag = true;
	bool screen3flag = true;
	/// <summary>
	/// True means sound is muted: StopSound sets it and Playsound clears it.
	/// </summary>
	public bool soundflag = true;
	/// <summary>
	/// cam is the object named "Main Camera" and top_camera the one named "Camera". Both are looked
	/// up once in Awake and reused after every load because they are kept alive.
	/// </summary>
	GameObject cam;
	GameObject top_camera;
	bool loopflag;
	public GUIStyle style;
	bool inAPP;


	/// <summary>
	/// The cached cameras are used by every button handler and by loadlevel, so these lookups must
	/// find their objects in the scene where this component first wakes.
	/// </summary>
	void Awake ()
	{
		instance = this;
		Application.targetFrameRate = 60;
		// Marking these objects persistent keeps the cached references valid after
		// Application.LoadLevel replaces the scene.
		DontDestroyOnLoad (GameObject.Find ("BGCamera"));
		DontDestroyOnLoad (transform.gameObject);
		DontDestroyOnLoad (GameObject.Find ("Camera"));
		DontDestroyOnLoad (GameObject.Find ("ScreenManager"));
		DontDestroyOnLoad (GameObject.Find ("GuiCamera"));
		DontDestroyOnLoad (GameObject.Find ("SubScreenManager"));
		DontDestroyOnLoad (GameObject.Find ("Main Camera"));
		top_camera = GameObject.Find ("Camera");
		cam = GameObject.Find ("Main Camera");
		Width = Screen.width;
		Height = Screen.height;
		// Only widths 1024, 960 and 480 change the font. Any other width keeps whatever font the
		// style already had.
		if (Mathf.Approximately (Width, 1024)) {
			style.font = font_1024;
		}

		if (Width == 960) {
			style.font = font_960;
		}

		if (Width == 480) {
			style.font = font_480;
		}
	}

	/// <summary>
	/// Waits 0.2 s, then checks Application.isLoadingLevel up to 24 times. It waits another 0.2 s
	/// after each check that finds a load in progress, so the extra wait is at most about 4.8 s and
	/// costs nothing once loading is over. It then positions top_camera and cam for the loaded
	/// scene's index.
	/// </summary>
	IEnumerator loadlevel ()
	{
		yield return new WaitForSeconds (0.2f);
		for (int i = 0; i < 24; i++) {
			if (Application.isLoadingLevel) {
				yield return new WaitForSeconds (0.2f);
			}
		}

		// Only the x rotation is replaced per scene. The y and z angles the main camera already
		// has are written back unchanged.
		Vector3 tempEulerAngle;
		// Each branch matches one scene build index from 1 to 25 and sets the top camera's
		// position and field of view. It then sets the main camera's position, choosing between
		// two positions by whether the start-up width was exactly 1024. For example, scene 2 on a
		// 960-wide screen puts cam at (-5, 9.5, -10.6), while a 1024-wide screen gets (-4, 12,
		// -13). Any other index leaves both cameras as they were.
		if (Application.loadedLevel == 1) {
			top_camera.GetComponent<Camera>().fieldOfView = 44.74286f;
			top_camera.transform.position = new Vector3 (-5, 10, -11);

			// For scene 1 both width cases give the same position.
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-5, 10, -11);
			} else {
				cam.transform.position = new Vector3 (-5, 10, -11);
			}
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 45;
			cam.transform.eulerAngles = tempEulerAngle;
		} else if (Application.loadedLevel == 2) {
			print ("2");
			top_camera.GetComponent<Camera>().fieldOfView = 44.74286f;
			top_camera.transform.position = new Vector3 (-5, 12, -2);

			if (Width == 1024) {
				cam.transform.position = new Vector3 (-4, 12, -13);
			} else {
				cam.transform.position = new Vector3 (-5, 9.5f, -10.6f);
			}
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 45;
			cam.transform.eulerAngles = tempEulerAngle;

		}else if (Application.loadedLevel == 3) {
			// From scene 3 on, the field of view is set after the positions. Order makes no
			// difference here, since the two settings are independent.
			top_camera.transform.position = new Vector3 (-4, 18, -2);

			if (Width == 1024) {
				cam.transform.position = new Vector3 (-1.5f, 13, -13);
			} else {
				cam.transform.position = new Vector3 (-4, 10, -12);
			}
				top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 45;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 4) {
			top_camera.transform.position = new Vector3 (-2, 13, -2);
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-3, 11.5f, -14);
			} else {
				cam.transform.position = new Vector3 (-2.2f, 14, -15);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 45;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 45;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 5) {
			top_camera.transform.position = new Vector3 (-3, 18, -2);
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-9f, 17, -13.7f);
			} else {
				cam.transform.position = new Vector3 (-3, 9.7f, -12.2f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 47.09301f;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 6) {
			top_camera.transform.position = new Vector3 (-9, 13, -5);
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-5, 15, -17);
			} else {
				cam.transform.position = new Vector3 (-9, 12.5f, -11.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 50;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 7) {
			top_camera.transform.position = new Vector3 (-5, 15, -6);
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-7, 15, -12);
			} else {
				cam.transform.position = new Vector3 (-5, 10.3f, -14.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 62.3144f;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 8) {
			top_camera.transform.position = new Vector3 (-8, 12, -3);
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-6, 19, -14);
			} else {
				cam.transform.position = new Vector3 (-7, 14.5f, -12);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 57.45714f;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 63.5f;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 9) {
			top_camera.transform.position = new Vector3 (-6, 14, -5);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-3, 20, -9);
			} else {
				cam.transform.position = new Vector3 (-6, 13.5f, -12);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 10) {
			top_camera.transform.position = new Vector3 (-3, 18, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-4.5f, 12, -11);
			} else {
				cam.transform.position = new Vector3 (-3, 15.25745f, -6.416589f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 45;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 11) {
			top_camera.transform.position = new Vector3 (-4, 12, -2);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-4.5f, 15, -16);
			} else {
				cam.transform.position = new Vector3 (-4.5f, 8.8f, -8.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 50;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 12) {
			top_camera.transform.position = new Vector3 (-4, 14, -3);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-7, 17, -13);
			} else {
				cam.transform.position = new Vector3 (-4.4f, 10.6f, -13);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 13) {
			top_camera.transform.position = new Vector3 (-7, 12, -3);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-6.2f, 18, -12);
			} else {
				cam.transform.position = new Vector3 (-6, 13, -10.7f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 65;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 14) {
			top_camera.transform.position = new Vector3 (-6, 13.5f, -2);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-7.5f, 17, -13.5f);
			} else {
				cam.transform.position = new Vector3 (-6.2f, 12.6f, -9.6f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 15) {
			top_camera.transform.position = new Vector3 (-6, 14.5f, -4);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-4.5f, 18, -12);
			} else {
				cam.transform.position = new Vector3 (-7.5f, 12, -11.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 16) {
			top_camera.transform.position = new Vector3 (-4, 15, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-6, 17, -10);
			} else {
				cam.transform.position = new Vector3 (-4.5f, 15.5f, -10.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 60;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 17) {
			top_camera.transform.position = new Vector3 (-7, 15, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-6.5f, 16, -13);
			} else {
				cam.transform.position = new Vector3 (-6, 13, -8);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 18) {
			top_camera.transform.position = new Vector3 (-6, 14, -1);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-3, 16, -14);
			} else {
				cam.transform.position = new Vector3 (-6.5f, 12.5f, -10.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 50;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 19) {
			top_camera.transform.position = new Vector3 (-5, 15, -2);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-3, 18, -12);
			} else {
				cam.transform.position = new Vector3 (-4, 13, -11);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 20) {
			top_camera.transform.position = new Vector3 (-2, 16, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-1, 17, -12);
			} else {
				cam.transform.position = new Vector3 (0, 15, -10.7f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 21) {
			top_camera.transform.position = new Vector3 (-1, 17, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (1, 17, -12);
			} else {
				cam.transform.position = new Vector3 (0, 14, -9.6f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 22) {
			top_camera.transform.position = new Vector3 (-1, 17, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (0, 19, -12.5f);
			} else {
				cam.transform.position = new Vector3 (0, 15, -11);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 23) {
			top_camera.transform.position = new Vector3 (-1, 17, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (0, 18, -12.5f);
			} else {
				cam.transform.position = new Vector3 (0, 15, -10.7f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 24) {
			top_camera.transform.position = new Vector3 (-1, 17, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-1, 19, -13);
			} else {
				cam.transform.position = new Vector3 (0, 15, -10.5f);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}else if (Application.loadedLevel == 25) {
			top_camera.transform.position = new Vector3 (-1, 17, 0);
					
			if (Width == 1024) {
				cam.transform.position = new Vector3 (-1, 17, -12);
			} else {
				cam.transform.position = new Vector3 (-1, 13, -9);
			}
			top_camera.GetComponent<Camera>().fieldOfView = 60;
			tempEulerAngle = cam.transform.eulerAngles;
			tempEulerAngle.x = 55;
			cam.transform.eulerAngles = tempEulerAngle;
		}

		// Reached whether or not a branch matched, so the flag is always cleared once the wait
		// loop ends.
		gui_loadlevel = false;
		yield return new WaitForSeconds (0f);
	}

	/// <summary>
	/// Clears initialflag after the click. No scene is loaded here.
	/// </summary>
	public void Play ()
	{
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();


		initialflag = false;
	}


	public void ButtonSound ()
	{
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();
	}

	public void Help ()
	{
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();
		helpflag = true;
	}

	/// <summary>
	/// Turns sound on. The listener volume goes back to 1 before the click plays, so the click is
	/// heard, and "sond" is stored as 0 in PlayerPrefs.
	/// </summary>
	public void Playsound ()
	{
		AudioListener.volume = 1;
		soundflag = false;
		PlayerPrefs.SetInt ("sond", 0);
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();

	}

	/// <summary>
	/// Mutes all audio by setting the listener volume to 0 before the click, so the click itself is
	/// silent. "sond" is stored as 1.
	/// </summary>
	public void StopSound ()
	{
		AudioListener.volume = 0;
		soundflag = true;
		PlayerPrefs.SetInt ("sond", 1);
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();

	}

	/// <summary>
	/// Reloads the current level. If an object named "split" exists, the Boxactivity is taken from
	/// "bridge", otherwise from "MainCube". Its levelindex is the displayed level number.
	/// </summary>
	public void Replay ()
	{
		Boxactivity boxactivity1;
		if (GameObject.Find ("split") == null) {
			boxactivity1 = GameObject.Find ("MainCube").GetComponent<Boxactivity> ();
		} else {
			boxactivity1 = GameObject.Find ("bridge").GetComponent<Boxactivity> ();
		}

		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();

		int levelIndex = boxactivity1.levelindex;
		// Takes the first level stat whose DisplayLevelNo equals the displayed number and uses its
		// GetActualLevelNo. If none matches, the displayed number is used as the scene number. For
		// example, display 5 with a matching stat that returns 12 loads "level12".
		for(int j = 0; j < LevelHandler.Instance._LevelStats.Count; j++) {
			if(LevelHandler.Instance._LevelStats[j].DisplayLevelNo.Equals(levelIndex)){
				levelIndex = LevelHandler.Instance._LevelStats [j].GetActualLevelNo ();
				break;
			}
		}

		// Unlike PlayLevel and NextLevel, this method starts no loadlevel coroutine and leaves
		// gui_loadlevel unchanged, so it does not reposition the cameras.
		Application.LoadLevel ("level" + levelIndex);
		// The analytics event name carries the scene number, not the displayed number.
		ExternalInterfaceHandler.Instance.SendRequest(eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Levels_OnReplay_Level" + levelIndex);
	}


	/// <summary>
	/// Disables the level's Boxactivity and resets the menu flags, but loads no scene and does not
	/// touch gui_loadlevel.
	/// </summary>
	public void Home ()
	{
		Boxactivity boxactivity1;
		if (GameObject.Find ("split") == null) {
			boxactivity1 = GameObject.Find ("MainCube").GetComponent<Boxactivity> ();
		} else {
			boxactivity1 = GameObject.Find ("bridge").GetComponent<Boxactivity> ();
		}
		boxactivity1.enabled = false;
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();
		screen3flag = true;
		initialflag = true;
		pauseclickflag = false;
	}

	public void PlayLevel (string s)
	{
		// s must be a decimal integer, or int.Parse throws. _CurrentLevelNo keeps the displayed
		// number, while j is replaced by the scene number through the same lookup Replay uses.
		int j = int.Parse (s);
		LevelHandler.Instance._CurrentLevelNo = j;
		for(int k = 0; k < LevelHandler.Instance._LevelStats.Count; k++) {
			if(LevelHandler.Instance._LevelStats[k].DisplayLevelNo.Equals(j)){
				j = LevelHandler.Instance._LevelStats [k].GetActualLevelNo ();
				break;
			}
		}
		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();

		screen3flag = false;
		gui_loadlevel = true;
		// The coroutine starts before the load. Because this object persists across loads, it
		// keeps running in the new scene. Its opening wait and isLoadingLevel checks hold off the
		// camera placement until the new scene is in.
		StartCoroutine (loadlevel ());
		Application.LoadLevel ("level" + j);
		// Also switches the screen manager to the screen named "GamePlay", which Replay and
		// NextLevel do not do.
		_screenManager.LoadScreen ("GamePlay");
	}

	/// <summary>
	/// Advances past the level just played. _CurrentLevelNo is incremented, and the next displayed
	/// number is the Boxactivity's levelindex plus 1. For example, finishing display level 7 looks
	/// up display 8 and loads that entry's actual scene, or "level8" if no stat has DisplayLevelNo
	/// 8.
	/// </summary>
	public void NextLevel ()
	{
		Boxactivity boxactivity1;
		if (GameObject.Find ("split") == null) {
			boxactivity1 = GameObject.Find ("MainCube").GetComponent<Boxactivity> ();
		} else {
			boxactivity1 = GameObject.Find ("bridge").GetComponent<Boxactivity> ();
		}

		cam.GetComponent<AudioSource>().clip = LevelHandler.Instance.menu_click;
		cam.GetComponent<AudioSource>().Play ();

		LevelHandler.Instance._CurrentLevelNo++;
		int levelIndex = boxactivity1.levelindex + 1;
		int actualLevelCount = levelIndex;
		for(int k = 0; k < LevelHandler.Instance._LevelStats.Count; k++) {
			if(LevelHandler.Instance._LevelStats[k].DisplayLevelNo.Equals(levelIndex)){
				actualLevelCount = LevelHandler.Instance._LevelStats [k].GetActualLevelNo ();
				break;
			}
		}

		// The completed flag is cleared on the current Boxactivity before the scene is replaced.
		boxactivity1.levelcompletedflag = false;
		gui_loadlevel = true;
		StartCoroutine (loadlevel ());

		Application.LoadLevel ("level" + actualLevelCount);
		// As in Replay, the analytics event reports the scene number that was loaded.
		ExternalInterfaceHandler.Instance.SendRequest (eEXTERNAL_REQ_TYPE.GoogleAnalyticsEvent, "Levels_OnSucess_Level" + actualLevelCount);
	}

	/// <summary>
	/// Uses this object's own AudioSource for background music, separate from the main camera's
	/// source used for clicks. Play is called only when nothing is playing, so repeated calls do
	/// not restart the track.
	/// </summary>
	public void GamePlayBgSound ()
	{
		GetComponent<AudioSource>().clip = (AudioClip)LevelHandler.Instance.gameplay_bg;
		if (GetComponent<AudioSource>().isPlaying == false)
			GetComponent<AudioSource>().Play ();
	}

	/// <summary>
	/// Same as GamePlayBgSound but with LevelHandler's menu track.
	/// </summary>
	public void PlayMenuBgSound ()
	{
		GetComponent<AudioSource>().clip = (AudioClip)LevelHandler.Instance.menu_bg;
		if (GetComponent<AudioSource>().isPlaying == false)
			GetComponent<AudioSource>().Play ();

	}

	public void DesableMainCamera ()
	{

	}
}
