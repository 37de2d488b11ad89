/*
 * On contact with a collider tagged becken, plays clip k at a volume derived from this body's
 * speed.
 */
using UnityEngine;
using System;

//Description:
//This Script play a sound when the ring collide the becken

[Serializable]
public class hitSound : MonoBehaviour
{
	public AudioClip k;
	public float volume;
	
	public virtual void OnCollisionEnter(Collision other)
	{
		if(other.collider.tag == "becken")
		{
			// Sound plays unless volume is saved as 0, and a missing key counts as on.
			if(PlayerPrefs.GetInt("volume", 1) !=0 || !PlayerPrefs.HasKey("volume"))
			{
				if(GetComponent<Rigidbody>().velocity.magnitude > 0.1f)
				{
					// Volume is speed times 0.3, so 2 m/s gives 0.6. Speeds of 0.1 or less stay
					// silent and reset volume to 0.
					volume = GetComponent<Rigidbody>().velocity.magnitude*0.3f;
					GetComponent<AudioSource>().volume = volume;
					GetComponent<AudioSource>().clip = k;
					GetComponent<AudioSource>().Play();
				}
				else
					volume = 0;
			}
		}
	}
}
