/*
 * Every frame starts a bekleme that reads stop immediately. Half a second later it hides the
 * renderer if stop was true or shows it if stop was false, then flips stop.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class varyok : MonoBehaviour {
		public bool stop = true;
		
	public virtual void Update () {
		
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
		stop = false;
	}
		
		
	}
	
	
	public virtual void Main () {
	}
}
