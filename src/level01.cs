/*
 * Level-select button that loads "level1" when any touch hits its GUITexture, with no PlayerPrefs
 * unlock check.
 */
using UnityEngine;
 
public class level01 : MonoBehaviour {
 
 
 	void Start () {
		// The button is 1/15 of the screen width by 1/8 of its height, offset left of the anchor
		// by Screen.width/6.
		guiTexture.pixelInset = new Rect (-Screen.width/6,
						   0,
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level1");
                	
                		
                	}

    
    
    
    }


}
}
