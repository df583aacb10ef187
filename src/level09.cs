/*
 * Level-select button for "level9"; the PlayerPrefs key "Level9save" decides both the texture
 * shown and whether a touch loads the scene.
 */
using UnityEngine;
 
public class level09 : MonoBehaviour {
public Texture2D level9Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level9save") == 1)
	{
	
	guiTexture.texture = level9Unlock;
	
	}
	
	
		// Fourth column of the second row, x = 5*(Screen.width/20), matching level04 and lying
		// 2*(Screen.width/15) below it.
		guiTexture.pixelInset = new Rect (5*(Screen.width/20),
						  -2*(Screen.width/15),
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level9save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level9");
                	
                		
                	}

    
    
    
    }


}
}
