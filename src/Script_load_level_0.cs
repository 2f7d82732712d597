/*
 * Waits five seconds after start, then loads the scene at build index 0.
 */
using UnityEngine;
using System.Collections;

public class Script_load_level_0 : MonoBehaviour {

	void Start () 
	{
		StartCoroutine (Wait(5));
	}
	
	 IEnumerator Wait (float seconds)		 
	{	
	 	 
		yield return new WaitForSeconds(seconds);	
  	 	Application.LoadLevel(0);
	}

}
