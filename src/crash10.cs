/*
 * Handles one level's end states: a scaled-time countdown, collisions that mark a crash or a
 * finish, and IMGUI panels that offer only retry and return to the menu. Update and
 * OnCollisionEnter set flags and freeze play with timeScale 0. OnGUI draws whichever panel the
 * flags select and sets timeScale back to 1 when a button loads a scene. Neither panel offers a
 * next level, and no progress is saved.
 */
using UnityEngine;

[System.Serializable]
public class crash10 : MonoBehaviour {
	
	public Texture btnmenuTexture;
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;
	
	public AudioClip sound;
	
	public GUIStyle style;
	public GUIStyle styletime;
	
    public float timer = 10;
	/// <summary>
	/// Seconds the finish panel waits after touching "bitis".
	/// </summary>
	public float beklemetimeri = 1;
	
    public bool ShowButton = false;
    public bool ShowButtonsurebitti = false;
	public bool ShowfinishButton = false;
	
	public GameObject direksiyon;
	
	/// <summary>
	/// Set to 1 by the finish collision and cleared once the finish panel opens, so the finish
	/// block in Update fires once.
	/// </summary>
	public int oyunbitti;
	
	public AudioClip Snd_Sound;
	
	/// <summary>
	/// Stays 1 after the ad shows; only a new crash resets it.
	/// </summary>
	public int reklamgoster;

	public virtual void Start() {
    }

    /// <summary>
    /// The timer pauses only while the crash screen is up or the finish is reached, and counts in
    /// scaled time, so a timeScale of 0 also stops it.
    /// </summary>
    public virtual void Update() {
        if (ShowButton || oyunbitti == 1) {
        } else
			timer -=Time.deltaTime;
        
        // Runs once per timeout, because OnGUI resets timer to 10 while ShowButtonsurebitti holds
        // and deltaTime is 0 under timeScale 0.
        if (timer <= 0){
            timer = 0;
            ShowButtonsurebitti = true; //Oyun bitti butonumuzu açtık  
			Time.timeScale = 0;
			sesdurdur();
        }
		
		if (oyunbitti == 1){
			beklemetimeri -= Time.deltaTime;
			// With the default of 1, the finish panel appears one second after contact; meanwhile
			// oyunbitti keeps the countdown paused.
			if (beklemetimeri <= 0){
            	beklemetimeri = 0;
            	ShowfinishButton = true; //bitirme ekranındaki butonumuzu açtık  
				Time.timeScale = 0;
				oyunbitti = 0;
				sesdurdur();
			}
		}
    }

    public virtual void OnCollisionEnter (Collision col){
        // The crash flag is set last, after play is frozen and the ad flag is re-armed, so OnGUI
        // sees a ready state.
        if (col.gameObject.name == "nesne") {
			reklamgoster = 0;
			Time.timeScale = 0;
			sesoynat();
			ShowButton = true;
        }
		if (col.gameObject.name == "bitis"){
			oyunbitti = 1;
		}
    }

    public virtual void OnGUI () {
		GUI.Box (new Rect (Screen.width / 2,Screen.height / 25, Screen.width / 15 , Screen.height / 8 ), string.Empty);
		GUI.Box (new Rect (Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50 ,35,35), "" + timer.ToString("0"), styletime);
		// Scales text with screen width, e.g. 700 px gives 20 and 28; because this follows the
		// timer box, it applies from the next pass.
		styletime.fontSize = Screen.width / 35;
		style.fontSize = Screen.width / 25;
		
		if (ShowButton) {
			// OnGUI is called several times per frame; the flag limits the interstitial and the crash
			// clip to one per crash.
			if (reklamgoster == 0){		
				ReklamScript.InsterstitialGoster();
				reklamgoster = 1;
				audio.enabled = true;
				audio.PlayOneShot(Snd_Sound,1f);
			}

			// Each panel hides the steering object while it is shown.
			direksiyon.active = false;
			// Panel is centered, half the width and 3/5 of the height; on 1000x500 it spans x 250,
			// y 100, 500x300.
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/4 + Screen.width / 8, Screen.height / 2 - Screen.height/6, Screen.width / 5, Screen.height/10), "CRASHED!",style);
            
            // Retry sits a sixth of the width right of the menu button. timeScale survives scene
            // loads, so each button restores it to 1.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 6, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnagainTexture)) {
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;	
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 , Screen.height / 2, Screen.width/6, Screen.height*3/10),btnmenuTexture)) {
				Application.LoadLevel("levelmenu");
				Time.timeScale = 1;
			}
		}

        if (ShowButtonsurebitti){
            timer = 10;
			
			// Clears the crash and finish flags so that after a timeout only this panel remains.
			ShowButton = false;
			ShowfinishButton = false;
			
			direksiyon.active = false;
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/4 + Screen.width / 8, Screen.height / 2 - Screen.height/6, Screen.width / 5, Screen.height/10), "Time Out!",style);
			
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 6, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnagainTexture)) {
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;	
			}
			
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 , Screen.height / 2, Screen.width/6, Screen.height*3/10),btnmenuTexture)) {
				Application.LoadLevel("levelmenu");
				Time.timeScale = 1;
			}
        }
        
		// Shown only after the finish delay; its buttons act like those on the other panels.
		if (ShowfinishButton){
			direksiyon.active = false;
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/4 + Screen.width / 8, Screen.height / 2 - Screen.height/6, Screen.width / 5, Screen.height/10), "BRAVO!",style);
			
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 6, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnagainTexture)) {
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;	
			}
			
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 , Screen.height / 2, Screen.width/6, Screen.height*3/10),btnmenuTexture)) {
				Application.LoadLevel("levelmenu");
				Time.timeScale = 1;
			}
        }
	}
	
	public virtual void sesoynat(){
		audio.PlayOneShot(sound);//sesi çaldır
		audio.Play ();//tekrarlamayı başlat
	}
	public virtual void sesdurdur(){
		audio.PlayOneShot(sound);//sesi çaldır
		audio.Stop ();//tekrarlamayı durdur
	}
}
