/*
 * Scores a four-stage parking level from trigger contacts. The bays parkingareaa4, parkingareaa7,
 * parkingareab4 and parkingareaa2 must be entered in that order before LastPark; any other listed
 * bay, or a stage bay entered early, is a mistake. Trigger callbacks only set flags, and OnGUI
 * turns them into icons, one-time sounds and the star1 count. Update turns star1 into profile
 * stars after a win. A third mistake sets GO, which pauses time and shows reload and main-menu
 * buttons.
 */
using UnityEngine;

[System.Serializable]
public class Correctlevel5 : MonoBehaviour {
	
	public Texture2D Next;
	public Texture2D Again;
	public Texture2D Back;
	
	/// <summary>
	/// Played once each by Soundwin and SoundLose through vs1 and vs2.
	/// </summary>
	public AudioClip win;
	public AudioClip Lose;
	
	/// <summary>
	/// Mistake count raised by OnGUI once per mistake flag; Star reads it after a win.
	/// </summary>
	public int star1 = 0 ;
	
	/// <summary>
	/// Raised once per stage, reaching 4 when all stage bays are taken in order.
	/// </summary>
	public int x = 0;
	
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	
	/// <summary>
	/// scored1 to scored4 latch stages one to four; they are never cleared within a scene load.
	/// </summary>
	private bool scored1 = false ;
	private bool scored2 = false ;
	private bool scored4 = false ;
	private bool scored3 = false ;
	
	/// <summary>
	/// c1, c2 and c3 gate the second, third and fourth stage bays in turn.
	/// </summary>
	private bool c1 = false ;
	private bool c2 = false ;
	private bool c3 = false ;
	
	public bool correct1 = false ;
	public bool correct2 = false ;
	public bool correct3 = false ;
	public bool correct4 = false ;
	
	/// <summary>
	/// Escalating mistake levels; each needs the previous level and an exit flag, and none is ever
	/// cleared.
	/// </summary>
	public bool uncorrect10 = false ;
	public bool uncorrect20 = false ;
	public bool uncorrect30 = false ;
	
	/// <summary>
	/// Set on leaving a bay, so one stay in a wrong bay counts as a single mistake.
	/// </summary>
	public bool flag1 = false ;
	public bool flag2 = false ;
	
	public bool succes = false ;
	
	public bool GO = false ;
	
	public Texture2D succesP ;
	public Texture2D GameOver ;
	
	/// <summary>
	/// Top-row icons: textureToDisplay for each scored stage, uncorrect2 for each mistake.
	/// </summary>
	public Texture textureToDisplay;
	public Texture2D uncorrect2  ;
	
	public int a=0 ;
	public int t=0 ;
	
	/// <summary>
	/// One-shot guards for sounds played from OnGUI, which runs every frame; v5 guards the fourth
	/// stage's sound here.
	/// </summary>
	public int v1=0 ;
	public int v2=0 ;
	public int v3=0 ;
	public int v4=0 ;
	public int v5=0 ;
	public int v6=0 ;
	public int v7=0 ;
	public int v8=0 ;
	public int vs1=0 ;
	public int vs2=0 ;
	
	public virtual void  Start (){
		// Resets the global timeScale that the win or game-over panel set to 0, since it survives
		// ReloadCurrent.
		Time.timeScale = 1 ;
	}
	
	/// <summary>
	/// Matches bays by GameObject name only, so scene names must match these strings exactly.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider collision  ){
			
			
			if ( collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa3" ||
			     collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || 
			     collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareaa9" || 
			     collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" ||
			     collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab5" || 
			     collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareab7" ||
			     collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab9"  ){
				uncorrect10 = true ;
				if(uncorrect10 == true && flag1 == true)
					uncorrect20 = true ;
				// Trace: wrong bay, exit, wrong bay, exit, wrong bay gives uncorrect10, flag1,
				// uncorrect20, flag2, then uncorrect30 and GO.
				if(uncorrect10 == true && uncorrect20 == true&& flag2 == true)
				{
					uncorrect30 = true ;
					GO = true ;
				}
				
				
			}
			
					// scored1 is only a guard against scoring a4 twice; c1 unlocks a7.
					if(collision.gameObject.name == "parkingareaa4" && scored1 == false ){
				
				correct1 = true ;
				x = x+1 ;
				scored1 = true ;
				c1 = true ;
				
			}
			
			
			// parkingareaa7 before parkingareaa4 is a mistake; after c1 it scores stage two.
			if(collision.gameObject.name == "parkingareaa7") {
				
				
				
				if ( ! c1 ){
					
					
					uncorrect10 = true ;
					if(uncorrect10 == true && flag1 == true)
						uncorrect20 = true ;
					if(uncorrect10 == true && uncorrect20 == true&& flag2 == true)
					{
						uncorrect30 = true ;
						GO = true ;
					}
					
				}


				if ( c1 == true && scored2 == false ){
					
					correct2 = true ;
					x = x+1 ;
					scored2 = true ;
					c2 = true ;
					
				}
				
			}
			
			
			
