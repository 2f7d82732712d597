/*
 * Ten seconds after trigger entry, slides the gate along local z from 142 to 151.3 at one unit per
 * second, which takes 9.3 seconds. Its audio object is turned off on entry and back on while the
 * gate moves. On arrival it deactivates triggerVorotaHimprom.
 */
using UnityEngine;
using System.Collections;

public class Trigger_vorota_himprom_close : MonoBehaviour 
{
public GameObject triggerVorotaHimprom;
public Transform vorotaHimprom;
public GameObject audioVorotaHimprom;
int peremSwith;
float perem = 142;


void OnTriggerEnter() 
{
audioVorotaHimprom.SetActive(false);
StartCoroutine(Example());
}


IEnumerator Example() 
{
yield return new WaitForSeconds(10);
peremSwith = 1;
}

void FixedUpdate() 
{
if (peremSwith == 1)
{
audioVorotaHimprom.SetActive(true);
perem =  Mathf.MoveTowards(perem,151.3f,1*Time.deltaTime);
vorotaHimprom.transform.localPosition = new Vector3 (1226.144f, 3.26184f,perem);
if (perem == 151.3f)
	{
	triggerVorotaHimprom.SetActive(false);
	}
}
}
}
