using UnityEngine;
using System;

[Serializable]
public class ChangeSizeButton : MonoBehaviour
{
 public new void  Start (){
	
}
 
 public new void  Update (){
	
}
 
 public new void  Main (){}
}
