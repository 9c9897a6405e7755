/*
 * Passes the inspector-set ad ID, test device code and refresh rate to AdBannerObserver.Initialize
 * at Start.
 */
using UnityEngine;
using System;

[Serializable]
public class AdmobBanner : MonoBehaviour
{
 public string  publisherId = "YOUR_ADMOB_AD_UNIT_ID";
 public float  refreshRate = 30;
 public string  testDevice = "test_device_code_here";
 
 public void  Start ()
{
	AdBannerObserver.Initialize(publisherId,testDevice,refreshRate);
}
 
 public void  Main (){}
}
