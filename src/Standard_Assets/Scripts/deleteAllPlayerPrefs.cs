/*
 * Clears all PlayerPrefs on Start, removing the stored eulaAccept and volume values.
 */
using UnityEngine;
using System;

[Serializable]
public class deleteAllPlayerPrefs : MonoBehaviour
{
	//Functions
	public virtual void Start()
	{
		PlayerPrefs.DeleteAll();
	}
}
