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
		if(camera.aspect < 9.0f/16.0f)
		{
			float cameraHeight = 0.2468371f;
			Vector3 tempPos = transform.position;
			tempPos.y = cameraHeight;
			transform.position = tempPos;
			
			float cameraHeightZ = -1.579433f;
			Vector3 tempPos2 = transform.position;
			tempPos2.z = cameraHeightZ;
			transform.position = tempPos2;
		}
	}
}
