/*
 * Controls a timed level whose win unlocks level4. Update lowers a ten-second countdown and, once
 * the finish is touched, waits one second before the win panel. Collisions with objects named
 * nesne or bitis set the crash or finish state. OnGUI draws the countdown and one of three end
 * panels, each with buttons to retry, open levelmenu or go to level4. Each end state sets
 * Time.timeScale to 0, and each button sets it back to 1 after asking for a scene load.
 */
using UnityEngine; 

[System.Serializable]
public class crash3 : MonoBehaviour {
	public Texture btnmenuTexture;
    public Texture btnagainTexture;	
    public Texture btnnextlevelTexture;
    public AudioClip sound;
	public GUIStyle style;
	public GUIStyle styletime;	
	/// <summary>
	/// Countdown in seconds. It is lowered by scaled deltaTime only while no crash or finish has
	/// happened.
	/// </summary>
	public float timer = 10f;
    /// <summary>
    /// The one-second pause after the finish is touched. It is not reset, so it counts down once
    /// per scene load.
    /// </summary>
    public float beklemetimeri = 1f;
    public bool ShowButton;
    public bool ShowButtonsurebitti;
	public bool ShowfinishButton;
    public GameObject direksiyon;
    /// <summary>
    /// Set to 1 at the finish and back to 0 when the win panel is raised.
    /// </summary>
    public int oyunbitti;
	public AudioClip Snd_Sound;
	/// <summary>
	/// Guards the crash ad and clip. It is 0 until OnGUI has played them for this crash.
	/// </summary>
	public int reklamgoster;
	
	// Use this for initialization
	public virtual void  Start (){	
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if (ShowButton || oyunbitti == 1) {
		} else {
			// Scaled deltaTime means the countdown halts while time is frozen and stops entirely
			// after a crash or at the finish.
			timer -= Time.deltaTime;
		}
		if(timer <= 0)
		{		
			// Setting the timer to exactly 0 keeps the readout from going below zero. Freezing
			// time makes this branch the last change to the timer until OnGUI resets it.
			timer = 0;
			ShowButtonsurebitti = true;
			Time.timeScale = 0;
			sesdurdur ();
		}	
		
		//Bitiş Noktasına Geldiyse
		if(oyunbitti == 1){
			// This only counts down while timeScale is above 0, so it stalls if a crash froze
			// time first.
			beklemetimeri -= Time.deltaTime;
			if(beklemetimeri <= 0)
			{		
				beklemetimeri = 0;
				ShowfinishButton = true;
				Time.timeScale = 0;
				// Once this is 0, Update stops lowering the wait. Because timeScale is now 0, the
				// countdown branch no longer changes the timer.
				oyunbitti = 0;
				sesdurdur ();
			}
		}		
	}	
	
	//Araba Crash olursa
	public virtual void  OnCollisionEnter (Collision col){
		// Only the exact names nesne and bitis matter, and both checks run for every collision.
		if (col.gameObject.name == "nesne") {
			reklamgoster = 0;
            Time.timeScale = 0;
		    sesoynat ();
		    ShowButton = true;		    
		}
		//Bitis
		if (col.gameObject.name == "bitis") {
			// The finish does not freeze time here. The car keeps moving for the one-second wait
			// in Update.
			oyunbitti = 1;
		}	
	}
	public virtual void  OnGUI (){
		// The box's left edge is the screen's centre. With integer division, a 1280x720 screen
		// gives a box 85 by 90 at (640, 28).
		GUI.Box (new Rect(Screen.width/2,Screen.height/25,Screen.width/15,Screen.height/8), string.Empty);
        GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50, 35,35), string.Empty + timer.ToString("0"), styletime);
		styletime.fontSize = Screen.width/35;
		// These sizes scale with screen width. At 1280 they give 36 and 51, and they take effect
		// on the next OnGUI pass.
		style.fontSize = Screen.width/25;

			if (ShowButton) {
				// OnGUI runs several times a frame, and this flag limits the ad and the crash clip
				// to one per crash.
				if (reklamgoster == 0) {
					ReklamScript.InsterstitialGoster ();
					reklamgoster = 1;
					audio.enabled = true;
					audio.PlayOneShot (Snd_Sound, 1f);
				}
				direksiyon.active = false;
				
				
				// The panel starts a quarter width left of centre and 3/10 height above it. On
				// 1280x720 that is 640 by 432 at (320, 144).
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Label (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/8  ,Screen.height /2  - Screen.height/6 ,Screen.width/5 ,Screen.height/10), "CRASHED!", style);
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/6 ,Screen.height /2 ,Screen.width/6 ,Screen.height * 3/10 ), btnagainTexture)) {
					// Reloads the current scene by its index. timeScale must be reset because it
					// does not return to 1 when a scene loads.
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4  ,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnmenuTexture)) {
					Application.LoadLevel("levelmenu");	
					Time.timeScale = 1;
				}
								
				// A missing key reads as 0, so level4 is offered here only after this level's win
				// panel has stored Level4save.
				if (PlayerPrefs.GetInt("Level4save") == 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level4");	
					Time.timeScale = 1;
				}
				}
			}
		
		//süre bitti
			if (ShowButtonsurebitti) {
				// OnGUI keeps writing 10 here every call while time is frozen, so the readout
				// shows 10 instead of 0.
				timer = 10;
				ShowButton = false;
			ShowfinishButton = false;
				direksiyon.active = false;
				
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Label (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/8  ,Screen.height /2  - Screen.height/6 ,Screen.width/5 ,Screen.height/10), "Time Out!", style);
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/6 ,Screen.height /2 ,Screen.width/6 ,Screen.height * 3/10 ), btnagainTexture)) {
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4  ,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnmenuTexture)) {
					Application.LoadLevel("levelmenu");	
					Time.timeScale = 1;
				}
				if (PlayerPrefs.GetInt("Level4save") == 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level4");	
					Time.timeScale = 1;
				}
				}
			}
	
			
			
		//finish button
			if (ShowfinishButton) {
				direksiyon.active = false;
				
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Label (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/8  ,Screen.height /2  - Screen.height/6 ,Screen.width/5 ,Screen.height/10), "BRAVO!", style);
								
				// Repeated on each OnGUI pass while the win panel is up. A win always unlocks the
				// level4 button shown just below.
				PlayerPrefs.SetInt("Level4save", 1);
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/6 ,Screen.height /2 ,Screen.width/6 ,Screen.height * 3/10 ), btnagainTexture)) {
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4  ,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnmenuTexture)) {
					Application.LoadLevel("levelmenu");	
					Time.timeScale = 1;
				}
				
				// Unlike on the other two panels, this level4 button has no PlayerPrefs check.
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level4");	
					Time.timeScale = 1;
				}
			}
	}
		/// <summary>
		/// Used on a crash. Fires sound as a one-shot, then plays the source's assigned clip.
		/// </summary>
		public virtual void  sesoynat (){
			audio.PlayOneShot(sound);
			audio.Play();
		}
		/// <summary>
		/// Used on a time-out and on a win. Fires sound as a one-shot, then calls Stop on the
		/// source.
		/// </summary>
		public virtual void  sesdurdur (){
			audio.PlayOneShot(sound);
			audio.Stop();
		}
}
