/*
 * Battery needle for starting the engine. Each physics step while perem is 0, there is a 20%
 * chance the needle jumps to posY = value × 500, with the car needle drawn 26 degrees behind.
 * Otherwise posY keeps its last value. A Began touch on the start button, while not paused, checks
 * posY. Between 45 and 75 it activates the headlights-on start script; any other value activates
 * the restart script. Either path deactivates this script.
 */
using UnityEngine;

public class StrelkaAKB : MonoBehaviour {
	
	public GameObject ScriptStrelkaAKB;
	public GameObject panelAKB;
	
	public GUITexture EngineStart;
	
	public Transform StrelkaCar;
	public Transform StrelkaDisplay;
	
	public GameObject ScriptIarkostFariVkl;
	public GameObject ScriptRestartEngine;
	
	Quaternion peremTransform;
	Quaternion peremTransform2;
	
	public float posY;
	int perem;
	
	float factor = 500;
	
	void start()
	{
		perem = 0;
	}
	
	void FixedUpdate()

	{		
	 // The panel is re-shown every step because the restart script hides it each frame.
	 panelAKB.SetActive(true);
	
	 if(perem == 0)
	  {
	   float randomValue = Random.value;
	   if (randomValue <= 0.2)
	   {
		   // randomValue is at most 0.2, and ×500 gives at most 100 degrees; about 30% of the
		   // jumps land in the start window.
		   posY = randomValue * factor;
		   
	       peremTransform = Quaternion.Euler(0,posY,0);
           peremTransform2 = Quaternion.Euler(0,posY - 26,0);
	       StrelkaDisplay.transform.localRotation = peremTransform;
	       StrelkaCar.transform.localRotation = peremTransform2;
	   }
	      
	   }
	
		 if (Input.touches.Length <= 0) 
		    {
		        return;
			}
		
			else if (Menu_pause.peremMenuPause == 0)
			{
				
		        for(int i = 0; i < Input.touchCount; i++)
		        {
					if (EngineStart.guiTexture.HitTest(Input.GetTouch(i).position))
					{
		
	                    if (Input.GetTouch(i).phase == TouchPhase.Began)
	                    {
							// perem is reset to 0 on both branches below, so the needle keeps
							// jumping whenever this script is reactivated.
							perem = 1;
							
						    if (posY > 45 & posY < 75) 
							{
								ScriptIarkostFariVkl.SetActive(true);
								perem = 0;
								ScriptStrelkaAKB.SetActive(false);
							}
						    else
						    {
								ScriptRestartEngine.SetActive(true);
								perem = 0;
								ScriptStrelkaAKB.SetActive(false);
						    }
		                }
					}
				}
			}
		
		}
	}
