/*
 * Runs the engine-off sequence every physics step while its object is active. It holds the brake,
 * winds all three engine sounds down to pitch 0.2, and flags idle RPM once the pitch falls below
 * 0.5. At pitch 0.2 it mutes the sounds and dims the headlight range at 15 per second. When the
 * range reaches 0, it hides the lights and the instrument panel, shows the stopped panel, and
 * deactivates scriptIarkostFari.
 */
using UnityEngine;

public class Script_iarkost_fari : MonoBehaviour {

	public AudioSource engineVolga;
	public AudioSource offroadVolga;
	public AudioSource rumbleVolga;
	public AudioSource BodyDragVolga;
	float peremDvigatel;
	
	public Light faraVolgi;
	
	float peremSpeed = 15f;
	float peremSpeed1 = 0.1f;

	float iarkostFar;

	public GameObject fari;
	public GameObject pribonaiaPanel;
	public GameObject pribornaiaPanelStop;
	public Material strelkiSpidometra;
	public GameObject scriptIarkostFari;

	void Start () {
		
		peremDvigatel = 0;
		
	}
	
	void FixedUpdate () {
		
		offroadVolga.mute = true;
		fari.SetActive(true);
		pribonaiaPanel.SetActive(true);
		strelkiSpidometra.color = new Color32(75, 75, 75, 255);	
		
		// Input is overwritten every step, so the player cannot drive while this sequence runs.
		MobileInput.vpered = 0;
		MobileInput.nazad = 0;
		MobileInput.tormoz = 1;
		
		peremDvigatel = engineVolga.audio.pitch;
		peremDvigatel = rumbleVolga.audio.pitch;
		peremDvigatel = BodyDragVolga.audio.pitch;
				
		// At 0.1 per second, a pitch of 1.0 needs 8 s to reach 0.2. Inside FixedUpdate,
		// Time.deltaTime returns the fixed step.
		peremDvigatel = Mathf.MoveTowards(peremDvigatel, 0.2f, peremSpeed1*Time.deltaTime);
		
		engineVolga.audio.pitch = peremDvigatel;
		rumbleVolga.audio.pitch = peremDvigatel;
		BodyDragVolga.audio.pitch = peremDvigatel;
		
		if (engineVolga.audio.pitch < 0.5) 
		{
			JDisplayRPM.MyengineIdleRPM = 1;
		}
		
		// The exact comparison works because MoveTowards lands exactly on its target.
		if(engineVolga.audio.pitch == 0.2f)
		{
		
		engineVolga.mute = true;
		rumbleVolga.mute = true;
		BodyDragVolga.mute = true;
		
		iarkostFar = faraVolgi.range;
		// A range of 40 reaches 0 after about 2.7 s at 15 per second.
		iarkostFar = Mathf.MoveTowards (iarkostFar, 0, peremSpeed*Time.deltaTime);
		faraVolgi.range = iarkostFar;	
				
		if(faraVolgi.range == 0)
		{
			fari.SetActive(false);
			strelkiSpidometra.color = new Color32(32, 35, 35, 255);
			pribonaiaPanel.SetActive(false);
			pribornaiaPanelStop.SetActive(true);
			// Range is put back to 40 so the next engine start begins with full headlights.
			faraVolgi.range = 40;
			scriptIarkostFari.SetActive(false);
			}		
		}				
	}	
}
