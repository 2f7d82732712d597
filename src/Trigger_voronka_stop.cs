/*
 * Ends the drive when the car enters the trigger. Entry turns off the sound trigger and the car's
 * CarSound, zeroes the shared movement and steering flags and sets peremKey1. It also starts a
 * coroutine that sets peremKey2 eight seconds later. Update holds the brake input and winds the
 * engine sounds down. After that delay, FixedUpdate swings the door open and fades in the end
 * screens.
 */
using UnityEngine;
using System.Collections;

public class Trigger_voronka_stop : MonoBehaviour 
{
/// <summary>
/// Door yaw in degrees; it starts at 60 and is driven to -70.
/// </summary>
float peremDver = 60;
float peremSpeed = 50;
float peremSpeed1 = 0.1f;
public GameObject volga;
public AudioSource engineVolga;
public AudioSource offroadVolga;
public AudioSource rumbleVolga;
public AudioSource BodyDragVolga;
public GameObject triggerVoronkaSoundOff;
public Transform dverDomikVedmi;
public GameObject audioDverDomVedmi;
public GameObject guiTheend_RU;
public GUITexture guiTheendTexture_RU;
public GameObject guiTheend_EN;
public GUITexture guiTheendTexture_EN;
float alpha;
float peremDvigatel;
int peremKey1;
int peremKey2;


void OnTriggerEnter()
{
triggerVoronkaSoundOff.SetActive(false);
CarSound carSound = volga.GetComponent<CarSound>();
carSound.enabled = false;
Trigger_povoroti_rulia.peremDvizhenieVpered = 0;
Trigger_povoroti_rulia.peremPovoritiRulia = 0;
peremKey1 = 1;
StartCoroutine(Example());
}


IEnumerator Example() 
{
yield return new WaitForSeconds(8);
peremKey2 = 1;
}

void Update() 
{
if (peremKey1 == 1)
{
// These inputs are rewritten every frame so that nothing else can move the car while it stops.
MobileInput.vpered = 0;
MobileInput.nazad = 0;
MobileInput.tormoz = 1;
offroadVolga.mute = true;
// Each source's pitch is stepped from its own value.
peremDvigatel = BodyDragVolga.audio.pitch;
// At 0.1 per second a pitch of 1.0 reaches 0.2 after 8 seconds and drops below 0.5 after 5
// seconds.
peremDvigatel = Mathf.MoveTowards(peremDvigatel,0.2f,peremSpeed1*Time.deltaTime);
engineVolga.audio.pitch = Mathf.MoveTowards(engineVolga.audio.pitch,0.2f,peremSpeed1*Time.deltaTime);
rumbleVolga.audio.pitch = Mathf.MoveTowards(rumbleVolga.audio.pitch,0.2f,peremSpeed1*Time.deltaTime);
BodyDragVolga.audio.pitch = peremDvigatel;
if (engineVolga.audio.pitch < 0.5f)
	{
	JDisplayRPM.MyengineIdleRPM = 1;
	}
// MoveTowards lands exactly on 0.2, so this equality does hold once the ramp ends.
if (engineVolga.audio.pitch == 0.2f)
	{
	engineVolga.mute = true;
	rumbleVolga.mute = true;
	BodyDragVolga.mute = true;
	}
}
}

void FixedUpdate() 
{
if (peremKey2 == 1)
{
audioDverDomVedmi.SetActive(true);
// At 50 degrees per second the 130-degree swing from 60 to -70 takes 2.6 seconds.
peremDver =  Mathf.MoveTowards(peremDver,-70,peremSpeed*Time.deltaTime);
dverDomikVedmi.transform.rotation = Quaternion.Euler(270,peremDver,0);
if (peremDver == -70)
	{
	guiTheend_RU.SetActive(true);
	guiTheend_EN.SetActive(true);
	// The English texture's alpha drives both textures, so the two fade in step toward 0.5.
	alpha = guiTheendTexture_EN.color.a;
	alpha = Mathf.Lerp(alpha, 0.5f, 1*Time.deltaTime);
	guiTheendTexture_RU.color = new Color (0.5f,0.5f,0.5f, alpha);
	guiTheendTexture_EN.color = new Color (0.5f,0.5f,0.5f, alpha);
	}
}
}
}
