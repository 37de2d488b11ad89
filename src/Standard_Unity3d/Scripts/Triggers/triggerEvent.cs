/*
Triggering events!

*/
using UnityEngine;
[System.Serializable]
public class triggerEvent : MonoBehaviour {
	

	public void  OnTriggerEnter ( Collider other   ){
	
	
			
    	// Each tag maps to one component on this GameObject, which stays enabled while a matching
    	// collider is inside; the branches exclude each other, so one collider toggles at most one
    	// component.
    	if (other.gameObject.tag == "lanze") {
        	(GetComponent(typeof(emptyTrigger)) as emptyTrigger).enabled = true;
    		}
    	else if (other.gameObject.tag == "tasche") {
        	(GetComponent(typeof(emptyTascheTrigger)) as emptyTascheTrigger).enabled = true;
    		}
    	else if (other.gameObject.tag == "pumpForceTrigger") {
        	(GetComponent(typeof(emptyPumpForceTrigger)) as emptyPumpForceTrigger).enabled = true;
    		}	

    }
	
	
	
	
	/// <summary>
	/// Undoes OnTriggerEnter, so leaving with the same tag disables the component enabled on entry.
	/// </summary>
	public void  OnTriggerExit ( Collider other   ){
		
    	if (other.gameObject.tag == "lanze") {
        	(GetComponent(typeof(emptyTrigger)) as emptyTrigger).enabled = false;
    		}
    	else if (other.gameObject.tag == "tasche") {
        	(GetComponent(typeof(emptyTascheTrigger)) as emptyTascheTrigger).enabled = false;
    		}
    	else if (other.gameObject.tag == "pumpForceTrigger") {
        	(GetComponent(typeof(emptyPumpForceTrigger)) as emptyPumpForceTrigger).enabled = false;
    		}	

	}
	
	/// <summary>
	/// Re-enables the pump force component on every physics step while the collider stays, even if
	/// it was disabled meanwhile.
	/// </summary>
	public void  OnTriggerStay ( Collider other   ){
    	if (other.gameObject.tag == "pumpForceTrigger") {
        	(GetComponent(typeof(emptyPumpForceTrigger)) as emptyPumpForceTrigger).enabled = true;
    		}	

	}
}
