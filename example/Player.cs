// The start's input: a player's commands, one a line, turned into frames of the engine stand-in.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Runs the game from text commands. Boot points the prefs at a file, registers the scene builders
/// and loads the menu. Run splits a command into words, then either sets Input flags or clicks a
/// control, and moves time on through Frames. Show lists the current scene's GUI draws and active
/// objects. Frames clears the press flags after each frame, so a press, release or back key is seen
/// by exactly one frame.
/// </summary>
public static class Player
{
	// Registers the scenes and loads the menu; settings live in the named file, if any.
	public static void Boot(string prefsFile)
	{
		PlayerPrefs.file = prefsFile;
		Scenes.Register();
		Engine.LoadScene("Menu");
		// One frame, so the menu's scripts get Start and a first Update before any command runs.
		Frames(1);
	}

	public static void Frames(int count)
	{
		// Stops early once the game has quit, so a long wait after quitting runs no more frames.
		for (int i = 0; i < count && !Application.quit; i++)
		{
			Engine.Frame();
			// Presses are one-frame events: without this reset, every later frame would see the
			// same click again.
			Input.mouseDown = Input.mouseUp = Input.backKey = false;
		}
	}

	// Runs one command; returns what it prints (the screen for show, or what was not understood).
	public static string Run(string line)
	{
		string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		float x, y;
		if (w.Length == 0) return "";
		if (w[0] == "click" && w.Length == 2)
		{
			// The first active control with that name, in creation order, gets the click; the
			// others are never reached.
			foreach (GameObject go in Engine.objects.ToArray())
			{
				dfControl c = go.GetComponent<dfControl>();
				if (c != null && go.name == w[1] && go.activeInHierarchy)
				{
					c.Click();
					Frames(1);
					return "";
				}
			}
			return "no control " + w[1];
		}
		if (w[0] == "tap" && w.Length == 3 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
			&& float.TryParse(w[2], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
		{
			// Commands use the 480 x 800 canvas with y down, but the mouse is in screen pixels
			// with y up. For example, on a 960 x 1600 screen, tap 240 100 gives x = 240*960/480 =
			// 480 and y = 1600 - 100*1600/800 = 1400.
			Input.mousePosition = new Vector3(x * Screen.width / 480f, Screen.height - y * Screen.height / 800f, 0);
			Input.mouseDown = true;
			Frames(1);
			// Press and release fall on separate frames, so scripts see a frame with the button
			// going down and then a frame with it coming up.
			Input.mouseUp = true;
			Frames(1);
			return "";
		}
		if (w[0] == "back" && w.Length == 1)
		{
			Input.backKey = true;
			Frames(1);
			return "";
		}
		if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x))
		{
			// Seconds become whole frames, rounded to even at the midpoint. Wait 1 runs 50 frames
			// of 0.02 s, while wait 0.01 gives 0.5, which rounds to 0, so no frame runs.
			Frames((int)Math.Round(x / Engine.frameTime));
			return "";
		}
		if (w[0] == "show" && w.Length == 1) return Show();
		return "unknown command: " + line.Trim();
	}

	public static string Show()
	{
		StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + "\n");
		foreach (GUI.Draw d in GUI.draws) s.Append("  gui " + d + "\n");
		foreach (GameObject go in Engine.objects)
		{
			// An object under an inactive parent is skipped as well, since activeInHierarchy
			// checks the whole chain.
			if (!go.activeInHierarchy) continue;
			dfControl c = go.GetComponent<dfControl>();
			if (c == null)
			{
				s.Append("  object " + go.name + " " + go.transform.position + (go.tag == "Untagged" ? "" : " tag " + go.tag) + "\n");
				continue;
			}
			s.Append("  control " + go.name + " at " + (Vector2)c.RelativePosition + " z " + c.ZOrder);
			if (c is dfLabel) s.Append(" text \"" + ((dfLabel)c).Text + "\" size " + ((dfLabel)c).Font.FontSize);
			if (c is dfSprite) s.Append(" sprite " + ((dfSprite)c).SpriteName + " fill " + ((dfSprite)c).FillAmount.ToString("0.##") + " size " + c.Size);
			if (c is dfTabstrip) s.Append(" tab " + ((dfTabstrip)c).SelectedIndex);
			s.Append("\n");
		}
		return s.ToString();
	}
}
