/*
 * Prepares the dark basement level. It switches the camera to vertex-lit rendering and dims both
 * the needle colour and the ambient light to (30, 30, 30). It also applies the basement wall
 * texture and zeroes Trigger_povoroti_rulia.peremDvizhenieVpered.
 */
using UnityEngine;

public class Script_start_level2 : MonoBehaviour {

	public GameObject myCamera;
	
	private Color32 strelkaOff = new Color32 (30, 30, 30, 255);
	public Material strelkiSpidometra;
	
	public Material stenaVpodvale;
	public Texture texturaStenaVpodvale;

	private Color32 myambientLight = new Color32 (30, 30, 30, 255);
	
	void Start () 
	
	{ 
		myCamera.camera.renderingPath = RenderingPath.VertexLit;
		strelkiSpidometra.color = strelkaOff;
		RenderSettings.ambientLight = myambientLight;
		stenaVpodvale.mainTexture = texturaStenaVpodvale;
		Trigger_povoroti_rulia.peremDvizhenieVpered=0;
	
	}
}
