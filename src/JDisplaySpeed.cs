/*
 * Sets the needle's Y rotation each frame to car speed times factor, in degrees.
 */
using UnityEngine;


public class JDisplaySpeed : MonoBehaviour 
{
	public Car_speed car;
	public float factor = 1.2f;

    void Start() 
	{
	}

	void Update ()
	{
		transform.localRotation = Quaternion.Euler(0, car.CurrentSpeed * factor, 0);
	}


}
