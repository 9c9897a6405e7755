/*
 * Draws restart, level-select and main-menu textures along the top right, with transparent buttons
 * over them that reload the current level or load a named menu scene.
 */
using UnityEngine;
using MadLevelManager;
using System;

[Serializable]
public class Change : MonoBehaviour
{
     public Texture2D Restart;
     public Texture2D Menu;
     public Texture2D Exit;
     public void  OnGUI (){
    	GUI.DrawTexture(new Rect(Screen.width /1.12f, 0, Screen.width / 9, Screen.height / 9), Restart);
    	GUI.DrawTexture(new Rect(Screen.width /1.3f, 0, Screen.width / 9, Screen.height /9), Menu);
        GUI.DrawTexture(new Rect(Screen.width /1.54f, 0, Screen.width / 9, Screen.height / 9), Exit);
        
		// A clear background hides the button chrome, and buttons are an eighth of the screen, so
		// their hit areas go past the ninth-sized textures.
		GUI.backgroundColor = Color.clear;
       if(GUI.Button(new Rect(Screen.width /1.12f, 0, Screen.width / 8, Screen.height /8),  string.Empty)){
          // Resets time to normal so the reloaded level does not start frozen.
          Time.timeScale=1;
     	  MadLevel.ReloadCurrent();
		}
	     if(GUI.Button(new Rect(Screen.width /1.3f, 0,  Screen.width / 8, Screen.height /8),  string.Empty)){
	     	MadLevel.LoadLevelByName("Level Select Menu");
			}
		if(GUI.Button(new Rect(Screen.width /1.54f, 0,  Screen.width / 8, Screen.height /8),  string.Empty)){
	     	MadLevel.LoadLevelByName("Main Menu");
			}
}
 public void  Main (){
 }
}
