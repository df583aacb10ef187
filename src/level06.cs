/*
 * Level-select button for "level6", which loads on touch only after PlayerPrefs "Level6save" is 1
 * and shows level6Unlock from Start once it is.
 */
using UnityEngine;
 
public class level06 : MonoBehaviour {
 
 public Texture2D level6Unlock;
 	void Start () {
		if(PlayerPrefs.GetInt("Level6save") == 1)
	{
	
	guiTexture.texture = level6Unlock;
	
	}
		// First column of the second row: y = -2*(Screen.width/15) is based on width, not height,
		// so at 1280 wide the button sits 170 pixels lower.
		guiTexture.pixelInset = new Rect (-Screen.width/6,
						  -2*(Screen.width/15),
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level6save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level6");
                	
                		
                	}

    
    
    
    }


}
}
