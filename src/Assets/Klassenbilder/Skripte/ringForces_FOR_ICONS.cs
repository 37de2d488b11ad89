/*
 * Runs a tilt-driven ring physics scene with a bubble emitter that follows the pump horizontally
 * and a sliding menu. Awake allocates the arrays and derives button size from the screen space
 * below basisTopPosition. Start then finds the pump, the bubbles and six rings, and restores the
 * saved hand and volume settings. FixedUpdate maps device tilt to gravity, and Update keeps the
 * pump-to-ring distances current for Explosion, which pushes every ring when shoot is pressed. The
 * menu state lives in options, optionsOff and multiplyOffset: Update animates the offset, and
 * OnGUI draws the buttons shifted by it.
 */
using UnityEngine;

[System.Serializable]
public class ringForces_FOR_ICONS : MonoBehaviour {

	/// <summary>
	/// Explosion radius for AddExplosionForce; a ring outside it gets no push.
	/// </summary>
	public float radius = .5f;
	/// <summary>
	/// Pump-to-ring distances, rewritten every Update and used to scale explosion force.
	/// </summary>
	public float[] distance;
	private GameObject pumpe;
	public Vector3 blubberPos=new Vector3(0,-.03f,0);
	public GameObject[] ringArr;
	public Texture button;
	public Texture settingsButton;
	public Texture quitButton;
	public Texture soundOn;
	public Texture soundOff;
	private Texture soundButton;
	public Texture playButton;
	public Texture resetButton;
	public Texture infoButton;
	public Texture mailButton;
	public Texture wwwButton;
	public Texture imprintButton;
	private GameObject[] teller;
	/// <summary>
	/// Shared loop counter; every loop here resets it before use.
	/// </summary>
	public int i;
	
	private GameObject blubber;
	
	public float pumpeStrength;

	public GUISkin blubberSkin;
	public GUISkin infoSkin;
	/// <summary>
	/// X of the info button and panel, set by Hand to the control at the left margin.
	/// </summary>
	public float infoPos;

	private Vector3 tilt = Vector3.zero;
	private float clampTilt = .5f;
	
	public AudioClip slideSound;
	public AudioClip blubberSound;

	private int buttonSize;
	private int buttonOffset;
	public GameObject basisTopPosition;
	private Vector3 buttonY;
	private int adSize;
	private int xShoot;
	private int xOptions;
	/// <summary>
	/// options is true while the menu is open or moving, and optionsOff means it is sliding closed.
	/// </summary>
	private bool options ;
	private bool optionsOff ;
	/// <summary>
	/// 0 is closed, 1 fully out for the right hand and -1 for the left.
	/// </summary>
	public float multiplyOffset;
	private bool info;
	private bool resetGame;
	private bool quitGame;

	private int h, w;
	
	private string volume;
	private string volumeOn;
	private string volumeOff;

	public Texture lHand;
	public Texture rHand;
	private Texture handTexture;
//-------------------------------------START-------------------------
	public virtual void Start() {
		h=Screen.height;
		w=Screen.width;
		
		// Ensures a stored hand exists before any comparison with "r".
		if (!PlayerPrefs.HasKey("hand"))
			PlayerPrefs.SetString("hand","r");

		// Hand uses the buttonSize from Awake; ButtonPosition then recomputes the sizes.
		Hand();
		ButtonPosition();
		
		volumeOn="Sound On";
		volumeOff="Sound Off";
		volume=volumeOff;
		// Saved as 0 or 1 with a default of 1, giving full volume on first run.
		audio.volume = PlayerPrefs.GetInt("volume", 1);
		// timeScale is global and the menu animation sets it to 0, so it is restored here.
		Time.timeScale=1;
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		AdMobAndroid.hideBanner(false); 	//AdMob

		teller[0]				=				GameObject.Find("teller1");
		teller[1]				=				GameObject.Find("teller2");
		
		pumpe					=				GameObject.FindGameObjectWithTag("pumpe");
		blubber					=				GameObject.FindGameObjectWithTag("blubber");
		
		// Only a starting value; FixedUpdate overwrites it from tilt.
		Physics.gravity					=				new Vector3(0,-.14f,0);
		
		for (i=0; i<6; i++) {
			ringArr[i]				=					GameObject.Find("ring"+i);
			distance[i]				=					0;
			// Spin rises per pair of rings: i/2+1 is 1, 1, 2, 2, 3, 3.
			ringArr[i].rigidbody.angularVelocity	=
				new Vector3(1*(i/2+1),0,1*(i/2+1));
		}
		
		// Shows the texture of the hand a press would switch to.
		if (PlayerPrefs.GetString("hand")=="r")
			handTexture=lHand;
		else
			handTexture=rHand;
		
		if (PlayerPrefs.GetInt("volume", 1)==0) 	soundButton=soundOn;
		else 									soundButton=soundOff;
	}

