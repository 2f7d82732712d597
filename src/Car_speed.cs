/*
 * Reports the attached rigidbody's current speed in kilometres per hour.
 */
using UnityEngine;

public class Car_speed : MonoBehaviour 

{
	//cкорость машины;
	
	
	public float CurrentSpeed
	{
		get
		{
			// Converts metres per second to km/h, so 10 m/s reads as 36.
			return rigidbody.velocity.magnitude * 3.6f;
		}
	}
	
	private void Start () 
	{
		
	}
	
	private void Update () 
	{
		
	}	
}
