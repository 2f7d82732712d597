/*
 * Language switch in the menu. Each frame it reads "LanguageSwith", with a missing key counting as
 * 0. A touch beginning on GUIlanguageOffRu flips the stored value between 0 and 1 and shows a
 * pressed highlight, which is cleared when the touch ends. It then sets button and GUI visibility
 * from the value read at the start of the frame. A toggle therefore only changes the visible
 * language on the next frame.
 */
using UnityEngine;

public class Script_swith_language_menu : MonoBehaviour {
	
	public GameObject GUIlanguageOnRu;
	public GameObject GUIlanguageOnEn;
	public GameObject GUIlanguageOffRu;
	public GameObject GUIlanguageOffEn;
	public GameObject GUIRu;
	public GameObject GUIEn;

	int peremLanguageSwith;
	
	void Update () 
	
	{
	
	if(PlayerPrefs.HasKey("LanguageSwith"))
	{
	peremLanguageSwith = PlayerPrefs.GetInt("LanguageSwith");	
	}
	else
	{
	peremLanguageSwith = 0;	
	}
	
		 if (Input.touches.Length <= 0) 
		    {
			}
		
			else
			
			{
				
		        for(int i = 0; i < Input.touchCount; i++)
		        {
		
					if (GUIlanguageOffRu.guiTexture.HitTest(Input.GetTouch(i).position))
					{
		
	                    if (Input.GetTouch(i).phase == TouchPhase.Began)
	                    {
							// Values below 1 become 1; every other value becomes 0.
							if (peremLanguageSwith < 1)
							{
							GUIlanguageOnRu.SetActive(false);
							GUIlanguageOnEn.SetActive(true);
							PlayerPrefs.SetInt("LanguageSwith", 1);
							}
							else
							{
								GUIlanguageOnEn.SetActive(false);
								GUIlanguageOnRu.SetActive(true);
								PlayerPrefs.SetInt("LanguageSwith", 0);
							}
					
							}
					
					if (Input.GetTouch(i).phase == TouchPhase.Ended)
	                    {
					GUIlanguageOnRu.SetActive(false);
					GUIlanguageOnEn.SetActive(false);
	                    }
					}
	             }
	
				}
				
						
	if(peremLanguageSwith == 0)
	{
	GUIlanguageOffEn.SetActive(false);
	GUIlanguageOffRu.SetActive(true);
	GUIRu.SetActive(false);
	GUIEn.SetActive(true);
	}
	
	if(peremLanguageSwith == 1)
	{
	GUIlanguageOffRu.SetActive(false);
	GUIlanguageOffEn.SetActive(true);
	GUIEn.SetActive(false);
	GUIRu.SetActive(true);
	}
				
	}


}
