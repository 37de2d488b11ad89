/*
 * Holds a public field i that is set to 1 when the component starts.
 */
using UnityEngine;
using System;

[Serializable]
public class emptyPumpForceTrigger : MonoBehaviour
{
	public int i;
			
	public virtual void Start () 
	{
		i=1;
	}
}
