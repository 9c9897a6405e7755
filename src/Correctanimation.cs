/*
 * Scores a parking route driven through bays parkingareaa3, a7, a5 and a9 in that order, counting
 * each correct bay in x and showing a check mark with a one-time sound. Entering a listed wrong
 * bay, or a route bay before its predecessor, adds a cross. The crosses escalate through
 * uncorrect10, uncorrect20 and uncorrect30 only after OnTriggerExit has armed flag1 and then
 * flag2. The third cross sets GO, and OnGUI then draws the game-over texture.
 */
using UnityEngine;
using System;

[Serializable]
public class Correctanimation : MonoBehaviour
{
     /// <summary>
     /// Counts route bays scored so far, from 0 to 4, since each bay adds one at most once.
     /// </summary>
     public int x = 0;
     public AudioClip correctsound;
     public AudioClip uncorrectsound;
     public bool correct1 = false;
     /// <summary>
     /// Each scoredN stops its bay from counting twice when the car enters it again.
     /// </summary>
     private bool scored1 = false;
     public bool correct2 = false;
     private bool scored2 = false;
     public bool correct3 = false;
     private bool scored3 = false;
     public bool correct4 = false;
     private bool scored4 = false;
     /// <summary>
     /// c1 to c3 record that the previous route bay was reached and unlock the next one.
     /// </summary>
     private bool c1 = false;
     private bool c2 = false;
     private bool c3 = false;
     public bool uncorrect10 = false;
     public bool uncorrect20 = false;
     public bool uncorrect30 = false;
     public bool flag1 = false;
     public bool flag2 = false;
     public bool succes = false;
     public bool GO;
     public Texture2D succesP;
     public Texture2D GameOver;
     public Texture textureToDisplay;
     public int a = 0;
     public int t = 0;
     public Texture2D uncorrect2;
     public int v1 = 0;
     public int v2 = 0;
     public int v3 = 0;
     public int v4 = 0;
     public int v5 = 0;
     public int v6 = 0;
     public int v7 = 0;
     public int v8 = 0;

    

/// <summary>
/// Example: entering a1 sets uncorrect10, and leaving it sets flag1. Entering a2 then sets
/// uncorrect20, and leaving it sets flag2. Entering a4 then sets uncorrect30 and GO.
/// </summary>
public void   OnTriggerEnter ( Collider collision  ){
				 if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" 
					|| collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa6"
					|| collision.gameObject.name == "parkingareaa8" ){
                    
					uncorrect10 = true;
					if(uncorrect10 == true && flag1){
						uncorrect20 = true;
					}
					if(uncorrect10 == true && uncorrect20 == true && flag2 == true){
						uncorrect30 = true;
						GO = true;
					}
				 					
                 }
			 	 else if(collision.gameObject.name == "parkingareaa3"&& scored1 == false){
			 		correct1 = true;
					x++;
					scored1 = true;
					c1 = true;
					
					}
	
			else if(collision.gameObject.name == "parkingareaa7"){
									 
				 // Reaching a7 before a3 counts as a wrong bay and uses the same escalation.
				 if(c1 == false){
		                    uncorrect10 = true;
					if(uncorrect10 == true && flag1){
						uncorrect20 = true;
					}
					if(uncorrect10 == true && uncorrect20 == true && flag2 == true){
						uncorrect30 = true;
						GO = true;
					}
					
				 }
				 // After a3, entering a7 scores it once and unlocks a5.
				 if(c1 == true && scored2 == false){
			 		correct2 = true;
					x++;
					scored2 = true;
					c2 = true;
				 }
			}
	
