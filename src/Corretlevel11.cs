/*
 * Scores a parking level from trigger contacts. The object carrying this script must enter bays
 * a7, a1, b7, b4 and a4 in that order, and then the LastPark trigger. OnTriggerEnter records
 * correct bays and raises a three-level mistake state for wrong or out-of-order bays, and
 * OnTriggerExit arms the next mistake level. OnGUI turns those flags into icons, one-shot sounds
 * and the mistake count star1. A third mistake sets GO and a finished route sets succes; either
 * one pauses time and shows an end panel. While succes holds, Update calls Star to record stars
 * from star1.
 */
using UnityEngine;
using MadLevelManager;


public class Corretlevel11 : MonoBehaviour {
    /// <summary>
    /// Next, Again and Back are only drawn as textures; the clickable areas are transparent
    /// GUI.Buttons that OnGUI places over the same rectangles.
    /// </summary>
    public Texture2D Next;
    public Texture2D Again;
    public Texture2D Back;
    /// <summary>
    /// win and Lose play once each, through Soundwin and SoundLose, when the success or game-over
    /// panel appears.
    /// </summary>
    public AudioClip win;
    public AudioClip Lose;
    /// <summary>
    /// Number of mistake levels reached, raised once per level in OnGUI, so it runs from 0 to 3.
    /// Star maps 0 to three stars, 1 to two and 2 to one.
    /// </summary>
    public int star1 = 0;
    /// <summary>
    /// Counts the route bays scored, one per bay, and reaches 5 when a4 is scored.
    /// </summary>
    public int x = 0;
    public AudioClip correctsound;
    public AudioClip uncorrectsound;
    /// <summary>
    /// The scored1..scored5 bools only block re-counting a bay already scored; c1..c4 unlock the
    /// next bay in the sequence.
    /// </summary>
    bool scored1 = false;
    bool scored2 = false;
    bool scored4 = false;
    bool scored3 = false;
    bool scored5 = false;
    bool c1 = false;
    bool c2 = false;
    bool c3 = false;
    bool c4 = false;
    
    /// <summary>
    /// correct1 to correct5 mark the five route bays as scored, in route order; OnGUI draws
    /// textureToDisplay once for each.
    /// </summary>
    public bool correct1 = false;
    public bool correct2 = false;
    public bool correct3 = false;
    public bool correct4 = false;
    public bool correct5 = false;
    /// <summary>
    /// Mistake levels: uncorrect10 after the first mistake, uncorrect20 after the second, and
    /// uncorrect30 after the third, which also sets GO. Each level needs the one before it, so they
    /// are always set in order.
    /// </summary>
    public bool uncorrect10 = false;
    public bool uncorrect20 = false;
    public bool uncorrect30 = false;
    /// <summary>
    /// Armed by OnTriggerExit. Because of them, each level after the first needs an exit from a bay
    /// after the level before it was reached.
    /// </summary>
    public bool flag1 = false;
    public bool flag2 = false;
    /// <summary>
    /// succes is set by LastPark once correct5 holds, and GO by the third mistake; OnGUI pauses
    /// time for either one.
    /// </summary>
    public bool succes = false;
    public bool GO = false;
    public Texture2D succesP;
    public Texture2D GameOver;

    /// <summary>
    /// textureToDisplay is drawn for each scored bay, and uncorrect2 for each mistake level.
    /// </summary>
    public Texture textureToDisplay;
    public Texture2D uncorrect2;
    public int a= 0;
    public int t= 0;
    /// <summary>
    /// v2 to v9 guard the one-shot sounds in OnGUI. Each goes from 0 to 1 the first time its flag
    /// is drawn, because OnGUI runs several times per frame and again on every later frame.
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

    /// <summary>
    /// vs1 and vs2 do the same for the win and lose clips.
    /// </summary>
    public int vs1 = 0;
    public int vs2 = 0;

