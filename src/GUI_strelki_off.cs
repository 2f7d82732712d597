/*
 * Any collider entering this trigger switches off both on-screen pedals, and nothing here turns
 * them back on.
 */
using UnityEngine;

public class GUI_strelki_off : MonoBehaviour 
{
	public GameObject guiPedalGaza;
	public GameObject guiPedalNazad;
	
	void OnTriggerEnter()
	{
		//выключение GUI педали;
		guiPedalGaza.SetActive(false);
		guiPedalNazad.SetActive(false);	
	}
}
