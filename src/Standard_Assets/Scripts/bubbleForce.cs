/*
 * On any collision, pulls the other Rigidbody toward the world origin with a negative explosion
 * force that reaches only bodies within radius.
 */
using UnityEngine;
using System;

[Serializable]
public class bubbleForce : MonoBehaviour
{
	public float power, radius, upModifier;
	public GameObject[] ringArr;

	public bubbleForce()
	{
		power = -30.0f;
		radius = 5;
		upModifier = 0.5f;
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		collision.gameObject.GetComponent<Rigidbody>().AddExplosionForce(-9.8f, new Vector3(0, 0, 0), radius, -0.15f);
	}
}
