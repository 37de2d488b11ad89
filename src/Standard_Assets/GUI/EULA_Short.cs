using UnityEngine;

[System.Serializable]
public class EULA_Short : MonoBehaviour
{
	//Common
	private string eulaURL;
	public GUISkin	mySkin;
	public GUISkin	buttonSkin;
	public GUISkin	shadowSkin;
	
	//private variables for use in this script
	private	int	w, h;
	
	//public variables for use in other scripts
	public int 		checkVersion;
	public Texture	no, yes;
	
	
	//Functions
	public virtual void Start()
	{
		//variables
		w = Screen.width;
		h = Screen.height;
		
		//Laden des KurzfassungTextes		
		eulaURL = Resources.Load("eula_short").ToString();
		
		//if eulaAccept = checkVersion -> time runs, else time stops
		if(PlayerPrefs.HasKey("eulaAccept"))
		{
			if(PlayerPrefs.GetInt("eulaAccept") == checkVersion)
			{
				Time.timeScale = 1;
				((ringForces)GetComponent(typeof(ringForces))).enabled = true;
				((EULA)GetComponent(typeof(EULA))).enabled = false;
				((EULA_Short)GetComponent(typeof(EULA_Short))).enabled = false;
			}
			else
			{
				Time.timeScale = 0;
				((ringForces)GetComponent(typeof(ringForces))).enabled = false;
			}
		}
		else
		{
			Time.timeScale = 0;
			((ringForces)GetComponent(typeof(ringForces))).enabled = false;
		}
	}
	
	public virtual void OnGUI()
	{
		//common skin
		GUI.skin = mySkin;
		
		//Kurzfassungs-box
		GUI.Box(new Rect(0.1f * w, 0.1f * h, 0.8f * w, 0.5f * h), eulaURL);
		
		//Überschrift
		GUI.Label(new Rect(0, 0, w, 0.1f * h), "END-USER LICENSE AGREEMENT" + "\nInformations");
		
		//Lizenz lesen Text
		GUI.Label(new Rect(0, 0.86f * h - 40, w - 40, 0.14f * h), "");
		
		//Button read licens
		if(GUI.Button(new Rect(0.1f * w, h * 0.63f, 0.8f * w, 0.2f * w), "Click this button to read the" + "\nEND-USER LICENSE AGREEMENT"))
		{
			((EULA)GetComponent(typeof(EULA))).enabled = true;
			((EULA_Short)GetComponent(typeof(EULA_Short))).enabled = false;
		}
		
		//shadow skin
		GUI.skin = shadowSkin;
		
		//Button Yes
		if(GUI.Button(new Rect(0.7f * w, h - 0.25f * w, 0.2f * w, 0.2f * w), yes))
		{
			((ringForces)GetComponent(typeof(ringForces))).enabled = true;
			PlayerPrefs.SetInt("eulaAccept", checkVersion);
			((EULA)GetComponent(typeof(EULA))).enabled = false;
			((EULA_Short)GetComponent(typeof(EULA_Short))).enabled = false;
		}
		
		//Button No
		if(GUI.Button(new Rect(0.1f * w, h - 0.25f * w, 0.2f * w, 0.2f * w), no))
		{
			PlayerPrefs.DeleteAll();
			Application.Quit();
		}
	}
	
	public virtual void Update()
	{
		//Admob Banner und Interstitial aus
		if(PlayerPrefs.GetInt("eulaAccept") == checkVersion)
			AdMobAndroid.hideBanner(false);
		else
			AdMobAndroid.hideBanner(true);
	}
}
