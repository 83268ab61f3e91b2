// Stand-in for the Unity engine's services (UnityEngine): the immediate GUI, textures and fonts,
// input, levels, saved settings, sound, animation, the leaderboard and the phone's Java side.
// Nothing is drawn or played: what a person would see or hear goes to the report (Engine.Report).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	// Missing art is a blank texture of a size, named after its field.
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Font : Object { }

	public enum TextAnchor { MiddleCenter }

	public class GUIStyleState
	{
		public Color textColor;
		public Texture2D background;
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset padding = new RectOffset();
	}

	// No renderer: each draw of the frame is kept so that the start can print the screen.
	public static class GUI
	{
		public class Draw
		{
			public Rect rect;
			public string what;
			public float alpha;
			public override string ToString() { return "[" + rect + "] " + what + (alpha < 1 ? " alpha " + alpha.ToString("0.##") : ""); }
		}

		public static List<Draw> draws = new List<Draw>();
		public static Matrix4x4 matrix;
		public static Color color = Color.white;
		public static int depth;

		static void Add(Rect rect, string what) { draws.Add(new Draw { rect = rect, what = what, alpha = Math.Clamp(color.a, 0, 1) }); }
		public static void DrawTexture(Rect rect, Texture image) { Add(rect, image == null ? "(none)" : image.name); }
		public static void Label(Rect rect, string text, GUIStyle style) { Add(rect, "\"" + text + "\"" + Background(style)); }
		public static void Label(Rect rect, Texture image, GUIStyle style) { Add(rect, (image == null ? "(none)" : image.name) + Background(style)); }
		static string Background(GUIStyle style) { return style.normal.background == null ? "" : " on " + style.normal.background.name; }
	}

	public class GUITexture : Behaviour
	{
		public Texture texture;
		public Rect pixelInset;
	}

	public enum KeyCode { Escape }

	// The start sets the mouse and the phone's back key for a frame; the scripts read them.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp, backKey;
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && backKey; }
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static bool quit;

		// The level loads at the end of this frame.
		public static void LoadLevel(string name) { Engine.loading = new AsyncOperation { level = name, seconds = 0 }; }
		// The level loads after a second of frames.
		public static AsyncOperation LoadLevelAsync(string name) { return Engine.loading = new AsyncOperation { level = name }; }
		public static void OpenURL(string url) { Engine.Report("url", url); }
		public static void Quit() { quit = true; Engine.Report("quit", "the game quits"); }
	}

	// Settings are kept in memory and, where the start names a file, saved to it.
	public static class PlayerPrefs
	{
		public static string file;
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values()
		{
			if (values != null) return values;
			values = new Dictionary<string, int>();
			if (file != null && File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					string[] kv = line.Split('=');
					values[kv[0]] = int.Parse(kv[1]);
				}
			return values;
		}

		public static int GetInt(string key, int defaultValue)
		{
			int v;
			return Values().TryGetValue(key, out v) ? v : defaultValue;
		}
		public static void SetInt(string key, int value) { Values()[key] = value; }
		public static void Save()
		{
			if (file == null) return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in Values()) lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report("log", "" + message); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Report("vibrate", "the phone vibrates"); }
	}

	// The sign-in and leaderboard service: a plain stand-in where sign-in succeeds and the best
	// score of each board is kept.
	public static class Social
	{
		public class LocalUser
		{
			public bool authenticated;
			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				Engine.Report("social", "signed in");
				callback(true);
			}
		}

		public static LocalUser localUser = new LocalUser();
		static Dictionary<string, long> best = new Dictionary<string, long>();

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			long old;
			if (!best.TryGetValue(board, out old) || score > old) best[board] = score;
			Engine.Report("social", "score " + score + " reported to " + board);
			callback(true);
		}

		public static void ShowLeaderboardUI()
		{
			foreach (KeyValuePair<string, long> kv in best) Engine.Report("social", "leaderboard " + kv.Key + ": best " + kv.Value);
		}
	}

	// The phone's Java side is not here: each call is reported with its class, method and arguments.
	public class AndroidJavaObject
	{
		internal string javaName;
		public override string ToString() { return javaName; }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { javaName = className; }
		public T GetStatic<T>(string field) where T : AndroidJavaObject, new() { return new T { javaName = field }; }
		public void CallStatic(string method, params object[] args)
		{
			Engine.Report("android", javaName + "." + method + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying;
		public void Play()
		{
			isPlaying = loop;
			Engine.Report(loop ? "music" : "sound", clip.name + (loop ? " plays, looping" : ""));
		}
		public void Stop()
		{
			if (isPlaying) Engine.Report(loop ? "music" : "sound", clip.name + " stops");
			isPlaying = false;
		}
		public void PlayOneShot(AudioClip clip) { Engine.Report("sound", clip.name); }
	}

	public enum WrapMode { Once, Loop }

	public class Animation : Behaviour
	{
		public WrapMode wrapMode = WrapMode.Loop;
		string playing;
		public void CrossFade(string name) { playing = name; }
		public bool IsPlaying(string name) { return playing == name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
	}
}
