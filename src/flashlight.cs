/*
 * Raises the object from its start height at 3 units per second. At `units` (10 by default) above
 * the start, it stops, swaps its material texture to secondImage and is destroyed. Once stop is
 * false, the second Translate call scales the move by zero.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class flashlight : MonoBehaviour {
	public Texture2D secondImage;
	public float speed;
	public float min;
	public float max;
	public float units = 10f;
	public bool stop = true; 
	public Vector3 direction ;

	public virtual void Start () {
	        min = transform.position.y;
	        max = transform.position.y + units ;
		direction = Vector3.up;
			
	}

	
	public virtual void Update () {
		if ( direction==Vector3.down ) 
			speed = 3;
		else if ( direction==Vector3.up ) 
			speed = 3;
		
		if ( stop ) 
		
		transform.Translate( direction * speed * Time.deltaTime );   
		
		if  ( !stop ) 
		transform.Translate( direction * speed * Time.deltaTime * 0 );   
		// Every frame spent at or above max starts another stop1 and reassigns the texture. The
		// earliest stop1 destroys the object 4 seconds (3 + 1) after max is first reached.
		if ( transform.position.y >= max) 
			{
				stop = false; 
				
				StartCoroutine("stop1");
				renderer.material.mainTexture = secondImage; //burada değişiyor texture materiela ekleyecek
			}
		if ( transform.position.y <= min)
			direction = Vector3.down;
	}
	
	public virtual IEnumerator stop1 () {
		yield return new WaitForSeconds(3);
		Destroy(gameObject,1);
	}
	
		
	
	
	
	public virtual void Main () {}
}
