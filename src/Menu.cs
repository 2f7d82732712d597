/*
 * Main menu driven by touch. Each frame, four separate passes over all touches hit-test the
 * textures of Continue, New Game, Settings and Exit. When a touch begins, the matching "On" object
 * is shown. When the touch ends, that object is hidden and the button acts. Continue copies the
 * saved scene index into the static peremLoadLevel, which the Continue ad script polls. New Game
 * deletes the saved keys and activates SwithLoadLevel_1, Settings swaps the visible panels, and
 * Exit quits.
 */
using UnityEngine;

public class Menu : MonoBehaviour 
{
	public GameObject ContinueOn;
	public GameObject ContinueOff;
	public GameObject NewGameOn;
	public GameObject NewGameOff;
	public GameObject ExitOn;
	public GameObject ExitOff;
	public GameObject SettingsOn;
	public GameObject SettingsOff;
	public GameObject GUImenu;
	public GameObject GUISettings;
	public GameObject SwithLoadLevel_1;
	int loadLevelSave;
	/// <summary>
	/// Static, so other scripts read it by class name. It is reset to 0 in Start, meaning no level
	/// has been chosen.
	/// </summary>
	public static int peremLoadLevel;

	void Start()
	{
		loadLevelSave = 0;
		peremLoadLevel = 0;
		SwithLoadLevel_1.SetActive(false);
		// PlayerPrefs.GetInt returns 0 for a missing key, so the Continue texture is activated
		// only when a saved level exists.
		loadLevelSave = PlayerPrefs.GetInt ("level name");

		if (loadLevelSave != 0) 
		{
			ContinueOff.SetActive (true);
		} 

	}

	void Update()
	{
		if (Input.touches.Length <= 0)
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{

				//Продолжить

				if (ContinueOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						ContinueOn.SetActive (true);
					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						ContinueOn.SetActive (false);
						// If no save exists, this copies 0, and the ad script treats 0 as no
						// choice, so nothing loads.
						peremLoadLevel = loadLevelSave;
					}
				}
			}
		}

		if (Input.touches.Length <= 0)
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				if (NewGameOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{

					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						NewGameOn.SetActive (true);
					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						NewGameOn.SetActive (false);

						// Deletes the saved level index, the stored position and rotation, and the
						// progress flags, so a new game starts without them.
						PlayerPrefs.DeleteKey("del autosave");
						PlayerPrefs.DeleteKey("level name");

						PlayerPrefs.DeleteKey("volga position x");
						PlayerPrefs.DeleteKey("volga position y");
						PlayerPrefs.DeleteKey("volga position z");
						PlayerPrefs.DeleteKey("volga rotation x");
						PlayerPrefs.DeleteKey("volga rotation y");
						PlayerPrefs.DeleteKey("volga rotation z");
						PlayerPrefs.DeleteKey("volga rotation w");
						PlayerPrefs.DeleteKey("perem dvizhenie vpered");
						PlayerPrefs.DeleteKey("GUI pedal");
						PlayerPrefs.DeleteKey("podval himprom proiden");

						// Activating this object is the only level-start action taken here. No
						// scene is loaded directly.
						SwithLoadLevel_1.SetActive(true);
					}
				}
			}
		}

		if (Input.touches.Length <= 0)
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				//Настройки

				if (SettingsOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						SettingsOn.SetActive (true);
					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						SettingsOn.SetActive (false);

						GUISettings.SetActive (true);
						GUImenu.SetActive (false);
					}

				}
			}
		}

		if (Input.touches.Length <= 0) 
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				if (ExitOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					
					//Выход
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						ExitOn.SetActive (true);

					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						ExitOn.SetActive (false);
						// Application.Quit has no effect in the editor.
						Application.Quit();
					}
				}
			}
		}



	}
}
