/*
 * On any trigger entry, sets the shared forward-movement flag to 1 and deactivates
 * TriggerVedmaTormozOff.
 */
using UnityEngine;

public class Trigger_vedma_tormoz_off : MonoBehaviour 
{
public GameObject TriggerVedmaTormozOff;
void OnTriggerEnter() 
{
Trigger_povoroti_rulia.peremDvizhenieVpered = 1;
TriggerVedmaTormozOff.SetActive(false);
}
}
