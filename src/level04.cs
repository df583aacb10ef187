/*
 * Level-select button for "level4", which shows level4Unlock and answers touches only while
 * PlayerPrefs "Level4save" equals 1.
 */
using UnityEngine;
 
public class level04 : MonoBehaviour {

public Texture2D level4Unlock;
 	void Start () {
	if(PlayerPrefs.GetInt("Level4save") == 1)
	{
	
	guiTexture.texture = level4Unlock;
	
	}
	
		// Fourth column, x = 5*(Screen.width/20), or 320 at 1280 wide; the texture is chosen only
		// in Start, so it changes only when the scene reloads.
		guiTexture.pixelInset = new Rect (5*(Screen.width/20),
						  0,
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level4save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level4");
                	
                		
                	}

    
    
    
    }


}
}
