/*
 * Runs one level's countdown and its end panels. Update lowers timer each frame, and
 * OnCollisionEnter either flags a crash on hitting the object named "nesne" or starts a short
 * finish wait on hitting "bitis". Update turns an expired timer or a finished wait into a flag and
 * freezes play with Time.timeScale = 0. OnGUI reads those flags to draw the Crashed, Time Out or
 * Bravo panel with again, menu and next-level buttons. Reaching the finish stores Level5save = 1,
 * which is what shows the level5 button on the other two panels.
 */
using UnityEngine;

[System.Serializable]
public class crash4 : MonoBehaviour
{
public Texture btnmenuTexture;
	public Texture btnagainTexture;
	public Texture btnnextlevelTexture;
	
	public AudioClip sound;
	
	public GUIStyle style;
	public GUIStyle styletime;
	/// <summary>
	/// Seconds left. The Inspector value replaces this default, but the time-out panel resets it to
	/// a fixed 10.
	/// </summary>
	public float timer=10;
	/// <summary>
	/// Game-time delay between touching the finish and showing the Bravo panel.
	/// </summary>
	public float beklemetimeri=1;
	public bool ShowButton;
	public bool ShowButtonsurebitti=false;
	public bool ShowfinishButton;
	public GameObject direksiyon;
	/// <summary>
	/// Set to 1 by the finish collision and back to 0 once the Bravo panel is raised, so the wait
	/// below completes only once.
	/// </summary>
	public int oyunbitti=0;
	
	public AudioClip Snd_Sound;
public int reklamgoster=0;
	
	void Start () 
	{
		
        
	}
	

	
	void Update () 
	{
		// While the crash menu is up the countdown stops, but Time.deltaTime is already zero once
		// timeScale is 0, so this mainly matters before the pause takes effect. It also stops once
		// the finish is reached, so the finish menu is not beaten by a time-out.
		if(ShowButton==true || oyunbitti==1){}
		else timer -= Time.deltaTime;
		
		// !(timer>0) treats zero, negatives and NaN alike as expired. On the next pass OnGUI sets
		// timer to 10, and with deltaTime at 0 it stays there, so this block does not repeat.
		if(!(timer>0))
		{
		timer = 0;
		
		ShowButtonsurebitti=true;

		Time.timeScale=0;
		sesdurdur();
		}
// The main timer is frozen above while this one-second wait runs. At zero it raises the finish
// panel and clears oyunbitti.
if(oyunbitti==1)
{
	beklemetimeri -= Time.deltaTime;
	
if(!(beklemetimeri>0))
{
beklemetimeri = 0;
		ShowfinishButton=true;
	Time.timeScale=0;
	oyunbitti=0;
	sesdurdur();
}
}
		
	}
	
	void OnCollisionEnter (Collision col){
   		if(col.gameObject.name=="nesne")
		{
		// Clearing this lets OnGUI play the ad and crash sound for this crash.
		reklamgoster=0;
   		Time.timeScale=0;
		sesoynat();
		ShowButton=true;
		}
		if(col.gameObject.name=="bitis")oyunbitti=1;
	}
	
	void OnGUI()
	{
	
	//sure
	GUI.Box (new Rect (Screen.width/2,Screen.height/25,Screen.width/15,Screen.height/8),string.Empty);
	// The "0" format rounds to the nearest whole second, so 9.6 shows as 10 and 9.4 as 9.
	GUI.Box (new Rect (Screen.width/2+Screen.width/90,Screen.height/25+Screen.height/50,35,35), string.Empty+timer.ToString("0"),styletime);
	// Integer division of the width, e.g. 1280/35 = 36. Because these sizes are set after the draw
	// above, they apply from the next OnGUI pass.
	styletime.fontSize = Screen.width/35;
	style.fontSize = Screen.width/25;
	
		if(ShowButton==true)
		{
			
			
			// OnGUI runs several times per frame, so without this flag the ad call and the crash clip
			// would repeat on every pass.
			if(reklamgoster==0){ReklamScript.InsterstitialGoster();reklamgoster=1;
		// The source is enabled first because a disabled AudioSource does not play.
		GetComponent<AudioSource>().enabled = true;
		GetComponent<AudioSource>().PlayOneShot(Snd_Sound, 1);
			}
			direksiyon.SetActive(false);
		//finish yazisi
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5),string.Empty);
		// The panel starts at width/4, height/5 and spans width/2 by 3·height/5; on 1280x720 that
		// is x 320, y 144, 640 by 432.
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), string.Empty);
// The buttons below sit at x = width/4 (menu), width/4+width/6 (again) and width/4+width/3 (next),
// each width/6 wide. On 1280 that is 320, 533 and 746, each 213 wide.
GUI.Label(new Rect(Screen.width/2-Screen.width/4+Screen.width/8, Screen.height/2-Screen.height/6, Screen.width/5, Screen.height/10), "CRASHED!",style);
				
					
					//againlevel
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/6,Screen.height/2,Screen.width/6,Screen.height*3/10), btnagainTexture))
					{
					Application.LoadLevel(Application.loadedLevel);
					// timeScale is static and outlives the scene, so it is reset to 1 or the
					// loaded scene would stay frozen.
					Time.timeScale=1;
					sesoynat();
					}
					
					//menu
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4,Screen.height/2,Screen.width/6,Screen.height*3/10), btnmenuTexture))
					{
	
					Application.LoadLevel("levelmenu");
					Time.timeScale=1;
					sesoynat();
					
					}
					
					//nextlevel
						if(PlayerPrefs.GetInt("Level5save")==1)
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/3,Screen.height/2,Screen.width/6,Screen.height*3/10), btnnextlevelTexture))
					{
					Application.LoadLevel("level5");
					Time.timeScale=1;
						sesoynat();
					}
		}
		
