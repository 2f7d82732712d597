using UnityEngine;

/// <summary>
/// Same fade-in as the full wind trigger, but it only ramps the effect up to alpha 0.3 and volume
/// 0.4. State is cleared in Start, set by OnTriggerStay and cleared by OnTriggerExit. While the
/// flag is 1, each physics step shows the objects, unmutes the audio and moves toward those limits.
/// </summary>
public class Trigger_veter_himprom_cex4 : MonoBehaviour 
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
peremColor1 = new Color(0,0,0,0.3f);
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
peremAudioVeterHimprom = Mathf.MoveTowards(audioVeterHimprom.volume,0.4f,speedVolume*Time.deltaTime);
// The Lerp factor is speedAlpha*deltaTime, so each step closes that fraction of the remaining gap;
// alpha nears 0.3 ever more slowly and never quite reaches it.
peremVeterPil = Color.Lerp(peremVeterPil,peremColor1,speedAlpha*Time.deltaTime);
audioVeterHimprom.volume = peremAudioVeterHimprom;
veterPil.color = peremVeterPil;
}
}
}
