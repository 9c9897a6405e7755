/*
 * Scores one parking level from the trigger volumes its object enters and leaves. Bay b8 and then
 * a6 must be entered in that order, after which LastPark ends the level in success. Entering any
 * other listed bay, or a6 too early, is a mistake; mistakes escalate through three stages, each
 * armed by leaving a bay, and the third ends the game. The trigger handlers only set flags, while
 * OnGUI turns those flags into icons, one-shot sounds, the mistake count star1 and the end panels.
 * After success, Update hands star1 to Star, which saves stars and completion to the level
 * profile.
 */
using UnityEngine;

[System.Serializable]

public class Correctlevel1 : UnityEngine.MonoBehaviour {
	public Texture2D Next;
	public Texture2D Again;
	public Texture2D Back;
	/// <summary>
	/// Number of mistake stages reached. OnGUI raises it once per stage, and Star turns 0, 1 or 2
	/// into three, two or one stars.
	/// </summary>
	public int star1;
		/// <summary>
		/// Count of route steps scored; each step adds one at most once.
		/// </summary>
		public int x = 0;
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	public AudioClip win;
	public AudioClip Lose;
	/// <summary>
	/// Per-step latches, so a route bay scores at most once however often it is re-entered.
	/// </summary>
	private bool scored1 = false;
	private bool scored2 = false;
	private bool scored4 = false;
	private bool scored3 = false;
	/// <summary>
	/// c1 marks step 1 done; a6 counts as a step only after it and as a mistake before it.
	/// </summary>
	private bool c1 = false;
	private bool c2 = false;
	private bool c3 = false;
	/// <summary>
	/// Set by the trigger handlers and read by OnGUI, which shows one check icon per step.
	/// </summary>
	public bool correct1 = false;
	public bool correct2 = false;
	public bool correct3 = false;
	public bool correct4 = false;
	/// <summary>
	/// Three mistake stages: uncorrect10 on the first wrong entry, uncorrect20 on a later one once
	/// flag1 is set, and uncorrect30 on a further one once flag2 is set.
	/// </summary>
	public bool uncorrect10 = false;
	public bool uncorrect20 = false;
	public bool uncorrect30 = false;
	/// <summary>
	/// Set only on leaving a bay, and flag2 only after stage two, so a single entry can raise at
	/// most one stage.
	/// </summary>
	public bool flag1 = false;
	public bool flag2 = false;
	/// <summary>
	/// Each of these freezes time and brings up its end panel in OnGUI.
	/// </summary>
	public bool succes = false;
	public bool GO = false;
	public Texture2D succesP;
	public Texture2D GameOver;
	public Texture textureToDisplay;
	public Texture2D uncorrect2;
	public int a = 0;
	public int t = 0;
	public int v1 = 0;
	/// <summary>
	/// v2 to v8 and vs1, vs2 are play-once guards: each is raised to 1 the first time its sound
	/// plays, so repeated OnGUI passes stay silent.
	/// </summary>
	public int v2 = 0;
	public int v3 = 0;
	public int v4 = 0;
	public int v5 = 0;
	public int v6 = 0;
	public int v7 = 0;
	public int v8 = 0;
	public int vs1 = 0;
	public int vs2 = 0;
	
	
	public virtual void Start(){
		// Time.timeScale is global and survives a scene reload, so this undoes the 0 left by an
		// end panel when Again reloads the level.
		Time.timeScale = 1;
	}
	
	public virtual void OnTriggerEnter( Collider collision){
		// Bays that are not on this level's route; every entry into one is a mistake.
		if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareab9")
		{
			
			// Example: enter, leave, enter, leave, enter gives stages one, two and three, and the
			// third entry also sets GO. A first entry stops at stage one because flag1 is still
			// false.
			uncorrect10 = true;
			if (uncorrect10 == true && flag1 == true)
			{
				uncorrect20 = true;
			}
			if (uncorrect10 == true && uncorrect20 == true && flag2 == true)
			{
				uncorrect30 = true;
				GO = true;
				
			}
		}
				// Step 1 of the route. The scored1 latch makes re-entering the bay score nothing, and
				// c1 unlocks step 2.
				if(collision.gameObject.name == "parkingareab8")
		{
			if(scored1 == false)
			{
				
			correct1 = true;
			x += 1;
			scored1 = true;
			c1 = true;
			}
	
		}
		// Second route step. Entered before b8 it is a mistake, escalated like any wrong bay;
		// after b8 it scores once.
		if(collision.gameObject.name == "parkingareaa6")
		{
			if(c1 == false)
			{
			uncorrect10 = true;
			if (uncorrect10 == true && flag1 == true)
			{
				uncorrect20 = true;
			}
			if (uncorrect10 == true && uncorrect20 == true && flag2 == true)
			{
				uncorrect30 = true;
				GO = true;
			}
			
			}
				if(c1 == true && scored2 == false)
			{
			correct2 = true;
			x += 1;
			scored2 = true;
			c2 = true;
			}
		}
		// Success needs step 2 only; reaching LastPark earlier does nothing and can be tried
		// again.
		if(collision.gameObject.name == "LastPark")
		{
			if(correct2 == true)
			{
			    succes = true;
			}
			
		}
		
	}
	
