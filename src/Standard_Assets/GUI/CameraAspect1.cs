/*
 * Chooses a field of view and a y and z position, keeping x, from the camera's aspect ratio, which
 * is sorted into bands from below 0.5859 up to 0.75. Awake and Start both apply it.
 */
using UnityEngine;
using System;

[Serializable]
public class CameraAspect1 : MonoBehaviour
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
		// Bands are tested from widest to narrowest. For example, 720x1280 gives 0.5625, which
		// fails the first four tests and takes the below-0.5859 branch.
		if(camera.aspect >= 0.66f && camera.aspect < 0.75f)
		{
			camera.fieldOfView = 30.5f;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.21f;
			tempPos.z = -1.444f;
			transform.position = tempPos;
		}
		else if(camera.aspect >= 0.625f && camera.aspect < 0.66f)
		{
			camera.fieldOfView = 32;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.204f;
			tempPos.z = -1.39f;
			transform.position = tempPos;
		}
		else if(camera.aspect >= 0.6f && camera.aspect < 0.625f)
		{
			camera.fieldOfView = 32.9f;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.197f;
			tempPos.z = -1.375417f;
			transform.position = tempPos;
		}
		else if(camera.aspect >= 0.5859f && camera.aspect < 0.6f)
		{
			camera.fieldOfView = 33;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.192f;
			tempPos.z = -1.4f;
			transform.position = tempPos;
		}
		else if(camera.aspect < 0.5859f)
		{
			camera.fieldOfView = 33.4f;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.193f;
			tempPos.z = -1.388f;
			transform.position = tempPos;
		}
		else
		{
			// Only aspects of 0.75 and wider reach this branch, for example 768x1024 at exactly
			// 0.75.
			camera.fieldOfView = 30;
			
			Vector3 tempPos = transform.position;
			tempPos.y = 0.1923f;
			tempPos.z = -1.525f;
			transform.position = tempPos;
		}
	}
}
