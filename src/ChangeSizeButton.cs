/*
 * Empty MonoBehaviour whose Start, Update and Main do nothing.
 */
using UnityEngine;
using System;

[Serializable]
public class ChangeSizeButton : MonoBehaviour
{
 public void  Start (){
	
}
 
 public void  Update (){
	
}
 
 public void  Main (){}
}
