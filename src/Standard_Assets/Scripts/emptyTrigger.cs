/*
 * Stores a public int i and sets it to 1 in Start.
 */
using UnityEngine;
using System;

[Serializable]
public class emptyTrigger : MonoBehaviour
{
	public int i;
			
	public virtual void Start () 
	{
		i=1;
	}
}
