/*
 * Handles an engine stall. While Trigger_podval.peremennaiaTriggerPodval is 0, Update starts the
 * Example coroutine every frame. Each coroutine swaps in the shadowed wall texture, shows the
 * stall object, and lowers the headlight range by one step. Once the range is 0, it waits 5 s,
 * restores the lights, texture and range of 40, and reactivates the battery-needle script. Update
 * also hides the needle script and battery panel every frame.
 */
using System.Collections;
using UnityEngine;

public class Script_restart_engine : MonoBehaviour {

	public GameObject scriptRestartEngine;
	public GameObject ScriptStrelkaAKB;
	public GameObject DvigatelZagloh;

	float iarkostFar;
	
	public GameObject fari;
	public Light faraVolgi;
	
	public GameObject panelAKB;
	
	public Material MatStenaPodval;
	public Texture TexturestenaPodval;
	public Texture TexturestenaPodvalTeni1;
					
	void MyFunc()
	{	
		StartCoroutine (Example());
	
	}
	
	IEnumerator Example() 
	
	{
		
	MatStenaPodval.mainTexture = TexturestenaPodvalTeni1;

	DvigatelZagloh.SetActive(true);
	fari.SetActive(true);
	iarkostFar = faraVolgi.range;
	// Each frame's coroutine removes 10 units per second of elapsed time, so a range of 40 reaches
	// 0 after about 4 s.
	iarkostFar = Mathf.MoveTowards (iarkostFar, 0, 10*Time.deltaTime);
	faraVolgi.range = iarkostFar;
	
	if(faraVolgi.range == 0)
	{
	yield return new WaitForSeconds(2);	    
	panelAKB.SetActive(false);

	yield return new WaitForSeconds(3);	    
	
	fari.SetActive(false);
	faraVolgi.range = 40;
			
	MatStenaPodval.mainTexture = TexturestenaPodval;
	
	DvigatelZagloh.SetActive(false);
	
	ScriptStrelkaAKB.SetActive(true);
	scriptRestartEngine.SetActive(false);				
	}

	}

	void Update()
	{
		if (Trigger_podval.peremennaiaTriggerPodval == 0)
		{
			MyFunc();
		}		
		
		else
		{
			scriptRestartEngine.SetActive(false);
		}
		
		ScriptStrelkaAKB.SetActive(false);
		panelAKB.SetActive(false);
		
	}
}
