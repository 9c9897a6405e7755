/*
 * Runs the scoring for a parking level in which the bays must be taken in the order b6, b2, a9
 * before LastPark counts. Entering and leaving trigger volumes, matched by GameObject name, only
 * updates shared public flags. OnGUI draws one icon per correct bay and per mistake, plays each
 * sound once, adds mistakes to star1, and shows the game-over or success panel. Update saves stars
 * through MadLevelProfile while success holds. Mistakes escalate across three levels, and a leave
 * between entries is needed to advance each level.
 */
using UnityEngine;
using MadLevelManager;

[System.Serializable]
public class Correctlevel3 : MonoBehaviour
{
	
	public Texture2D Next;
	public Texture2D Again;
	public Texture2D Back;
	
    public AudioClip win;
    public AudioClip Lose;

    /// <summary>
    /// Number of mistake levels counted by OnGUI, 0 to 3, which Star reads to decide how many stars
    /// to save.
    /// </summary>
    public int star1 = 0;

    /// <summary>
    /// Rises by one for each of the three correct bays, counted once each.
    /// </summary>
    public int x;

    public AudioClip correctsound;
    public AudioClip uncorrectsound;

    /// <summary>
    /// Stop a correct bay from scoring again on re-entry.
    /// </summary>
    private bool scored1 = false;
    private bool scored2 = false;
    private bool scored4 = false;
    private bool scored3 = false;

    /// <summary>
    /// c1 is set by b6 and opens b2; c2 is set by b2 and opens a9.
    /// </summary>
    private bool c1 = false;
    private bool c2 = false;
    private bool c3 = false;

    public bool correct1 = false;
    public bool correct2 = false;
    public bool correct3 = false;
    public bool correct4 = false;

    /// <summary>
    /// Mistake levels one to three; each is only ever set, never reset, within the scene.
    /// </summary>
    public bool uncorrect10 = false;
    public bool uncorrect20 = false;
    public bool uncorrect30 = false;

    /// <summary>
    /// Written on leaving a bay; they gate uncorrect20 and uncorrect30 so consecutive mistakes need
    /// an exit between them.
    /// </summary>
    public bool flag1 = false;
    public bool flag2 = false;

    public bool succes = false;
    public bool GO = false;

    public Texture2D succesP;

    public Texture2D GameOver;

    public Texture textureToDisplay;
    public Texture2D uncorrect2;

    public int a;

    public int t;

    /// <summary>
    /// Counters that let OnGUI, which may be called several times a frame, play a sound or bump
    /// star1 just once per event.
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
    /// One-shot counters for the win and lose clips.
    /// </summary>
    public int vs1;
    public int vs2;

    public virtual void Start()
    {

        // The end panels freeze time with timeScale 0, and that setting persists across a reload,
        // so it is reset when the scene starts.
        Time.timeScale = 1;
    }

