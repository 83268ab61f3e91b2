/*
 * Static helpers that drive an Android Java banner class: showBanner initialises it with the
 * current activity and the developer and app ids, then loads a banner at the given alignment, and
 * hideBanner asks it to hide. Every call first rebuilds the class reference, so no separate setup
 * call is needed.
 */
using UnityEngine;

public class StartAppBanner : MonoBehaviour {
	
	/// <summary>
	/// Vertical values are 0 to 2 and horizontal 3 to 5; showBanner takes horizontal first.
	/// </summary>
	public const int BANNER_ALIGN_TOP     = 0;
	public const int BANNER_ALIGN_BOTTOM  = 1;
	public const int BANNER_ALIGN_CENTER_VERTICAL  = 2;
	
	public const int BANNER_ALIGN_LEFT    = 3;
	public const int BANNER_ALIGN_RIGHT   = 4;
	public const int BANNER_ALIGN_CENTER_HORIZONTAL = 5;

	
	public static AndroidJavaClass startAppBanner;
	
	private static AndroidJavaObject getUnityPlayerObject () {
		
		AndroidJavaClass unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
		return unityPlayer.GetStatic <AndroidJavaObject>( "currentActivity" );
	}
	
	private static void prepareBanner () {
		
		startAppBanner = new AndroidJavaClass ("vn.dev.util.lib.StartBanner.BannerWrapper");
	}
	
	public static void showBanner (int alignHorizontal, int alignVertical) {
		
		prepareBanner ();
		startAppBanner.CallStatic ("init", new object[] {getUnityPlayerObject (), StartApp.StartAppWrapper.developerId, StartApp.StartAppWrapper.applicatonId});
		startAppBanner.CallStatic ("loadBanner", new object[] {getUnityPlayerObject (), alignHorizontal, alignVertical});
		
	}
	
	public static void hideBanner () {
		
		prepareBanner ();
		startAppBanner.CallStatic ("hideBanner", new object[] {getUnityPlayerObject ()});
		
	}
}
