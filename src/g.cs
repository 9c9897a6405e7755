/*
 * Counts down 80 seconds of level time, shown as M:SS in the GUIText on this object. The timer
 * starts blinking when under 30 seconds remain. At zero it sets GO, freezes time and draws a
 * game-over panel with retry and main-menu buttons.
 */
using UnityEngine;
using System.Collections;
using MadLevelManager;

public class g : MonoBehaviour
{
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

		void Start ()
		{
		Time.timeScale = 1;
				// 80 seconds first shows as "1:20"; blinking begins after 50 seconds of level
				// time.
				startTime = 80;


		}

		void Update ()
		{

			Countdown ();
 
		}

		public void  Countdown ()
		{
				timeRemaining = startTime;
				// While time is remaining, keep ticking down!
				if (timeRemaining > 1) {
			// Update how much time is remaining since the level was loaded.
						timeRemaining = startTime - Time.timeSinceLevelLoad;
			// Show the time remaining in M:SS format.
						ShowTime ();

						if (timeRemaining < 30 && !blinking) {
								blinking = true;
								StartCoroutine (timeover ());

						}
				}

				// startTime is set to 0 here, so every later call leaves timeRemaining at 0 and
				// only repeats this block.
				if (timeRemaining < 1) {
						startTime = 0;
						GO = true; 
						Time.timeScale = 0;
			
				}

		}

		// Place the formatted time remaining into the GUIText's text field.
		public void ShowTime ()
		{
				int minutes = (int)(timeRemaining / 60);
				int remainingSeconds = (int)(timeRemaining % 60);
				string cleanTimer = minutes + ":" + remainingSeconds.ToString ("D2");
				guiText.text = cleanTimer;
				guiText.fontSize = 66;
				// Vector2 is a struct, so the offset is changed on a copy and written back, ending
				// at (20, 0).
				Vector2 offset = guiText.pixelOffset;
				offset.y = 0;
				guiText.pixelOffset = offset;
				offset = guiText.pixelOffset;
				offset.x = 20;
				guiText.pixelOffset = offset;

        

		
		}


		/// <summary>
		/// Red for x seconds, then white for y seconds, repeated; scaled waits hold still once
		/// timeScale is 0.
		/// </summary>
		public System.Collections.IEnumerator timeover ()
		{
		while (true) {
						guiText.color = Color.red;

						yield return new WaitForSeconds (x);
						guiText.color = Color.white;
						yield return new WaitForSeconds (y);

				}
		}


		void OnGUI ()
		{

				if (GO == true) {
						GUI.DrawTexture (new Rect (Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
						GUI.DrawTexture (new Rect (Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
						GUI.DrawTexture (new Rect (Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);
						// Hides the button backgrounds so only the Again and Back textures show
						// beneath the clickable areas.
						GUI.backgroundColor = Color.clear;
						if (GUI.Button (new Rect (Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), "")) {
								MadLevel.ReloadCurrent ();
				
						}
						if (GUI.Button (new Rect (Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), "")) {
				
								MadLevel.LoadLevelByName ("Main Menu");
				
						}
				}
		}
}
