/*
 * Draws a bottom-left button that switches the AudioSource volume between 1 and 0, with the green
 * texture at full volume and red otherwise.
 */
using UnityEngine;
using System;

[Serializable]
public class audio : MonoBehaviour
{
	private Texture audioTex;
	public Texture green;
	public Texture red;
	
	public virtual void Start () 
	{
		audioTex = green;
		GetComponent<AudioSource>().volume = 1;
	}
	
	public virtual void OnGUI () 
	{		
		// Checked on every GUI pass, so volume changes made elsewhere show up too; any volume
		// other than exactly 1 shows red.
		if(GetComponent<AudioSource>().volume == 1)
			audioTex = green;
		else
			audioTex = red;
		
		if(GUI.Button(new Rect(110, Screen.height- 100, 100, 100), audioTex))
		{
			if(GetComponent<AudioSource>().volume == 1)
			{
				GetComponent<AudioSource>().volume = 0; 
				audioTex = red;
			}
			else
			{
				GetComponent<AudioSource>().volume = 1;
				audioTex = green;
			}			
		}
	}
}
