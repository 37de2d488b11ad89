using UnityEngine;

[System.Serializable]
public class EULA : MonoBehaviour
{
	//Common
	private string		 eulaURL;
	public GUISkin		 mySkin;
	public GUISkin		 buttonSkin;
	public GUISkin		 shadowSkin;
	
	//private variables for use in this script
	private Rect 		windowRect;
	private	int			w, h, scrollPosition;
	
	//public variables for use in other scripts
	public int 			checkVersion;
	public Texture		no, yes, shadow;
	
	
	//Functions
	public virtual void Start()
	{
		//variables
		w = Screen.width;
		h = Screen.height;
		scrollPosition = (int)(20 + 0.1f * h);
		windowRect = new Rect (20, 20, w - 40, h -40);
		
		//Laden des LizenzTextes		
		eulaURL = Resources.Load("eula").ToString();
		
		//if eulaAccept = checkVersion -> time runs, else time stops
		if(PlayerPrefs.HasKey("eulaAccept"))
		{
			if(PlayerPrefs.GetInt("eulaAccept") == checkVersion)
			{
				Time.timeScale = 1;
				((ringForces)GetComponent(typeof(ringForces))).enabled = true;
				((EULA)GetComponent(typeof(EULA))).enabled = false;
			}
			else
			{
				Time.timeScale = 0;
				((ringForces)GetComponent(typeof(ringForces))).enabled = false;
				((EULA)GetComponent(typeof(EULA))).enabled = true;
			}
		}
		else
		{
			Time.timeScale = 0;
			((ringForces)GetComponent(typeof(ringForces))).enabled = false;
			((EULA)GetComponent(typeof(EULA))).enabled = true;
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = mySkin;
		windowRect = GUI.Window(0, windowRect, DoMyWindow, "");
	}
	
	public virtual void DoMyWindow(int windowID)
	{
		GUI.skin = mySkin;
		
		//scrollView- box
		GUI.Box(new Rect(0, scrollPosition, w - 40, 12 * h), eulaURL);
		
		//Überschrift
		GUI.Label(new Rect(0, 0, w - 40, 0.1f * h), "END-USER LICENSE AGREEMENT" + "\nFOR" + "\nWATER BUBBLE RING TOSS (Application)" + "\nVERSION 1.09");
		
		//Lizenz lesen Text
		GUI.Label(new Rect(0, 0.86f * h - 40, w - 40, 0.14f * h), "");
		
		//Button Yes
		if(GUI.Button(new Rect(w - 180, h - 130, 80, 80), yes))
		{
			((ringForces)GetComponent(typeof(ringForces))).enabled = true;
			PlayerPrefs.SetInt("eulaAccept", checkVersion);
			((EULA)GetComponent(typeof(EULA))).enabled = false;
		}
		
		//Button No
		if(GUI.Button(new Rect(60, h - 130, 80, 80), no))
		{
			PlayerPrefs.DeleteAll();
			Application.Quit();
		}
	}
	
	public virtual void Update()
	{
		//read with touch input the scroll text
		foreach (Touch touch in Input.touches)
		{
			if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
			{//wenn touch innerhalb des Box -> ScrollText
				if(touch.position.y >= 20 + 0.1f * h && touch.position.y <= 0.86f * h - 20)
				{
					if(scrollPosition <= 20 + 0.1f * h)
						scrollPosition = (int)(scrollPosition - touch.deltaPosition.y);
					else if(touch.deltaPosition.y > 0)
						scrollPosition = (int)(scrollPosition - touch.deltaPosition.y);
				}
			}
		}
		
		//Admob Banner und Interstitial aus
		if(PlayerPrefs.GetInt("eulaAccept") == checkVersion)
			AdMobAndroid.hideBanner(false);
		else
			AdMobAndroid.hideBanner(true);
	}
}
