/*
 * Runs the level's countdown and end screens. Update subtracts frame time from timer until it
 * reaches 0, then freezes the game with Time.timeScale = 0 and raises the time-out panel. Hitting
 * an object named "nesne" freezes the game and raises the crash panel. Hitting "bitis" starts the
 * beklemetimeri delay before the finish panel. OnGUI draws the timer and every panel whose flag is
 * set, and each panel button sets Time.timeScale back to 1 when it loads a scene.
 */
using UnityEngine;
 
public class crashfreedrive : MonoBehaviour {
 public Texture btnmenuTexture;
 public Texture btnagainTexture;
 public Texture btnnextlevelTexture;
 public AudioClip sound;
 public GUIStyle style;
 public GUIStyle styletime;
 /// <summary>
 /// Seconds left, shown rounded to whole seconds. Time.deltaTime is 0 while Time.timeScale is 0, so
 /// the count holds once a panel freezes the game.
 /// </summary>
 public float timer = 10;
 public float beklemetimeri = 1;
 public bool ShowButton = false;
 public bool ShowButtonsurebitti = false;
 public bool ShowfinishButton = false;
 public GameObject direksiyon;
 /// <summary>
 /// 0 while driving, 1 from touching "bitis" until the finish delay runs out.
 /// </summary>
 public int oyunbitti;
 public AudioClip Snd_Sound;
 
 /// <summary>
 /// 0 means the crash interstitial and clip are still due; OnGUI sets it to 1 after starting them.
 /// </summary>
 public int reklamgoster;
 
 void Start () {
 }
 
 void Update () {
 
 if(!ShowButton && oyunbitti == 0){
 timer -= Time.deltaTime; //timer decreasing
 }
 
 
 // Clamping to 0 keeps the display from going negative, and this branch goes on running each frame
 // after the time-out.
 if(timer<=0){
 timer = 0;
  ShowButtonsurebitti = true;
    Time.timeScale = 0;
    sesdurdur();
 }
	
 		if(oyunbitti == 1)
		{
			beklemetimeri -= Time.deltaTime;
			
			// With beklemetimeri = 1 the finish panel appears one second after the finish;
			// clearing oyunbitti keeps this branch from running again.
			if(beklemetimeri <= 0){
 beklemetimeri = 0;
			ShowfinishButton = true;
			Time.timeScale = 0;
			oyunbitti = 0;
			sesdurdur();
		}
		}
		
		


 }
 
 void OnCollisionEnter (Collision col){
  if (col.gameObject.name == "nesne"){
  reklamgoster = 0;
  Time.timeScale = 0;
  sesoynat();
  ShowButton = true;
  }
  if (col.gameObject.name == "bitis")
  oyunbitti = 1;
 }
 
 void OnGUI (){ 

 
 GUI.Box ( new Rect (Screen.width/2,Screen.height/25,Screen.width/12,Screen.height/8), string.Empty);
 GUI.Box ( new Rect (Screen.width/2+Screen.width/90,Screen.height/25+Screen.height/50,35,35), string.Empty + timer.ToString("0"), styletime);
 // Font sizes follow screen width and take effect from the next OnGUI call; at 1280 wide, 1280/35
 // = 36 and 1280/25 = 51.
 styletime.fontSize = Screen.width/35;
 style.fontSize = Screen.width/25;
 
 
 
 if(ShowButton){
 
 // reklamgoster guards the interstitial and the crash clip so each is started once per crash, not
 // on every OnGUI call.
 if (reklamgoster == 0){
    ReklamScript.InsterstitialGoster();
 reklamgoster = 1;
 audio.enabled = true;
 audio.PlayOneShot(Snd_Sound, 1f);
 }
 
 direksiyon.active = false;
 // The panel is half the screen wide and 3/5 high, centred: at 1280x720 it spans x 320 to 960 and
 // y 144 to 576.
 GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Label(new Rect(Screen.width/2 - Screen.width/4 + Screen.width/8,Screen.height/2 - (Screen.height/6) , Screen.width/5,Screen.height/10), "CRASHED!", style);
 
 
  // The buttons split the lower half of the panel into sixths of the screen width: menu on the
  // left, replay next, and next level after it.
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 + Screen.width/6,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnagainTexture)){
  
  Application.LoadLevel(Application.loadedLevel); //application go to last load level
  Time.timeScale = 1;
  
  
  
  }
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 ,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnmenuTexture)){
  Application.LoadLevel("levelmenu");
  Time.timeScale = 1;
  
  }
  
  
  
  // The next-level button appears only once Level2save is 1, which the finish panel sets.
  if(PlayerPrefs.GetInt("Level2save") == 1)
  {
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 + Screen.width/3,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnnextlevelTexture)){
  
  Application.LoadLevel("level2");
  Time.timeScale = 1;
  
  
  
  }
  }
  
  
  
  }
  if(ShowButtonsurebitti){
  // Holding timer at 10 and clearing the other flags leaves the time-out panel as the only one
  // drawn from the next OnGUI call on.
  timer=10;
  ShowButton = false;
  ShowfinishButton = false;
  direksiyon.active = false;
  GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Label(new Rect(Screen.width/2 - Screen.width/4 + Screen.width/8,Screen.height/2 - (Screen.height/6) , Screen.width/5,Screen.height/10), "Time Out!", style);
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 + Screen.width/6,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnagainTexture)){
  
  Application.LoadLevel(Application.loadedLevel); //application go to last load level
  Time.timeScale = 1;
  
  
  
  }
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 ,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnmenuTexture)){
  Application.LoadLevel(0); //menu is load level 0 
  Time.timeScale = 1;
  
  }
  
  }
  if(ShowfinishButton){
  direksiyon.active = false;
  GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Box ( new Rect (Screen.width/2 - Screen.width/4,Screen.height/2 - (3*Screen.height)/10,Screen.width/2,3*Screen.height/5), string.Empty);
  GUI.Label(new Rect(Screen.width/2 - Screen.width/4 + Screen.width/8,Screen.height/2 - (Screen.height/6) , Screen.width/5,Screen.height/10), "BRAVO!", style);
      // Written on every OnGUI call while this panel shows.
      PlayerPrefs.SetInt("Level2save",1);
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 + Screen.width/6,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnagainTexture)){
  
  Application.LoadLevel(Application.loadedLevel); //application go to last load level
  Time.timeScale = 1;
  
  
  
  }
  if( GUI.Button( new Rect (Screen.width/2 - Screen.width/4 ,Screen.height/2,Screen.width/6,(3*Screen.height)/10), btnmenuTexture)){
  Application.LoadLevel("levelmenu");
  Time.timeScale = 1;
  
  }
  
  
  }

}

   /// <summary>
   /// Plays sound as a one-shot and also starts the AudioSource's own clip.
   /// </summary>
   public virtual  void sesoynat (){
  
	 audio.PlayOneShot( sound);
		audio.Play();
  			
}

 /// <summary>
 /// Queues sound as a one-shot, then stops the AudioSource's own clip.
 /// </summary>
 public virtual void sesdurdur (){
  
	 audio.PlayOneShot( sound);
		audio.Stop();
  			
}

}
