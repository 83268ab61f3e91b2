using UnityEngine;

public class OverlapTester {

	// p is a screen point (pixels, y up); it is scaled to the 480 x height canvas, y flipped.
	public static bool pointInRectangle (Rect r, Vector2 p, int height) {
		float x = p.x * 480f / Screen.width;
		float y = height - p.y * height / Screen.height;
		return r.x <= x && x <= r.x + r.width && r.y <= y && y <= r.y + r.height;
	}
}
