using UnityEngine;

[System.Serializable]
public class MainSound : MonoBehaviour {
	
	public  AudioClip EngineSound2;
	public virtual void Start () {
		
	}
	
	
	/// <summary>
	/// Plays the clip again whenever it has ended, while enabled.
	/// </summary>
	public virtual void Update () {
		EngineSound();
	
	}
	public virtual void EngineSound () {
		if (!audio.isPlaying) {
			audio.clip = EngineSound2;
			audio.Play();   
		}
	}
	
	
	public virtual void Main () {
	}
}
