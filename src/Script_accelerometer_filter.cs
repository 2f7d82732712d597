/*
 * Smooths the device's sideways tilt (the accelerometer x axis) with a simple low-pass filter. The
 * filtered value is published in peremAccelFilter after every frame.
 */
using UnityEngine;

public class Script_accelerometer_filter : MonoBehaviour {
	
		public static float peremAccelFilter;

	 	float AccelerometerUpdateInterval = 1.0f / 60.0f;
     	float LowPassKernelWidthInSeconds = 0.2f;
		
		Vector3 lowPassValue = Vector3.zero;
		
	void Start () {
		
		// Seeding the filter with the current reading keeps it from easing in from zero on the
		// first frames.
		lowPassValue = Input.acceleration;
		peremAccelFilter = 0;
		
	}
	
	void LateUpdate () {
		
		LowPassFilterAccelerometer();
		peremAccelFilter = LowPassFilterAccelerometer().x;
		
	}
	 
	Vector3 LowPassFilterAccelerometer() {
	    
        // (1/60)/0.2 ≈ 0.083, so each call moves the filtered x about 8.3% of the way toward the
        // new reading. Only x is filtered; y and z keep their start values.
        float lowPassFilterFactor = AccelerometerUpdateInterval / LowPassKernelWidthInSeconds;
        lowPassValue.x = Mathf.Lerp(lowPassValue.x, Input.acceleration.x, lowPassFilterFactor);
        return lowPassValue;
        
    }
}
