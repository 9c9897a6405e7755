/*
 * Counts down 180 seconds of level time, shown as M:SS in this object's GUIText. The timer blinks
 * red and white under 30 seconds. At zero it pauses time and shows a game-over panel whose buttons
 * reload the level or open the main menu.
 */
using UnityEngine;
using System.Collections;
using MadLevelManager;

public class d : MonoBehaviour {
	public float startTime;
	// Keep track of how much time is remaining.
	public float timeRemaining;

    public float timeRemaining2;

    public Texture2D Again;

    public Texture2D Back;
    public Color[] colors;

    public int x;
    public int y;

    public Texture2D GameOver;

    public bool GO = false;

    bool blinking = false;

	void Start(){
		Time.timeScale = 1;
		// 180 seconds first shows as "3:00"; blinking starts after 150 seconds of level time.
		startTime = 180;


		}

	void Update () {

         Countdown ();
 
		}




     
    
     



	public void  Countdown(){
		// Copying startTime first lets the zero set below skip the countdown branch on later
		// frames.
		timeRemaining = startTime;
		// While time is remaining, keep ticking down!
		if (timeRemaining > 1) {
			// Update how much time is remaining since the level was loaded.
			timeRemaining = startTime - Time.timeSinceLevelLoad;
			// Show the time remaining in M:SS format.
			ShowTime ();

            if (timeRemaining < 30 && !blinking)
            {
                blinking = true;
                StartCoroutine(timeover());
            }
		}

		// Reached when scaled time since level load passes 179 seconds; GO then holds for good.
		if (timeRemaining < 1) {
			startTime = 0;
             GO = true; 
            Time.timeScale = 0;
        
        }

		}


	
	// Place the formatted time remaining into the GUIText's text field.
	public void ShowTime () {
		int minutes = (int) (timeRemaining / 60);
		int remainingSeconds = (int) (timeRemaining % 60);
		string cleanTimer = minutes + ":" + remainingSeconds.ToString("D2");
		guiText.text = cleanTimer;
        guiText.fontSize = 66;
        // pixelOffset is a struct, so it is read, changed and written back twice, ending at (20,
        // 0).
        Vector2 offset = guiText.pixelOffset;
        offset.y = 0;
        guiText.pixelOffset = offset;
        offset = guiText.pixelOffset;
        offset.x = 20;
        guiText.pixelOffset = offset;

        

		
    }


    /// <summary>
    /// Runs until the object is destroyed; with time paused, the scaled waits stop advancing.
    /// </summary>
    public System.Collections.IEnumerator timeover()
    {
        while (true)
        {
            guiText.color = Color.red;

            yield return new WaitForSeconds(x);
           guiText.color = Color.white;
             yield return new WaitForSeconds(y);

        }
    }


    void OnGUI()
    {

        if (GO == true)
        {
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
            GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
            GUI.DrawTexture(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);
            // Transparent buttons over the textures; Again reloads and Back opens "Main Menu".
            GUI.backgroundColor = Color.clear;
            if (GUI.Button(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), ""))
            {
                MadLevel.ReloadCurrent();

            }
            if (GUI.Button(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), ""))
            {

                MadLevel.LoadLevelByName("Main Menu");

            }
        }
    }
}
