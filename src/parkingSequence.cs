/*
 * Caps the frame rate at 25 and moves the object between its start height and 0.2 units above it,
 * reversing at either bound. Each frame both stop blocks run, so the object translates twice and
 * stop is left true. That gives an effective rate of 0.022 units per second.
 */
using UnityEngine;

[System.Serializable]
public class parkingSequence : MonoBehaviour {
	
	public float speed;
	public float min;
	public float max;
	public float units = 0.2f;
	public bool stop = true; 
	public Vector3 direction ;
	
	
	public virtual void Awake () {
		Application.targetFrameRate = 25;
	}

	public virtual void Start () {
	        min = transform.position.y;
	        max = transform.position.y + units ;
		direction = Vector3.up;
			
	}
	
	
	public virtual void Update () {
		if ( direction==Vector3.down ) 
			speed = 0.011f;
		else if ( direction==Vector3.up ) 
			speed = 0.011f;
		
		if ( stop ) {
		
			transform.Translate( direction * speed * Time.deltaTime );   
			stop = false;
		}
		
		if  ( !stop ) {
			transform.Translate( direction * speed * Time.deltaTime );  
			stop = true;
		}
		if ( transform.position.y >= max) 
			direction = Vector3.down;   
			
			
		if ( transform.position.y <= min)
			direction = Vector3.up;
	}
	
	
	
	public virtual void Main () {}
}
