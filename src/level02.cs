/*
 * Level-select button for "level2". Once PlayerPrefs "Level2save" is 1, which crashfreedrive's
 * finish panel writes, Start shows level2Unlock and touches load the scene.
 */
using UnityEngine;
 
public class level02 : MonoBehaviour {

 public Texture2D level2Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level2save") == 1)
	{
	
	guiTexture.texture = level2Unlock;
	
	}
	
		// Second column of the first row: at 1280 wide, x = -1280/40 = -32.
		guiTexture.pixelInset = new Rect (-Screen.width/40,
						   0,
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level2save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level2");
                	
                		
                	}

    
    
    
    }
    
    
    

}
}