			// parkingareab4 is gated by c2 and, once scored, sets c3 for parkingareaa2.
			if(collision.gameObject.name == "parkingareab4") {
		
				
				
				if ( ! c2 ){
					uncorrect10 = true ;
					if(uncorrect10 == true && flag1 == true)
						uncorrect20 = true ;
					if(uncorrect10 == true && uncorrect20 == true&& flag2 == true)
					{
						uncorrect30 = true ;
						GO = true ;
					}
					
					
				}
				
			
				
				if ( c2 == true && scored3 == false){
					
					correct3 = true ;
					x = x+1  ;
					scored3 = true ;	
					c3 = true ;
				}
				
				
			}
			
			
			
			// Needs correct4, so LastPark wins only after all four stages; entering it earlier
			// does nothing and counts no mistake.
			if(collision.gameObject.name == "LastPark" ){
				if(correct4 == true)
					succes = true ;
				
				
			}
			
			
			// parkingareaa2 is the fourth stage, unlocked by c3; scored4 latches it so it is counted
			// once.
			if ( collision.gameObject.name == "parkingareaa2" ){
				if(! c3 ){
					
					uncorrect10 = true ;
					if(uncorrect10 == true && flag1 == true)
						uncorrect20 = true ;
					if(uncorrect10 == true && uncorrect20 == true&& flag2 == true)
					{
						uncorrect30 = true ;
						GO = true ;
					}
					
					
				}
				
				if ( c3 == true && scored4 == false ){
					
					correct4 = true ;
					x = x+1 ;
					scored4 = true ;
					
				}
			}
			
			
		}
		
		
		
		
	
	
	/// <summary>
	/// flag1 arms the second mistake; flag2 is set only when uncorrect20 already holds, arming the
	/// third.
	/// </summary>
	public virtual void  OnTriggerExit ( Collider collision   ){
		if ( collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa3" ||
		    collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || 
		    collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareaa9" || 
		    collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" ||
		    collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab5" || 
		    collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareab7" ||
		    collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab9"  ){
			flag1 = true ;
			if(uncorrect20 == true)
			{
				flag2 = true ;
			}
			
		}
		
		// Stage bays entered out of turn are mistakes, so their exits arm the flags as well,
		// whenever any mistake has happened.
		if((collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareaa2") && uncorrect10 == true) {
			flag1 = true ;
			if(uncorrect20 == true)
			{
				flag2 = true ;
			}
			
			
		}
		
		
		
		
	}
		
	
	
	
	 /// <summary>
	 /// Runs every GUI pass; drawing repeats, while sounds and star1 steps fire once each via the v
	 /// counters.
	 /// </summary>
	 public virtual void  OnGUI (   )
	{	
		
		
		if(correct1 == true ){
			// Stage icons sit at 0, 0.05, 0.1 and 0.15 of screen width and mistake icons at 0.2,
			// 0.25 and 0.3, each a sixth of the screen.
			GUI.Label ( new Rect  ( Screen.width  * 0 , 0 , Screen.width / 6 , Screen.height / 6) , textureToDisplay);
			if ( v2 < 1){
				audio.PlayOneShot(correctsound);
				v2 = v2 + 1 ;
				
				
			}
			
		}
		
		if(correct2 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.05f , 0 , Screen.width / 6 , Screen.height / 6) , textureToDisplay);
			if ( v3 < 1){
				audio.PlayOneShot(correctsound);
				v3 = v3 + 1 ;
				
				
			}
			
		}
		
		if ( correct3 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.1f , 0 , Screen.width / 6 , Screen.height / 6) , textureToDisplay);
			if ( v4 < 1){
				audio.PlayOneShot(correctsound);
				v4 = v4 + 1 ;
				
				
			}
			
		}
		
		// Fourth-stage icon, shown once parkingareaa2 is scored.
		if ( correct4 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.15f , 0 , Screen.width / 6 , Screen.height / 6) , textureToDisplay);
			if ( v5 < 1){
				audio.PlayOneShot(correctsound);
				v5 = v5 + 1 ;
				
				
			}
			
		}
		
		// star1 grows here, once per mistake level, so its value lags the trigger by one GUI pass.
		if( uncorrect10 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.2f, 0 , Screen.width / 6 , Screen.height / 6) , uncorrect2);
			if ( v6 < 1){
				star1 +=1 ;
				audio.PlayOneShot(uncorrectsound);
				v6 = v6 + 1 ;
				
				
			}
			
		}
		
		if( uncorrect20 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.25f, 0 , Screen.width / 6 , Screen.height / 6) , uncorrect2);
			if ( v7 < 1){
				star1 +=1 ;
				audio.PlayOneShot(uncorrectsound);
				v7 = v7 + 1 ;
				
				
			}
			
		}
		
		if( uncorrect30 == true )
		{
			GUI.Label ( new Rect  ( Screen.width * 0.3f, 0 , Screen.width / 6 , Screen.height / 6) ,  uncorrect2);
			if ( v8 < 1){
				star1 +=1;
				audio.PlayOneShot(uncorrectsound);
				v8 = v8 + 1 ;
				
			}
			
		}
		
		
		
		
		// Each image is drawn and then covered by an empty GUI.Button with the same Rect; both
		// must change together.
		if ( GO == true )
		{
			
			SoundLose();
			// Stops physics steps while the panel shows, so no new trigger contacts arise.
			Time.timeScale = 0 ;
			GUI.DrawTexture ( new Rect (Screen.width /8 ,  Screen.height / 5 , Screen.width/1.2f , Screen.height / 3 )  ,  GameOver);
			GUI.DrawTexture ( new Rect (Screen.width / 1.5f ,  Screen.height / 1.9f  , Screen.width/6 , Screen.height / 6)  , Again);
			GUI.DrawTexture ( new Rect (Screen.width/3.6f ,  Screen.height/2  , Screen.width/2.2f , Screen.height / 4)  , Back);
			// Clears button backgrounds for the rest of this pass, leaving only the textures
			// visible.
			GUI.backgroundColor = Color.clear ;
			if (GUI.Button ( new Rect (Screen.width / 1.5f ,  Screen.height / 1.9f  , Screen.width/6 , Screen.height / 6)  ,""))
				MadLevelManager.MadLevel.ReloadCurrent();
			if (GUI.Button (new Rect ( Screen.width/3.6f ,  Screen.height/2  , Screen.width/2.2f , Screen.height / 4)  , "" ))
				MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
			
			
		}
		
		// Next loads Level Select Menu; Again reloads the current scene.
		if ( succes == true )
		{
			
			Soundwin();
			Time.timeScale = 0 ;
			GUI.DrawTexture ( new Rect (Screen.width /8 ,  Screen.height / 5, Screen.width/1.2f , Screen.height / 3 )  ,  succesP);
		 	
			GUI.DrawTexture ( new Rect (Screen.width/3.3f ,  Screen.height/2  , Screen.width/5 , Screen.height/5)  , Again);
			GUI.DrawTexture ( new Rect (Screen.width / 1.7f,  Screen.height/2.2f , Screen.width/3, Screen.height /3)  ,  Next);
			GUI.backgroundColor = Color.clear ;
			if (GUI.Button (new Rect ( Screen.width / 1.7f,  Screen.height/2.2f , Screen.width/3, Screen.height /3)  , ""))
				MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");
			if (GUI.Button ( new Rect (Screen.width/3.3f ,  Screen.height/2  , Screen.width/5 , Screen.height/5)  , ""))
				MadLevelManager.MadLevel.ReloadCurrent();
			
		}
		
	}
	
	
	
	
	
	 /// <summary>
	 /// Example: star1 of 1 sets star_2 and star_1 and marks the level completed; 0 adds star_3, 2
	 /// keeps only star_1, and 3 or more writes nothing.
	 /// </summary>
	 public virtual void  Star (){
		if(star1 == 0 ){
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_3", true );
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_2", true );
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_1", true );
			MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
			
			
		}
		
		else if ( star1 == 1 ){
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_2", true );
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_1", true );
			MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true); 
			
			
		}
		
		else if ( star1 == 2 ){
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName,
			                                                "star_1", true );
			MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);	
			
		}
		
	}
	
	/// <summary>
	/// Update still runs at a zero timeScale, so Star is called every frame after a win and
	/// rewrites the same values.
	/// </summary>
	public virtual void  Update (){
		
		if ( succes == true )
			Star();
		if (uncorrect30 == true)
			star1 = 0 ;
		
		
	}
	
	 /// <summary>
	 /// Guarded by vs1 so the win clip plays once while OnGUI keeps calling this.
	 /// </summary>
	 public virtual void  Soundwin (){
		
		
		if ( vs1 < 1){
			audio.PlayOneShot(win);
			vs1 = vs1 + 1 ;
			
			
		}
		
		
		
	}
	
	 /// <summary>
	 /// Guarded by vs2 so the game-over clip plays once per scene load.
	 /// </summary>
	 public virtual void  SoundLose (){
		
		if ( vs2 < 1){
			audio.PlayOneShot(Lose);
			vs2 = vs2 + 1 ;
			
			
		}
		
		
	}
	
	 public virtual void  Main (){
	}
}
