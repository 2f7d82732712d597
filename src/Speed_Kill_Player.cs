/*
 * Converts the car's speed from m/s to km/h and publishes it in peremSpeed. The collision trigger
 * is active only at or above speedAvaria. Example: 25 m/s gives 90 km/h, which is at least 80, so
 * the trigger is enabled.
 */
using UnityEngine;

public class Speed_Kill_Player : MonoBehaviour {
	
	public GameObject Collider_Trigger_Car;
	public GameObject Car;
	public static int speedAvaria = 80;
	public static float peremSpeed;
	
	public float CurrentSpeed{get{ return Car.rigidbody.velocity.magnitude * 3.6f;}}

	void Start () {
		Collider_Trigger_Car.SetActive(false);
	}
	
	void Update () {
		peremSpeed = CurrentSpeed;
		   
		if (CurrentSpeed < speedAvaria)
		{
		Collider_Trigger_Car.SetActive(false);
		}
		else
		{
		Collider_Trigger_Car.SetActive(true);
		}													
		}
	}
