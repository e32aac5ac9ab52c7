/*
 * Turns a GUI texture into a button that opens the game's Facebook page in the browser when
 * clicked or tapped.
 */
using UnityEngine;

public class Facebook_page : MonoBehaviour {
	
	public Texture2D FacebookIcon;
	
    string facebookAddress = "https://www.facebook.com/examplegamepage";
    string facebookApp = "fb://profile/YOUR_PAGE_ID";
	
	void Start () {
		
		// Screen width picks the button size: 90 px square at 1920, 60 px at 1280, 1440 or 1024,
		// and the inspector inset otherwise.
		if(Screen.width == 1920)
			guiTexture.pixelInset = new Rect(0,0,90,90);
		else if(Screen.width == 1280)
			guiTexture.pixelInset = new Rect(0,0,60,60);
		else if(Screen.width == 1440)
			guiTexture.pixelInset = new Rect(0,0,60,60);
		else if(Screen.width == 1024)
			guiTexture.pixelInset = new Rect(0,0,60,60);
	
	
	}
		
		
	
	void Update () {
		
		// HitTest checks the press against the button's screen rectangle.
		if (Input.GetMouseButtonDown (0) && guiTexture.HitTest (Input.mousePosition)) {
			
			guiTexture.texture = FacebookIcon;
			
            OpenFacebookPage ();
		}
		else
			guiTexture.texture = FacebookIcon;
		
		
		
	}
	
	
	
	
    public void OpenFacebookPage ()
    {       
        float lastTime;
        lastTime = new float();

        lastTime = Time.timeSinceLevelLoad;
        if ((Time.timeSinceLevelLoad - lastTime) <= 1.0f)
        {

            Application.OpenURL(facebookAddress);   
        }
    }	
	
	
	
}
