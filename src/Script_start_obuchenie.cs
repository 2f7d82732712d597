/*
 * Puts the car into an engine-off state when no "level name" key is saved; if the key exists,
 * nothing happens. Engine-off means CarSound is disabled, all four sounds are muted and the
 * idle-RPM flag is set. The pedals and mobile input are hidden, and the battery panel and needle
 * script are shown. The object then deactivates itself, leaving the player to start the engine
 * through the needle.
 */
using UnityEngine;

public class Script_start_obuchenie : MonoBehaviour {
	
	public GameObject scriptStartObuchenie;
	public GameObject volga;
	
	public GameObject guiPedalGaza;
	public GameObject guiPedalNazad;
	public GameObject scriptMobileInput;
	
	public GameObject scriptStrelkaAkbObuchenie;
	
	public GameObject panelAkbObuchenie;
	
	public AudioSource engineVolga;
	public AudioSource offroadVolga;
	public AudioSource rumbleVolga;
	public AudioSource BodyDragVolga;
	
	void Start () {
		if(PlayerPrefs.HasKey("level name"))
		{
		}
		else
		{
		CarSound vkl = volga.GetComponent<CarSound>();
		vkl.enabled = false;
		offroadVolga.mute = true;
		engineVolga.mute = true;
		rumbleVolga.mute = true;
		BodyDragVolga.mute = true;
			
		JDisplayRPM.MyengineIdleRPM = 1;
		
		guiPedalGaza.SetActive(false);
		guiPedalNazad.SetActive(false);
		scriptMobileInput.SetActive(false);
		
		panelAkbObuchenie.SetActive(true);
		scriptStrelkaAkbObuchenie.SetActive(true);
		scriptStartObuchenie.SetActive(false);		
		}
	}
}
