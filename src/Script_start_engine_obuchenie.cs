/*
 * Tutorial engine start, driven by a coroutine started in Start. After 1 s it hides the battery
 * panel. After 2.5 s more it releases input, unmutes the four sounds, clears the idle-RPM flag and
 * enables CarSound. After a final 2 s it shows the pedals and mobile input and deactivates the
 * start object and itself.
 */
using System.Collections;
using UnityEngine;

public class Script_start_engine_obuchenie : MonoBehaviour {

	public GameObject scriptStartEngineObuchenie;
	
	public GameObject guiPedalGaza;
	public GameObject guiPedalNazad;
	public GameObject scriptMobileInput;
	
	public AudioSource engineVolga;
	public AudioSource offroadVolga;
	public AudioSource rumbleVolga;
	public AudioSource BodyDragVolga;
	
	public GameObject volga;
	
	public GameObject DvigatelZapusk;
	public GameObject panelAkbObuchenie;
	
	void Start () 
	
	{
		DvigatelZapusk.SetActive(true);		
		StartCoroutine (Example());
	}
	
	IEnumerator Example() 
	
	{
		yield return new WaitForSeconds(1);
		
		panelAkbObuchenie.SetActive(false);
		
		yield return new WaitForSeconds(2.5f);
		
		MobileInput.vpered = 0;
		MobileInput.nazad = 0;
		// Clearing tormoz releases the brake held by the tutorial battery-needle script.
		MobileInput.tormoz = 0;
		engineVolga.mute = false;
		offroadVolga.mute = false;
		rumbleVolga.mute = false;
		BodyDragVolga.mute = false;
		JDisplayRPM.MyengineIdleRPM = 0;
		
		CarSound vkl = volga.GetComponent<CarSound>();
		vkl.enabled = true;
			
		yield return new WaitForSeconds(2);
		
		guiPedalGaza.SetActive(true);
		guiPedalNazad.SetActive(true);
		scriptMobileInput.SetActive(true);
				
		DvigatelZapusk.SetActive(false);		
		scriptStartEngineObuchenie.SetActive(false);
	}
}
