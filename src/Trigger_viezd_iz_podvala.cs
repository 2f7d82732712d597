/*
 * On trigger entry, switches the camera to VertexLit with a 550 far plane and dims the speedometer
 * needles to dark grey. It hides the instrument panel and headlights, disables ScriptSvetOff and
 * enables ScriptSvetOn.
 */
using UnityEngine;

public class Trigger_viezd_iz_podvala : MonoBehaviour 
{
public GameObject myCamera;
public Material strelkiSpidometra;
public GameObject myPribornayapanel;
public GameObject myFari;
public GameObject ScriptSvetOn;
public GameObject ScriptSvetOff;
Color32 strelkaOff = new Color32(30, 30, 30, 255);

void OnTriggerEnter()
{
myCamera.camera.renderingPath = RenderingPath.VertexLit;
myCamera.camera.farClipPlane = 550;
strelkiSpidometra.color = strelkaOff;
myPribornayapanel.SetActive(false);
myFari.SetActive(false);
ScriptSvetOff.SetActive(false);
ScriptSvetOn.SetActive(true);
}	
	
}