	public virtual void OnTriggerExit( Collider collision){
		// Leaving a wrong bay sets flag1, and sets flag2 too once stage two holds, arming the next
		// wrong entry.
		if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareab9")
		{
			flag1 = true;
			if (uncorrect20 == true)
			{
				flag2 = true;
			}
		}
			if(collision.gameObject.name == "parkingareaa6" && uncorrect10 == true)
		{
			// Leaving a6 arms the next mistake step only once a mistake has been made, so a6
			// entered in the right order arms nothing.
			flag1 = true;
			if (uncorrect20 == true)
			{
				flag2 = true;
			}
		}
	}
	
	/// <summary>
	/// Unity may call this several times a frame, so each sound and each star1 change sits behind a
	/// counter that lets it happen once.
	/// </summary>
	public virtual void OnGUI()
	{ 
		if(correct1 == true)
		{
			// The check icons are width/6 wide but step by 0.05 of the width, so they overlap: on
			// a 1200 px screen each is 200 px wide and they start 60 px apart.
			GUI.Label(new Rect(Screen.width * 0, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);
			if(v2 < 1)
			{
			audio.PlayOneShot(correctsound);
			v2 += 1;
			}
		}
		if(correct2 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.05f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);
			if(v3 < 1)
			{
			audio.PlayOneShot(correctsound);
			v3 += 1;
			}
		}
		if(correct3 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.1f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);
			if(v4 < 1)
			{
			audio.PlayOneShot(correctsound);
			v4 += 1;
			}
		}
		if(correct4 == true)
		{
			
		}
		
		
		// Each stage shows a cross and adds one to star1 once, so star1 ends up equal to the
		// number of stages reached.
		if(uncorrect10 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.2f , 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v6 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v6 += 1;
			}
		
		}
	
		
		if(uncorrect20 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.25f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v7 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v7 += 1;
			}
			
		}

		if(uncorrect30 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v8 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v8 += 1;
			}
		}
		// Game over: time stays frozen while the panel shows, and the lose sound plays only on the
		// first pass.
		if(GO == true)
		{
			SoundLose();
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
			GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f,Screen.width / 6,Screen.height / 6), Again);
			GUI.DrawTexture(new Rect(Screen.width / 3.6f,Screen.height / 2,Screen.width / 2.2f , Screen.height / 4), Back);
			// A clear background makes the empty-label buttons below invisible. Each uses the same
			// rect as a texture drawn above, so the image acts as the button: Again reloads this
			// level and Back loads Main Menu.
			GUI.backgroundColor = Color.clear;
			if(GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.9f,Screen.width / 6,Screen.height / 6), "")){
				MadLevelManager.MadLevel.ReloadCurrent();
			}
			if(GUI.Button(new Rect(Screen.width / 3.6f,Screen.height / 2,Screen.width / 2.2f , Screen.height / 4), "")){
				MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
			}
		}

			// Success panel: Next loads Level Select Menu and Again reloads this level.
			if(succes == true)
			{
				Soundwin();
				Time.timeScale = 0;
				GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3 ), succesP);
				GUI.DrawTexture(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5 ,Screen.height / 5), Again);
				GUI.DrawTexture(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), Next);
				GUI.backgroundColor = Color.clear;
				if(GUI.Button(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), "")){
				MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");
				}
			if(GUI.Button(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5 ,Screen.height / 5), "")){
				MadLevelManager.MadLevel.ReloadCurrent();
				}
			}
			
	}
	
	/// <summary>
	/// Maps star1 to saved stars for the current level. 0 writes star_3, star_2 and star_1; 1
	/// writes star_2 and star_1; 2 writes star_1 only. A higher count writes nothing, not even
	/// completion.
	/// </summary>
	public virtual void Star()
	{
		if(star1 == 0)
		{
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_3", true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", true);
			MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
			MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
		}
		else if(star1 == 1)
			{
				MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_2", true);
				MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
			}
			else if(star1 == 2)
			{
				MadLevelManager.MadLevelProfile.SetLevelBoolean(MadLevelManager.MadLevel.currentLevelName, "star_1", true);
				MadLevelManager.MadLevelProfile.SetCompleted(MadLevelManager.MadLevel.currentLevelName, true);
			}
	}
	
	public virtual void Update(){
		// Runs every frame while succes holds, rewriting the same profile values each time.
		if(succes == true)
		{
			
			
		Star();
			
		}
		if(uncorrect30 == true)
		{
			star1 = 0;
		}
	}
	
	/// <summary>
	/// Called on every OnGUI pass while the success panel shows; vs1 keeps the clip to one play.
	/// </summary>
	public virtual void Soundwin()
	{
		if(vs1 < 1)
			{
				audio.PlayOneShot(win);
				vs1 += 1;
			}
	}
	
	public virtual void SoundLose()
	{
			if(vs2 < 1)
			{
				audio.PlayOneShot(Lose);
				vs2 += 1;
			}
	}
	
	public virtual void Main(){
	}
}
