/*
 * On trigger entry, switches the camera to Forward rendering with a 250 far plane and brightens
 * the speedometer needles. It shows the instrument panel and headlights, disables ScriptSvetOn and
 * enables ScriptSvetOff.
 */
using UnityEngine;

public class Trigger_zaezd_v_podval : MonoBehaviour 
{
public GameObject myCamera;
public Material strelkiSpidometra;
public GameObject myPribornayaPanel;
public GameObject myFari;
public GameObject ScriptSvetOn;
public GameObject ScriptSvetOff;
Color32 strelkaOn = new Color32(75, 75, 75, 255);

void OnTriggerEnter()
{
myCamera.camera.renderingPath = RenderingPath.Forward;
myCamera.camera.farClipPlane = 250;
strelkiSpidometra.color = strelkaOn;
myPribornayaPanel.SetActive(true);
myFari.SetActive(true);
ScriptSvetOn.SetActive(false);
ScriptSvetOff.SetActive(true);
}
}
