/*
 * On any trigger entry, waits half a second, then hides the GUI and volga objects and activates
 * swithLoadNewLevel, which is hidden at start.
 */
using UnityEngine;
using System.Collections;

public class Load_new_level : MonoBehaviour 
{
	public GameObject volga;
	public GameObject GUI;
	public  GameObject swithLoadNewLevel;

	void Start () 
	{
		swithLoadNewLevel.SetActive(false);
	}

	void OnTriggerEnter ()
	{
		StartCoroutine (Example());
	}

	IEnumerator Example() 
	{
		yield return new WaitForSeconds (0.5f);

		GUI.SetActive (false);
		volga.SetActive (false);

		swithLoadNewLevel.SetActive(true);
	}
}
