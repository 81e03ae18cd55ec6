using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class Interstitial : MonoBehaviour
{
    InterstitialAd interstitial;

    public Interstitial() {}
	//создание и загрузка рекламы при входе на сцену
	void Start() {
		RequestInterstitial();
	}

	private void RequestInterstitial() {
		string adUnitId = "INSERT_ANDROID_INTERSTITIAL_AD_UNIT_ID_HERE";
		interstitial = new InterstitialAd(adUnitId);
		// Reloading on close keeps an ad ready for the next ShowAd call.
		interstitial.OnAdClosed+=HandleOnAdClosed;
		requestNewInterstitial ();
	}
	//обновление рекламы
	public void requestNewInterstitial () {
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("YOUR_TEST_DEVICE_ID")           
			.Build();			

		interstitial.LoadAd(request);
	}
	//вызывается при закрытии рекламного окна
	public void HandleOnAdClosed(object sender, EventArgs args){
		requestNewInterstitial ();
	}
	//показать рекламу
	public void ShowAd(){
		// Showing is skipped silently when no ad has finished loading.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}
	//удалить объект рекламы
	public void Destroy(){
		interstitial.Destroy ();
	}

}
