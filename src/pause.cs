/*
 * Starts with cam1 as the only enabled camera and turns a tap that ends on the "pause" GUITexture
 * into a load of scene 0.
 */
using UnityEngine;
 
public class pause : MonoBehaviour {
  public Camera cam1;
 public Camera cam2;
 public Camera cam3;
 public int cameradegiskeni;
 public GUIStyle style;
 public GUITexture cameradegistir;
 public float cameradegistirEbat = 100;
 
 
 
 
 void Start () {
 
 cam1.enabled = true;
 cam2.enabled = false;
 cam3.enabled = false;
   
 }
 void Awake () {
 

 // Finds the object named "pause" by name, replacing any cameradegistir set in the Inspector, so
 // that object must be in the scene.
 cameradegistir = GameObject.Find("pause").guiTexture;
 
 }
 
 
  void Update () {
    int count = Input.touchCount;
     for ( int i = 0; i < count; i++ )
     {
     Touch touch = Input.GetTouch(i);


     // Only a touch that ends on the texture counts; cameradegiskeni then becomes 1, so later taps
     // do nothing until a cancelled touch resets it to 0.
     if ( touch.phase == TouchPhase.Ended && cameradegistir.HitTest( touch.position ) == true ){
    if(cameradegiskeni == 0){
    
    Application.LoadLevel(0);
    }
    
        cameradegiskeni = 1;
        } 
        
        else if ( touch.phase == TouchPhase.Canceled && cameradegistir!= null)
         cameradegiskeni = 0;


     }






}

}
