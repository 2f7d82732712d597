using UnityEngine;
using System.Collections;

public class Script_load_level_0 : MonoBehaviour {

	void Start () 
	{
		StartCoroutine (Wait(5));
	}
	
	 /// <summary>
	 /// The seconds argument is ignored; the wait is always 5 s.
	 /// </summary>
	 IEnumerator Wait (float seconds)		 
	{	
	 	 
		yield return new WaitForSeconds(5);	
  	 	Application.LoadLevel(0);
	}

}
