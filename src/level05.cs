/*
 * Level-select button for "level5", with the same unlock rule keyed on PlayerPrefs "Level5save":
 * the texture swaps in Start and touches count only when it is 1.
 */
using UnityEngine;
 
public class level05 : MonoBehaviour {
public Texture2D level5Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level5save") == 1)
	{
	
	guiTexture.texture = level5Unlock;
	
	}
	
		// Last column of the first row, x = 7*(Screen.width/18); with integer division, 1280 wide
		// gives 7*71 = 497.
		guiTexture.pixelInset = new Rect (7*(Screen.width/18),
						   0,
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level5save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level5");
                	
                		
                	}

    
    
    
    }


}
}