//sure bitti


		if(ShowButtonsurebitti==true)
		{
			// Resetting timer on every pass keeps Update from re-running its expiry block, which
			// is why the counter reads 10 here.
			timer=10;
			// Clearing the other flags leaves this as the only panel drawn.
			ShowButton=false;
		ShowfinishButton=false;
		
			direksiyon.SetActive(false);//controller
		//finish yazisi
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5),string.Empty);
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), string.Empty);
GUI.Label(new Rect(Screen.width/2-Screen.width/4+Screen.width/8, Screen.height/2-Screen.height/6, Screen.width/5, Screen.height/10), "Time Out!",style);
					//againlevel
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/6,Screen.height/2,Screen.width/6,Screen.height*3/10), btnagainTexture))
					{
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale=1;
					
					}
					
					//menu
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4,Screen.height/2,Screen.width/6,Screen.height*3/10), btnmenuTexture))
					{
					Application.LoadLevel("levelmenu");
					Time.timeScale=1;
					
					}
					
					//nextlevel
										if(PlayerPrefs.GetInt("Level5save")==1)
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/3,Screen.height/2,Screen.width/6,Screen.height*3/10), btnnextlevelTexture))
					{
					Application.LoadLevel("level5");
					Time.timeScale=1;
					}
		}
		
		
		if(ShowfinishButton==true)
		{
			
		
			direksiyon.SetActive(false);
			//finish yazisi
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5),string.Empty);
		GUI.Box (new Rect (Screen.width/2-Screen.width/4,Screen.height/2-Screen.height*3/10,Screen.width/2,Screen.height*3/5), string.Empty);
GUI.Label(new Rect(Screen.width/2-Screen.width/4+Screen.width/8, Screen.height/2-Screen.height/6, Screen.width/5, Screen.height/10), "BRAVO!",style);
		// Written on every pass while this panel is up. It unlocks the next-level button on later
		// crash and time-out panels.
		PlayerPrefs.SetInt("Level5save",1);
					//againlevel
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/6,Screen.height/2,Screen.width/6,Screen.height*3/10), btnagainTexture))
					{
					Application.LoadLevel(Application.loadedLevel);
					Time.timeScale=1;
					}
					
					//menu
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4,Screen.height/2,Screen.width/6,Screen.height*3/10), btnmenuTexture))
					{
					Application.LoadLevel("levelmenu");
					Time.timeScale=1;
					
					}
					
					//nextlevel
					if (GUI.Button (new Rect (Screen.width/2-Screen.width/4+Screen.width/3,Screen.height/2,Screen.width/6,Screen.height*3/10), btnnextlevelTexture))
					{
					Application.LoadLevel("level5");
					Time.timeScale=1;
					}
		}
		
		
	}
	
	
/// <summary>
/// Plays sound as a one-shot, then starts the source's own clip with Play.
/// </summary>
void sesoynat()
{

		GetComponent<AudioSource>().PlayOneShot(sound);
		GetComponent<AudioSource>().Play();
}


/// <summary>
/// Plays sound as a one-shot, then calls Stop on the same AudioSource.
/// </summary>
void sesdurdur()
{

		GetComponent<AudioSource>().PlayOneShot(sound);
		GetComponent<AudioSource>().Stop();
}

}
