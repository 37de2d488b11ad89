/*
 * When the app is paused, turns off the attached hardwareButtons and ringForces components, turns
 * the menu component on, hides the AdMob banner and restores the system screen-sleep timeout.
 * Resuming does nothing here.
 */
using UnityEngine;
using System;

[Serializable]
public class applicationPaused : MonoBehaviour
{
	public virtual void OnApplicationPause(bool pause) {  
        //If Application is Paused (Pause -> true)
        if(pause){
            
            //Hardware-Button-Event-Off
            ((hardwareButtons) (GetComponent(typeof(hardwareButtons)))).enabled = false;

            //Menu On
            ((menu) (GetComponent(typeof(menu)))).enabled = true;

            //Ring-Force-Off
            ((ringForces) (GetComponent(typeof(ringForces)))).enabled = false;
                       
            //Interstitial Off
          	AdMobAndroid.hideBanner(true);
            
            //screensaver on
            Screen.sleepTimeout = SleepTimeout.SystemSetting;  
        }
    }
}
