/*
 * Scrolls a pitch-ladder texture on this object to follow its own pitch while the cockpit view is
 * active and the helicopter has not crashed, tinting it from HUD_color.hudColor and hiding it
 * otherwise. Awake clears the shared crash flag so a new scene starts uncrashed.
 */
using UnityEngine;

[System.Serializable]
public class hud_ladder : MonoBehaviour
{
    public float scrollSpeed = 1.0f;
    public float offset;
    public float rotation;
    
	public Quaternion stupne;
    public Vector3 rotace;
 
	
	public float prevOffset;
	
    void  Awake (){
    	helicopter_script.crashedHelicopter = false;
    	this.renderer.enabled = true;
	}

    // Clamp angles
    public float ClampAngle (float angle , float min , float max ){
        if (angle < 90 || angle > 270){ // if angle in the critic region...
            if (angle > 180) angle -= 360;  // convert all angles to -180..+180
            if (max > 180) max -= 360;
            if (min > 180) min -= 360;
        }
        angle = Mathf.Clamp(angle, min, max);
        if (angle < 0) angle += 360;  // if angle negative, convert to 0..360
        return angle;
    }
    
    // Update is called once per frame
    void  Update (){
	     
		 
		
		stupne.x = transform.eulerAngles.x;
		var max = 40;
		var min = -50;
		
		// Same clamp as ClampAngle, inline, fixing the pitch window to -50..40 degrees.
		if (stupne.x < 90 || stupne.x > 270){       
            if (stupne.x > 180) stupne.x -= 360;  // convert all angles to -180..+180
            if (max > 180) max -= 360;
            if (min > 180) min -= 360;
        }
        stupne.x = Mathf.Clamp(stupne.x, min, max);
        if (stupne.x < 0) stupne.x += 360;
        
			
	
				
		if(Flir_script.inCockpit && !helicopter_script.crashedHelicopter){		
			this.renderer.enabled = true;
			
			if(HUD_color.hudColor == 1)
			this.renderer.material.color = Color.green;
			if(HUD_color.hudColor == 2)
			this.renderer.material.color = Color.red;
			if(HUD_color.hudColor == 3)
			this.renderer.material.color = Color.yellow;
		
			
			// A vertical scale of 0.2 shows one fifth of the texture's height at a time.
			this.renderer.material.SetTextureScale ("_MainTex", new Vector2 (1.0f, 0.2f));
			// With scrollSpeed 1, a pitch of 10 gives 10.8 and is kept, while a pitch of 0 gives
			// 0.8, which is not above 1, so the offset becomes 2.599.
			offset = (0.8f + (stupne.x * scrollSpeed)  );
			prevOffset = offset;
			if(!(offset > 1.000000f))
			offset = (2.599000f + (stupne.x * scrollSpeed)  );
			
			this.renderer.material.SetTextureOffset ("_MainTex", new Vector2 (0,-offset));
			
		}else{
			this.renderer.enabled = false;
		}
    }
}
