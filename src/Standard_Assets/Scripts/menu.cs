using UnityEngine;
using System;

[Serializable]
public class menu : MonoBehaviour
{
	private int 	h, w;
	private	string	volume, volumeOn, volumeOff;
	
	private int 	volButtonY;
	
	private float 	hAni, wAni;
	private bool 	inOut;
	private float   grHeight, groupX;
	
	//Actions
	private bool	resetGame, quitGame, continueGame, quitText;
	
	//Variables for Screensize
	public GUISkin 	guiSkin;
	
	//hand
	public Texture lHandRed;
	public Texture lHandGreen;
	public Texture rHandRed;
	public Texture rHandGreen;
	private Texture lHand;
	private Texture rHand;
	
	//menubasepos
	public GameObject basisTopPosition;
	
	public menu()
	{
		grHeight = 200;
	}
		
	//Functions
	public virtual void Start ()
	{
		//Screensaver -> system setting
		Screen.sleepTimeout = SleepTimeout.SystemSetting; 
		
		//Variables
		h = Screen.height;
		w = Screen.width;
		// The group starts below the screen and slides up 300 px.
		hAni = h;
		
		//Hardre Button Event Off
		((hardwareButtons)(GetComponent(typeof(hardwareButtons)))).enabled = false;
		
		//Text Variables
		volumeOn = "Sound On";
		volumeOff = "Sound Off";

		//Button-Actions
		volume = volumeOff;
		
		//Set-Up the Audio
		GetComponent<AudioSource>().volume = 1;
		
		//Actions
		//Button
		if(Screen.width <= 480)
			volButtonY = 300;
		else if(Screen.width > 480 && Screen.width <= 728)
			volButtonY = 330;
		else
			volButtonY = 350;
			

		//Hand
		if(PlayerPrefs.GetString("hand") == "r")
		{	//right Hand red, left Hand green
			rHand = rHandGreen;
			lHand = lHandRed;
		}
		else
		{	//right Hand green, left Hand red
			rHand = rHandRed;
			lHand = lHandGreen;
		}
	}
	
	public virtual void Awake()
	{
		//Screensaver -> system setting
		Screen.sleepTimeout = SleepTimeout.SystemSetting; 
	}

	public virtual void Update()
	{
		//if the main menu is called, animate the menu-button in their positions
		if(!inOut && !quitGame)
		{
			AnimateButtonsToPosition();
		}	
		//if the menu-buttons have to go into the ground, animate the menu-buttons from their positions
		else if(inOut)
		{
			AnimateButtonsFromPosition();
			//if the menu-buttons are in the ground, back to menu and do the actions
			if(hAni == h && wAni == 0)
			{
				//Hardre Button Event On
				((hardwareButtons)(GetComponent(typeof(hardwareButtons)))).enabled = true;
				
				if(resetGame)
				{	
					// Reloads the first scene, so all menu state starts fresh.
					Application.LoadLevel(0);
					inOut = false;
				}
				else if(quitGame)
				{
					Quit();
				}
				else if(continueGame)
				{
					((ringForces)(GetComponent(typeof(ringForces)))).enabled = true;
					
					enabled = false;
					inOut = false;
				}
			}
		}
	}
	
	// quit game
	public virtual void Quit()
	{
		// Shows the goodbye label where Application.Quit does not close at once, as in the editor.
		quitText = true;
		Application.Quit();
	}
	
	//animate menu
	public virtual void AnimateButtonsToPosition()
	{
		grHeight = 200;
		
		//To Height
		if(hAni > (h - 300))
			hAni -= 1600*Time.deltaTime;
		else
			hAni = (h - 300);
		
		//To Widht
		if(wAni < w)
			wAni += ((groupX * 2 + 100) / w) * 1600*Time.deltaTime;
		else
		{
			wAni = w;
			// Pauses the game only once the menu is fully open.
			Time.timeScale = 0;
		}
		
		groupX = (w/2)-(wAni/2);
	}
	
	//animate menu
	public virtual void AnimateButtonsFromPosition()
	{
		// Must come first: with timeScale 0 deltaTime is 0 and the group would never move.
		Time.timeScale = 1;
		//To low
		if(groupX > -w)
			groupX -= 1600*Time.deltaTime;
		else
		{
			wAni = 0;
			// These exact values are what Update waits for to run the chosen action.
			hAni = h;
		}
	}
       
    //menu content
	public virtual void OnGUI()
	{	
		GUI.skin = guiSkin;
		GUI.BeginGroup(new Rect(groupX, hAni, (wAni), grHeight));
			//buttons
		if(GUI.Button(new Rect(wAni/6, 0f, wAni*0.333f, 0.5f*grHeight), "Quit"))
		{	//quit game
			inOut = true;
			quitGame = true;
		}
		else if(GUI.Button(new Rect(wAni/2, 0f, wAni*0.333f, 0.5f*grHeight), "Reset"))
		{	//Reset without Hints
			inOut = true;
			resetGame = true;
		}		
		else if(GUI.Button(new Rect(wAni/2, 100, wAni*0.333f, 0.5f*grHeight), "Continue"))
		{	//continue
			((ringForces)(GetComponent(typeof(ringForces)))).Hand();
			inOut = true;
			continueGame = true;
		}
		else if(GUI.Button(new Rect(wAni/6, 100, wAni*0.333f, 0.5f*grHeight), volume))
		{	//toggle sound on/off
			if(GetComponent<AudioSource>().volume==1)
			{
				GetComponent<AudioSource>().volume=0;
				volume = volumeOn;
			}
			else
			{
				GetComponent<AudioSource>().volume=1;
				volume = volumeOff;
			}
		}
			//hand
		else if(GUI.Button(new Rect(0, 0, wAni/6, grHeight), lHand))
		{	//left Hand red, right Hand green
			PlayerPrefs.SetString("hand", "l");
			rHand = rHandRed;
			lHand = lHandGreen;
		}
		
		else if(GUI.Button(new Rect(wAni*5/6, 0, wAni/6, grHeight), rHand))
		{	//right Hand red, left Hand green
			PlayerPrefs.SetString("hand", "r");
			rHand = rHandGreen;
			lHand = lHandRed;
		}

		GUI.EndGroup();
		
		//quit text
		if(quitText)
			GUI.Label(new Rect(w/4, h/4, w/2, h/10), "Thank you for playing \nWater Bubble Ring Toss");
	}
}
