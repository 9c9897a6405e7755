/*
 * Checks an ordered parking run for one level: the object carrying this component must enter bays
 * b3, b8, a1 and a9 in turn and then reach LastPark. Trigger enter and exit callbacks set shared
 * marks, OnGUI draws them with one-time sounds and counts penalties in star1, and Update stores
 * stars through MadLevelProfile once succes is set. Three wrong entries, separated by bay exits,
 * set GO and show the game-over screen.
 */
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class Correctlevel7 : MonoBehaviour {
	
	public Texture2D Next ; public Texture2D Again ; public Texture2D Back ;
	
	/// <summary>
	/// star1 holds the penalty count that Star turns into a star rating; OnGUI raises it once per
	/// wrong mark shown.
	/// </summary>
	public AudioClip win ; public AudioClip Lose ; public int star1 ;
	/// <summary>
	/// Number of sequence bays scored so far, 0 to 4.
	/// </summary>
	public int x ;
	
	public AudioClip correctsound ;
	public AudioClip uncorrectsound ;
	
	/// <summary>
	/// scoredN blocks a repeat score of ordered bay N, and cN marks bay N as done, which the next
	/// bay's check requires.
	/// </summary>
	private bool scored1 ; private bool scored2 ; private bool scored4;
			 private bool scored3 ;  private bool c1;  private bool c2;
			 private bool c3;
			 
	/// <summary>
	/// correctN and uncorrect10/20/30 decide which icons OnGUI draws; flag1 and flag2, set on
	/// exits, let later wrong entries reach the second and third marks.
	/// </summary>
	public bool correct1 ; public bool correct2 ; public bool correct3;
	public bool correct4 ; public bool uncorrect10 ; public bool uncorrect20;
	public bool uncorrect30 ; public bool flag1 ; public bool flag2;
	
	public bool succes ; public bool GO ;
	
	public Texture2D succesP ; public Texture2D GameOver ;
	
	public Texture textureToDisplay ; 
	public Texture2D uncorrect2 ; 
	public int a ; public int t ;
	/// <summary>
	/// Counters that let each sound play once, since OnGUI runs more than once per frame.
	/// </summary>
	public int v1 ; public int v2 ; public int v3 ; public int v4 ; public int v5;
	public int v6 ; public int v7 ; public int v8 ;
	public int vs1 ; public int vs2 ;
	
	/// <summary>
	/// Both end screens set the global Time.timeScale to 0 and it carries over scene loads, so this
	/// puts a reloaded level back to normal speed.
	/// </summary>
	public void Start () { Time.timeScale = 1 ; }
	
	public void OnTriggerEnter(Collider collision) {
		// Off-sequence bays always give a wrong mark. Example: entering a3 sets uncorrect10;
		// exiting sets flag1; entering b7 then sets uncorrect20; exiting sets flag2; a further
		// wrong entry sets uncorrect30 and GO.
		if(collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa2" ||
		collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" ||
		collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" ||
		collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" ||
		collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab4" ||
		collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab6" ||
		collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9" ){
		uncorrect10 = true ; 
		if (uncorrect10 && flag1==true) { uncorrect20=true; }
		if (uncorrect10 && uncorrect20 && flag2==true) { uncorrect30=true; GO=true;}
	}
		// First bay in the order. scored1 stops it from counting twice, and c1 unlocks the second bay.
		if(collision.gameObject.name == "parkingareab3" && !scored1) {
		correct1= true ;
		x=x+1;
		scored1=true ;
		c1 = true;
		}
		
		// b8 is the second bay; before b3 has scored it counts as a wrong entry and escalates like
		// the list above.
		if(collision.gameObject.name == "parkingareab8") {
			if(!c1){uncorrect10= true ;
				if (uncorrect10 && flag1==true) { uncorrect20=true; }
				if (uncorrect10 && uncorrect20 && flag2==true) { uncorrect30=true; GO=true;}
			}
			if(c1 && !scored2 ) {
			correct2= true ;
			x=x+1;
			scored2=true ;
			c2 = true ;
			}
		}
		
		// a1 scores only once b8 is done (c2); earlier it is a wrong entry.
		if(collision.gameObject.name == "parkingareaa1") {
			if(!c2){uncorrect10= true ;
				if (uncorrect10 && flag1==true) { uncorrect20=true; }
				if (uncorrect10 && uncorrect20 && flag2==true) { uncorrect30=true; GO=true;}
			}
			if(c2 && !scored3 ) {
			correct3= true ;
			x=x+1;
			scored3=true ;
			c3 = true ;
			}
		}
		
		// LastPark gives success only after the fourth bay has scored; reaching it sooner does
		// nothing.
		if(collision.gameObject.name== "LastPark" && correct4 == true ){
		succes = true; 
		}
		
		// a9 is the final bay, so it sets correct4 for the LastPark check instead of a cN.
		if(collision.gameObject.name == "parkingareaa9") {
			if(!c3){uncorrect10= true ;
				if (uncorrect10 && flag1==true) { uncorrect20=true; }
				if (uncorrect10 && uncorrect20 && flag2==true) { uncorrect30=true; GO=true;}
			}
			if(c3 && !scored4) {
			correct4= true ; x=x+1;
			scored4 = true ;
			}
		}
	}
	
	public void OnTriggerExit(Collider collision) {
		// Every exit from an off-sequence bay arms flag1; flag2 is armed only after the second
		// wrong mark exists.
		if(collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa2" ||
		collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" ||
		collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" ||
		collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" ||
		collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab4" ||
		collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab6" || 
		collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9"){
		flag1 = true ;
		if (uncorrect20) {flag2=true;}
		}
		
		// Exits from sequence bays arm flags only when a wrong mark is already present, so a clean
		// run through them leaves the flags unset.
		if(collision.gameObject.name == "parkingareab8" ||
		collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa9" ){
		if (uncorrect10) {flag1 = true ;}
		if (uncorrect20) {flag2=true;}
		}
	}
	
	/// <summary>
	/// Correct icons sit at 0, 5, 10 and 15% of screen width and wrong icons at 20, 25 and 30%,
	/// each a sixth of the width wide, so neighbours overlap.
	/// </summary>
	public void OnGUI(){
		if(correct1 == true ) {
		GUI.Label (new Rect(Screen.width*0, 0, Screen.width/6 , Screen.height/6), textureToDisplay);
			if(v2 <1){audio.PlayOneShot (correctsound) ;
			v2=v2+1; }
		}
		
		if(correct2 == true ) {
		GUI.Label (new Rect(Screen.width*0.05f, 0, Screen.width/6 , Screen.height/6), textureToDisplay);
			if(v3 <1){audio.PlayOneShot (correctsound) ;
			v3=v3+1; }
		}
		
		if(correct3 == true ) {
		GUI.Label (new Rect(Screen.width*0.1f, 0, Screen.width/6 , Screen.height/6), textureToDisplay);
			if(v4 <1){audio.PlayOneShot (correctsound) ;
			v4=v4+1; }
		}
		
		if(correct4 == true ) {
		GUI.Label (new Rect(Screen.width*0.15f, 0, Screen.width/6 , Screen.height/6), textureToDisplay);
			if(v5 <1){audio.PlayOneShot (correctsound) ;
			v5=v5+1; }
		}
		
		if(uncorrect10 == true ) {
		GUI.Label (new Rect(Screen.width*0.2f, 0, Screen.width/6 , Screen.height/6), uncorrect2 );
			// First draw of each wrong mark adds one penalty. Trace: one wrong entry makes star1
			// 1, and on success Star sets star_2 and star_1 and completes the level.
			if(v6 <1){star1=star1+1 ;
			audio.PlayOneShot( uncorrectsound ) ;
			v6=v6+1; }
		}
		
		if(uncorrect20 == true ) {
		GUI.Label (new Rect(Screen.width*0.25f, 0, Screen.width/6 , Screen.height/6), uncorrect2 );
			if(v7 <1){star1=star1+1 ;
			audio.PlayOneShot( uncorrectsound ) ;
			v7=v7+1; }
		}
		
		if(uncorrect30 == true ) {
		GUI.Label (new Rect(Screen.width*0.3f, 0, Screen.width/6 , Screen.height/6), uncorrect2 );
			if(v8 <1){star1=star1+1 ;
			audio.PlayOneShot( uncorrectsound ) ;
			v8=v8+1; }
		}
		
		// Game over pauses time and draws the panels; a clear background hides the buttons laid
		// over the Again and Back textures, which reload this level or load the main menu.
		if(GO == true){SoundLose();
		Time.timeScale = 0 ;
		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/5,Screen.width/1.2f, Screen.height/3 ),GameOver);
		GUI.DrawTexture(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),Again);
		GUI.DrawTexture(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f, Screen.height/4),Back);
		GUI.backgroundColor = Color.clear;
			if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),"")){MadLevelManager.MadLevel.ReloadCurrent() ;
		} else if(GUI.Button(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f, Screen.height/4),"")){MadLevelManager.MadLevel.LoadLevelByName("Main Menu") ;
		}
		}
		
		// On success the Next area opens the level select menu and Again reloads; the win sound
		// plays once.
		if(succes == true ) {
		Soundwin();
		Time.timeScale = 0 ;
		GUI.DrawTexture(new Rect(Screen.width/8, Screen.height/5,Screen.width/1.2f, Screen.height/3 ),succesP);
		GUI.DrawTexture(new Rect(Screen.width/3.3f,Screen.height/2, Screen.width/5,Screen.height/5),Again);
		GUI.DrawTexture(new Rect(Screen.width/1.7f,Screen.height/2.2f, Screen.width/3, Screen.height/3),Next);
		GUI.backgroundColor = Color.clear;
		if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/2.2f, Screen.width/3 ,Screen.height/3),"")){MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");
		} else if(GUI.Button(new Rect(Screen.width/3.3f, Screen.height/2, Screen.width/5,Screen.height/5),"")){MadLevelManager.MadLevel.ReloadCurrent();
		}
		}
		
	}
	
	/// <summary>
	/// Maps star1 of 0, 1 or 2 to three, two or one star keys plus completion for the current
	/// level; other values write nothing.
	/// </summary>
	public void Star(){
	if(star1==0){
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_3" , true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_2" , true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_1" , true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName , true);
	} else if(star1==1) {
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_2" , true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_1" , true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName , true);
	} else if(star1==2) {
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName , "star_1" , true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName , true);
	}
	}
	
	/// <summary>
	/// While succes holds, Star rewrites the profile every frame; once uncorrect30 is set, star1 is
	/// forced back to 0 each frame.
	/// </summary>
	public void Update(){
		if(succes==true) {
		Star();
		}
		
		if(uncorrect30 == true){
		star1 = 0 ;
		}
	}
	
	/// <summary>
	/// The vs1 and vs2 counters stop the end sounds from repeating on every OnGUI pass.
	/// </summary>
	public void Soundwin(){
		if(vs1 <1){audio.PlayOneShot (win) ;
		vs1=vs1+1; }
	}
	
	public void SoundLose() {
		if(vs2 <1){ audio.PlayOneShot (Lose) ;
		vs2=vs2+1;}
	}
}
