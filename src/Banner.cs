/*
 * Requests a top-anchored standard banner through the Google Mobile Ads API when the object
 * starts, registering the simulator and one device as test devices.
 */
using UnityEngine;
using GoogleMobileAds.Api;



public class Banner : MonoBehaviour
{

    public Banner() {}
   	
	void Start() 
	{
		
		RequestBanner();	
	}
	
	private void RequestBanner()
	{
		string adUnitId = "INSERT_ANDROID_BANNER_AD_UNIT_ID_HERE";
		
		BannerView bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top); 
		AdRequest request = new AdRequest.Builder()
		    .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .Build();			
		
		bannerView.LoadAd(request);
		
	}	
}
