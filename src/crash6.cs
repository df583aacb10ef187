/*
 * Runs one timed driving level: Update counts down 10 seconds, OnCollisionEnter reacts to crash
 * and finish contacts, and OnGUI draws a crash, time-out or finish panel. Update and
 * OnCollisionEnter only set flags (ShowButton, ShowButtonsurebitti, ShowfinishButton, oyunbitti)
 * and freeze play with Time.timeScale = 0. OnGUI reads those flags on every pass to choose the
 * panel and buttons. Every button loads a scene and sets timeScale back to 1. Finishing stores
 * Level7save = 1 in PlayerPrefs, which unlocks the next-level button on the crash and time-out
 * panels.
 */
using UnityEngine;

public class crash6 : MonoBehaviour {
	
	public Texture btnmenuTexture;	
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;

	public AudioClip sound;
	public GUIStyle  style;	
	public GUIStyle  styletime;	
	
	/// <summary>
	/// Seconds left. It counts down only while no crash screen is up and the finish is not reached,
	/// and the time-out screen puts it back to 10.
	/// </summary>
	public float timer=10.0f;
	/// <summary>
	/// Delay in seconds between touching the finish and showing the finish panel; Update counts it
	/// down only while oyunbitti is 1.
	/// </summary>
	public float beklemetimeri=1.0f;
	
	public bool ShowButton = false;
	public bool ShowButtonsurebitti = false;
	public bool ShowfinishButton = false;	
	public GameObject direksiyon;
	
	/// <summary>
	/// Set to 1 by touching the object named bitis. While it is 1 the countdown halts and the
	/// finish delay runs, and Update puts it back to 0 once the finish panel is up.
	/// </summary>
	public int oyunbitti=0;	
	
	public AudioClip Snd_Sound;	
	
	/// <summary>
	/// Guard for the one-time crash block in OnGUI. A crash resets it to 0, and the first GUI pass
	/// sets it to 1; OnGUI runs several times per frame and would otherwise repeat the interstitial
	/// call and the sound.
	/// </summary>
	public int reklamgoster = 0;
	
 	// Use this for initialization
 	void Start () {
 	
 	}
	
	// Update is called once per frame
	void Update () {
 		// During the finish delay play is still running, so only this check keeps the timer from
 		// expiring in that second.
 		if(ShowButton || oyunbitti==1){
		}
		else {timer -=Time.deltaTime;}
 		// Example: timer 0.01 with deltaTime 0.02 gives -0.01, which is clamped to 0 and raises
 		// the time-out panel. After that deltaTime is 0 and OnGUI refills timer to 10, so this
 		// branch does not fire again.
 		if(timer<=0){
			timer=0;	
			ShowButtonsurebitti = true;
			Time.timeScale = 0;
			sesdurdur();
		}	
		

		
		
 		// This wait runs on scaled time, so it only finishes while timeScale is above 0. After a
 		// crash pause it never reaches zero.
 		if(oyunbitti==1){
			beklemetimeri-=Time.deltaTime;
			if(beklemetimeri<=0){
				beklemetimeri=0;	
				ShowfinishButton = true;
				Time.timeScale = 0;
				oyunbitti=0;			
				sesdurdur();
			}	

		}		
		
		
	}	
    /// <summary>
    /// Names are compared exactly: only an object named nesne counts as a crash and only one named
    /// bitis as the finish; other contacts do nothing.
    /// </summary>
    void OnCollisionEnter(Collision col) {  
        if(col.gameObject.name == "nesne") {
			// Resetting the guard lets OnGUI run its one-time block again for this crash.
			reklamgoster = 0;						
			Time.timeScale = 0;		
			sesoynat();
			ShowButton = true;
					
        }    
		
        // This does not pause by itself; Update first waits beklemetimeri seconds.
        if(col.gameObject.name == "bitis") oyunbitti=1;   			
		
		
    }		
	
