using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobController : MonoBehaviour
{
	

}
