/*
 * Scores a five-step parking level in which bays b9, b6, b7, b2 and b3 must be entered in that
 * order, and LastPark then ends it in success once b3 has scored. Each route bay after the first
 * checks the previous step's c flag, so entering it early is a mistake, while entering it again
 * after it has scored does nothing. The other listed bays, a6 among them, count as mistakes on
 * every entry. Mistakes escalate through three stages armed by leaving a bay, and the third ends
 * the game. The trigger handlers only set flags, while OnGUI draws icons, plays one-shot sounds
 * and counts mistakes into star1, which Star turns into saved stars after success.
 */
using UnityEngine;

[System.Serializable]

public class Correctlevel10 : UnityEngine.MonoBehaviour {
	public Texture2D Next;
	public Texture2D Again;
	public Texture2D Back;
	public AudioClip win;
	public AudioClip Lose;
	/// <summary>
	/// Mistake stages reached, counted by OnGUI and read by Star: 0, 1 or 2 give three, two or one
	/// stars.
	/// </summary>
	public int star1;
	public int x = 0;
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	/// <summary>
	/// Latches scored1 to scored5 keep each route step from scoring twice.
	/// </summary>
	private bool scored1 = false;
	private bool scored2 = false;
	private bool scored4 = false;
	private bool scored3 = false;
	private bool scored5 = false;
	/// <summary>
	/// c1 to c4 record steps 1 to 4 done; the bay for the next step checks its predecessor's flag
	/// before scoring.
	/// </summary>
	private bool c1 = false;
	private bool c2 = false;
	private bool c3 = false;
	private bool c4 = false;
	/// <summary>
	/// One flag per route step, set on trigger entry and shown by OnGUI as a check icon.
	/// </summary>
	public bool correct1 = false;
	public bool correct2 = false;
	public bool correct3 = false;
	public bool correct4 = false;
	public bool correct5 = false;
	/// <summary>
	/// Mistake stages one to three; reaching the third also sets GO.
	/// </summary>
	public bool uncorrect10 = false;
	public bool uncorrect20 = false;
	public bool uncorrect30 = false;
	/// <summary>
	/// Armed on leaving a bay. flag1 lets the next wrong entry reach stage two, and flag2, set only
	/// once stage two holds, lets it reach stage three.
	/// </summary>
	public bool flag1 = false;
	public bool flag2 = false;
	public bool succes = false;
	public bool GO = false;
	public Texture2D succesP;
	public Texture2D GameOver;
	public Texture textureToDisplay;
	public Texture2D uncorrect2;
	public int a = 0;
	public int t = 0;
	/// <summary>
	/// v2 to v9 and vs1, vs2 each guard one sound so it plays once; v9 belongs to step 5.
	/// </summary>
	public int v1 = 0;
	public int v2 = 0;
	public int v3 = 0;
	public int v4 = 0;
	public int v5 = 0;
	public int v6 = 0;
	public int v7 = 0;
	public int v8 = 0;
	public int v9 = 0;
	public int vs1 = 0;
	public int vs2 = 0;
	
	
	public virtual void Start(){
		// Time.timeScale is global and persists through ReloadCurrent, so this undoes the 0 set by
		// either end panel.
		Time.timeScale = 1;
	}
	
