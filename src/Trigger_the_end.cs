/*
 * On any trigger entry, hides the buttons and volgaaa, shows the end screen, then deactivates
 * TriggerTheEnd.
 */
using UnityEngine;

public class Trigger_the_end : MonoBehaviour {
public GameObject TriggerTheEnd;
public GameObject GUIButtons;
public GameObject GUItheEnd;
public GameObject volgaaa;
	
	private void OnTriggerEnter() {
GUIButtons.SetActive(false);
volgaaa.SetActive(false);
GUItheEnd.SetActive(true);
TriggerTheEnd.SetActive(false);
	}
}
