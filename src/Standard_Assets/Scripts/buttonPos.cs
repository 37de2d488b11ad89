/*
 * Each frame, pins this object to a fixed screen point in front of cam.
 */
using UnityEngine;
using System;

[Serializable]
public class buttonPos : MonoBehaviour
{
	public Camera cam;
	
	public virtual void Update()
	{
		transform.position = cam.ScreenToWorldPoint(new Vector3(230.0f, 260.0f,1.4f)); 
	}
}
