/*
 * Hides GUI_preload seven seconds after the component starts, using a coroutine delay.
 */
using UnityEngine;
using System.Collections;

public class Preload : MonoBehaviour
{
	public GameObject GUI_preload;


	void Start ()
	{
		StartCoroutine(Wait(7.0f));
	}



	IEnumerator Wait(float seconds) 
	{
		yield return new WaitForSeconds(seconds);
		GUI_preload.SetActive(false);
	}
}
