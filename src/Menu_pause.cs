/*
 * Pause menu driven by touch. On every frame with no touches, it turns off DriverFrontPos and
 * Script_Mobile_Input and sets the static peremMenuPause to 1. Four passes over the touches then
 * handle the buttons. Continue restores both objects and sets the flag to 0. Restart deletes the
 * saved position and progress keys, sets the flag to 0 and activates SvithRestartLevel_1. Settings
 * swaps panels, and Exit quits. Each button shows its "On" object when a touch begins and acts
 * when the touch ends.
 */
using UnityEngine;

public class Menu_pause : MonoBehaviour 
{
	public GameObject RestartOn;
	public GameObject RestartOff;
	public GameObject ExitOn;
	public GameObject ExitOff;
	public GameObject ContinueOn;
	public GameObject ContinueOff;
	public GameObject SettingsOn;
	public GameObject SettingsOff;
	public GameObject GUIpauseMenu;
	public GameObject GUISettings;
	public GameObject DriverFrontPos;
	public GameObject Script_Mobile_Input;


	/// <summary>
	/// 1 while paused and 0 after Continue or Restart. It is static, so it is shared across
	/// instances and readable by class name.
	/// </summary>
	public static int peremMenuPause;

	public GameObject SvithRestartLevel_1;


	void Update()
	{
		// This is applied on each frame without touches, not only once. The Continue branch below
		// is the only code here that sets these objects back.
		if (Input.touches.Length <= 0) 
		{
			DriverFrontPos.SetActive(false);
			Script_Mobile_Input.SetActive(false);
			peremMenuPause = 1;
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
						GUIpauseMenu.SetActive (false);
						Script_Mobile_Input.SetActive(true);
						DriverFrontPos.SetActive(true);
						peremMenuPause = 0;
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
				//Переиграть
				if (RestartOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						RestartOn.SetActive (true);
					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						RestartOn.SetActive (false);
						GUIpauseMenu.SetActive (false);

						// Deletes the same keys as New Game in Menu, except "level name" and "del
						// autosave", so the saved level index survives a restart.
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

						peremMenuPause = 0;

						// The pause menu is already hidden above, so only this object carries the
						// restart onward.
						SvithRestartLevel_1.SetActive(true);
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
						GUIpauseMenu.SetActive (false);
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
						Application.Quit();
					}
				}
			}
		}



	}
}
