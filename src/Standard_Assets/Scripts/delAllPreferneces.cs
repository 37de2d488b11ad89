/*
 * Wipes every saved PlayerPrefs key, including eulaAccept and volume, when the scene starts.
 */
using UnityEngine;
using System;

[Serializable]
public class delAllPreferneces : MonoBehaviour
{
	public virtual void Start()
	{
		PlayerPrefs.DeleteAll();
	}
}
