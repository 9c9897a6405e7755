/*
 * Scores a car's visits to named parking bays along a fixed route of five bays (parkingareab1,
 * parkingareaa6, parkingareab6, parkingareaa9, parkingareab4), then shows a win or game-over
 * screen. OnTriggerEnter scores a route bay only after the bay before it. Every other listed bay,
 * or a route bay reached early, counts as a wrong entry, and OnTriggerExit arms the next of three
 * wrong-entry tiers. OnGUI turns the flags into marks, one-shot sounds, star1 penalties and end
 * screens, and Update stores stars in the MadLevelManager profile after succes.
 */
using UnityEngine;
using MadLevelManager;

public class Correctlevel9 : MonoBehaviour {
	public Texture2D Next;
	public Texture2D Again;	
	public Texture2D Back;
	public AudioClip win;
	public AudioClip Lose;
	/// <summary>
	/// Each wrong-entry tier shown by OnGUI adds one; Star maps 0, 1 or 2 to three, two or one
	/// stars.
	/// </summary>
	public int star1 = 0;
	public int x = 0;
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	/// <summary>
	/// scored1 to scored4 latch the first four route bays, so re-entering one never adds to x
	/// twice.
	/// </summary>
	private bool scored1 = false;
	private bool scored2 = false;
	private bool scored4 = false;
	private bool scored3 = false;
	/// <summary>
	/// scored5 latches the fifth correct bay (parkingareab4).
	/// </summary>
	private bool scored5 = false;
	/// <summary>
	/// c1 to c4 unlock route bays two to five in turn; each is set only when the bay before it
	/// scores.
	/// </summary>
	private bool c1 = false;
	private bool c2 = false;
	private bool c3 = false;
	private bool c4 = false;
	public bool correct1 = false;
	public bool correct2 = false;
	public bool correct3 = false;
	public bool correct4 = false;
	public bool correct5 = false;
	/// <summary>
	/// First, second and third wrong-entry tiers; this class sets them but never resets them.
	/// </summary>
	public bool uncorrect10 = false;
	public bool uncorrect20 = false;
	public bool uncorrect30 = false;
	/// <summary>
	/// flag1 is set by leaving a wrong bay, or a later route bay after a wrong entry, and allows
	/// the second tier. flag2 needs uncorrect20 at that exit and allows the third.
	/// </summary>
	public bool flag1 = false;
	public bool flag2 = false;
	/// <summary>
	/// These stay true once set, so OnGUI keeps redrawing the end screen until a button loads a
	/// scene.
	/// </summary>
	public bool succes = false; 
	public bool GO = false;
	public Texture2D succesP;
	public Texture2D GameOver;	
	public Texture textureToDisplay;
	public Texture2D uncorrect2;
	public int a= 0;
	public int t = 0;
	/// <summary>
	/// v2 to v9 guard each sound in OnGUI so it plays once, because OnGUI runs several times per
	/// frame. v9 serves the fifth correct mark.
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
	void Start()
	{
		// Both end screens set the global Time.timeScale to 0, and that value survives a reload,
		// so it is restored here.
		Time.timeScale = 1;
	}
	
