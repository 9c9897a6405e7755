/*
 * Scores a parking level from trigger contacts. The object carrying this component must enter bays
 * parkingareaa6, parkingareaa2 and parkingareab3 in that order, then LastPark; any other listed
 * bay, or a stage bay entered before its turn, counts as a mistake. OnTriggerEnter and
 * OnTriggerExit only set flags, and OnGUI turns those flags into on-screen marks, one-time sounds
 * and the star1 mistake count. Update then writes stars to the MadLevelManager profile once the
 * level is won. A third mistake sets GO, which pauses time and offers a reload or the main menu.
 */
using UnityEngine;

[System.Serializable]
public class Correctlevel4 : MonoBehaviour {
	
	public Texture2D Next;
	public Texture2D Again;
	public Texture2D Back;
	
	/// <summary>
	/// Played once each by Soundwin and SoundLose, guarded by vs1 and vs2.
	/// </summary>
	public AudioClip win;
	public AudioClip Lose;
	
	/// <summary>
	/// Mistake count, raised by OnGUI once for each mistake flag; Star maps 0, 1 and 2 to three,
	/// two and one stars.
	/// </summary>
	public int star1 = 0 ;
	
	/// <summary>
	/// Raised once per stage scored, so it reaches 3 when all three bays are taken in order.
	/// </summary>
	public int x = 0;
	
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	
	/// <summary>
	/// Each scoredN is set when its stage is counted and is never cleared, so a stage scores only
	/// once per scene load.
	/// </summary>
	private bool scored1 = false ;
	private bool scored2 = false ;
	private bool scored4 = false ;
	private bool scored3 = false ;
	
	/// <summary>
	/// c1 and c2 gate the second and third stage bays; until they are set, entering those bays
	/// counts as a mistake.
	/// </summary>
	private bool c1 = false ;
	private bool c2 = false ;
	private bool c3 = false ;
	
	public bool correct1 = false ;
	public bool correct2 = false ;
	public bool correct3 = false ;
	public bool correct4 = false ;
	
	/// <summary>
	/// First, second and third mistake; each needs the one before plus a flag set on leaving a bay,
	/// and none is ever cleared.
	/// </summary>
	public bool uncorrect10 = false ;
	public bool uncorrect20 = false ;
	public bool uncorrect30 = false ;
	
	/// <summary>
	/// flag1 is set on leaving a bay after a mistake, and flag2 on leaving one after the second
	/// mistake.
	/// </summary>
	public bool flag1 = false ;
	public bool flag2 = false ;
	
	public bool succes = false ;
	
	public bool GO = false ;
	
	public Texture2D succesP ;
	public Texture2D GameOver ;
	
	/// <summary>
	/// textureToDisplay marks a scored stage and uncorrect2 a mistake, in the row of icons OnGUI
	/// draws along the top edge.
	/// </summary>
	public Texture textureToDisplay;
	public Texture2D uncorrect2  ;
	
	public int a=0 ;
	public int t=0 ;
	
