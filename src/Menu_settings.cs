/*
 * Settings panel driven by touch. Each frame it reads the "KnopkiStrelkiPovorotov" toggle from
 * PlayerPrefs, using 0 if the key is missing. A touch beginning on strelkiPovorotOff flips the
 * toggle, and the strelkiPovorotOn image mirrors the stored value. Releasing the back button saves
 * the prefs and returns to GUI_menu.
 */
using UnityEngine;

public class Menu_settings : MonoBehaviour 
{
	public GameObject strelkiPovorotOn;
	public GameObject strelkiPovorotOff;
	int strelkiPovorotov;

	public GameObject exitSettingsOn;
	public GameObject exitSettingsOff;

	public GameObject GUI_settings;
	public GameObject GUI_menu;


	void Update()
	{
		if (PlayerPrefs.HasKey ("KnopkiStrelkiPovorotov"))
		{
			strelkiPovorotov = PlayerPrefs.GetInt ("KnopkiStrelkiPovorotov");
		}
		else 
		{
			strelkiPovorotov = 0;
		}

		if (Input.touches.Length <= 0)
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				//Кнопки поворотов

				if (strelkiPovorotOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						// Flips only on Began, so a held finger does not toggle every frame.
						// Example: a stored 0 is written as 1 and the On image is shown.
						if (strelkiPovorotov < 1)
						{
							strelkiPovorotOn.SetActive (true);
							PlayerPrefs.SetInt ("KnopkiStrelkiPovorotov", 1);
						} 
						else 
						{
							strelkiPovorotOn.SetActive (false);
							PlayerPrefs.SetInt ("KnopkiStrelkiPovorotov", 0);
						}
					}
				}
			}
		}

		// Uses the value read at the top of this frame, so it undoes a SetActive made by a tap in
		// the same frame. The new state appears on the next frame, after PlayerPrefs is read
		// again.
		if (strelkiPovorotov == 0) 
		{
			strelkiPovorotOn.SetActive (false);
		}
		if (strelkiPovorotov == 1) 
		{
			strelkiPovorotOn.SetActive (true);
		}

		if (Input.touches.Length <= 0)
		{
		} 

		else 
		{
			for (int i = 0; i < Input.touchCount; i++) 
			{
				//Вернутся назад

				if (exitSettingsOff.guiTexture.HitTest (Input.GetTouch (i).position)) 
				{
					if (Input.GetTouch (i).phase == TouchPhase.Began) 
					{
						exitSettingsOn.SetActive (true);
					}

					if (Input.GetTouch (i).phase == TouchPhase.Ended) 
					{
						exitSettingsOn.SetActive (false);
						// Writes pending prefs to disk before leaving the panel.
						PlayerPrefs.Save();
						GUI_settings.SetActive (false);
						GUI_menu.SetActive (true);
					}
				}
			}
		}

	}
}
