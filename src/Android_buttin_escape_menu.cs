/*
 * Pressing Escape (Unity's Android back button) hides the settings menu and shows the main menu.
 */
using UnityEngine;

public class Android_buttin_escape_menu : MonoBehaviour 
{
	
	public GameObject GUImainMenu;
	public GameObject GUIsettingsMenu;
	
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GUIsettingsMenu.SetActive(false);
			GUImainMenu.SetActive(true);
		}

		
	}

}
