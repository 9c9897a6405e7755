/*
 * Scores a tutorial parking run. Trigger entries into parkingareaa3 and parkingareab7 set correct1
 * and correct2, and entering LastPark after b7 sets succes. OnGUI shows a check mark for each
 * correct bay with a one-time sound. On success it plays the win clip once and draws the success
 * panel with a Next button to the level select scene. Meanwhile Update records three stars and
 * completion for the current level.
 */
using UnityEngine;
using MadLevelManager;
using System;

[Serializable]
public class CorrectTutorial : MonoBehaviour
{
     public bool correct1 = false;
     public bool correct2 = false;
     public int v4 = 0;
     public int v5 = 0;
     public int v6 = 0;
     public AudioClip correctsound;
     public AudioClip win;
     public bool succes = false;
     public Texture2D succesP;
     public Texture textureToDisplay;
     public Texture2D Next,Again;
 
 public void  OnTriggerEnter ( Collider collision  ){
	
				 if(collision.gameObject.name == "parkingareaa3"){
                    correct1 = true;
				 }
				  if(collision.gameObject.name == "parkingareab7"){
                    correct2 = true;
				 }
				 // Only correct2 is required here; entering LastPark without b7 does nothing, and
				 // a3 is not checked.
				 if( collision.gameObject.name == "LastPark" && correct2 == true){
                    succes = true;
				 }
	
}

 
 public void  OnGUI (){
	
             if(correct1 == true){
				 GUI.Label(new Rect(0,0,Screen.width /6,Screen.height / 8),textureToDisplay);
					// v4, v5 and v6 let each clip play only once, even though OnGUI runs several
					// times per frame.
					if(v4<1){
					audio.PlayOneShot(correctsound);
					v4++;
					}
			 }
             if(correct2 == true){
				 GUI.Label(new Rect(40,0,Screen.width /6,Screen.height / 8),textureToDisplay);
					if(v5<1){
					audio.PlayOneShot(correctsound);
					v5++;
					}
			 }
			if(succes == true){
					if(v6<1){
					audio.PlayOneShot(win);
					v6++;
					}
                 GUI.DrawTexture(new Rect(Screen.width / 8, Screen.height / 5, Screen.width /1.2f, Screen.height /3), succesP);
                 GUI.DrawTexture(new Rect(Screen.width /3.3f, Screen.height / 2 , Screen.width /2.2f, Screen.height/4), Next);
   		       	 GUI.backgroundColor = Color.clear;
       			if(GUI.Button(new Rect(Screen.width /3.3f, Screen.height / 2 , Screen.width /2.2f, Screen.height/4),  string.Empty)){
	     			MadLevel.LoadLevelByName("Level Select Menu");
			}
             }
 }
 
 public void  Star (){
 if(succes){
	MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName,"star_3",true);
	MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName,"star_2",true);
	MadLevelProfile.SetLevelBoolean(MadLevel.currentLevelName,"star_1",true);
	MadLevelProfile.SetCompleted(MadLevel.currentLevelName,true);}
}
 
 /// <summary>
 /// Star runs on every frame while succes is true, so the profile values are written again each
 /// frame.
 /// </summary>
 public void  Update (){
	if(succes==true){		
	Star(); 
	}
}
 
 public void  Main (){
	
}
}
