/*
 * Cycles which of three cameras is enabled each time a touch rests on the GUI texture found by
 * name in Awake. A stationary touch repeats every frame, so cameradegiskeni latches at 1 after a
 * switch and drops to 0 when any touch ends; one hold therefore advances the view once.
 */
using UnityEngine;

[System.Serializable]
public class camera : MonoBehaviour {
	
	public Camera cam1;
	public Camera cam2;
	public Camera cam3;
	public int cameradegiskeni = 0;
	public GUITexture cameradegistir;
	public float cameradegistirEbat = 100f;
	
	public virtual void Start () {
		cam1.enabled = true;
		cam2.enabled = false;
		cam3.enabled = false;
	}
	
	public virtual void Awake () {
		cameradegistir = GameObject.Find("cameradegistir").guiTexture;
	}
	
	public virtual void Update(){
	
		for(int i=0; i < Input.touchCount; i++){
			Touch touch = Input.GetTouch(i);
			if(touch.phase == TouchPhase.Stationary && cameradegistir.HitTest(touch.position)) {
				if(cameradegiskeni==0) {
					// Order is cam1, cam2, cam3, then back to cam1; with none enabled, nothing
					// switches.
					if(cam1.enabled) {
						cam1.enabled = false;
						cam2.enabled = true;
						cam3.enabled = false;
					}
				
					else if(cam2.enabled) {
						cam2.enabled = false;
						cam3.enabled = true;
						cam1.enabled = false;
					}
				
					else if(cam3.enabled) {
						cam1.enabled = true;
						cam2.enabled = false;
						cam3.enabled = false;
					}
				}
				cameradegiskeni = 1;
			}
			else if(touch.phase == TouchPhase.Ended) {
				if(cameradegistir != null)
					cameradegiskeni = 0;
			}
		}
	}

}
