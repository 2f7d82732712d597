/*
 * Slides the object along local X from -0.8 to -0.45 at 0.3 units per second.
 */
using UnityEngine;

public class Ryka_teni : MonoBehaviour 
{
	float perem = -0.8f;
	
	void Update ()
	{
		perem = Mathf.MoveTowards(perem, -0.45f, 0.3f * Time.deltaTime);
		transform.localPosition = new Vector3(perem, 1.07f, 0.68f);
	}
}
