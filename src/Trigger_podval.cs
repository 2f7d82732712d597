using UnityEngine;

/// <summary>
/// The basement trigger; Script_restart_engine stalls the engine only while its flag is 0.
/// </summary>
public class Trigger_podval : MonoBehaviour
{
	public static int peremennaiaTriggerPodval;
}
