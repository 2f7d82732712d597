/*
 * Fades the wind effect out after something enters the trigger. Unlike the stay-driven variant,
 * entry latches the flag, so the fade runs to completion even after leaving. Each physics step
 * lowers volume and alpha, and at volume 0 it hides and mutes everything.
 */
using UnityEngine;

public class Trigger_veter_himprom_podval : MonoBehaviour 
{
public GameObject veterPilCylinder;
public GameObject scriptVeterPil;
public Material veterPil;
public AudioSource audioVeterHimprom;
public float speedAlpha;
public float speedVolume;
 
Color peremColor2;
Color peremVeterPil;
float peremAudioVeterHimprom;
int peremSwithOn;


void Start() 
{
veterPilCylinder.SetActive(false);
scriptVeterPil.SetActive(false);
audioVeterHimprom.mute = true;
audioVeterHimprom.volume = 0;
peremColor2 = new Color(0,0,0,0);
veterPil.color = new Color(0,0,0,0);
peremSwithOn = 0;
}

void OnTriggerEnter()
{
peremSwithOn = 1;
}

void FixedUpdate() 
{
if (peremSwithOn == 1)
{	
peremVeterPil = veterPil.color;
peremAudioVeterHimprom = Mathf.MoveTowards(audioVeterHimprom.volume,0,speedVolume*Time.deltaTime);
peremVeterPil = Color.Lerp(peremVeterPil,peremColor2,speedAlpha*Time.deltaTime);
audioVeterHimprom.volume = peremAudioVeterHimprom;
veterPil.color = peremVeterPil;	
if (peremAudioVeterHimprom == 0)
 	{
	veterPil.color = new Color (0,0,0,0);
	veterPilCylinder.SetActive(false);
	scriptVeterPil.SetActive(false);
	audioVeterHimprom.mute = true;
	// Clearing the flag ends the per-step work; a later entry starts a fresh fade, which finishes
	// on its first step if the volume is still 0.
	peremSwithOn = 0;
	}
}
}
}
