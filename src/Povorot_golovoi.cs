/*
 * Turns the driverPos view using the left and right touch buttons, or the
 * "PovorotGoloviHorizontal" axis when there are no touches. In LateUpdate, PovorotH computes yaw
 * and then PovorotV computes pitch from the same inputs: left lowers pitch toward 8 degrees and
 * right raises it toward 12. Both methods share curr_time, a countdown that is reset while a
 * button is held. About 3 seconds after release, the view eases back to center. Yaw steps one
 * degree per frame and stops at -49 or 99.
 */
using UnityEngine;

public class Povorot_golovoi : MonoBehaviour 
{
	public Transform driverPos;
	float peremPovorotGoloviH;
	float peremPovorotGoloviV;

	public GUITexture GuiPravo;
	public GUITexture GuiLevo;

	float peremH;
	float peremV;
	float peremSpeed = 300.0f;
	float peremSpeed1 = 20.0f;
	float angleH;

	float repeat_time = 1.5f;
	float curr_time;

	void Start()
	{
		// Starting at repeat_time × 2 = 3 seconds makes the first return to center wait the full
		// delay.
		curr_time = repeat_time*2;
	}

	float PovorotH()
	{
		//Горизонтальный поворот при помощи кнопок
		if (Input.touches.Length <= 0) 
		{
			// Axis path: the value is clamped to -1..1, and any nonzero value acts like a held
			// button.
			peremPovorotGoloviH = Mathf.Clamp(Input.GetAxis ("PovorotGoloviHorizontal"), -1, 1);
		}
		else
		{
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				// Began sets the direction and Ended clears it, so a touch held on the button
				// keeps turning.
				if(GuiPravo.guiTexture.HitTest(Input.GetTouch(i).position))
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began)
					{
						peremPovorotGoloviH = 1.0f;
					}
					
					if(Input.GetTouch(i).phase == TouchPhase.Ended)
					{
						peremPovorotGoloviH = 0.0f;
					}
				}
			}

			for(int i = 0; i < Input.touchCount; ++i) 
			{
				if(GuiLevo.guiTexture.HitTest(Input.GetTouch(i).position)) 
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						peremPovorotGoloviH = -1.0f;
					}
					
					if(Input.GetTouch(i).phase == TouchPhase.Ended) 
					{
						peremPovorotGoloviH = 0.0f;
					}
				}
			}
		}
		//Влево
		if (peremPovorotGoloviH < 0.0f) 
		{
			curr_time = repeat_time*2;
			// Post-decrement, so peremH takes the angle before the step and trails angleH by one
			// degree. The step is per frame, so the speed depends on frame rate.
			peremH = (angleH--);
			// Trace: angleH at -49 gives peremH = -49 and angleH = -50. angleH is then reset to
			// -49, and the method falls through to return -49, so the yaw holds there. The right
			// side holds at 99 in the same way.
			if (angleH == -50.0f)
			{
				angleH = -49.0f;
			}
			else 
			{
				return peremH;
			}

		}
		//Вправо
		if (peremPovorotGoloviH > 0.0f) 
		{
			curr_time = repeat_time*2;
			peremH = (angleH++);
			if (angleH == 100.0f)
			{
				angleH = 99.0f;
			}
			else 
			{
				return peremH;
			}
		}
		//Остановка
		if(peremPovorotGoloviH == 0.0f && peremH != 0.0f)
		{
			curr_time -= Time.deltaTime;  
			if (curr_time <= 0) 
			{
				angleH = 0.0f;
				peremH = Mathf.MoveTowards (peremH, 0.0f, peremSpeed * Time.deltaTime);
				return peremH;
			}
		}
		return peremH;
	}

	float PovorotV()
	{
		//Вертикальный поворот головы при помощи кнопок
		if (Input.touches.Length <= 0) 
		{
			peremPovorotGoloviV = Mathf.Clamp(Input.GetAxis ("PovorotGoloviHorizontal"), -1, 1);
		} 
		else 
		{
			for (int i = 0; i < Input.touchCount; ++i) 
			{
				if(GuiLevo.guiTexture.HitTest(Input.GetTouch(i).position)) 
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						peremPovorotGoloviV = -1.0f;
					}
					
					if(Input.GetTouch(i).phase == TouchPhase.Ended) 
					{
						peremPovorotGoloviV = 0.0f;
					}
				}
			}

			for(int i = 0; i < Input.touchCount; ++i) 
			{
				if(GuiPravo.guiTexture.HitTest(Input.GetTouch(i).position)) 
				{
					if(Input.GetTouch(i).phase == TouchPhase.Began) 
					{
						peremPovorotGoloviV = 1.0f;
					}
					
					if(Input.GetTouch(i).phase == TouchPhase.Ended) 
					{
						peremPovorotGoloviV = 0.0f;
					}
				}
			}
		}

		//Назад
		if (peremPovorotGoloviV < 0.0f) 
		{
			curr_time = repeat_time*2;
			// Moving back approaches 8 degrees at 20 per second. Moving forward approaches 12 at
			// 300 per second and does not reset curr_time.
			peremV = Mathf.MoveTowards (peremV, 8.0f , peremSpeed1 * Time.deltaTime);
			return peremV;
		}
		//Вперед
		if (peremPovorotGoloviV > 0.0f) 
		{
			peremV = Mathf.MoveTowards (peremV, 12.0f , peremSpeed * Time.deltaTime);
			return peremV;
		}
		//Остановка
		if(peremPovorotGoloviV == 0.0f && peremV != 0.0f)
		{
			// PovorotH also decrements curr_time in the same frame when its yaw is off center, so
			// the delay can run out up to twice as fast.
			curr_time -= Time.deltaTime;  
			if (curr_time <= 0) 
			{
				peremV = Mathf.MoveTowards (peremV, 0.0f, peremSpeed1 * Time.deltaTime);
				return peremV;
			}
		}
		return peremV;
	}

	void LateUpdate()
	{
		{
			float peremPovH = PovorotH ();
			float peremPovV = PovorotV ();
			// The X angle is the pitch from PovorotV, and the Y angle is the yaw from PovorotH.
			driverPos.transform.localRotation = Quaternion.Euler(peremPovV, peremPovH, 0);
		}
	}
}
