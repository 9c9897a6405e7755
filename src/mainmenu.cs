/*
 * Forces landscape orientation and draws the start texture in the lower middle third of the
 * screen. A transparent button of the same size sits over it, and clicking it loads the level
 * named "Level Select Menu".
 */
using UnityEngine;
[System.Serializable]
public class mainmenu : MonoBehaviour {


public Texture2D start;

	public virtual void Start () {
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	
public virtual void OnGUI () {                           //buttonlar
		
		
		GUI.DrawTexture(new Rect(Screen.width/3 , Screen.height/1.5f , Screen.width/3 ,Screen.height/3),start);
		GUI.backgroundColor = Color.clear;               
		
			if(GUI.Button(new Rect(Screen.width/3 , Screen.height/1.5f , Screen.width/3 ,Screen.height/3), string.Empty)){
			MadLevelManager.MadLevel.LoadLevelByName("Level Select Menu");
			         
		}

		
		
	
}

	public virtual void Main () {
	}
}
