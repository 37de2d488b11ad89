/*
 * Fits beckenRender's x scale and the ramp positions to renderCam's aspect ratio in both Awake and
 * Start, then copies the result to basis and becken.
 */
using UnityEngine;

[System.Serializable]
public class scaleByAspect : MonoBehaviour {

	public Transform becken, beckenRender, basis, rampeL, rampeR;
	public Camera renderCam;
	
	// Use this for initialization
	public void  Start (){
    	CamAspectCorrection ();
	}
	
	public void  Awake (){
    	CamAspectCorrection ();
	}
	
	public void  CamAspectCorrection (){
    	// Aspect is width divided by height; for example, 480x800 gives 0.6, which falls in the
    	// second band.
    	if (renderCam.aspect < 0.6f) {
        	Vector3 scale = beckenRender.localScale;
        	scale.x = 0.9524f;
        	beckenRender.localScale = scale;
        	Vector3 pos = rampeL.position;
        	pos.x = -0.13609f;
        	rampeL.position = pos;
    		}
    	else if (renderCam.aspect >= 0.6f && renderCam.aspect < 0.625f) {
        	Vector3 scale = beckenRender.localScale;
        	scale.x = 1.0061f;
        	beckenRender.localScale = scale;
        	Vector3 pos = rampeL.position;
        	pos.x = -0.1540057f;
        	rampeL.position = pos;
    		}
		
    	else if (renderCam.aspect < 0.625f || renderCam.aspect >= 0.666f) {
        
       	if (renderCam.aspect >= 0.666f && renderCam.aspect < 0.75f) {
        	Vector3 scale = beckenRender.localScale;
        	scale.x = 1.1322f;
        	beckenRender.localScale = scale;
        	Vector3 pos = rampeL.position;
        	pos.x = -0.1832391f;
        	rampeL.position = pos;
    			}
			else {
        Vector3 scale = beckenRender.localScale;
        scale.x = 1.264019f;
        beckenRender.localScale = scale;

        Vector3 posL = rampeL.position;
        posL.x = -0.2169257f;
        rampeL.position = posL;
        Vector3 posR = rampeR.position;
        posR.x = 0.184122f;
        rampeR.position = posR;
   			 }
    	}
	
       // basis takes only the x scale, while becken copies both beckenRender's scale and its
       // position.
       Vector3 basisScale = basis.localScale;
       basisScale.x = beckenRender.localScale.x;
       basis.localScale = basisScale;
	   becken.localScale = beckenRender.localScale;
	   becken.position = beckenRender.position;


	}
}
