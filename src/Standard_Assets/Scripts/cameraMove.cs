/*
 * Each frame, maps device acceleration into tilt: acceleration y goes to x and negated x goes to
 * z, each clamped to ±0.5, so x = 0.8 gives z = -0.5.
 */
using UnityEngine;
using System;

[Serializable]
public class cameraMove : MonoBehaviour
{
	private Vector3 tilt;
	private float clampTilt;
	
	public cameraMove()
	{
		tilt = Vector3.zero;
		clampTilt = 0.5f;
	}

	public virtual void Update()
	{
		//x-Achse
		tilt.x = Mathf.Clamp(Input.acceleration.y, -clampTilt, clampTilt);
		//z-Achse
		tilt.z = Mathf.Clamp(-Input.acceleration.x, -clampTilt, clampTilt);
	}
}
