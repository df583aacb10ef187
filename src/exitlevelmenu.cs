/*
 * Places a GUITexture button, and a touch on it in any phase loads the "Main Menu" scene.
 */
using UnityEngine;
 
public class exitlevelmenu : MonoBehaviour {
 
 
 	void Start () {
 	// The inset is fixed once in Start: at 1200 wide, x = 7*(1200/18) = 462 and y = -7*80/2 =
 	// -280.
 	guiTexture.pixelInset = new Rect(7*(Screen.width/18),-7*(Screen.width/15)/2 ,Screen.width/15,Screen.height/8);
 	}
 
void Update () {
 foreach (Touch touch in Input.touches) {
				  
                 bool hitResult = guiTexture.HitTest(touch.position);
                 
                 
                if(hitResult == true)
                	{
                		Debug.Log("Touch");
                		Application.LoadLevel("Main Menu");
                		
                	}

    
    
    
    }


}
}
