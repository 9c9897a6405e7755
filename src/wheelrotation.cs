/*
 * Implements an on-screen steering wheel that drives the front wheel colliders. Start places the
 * wheel rect and its pivot, and OnGUI draws the texture rotated by direksiyonEgim. When held,
 * Update follows the grabbing finger and clamps the angle to ±maksimumDonusAcisi. When released,
 * it looks for a new grab and returns the angle toward 0 at direksiyonDuzelmeHizi degrees per
 * second. Both colliders then get one sixth of the angle.
 */
using UnityEngine;

[System.Serializable]
public class wheelrotation : MonoBehaviour {
	
	public WheelCollider FrontLeftWhell;
	public WheelCollider FrontRightWhell;
	
	public Transform whellFLTrans;
	public Transform whellFRTrans;
	public Vector3 eulerTest;
	public float maksimumDonusAcisi = 540;
	public Vector2 deltaPivot = Vector2.zero;
	public float direksiyonDuzelmeHizi = 400;
	public Texture2D direksiyonTexture;
	private float direksiyonEgim = 0f;
	private bool direksiyonTutuluyor = false;
	private Rect direksiyonKonum;
	private Vector2 direksiyonMerkez;
	private float direksiyonEskiEgim = 0f;
	private int parmakId = -1;
	
	public virtual void Start () {
		
		
		direksiyonTutuluyor = false;
		direksiyonKonum = new Rect(Screen.width/9, Screen.height/3, Screen.width/3, Screen.width/3);
		// The pivot for touch angles is the rect centre, in touch coordinates (y grows upward).
		direksiyonMerkez = new Vector2(direksiyonKonum.center.x, Screen.height-direksiyonKonum.center.y);
		direksiyonEgim = 0;
	}

	public virtual float EgimiAl () {
		// Normalises the wheel angle to the range -1 to 1; for example, 270 of 540 gives 0.5.
		return direksiyonEgim / maksimumDonusAcisi;
	}
	public virtual void OnGUI () {
		GUI.Box(direksiyonKonum, string.Empty);
		Matrix4x4 eskiMatris = GUI.matrix;
		// RotateAroundPivot changes GUI.matrix for everything drawn after it. Restoring the saved
		// matrix keeps later GUI drawing unrotated.
		GUIUtility.RotateAroundPivot(direksiyonEgim, direksiyonKonum.center + deltaPivot);
		GUI.Box(direksiyonKonum, direksiyonTexture, GUI.skin.label);
		GUI.matrix = eskiMatris;
	}
	
	public virtual void Update () {
		
		
//direksiyon işlemleri burdanbaşlıyo.
		if(direksiyonTutuluyor)
		{
			Vector2 konum = new Vector2();
			foreach(Touch t in Input.touches) //pan dokunuyor
			{
				if(t.fingerId == parmakId)
				{
					konum = t.position;
					if(t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) //pan çekiliyor
						direksiyonTutuluyor = false;
				}
			}
			
			// Vector2.Angle is unsigned (0 to 180), so the side of the pivot the finger is on
			// decides whether the change is added or subtracted.
			float aci = Vector2.Angle(Vector2.up, konum - direksiyonMerkez);
			// direksiyonun merkeze yakın yerlere basılması halinde çalışması durduruluyor. 1 uzaklık.
			if(Vector2.Distance(konum, direksiyonMerkez) > 1) 
			{
				if(konum.x > direksiyonMerkez.x)
					direksiyonEgim+=aci-direksiyonEskiEgim;
				else
					direksiyonEgim-=aci-direksiyonEskiEgim;
			}
			
			if(direksiyonEgim > maksimumDonusAcisi)
				direksiyonEgim = maksimumDonusAcisi;
			else if(direksiyonEgim < -maksimumDonusAcisi)
				direksiyonEgim = -maksimumDonusAcisi;
			
			direksiyonEskiEgim = aci;
		}
		else
		{
			foreach(Touch t in Input.touches)
			{
				if(t.phase == TouchPhase.Began)
				{
					// GUI rects have y growing downward, so the touch y is flipped before the
					// containment test.
					if(direksiyonKonum.Contains(new Vector2(t.position.x, Screen.height-t.position.y)))
					{
						direksiyonTutuluyor = true;
						direksiyonEskiEgim = Vector2.Angle(Vector2.up, t.position - direksiyonMerkez);
						parmakId = t.fingerId;
					}
				}
			}
			
			if(!Mathf.Approximately(0, direksiyonEgim))
			{
				float duzelt = direksiyonDuzelmeHizi*Time.deltaTime;
				// If one frame's correction would overshoot zero, the angle snaps to 0 and the
				// method returns, so that frame skips the steer and mesh updates.
				if(Mathf.Abs(duzelt) > Mathf.Abs(direksiyonEgim))
				{
					direksiyonEgim = 0;
					return;
				}
				
				if(direksiyonEgim > 0)
					direksiyonEgim-=duzelt;
				else
					direksiyonEgim+=duzelt;
			}
			
		}
		
		// For example, the full 540 gives a steer angle of 90 degrees.
		FrontLeftWhell.steerAngle= direksiyonEgim/6;
		FrontRightWhell.steerAngle=direksiyonEgim/6;
		
		
		Vector3 localAngle = whellFLTrans.localEulerAngles;
		
		localAngle.y = FrontLeftWhell.steerAngle - whellFLTrans.localEulerAngles.z ;
		whellFLTrans.localEulerAngles = localAngle;
		
		
		localAngle = whellFRTrans.localEulerAngles;
		localAngle.y = FrontRightWhell.steerAngle - whellFRTrans.localEulerAngles.z ;
		whellFRTrans.localEulerAngles = localAngle;
		
}
	
	
	public virtual void Main () {
	}
}
