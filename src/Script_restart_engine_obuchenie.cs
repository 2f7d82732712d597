/*
 * Tutorial stall sequence: shows the stall object, hides the battery panel after 2 s, and restores
 * the panel and needle script 3 s later. It then deactivates itself. Update starts the coroutine
 * on every frame while the object is active.
 */
using System.Collections;
using UnityEngine;

public class Script_restart_engine_obuchenie : MonoBehaviour {

	public GameObject scriptRestartEngineObuchenie;
	public GameObject ScriptStrelkaAkbObuchenie;
	public GameObject DvigatelZagloh;
	
	public GameObject panelAkbObuchenie;

	void MyFunc()
	{	
		StartCoroutine (Example());
	}
	
	IEnumerator Example() 
	
	{
	DvigatelZagloh.SetActive(true);	    
	
	yield return new WaitForSeconds(2);
	panelAkbObuchenie.SetActive(false);

	yield return new WaitForSeconds(3);	    
	
	DvigatelZagloh.SetActive(false);
		
	panelAkbObuchenie.SetActive(true);
	
	ScriptStrelkaAkbObuchenie.SetActive(true);
	scriptRestartEngineObuchenie.SetActive(false);				
	}

	void Update()
	{
		MyFunc();	
	}
}
