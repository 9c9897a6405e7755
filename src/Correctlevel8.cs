/*
 * Scores a car's visits to named parking bays in a fixed order of four bays, then shows a win or
 * game-over screen. OnTriggerEnter scores an ordered bay only once the bay before it is done. Any
 * other bay, or an ordered bay reached too early, counts as a wrong entry, and OnTriggerExit arms
 * the next of three wrong-entry tiers. OnGUI reads the resulting public flags on every GUI event
 * to draw marks, play one-shot sounds, add penalties to star1 and show the end screens. Update
 * writes stars to the MadLevelManager profile once succes is set.
 */
using UnityEngine;
using MadLevelManager;

public class Correctlevel8 : MonoBehaviour {
	public Texture2D Next;
	public Texture2D Again;	
	public Texture2D Back;
	public AudioClip win;
	public AudioClip Lose;
	/// <summary>
	/// Penalty count: OnGUI adds one for each wrong-entry tier that appears, and Star maps 0, 1 or
	/// 2 to three, two or one stars.
	/// </summary>
	public int star1 = 0;
	public int x = 0;
	public AudioClip correctsound;
	public AudioClip uncorrectsound;
	/// <summary>
	/// scored1 to scored4 each latch one correct bay so that re-entering it never counts twice. c1
	/// to c3 unlock the next bay in the order.
	/// </summary>
	private bool scored1 = false;
	private bool scored2 = false;
	private bool scored4 = false;
	private bool scored3 = false;
	private bool c1 = false;
	private bool c2 = false;
	private bool c3 = false;
	public bool correct1 = false;
	public bool correct2 = false;
	public bool correct3 = false;
	public bool correct4 = false;
	/// <summary>
	/// First, second and third wrong-entry tiers; this class sets each of them but never clears any
	/// of them.
	/// </summary>
	public bool uncorrect10 = false;
	public bool uncorrect20 = false;
	public bool uncorrect30 = false;
	/// <summary>
	/// flag1 becomes true after leaving a wrong bay, or an ordered bay after a cross, so a second
	/// cross needs an exit first. flag2 does the same for the third cross once uncorrect20 is set.
	/// </summary>
	public bool flag1 = false;
	public bool flag2 = false;
	/// <summary>
	/// Neither is cleared here, so OnGUI redraws the matching end screen on every event until a
	/// button loads a scene.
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
	/// v2 to v8 let each sound in OnGUI play only once. OnGUI runs several times per frame (layout,
	/// repaint and input events), so an unguarded PlayOneShot would repeat.
	/// </summary>
	public int v1 = 0;
	public int v2 = 0;
	public int v3 = 0;
	public int v4 = 0;
	public int v5 = 0;
	public int v6 = 0;
	public int v7 = 0;
	public int v8 = 0;
	/// <summary>
	/// Guard the win and lose clips the same way through Soundwin and SoundLose.
	/// </summary>
	public int vs1 = 0;
	public int vs2 = 0;
	void Start()
	{
		// Time.timeScale is global and survives scene loads, and both end screens set it to 0, so
		// a level reloaded through ReloadCurrent would stay frozen without this reset.
		Time.timeScale = 1;
	}
	
