/*
 * Logs the screen name to analytics when an instance exists, then handles ads by loaded scene
 * name. Menu and Shop load and show an ad when ads are enabled, ShowR only loads one, and all four
 * listed scenes hide the banner.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	public string name;
	// Use this for initialization
	void Start () {
		if(GoogleAnalytics.instance){
			GoogleAnalytics.instance.LogScreen(name);
		}
		if(Application.loadedLevelName=="Menu"){
			if(MotoState.check_ads){
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
			}
			StartAppBanner.hideBanner();
		}
		if(Application.loadedLevelName=="Shop"){
			if(MotoState.check_ads){
				StartApp.StartAppWrapper.loadAd();
				StartApp.StartAppWrapper.showAd();
			}
			StartAppBanner.hideBanner();
		}
		if(Application.loadedLevelName=="ShowR"){
			if(MotoState.check_ads){
				StartApp.StartAppWrapper.loadAd();
			}
			StartAppBanner.hideBanner();
		}
		if(Application.loadedLevelName=="Achievement"){
			StartAppBanner.hideBanner();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
