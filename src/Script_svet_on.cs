/*
 * Restores daylight every frame. Ambient light is set straight to (30, 30, 30), and the four
 * lights ease toward 0.2 intensity at 0.1 per second, all copying the first light's value.
 */
using UnityEngine;

public class Script_svet_on : MonoBehaviour {

	public Light SolnceKpp1;
	public Light SolnceKpp2;
	public Light SolnceKpp3;
	public Light SolnceKpp4;
	
	float iarkost;
	
	float peremSpeed = 0.1f;
	
	private Color32 amblightperem = new Color32 (30, 30, 30, 255);
	
	void Update () {

		RenderSettings.ambientLight = amblightperem;
		
		iarkost = SolnceKpp1.intensity;
		iarkost = Mathf.MoveTowards (iarkost, 0.2f, peremSpeed*Time.deltaTime);
		SolnceKpp1.intensity = iarkost;
		SolnceKpp2.intensity = iarkost;
		SolnceKpp3.intensity = iarkost;
		SolnceKpp4.intensity = iarkost;
		}
}