			else if(collision.gameObject.name == "parkingareaa5"){
					if(c2 == false){
		                    uncorrect10 = true;
					if(uncorrect10 == true && flag1){
						uncorrect20 = true;
					}
					if(uncorrect10 == true && uncorrect20 == true && flag2 == true){
						uncorrect30 = true;
						GO = true;
					}
					}
				 if(c2 == true && scored3 == false){
			 		correct3 = true;
					x++;
					scored3 = true;
					c3 = true;
				 }
		 }
		 else if( collision.gameObject.name == "parkingareaa9"){
				 if(c3 == false){
		                    uncorrect10 = true;
					if(uncorrect10 == true && flag1){
						uncorrect20 = true;
					}
					if(uncorrect10 == true && uncorrect20 == true && flag2 == true){
						uncorrect30 = true;
						GO = true;
					}
				}
				 if(c3 == true && scored4 == false){
			 		correct4 = true;
					x++;
					scored4 = true;
				 }
		 }
}

		
		 
 public void   OnTriggerExit ( Collider collision  ){
				 // Leaving a wrong bay, or a route bay after a cross, arms the next cross level. This
				 // is why the crosses advance only after the car exits, not on repeated triggers
				 // during a single entry.
				 if(collision.gameObject.name == "parkingareaa1" || collision.gameObject.name == "parkingareaa2" 
					|| collision.gameObject.name == "parkingareaa4" || collision.gameObject.name == "parkingareaa6"
					|| collision.gameObject.name == "parkingareaa8" ){
					flag1 = true;
				    if(uncorrect20 == true)
							flag2 = true;
                    
			 }
			 else if(collision.gameObject.name == "parkingareaa7" || collision.gameObject.name == "parkingareaa5" 
					|| collision.gameObject.name == "parkingareaa9"
					 ){
				    // A route bay arms the next level only if a cross already exists, so correct
				    // entries never arm flags; exits from a3 arm nothing.
				    if(uncorrect10 == true)
						flag1 = true;
				    if(uncorrect20 == true)
							flag2 = true;
				                 
				 
				}
	
}
		
 /// <summary>
 /// Icons sit left to right at fixed fractions of the screen width: checks at 0, 5, 10 and 15
 /// percent and crosses at 20, 25 and 30 percent. Each icon is a sixth of the screen wide, so they
 /// overlap. The vN counters let each sound play only once per flag.
 /// </summary>
 public void  OnGUI () {
	 	 if(correct1 == true){
			 GUI.Label(new Rect(Screen.width * 0,0,Screen.width /6,Screen.height / 6),textureToDisplay);
				if(v2<1){
				audio.PlayOneShot(correctsound);
				v2++;
				}
		 }
         if(correct2 == true){
			 	    GUI.Label(new Rect(Screen.width*0.05f,0,Screen.width /6,Screen.height /6),textureToDisplay);
					if(v3<1){
					audio.PlayOneShot(correctsound);
					v3++;
					}
		 }
		 if(correct3 == true){
			  GUI.Label(new Rect(Screen.width*0.1f,0,Screen.width /6,Screen.height /6),textureToDisplay);  
				if(v4<1){
				audio.PlayOneShot(correctsound);
				v4++;
				}
		 }
		 if(correct4 == true){
			  GUI.Label(new Rect(Screen.width*0.15f,0,Screen.width /6,Screen.height /6),textureToDisplay);  
				// The fourth correct bay also draws the success banner, centred horizontally near
				// the top.
				GUI.DrawTexture(new Rect(Screen.width / 4, Screen.height / 10, Screen.width /2, Screen.height /6), succesP);
				if(v5<1){
				audio.PlayOneShot(correctsound);
				v5++;
				}
		 }
		 if(uncorrect10 == true){
				GUI.Label(new Rect(Screen.width*0.2f,0,Screen.width /6,Screen.height /6),uncorrect2);
					if(v6<1){
					audio.PlayOneShot(uncorrectsound);
					v6++;
					}
		 }
		 if(uncorrect20 == true){
				GUI.Label(new Rect(Screen.width*0.25f,0,Screen.width /6,Screen.height /6),uncorrect2);
				if(v7<1){
				audio.PlayOneShot(uncorrectsound);
				v7++;
				}
		 }
		 if(uncorrect30 == true){
				GUI.Label(new Rect(Screen.width*0.3f,0,Screen.width /6,Screen.height /6),uncorrect2);
				if(v8<1){
				audio.PlayOneShot(uncorrectsound);
				v8++;
				}
		}
		// Only draws the GameOver texture; this class takes no other action on game over.
		if(GO == true){
			                    GUI.DrawTexture(new Rect(Screen.width / 3, Screen.height / 3, Screen.width /2, Screen.height /6), GameOver);
			}
    }
 public void  Main (){}
}
