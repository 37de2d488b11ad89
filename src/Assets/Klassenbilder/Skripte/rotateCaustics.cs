using UnityEngine;

[System.Serializable]
public class rotateCaustics : MonoBehaviour 
{
    public rotateCaustics()
    {
    }

	public virtual void Update() 
    {
		var r = 73 +(7*Input.acceleration.y);
		var _angles                                                                  =                              transform.eulerAngles;
		_angles.x = r;
		transform.eulerAngles = _angles;
		
		var u = 58.8f +(-7*Input.acceleration.x);
		var _angles1                                                                  =                              transform.eulerAngles;
		_angles1.z = u;
		transform.eulerAngles = _angles1;
	}

	public virtual void Main () {	}
}
