/*
 * Shows a thank-you label and quits the application about one second after the scene starts.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class thankYou : MonoBehaviour {

	private int h,w;
	
	public GUISkin blubberSkin;
	
	
	public bool ausDieMaus = false;
	
	// Use this for initialization
	
	public void  Start () {
		// Time scale is reset to 1 because WaitForSeconds in Quit counts scaled time, and at 0 the
		// wait would never end.
		Time.timeScale = 1;
		h = Screen.height;
		w = Screen.width;

	}
	
	public void  Awake () {
		Time.timeScale = 1;

	}
	// Update is called once per frame
	
	public void  Update () {
		
		
		
		StartCoroutine(Quit ());
		
		
 		if(ausDieMaus)
		{
			Application.Quit();		
		}
		
	}
	
	
	public virtual IEnumerator Quit (){
		yield return new WaitForSeconds (1);
 		
 		ausDieMaus = true;
	}
	
	public void  OnGUI () {
		GUI.skin = blubberSkin;
		
		GUI.Label(new Rect(0, h/4, w, h/10), "Thank you for playing\nWater Bubble Ring Toss");
		

	}
}
