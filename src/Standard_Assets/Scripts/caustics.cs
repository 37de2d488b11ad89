using UnityEngine;
using System.Collections;
using System;

//Description:
//This Script make the Projection of the caustics on the becken

[Serializable]
public class caustics : MonoBehaviour
{
	//Variables
	public	Material	causticsProjector;
	private Texture 	causticsTexture;
	public float        movieSpeed;
	
	public caustics()
	{
		movieSpeed = 0.04f;
	}
	
	//In Local Coroutine-Function Switch the background-shadow for showing the caustics
    public virtual IEnumerator PlayThisMovie() //a local Coroutine-Function -> Jump in the Update at the end to go on at this position
    {
		// Loads caustics_1 to caustics_50; at 0.04 s each one pass takes 2 s.
		for(int frame = 1; frame < 51; frame++)
		{	
			causticsTexture = (Texture)Resources.Load("caustics_" + frame.ToString());
			causticsProjector.SetTexture("_ShadowTex", causticsTexture);
			// WaitForSeconds follows Time.timeScale, so the caustics freeze while the menu pauses
			// the game.
			yield return new WaitForSeconds(movieSpeed);
		}
	}
	
	public virtual void Update()
	{
		StartCoroutine(PlayThisMovie());
	}
}
