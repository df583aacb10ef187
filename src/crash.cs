/*
 * Runs one level's end states: a countdown, collisions that mark a crash or a finish, and IMGUI
 * panels with retry, menu and next-level buttons. Update and OnCollisionEnter only set flags and
 * freeze play with timeScale 0. OnGUI reads those flags on every GUI pass, draws the matching
 * panel, and sets timeScale back to 1 when a button loads a scene. Reaching the finish stores
 * Level2save, which enables the next-level button on later crash and timeout panels.
 */
using UnityEngine;

[System.Serializable]
public class crash : MonoBehaviour {
	
	public Texture btnmenuTexture;
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;
	
	public AudioClip sound;
	
	public GUIStyle style;
	public GUIStyle styletime;
	
    /// <summary>
    /// Seconds left, shown rounded to a whole number by OnGUI.
    /// </summary>
    public float timer = 10;
	/// <summary>
	/// Delay in seconds between touching the finish and showing the finish panel.
	/// </summary>
	public float beklemetimeri = 1;
	
    public bool ShowButton = false;
    public bool ShowButtonsurebitti = false;
	public bool ShowfinishButton = false;
	
	public GameObject direksiyon;
	
	/// <summary>
	/// Is 1 from touching "bitis" until the finish panel opens.
	/// </summary>
	public int oyunbitti;
	
	public AudioClip Snd_Sound;
	
	/// <summary>
	/// 0 means the interstitial and crash clip have not yet played for the current crash.
	/// </summary>
	public int reklamgoster;

	public virtual void Start() {
    }

    /// <summary>
    /// While the crash screen is up or the finish is reached the timer stops; otherwise it counts
    /// down in scaled time, so setting timeScale to 0 also freezes it.
    /// </summary>
    public virtual void Update() {
        if (ShowButton || oyunbitti == 1) {
        } else
			timer -=Time.deltaTime;
        
        // OnGUI puts timer back to 10 while the timeout panel shows, and with timeScale 0
        // deltaTime is 0, so this block runs once and not on every frame.
        if (timer <= 0){
            timer = 0;
            ShowButtonsurebitti = true; //Oyun bitti butonumuzu açtık  
			Time.timeScale = 0;
			sesdurdur();
        }
		
		if (oyunbitti == 1){
			// Uses scaled time, so with the default of 1 the finish panel opens one second after
			// contact while the countdown stays paused.
			beklemetimeri -= Time.deltaTime;
			if (beklemetimeri <= 0){
            	beklemetimeri = 0;
            	ShowfinishButton = true; //bitirme ekranındaki butonumuzu açtık  
				Time.timeScale = 0;
				// Clearing the flag stops this block from repeating; ShowfinishButton keeps the
				// panel up.
				oyunbitti = 0;
				sesdurdur();
			}
		}
    }

    /// <summary>
    /// Objects are matched by exact name. A crash freezes play at once, but the finish only starts
    /// the beklemetimeri delay.
    /// </summary>
    public virtual void OnCollisionEnter (Collision col){
        if (col.gameObject.name == "nesne") {
			ShowButton = true;
			// Re-armed so OnGUI plays the ad and clip for this crash.
			reklamgoster = 0;
			Time.timeScale = 0;
			sesoynat();
        }
		if (col.gameObject.name == "bitis"){
			oyunbitti = 1;
		}
    }

    public virtual void OnGUI () {
		GUI.Box (new Rect (Screen.width / 2,Screen.height / 25, Screen.width / 15 , Screen.height / 8 ), string.Empty);
		GUI.Box (new Rect (Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50 ,35,35), "" + timer.ToString("0"), styletime);
		// Font sizes scale with screen width, e.g. 1050 px gives 30 and 42. They are set after the
		// timer box is drawn, so a change shows from the next pass.
		styletime.fontSize = Screen.width / 35;
		style.fontSize = Screen.width / 25;
		
		if (ShowButton) {
			
			// OnGUI runs several times per frame, so the flag keeps the ad and the crash clip from
			// being started on every call.
			if (reklamgoster == 0){		
				ReklamScript.InsterstitialGoster();
				reklamgoster = 1;
				audio.enabled = true;
				audio.PlayOneShot(Snd_Sound,1f);
			}
			
			// Every panel hides the steering object so it can't be used behind the panel.
			direksiyon.active = false;
			// Centered panel, half the screen wide and 3/5 high; on 800x600 it spans x 200, y 120,
			// 400x360.
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/4 + Screen.width / 8, Screen.height / 2 - Screen.height/6, Screen.width / 5, Screen.height/10), "CRASHED!",style);
            
            // The buttons are each a sixth of the width, placed at 0, 1/6 and 1/3 of the width
            // from the panel's left edge. timeScale is global and outlives a scene load, so every
            // button restores it to 1.
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 6, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnagainTexture)) {
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;	
			}
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 , Screen.height / 2, Screen.width/6, Screen.height*3/10),btnmenuTexture)) {
				Application.LoadLevel("levelmenu");
				Time.timeScale = 1;
			}
			
			// Shown only after a finish has saved Level2save as 1.
			if (PlayerPrefs.GetInt("Level2save") == 1){
				if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 3, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnnextlevelTexture)) {
					Application.LoadLevel("level2");
					Time.timeScale = 1;
				}
			}
		}

        if (ShowButtonsurebitti){
            timer = 10;
			
			// Clearing the other flags means that once time runs out, only this panel is drawn.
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
			
			if (PlayerPrefs.GetInt("Level2save") == 1){
				if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 3, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnnextlevelTexture)) {
					Application.LoadLevel("level2");
					Time.timeScale = 1;
				}
			}
        }
        
		if (ShowfinishButton){
			direksiyon.active = false;
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Box(new Rect(Screen.width / 2 - Screen.width/4, Screen.height/2 - Screen.height*3/10, Screen.width/2, Screen.height*3/5),"");	
			GUI.Label(new Rect(Screen.width / 2 - Screen.width/4 + Screen.width / 8, Screen.height / 2 - Screen.height/6, Screen.width / 5, Screen.height/10), "BRAVO!",style);
			
			// Written on every GUI pass while the panel is up; this is what unlocks the next-level
			// buttons.
			PlayerPrefs.SetInt ("Level2save", 1);
			
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 6, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnagainTexture)) {
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;	
			}
			
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 , Screen.height / 2, Screen.width/6, Screen.height*3/10),btnmenuTexture)) {
				Application.LoadLevel("levelmenu");
				Time.timeScale = 1;
			}
			
			// Unlike the crash and timeout panels, this button is not gated by Level2save.
			if (GUI.Button(new Rect(Screen.width / 2 - Screen.width /4 + Screen.width / 3, Screen.height / 2, Screen.width/6, Screen.height*3/10),btnnextlevelTexture)) {
				Application.LoadLevel("level2");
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
