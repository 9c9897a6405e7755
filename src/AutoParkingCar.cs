/*
 * Moves this object along a fixed scripted path in phases: along +x, a turn, along -z, back along
 * +z, along -z again, a turn to face 90 degrees, then along -x. The fields birim, birim3, birim4,
 * birim2 and birim5 count the steps taken in each phase.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class AutoParkingCar : MonoBehaviour
{
	public int birim = 0;
	public int birim2 = 0;
	public int birim3 = 0;
	public int birim4 = 0;
	public int birim5 = 0;
	public bool turn = false;
	public bool turn2 = false;
 
 /// <summary>
 /// A new coroutine starts every frame, so after the first four seconds many run at once, and each
 /// takes at most one step per phase after its waits.
 /// </summary>
 public void  Update (){
 StartCoroutine(bekleme ());
	
}
 
 public IEnumerator  bekleme (){
	
 	yield return new WaitForSeconds(4);
	// Example: 60 steps of 0.5 move the object 30 units along x before the first turn.
	if(birim < 60){
		transform.position = new Vector3(transform.position.x+0.5f, transform.position.y, transform.position.z);
		birim++;
	}
	if(birim == 60 && turn ==false){
		
		yield return new WaitForSeconds(1);
		transform.eulerAngles = new Vector3(0, 4, 0);
		turn=true;
	}
	if(birim == 60){
		yield return new WaitForSeconds(1);
		if(birim3 < 40){
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z-0.38f);
		birim3++;
		}		
	}
	if(birim3 == 40){
		yield return new WaitForSeconds(1);
		if(birim4 < 90){
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z+0.38f);
		birim4++;
		}		
	}
	if(birim4 == 90){
		yield return new WaitForSeconds(1);
		if(birim2 < 30){
		transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z-0.6f);
		birim2++;
		}		
	}
	if( birim2 == 30 && turn2==false){
		yield return new WaitForSeconds(1);
		transform.eulerAngles = new Vector3(0, 90, 0);
		turn2=true;
	}
		if(birim2 == 30){
			yield return new WaitForSeconds(1);
		if(birim5 < 80){
		transform.position = new Vector3(transform.position.x-0.38f, transform.position.y, transform.position.z);
		birim5++;
	}
		}
}
 public void  Main (){}
}
