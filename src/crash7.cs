/*
 * Drives a single timed level in the same way as the level before it, but it unlocks and loads
 * level8. Update runs a 10-second countdown and a one-second finish delay. OnCollisionEnter turns
 * contact with nesne or bitis into a crash or a finish. OnGUI draws the panel for whichever flag
 * is set. Each end state freezes play with timeScale 0. Each button loads a scene and restores
 * timeScale to 1.
 */
using UnityEngine;

public class crash7 : MonoBehaviour {
	
	public Texture btnmenuTexture;	
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;

	public AudioClip sound;
	public GUIStyle  style;
	public GUIStyle  styletime;	
	
	/// <summary>
	/// Seconds left. It stops while the crash screen is up or the finish is reached, and goes back
	/// to 10 on time-out.
	/// </summary>
	public float timer=10.0f;
	/// <summary>
	/// Seconds to wait after touching bitis before the finish panel appears.
	/// </summary>
	public float beklemetimeri=1.0f;
	
	public bool ShowButton = false;
	public bool ShowButtonsurebitti = false;
	public bool ShowfinishButton = false;		
	public GameObject direksiyon;
	
	/// <summary>
	/// 1 from touching bitis until the finish panel opens. While it is 1, the countdown is paused
	/// and beklemetimeri runs instead.
	/// </summary>
	public int oyunbitti=0;	
	
	public AudioClip Snd_Sound;	
	
	/// <summary>
	/// 0 means the crash panel has not yet run its one-time interstitial call and sound; it stops
	/// OnGUI's repeated passes from running that block more than once.
	/// </summary>
	public int reklamgoster = 0;		
	
 	// Use this for initialization
 	void Start () {
 	
 	}
	
	// Update is called once per frame
	void Update () {
 		// The countdown stops on a crash and during the finish delay, so running out of time
 		// cannot replace either panel.
 		if(ShowButton || oyunbitti==1){
		}
		else {timer -=Time.deltaTime;}
 		// Once paused, deltaTime is 0 and OnGUI sets timer back to 10, so the time-out sound and
 		// pause happen only once.
 		if(timer<=0){
			timer=0;	
			ShowButtonsurebitti = true;
			Time.timeScale = 0;
			sesdurdur();
		}	
		

		
		
 		// This delay uses scaled time. If a crash has already set timeScale to 0, it stays above
 		// zero and the finish panel never opens.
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
    /// Exact name match: any object not named nesne or bitis is ignored.
    /// </summary>
    void OnCollisionEnter(Collision col) {  
        if(col.gameObject.name == "nesne") {
			// Re-arms OnGUI's one-time crash block for this crash.
			reklamgoster = 0;						
			Time.timeScale = 0;		
			sesoynat();
			ShowButton = true;
					
        }    
		
        if(col.gameObject.name == "bitis") oyunbitti=1;   			
		
		
    }		
	
    void OnGUI () {
		
		GUI.Box(new Rect( Screen.width/2 , Screen.height/25 , Screen.width/15 , Screen.height/8 ),"");
		// Rounded whole-second label. For example, 3.5 left shows 4.
		GUI.Box(new Rect( Screen.width/2 + Screen.width/80, Screen.height/25 + Screen.height/50, 35 , 35 ),string.Empty + timer.ToString("0"),styletime);			
		
		styletime.fontSize = Screen.width/35;		
		style.fontSize = Screen.width/25;		
		
		
		if(ShowButton) { 
			
			// Runs only on the first GUI pass after a crash, then reklamgoster blocks it.
			if(reklamgoster == 0){
				ReklamScript.InsterstitialGoster();					
				reklamgoster = 1;
				audio.enabled = true;
				audio.PlayOneShot(Snd_Sound);
			}			
			
			// Keeps direksiyon hidden while the panel is shown.
			direksiyon.active = false;		
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Label(new Rect( Screen.width/2 - Screen.width/4 + Screen.width/8 , Screen.height/2 - Screen.height/6 , Screen.width/5 , Screen.height/10),"CRASHED!",style);				
			// Button slots run left to right at W/4, W/4 + W/6 and W/4 + W/3, each W/6 wide: menu,
			// again, next.
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4+ Screen.width/6, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnagainTexture)) 
			{  Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1;		

			}			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 , Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnmenuTexture))
			{  Application.LoadLevel("levelmenu"); Time.timeScale = 1;		
		
			}		
			
			// Next level is offered only once Level8save has been stored as 1. A missing key reads
			// as 0.
			if (PlayerPrefs.GetInt("Level8save") == 1){			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/3, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level8");	 Time.timeScale = 1;	
		
			}					
			}			
												
			
		}	
		
		
		
		if(ShowButtonsurebitti) { 
			// A full timer means later Update frames do not re-enter the time-out branch, and
			// clearing the other flags hides the crash and finish panels.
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
			
			
			if (PlayerPrefs.GetInt("Level8save") == 1){			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4+ Screen.width/3, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level8");	 Time.timeScale = 1;	
		
			}			
			}						
		}
						
						
		
		if(ShowfinishButton) { 
			direksiyon.active = false;		
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Box(new Rect( Screen.width/2 - Screen.width/4  , Screen.height/2 - Screen.height*3/10 , Screen.width/2 , Screen.height*3/5 ),"");	
			GUI.Label(new Rect( Screen.width/2 - Screen.width/4 + Screen.width/8 , Screen.height/2 - Screen.height/6 , Screen.width/5 , Screen.height/10),"BRAVO!",style);				
			// Saved on every pass while this panel is drawn. It unlocks the next-level button on
			// the crash and time-out panels.
			PlayerPrefs.SetInt("Level8save", 1);
		
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4 + Screen.width/6, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnagainTexture)) 
			{  Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1;		

			}			
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnmenuTexture))
			{  Application.LoadLevel("levelmenu"); Time.timeScale = 1;		
		
			}							
			
	
			// Always offered here, since finishing sets the unlock just above.
			if(GUI.Button( new Rect( Screen.width/2 - Screen.width/4+ Screen.width/3, Screen.height/2 , Screen.width/6 , Screen.height*3/10),btnnextlevelTexture)) 
			{  Application.LoadLevel("level8");	 Time.timeScale = 1;	
		
			}					
			
												
			
		}				
		
		
	}	
		
	
	/// <summary>
	/// On a crash, plays sound once, then starts the AudioSource's own clip.
	/// </summary>
	public void sesoynat()
	{
	audio.PlayOneShot(sound);
	audio.Play();
	}	
	
	/// <summary>
	/// On time-out and finish, plays sound once, then stops the AudioSource's own clip.
	/// </summary>
	public void sesdurdur()
	{
	audio.PlayOneShot(sound);
	audio.Stop();
	}		



}
