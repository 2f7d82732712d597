/*
 * On each physics step, moves zheleznaiaDver's Y angle from 50 toward 0 at 14 degrees per second,
 * which takes about 3.6 seconds. The same steps pin the other two transforms to fixed poses.
 */
using UnityEngine;

public class ScriptDver : MonoBehaviour 
{

	public Transform zheleznaiaDver;
	public Transform zheleznaiaDverCex;
	public Transform vorotaHimprom;

	float perem = 50.0f;
	float peremSpeed = 14.0f;

	void FixedUpdate()
	{
		perem = Mathf.MoveTowards (perem, 0.0f, peremSpeed * Time.deltaTime);
		zheleznaiaDver.transform.rotation = Quaternion.Euler (270, perem, 0);
		zheleznaiaDverCex.transform.rotation = Quaternion.Euler (270, 300, 0);
		vorotaHimprom.transform.localPosition = new Vector3(1226.144f, 3.261840f, 142f);
	}
}
