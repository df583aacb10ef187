/*
 * Runs one level's 10-second clock and the panels that end it. A hit on an object named "nesne"
 * pauses the game and raises the crash flag, and a hit on "bitis" starts a one-second delay.
 * Update turns an empty clock or an elapsed delay into timeScale 0 with the time-out or finish
 * flag set. OnGUI draws whichever panels are flagged on each pass. Reaching the finish panel
 * stores Level10save, and that key gates the next-level button on the crash and time-out panels.
 */
using UnityEngine;

[System.Serializable]
public class crash9 : MonoBehaviour {

public Texture btnmenuTexture;
public Texture btnagainTexture;
public Texture btnnextlevelTexture;

public AudioClip sound;
public GUIStyle style;
public GUIStyle styletime;
/// <summary>
/// Remaining seconds. For example, 3.4 is displayed as 3 because of the ToString("0") rounding.
/// </summary>
public float timer=10;
public float beklemetimeri=1;
public bool ShowButton=false;
public bool ShowButtonsurebitti=false;
public bool ShowfinishButton=false;
public GameObject direksiyon;
/// <summary>
/// This is 1 from a "bitis" hit until the delay runs out. While it is 1, the main countdown is
/// frozen.
/// </summary>
public int oyunbitti=0;
public AudioClip Snd_Sound;
public int reklamgoster=0;


public virtual void Start () {
	
}

public virtual void Update () {
	// Pausing on a crash or reaching the finish freezes this countdown, and timeScale 0 also makes
	// deltaTime zero.
	if(ShowButton==false && oyunbitti==0)
	{
		timer -= Time.deltaTime;
	}
	if(timer <= 0)
	{
		// Clamping to zero makes the display read 0 before OnGUI sets the clock back to 10. With
		// timeScale at 0, the clock then stays at 10, so this block does not repeat.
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
			// Clearing oyunbitti here stops the delay from running again, so the finish panel
			// opens once.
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
    // Cleared on each crash so that OnGUI's one-time block for the ad and sound runs again.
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
	GUI.Box(new Rect((Screen.width/2	), Screen.height/25,Screen.width/15, Screen.height/8),"");
	GUI.Box(new Rect((Screen.width/2+Screen.width/90), Screen.height/25+Screen.height/50,35, 35),""+timer.ToString("0"), styletime);
	styletime.fontSize = Screen.width/35;
	style.fontSize = Screen.width/25;
	if(ShowButton==true)
	{
	
	// Because OnGUI repeats every frame, this guard limits the interstitial and the crash clip to
	// one per crash.
	if(reklamgoster==0)
	{
		ReklamScript.InsterstitialGoster();
		reklamgoster=1;
		this.audio.enabled = true;
		this.audio.PlayOneShot(Snd_Sound, 1.0F);
	}
	
	direksiyon.active = false;
	// With integer division at 1280x720, the panel covers x 320–960 and y 144–576. The buttons
	// below it start at y 360, are 213x216, and sit at x 320, 533 and 746.
	GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10),Screen.width/2, Screen.height*3/5),"");
	GUI.Box(new Rect((Screen.width/2-Screen.width/4), Screen.height/2-(Screen.height*3/10), Screen.width/2, Screen.height*3/5 ),"");
	GUI.Label(new Rect((Screen.width/2-Screen.width/4)+Screen.width/8,Screen.height/2-Screen.height/6,Screen.width/5,Screen.height/10),"CRASHED!",style);

	if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+Screen.width/6,Screen.height/2,Screen.width/6, Screen.height*3/10), btnagainTexture ))
	{
		// timeScale survives scene loads, so every panel button puts it back to 1 after asking for
		// the new scene.
		Application.LoadLevel (Application.loadedLevel);
		Time.timeScale = 1;
	}
	if(GUI.Button(new Rect((Screen.width/2-Screen.width/4),Screen.height/2,Screen.width/6, Screen.height*3/10), btnmenuTexture ))
	{
		Application.LoadLevel ("levelmenu");
		Time.timeScale = 1;
	}
	// Shown only if a previous finish stored Level10save as 1.
	if(PlayerPrefs.GetInt("Level10save")==1)
	{
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
		{
			Application.LoadLevel ("level10");
			Time.timeScale = 1;
		}
	}
	}
	if(ShowButtonsurebitti==true)
	{
		// Keeping the clock off zero keeps Update from re-entering its time-out branch. Clearing
		// the other two flags keeps the crash and finish panels hidden from the next pass on.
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
		if(PlayerPrefs.GetInt("Level10save")==1)
		{
			if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
			{
				Application.LoadLevel ("level10");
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
		PlayerPrefs.SetInt("Level10save",1);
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
		// The finish panel offers the next level without checking the saved key.
		if(GUI.Button(new Rect((Screen.width/2-Screen.width/4)+(Screen.width/3),Screen.height/2,Screen.width/6, Screen.height*3/10), btnnextlevelTexture ))
		{
			Application.LoadLevel ("level10");
			Time.timeScale = 1;
		}
	}
}

public virtual void sesoynat (){
// Plays the sound clip once and also starts the AudioSource's assigned clip; this happens on a
// "nesne" crash.
this.audio.PlayOneShot(sound);
this.audio.Play();
}

public virtual void sesdurdur (){
this.audio.PlayOneShot(sound);
this.audio.Stop();
}

public virtual void Main () {
}
}
