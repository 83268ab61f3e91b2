/*
 * Fades to a colour, loads a level and fades back, all from one object kept across the load.
 * LoadLevel makes that object and starts Fade. Fade raises the alpha that OnGUI draws with, loads
 * the level once the screen is covered, lowers the alpha again, and then destroys its own object.
 */
using System.Collections;
using UnityEngine;

public class AutoFade : MonoBehaviour {

	private Texture2D fadeTexture;
	private Color color;

	// Fades the screen to the colour, loads the level, fades back; the fader lives across the load.
	public static void LoadLevel (string level, float fadeOutTime, float fadeInTime, Color color) {
		GameObject go = new GameObject("AutoFade");
		DontDestroyOnLoad(go);
		AutoFade fade = go.AddComponent<AutoFade>();
		fade.fadeTexture = new Texture2D(1, 1);
		fade.fadeTexture.name = "fade";
		fade.color = color;
		fade.color.a = 0;
		fade.StartCoroutine(fade.Fade(level, fadeOutTime, fadeInTime));
	}

	IEnumerator Fade (string level, float fadeOutTime, float fadeInTime) {
		while (color.a < 1) {
			// Each frame adds deltaTime/fadeOutTime; with 0.5 s and 0.02 s frames, 25 frames reach
			// full cover.
			color.a += Time.deltaTime / fadeOutTime;
			yield return null;
		}
		color.a = 1;
		Application.LoadLevel(level);
		yield return null;
		while (color.a > 0) {
			color.a -= Time.deltaTime / fadeInTime;
			yield return null;
		}
		Destroy(gameObject);
	}

	void OnGUI () {
		GUI.depth = -1000;
		GUI.color = color;
		GUI.DrawTexture(new Rect(0, 0, 480, 800), fadeTexture);
		// White is restored so that later GUI draws this frame are not tinted.
		GUI.color = Color.white;
	}
}