	public virtual void OnTriggerEnter( Collider collision){
		// Example: entering a wrong bay, leaving, entering another, leaving and entering a third
		// reaches stages one, two and three, because stage two needs flag1 and stage three needs
		// flag2, and both are set only on leaving.
		if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab8")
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
				// Step 1. The scored1 latch ignores re-entry, and c1 unlocks step 2.
				if(collision.gameObject.name == "parkingareab9")
		{
			if(scored1 == false)
			{
				
			correct1 = true;
			x += 1;
			scored1 = true;
			c1 = true;
			}
	
		}
		// Step 2 bay. Before b9 has scored, entry is a mistake with the same escalation as a wrong
		// bay.
		if(collision.gameObject.name == "parkingareab6")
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
				// Step 2 uses scored2 as its latch and sets c2.
				if(c1 == true && scored2 == false)
			{
			correct2 = true;
			x += 1;
			scored2 = true;
			c2 = true;
			}
		}
			// Step 3 bay. Entering it before b6 has scored is a mistake.
			if(collision.gameObject.name == "parkingareab7")
		{
			if(c2 == false)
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
				// Step 3 uses scored3 as its latch and sets c3.
				if(c2 == true && scored3 == false)
			{
				{
			correct3 = true;
			x += 1;
			scored3 = true;
			c3 = true;
						}
			}
		}
			// Step 4 bay. Entering it before b7 has scored is a mistake.
			if(collision.gameObject.name == "parkingareab2")
		{
			if(c3 == false)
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
				// Step 4 uses scored4 as its latch and sets c4.
				if(c3 == true && scored4 == false)
			{
			correct4 = true;
			x += 1;
			scored4 = true;
			c4 = true;
			}
		}	
			// Final route bay. It needs c4 and sets correct5, which LastPark checks.
			if(collision.gameObject.name == "parkingareab3")
		{
			if(c4 == false)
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
				if(c4 == true && scored5 == false)
			{
			correct5 = true;
			x += 1;
			scored5 = true;
			}
		}
		// Success needs step 5 only; reaching LastPark earlier is ignored and can be tried again.
		if(collision.gameObject.name == "LastPark")
		{
			if(correct5 == true)
			{
			    succes = true;
			}
			
		}
		
	}
	
	public virtual void OnTriggerExit( Collider collision){
		// Leaving a wrong bay arms flag1, and also flag2 once stage two holds.
		if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab8")
		{
			flag1 = true;
			if (uncorrect20 == true)
			{
				flag2 = true;
			}
		}
			// Leaving a route bay also arms the next mistake step, once a mistake has been made.
			if((collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab3") && uncorrect10 == true)
		{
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
			// The check icons step by 0.05 of the width while each is width/6 wide, so they
			// overlap. On a 1200 px screen they are 200 px wide and 60 px apart.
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
			GUI.Label(new Rect(Screen.width * 0.15f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);
			if(v5 < 1)
			{
			audio.PlayOneShot(correctsound);
			v5 += 1;
			}
		}
		if(correct5 == true)
		{
			// The fifth check sits at 0.2 of the width, and the crosses continue the same step
			// from 0.25.
			GUI.Label(new Rect(Screen.width * 0.2f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);
			if(v9 < 1)
			{
			audio.PlayOneShot(correctsound);
			v9 += 1;
			}
		}
		
		
		// Each stage shows a cross and adds one to star1 once, so star1 ends up equal to the
		// number of stages reached.
		if(uncorrect10 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.25f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v6 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v6 += 1;
			}
		}
	
		
		if(uncorrect20 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v7 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v7 += 1;
			}
		}

		if(uncorrect30 == true)
		{
			GUI.Label(new Rect(Screen.width * 0.35f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
			if(v8 < 1)
			{
			star1 += 1;
			audio.PlayOneShot(uncorrectsound);
			v8 += 1;
			}
		}
		// Game over: time stays frozen while the panel shows, and the lose sound plays only once.
		if(GO == true)
		{
			SoundLose();
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
			GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f,Screen.width / 6,Screen.height / 6), Again);
			GUI.DrawTexture(new Rect(Screen.width / 3.6f,Screen.height / 2,Screen.width / 2.2f , Screen.height / 4), Back);
			// A clear background hides the empty-label buttons below. Each button reuses the rect
			// of the texture drawn above it: Again reloads the level and Back loads Main Menu.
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
	/// Maps star1 to saved stars. For example, one wrong entry reaches stage one, OnGUI raises
	/// star1 to 1, and on success star_2 and star_1 are set along with completion. A count above 2
	/// writes nothing.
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
		// Called every frame while succes holds, so the same values are rewritten each time.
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
	/// Called on every success-panel pass; vs1 limits the clip to one play.
	/// </summary>
	public virtual void Soundwin()
	{
		if(vs1 < 1)
			{
				audio.PlayOneShot(win);
				vs1 += 1;
			}
	}
	
	/// <summary>
	/// Called on every game-over pass; vs2 limits the clip to one play.
	/// </summary>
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
