/*
 * Fades the scene to dark every frame. Ambient light moves toward (10, 10, 10) by a 0.5·deltaTime
 * lerp factor, an easing that slows as it nears the target. The four lights drop toward 0
 * intensity at 0.1 per second, all copying the first light's value.
 */
using UnityEngine;

public class Script_svet_off : MonoBehaviour {
	
	public Light SolnceKpp1;
	public Light SolnceKpp2;
	public Light SolnceKpp3;
	public Light SolnceKpp4;
	
	float iarkost;
	
	float peremSpeed = 0.1f;
	float peremSpeed1 = 0.5f;
	
	private Color32 amblightperem = new Color32 (10, 10, 10, 255);
		
	void Update () {
		
		Color amblight = RenderSettings.ambientLight;		
		amblight = Color32.Lerp(amblight, amblightperem, peremSpeed1*Time.deltaTime);
		RenderSettings.ambientLight = amblight;
		
		iarkost = SolnceKpp1.intensity;
		// An intensity of 0.2 reaches 0 after 2 s.
		iarkost = Mathf.MoveTowards (iarkost, 0, peremSpeed*Time.deltaTime);
		SolnceKpp1.intensity = iarkost;
		SolnceKpp2.intensity = iarkost;
		SolnceKpp3.intensity = iarkost;
		SolnceKpp4.intensity = iarkost;


	}
}
