/*
 * Fades the wind effect out while something stays inside the trigger. Each physics step inside
 * moves the volume toward 0 at speedVolume per second and lerps the material color toward
 * transparent. Once the volume hits 0, it hides the cylinder and script objects and mutes the
 * audio. Leaving the trigger pauses the fade wherever it stands.
 */
using UnityEngine;

public class Trigger_veter_himprom_off : MonoBehaviour 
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
peremVeterPil = veterPil.color;
peremAudioVeterHimprom = Mathf.MoveTowards(audioVeterHimprom.volume,0,speedVolume*Time.deltaTime);
peremVeterPil = Color.Lerp(peremVeterPil,peremColor2,speedAlpha*Time.deltaTime);
audioVeterHimprom.volume = peremAudioVeterHimprom;
veterPil.color = peremVeterPil;	
// MoveTowards clamps at its target, so the volume lands on exactly 0 and this branch is reached;
// the color is snapped to transparent here because Lerp alone never arrives.
if (peremAudioVeterHimprom == 0)
 	{
	veterPil.color = new Color (0,0,0,0);
	veterPilCylinder.SetActive(false);
	scriptVeterPil.SetActive(false);
	audioVeterHimprom.mute = true;
	}
}
}
}
