/*
 * On trigger entry, activates objectOn and then deactivates the Trigger object.
 */
using UnityEngine;

public class Trigger_vkl_object : MonoBehaviour 
{
public GameObject Trigger;
public GameObject objectOn;
	
void OnTriggerEnter() 
{
objectOn.SetActive(true);
Trigger.SetActive(false);
}
}
