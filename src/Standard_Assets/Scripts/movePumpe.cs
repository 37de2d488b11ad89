using UnityEngine;
using System;

//Description:
//This Script move the Pumpe left and right since the tilt of the device
//it looks a little bit twitchy (rucken)

[Serializable]
public class movePumpe : MonoBehaviour
{
	private Vector3 tilt;
	public Transform rampenL, rampenR;
	
	public movePumpe()
	{
		tilt = Vector3.zero;
	}
	
	//Wake-Up-Function
	public virtual void Awake()
	{
		//pos der pumpe auf 0,0,z setzen
		Vector3 tempPos = transform.position;
		tempPos.x = 0;
		transform.position = tempPos;
	}
	
	public virtual void FixedUpdate()
	{
		// Tilt in g is used directly as world x, with no smoothing, which causes the twitching.
		tilt.x = -Input.acceleration.y;
		
		//if pumpe is in min wanted area
		if(tilt.x < rampenL.transform.position.x)
		{
			Vector3 tempPos = transform.position;
			tempPos.x = rampenL.transform.position.x;
			transform.position = tempPos;
		}
		//if pumpe is in max wanted area
		else if(tilt.x > rampenR.transform.position.x)
		{
			Vector3 tempPos = transform.position;
			tempPos.x = rampenR.transform.position.x;
			transform.position = tempPos;
		}
		else
		{
			Vector3 tempPos = transform.position;
			tempPos.x = tilt.x;
			transform.position = tempPos;	
		}

	}
}
