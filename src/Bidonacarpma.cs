/*
 * Plays a crash clip when an object named Model_Cars_Passied hits this object, and destroys this
 * object three seconds after that object stops touching it.
 */
using UnityEngine;
using System;

[Serializable]
public class Bidonacarpma : MonoBehaviour
{
	public int vs1 = 0;
	public AudioClip bidonsesi;
 
 public void  OnCollisionEnter ( Collision bidon  ){
	
            if (bidon.gameObject.name == "Model_Cars_Passied")
                this.SoundCrash();
	
}
 
 public void  OnCollisionExit ( Collision bidon  ){
	
            if (bidon.gameObject.name == "Model_Cars_Passied")
                Destroy(this.gameObject,3);
	
}

 
 public void  SoundCrash (){
	audio.PlayOneShot(bidonsesi);
	
}
 
 public void  Main (){}
}
