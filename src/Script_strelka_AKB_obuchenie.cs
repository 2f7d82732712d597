/*
 * Tutorial battery needle. Update holds the brake every frame. FixedUpdate sweeps the needle from
 * posY toward 70 degrees at 8 degrees per second, then handles the start button. A touch while
 * posY is between 45 and 75 activates the engine-start script; any other value activates the
 * restart script and resets posY to 0. Either path deactivates this script.
 */
using UnityEngine;

public class Script_strelka_AKB_obuchenie : MonoBehaviour {
	
	public GameObject ScriptStrelkaAkbObuchenie;
	
	public GUITexture EngineStart;
	
	public Transform StrelkaCar;
	public Transform StrelkaDisplay;
	
	public GameObject ScriptRestartEngineObuchenie;
	public GameObject ScriptStartEngineObuchenie;
	
	Quaternion peremTransform;
	Quaternion peremTransform2;
	
	/// <summary>
	/// Needle angle in degrees. It is public, so its starting value can be set per instance.
	/// </summary>
	public float posY;
	int perem;
		
	void start()
	{
		perem = 0;
	}
	
	void Update()
	{		
		MobileInput.vpered = 0;
		MobileInput.nazad = 0;
		MobileInput.tormoz = 1;
	}
	
	void FixedUpdate()

	{			
	 if(perem == 0 && posY < 70)
	  {
	  // From 0, the needle needs 45/8 ≈ 5.6 s to enter the start window, so an earlier press leads
	  // to the restart path.
	  posY = Mathf.MoveTowards (posY, 70, 8*Time.deltaTime);
	  peremTransform = Quaternion.Euler(0,posY,0);
	  // The car-mounted needle is drawn 14 degrees behind the display needle.
	  peremTransform2 = Quaternion.Euler(0,posY-14,0);
	  StrelkaDisplay.transform.localRotation = peremTransform;
	  StrelkaCar.transform.localRotation = peremTransform2;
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
							perem = 1;
		                }
					    // This check runs for a touch in any phase over the button, not only
					    // Began.
					    if (posY > 45 & posY < 75) 
						{
							ScriptStartEngineObuchenie.SetActive(true);
							perem = 0;
							ScriptStrelkaAkbObuchenie.SetActive(false);
						}
					    else
					    {
							ScriptRestartEngineObuchenie.SetActive(true);
					        posY = 0;
							perem = 0;
							ScriptStrelkaAkbObuchenie.SetActive(false);
					    }
					}
				}
			}
		}
	}
