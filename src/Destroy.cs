/*
 * Every frame, schedules the three assigned box objects for destruction eight seconds after that
 * call.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Destroy : MonoBehaviour
{
    public GameObject box1;
    public GameObject box2;
    public GameObject box3;

	public virtual void Update ()
	{
		bekleme2();
	}

	public virtual void bekleme2 ()
	{
		Destroy(box2,8);
		Destroy(box1,8);
		Destroy(box3,8);
	}

	public virtual void Main ()
	{
	}
}