	void OnTriggerEnter(Collider collision) 
	{	
		// Example: the first entry here sets uncorrect10. After an exit, a second entry sets
		// uncorrect20. After another exit, a third entry sets uncorrect30 and GO. At most one tier
		// rises per entry, because flag2 is only set when uncorrect20 already holds.
		if (collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab9") 
		{	
			uncorrect10=true;
			if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
			if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 
		}
		// Start of the route, with no prerequisite and so no wrong-entry branch.
		if (collision.gameObject.name == "parkingareab1" && scored1==false) 
		{	
			correct1=true;
			x++;
			scored1=true;
			c1=true;
		}
		// Entering before c1 exists follows the wrong-entry escalation; after that the bay scores
		// once and sets c2.
		if (collision.gameObject.name == "parkingareaa6") 
		{	
			if (c1==false) {
				uncorrect10=true;
				if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
				if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 
			}	
			if (c1==true && scored2 == false) 
			{	
				correct2=true;
				x++;
				scored2=true;
				c2=true;
			}
		}
		// Needs c2 from parkingareaa6; otherwise this is a wrong entry.
		if (collision.gameObject.name == "parkingareab6") 
		{
			if (c2==false) {
				uncorrect10=true;
				if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
				if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 
			}	
			if (c2==true && scored3 == false) 
			{	
				correct3=true;
				x++;
				scored3=true;
				c3=true;
			}
		}
		// Needs c3 from parkingareab6.
		if (collision.gameObject.name == "parkingareaa9") 
		{	
			if (c3==false) {
				uncorrect10=true;
				if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
				if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 				}	
			if (c3==true && scored4 == false) 
			{	
				correct4=true;
				x++;
				scored4=true;
				c4=true;
			}
		}
		// Final route bay: it sets no c flag because LastPark reads correct5 directly.
		if(collision.gameObject.name == "parkingareab4") 
		{	
			if (c4==false) {
				uncorrect10=true;
				if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
				if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 
			}
			if (c4==true && scored5 == false) 
			{	
				correct5=true;
				x++;
				scored5=true;
			}
		}
		// Reaching LastPark with fewer than five scored bays has no effect.
		if (collision.gameObject.name == "LastPark" && correct5==true) succes=true;
		
	}
	void OnTriggerExit(Collider collision) 
	{	
		if (collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab9") 
		{
			// flag2 is raised only after the second tier, so tiers advance one exit at a time.
			flag1=true;
			if (uncorrect20 == true) flag2=true;
		}
		// Leaving any ordered bay arms the next cross escalation as well, once a cross has been made.
		if ((collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareab6" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareab4") && uncorrect10 == true) 
		{
			flag1=true;
			if (uncorrect20 == true) flag2=true;
		}
	}
	void OnGUI() 
	{	
		bool tr= true;
		
		
		if (correct1==tr) 
		{	
			// Correct marks run along the top at 0, 5, 10, 15 and 20 percent of the width, each a
			// sixth of the screen. On 1200×720 the fifth is at x 240 and is 200×120.
			GUI.Label(new Rect(Screen.width*0,0,Screen.width/6,Screen.height/6),textureToDisplay);	
			
			if(v2<1) 
			
			{
				audio.PlayOneShot(correctsound);
				v2++;
			}
		}
		if (correct2==tr) 
		{	
			GUI.Label(new Rect(Screen.width*0.05f,0,Screen.width/6,Screen.height/6),textureToDisplay);
			
			if(v3<1) 
			{
				audio.PlayOneShot(correctsound);
				v3++;
			}
		}
		if (correct3==tr) 
		{	
			GUI.Label(new Rect(Screen.width*0.1f,0,Screen.width/6,Screen.height/6),textureToDisplay);
			
			if(v4<1) 
			{
				audio.PlayOneShot(correctsound);
				v4++;
			}
		}
		if(correct4==tr) 
		{	
			GUI.Label(new Rect(Screen.width*0.15f,0,Screen.width/6,Screen.height/6),textureToDisplay);
			
			if(v5<1) 
			{
				audio.PlayOneShot(correctsound);
				v5++;
			}
		}
		if(correct5==tr) 
		{	
			GUI.Label(new Rect(Screen.width*0.2f,0,Screen.width/6,Screen.height/6),textureToDisplay);
			
			if(v9<1) 
			{
				audio.PlayOneShot(correctsound);
				v9++;
			}
		}
		if(uncorrect10==tr)
		{	
			// Wrong marks continue at 25, 30 and 35 percent. Each tier adds one to star1 on its
			// first drawing, so one wrong entry gives star1 1 and two stars.
			GUI.Label(new Rect(Screen.width*0.25f,0,Screen.width/6,Screen.height/6),uncorrect2);
			
			if(v6<1) 
			
			{
				star1++;
				audio.PlayOneShot(uncorrectsound);
				v6++;
			}
		}	
		if(uncorrect20==tr)
		{	
			GUI.Label(new Rect(Screen.width*0.3f,0,Screen.width/6,Screen.height/6),uncorrect2);
			
			if(v7<1) 
			{
				star1++;
				audio.PlayOneShot(uncorrectsound);
				v7++;
			}
		}
		if(uncorrect30==tr)
		{	
			GUI.Label(new Rect(Screen.width*0.35f,0,Screen.width/6,Screen.height/6),uncorrect2);
			if(v8<1) 
			{
				star1++;
				audio.PlayOneShot(uncorrectsound);
				v8++;
			}
		}
		if(GO == tr)
		{	
			SoundLose();
			// Time scale 0 halts physics, so no further triggers arrive. The panel on 1200×720 is
			// at (150,144) and is 1000×240.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/5,Screen.width/1.2f,Screen.height/3),GameOver);	
			GUI.DrawTexture(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),Again);	
			GUI.DrawTexture(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f,Screen.height/4),Back);
			// With a clear background, the buttons are invisible and sit exactly over the Again
			// and Back textures.
			GUI.backgroundColor = Color.clear;	
			if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),"")) {MadLevelManager.MadLevel.ReloadCurrent();}
			if(GUI.Button(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f,Screen.height/4),"")) {MadLevelManager.MadLevel.LoadLevelByName("Main Menu");}
		}
		if(succes == tr)
		{	
			// On the win screen, Next loads "Level Select Menu" and Again reloads the current
			// level.
			Soundwin();
			Time.timeScale = 0;	
			GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/5,Screen.width/1.2f,Screen.height/3),succesP);
			GUI.DrawTexture(new Rect(Screen.width/3.3f,Screen.height/2,Screen.width/5,Screen.height/5),Again);	
			GUI.DrawTexture(new Rect(Screen.width/1.7f,Screen.height/2.2f,Screen.width/3,Screen.height/3),Next);
			GUI.backgroundColor = Color.clear;	
			if(GUI.Button(new Rect(Screen.width/1.7f,Screen.height/2.2f,Screen.width/3,Screen.height/3),"")) {MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");}
			if(GUI.Button(new Rect(Screen.width/3.3f,Screen.height/2,Screen.width/5,Screen.height/5),"")) { MadLevelManager.MadLevel.ReloadCurrent();}		
		}	

	}
	/// <summary>
	/// Called on each frame after succes, rewriting the same profile entries. star1 of 0, 1 or 2
	/// unlocks three, two or one stars plus completion, and any other value writes nothing.
	/// </summary>
	public void Star()
	{
		if(star1 == 0)
		{
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_3", true);
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
			MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}
		else 
			if(star1 == 1)
		{
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
			MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}
		else
			if(star1 == 2)
		{
			MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
			MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}
	}
	public void Update()
	{
		bool tr= true;
		if(succes == tr)Star();
		if(uncorrect30== tr) star1 = 0;

		
	}
	public void Soundwin()
	{
		// Only the first call plays the win clip, since OnGUI calls this on every event.
		if(vs1<1) {
			audio.PlayOneShot(win);
			vs1++;
		}	
	}
	public void SoundLose()
	{
		// vs2 keeps the lose clip to one play across repeated OnGUI calls.
		if(vs2<1) {
			audio.PlayOneShot(Lose);
			vs2++;
		}	
	}
}
