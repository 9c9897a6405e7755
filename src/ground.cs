/*
 * Raises the object at 3 units per second until it is `units` (8 by default) above its start
 * height. It then halts, swaps its texture to secondImage and is destroyed 8 seconds after the
 * peak: a 3 second wait plus a 5 second Destroy delay. Separately, Start switches off gravity on
 * parentRigidbody for 5.99 seconds through ground2.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ground : MonoBehaviour {
	public Rigidbody parentRigidbody;
	public Texture2D secondImage;
	public float speed;
	public float min;
	public float max;
	public float units = 8f;
	public bool stop = true; 
	public Vector3 direction ;

	public virtual void Start () {
	        min = transform.position.y;
	        max = transform.position.y + units ;
		direction = Vector3.up;
		// Turns parentRigidbody gravity off now and back on 5.99 s later.
		StartCoroutine(ground2());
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
		if ( transform.position.y >= max) 
			{
				stop = false; 
				
				StartCoroutine("stop1");
				renderer.material.mainTexture = secondImage; //burada değişiyor texture materiela ekleyecek
			}
		if ( transform.position.y <= min)
			direction = Vector3.down;
			
	}
	
	
	/// <summary>
	/// parentRigidbody must be assigned before Start, because StartCoroutine runs this first line
	/// at once, before the first yield.
	/// </summary>
	public virtual IEnumerator ground2 () {
		parentRigidbody.useGravity = false;
		yield return new WaitForSeconds(5.99f);
		
		parentRigidbody.useGravity = true;
	}

	public virtual IEnumerator stop1 () {
		yield return new WaitForSeconds(3);

		Destroy(gameObject,5);
	}
	
	public virtual void Main () {
		
	}
}
