/*
 * Turns a needle about its local Y axis by the smoothed engine RPM of carPRM. While the static
 * MyengineIdleRPM is 1, the scale fades toward zero.
 */
using UnityEngine;

public class JDisplayRPM : MonoBehaviour 
{
	public CarSound carPRM;

	private float reading;

	public float factor = 0.0372f;

	public static int  MyengineIdleRPM = 0;

	void Start ()
	{ 
		MyengineIdleRPM = 0;
	}

	void Update ()
	{
		float engineRPM = carPRM.engineRPM;

		// Keeps 80% of the old angle each frame. Example: starting from 0 at 1000 RPM, the needle
		// moves to 0.2 × 37.2 = 7.44 degrees.
		reading = 0.8f * reading + 0.2f * (engineRPM * factor);
		transform.localRotation = Quaternion.Euler (0, reading, 0);

		if (MyengineIdleRPM == 1) 
		{
			factor = Mathf.MoveTowards(factor, 0f, 0.015f * Time.deltaTime);
		}
		else
		{
			factor = 0.0372f;
		}
	}
}
