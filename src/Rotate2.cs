/*
 * Destroys its game object 5.67 seconds after the first Update, because Update starts another
 * delayed-destroy coroutine every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Rotate2 : MonoBehaviour {
	public virtual void Update () {
		StartCoroutine("stop1");
	}
	public virtual IEnumerator stop1 () {
		yield return new WaitForSeconds(5.67f);
		
		Destroy(gameObject);
	}
	
	public virtual void Main () {
	}
}
