/*
 * Bridges game code to a static Java class through Unity's Android interop. Start registers the
 * app name and id. Each later call first loads the class if needed, then passes the current
 * activity and its arguments, for score posts, toasts and log messages.
 */
using UnityEngine;
	public class TestFacebook : MonoBehaviour {	
		
		/// <summary>
		/// Static, so all instances share one handle; it stays null until prepareFacebook first
		/// runs.
		/// </summary>
		public static AndroidJavaClass facebook;
				
		// Use this for initialization
		void Start () {
			init("Death Racing 3D","YOUR_FACEBOOK_APP_ID");
		}
		AndroidJavaObject getUnityPlayerObject ()
		{			
			AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			// The current activity is passed as the first argument to every Java call below except
			// initApp.
			return jc.GetStatic<AndroidJavaObject> ("currentActivity");
		}	
		void init(string appName,string appID){
			// Must come before CallStatic, since facebook is null on first use.
			prepareFacebook ();
			facebook.CallStatic ("initApp",appName,appID);
		}
		void prepareFacebook() {
			// Loads the Java class once and reuses it afterwards.
			if (facebook == null) {
				facebook = new AndroidJavaClass ("vn.sunnet.lib.FacebookShare");
			}
		}
		void OnFacebookShareSuccess(string mes){
			showToast("Share successful!");
		}
		
		public void  postScoreToFacebook (int score)
		{
			prepareFacebook ();
			facebook.CallStatic ("postScoreToFacebook", getUnityPlayerObject (), score);		
		}
		public void showToast(string message){
			prepareFacebook ();
			facebook.CallStatic ("showToast", getUnityPlayerObject (), message);	
		}
		
		public void logError(string tag,string text){
			prepareFacebook ();
			facebook.CallStatic ("logError", getUnityPlayerObject (), tag,text);	
		}
		public void logDebug(string tag,string text){
			prepareFacebook ();
			facebook.CallStatic ("logDebug", getUnityPlayerObject (), tag,text);	
		}
		public void logWarning(string tag,string text){
			prepareFacebook ();
			facebook.CallStatic ("logWarning", getUnityPlayerObject (), tag,text);	
		}
		public void logInfo(string tag,string text){
			prepareFacebook ();
			facebook.CallStatic ("logInfo", getUnityPlayerObject (), tag,text);	
		}
		public void logVerbose(string tag,string text){
			prepareFacebook ();
			facebook.CallStatic ("logVerbose", getUnityPlayerObject (), tag,text);	
		}
		
	}
