/*
 * Drives a four-wheel car from touch pedals and an on-screen reverse toggle. Awake finds the pedal
 * textures by name, and Start forces landscape orientation and lowers the rigidbody's centre of
 * mass. Each Update sends stationary touches on the gas pedal to Gas and on the brake pedal to
 * Gas2, and any ended touch clears both motor and brake torque. Update then spins the wheel meshes
 * and stores squared speed for Gas. OnGUI flips geri2, which chooses the torque sign in Gas.
 */
using UnityEngine;
[System.Serializable]
public class main : MonoBehaviour {

	
	public WheelCollider FrontLeftWhell;
	public WheelCollider FrontRightWhell;
	public WheelCollider BackLeftWhell;
	public WheelCollider BackRightWhell;
	
	public float decellarationSpeed;
	public Transform whellFLTrans;
	public Transform whellFRTrans;
	public Transform whellRLTrans;
	public Transform whellRRTrans;

	public GUITexture gasButton;
	public GUITexture brakeButton;
	
	public int motorInputTouch;
	public float brakePower = 2;
	public  Vector3 centerOfMass;
	public float EngineTorque = 100;
	bool geri2 = false;
	public Texture2D Geri4;
	public Texture2D Geri;
	public Texture2D Geri3;	
	float CurrentSpeed;
	public int speed = 1;
	private float MaxSpeed;
	
	
	public virtual void Awake () {
		gasButton = GameObject.Find("Gas_Pedal").guiTexture;
		brakeButton = GameObject.Find("Brake_Pedal").guiTexture;	
		
	}
	
	public virtual void Start () {
	Screen.orientation = ScreenOrientation.LandscapeLeft;
	centerOfMass = rigidbody.centerOfMass;
	
	centerOfMass.y = -0.65f;
	rigidbody.centerOfMass = centerOfMass;
	}
	
	public virtual void Update () {
		foreach(Touch touch in Input.touches){
			
			// Only stationary touches work the pedals, so while a finger slides, no new torque is
			// set and the colliders keep their last values.
			if(touch.phase == TouchPhase.Stationary) {
				if(gasButton.HitTest(touch.position)){
					Gas();
				}
			}else if(touch.phase == TouchPhase.Ended){
				if(gasButton != null){
					gas3();
				}
			}
			
			if(touch.phase == TouchPhase.Stationary) {
				if(brakeButton.HitTest(touch.position)){
					Gas2();
				}
			}else if(touch.phase == TouchPhase.Ended){
				if(brakeButton != null){
					Gas1();
				}
			}
		}
	
  		// rpm / 60 * 360 converts revolutions per minute to degrees per second; for example, 60
  		// rpm turns a mesh 360 degrees per second. The front meshes also take their speed from the
  		// rear colliders.
  		whellFLTrans.Rotate((BackLeftWhell.rpm/60) * 360 * Time.deltaTime,0,0);
        whellFRTrans.Rotate((BackRightWhell.rpm/60) * 360 * Time.deltaTime,0,0);
        whellRLTrans.Rotate((BackLeftWhell.rpm/60) * 360 * Time.deltaTime,0,0);
        whellRRTrans.Rotate((BackRightWhell.rpm/60) * 360 * Time.deltaTime,0,0);
        // This is the squared speed, so the 110 and 250 limits in Gas are compared against speed
        // squared.
        CurrentSpeed = rigidbody.velocity.sqrMagnitude ;
	}
	
	public virtual void OnGUI () {
	GUI.DrawTexture(new Rect((Screen.width/1.16f),(Screen.height/2),(Screen.width/4),(Screen.height/6)),Geri4);
	GUI.backgroundColor = Color.clear;               
				// Each click flips geri2 and swaps the drawn image between Geri and Geri3.
				if(GUI.Button(new Rect((Screen.width/1.16f),(Screen.height/2),(Screen.width/4),(Screen.height/8)), string.Empty)){


				if ( geri2 ==true){
				geri2 = false;
				Geri4 = Geri;}
				else {
					geri2 = true;
					Geri4 = Geri3;
					
				}
	
	}
	}
	
	public virtual void Gas () {
		
			// When geri2 is true, torque is +8 × EngineTorque (800 at the default) up to a squared
			// speed of 110. Otherwise it is -800 up to 250. Above either limit, torque is 0.
			if ( geri2 ) 
			{ 									//geri buttonuna basılı mı???
				print("gas");
				if (CurrentSpeed <= 110) 
				{
			BackRightWhell.motorTorque = (EngineTorque*8);       
			BackLeftWhell.motorTorque = (EngineTorque*8);       
			}else 
			{
			
				BackRightWhell.motorTorque = 0;       
				BackLeftWhell.motorTorque = 0;  	
		}}else 
			{								//geri buttonuna basılı ise	
				 print("gas2"); 
				if (CurrentSpeed <= 250) 
				{ 
		BackRightWhell.motorTorque = -(EngineTorque*8);       
		BackLeftWhell.motorTorque = -(EngineTorque*8); 
		}else 
		{
			
		BackRightWhell.motorTorque = 0;       
		BackLeftWhell.motorTorque = 0;   
		 
		}}
		}
	
	
	public virtual void Gas1 () {
		BackRightWhell.brakeTorque = 0;       
		BackLeftWhell.brakeTorque = 0;             
	}
	
	public virtual void Gas2 () {
		BackRightWhell.brakeTorque = 50;       
		BackLeftWhell.brakeTorque = 50;             
	}
	
		
		public virtual void gas3 () {
		BackRightWhell.motorTorque = (0);       
		BackLeftWhell.motorTorque = (0);  
	}
	
	public virtual void Main () {
	}
	
	
}
