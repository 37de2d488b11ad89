/*
 * Each frame sets this object's x angle to 73 plus 7 times accelerometer y, and its z angle to
 * 58.8 minus 7 times accelerometer x.
 */
using UnityEngine;

[System.Serializable]
public class rotateCaustics : MonoBehaviour 
{
	public virtual void Update() 
    {
		Vector3 angles = transform.eulerAngles;
		angles.x = 73 +(7*Input.acceleration.y);
		transform.eulerAngles = angles;
		
		angles = transform.eulerAngles;
		angles.z = 58.8f +(-7*Input.acceleration.x);
		transform.eulerAngles = angles;
	}
}
