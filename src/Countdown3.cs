/*
 * Runs a 110-second level timer, shown as M:SS in the GUIText on the same object. The timer blinks
 * once under 30 seconds remain. At zero it pauses time and shows a game-over panel with retry and
 * main-menu buttons. Update calls Countdown every frame; Countdown calls ShowTime and starts the
 * timeover coroutine once.
 */
using UnityEngine;
using System.Collections;
using MadLevelManager;

public class Countdown3 : MonoBehaviour {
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
              // Overrides any value set for startTime in the inspector.
              startTime = 110;
              
              }

       void Update () {

         Countdown ();
       
              }




     
    
     



       public void  Countdown(){
              timeRemaining = startTime;
              // While time is remaining, keep ticking down!
              if (timeRemaining > 1) {
                     // Update how much time is remaining since the level was loaded.
                     timeRemaining = startTime - Time.timeSinceLevelLoad;
                     // Show the time remaining in M:SS format.
                     ShowTime ();
                     
                     // blinking ensures a single coroutine. With 110 seconds, it starts once
                     // Time.timeSinceLevelLoad passes 80.
                     if (timeRemaining < 30 && !blinking)
                     {
                            blinking = true;
                            StartCoroutine(timeover());
                     }
              }
              
              if (timeRemaining < 1) {
                     // Zeroing startTime makes later calls skip the branch above, so the display
                     // freezes and this branch sets GO again each frame.
                     startTime = 0;
                     GO = true; 
                     Time.timeScale = 0;
            
        }
              
              }


       
       // Place the formatted time remaining into the GUIText's text field.
       public void ShowTime () {
              // Example: 75.4 seconds left gives minutes 1 and remainingSeconds 15, shown as
              // "1:15". "D2" pads 5 seconds to "05".
              int minutes = (int) (timeRemaining / 60);
              int remainingSeconds = (int) (timeRemaining % 60);
              string cleanTimer = minutes + ":" + remainingSeconds.ToString("D2");
              guiText.text = cleanTimer;
        guiText.fontSize = 66;
        // pixelOffset is a Vector2 struct, so it is copied, changed and assigned back; the result
        // is an offset of (20, 0).
        Vector2 offset = guiText.pixelOffset;
        offset.y = 0;
        guiText.pixelOffset = offset;
        offset = guiText.pixelOffset;
        offset.x = 20;
        guiText.pixelOffset = offset;

        

		
    }


    /// <summary>
    /// Alternates red for x seconds and white for y seconds. WaitForSeconds uses scaled time, so
    /// once time is paused the colour stays as it is.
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

        if (GO == true){
            GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
            GUI.DrawTexture(new Rect(Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
            GUI.DrawTexture(new Rect(Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);
            // Makes the following buttons transparent; they sit exactly over the Again and Back
            // textures.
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
