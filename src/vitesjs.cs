/*
 * Gear toggle: each tap that ends on the GUITexture flips the static jCar.geri between false and
 * true and shows ileri or geri to match.
 */
using UnityEngine;
 
public class vitesjs : MonoBehaviour {
  public GUITexture vitesTexture;
 public Texture2D ileri;
 public Texture2D geri;
 public int cameradegiskeni;
 
 
 
 
 void Start () {
 
 
// Each scene start forces jCar.geri back to false with the ileri texture, so a reverse gear kept
// in the static flag from an earlier scene is cleared.
jCar.geri = false;
 vitesTexture.texture = ileri;
   
 }
 void Awake () {
 

 
 
 }
 
 
  void Update () {
 
   int count = Input.touchCount;
     for ( int i = 0; i < count; i++ )
     {
     Touch touch = Input.GetTouch(i);


     if ( touch.phase == TouchPhase.Ended && vitesTexture.HitTest( touch.position ) == true ){
    // cameradegiskeni is 1 until a new touch begins, so one tap switches the gear once.
    if(cameradegiskeni == 0){
    if(jCar.geri == false){
    jCar.geri = true;
    vitesTexture.texture = geri;
    } else {
    jCar.geri = false;
    vitesTexture.texture = ileri;
    }
    }

    
        cameradegiskeni = 1;
        } 
        
        else if ( touch.phase == TouchPhase.Began && vitesTexture!= null)
         cameradegiskeni = 0;
         
         
     }


}

}
