using UnityEngine;

[System.Serializable]
public class MainSound : MonoBehaviour {
	
	public  AudioClip EngineSound2;
	public virtual void Start () {
		
	}
	
	
	/// <summary>
	/// Starts another one-shot of the clip on every frame while enabled.
	/// </summary>
	public virtual void Update () {
		EngineSound();
	
	}
	public virtual void EngineSound () {
			audio.PlayOneShot(EngineSound2);   
	}
	
	
	public virtual void Main () {
	}
}
