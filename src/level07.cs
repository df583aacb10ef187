/*
 * Level-select button for "level7", gated by PlayerPrefs "Level7save": Start picks the unlocked
 * texture and Update loads the scene on a touch only when the key is 1.
 */
using UnityEngine;
 
public class level07 : MonoBehaviour {
 public Texture2D level7Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level7save") == 1)
	{
	
	guiTexture.texture = level7Unlock;
	
	}
	
		// Second column of the second row: x matches level02 and y matches level06.
		guiTexture.pixelInset = new Rect (-Screen.width/40,
						  -2*(Screen.width/15),
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level7save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level7");
                	
                		
                	}

    
    
    
    }


}
}
