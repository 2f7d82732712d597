/*
 * Sets the speedometer needle material to grey (75, 75, 75) and zeroes
 * Trigger_povoroti_rulia.peremDvizhenieVpered at level start.
 */
using UnityEngine;

public class Script_start_level1 : MonoBehaviour {
	
	private Color32 strelkaOn = new Color32 (75, 75, 75, 255);
	public Material strelkiSpidometra;
	
	void Start () { 
	
		strelkiSpidometra.color = strelkaOn;
		Trigger_povoroti_rulia.peremDvizhenieVpered=0;
	
	}
			
}
