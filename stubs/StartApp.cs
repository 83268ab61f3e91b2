// Stand-ins for the StartApp ad plug-in (namespace StartApp) and Google Analytics: ad and analytics
// services are not rebuilt; each call is reported.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static string developerId = "developerId";
		public static string applicatonId = "applicationId";
		public static void loadAd() { Engine.Report("ads", "load"); }
		public static void showAd() { Engine.Report("ads", "show"); }
	}
}

// One instance, set when its object awakes and kept across scenes.
public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake()
	{
		if (instance)
		{
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}

	public void LogScreen(string name) { Engine.Report("analytics", "screen " + name); }
}
