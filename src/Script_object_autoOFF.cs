/*
 * Deactivates objectOFF once sec seconds, a value set per instance, have passed after Start.
 */
using System.Collections;
using UnityEngine;

public class Script_object_autoOFF : MonoBehaviour {

 	public GameObject objectOFF;
	public float sec;
	
	void Start () 
	
	{
		StartCoroutine (Example());
	}
	
	IEnumerator Example() 
	
	{
		yield return new WaitForSeconds(sec);
	    objectOFF.SetActive(false);
	}
}
