/*
 * Restores the scene to its completed-basement state when loading begins. PlayerPrefs.GetInt
 * returns 0 for a missing key, so nothing changes until "podval himprom proiden" is 1. At 1, it
 * disables four triggers and sets two door transforms to fixed open rotations.
 */
using UnityEngine;

public class Script_podval_himprom_proiden : MonoBehaviour {

	public Transform zheleznaiaDver;
	public Transform zheleznaiaDverCex;
	
	public GameObject triggerPodval;
	public GameObject triggerAutosavePodvalProiden;
	public GameObject triggerVorotaHimprom;
	public GameObject triggerVeterHimprom;
	
	int podvalHimpromProiden;

	void Start () {

		podvalHimpromProiden = PlayerPrefs.GetInt("podval himprom proiden");
		
		if (podvalHimpromProiden == 1) 
		{
			
		triggerPodval.SetActive(false);
		triggerAutosavePodvalProiden.SetActive(false);
		triggerVorotaHimprom.SetActive(false);
		triggerVeterHimprom.SetActive(false);
		zheleznaiaDver.transform.rotation = Quaternion.Euler(270,0,0);
		zheleznaiaDverCex.transform.rotation = Quaternion.Euler(270,300,0);
		}
	}
}