	void OnTriggerEnter(Collider collision) 
	{	
		// Trace for the bays listed here: the first entry sets only uncorrect10. After an exit
		// sets flag1, a second entry sets uncorrect20. After another exit sets flag2, a third
		// entry sets uncorrect30 and GO. Staying inside one bay fires once, so each tier needs a
		// fresh entry.
		if (collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9") 
		{	
			uncorrect10=true;
			// flag2 is set only on an exit while uncorrect20 is already true, so a single entry
			// raises at most one tier.
			if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
			if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 
		}
		// First bay of the route: it has no prerequisite and so no wrong-entry branch, and scored1
		// stops a second visit from adding to x again.
		if (collision.gameObject.name == "parkingareab6" && scored1==false) 
		{	
			correct1=true;
			x++;
			scored1=true;
			c1=true;
		}
		if (collision.gameObject.name == "parkingareaa1") 
		{	
			// Reaching this bay before parkingareab6 is scored is treated like any listed wrong
			// bay.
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
		// Same pattern one step on: parkingareaa4 scores only after parkingareaa1 has set c2.
		if (collision.gameObject.name == "parkingareaa4") 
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
		// Touching LastPark before all four bays are scored does nothing. Each name check is a
		// separate if, so where this line sits among them does not matter.
		if (collision.gameObject.name == "LastPark" && correct4==true) succes=true;
		if (collision.gameObject.name == "parkingareab3") 
		{	
			if (c3==false) {
				uncorrect10=true;
				if (uncorrect10 == true && flag1 ==true) uncorrect20=true;
				if (uncorrect10 == true && uncorrect20 == true && flag2 ==true) {uncorrect30=true;GO=true;} 				}	
			if (c3==true && scored4 == false) 
			{	
				// The last bay sets no c flag because the next goal is LastPark, which reads
				// correct4 directly.
				correct4=true;
				x++;
				scored4=true;
			}
		}
	}
	void OnTriggerExit(Collider collision) 
	{	
		if (collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa9" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab8" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9") 
		{
			// flag2 follows only when the second tier already exists, so one exit cannot arm two
			// tiers at once.
			flag1=true;
			if (uncorrect20 == true) flag2=true;
		}
		// Leaving an ordered bay arms the next cross only once a cross has been made.
		if ((collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareab3") && uncorrect10 == true) 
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
			// Correct marks form a row along the top at 0, 5, 10 and 15 percent of the screen
			// width, each a sixth of the screen in size. On a 1200×720 screen the second mark is
			// at x 60 and is 200×120.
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
		
		// Wrong marks continue the row at 20, 25 and 30 percent. Each tier adds one to star1 once,
		// so two wrong entries leave star1 at 2.
		if(uncorrect10==tr)
		{	
			GUI.Label(new Rect(Screen.width*0.2f,0,Screen.width/6,Screen.height/6),uncorrect2);
			
			if(v6<1) 
			{
				star1++;
				audio.PlayOneShot(uncorrectsound);
				v6++;
			}
		}	
		if(uncorrect20==tr)
		{	
			GUI.Label(new Rect(Screen.width*0.25f,0,Screen.width/6,Screen.height/6),uncorrect2);
			
			if(v7<1) 
			{
				star1++;
				audio.PlayOneShot(uncorrectsound);
				v7++;
			}
		}
		if(uncorrect30==tr)
		{	
			GUI.Label(new Rect(Screen.width*0.3f,0,Screen.width/6,Screen.height/6),uncorrect2);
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
			// A time scale of 0 stops physics and time-scaled motion, while OnGUI and Update keep
			// running. On 1200×720 the panel sits at (150,144) and is 1000×240.
			Time.timeScale = 0;
			GUI.DrawTexture(new Rect(Screen.width/8,Screen.height/5,Screen.width/1.2f,Screen.height/3),GameOver);	
			GUI.DrawTexture(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),Again);	
			GUI.DrawTexture(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f,Screen.height/4),Back);
			// A clear background hides the buttons below; their rects match the Again and Back
			// textures, so the drawn images act as the buttons.
			GUI.backgroundColor = Color.clear;	
			if(GUI.Button(new Rect(Screen.width/1.5f,Screen.height/1.9f,Screen.width/6,Screen.height/6),"")) {MadLevelManager.MadLevel.ReloadCurrent();}
			if(GUI.Button(new Rect(Screen.width/3.6f,Screen.height/2,Screen.width/2.2f,Screen.height/4),"")) {MadLevelManager.MadLevel.LoadLevelByName("Main Menu");}
		}
		if(succes == tr)
		{	
			// The win screen works the same way: Next loads "Level Select Menu" and Again reloads
			// the level.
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
		/// Update calls this on every frame while succes is true, so the same profile values are
		/// rewritten each frame. A star1 of 0, 1 or 2 unlocks three, two or one stars and marks the
		/// level completed, and any other value writes nothing.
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
		// OnGUI calls this on every event while succes holds; vs1 lets the clip start only once.
		if(vs1<1) {
			audio.PlayOneShot(win);
			vs1++;
		}	
	}
	public void SoundLose()
	{
		// vs2 does the same for the lose clip, which OnGUI calls while GO holds.
		if(vs2<1) {
			audio.PlayOneShot(Lose);
			vs2++;
		}	
	}
}
