/*
 * Runs one level's 10-second countdown and its end screens. OnCollisionEnter raises flags on
 * hitting objects named "nesne" or "bitis". Update turns an expired clock, or the one-second delay
 * after "bitis", into a frozen game (timeScale 0) with a panel flag set. OnGUI reads those flags
 * on each pass to draw the crashed, time-out or finish panel. The finish panel stores Level9save,
 * which later unlocks the next-level button on the other two panels.
 */
using UnityEngine;

[System.Serializable]
public class crash8 : MonoBehaviour {

public Texture btnmenuTexture;
public Texture btnagainTexture;
public Texture btnnextlevelTexture;

public AudioClip sound;
public GUIStyle style;
public GUIStyle styletime;
/// <summary>
/// Seconds left. It is shown through ToString("0"), which rounds, so 9.6 shows as 10 and 0.4 as 0.
/// </summary>
public float timer=10;
/// <summary>
/// Seconds between touching "bitis" and the finish panel; it only counts down while oyunbitti is 1.
/// </summary>
public float beklemetimeri=1;
public bool ShowButton=false;
public bool ShowButtonsurebitti=false;
public bool ShowfinishButton=false;
public GameObject direksiyon;
public int oyunbitti=0;
public AudioClip Snd_Sound;
public int reklamgoster=0;


public virtual void Start () {
	
}

public virtual void Update () {
	// The countdown stops only while the crash screen is up or the finish is reached;
	// Time.deltaTime is already zero once timeScale is 0, so pausing also freezes it.
	if(ShowButton==false && oyunbitti==0)
	{
		timer -= Time.deltaTime;
	}
	// Once this branch has stopped play, OnGUI puts timer back to 10. Because timeScale is 0, it
	// stays there, so this branch and sesdurdur run only once while the time-out panel stays up.
	if(timer <= 0)
	{
		timer = 0;
		ShowButtonsurebitti = true;
		Time.timeScale = 0;
		sesdurdur();
	}
	
	if(oyunbitti==1)
	{
		beklemetimeri -= Time.deltaTime;
		if(beklemetimeri <= 0)
		{
			beklemetimeri=0;
			ShowfinishButton=true;
			Time.timeScale = 0;
			oyunbitti=0;
			sesdurdur();
		}
	}
}

public virtual void OnCollisionEnter ( Collision col  ){
if(col.gameObject.name=="nesne")
{
    // Re-arming the flag on each crash lets OnGUI's guarded block run once for that crash.
    reklamgoster=0;
	Time.timeScale = 0;
	sesoynat();
	ShowButton=true;
}

if(col.gameObject.name=="bitis")
{
	oyunbitti=1;
}

}

public virtual void OnGUI () {
	// Timer badge at the top centre: at 1920x1080 the frame is at (960, 43), 128x135, and the
	// digits sit at (981, 64).
	GUI.Box(new Rect((Screen.width/2	), Screen.height/25,Screen.width/15, Screen.height/8),"");
	GUI.Box(new Rect((Screen.width/2+Screen.width/90), Screen.height/25+Screen.height/50,35, 35),""+timer.ToString("0"), styletime);
	styletime.fontSize = Screen.width/35;
	style.fontSize = Screen.width/25;
	if(ShowButton==true)
	{
	
	// OnGUI runs several times per frame, so this flag keeps the ad and the crash clip to one call
	// per crash.
	if(reklamgoster==0)
	{
		ReklamScript.InsterstitialGoster();
		reklamgoster=1;
		this.audio.enabled = true;
		this.audio.PlayOneShot(Snd_Sound, 1.0F);
	}
	
	direksiyon.active = false;
	// Integer-divided layout: at 1920x1080 the panel spans x 480–1440 and y 216–864. The buttons
	// start at y 540 and are each 320x324, at x 480 (menu), 800 (again) and 1120 (next).
	GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10),Screen.width/2, Screen.height*3/5),"");
	GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10), Screen.width/2, Screen.height*3/5 ),"");
	GUI.Label(new Rect((Screen.width/2-Screen.width/4)+Screen.width/8,Screen.height/2-Screen.height/6,Screen.width/5,Screen.height/10),"CRASHED!",style);

	if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+Screen.width/6,Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture ))
	{
		// Time.timeScale is global and outlives the scene load, so each button resets it to 1;
		// otherwise the loaded scene would start frozen.
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}
	if(GUI.Button(new Rect((Screen.width/2-Screen.width/4),Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture ))
	{
		Application.LoadLevel ("levelmenu");
		Time.timeScale = 1;
	}
	// This button only appears once a finish panel has stored Level9save as 1.
	if(PlayerPrefs.GetInt("Level9save")==1)
	{
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
		{
			Application.LoadLevel ("level9");
			Time.timeScale = 1;
		}
	}
	}
	if(ShowButtonsurebitti==true)
	{
		timer = 10;
		ShowButton=false;
		ShowfinishButton=false;
		direksiyon.active = false;
		
		GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10),Screen.width/2, Screen.height*3/5),"");
		GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10), Screen.width/2, Screen.height*3/5 ),"");
		GUI.Label(new Rect((Screen.width/2-Screen.width/4)+Screen.width/8,Screen.height/2-Screen.height/6,Screen.width/5,Screen.height/10),"Time Out!",style);
		
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+Screen.width/6,Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture ))
		{
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
		}
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4),Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture ))
		{
			Application.LoadLevel ("levelmenu");
			Time.timeScale = 1;
		}
		if(PlayerPrefs.GetInt("Level9save")==1)
		{
			if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
			{
				Application.LoadLevel ("level9");
				Time.timeScale = 1;
			}
		}
	}
	if(ShowfinishButton==true)
	{
		direksiyon.active = false;
		GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10),Screen.width/2, Screen.height*3/5),"");
		GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10), Screen.width/2, Screen.height*3/5 ),"");
		GUI.Label(new Rect((Screen.width/2-Screen.width/4)+Screen.width/8,Screen.height/2-Screen.height/6,Screen.width/5,Screen.height/10),"BRAVO!",style);
		// This is rewritten on every pass while the panel shows, and it persists into later runs.
		PlayerPrefs.SetInt("Level9save",1);
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+Screen.width/6,Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture ))
		{
			Application.LoadLevel (Application.loadedLevel);
			Time.timeScale = 1;
		}
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4),Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture ))
		{
			Application.LoadLevel ("levelmenu");
			Time.timeScale = 1;
		}
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
		{
			Application.LoadLevel ("level9");
			Time.timeScale = 1;
		}
	}
}

public virtual void sesoynat (){
this.audio.PlayOneShot(sound);
this.audio.Play();
}

public virtual void sesdurdur (){
// Plays the sound clip once and then stops the AudioSource. It is called from both of Update's
// ending branches.
this.audio.PlayOneShot(sound);
this.audio.Stop();
}

public virtual void Main () {
}
}
