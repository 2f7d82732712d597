/*
 * Shows the English or Russian GUI according to the saved "LanguageSwith" value, checked every
 * frame. A missing key counts as 0 and shows English; 1 shows Russian; any other value leaves both
 * as they are.
 */
using UnityEngine;

public class Script_swith_language : MonoBehaviour {
	
	public GameObject GUIRu;
	public GameObject GUIEn;

	int peremLanguageSwith;
	
	void Update () {

	if(PlayerPrefs.HasKey("LanguageSwith"))
	{
	peremLanguageSwith = PlayerPrefs.GetInt("LanguageSwith");	
	}
	else
	{
	peremLanguageSwith = 0;	
	}


			
	if(peremLanguageSwith == 0)
	{
	GUIEn.SetActive(true);
	GUIRu.SetActive(false);
	}
	
	if(peremLanguageSwith == 1)
	{
	GUIRu.SetActive(true);
	GUIEn.SetActive(false);
	}
	}
}
