/*
 * Lifts the object at 3 units per second from its start height, with Update handing all the work
 * to ekran. Once y reaches `units` (10 by default) above the start, stop turns false and later
 * moves scale by zero. The material texture is then set to secondImage on every frame. This object
 * is never destroyed.
 */
using UnityEngine;

[System.Serializable]
public class flashlightmain : MonoBehaviour {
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
		ekran();

		
	}
	public virtual void ekran () {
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
				
				renderer.material.mainTexture = secondImage; //burada değişiyor texture materiela ekleyecek
			}
		if ( transform.position.y <= min)
			direction = Vector3.down;
	}
	
	public virtual void Main () {}
}