    // Use this for initialization
    void Start()
    {
        // Time.timeScale is global and keeps its value across a scene load, so it is reset here.
        // Otherwise a level reloaded from a paused end panel would start frozen.
        Time.timeScale = 1;
    }



  
    void OnTriggerEnter(Collider collision)
    {

         // These thirteen bays are never on the route, so entering any of them is always a
         // mistake.
         if (collision.gameObject.name == "parkingareaa2" ||
            collision.gameObject.name == "parkingareaa3" ||
            collision.gameObject.name == "parkingareaa5" ||
            collision.gameObject.name == "parkingareaa6" ||
            collision.gameObject.name == "parkingareaa8" ||
            collision.gameObject.name == "parkingareaa9" ||
            collision.gameObject.name == "parkingareab1" ||
            collision.gameObject.name == "parkingareab2" ||
            collision.gameObject.name == "parkingareab3" ||
            collision.gameObject.name == "parkingareab5" ||
            collision.gameObject.name == "parkingareab6" ||
            collision.gameObject.name == "parkingareab8" ||
            collision.gameObject.name == "parkingareab9")
        {
            uncorrect10 = true;
            // One entry raises the level by at most one, because flag2 is only armed on an exit
            // after level 2. Example: enter a2 (level 1), leave it (flag1), enter b3 (level 2),
            // leave it (flag2), enter a5 (level 3 and GO).
            if (uncorrect10==true && flag1 == true )
                uncorrect20 = true;
            if (uncorrect10 == true && uncorrect20 == true&& flag2==true)
            {
                uncorrect30 = true;
                GO = true;
             
            }
            
        }
 
            // a7 is always the first bay, so it needs no unlock check; the scored1 guard stops x
            // from counting it twice.
            if (collision.gameObject.name == "parkingareaa7")
            {
                // a7 needs no unlock; scoring it sets c1, which opens a1.
                if (scored1 == false)
                {
                    correct1 = true;
                    x++;
                    scored1 = true;
                    c1 = true;
                
                }
            }
         // a1 counts as correct only after a7 has been scored. Reaching it earlier is handled
         // exactly like a wrong bay, and later visits after scoring change nothing.
         if (collision.gameObject.name == "parkingareaa1")
        {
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
            if (c1 == true)
            {
                if (scored2 == false)
                {
                    correct2 = true;
                    x++;
                    scored2 = true;
                    c2 = true;                 
                }
            }

        }
            // b7 needs c2, which is set when a1 is scored, and in turn opens b4 through c3.
            if (collision.gameObject.name == "parkingareab7")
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
                if (c2 == true)
                {
                    if (scored3 == false)
                    {
                        correct3 = true;
                        x++;
                        scored3 = true;
                        c3 = true;
                
                    }
                }
            }
            // b4 needs c3 and opens a4 through c4.
            if (collision.gameObject.name == "parkingareab4")
            {
                if (c3 == false)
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
                if (c3 == true)
                {
                    if (scored4 == false)
                    {
                        correct4 = true;
                        x++;
                        scored4 = true;
                        c4 = true;
             
                    }
                }
            }
            // a4 is the last route bay and needs c4. Scoring it sets correct5, which LastPark
            // checks; it sets no further unlock flag.
            if (collision.gameObject.name == "parkingareaa4")
            {
                if (c4 == false)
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
                if (c4 == true)
                {
                    if (scored5 == false)
                    {
                        correct5 = true;
                        x++;
                        scored5 = true;
                    }
                }
            }
        // correct5 is only reachable after the full c1 to c4 chain, so touching LastPark any
        // earlier does nothing.
        if (collision.gameObject.name == "LastPark")
        {
            if (correct5 == true)
                succes = true;
        }
    }

    /// <summary>
    /// Leaving a wrong bay, or a route bay after a mistake, arms the next mistake level. flag2
    /// needs uncorrect20 to be set already, so the three levels can only be reached in order.
    /// </summary>
    void OnTriggerExit(Collider collision)
    {

        if (collision.gameObject.name == "parkingareaa2" ||
           collision.gameObject.name == "parkingareaa3" ||
           collision.gameObject.name == "parkingareaa5" ||
           collision.gameObject.name == "parkingareaa6" ||
           collision.gameObject.name == "parkingareaa8" ||
           collision.gameObject.name == "parkingareaa9" ||
           collision.gameObject.name == "parkingareab1" ||
           collision.gameObject.name == "parkingareab2" ||
           collision.gameObject.name == "parkingareab3" ||
           collision.gameObject.name == "parkingareab5" ||
           collision.gameObject.name == "parkingareab6" ||
           collision.gameObject.name == "parkingareab8" ||
           collision.gameObject.name == "parkingareab9")
        {
            flag1 = true;
            if (uncorrect20)
                flag2 = true;
         }
       
        if (collision.gameObject.name == "parkingareaa1" ||
         collision.gameObject.name == "parkingareab7" ||
         collision.gameObject.name == "parkingareab4" ||
         collision.gameObject.name == "parkingareaa4")
        {
            if (uncorrect10)
                flag1 = true;
            if (uncorrect20)
                flag2 = true;
        }
    }
   

    /// <summary>
    /// Icons sit in one row along the top edge, each a sixth of the screen wide and stepped by 0.05
    /// of the width. Correct bays take offsets 0 to 0.2 and mistakes 0.25, 0.3 and 0.35, so
    /// neighbouring icons overlap.
    /// </summary>
    void OnGUI()
    {
        if (correct1 == true)
        {


            GUI.Label(new Rect(Screen.width * 0, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v2 < 1)
            {
                // PlayOneShot goes through the AudioSource attached to this object.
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


            GUI.Label(new Rect(Screen.width * 0.15f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v5 < 1)
            {
                audio.PlayOneShot(correctsound);
                v5++;
            }

        }
        if (correct5 == true)
        {


            GUI.Label(new Rect(Screen.width * 0.2f, 0, Screen.width / 6, Screen.height / 6), textureToDisplay);

            if (v9 < 1)
            {
                audio.PlayOneShot(correctsound);
                v9++;
            }

        }
        if (uncorrect10 == true)
        {
            GUI.Label(new Rect(Screen.width * 0.25f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);

            // star1 is raised inside the one-shot guard, so each mistake level counts once however
            // often OnGUI runs.
            if (v6<1)
            {           
               star1++;
                audio.PlayOneShot(uncorrectsound);
                 v6++;
            }
            
        }
        if (uncorrect20 == true)
        {
            GUI.Label(new Rect(Screen.width * 0.3f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
            if (v7 < 1)
            {
                star1++;
                audio.PlayOneShot(uncorrectsound);
                v7++;
            }
        }
        if (uncorrect30 == true)
        {
            GUI.Label(new Rect(Screen.width * 0.35f, 0, Screen.width / 6, Screen.height / 6), uncorrect2);
            if (v8 < 1)
            {
                star1++;
                audio.PlayOneShot(uncorrectsound);
                v8++;
            }
        }

        // SoundLose plays once, time stops, and transparent buttons over Again and Back reload the
        // level or open "Main Menu". OnGUI keeps running while timeScale is 0, so the panel still
        // answers clicks.
        if (GO == true)
        {
            SoundLose();
            Time.timeScale = 0;

            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
            GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
            GUI.DrawTexture(new Rect(Screen.width / 3.6f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);
            // A clear background makes the following buttons invisible, leaving only the textures
            // drawn beneath them.
            GUI.backgroundColor = Color.clear;
            if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), ""))
            {
                MadLevel.ReloadCurrent();

            }
            if (GUI.Button(new Rect(Screen.width/3.6f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), ""))
            {
                MadLevel.LoadLevelByName("Main Menu");
            }
        }

        // Mirrors the game-over panel: Next opens "Level Select Menu" and Again reloads the
        // current level.
        if (succes == true)
        {
            Soundwin();
            Time.timeScale = 0;
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), succesP);
            GUI.DrawTexture(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5, Screen.height / 5), Again);
            GUI.DrawTexture(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), Next);
            GUI.backgroundColor = Color.clear;
            if (GUI.Button(new Rect(Screen.width / 1.7f, Screen.height / 2.2f, Screen.width / 3, Screen.height / 3), ""))
            {
                MadLevel.LoadLevelByName("Level Select Menu");
            }
            if (GUI.Button(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 5, Screen.height / 5), ""))
            {
                MadLevel.ReloadCurrent();
            }
        }
    }
    /// <summary>
    /// Writes the earned stars for the current level to MadLevelProfile and marks the level
    /// completed. Lower stars are set along with higher ones, so star1 of 0 sets star_1, star_2 and
    /// star_3. A star1 of 3 or more writes nothing at all.
    /// </summary>
    void Star()
    {

        if (star1 == 0)
        {
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_3", true);
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
            MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);
        }
        else if (star1 == 1)
        {
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_2", true);
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
            MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);

        }
        else if (star1 == 2)
        {
            MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName, "star_1", true);
            MadLevelProfile.SetCompleted(MadLevel.currentLevelName, true);

        }
       

    }
    void Update()
    {
        // Update still runs while timeScale is 0, so Star repeats these writes every frame after
        // success.
        if (succes == true)
        {
            Star();
        }

        // Once the third mistake is reached, star1 is forced back to 0 every frame.
        if (uncorrect30 == true)
        {
            star1 = 0;
        }
    }





            
    /// <summary>
    /// Called on every OnGUI pass while the success panel shows; vs1 limits the clip to one play.
    /// </summary>
    void Soundwin()
    {
        if (vs1<1)
        {
            audio.PlayOneShot(win);
            vs1++;
        }
    }
    /// <summary>
    /// Same one-play limit for the game-over clip, through vs2.
    /// </summary>
    void SoundLose()
    {
        if (vs2<1)
        {
            audio.PlayOneShot(Lose);
            vs2++;
        }
    }
            
}
