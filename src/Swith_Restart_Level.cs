/*
 * Hides RestartLevelSwith1 when the object starts and shows it again after five seconds.
 */
using UnityEngine;
using System.Collections;

public class Swith_Restart_Level : MonoBehaviour {

	public GameObject RestartLevelSwith1;

	void Start () {
		
		RestartLevelSwith1.SetActive(false);
		StartCoroutine (Wait(5));
		
		}
	
	 IEnumerator Wait (float seconds)		 
	{	
		yield return new WaitForSeconds(seconds);
		RestartLevelSwith1.SetActive(true);
	}
}
