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
		if(camera.aspect >= 0.66f && camera.aspect < 0.75f)
		{
			camera.fieldOfView = 30.5f;
			
			float cameraHeight = 0.21f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.444f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;
		}
		else if(camera.aspect >= 0.625f && camera.aspect < 0.66f)
		{
			camera.fieldOfView = 32;
			
			float cameraHeight = 0.204f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.39f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;
		}
		else if(camera.aspect >= 0.6f && camera.aspect < 0.625f)
		{
			camera.fieldOfView = 32.9f;
			
			float cameraHeight = 0.197f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.375417f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;	
		}
		else if(camera.aspect >= 0.5859f && camera.aspect < 0.6f)
		{
			camera.fieldOfView = 33;
			
			float cameraHeight = 0.192f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.4f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;	
		}
		else if(camera.aspect < 0.5859f)
		{
			camera.fieldOfView = 33.4f;
			
			float cameraHeight = 0.193f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.388f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;
		}
		else
		{
			camera.fieldOfView = 30;
			
			float cameraHeight = 0.1923f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.525f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;
		}
	}
}
