/*
 * Starts the engine through a timed coroutine launched from Start. After 1 s it hides the basement
 * trigger and battery panel. After another 2.5 s it releases input, unmutes the sounds, clears the
 * idle-RPM flag, enables CarSound, restores the panel and headlights, and unlocks the rigidbody.
 * After a further 2 s it shows the driving controls, then deactivates its objects, about 5.5 s in
 * total.
 */
using System.Collections;
using UnityEngine;

public class Script_iarkost_fari_vkl : MonoBehaviour {
	
	public GameObject scriptIarkostFariVkl;
	public GameObject guiPedalGaza;
	public GameObject guiPedalNazad;
	public GameObject scriptMobileInput;

	public AudioSource engineVolga;
	public AudioSource offroadVolga;
	public AudioSource rumbleVolga;
	public AudioSource BodyDragVolga;
	
	public GameObject fari;
	public GameObject pribonaiaPanel;
	public GameObject pribornaiaPanelStop;
	public Material strelkiSpidometra;
	
	public GameObject volga;
	public Rigidbody volgaRigidbody;
	public GameObject TriggerPodval;

	public GameObject DvigatelZapusk;
	public GameObject panelAKB;
		
	void Start () {
		
		DvigatelZapusk.SetActive(true);
		
		StartCoroutine (Example());
	}
	
	IEnumerator Example() 
	
	{
		yield return new WaitForSeconds(1);
		
		TriggerPodval.SetActive(false);
		panelAKB.SetActive(false);
		
		yield return new WaitForSeconds(2.5f);
		
		MobileInput.vpered = 0;
		MobileInput.nazad = 0;
		// Clearing tormoz releases the brake that the engine-off and battery scripts hold on.
		MobileInput.tormoz = 0;
		engineVolga.mute = false;
		offroadVolga.mute = false;
		rumbleVolga.mute = false;
		BodyDragVolga.mute = false;
		
		JDisplayRPM.MyengineIdleRPM = 0;
		
		CarSound vkl = volga.GetComponent<CarSound>();
		vkl.enabled = true;
			
		pribornaiaPanelStop.SetActive(false);
		pribonaiaPanel.SetActive(true);
		strelkiSpidometra.color = new Color32(75, 75, 75, 255);
			
		fari.SetActive(true);

		// Removing all constraints is what lets the car body move again.
		volgaRigidbody.constraints = RigidbodyConstraints.None;

		yield return new WaitForSeconds(2);
		
		guiPedalGaza.SetActive(true);
		guiPedalNazad.SetActive(true);
		scriptMobileInput.SetActive(true);
				
		DvigatelZapusk.SetActive(false);		
		scriptIarkostFariVkl.SetActive(false);
	}
}
