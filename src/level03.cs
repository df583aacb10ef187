/*
 * Level-select button for "level3", locked until PlayerPrefs "Level3save" is 1; only then does
 * Start show level3Unlock and a touch load the scene.
 */
using UnityEngine;
 
public class level03 : MonoBehaviour {
public Texture2D level3Unlock;
 
 	void Start () {
		if(PlayerPrefs.GetInt("Level3save") == 1)
	{
	
	guiTexture.texture = level3Unlock;
	
	}
	
		// Third column of the first row: at 1280 wide, x = 3*(1280/28) = 3*45 = 135.
		guiTexture.pixelInset = new Rect (3*(Screen.width/28),
						  0,
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level3save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level3");
                	
                		
                	}

    
    
    
    }


}
}
