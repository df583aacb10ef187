/*
 * Level-select button for "level10", unlocked by PlayerPrefs "Level10save" = 1, which swaps in
 * level10Unlock and lets a touch load the scene.
 */
using UnityEngine;
 
public class level10 : MonoBehaviour {
 public Texture2D level10Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level10save") == 1)
	{
	
	guiTexture.texture = level10Unlock;
	
	}
	
	
		// Last column of the second row: at 1280 wide, x = 7*71 = 497 and y = -2*85 = -170.
		guiTexture.pixelInset = new Rect (7*(Screen.width/18),
						   -2*(Screen.width/15),
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level10save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level10");
                	
                		
                	}

    
    
    
    }


}
}
