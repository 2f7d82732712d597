using UnityEngine;

/// <summary>
/// The car's forward movement and steering flags, shared by the level scripts.
/// </summary>
public class Trigger_povoroti_rulia : MonoBehaviour
{
	public static int peremDvizhenieVpered;
	public static int peremPovoritiRulia;
}
