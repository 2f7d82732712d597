/*
 * Pressing Escape (the Android back button) hides the settings panel and shows the pause menu
 * again.
 */
using UnityEngine;

public class Android_button_escape : MonoBehaviour 
{
	
	public GameObject GUIPauseMenu;
	public GameObject GUIsettings;
	
	
	void Update ()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			GUIsettings.SetActive(false);
			GUIPauseMenu.SetActive(true);
		}
		
	}
	
}
