/*
 * Only sets its public field i to 1 on Start and does nothing else.
 */
using UnityEngine;
using System;

[Serializable]
public class emptyTascheTrigger : MonoBehaviour
{
	public int i;
			
	public virtual void Start () 
	{
		i=1;
	}
}