	public virtual void ButtonPosition() {
		// Screen y counts from the bottom, so GUI rects use Screen.height minus buttonOffset.
		buttonY = Camera.mainCamera.WorldToScreenPoint(basisTopPosition.transform.position);
		
		if (Screen.width < 600)		adSize=50;
		else						adSize=90;
		
		// With the top point at y 300 and a 600 px screen: adSize 90, buttonSize 300-90-30 = 180,
		// offset 300. At 400 px wide: adSize 50, buttonSize 245, offset 305.
		if (Screen.width < 480) {
			buttonSize= Mathf.FloorToInt(buttonY.y - 5 - adSize);
			buttonOffset= Mathf.FloorToInt(buttonY.y + 5);
		}
		else {
			buttonSize=Mathf.FloorToInt(buttonY.y - adSize - 30);
			buttonOffset= Mathf.FloorToInt(buttonY.y);
		}
	}

	public virtual void Awake() {
		Main();
		ButtonPosition();
		AdMobAndroid.hideBanner(false); 	//AdMob 
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	public virtual void Update() {
		
		// Keeps the bubbles at the pump's x while leaving their y and z as they are.
		var blubberPosition = blubber.transform.position;
		blubberPosition.x=pumpe.transform.position.x;
		blubber.transform.position = blubberPosition;
		
		for (i=0; i<6; i++)
			distance[i]				=				Vector3.Distance(pumpe.transform.position, ringArr[i].transform.position);
			
		// A menu that is opening and one that is closing run different animations.
		if (options && !optionsOff)			AnimateOptionsButtonToPosition();
		else if (options && optionsOff)		AnimateOptionsButtonBackPosition();
	}
	
	
	public virtual void FixedUpdate() {
		// tilt.z holds the device's y acceleration, which becomes the sideways gravity component.
		tilt.z = Input.acceleration.y;
        
		// tilt.z 0.5 gives (0.5,1,0)*-0.14 = (-0.07,-0.14,0).
		Physics.gravity = new Vector3(tilt.z,1,0) * (-.14f);
		for(i=0;i<6;i++) {
			// Keeps resting rings responsive to changing gravity.
			ringArr[i].rigidbody.WakeUp(); //not sleeping rigidbodies
			// Emission tracks speed: 2 units/s gives up to 300.
			ringArr[i].particleEmitter.maxEmission = 150*ringArr[i].rigidbody.velocity.magnitude;
		}
	}
	
	public virtual void Hand() {
		if (PlayerPrefs.GetString("hand")=="r") //right
		{
			// With width 600 and buttonSize 100: shoot at 480, options at 20.
			xShoot							=			(int)(Screen.width - (buttonSize * 1.2f));
			xOptions							=			(int)(buttonSize*0.2f);
			infoPos							=			xOptions;
		}
		else					//left
		{
			// The left hand mirrors the right: options at 480, shoot at 20.
			xOptions							=			(int)(Screen.width - (buttonSize * 1.2f));
			xShoot							=			(int)(buttonSize*0.2f);
			infoPos							=			xShoot;
		}
	}
	
	public virtual void MoveShoot() {
		// The int cast truncates, so for a positive xShoot 480 - 0.001 becomes 479 and each call
		// moves one pixel left.
		xShoot=(int)(xShoot-0.001f);
	}
	/// <summary>
	/// The step shrinks near the limit (5*dt*1.7 at 0, 5*dt*1.2 at 0.5); at ±1 the offset is
	/// clamped and time is paused.
	/// </summary>
	public virtual void AnimateOptionsButtonToPosition() {
		if (PlayerPrefs.GetString("hand")=="r")  { //animate, choose direction from Hand
			if (multiplyOffset < 1f)					multiplyOffset += (5*Time.deltaTime*(1.7f-((Mathf.Floor(multiplyOffset*100))/100)));
			else	{						multiplyOffset = 1;			Time.timeScale = 0;}
		}
		else													{
			if (multiplyOffset > -1f)				multiplyOffset -= (5*Time.deltaTime*(1.7f+((Mathf.Floor(multiplyOffset*100))/100)));
			else	{						multiplyOffset = -1;		Time.timeScale = 0;}
		}
	}
	
	public virtual void AnimateOptionsButtonBackPosition() {
		// Restored first, since Time.deltaTime is 0 at timeScale 0 and the offset would not move.
		Time.timeScale=1;
		// The step is proportional to the offset, e.g. 5*dt*4 at 1; inside ±0.01 it snaps to 0,
		// clears both flags and reloads scene 0 if a reset is pending.
		if (multiplyOffset < -.01f)						multiplyOffset += (5*Time.deltaTime*Mathf.Abs((Mathf.Floor(multiplyOffset*100))/25));
		else if (multiplyOffset > .01f)					multiplyOffset -= (5*Time.deltaTime*Mathf.Abs((Mathf.Floor(multiplyOffset*100))/25));
		else {						multiplyOffset = 0;			optionsOff=false;			options=false;
			if (resetGame)				Application.LoadLevel(0);
		}
	}
	
	public virtual void OnGUI() {
		GUI.skin=blubberSkin;
		
		// The menu key opens the menu without resetting multiplyOffset.
		if (Input.GetKeyDown(KeyCode.Menu)) {
			options=true;
			audio.PlayOneShot(slideSound);
		}
		
		if (!options){
			// Play-mode buttons sit buttonSize*1.1 above the bottom; emission is zeroed whenever
			// neither button is pressed.
			if (GUI.Button (new Rect (xShoot, Screen.height-(buttonSize*1.1f), buttonSize, buttonSize), button))
			{
				blubber.particleEmitter.maxEmission = 600;
				audio.PlayOneShot(blubberSound);
				Explosion();
			}
			
			else if(GUI.Button (new Rect (xOptions, Screen.height-(buttonSize*1.1f), buttonSize*.75f, buttonSize*.75f), settingsButton))
			{
				audio.PlayOneShot(slideSound);
				multiplyOffset=0;
				options=true;
			}
			else
				blubber.particleEmitter.maxEmission = 0;
		}
		
		else
		{
			// Menu buttons use buttonOffset from the projected top point instead.
			if (GUI.Button (new Rect (xShoot, Screen.height-(buttonOffset), buttonSize, buttonSize), playButton))
			{
				audio.PlayOneShot(slideSound);
				Hand();
				optionsOff=true;
				info=false;
			}
			if (GUI.Button (new Rect (xOptions, Screen.height-(buttonOffset), buttonSize*.75f, buttonSize*.75f), resetButton))
			{
				// The scene reload waits until the slide-back ends.
				resetGame=true;
				optionsOff=true;
				options=true;
				info=false;
				audio.PlayOneShot(slideSound);
			}
			
			// Buttons step out from xOptions by 0.75, 1.5 and 2.25 widths times the offset, e.g.
			// +75, +150 and +225 for buttonSize 100.
			if (GUI.Button (new Rect (xOptions+(multiplyOffset*buttonSize*.75f), Screen.height-(buttonOffset), buttonSize*.75f, buttonSize*.75f), quitButton))
			{
				// Quit makes all rings kinematic, closes the menu and enables thankYou.
				for(i=0;i<6;i++)
					ringArr[i].rigidbody.isKinematic = true; //stop rigidbody
				
				options=false;
				audio.PlayOneShot(slideSound);
				GetComponent<thankYou>().enabled = true;
			}
			
			if (GUI.Button (new Rect (xOptions+(multiplyOffset*buttonSize*1.5f), Screen.height-(buttonOffset), buttonSize*.75f, buttonSize*.75f), soundButton))	{
				// Toggles between 0 and 1 and persists the choice.
				if (audio.volume==1) {
					audio.PlayOneShot(slideSound);
					audio.volume = 0;
					soundButton=soundOn;
					volume=volumeOn;
					PlayerPrefs.SetInt("volume", 0);
				} else {	
					audio.PlayOneShot(slideSound);
					audio.volume=1;
					soundButton=soundOff;
					volume=volumeOff;
					PlayerPrefs.SetInt("volume", 1);
				}					
			}
			
			if (GUI.Button (new Rect (xOptions+(multiplyOffset*buttonSize*2.25f), Screen.height-(buttonOffset), buttonSize*.75f, buttonSize*.75f), handTexture))	{
				// Flipping the offset sign and setting optionsOff slides the row closed from the
				// new side before Hand repositions it.
				if (PlayerPrefs.GetString("hand")=="r") {
					PlayerPrefs.SetString("hand","l");
					handTexture=rHand;
				}
				else {
					PlayerPrefs.SetString("hand","r");
					handTexture=lHand;
				}
				
				audio.PlayOneShot(slideSound);
				optionsOff=true;
				multiplyOffset=multiplyOffset*-1;
				Hand();
			}
			
			//..............Info
			GUI.skin=infoSkin;
			// The info button toggles the panel below.
			if (GUI.Button (new Rect (infoPos, (buttonSize*.15f), buttonSize*.5f, buttonSize*.5f), infoButton))	
			{
				audio.PlayOneShot(slideSound);
				if (!info)
					info=true;
				else
					info=false;
			}
			
			if (info)																	{
				// Group contents are laid out relative to infoPos.
				GUI.BeginGroup(new Rect(infoPos,(buttonSize*.15f),w-(2*infoPos),(.6f*h)));
					GUI.Label (new Rect (buttonSize*.8f,(buttonSize*.075f),w-(buttonSize*1.6f),buttonSize*.6f),					"Developer:\nJane Doe - studio.example");
					
					if (GUI.Button (new Rect (0,buttonSize*.95f,buttonSize*.5f,buttonSize*.5f), wwwButton))
					{
						audio.PlayOneShot(slideSound);
						Application.OpenURL("http://www.studio.example");
					}
					GUI.Label (new Rect (buttonSize*.8f,(buttonSize*1.15f),w-(buttonSize*1.6f),buttonSize*.6f), 		"studio.example");
						
					if (GUI.Button (new Rect (0,buttonSize*1.55f,buttonSize*.5f,buttonSize*.5f), mailButton))
					{
						audio.PlayOneShot(slideSound);
						Application.OpenURL("mailto:info@studio.example?subject=Water Bubble Ring Toss");
					}
					GUI.Label (new Rect (buttonSize*.8f,(buttonSize*1.7f),w-(buttonSize*1.6f),buttonSize*.6f), 		"Email");

					if (GUI.Button (new Rect (0,buttonSize*2.15f,buttonSize*.5f,buttonSize*.5f), imprintButton))
					{
						audio.PlayOneShot(slideSound);
						Application.OpenURL("http://www.studio.example/index.php/Impressum.html");
					}
					GUI.Label (new Rect (buttonSize*.8f,(buttonSize*2.3f),w-(buttonSize*1.6f),buttonSize*.6f), 		"Imprint");
				GUI.EndGroup();
			}
		}
	}

	public virtual void OnApplicationPause(bool pause) {
		// Resuming leaves the menu fully open, so time stays paused until play; screen sleep
		// reverts to the system setting.
		if (pause)
		{
			if (PlayerPrefs.GetString("hand")=="r")
				multiplyOffset = 1;
			else
				multiplyOffset = -1;
			
			options=true;
			optionsOff=false;
			AdMobAndroid.hideBanner(true);
			
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}
	}
	
	public virtual void Explosion() {
		bool TascheEnabled=true;
		for (i=0; i<6; i++)
		{
			// Every ring is pushed; its strength depends on which trigger component is enabled,
			// checked in this order.
			if (ringArr[i].GetComponent<emptyTascheTrigger>().enabled==TascheEnabled)
				pumpeStrength=.6f;
			else if (ringArr[i].GetComponent<emptyTrigger>().enabled==TascheEnabled)
				pumpeStrength=.45f;
			else
				pumpeStrength=1.4f;
				
			// Strength 0.6 at distance 0.2 gives 0.6*0.6 = 0.36; the centre is 0.1 below the pump,
			// with x four-fifths ring and one-fifth pump.
			ringArr[i].rigidbody.AddExplosionForce(pumpeStrength*(1-(distance[i]*2)), new Vector3((4*ringArr[i].transform.position.x+pumpe.transform.position.x)/5,pumpe.transform.position.y-.1f,pumpe.transform.position.z), radius);
		}
	}

	public virtual void Main() {
		// Runs from Awake, so the arrays exist before Start fills them.
		distance = new float[6];
		ringArr = new GameObject[6];
		teller = new GameObject[2];
	}
}
