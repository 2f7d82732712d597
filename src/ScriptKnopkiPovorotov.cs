/*
 * Turns two on-screen steering buttons into a smoothed steering value from -1 to 1. Update first
 * reads the "KnopkiStrelkiPovorotov" preference. When it is 1, Update shows the buttons and turns
 * touches on them into a held direction in peremPedal. It then calls KnopkiPovorotov, which eases
 * peremPovorotov toward that direction. The result is published through the static
 * peremKnopkiPovorotov for other scripts to read.
 */
using UnityEngine;

public class ScriptKnopkiPovorotov : MonoBehaviour {
	
	public GameObject pedalPravo;
	public GameObject pedalLevo;
	public GUITexture GUIpedalPravo;
	public GUITexture GUIpedalLevo;
	
	/// <summary>
	/// Held direction from the buttons: 1 for the right button, -1 for the left, 0 when none is
	/// held.
	/// </summary>
	int peremPedal;
	/// <summary>
	/// Current smoothed steering value. MoveTowards stops exactly at its target, so the value stays
	/// between -1 and 1.
	/// </summary>
	float peremPovorotov;
	
	/// <summary>
	/// Copy of the saved preference, taken each frame. A missing key counts as 0, which hides both
	/// buttons.
	/// </summary>
	public static int knopkiPovorotovVkl;
	/// <summary>
	/// Steering output read by other scripts. It is written once per frame at the end of Update.
	/// </summary>
	public static float peremKnopkiPovorotov;
	
	void Start () {
		peremPedal = 0;
		peremPovorotov = 0;
		peremKnopkiPovorotov = 0;
	}
	
	void Update () {		

		// The preference is read every frame, so a change made elsewhere takes effect on the next
		// frame.
		if(PlayerPrefs.HasKey("KnopkiStrelkiPovorotov")){
			knopkiPovorotovVkl = PlayerPrefs.GetInt("KnopkiStrelkiPovorotov");
		}
		else
		{
			knopkiPovorotovVkl = 0;
		}
		
		if(knopkiPovorotovVkl == 1)
		{
			pedalPravo.SetActive(true);
			pedalLevo.SetActive(true);
			
			if (Input.touches.Length <= 0) 
		    {
			}
		
			else 
			{
				
		        for(int i = 0; i < Input.touchCount; i++)
		        {
					if (GUIpedalPravo.guiTexture.HitTest(Input.GetTouch(i).position))
					{
		
	                    if (Input.GetTouch(i).phase == TouchPhase.Began)
	                    {
							peremPedal = 1;
		                }		                
		                if (Input.GetTouch(i).phase == TouchPhase.Ended)
	                    {			
							peremPedal = 0;		                
					    }
					}
				}
			}
							
			if (Input.touches.Length <= 0) 
		    {
			}
		
			else 
			{
				
		        // The left button is checked after the right one. If both receive a Began touch in
		        // the same frame, -1 is the value that remains.
		        for(int i = 0; i < Input.touchCount; i++)
		        {
					if (GUIpedalLevo.guiTexture.HitTest(Input.GetTouch(i).position))
					{
		
	                    if (Input.GetTouch(i).phase == TouchPhase.Began)
	                    {
							peremPedal = -1;
		                }		                
		                if (Input.GetTouch(i).phase == TouchPhase.Ended)
	                    {			
							peremPedal = 0;		                
					    }
					}
				}
			}
		}
		
		else 
		{
			pedalPravo.SetActive(false);
			pedalLevo.SetActive(false);
		}
		
		KnopkiPovorotov();
 		peremKnopkiPovorotov = KnopkiPovorotov();
		
}
	
	/// <summary>
	/// Moves toward ±1 at 0.25 per second while a button is held, and back toward 0 at 0.4 per
	/// second once released. Example: holding from 0 reaches 1 after 4 s, and releasing from 1
	/// returns to 0 after 2.5 s. When the value is already at its target, the final branch returns
	/// it unchanged.
	/// </summary>
	float KnopkiPovorotov()
	{
		if (peremPedal>0 && peremPovorotov <= 1)
		{
		peremPovorotov = Mathf.MoveTowards(peremPovorotov, 1, 0.25f*Time.deltaTime);
		return peremPovorotov;
		}
		if (peremPedal<0 && peremPovorotov >= -1)
		{
		peremPovorotov = Mathf.MoveTowards(peremPovorotov, -1, 0.25f*Time.deltaTime);
		return peremPovorotov;
		}
			
		if (peremPedal==0 && peremPovorotov != 0)
		{
		peremPovorotov = Mathf.MoveTowards(peremPovorotov, 0, 0.4f*Time.deltaTime);	
		return peremPovorotov;
		}
		
		
		else
		{
			return peremPovorotov;
		}
	
	}
	
}
