/*
 * Pressing the device Menu key calls AnimateOptionsButtonToPosition on the attached ringForces.
 */
using UnityEngine;
using System;

[Serializable]
public class hardwareButtons : MonoBehaviour
{
	public virtual void OnGUI()
	{
		if(Input.GetKeyDown (KeyCode.Menu))
		{	
			((ringForces)(GetComponent(typeof(ringForces)))).AnimateOptionsButtonToPosition();
		}
	}
}