    void OnGUI () {
		
		// Timer badge at top centre. ToString("0") rounds to whole seconds, so 9.6 left shows 10
		// and 0.4 shows 0.
		GUI.Box(new Rect( Screen.width/2 , Screen.height/25 , Screen.width/15 , Screen.height/8 ),"");
		GUI.Box(new Rect( Screen.width/2 + Screen.width/90, Screen.height/25 + Screen.height/50, 35 , 35 ),string.Empty + timer.ToString("0"),styletime);			
		
		styletime.fontSize = Screen.width/35;		
		style.fontSize = Screen.width/25;	
		
		
		if(ShowButton) { 
		
			if(reklamgoster == 0){
				ReklamScript.InsterstitialGoster();					
				reklamgoster = 1;
				audio.enabled = true;
				audio.PlayOneShot(Snd_Sound);
			}
		
			// Keeps direksiyon hidden for as long as this panel is drawn.
			direksiyon.active = false;		
			// The panel is centred, W/2 wide and three fifths of the height high. With W = 1200 it
			// spans x 300 to 900, and buttons at offsets 0, W/6 and W/3 are each 200 wide, filling
			// 300-500, 500-700 and 700-900.
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Label(new Rect( Screen.width/2 - Screen.width/4 + Screen.width/8 , Screen.height/2 - Screen.height/6 , Screen.width/5 , Screen.height/10),"CRASHED!",style);				
			// timeScale is global and survives a scene load, so it goes back to 1 here or the
			// reloaded level would start frozen.
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/6, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnagainTexture)) 
			{  Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1;		

			}			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/3, Screen.height/2  , Screen.width/6 , Screen.height*3/10),btnmenuTexture))
			{  Application.LoadLevel("levelmenu"); Time.timeScale = 1;		
		
			}					
			
			// GetInt returns 0 for a missing key, so this button shows only once this level has
			// been finished.
			if (PlayerPrefs.GetInt("Level7save") == 1){			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 , Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level7");	 Time.timeScale = 1;	
		
			}					
			}
												
			
		}	
		
		if(ShowButtonsurebitti) { 
			// Refilling timer keeps Update's time-out branch quiet, and clearing the other two
			// flags leaves only this panel on later passes.
			timer = 10;
			ShowButton = false;
			ShowfinishButton = false;			
			direksiyon.active = false;		
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Label(new Rect( Screen.width/2 - Screen.width/4 + Screen.width/8 , Screen.height/2 - Screen.height/6 , Screen.width/5 , Screen.height/10),"Time Out!",style);				
			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4+ Screen.width/6, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnagainTexture)) 
			{  Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1;		

			}			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnmenuTexture))
			{  Application.LoadLevel("levelmenu"); Time.timeScale = 1;		
		
			}				
			
			if (PlayerPrefs.GetInt("Level7save") == 1){			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4+ Screen.width/3, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level7");	 Time.timeScale = 1;	
		
			}					
			}
												
			
		}
						
						
		
		if(ShowfinishButton) { 
			direksiyon.active = false;		
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Label(new Rect( Screen.width/2 - Screen.width/4 + Screen.width/8 , Screen.height/2 - Screen.height/6 , Screen.width/5 , Screen.height/10),"BRAVO!",style);				
			// This is written on every GUI pass while the panel is up. It is the flag that makes
			// the next-level button appear on the crash and time-out panels.
			PlayerPrefs.SetInt("Level7save", 1);
		
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/6, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnagainTexture)) 
			{  Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1;		

			}			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnmenuTexture))
			{  Application.LoadLevel("levelmenu"); Time.timeScale = 1;		
		
			}							
			

			// There is no unlock check here, because reaching the finish is itself the unlock.
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/3, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level7");	 Time.timeScale = 1;	
		
			}					
			
												
			
		}				
		
		
	}	
		
	
	/// <summary>
	/// Called on a crash. It plays sound once, then starts the AudioSource's own clip.
	/// </summary>
	public void sesoynat()
	{
	audio.PlayOneShot(sound);
	audio.Play();
	}	
	
	/// <summary>
	/// Called on time-out and finish. It plays sound once, then stops the AudioSource's own clip.
	/// </summary>
	public void sesdurdur()
	{
	audio.PlayOneShot(sound);
	audio.Stop();
	}		



}
