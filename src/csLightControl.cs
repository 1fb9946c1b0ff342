/*
 * Fades a light out: after Delay seconds it lowers intensity by Down per second and clamps at
 * zero, so intensity 2 with Down 1 is dark 2 seconds after the delay.
 */
using UnityEngine;

public class csLightControl : MonoBehaviour {

	public Light _lihgt;
	private float _time;
	public float Delay = 0.5f;
	public float Down = 1.0f;

	void Update () {
		_time += Time.deltaTime;

		if(_time > Delay)
		{

			if(_lihgt.intensity > 0.0f)
			{

				_lihgt.intensity -= Time.deltaTime * Down;

			}
			if(_lihgt.intensity <= 0.0f)
			{

                _lihgt.intensity = 0.0f;
                

            }
		}
		
	}
}
