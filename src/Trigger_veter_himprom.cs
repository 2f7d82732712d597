/*
 * Fades a wind effect in while something stays inside the trigger. Start hides the cylinder and
 * script objects, mutes the audio at volume 0 and makes the material transparent. Each physics
 * step inside then shows them and ramps volume toward 1 and color toward opaque black. Leaving
 * only stops the ramp and keeps the current volume and color.
 */
using UnityEngine;

public class Trigger_veter_himprom : MonoBehaviour 
{
public GameObject veterPilCylinder;
public GameObject scriptVeterPil;
public Material veterPil;
public AudioSource audioVeterHimprom;
public float speedAlpha;
public float speedVolume;
 
Color peremColor1;
Color peremVeterPil;
float peremAudioVeterHimprom;
int peremSwithOn;


void Start() 
{
veterPilCylinder.SetActive(false);
scriptVeterPil.SetActive(false);
audioVeterHimprom.mute = true;
audioVeterHimprom.volume = 0;
peremColor1 = new Color(0,0,0,1);
veterPil.color = new Color(0,0,0,0);
peremSwithOn = 0;
}

void OnTriggerStay()
{
peremSwithOn = 1;
}

void OnTriggerExit()
{
peremSwithOn = 0;
}

void FixedUpdate() 
{
if (peremSwithOn == 1)
{	
veterPilCylinder.SetActive(true);
scriptVeterPil.SetActive(true);
audioVeterHimprom.mute = false;
peremVeterPil = veterPil.color;
// MoveTowards adds at most speedVolume per second; with speedVolume 0.5 and a 0.02 s fixed step it
// adds 0.01 per step, so volume reaches 1 after 100 steps.
peremAudioVeterHimprom = Mathf.MoveTowards(audioVeterHimprom.volume,1,speedVolume*Time.deltaTime);
peremVeterPil = Color.Lerp(peremVeterPil,peremColor1,speedAlpha*Time.deltaTime);
audioVeterHimprom.volume = peremAudioVeterHimprom;
veterPil.color = peremVeterPil;
}
}
}