	/// <summary>
	/// One-shot counters that go from 0 to 1 the first time their sound plays, because OnGUI runs
	/// every frame and would otherwise replay the clip.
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
		// Time.timeScale is global and survives a scene reload, so a level reloaded from a paused
		// panel would stay frozen without this reset.
		Time.timeScale = 1 ;
	}
	
	/// <summary>
	/// Bays are told apart only by GameObject name, so renaming a bay in the scene changes the
	/// scoring.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider collision  ){
			
			
			// Any of these bays is a mistake. The first hit sets uncorrect10; uncorrect20 needs
			// flag1, set only on leaving a bay after a mistake, so staying in one bay counts once.
			if ( collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa3" ||
			     collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" ||
			     collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || 
			     collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareab2" ||
			     collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab6" || 
			     collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" ||
			     collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9" ||
			     collision.gameObject.name == "parkingareab8"  ){
				uncorrect10 = true ;
				if(uncorrect10 == true && flag1 == true)
					uncorrect20 = true ;
				// Trace: a wrong bay sets uncorrect10, leaving it sets flag1, the next wrong entry
				// sets uncorrect20, leaving sets flag2, and the third wrong entry sets uncorrect30
				// and GO.
				if(uncorrect10 == true && uncorrect20 == true&& flag2 == true)
				{
					uncorrect30 = true ;
					GO = true ;
				}
				
				
			}
			
			
			// scored1 latches this bay so entering again cannot add to x twice; c1 unlocks the next
			// bay.
			if(collision.gameObject.name == "parkingareaa6" && scored1 == false ){
				
				correct1 = true ;
				x = x+1 ;
				scored1 = true ;
				c1 = true ;
				
			}
			
			
			// Entering parkingareaa2 before parkingareaa6 is scored is a mistake with the same
			// escalation; once c1 is set, it scores the second stage instead.
			if(collision.gameObject.name == "parkingareaa2") {
				
				
				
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
			
			
			
			// Same pattern gated by c2, so parkingareab3 scores only after parkingareaa2.
			if(collision.gameObject.name == "parkingareab3") {
		
				
				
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
			
			// Needs correct3, so reaching LastPark before all three stages does nothing, and no
			// mistake is counted for it.
			if(collision.gameObject.name == "LastPark" ){
				if(correct3 == true)
					succes = true ;
				
				
			}
			
			

			
			
			
		}
		
		
		
		
	
	
	/// <summary>
	/// Leaving a bay arms the next mistake level: flag1 first, and flag2 only once uncorrect20 is
	/// set, so two exits lie between the first and third mistakes.
	/// </summary>
	public virtual void  OnTriggerExit ( Collider collision   ){
		if ( collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa3" ||
		    collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" ||
		    collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || 
		    collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareab2" ||
		    collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab6" || 
		    collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" ||
		    collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9" ||
		    collision.gameObject.name == "parkingareab8"  ){
			flag1 = true ;
			if(uncorrect20 == true)
			{
				flag2 = true ;
			}
			
		}
		
		// Stage bays entered out of turn count as mistakes, so leaving them arms the flags too;
		// the test uses only uncorrect10, so any earlier mistake qualifies.
		if((collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareab3") && uncorrect10 == true) {
			flag1 = true ;
			if(uncorrect20 == true)
			{
				flag2 = true ;
			}
			
			
		}
		
		
		
		
	}
		
	
	
	
	 /// <summary>
	 /// Drawing repeats on every GUI pass, while each sound and each star1 step runs once through
	 /// its v counter.
	 /// </summary>
	 public virtual void  OnGUI (   )
	{	
		
		
				if(correct1 == true ){
				// Icons step by 5% of screen width: stages at 0, 0.05 and 0.1 and mistakes at 0.2,
				// 0.25 and 0.3, each a sixth of the screen in size.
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
		
				if ( correct4 == true )
		{
			
		}
		
				// star1 grows here rather than in OnTriggerEnter, so it rises on the first GUI
				// pass after each mistake flag is set.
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
		
			
			
			
			// Each drawn image has a text-less GUI.Button over the same Rect, so moving a texture
			// means moving its button too.
			if ( GO == true )
		{
			
			SoundLose();
			// Freezes time, so physics steps stop while the panel shows; Start restores it after a
			// reload.
			Time.timeScale = 0 ;
			GUI.DrawTexture ( new Rect (Screen.width /8 ,  Screen.height / 5 , Screen.width/1.2f , Screen.height / 3 )  ,  GameOver);
			GUI.DrawTexture ( new Rect (Screen.width / 1.5f ,  Screen.height / 1.9f  , Screen.width/6 , Screen.height / 6)  , Again);
			GUI.DrawTexture ( new Rect (Screen.width/3.6f ,  Screen.height/2  , Screen.width/2.2f , Screen.height / 4)  , Back);
			// Hides button backgrounds for the rest of this pass so only the textures beneath
			// show.
			GUI.backgroundColor = Color.clear ;
			if (GUI.Button ( new Rect (Screen.width / 1.5f ,  Screen.height / 1.9f  , Screen.width/6 , Screen.height / 6)  ,""))
				MadLevelManager.MadLevel.ReloadCurrent();
			if (GUI.Button (new Rect ( Screen.width/3.6f ,  Screen.height/2  , Screen.width/2.2f , Screen.height / 4)  , "" ))
				MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
		
		
		}
		
			// Next loads Level Select Menu and Again reloads this scene.
			if ( succes == true )
		{
			
			Soundwin();
			Time.timeScale = 0 ;
			GUI.DrawTexture ( new Rect (Screen.width /8 ,  Screen.height  / 5, Screen.width/1.2f , Screen.height / 3 )  ,  succesP);
		 	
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
	 /// Writes stars from star1. With 0 mistakes it sets star_3, star_2 and star_1; with 1, star_2
	 /// and star_1; with 2, only star_1. Each of those also marks the level completed, while 3 or
	 /// more writes nothing.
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
	/// Star runs every frame while succes is set, since a zero timeScale does not stop Update, so
	/// the same profile values are written repeatedly.
	/// </summary>
	public virtual void  Update (){
		
		if ( succes == true )
			Star();
		if (uncorrect30 == true)
			star1 = 0 ;
		
		
	}
	
	 /// <summary>
	 /// vs1 limits the win clip to one play, though OnGUI calls this every frame while the panel
	 /// shows.
	 /// </summary>
	 public virtual void  Soundwin (){
		
		
		if ( vs1 < 1){
			audio.PlayOneShot(win);
			vs1 = vs1 + 1 ;
			
			
		}
		
		
		
	}
	
	 /// <summary>
	 /// vs2 does the same for the game-over clip.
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
