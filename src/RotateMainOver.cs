/*
 * Moves the object up and down at 3 units per second between its start height and `units` above
 * it. Start puts the start y in max and the start y plus `units` in min. The object turns up when
 * it drops below max and turns down when it rises above min.
 */
using UnityEngine;

[System.Serializable]
public class RotateMainOver : MonoBehaviour {
	public float speed;
	public float min;
	public float max;
	public float units = 3f;
	public Vector3 direction ;

	public virtual void Start () {
	        max = transform.position.y; 
	        min = transform.position.y + units ;
		direction = Vector3.up;
			
	}

	
	public virtual void Update () {
		if ( direction==Vector3.down ) 
			speed = 3;
		else if ( direction==Vector3.up ) 
			speed = 3;
		
		transform.Translate( direction * speed * Time.deltaTime );   
		
		if ( transform.position.y < max ) 
			direction = Vector3.up; 
		if ( transform.position.y > min )
			direction = Vector3.down; 
	}
	
	
	public virtual void Main () {}
}
