/*
 * For its first 60 frames, slides the object 0.2 units per frame along x, 12 units in all. Every
 * frame it starts a bekleme, which reads stop at once. Half a second later, that bekleme hides or
 * shows the renderer and flips stop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class parkingareabumple : MonoBehaviour {
		public int birim1;
		public bool stop = true;
		
		
	public virtual void Update () {
		if ( birim1 < 60) { 
		transform.position = new Vector3(transform.position.x + 0.2f,transform.position.y,transform.position.z);
		birim1++;
}
		StartCoroutine(bekleme());
		}
	
	public virtual IEnumerator bekleme () {
		if(stop == false) {
			
		yield return new WaitForSeconds(0.5f);
		renderer.enabled = true;
		stop  = true;
			
	} else {
				
		yield return new WaitForSeconds(0.5f);
		renderer.enabled = false;
		stop  = false;
			}
		
	}
	
	
	public virtual void Main () {
	}
}
