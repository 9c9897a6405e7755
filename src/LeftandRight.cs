/*
 * Steers the two front wheel colliders from two on-screen touch buttons and turns the front wheel
 * meshes to match. Awake finds the buttons by scene object name. Each Update checks every touch: a
 * touch that begins on a button sets both steer angles to -30 or 30, and an ending touch sets them
 * back to 0. Each wheel transform's local yaw is then rewritten from its collider's steer angle.
 */
using UnityEngine;

[System.Serializable]
public class LeftandRight : MonoBehaviour {
	 
	
	public WheelCollider FrontLeftWhell;
	public WheelCollider FrontRightWhell;
	
	public Transform whellFLTrans;
	public Transform whellFRTrans;

	public GUITexture Left_Turn_Button;
	public GUITexture Right_Turn_Button;
	

	public virtual void Awake () {
		
		Left_Turn_Button = GameObject.Find("Left_Turn_Button").guiTexture;
		Right_Turn_Button = GameObject.Find("Right_Turn_Button").guiTexture;
		

	}
	
	public virtual void Update () {
		foreach(Touch touch in Input.touches){
			if(touch.phase == TouchPhase.Began) {
				if(Left_Turn_Button.HitTest(touch.position)){
					Left();
				}
			}else if(touch.phase == TouchPhase.Ended){
				// The Ended branch only checks that the button reference exists, not where the
				// finger lifted, so lifting any finger anywhere recentres the wheels.
				if(Left_Turn_Button != null){
					Middle();
				}
			}
			
			if(touch.phase == TouchPhase.Began) {
				if(Right_Turn_Button.HitTest(touch.position)){
					Right();
				}
			}else if(touch.phase == TouchPhase.Ended){
				if(Right_Turn_Button != null){
					Middle();
				}
			}
		}
		
		
		
		Vector3 localAngle = whellFLTrans.localEulerAngles;
		
		// Yaw is the steer angle minus the current local z angle; for example, a steer angle of 30
		// with z at 0 gives y = 30.
		localAngle.y = FrontLeftWhell.steerAngle - whellFLTrans.localEulerAngles.z ;
		whellFLTrans.localEulerAngles = localAngle;
		
		
		localAngle = whellFRTrans.localEulerAngles;
		localAngle.y = FrontRightWhell.steerAngle - whellFRTrans.localEulerAngles.z ;
		whellFRTrans.localEulerAngles = localAngle;
		
	}
	
	public virtual void Left () {
		FrontLeftWhell.steerAngle=-30;
		FrontRightWhell.steerAngle=-30;
	}
	
	
	public virtual void Right () {
		FrontLeftWhell.steerAngle=30;
		FrontRightWhell.steerAngle=30;
	}
	
	public virtual void Middle () {
		FrontLeftWhell.steerAngle=0;
		FrontRightWhell.steerAngle=0;
		
	}
	public virtual void Main () {
	}
}
