/*
 * Keeps MotoState's saved values in PlayerPrefs. Awake reads every value back once per program
 * run, using each field's current value as the default. SaveInfo writes one group of values,
 * chosen by number, and then saves.
 */
using UnityEngine;

public class LoadInfo : MonoBehaviour {

	private static bool loaded = false;

	// Reads back what was saved once, when the game starts.
	void Awake () {
		// The flag is static, so going back to Menu, which makes a new LoadInfo, does not
		// overwrite values that changed since.
		if (loaded) {
			return;
		}
		loaded = true;
		MotoState.gold = PlayerPrefs.GetInt("gold", MotoState.gold);
		MotoState.coin = PlayerPrefs.GetInt("coin", MotoState.coin);
		MotoState.kill = PlayerPrefs.GetInt("kill", MotoState.kill);
		MotoState.nitro = PlayerPrefs.GetInt("nitro", MotoState.nitro);
		MotoState.highScore = PlayerPrefs.GetInt("highScore", MotoState.highScore);
		// Booleans are stored as 1 or 0; a missing key keeps the current value.
		MotoState.check_sound = PlayerPrefs.GetInt("check_sound", MotoState.check_sound ? 1 : 0) == 1;
		MotoState.check_vibrate = PlayerPrefs.GetInt("check_vibrate", MotoState.check_vibrate ? 1 : 0) == 1;
		MotoState.dola = PlayerPrefs.GetInt("dola", MotoState.dola);
		MotoState.check_ads = PlayerPrefs.GetInt("check_ads", MotoState.check_ads ? 1 : 0) == 1;
	}

	// 4: the run's totals, 5: sound and vibration, 6: dollars, 7: ads.
	public static void SaveInfo(int info) {
		switch (info) {
		case 4:
			PlayerPrefs.SetInt("gold", MotoState.gold);
			PlayerPrefs.SetInt("coin", MotoState.coin);
			PlayerPrefs.SetInt("kill", MotoState.kill);
			PlayerPrefs.SetInt("nitro", MotoState.nitro);
			PlayerPrefs.SetInt("highScore", MotoState.highScore);
			break;
		case 5:
			PlayerPrefs.SetInt("check_sound", MotoState.check_sound ? 1 : 0);
			PlayerPrefs.SetInt("check_vibrate", MotoState.check_vibrate ? 1 : 0);
			break;
		case 6:
			PlayerPrefs.SetInt("dola", MotoState.dola);
			break;
		case 7:
			PlayerPrefs.SetInt("check_ads", MotoState.check_ads ? 1 : 0);
			break;
		}
		// Save runs for any number, including one outside 4 to 7, which writes nothing.
		PlayerPrefs.Save();
	}
}
