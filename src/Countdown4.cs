/*
 * Runs a level countdown from 140 seconds and writes it as minutes:seconds to the attached GUIText
 * every frame. Below 30 seconds it flashes the text red and white. Once under 1 second it sets GO
 * and freezes game time, and OnGUI then draws a game-over screen with retry and main-menu buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
[System.Serializable]
public class Countdown4 : MonoBehaviour
{
    public float startTime;
    public float timeRemaining;
    public float timeRemaining2;
    public  Texture2D Again;
    public Texture2D Back;
    public Color[] colors;
    public int x, y;
    public  Texture2D GameOver;
    public bool GO;
    private bool blinking;

	public virtual void Start ()
	{
		Time.timeScale = 1;
		
		startTime = 140;
	}

	public virtual void Update ()
	{
		Countdown();
	}

	public virtual void Countdown ()
	{
		timeRemaining = startTime;
		if (timeRemaining > 1)
		{
			// Remaining time comes from seconds since the level loaded rather than being
			// accumulated, e.g. 140 - 12.5 = 127.5.
			timeRemaining = startTime - Time.timeSinceLevelLoad;
			ShowTime();
			if (timeRemaining < 30 && !blinking)
			{
				// This flag means only one blink coroutine is started, instead of a new one each
				// frame under 30 seconds.
				blinking = true;
				StartCoroutine(timeover());
			}
		}
		if (timeRemaining < 1)
		{
			// Countdown copies startTime into timeRemaining every frame, so zeroing it keeps the
			// timer at zero.
			startTime = 0;
			GO = true;
			Time.timeScale = 0;
		}
	}

	public virtual void ShowTime ()
	{
		// For 125.7 seconds this gives 2 minutes and 5 seconds, shown as "2:05" because D2 pads
		// seconds to two digits.
		int minute = (int)(timeRemaining / 60);
		int sec = (int)(timeRemaining % 60);
		string timeString = minute.ToString() + ":" + sec.ToString("D2");
		guiText.text = timeString;
		guiText.fontSize = 66;
		Vector2 offset = guiText.pixelOffset;
		offset.y = 0;
		guiText.pixelOffset = offset;
		offset = guiText.pixelOffset;
		offset.x = 20;
		guiText.pixelOffset = offset;
	}

	public virtual IEnumerator timeover ()
	{
		while (true)  
		{
			guiText.color = Color.red;
			// x and y are the red and white durations in seconds.
			yield return new WaitForSeconds (x);
			guiText.color = Color.white;
			yield return new WaitForSeconds (y);
		}
	}
	public virtual void OnGUI ()
	{
		if (GO == true) {
			GUI.DrawTexture (new Rect (Screen.width / 8, Screen.height / 5, Screen.width / 1.2f, Screen.height / 3), GameOver);
			GUI.DrawTexture (new Rect (Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), Again);
			GUI.DrawTexture (new Rect (Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), Back);
			// The clear background makes the buttons invisible hit areas over the Again and Back
			// textures, which are drawn at the same rects.
			GUI.backgroundColor = Color.clear;
			if (GUI.Button (new Rect (Screen.width / 1.5f, Screen.height / 1.9f, Screen.width / 6, Screen.height / 6), ""))
				MadLevelManager.MadLevel.ReloadCurrent ();
			if (GUI.Button (new Rect (Screen.width / 3.3f, Screen.height / 2, Screen.width / 2.2f, Screen.height / 4), ""))
				MadLevelManager.MadLevel.LoadLevelByName ("Main Menu");
				
		}
	}

	public virtual void Main ()
	{

	}
}
