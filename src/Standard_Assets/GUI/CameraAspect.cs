/*
 * Moves the object to a fixed y and z, keeping x, when its camera is narrower than 9:16; Awake and
 * Start both run this check.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraAspect : MonoBehaviour
{

	//Use this for initialization
    public virtual void Start()
 	{
		CameraPos();
 	}

    public virtual void Awake()
    {
        CameraPos();
    }

    public virtual void CameraPos()
    {
		// Aspect is width over height, so a 1080x2340 screen gives about 0.46, which is below
		// 0.5625 and moves the object.
		if(camera.aspect < 9.0f/16.0f)
		{
			Vector3 tempPos = transform.position;
			tempPos.y = 0.2468371f;
			tempPos.z = -1.579433f;
			transform.position = tempPos;
		}
	}
}
