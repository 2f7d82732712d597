/*
 * Entering any trigger collider activates the slope and its trees.
 */
using UnityEngine;

public class Spusk_on : MonoBehaviour {

	public GameObject dereviaNaSklone;
	public GameObject spusk;
	
	void OnTriggerEnter()
	
	{
		spusk.SetActive(true);
		dereviaNaSklone.SetActive(true);
	}
}
