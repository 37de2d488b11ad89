/*
 * Shows on the attached GUIText the average frame rate, scaled by Time.timeScale, over each
 * updateInterval window.
 */
using UnityEngine;
using System;

//displayed the fps
[Serializable]
public class FPS : MonoBehaviour
{
    public FPS()
    {
        updateInterval = 0.25f;
    }
	
	public float updateInterval;
	
	private float accum;
	private int frames;
	private float timeleft;
	
	public virtual void Start()
	{
		// Without a GUIText, the script disables itself so Update never runs.
		if( !GetComponent<GUIText>() )
		{
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	public virtual void Update()
	{
		timeleft -= Time.deltaTime;
		// A 0.02 s frame at normal speed adds 50; at timeScale 0 it adds 0.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Zeit-Intervall-Interupt
		if( timeleft <= 0.0 )
		{
			// Averages the per-frame rates, so rates of 50 and 25 show 37.50.
			GetComponent<GUIText>().text = (accum/frames).ToString("f2");
			
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
