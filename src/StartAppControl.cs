/*
 * Shows, then loads, an ad when ads are enabled; always hides the banner.
 */
using UnityEngine;

public class StartAppControl : MonoBehaviour {


	void Start () {
		if(MotoState.check_ads){
			StartApp.StartAppWrapper.showAd();
			StartApp.StartAppWrapper.loadAd();
		}
		StartAppBanner.hideBanner();
	}
	void Update () {

	}
}
