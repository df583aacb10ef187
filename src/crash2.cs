/*
 * Runs one timed driving level. Update counts a ten-second timer down and, once the car touches
 * the finish, waits one more second before showing the win screen. OnCollisionEnter sets flags
 * based on the name of the object hit. OnGUI draws the timer and whichever of the crash, time-out
 * and win panels those flags select. Every end state freezes play by setting Time.timeScale to 0,
 * and every panel button loads a scene and sets it back to 1. Finishing stores Level3save, which
 * unlocks the level3 button on this level's crash and time-out panels.
 */
using UnityEngine; 

	[System.Serializable]
	public class crash2 : MonoBehaviour {
		public Texture btnmenuTexture;
		public Texture btnagainTexture;
		public Texture btnnextlevelTexture;
		public AudioClip sound;
		public GUIStyle style;
		public GUIStyle styletime;	
		/// <summary>
		/// Seconds left, counted in scaled time. At 60 frames per second the default of 10 lasts
		/// about 600 frames, and OnGUI shows it rounded to a whole number.
		/// </summary>
		public float timer = 10f;
		/// <summary>
		/// Delay in seconds between touching the finish and showing the win panel.
		/// </summary>
		public float beklemetimeri = 1f;
		public bool ShowButton;
		public bool ShowButtonsurebitti;
		public bool ShowfinishButton;
	    public GameObject direksiyon;
		/// <summary>
		/// Holds 1 while the finish wait runs. Update sets it back to 0 once the win panel is up,
		/// so the wait ends only once.
		/// </summary>
		public int oyunbitti;
		public AudioClip Snd_Sound;
		/// <summary>
		/// A value of 0 means the ad and the crash clip are still due for the current crash. OnGUI
		/// sets it to 1 after playing them.
		/// </summary>
		public int reklamgoster;
		// Use this for initialization
		public virtual void  Start (){
		}
		
		// Update is called once per frame
		public virtual void  Update (){
			if (ShowButton || oyunbitti == 1) {
			} else {
				// Time.deltaTime is scaled, so once timeScale is 0 the countdown stops. The
				// countdown also stops after a crash and at the finish.
				timer -= Time.deltaTime;
			}
			// This check runs even after a crash or the finish, but the timer no longer falls then,
			// so neither turns into a time-out.
			if (timer <= 0) {
				// Clamping to 0 makes the time-out happen on the frame the timer crosses zero. The
				// frozen timeScale then keeps deltaTime at 0, so the timer is not lowered again.
				timer = 0;
				ShowButtonsurebitti = true;
				Time.timeScale = 0;
				sesdurdur ();
			}
			
			//Bitiş Noktasına Geldiyse
			if (oyunbitti == 1) {
				// This wait relies on timeScale still being 1. If a crash has already frozen time,
				// deltaTime is 0 and the finish screen never appears.
				beklemetimeri -= Time.deltaTime;
				if (beklemetimeri <= 0) {
					beklemetimeri = 0;
					ShowfinishButton = true;
					Time.timeScale = 0;
					// Clearing the flag ends the wait. The countdown branch above runs again, but
					// with time frozen it subtracts 0.
					oyunbitti = 0;
					sesdurdur ();
				}
			}
		}
		
		//Araba Crash olursa
		public virtual void  OnCollisionEnter (Collision col){
			// Collisions are matched by exact GameObject name, and any other collider does nothing
			// here. Each new crash sets reklamgoster back to 0, which re-arms the ad.
			if (col.gameObject.name == "nesne") {
				reklamgoster = 0;
				Time.timeScale = 0;
			    sesoynat ();
			    ShowButton = true;			    
			}
			//Bitis
			if (col.gameObject.name == "bitis") {
				// Only starts the one-second wait. Update raises the win panel afterwards.
				oyunbitti = 1;
			}	
		}
		public virtual void  OnGUI (){
		// The timer background sits at the horizontal centre and is sized with integer division.
		// On 1920x1080 it is 128 by 135 at (960, 43).
		GUI.Box (new Rect(Screen.width/2,Screen.height/25,Screen.width/15,Screen.height/8), string.Empty);
            GUI.Box(new Rect(Screen.width / 2 + Screen.width / 90, Screen.height / 25 + Screen.height / 50, 35,35), string.Empty + timer.ToString("0"), styletime);
			// Font sizes are set after the timer is drawn, so a change shows on the next OnGUI
			// call. On a screen 1920 wide they come to 54 and 76.
			styletime.fontSize = Screen.width/35;
		style.fontSize = Screen.width/25;

			if (ShowButton) {
				// OnGUI runs several times per frame, and this flag keeps the ad and the crash clip
				// to one per crash.
				if (reklamgoster == 0) {
					ReklamScript.InsterstitialGoster ();
					reklamgoster = 1;
					audio.enabled = true;
					audio.PlayOneShot (Snd_Sound, 1f);
				}
				direksiyon.active = false;
				
				
				// The panel is half the screen wide and three fifths tall, centred. On 1920x1080
				// it spans x 480 to 1440 and y 216 to 864.
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Box(new Rect (Screen.width / 2 - Screen.width/4,Screen.height / 2 - Screen.height * 3/10 ,Screen.width / 2,Screen.height * 3/5), string.Empty);	
				GUI.Label (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/8  ,Screen.height /2  - Screen.height/6 ,Screen.width/5 ,Screen.height/10), "CRASHED!", style);
				
				// The buttons share a row at mid-height, each a sixth of the width wide. Menu sits
				// at the panel's left edge, again one sixth to the right, and next level a third
				// to the right. On a screen 1920 wide that gives x 480, 800 and 1120.
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/6 ,Screen.height /2 ,Screen.width/6 ,Screen.height * 3/10 ), btnagainTexture)) {
					Application.LoadLevel(Application.loadedLevel);
					// Time.timeScale is global and persists across a scene load. Each button
					// therefore restores it to 1, or the loaded scene would start frozen.
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4  ,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnmenuTexture)) {
					Application.LoadLevel("levelmenu");	
					Time.timeScale = 1;
				}
				
				// GetInt returns 0 for a missing key, so the next-level button stays hidden until
				// this level has been finished once.
				if (PlayerPrefs.GetInt("Level3save") == 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level3");	
					Time.timeScale = 1;
				}
				}
			}
			
			//süre bitti
			if (ShowButtonsurebitti) {
				// This runs on every OnGUI call while the panel is up, so the readout shows 10.
				// Clearing the other two flags leaves this panel as the only one drawn.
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
				
				if (PlayerPrefs.GetInt("Level3save") == 1) {
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level3");	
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
								
				// This is written on every call while the win panel shows. The next-level button
				// below therefore needs no check.
				PlayerPrefs.SetInt("Level3save", 1);
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/6 ,Screen.height /2 ,Screen.width/6 ,Screen.height * 3/10 ), btnagainTexture)) {
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4  ,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnmenuTexture)) {
					Application.LoadLevel("levelmenu");	
					Time.timeScale = 1;
				}
				
				if (GUI.Button (new Rect (Screen.width / 2 - Screen.width/4 + Screen.width/3,Screen.height /2  ,Screen.width/6 ,Screen.height * 3/10 ), btnnextlevelTexture)) {
					Application.LoadLevel("level3");	
					Time.timeScale = 1;
				}
			}
		}
		/// <summary>
		/// Called at a crash. Plays sound as a one-shot and also starts the source's own clip.
		/// </summary>
		public virtual void  sesoynat (){
			audio.PlayOneShot(sound);
			audio.Play();
		}
		/// <summary>
		/// Called at a time-out and when the win panel appears. Plays sound once, then calls Stop
		/// on the source.
		/// </summary>
		public virtual void  sesdurdur (){
			audio.PlayOneShot(sound);
			audio.Stop();
		}
}