    public virtual void OnTriggerEnter(Collider collision)
    {

        // The wrong bays, which include a3 and a5 here. Worked case: enter one (uncorrect10),
        // leave it (flag1), enter another (uncorrect20), leave (flag2), enter a third (uncorrect30
        // and GO).
        if (collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9" || collision.gameObject.name == "parkingareab8")
        {
            uncorrect10 = true;

            if (uncorrect10 == true && flag1 == true)
                uncorrect20 = true;

            if (uncorrect10 == true && uncorrect20 == true && flag2 == true)
            {
                uncorrect30 = true;
                GO = true;
            }
        }


        // First bay in the order for this level. scored1 makes it count once, and c1 unlocks
        // parkingareab2.
        if (collision.gameObject.name == "parkingareab6" && scored1 == false)
        {
            correct1 = true;
            x = x + 1;
            scored1 = true;
            c1 = true;
        }

        // Entering this bay before b6 is a mistake. After b6, it becomes the second correct bay,
        // counted once through scored2.
        if (collision.gameObject.name == "parkingareab2")
        {
            // Entering b2 before b6 counts as a mistake, going through the same escalation.
            if (c1 == false)
            {

                uncorrect10 = true;

                if (uncorrect10 == true && flag1 == true)
                    uncorrect20 = true;

                if (uncorrect10 == true && uncorrect20 == true && flag2 == true)
                {
                    uncorrect30 = true;
                    GO = true;
                }

            }

            if (c1 == true && scored2 == false)
            {
                correct2 = true;

                x = x + 1;
                scored2 = true;

                c2 = true;

            }


        }

        // Third bay in the order. Entering it before the second bay counts as a mistake;
        // afterwards it sets correct3, guarded by scored3.
        if (collision.gameObject.name == "parkingareaa9")
        {
            if (c2 == false)
            {

                uncorrect10 = true;

                if (uncorrect10 == true && flag1 == true)
                    uncorrect20 = true;

                if (uncorrect10 == true && uncorrect20 == true && flag2 == true)
                {
                    uncorrect30 = true;
                    GO = true;
                }
            }

            if (c2 == true && scored3 == false)
            {
                correct3 = true;

                x = x + 1;
                scored3 = true;

                c3 = true;

            }
        }


        // The console message is printed on every entry into LastPark, but success needs correct3.
        if (collision.gameObject.name == "LastPark")
        {
            print("girdi");
            if (correct3 == true)
            {
                succes = true;
            }
        }




    }

    public virtual void OnTriggerExit(Collider collision)
    {
        // Exiting a wrong bay arms the next mistake: flag1 at once, and flag2 only if the second
        // level is already reached.
        if (collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" || collision.gameObject.name == "parkingareaa3" || collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa5" || collision.gameObject.name == "parkingareaa6" || collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa8" || collision.gameObject.name == "parkingareab1" || collision.gameObject.name == "parkingareab3" || collision.gameObject.name == "parkingareab4" || collision.gameObject.name == "parkingareab5" || collision.gameObject.name == "parkingareab7" || collision.gameObject.name == "parkingareab9" || collision.gameObject.name == "parkingareab8")
        {
            flag1 = true;

            if (uncorrect20 == true)
                flag2 = true;

        }

        // Exits from b2 or a9 count toward the flags only after a mistake has been recorded.
        if ((collision.gameObject.name == "parkingareab2" || collision.gameObject.name == "parkingareaa9") && uncorrect10 == true)
        {
            flag1 = true;

            if (uncorrect20 == true)
                flag2 = true;

        }


    }

    public virtual void OnGUI()
    {

        if (correct1 == true)
        {

            // Correct icons go at 0, 5 and 10 percent of the width; mistake icons go at 20, 25 and
            // 30 percent, each one sixth of the screen.
            GUI.Label(new Rect(Screen.width * 0, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v2 < 1)
            {

                audio.PlayOneShot(correctsound);

                v2++;

            }

        }

        if (correct2 == true)
        {

            GUI.Label(new Rect(Screen.width * 0.05f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v3 < 1)
            {

                audio.PlayOneShot(correctsound);

                v3++;

            }

        }

        if (correct3 == true)
        {

            GUI.Label(new Rect(Screen.width * 0.1f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v4 < 1)
            {

                audio.PlayOneShot(correctsound);

                v4++;

            }
        }

        if (correct4 == true)
        {



        }

        if (uncorrect10 == true)
        {

            GUI.Label(new Rect(Screen.width * 0.2f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);

            if (v6 < 1)
            {
                // Each mistake level adds one to star1 a single time, so star1 ends at most at 3.
                star1++;

                audio.PlayOneShot(uncorrectsound);

                v6++;

            }

        }



        if (uncorrect20 == true)
        {

            GUI.Label(new Rect(Screen.width * 0.25f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);

            if (v7 < 1)
            {

                star1++;

                audio.PlayOneShot(uncorrectsound);

                v7++;

            }

        }




        if (uncorrect30 == true)
        {

            GUI.Label(new Rect(Screen.width * 0.3f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);

            if (v8 < 1)
            {

                star1++;

                audio.PlayOneShot(uncorrectsound);

                v8++;

            }

        }


        if (GO == true)
        {
            SoundLose();

            // Freezing time stops physics and the triggers, while OnGUI keeps running so the panel
            // buttons still respond.
            Time.timeScale = 0;

            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);

            GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
            GUI.DrawTexture(new Rect(Screen.width / 3.6f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);



            // Clear button backgrounds leave only the textures drawn at the same rectangles
            // visible, so those textures serve as the clickable buttons.
            GUI.backgroundColor = Color.clear;



            if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), ""))
					MadLevelManager.MadLevel.ReloadCurrent();

            if (GUI.Button(new Rect(Screen.width / 3.6f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), ""))
					MadLevelManager.MadLevel.LoadLevelByName("Main Menu");
        }

        // On success, Next loads the level select scene and Again reloads this level.
        if (succes == true)
        {
            Soundwin();

            Time.timeScale = 0;

            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), succesP);

            GUI.DrawTexture(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5, Screen.height / 5), Again);
			GUI.DrawTexture(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), Next);
			
			GUI.backgroundColor = Color.clear;
			
			if (GUI.Button(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), ""))
					MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");
					
            if (GUI.Button(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5, Screen.height / 5), ""))
					MadLevelManager.MadLevel.ReloadCurrent();
        }




    }

    /// <summary>
    /// Example: finishing with star1 = 2 saves only star_1 and marks the level completed; 0 saves
    /// all three stars and 1 saves two. With star1 at 3, nothing is saved.
    /// </summary>
    public virtual void Star()
    {

        if(star1 == 0)	{
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_3", true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}else if(star1 == 1)	{
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}else if(star1 == 2)	{
		MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
		MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
		}
    }

    public virtual void Update()
    {


        // Re-saves the same stars on every frame once succes is set.
        if (succes == true)
            Star();


        // After the third mistake, star1 is held at 0 on every frame.
        if (uncorrect30 == true)
            star1 = 0;


    }

    /// <summary>
    /// Reached from every OnGUI pass of the success panel; vs1 limits the win clip to one play.
    /// </summary>
    public virtual void Soundwin()
    {

        if ( vs1 < 1)
        {

            audio.PlayOneShot(win);

            vs1++;


        }

    }

    /// <summary>
    /// The lose-clip counterpart, limited to one play by vs2.
    /// </summary>
    public virtual void SoundLose()
    {

        if ( vs2 < 1)
        {

            audio.PlayOneShot(Lose);

            vs2++;


        }


    }

}
