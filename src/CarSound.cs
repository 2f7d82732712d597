using UnityEngine;

/// <summary>
/// The car's engine: engineRPM follows the speed of the car's Rigidbody, from idle when the car
/// stands.
/// </summary>
public class CarSound : MonoBehaviour
{
	public float engineRPM;
	float idleRPM = 800f;
	float rpmPerKmh = 40f;

	void Update ()
	{
		engineRPM = idleRPM + rigidbody.velocity.magnitude * 3.6f * rpmPerKmh;
	}
}
