/*
 * Level-select button for "level8", which uses level8Unlock and accepts touches only when
 * PlayerPrefs "Level8save" is 1.
 */
using UnityEngine;
 
public class level08 : MonoBehaviour {
public Texture2D level8Unlock;
 
 	void Start () {
	if(PlayerPrefs.GetInt("Level8save") == 1)
	{
	
	guiTexture.texture = level8Unlock;
	
	}
	
		// Third column of the second row, x = 3*(Screen.width/28) as for level03; while still
		// locked, the button keeps its inspector texture and ignores touches.
		guiTexture.pixelInset = new Rect (3*(Screen.width/28),
						   -2*(Screen.width/15),
						  Screen.width/15,
						   Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true && PlayerPrefs.GetInt("Level8save") == 1)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("level8");
                	
                		
                	}

    
    
    
    }


}
}
