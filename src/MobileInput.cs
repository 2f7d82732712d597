using UnityEngine;

/// <summary>
/// The car's touch controls: gas, reverse and brake, which the engine and ending scripts hold.
/// </summary>
public class MobileInput : MonoBehaviour
{
	public static int vpered;
	public static int nazad;
	public static int tormoz;
}
