/*
 * Spins a cylinder about its vertical axis by 10 degrees per physics step, keeping X fixed at 270.
 * At Unity's default 0.02 s fixed step this is 500 degrees per second.
 */
using UnityEngine;

public class Script_veter_pil : MonoBehaviour {
	
	public GameObject veterPilObject;
	public Transform veterPilCylinder;
		
	float perem;
	int i;
	
	void FixedUpdate () 
	
	{
	 perem = 10*i++;
	 veterPilCylinder.transform.rotation = Quaternion.Euler(270, perem, 0); 
	}
}
