using UnityEngine;

// A picked coin: it grows, then flies to the coin counter at the top of the 480 x 800 canvas.
public class CoinObject {

	public float x = 240;
	public float y = 400;
	public float scale = 0;
	private int state = 0;
	private float target_x = 60;
	private float target_y = 40;
	private float velocity_x;
	private float velocity_y;

	public void Update (float dt) {
		if (state == 0) {
			scale += dt * 5;
			if (scale >= 1) {
				scale = 1;
				state = 1;
				velocity_x = (target_x - x) / 0.5f;
				velocity_y = (target_y - y) / 0.5f;
			}
		}
		else if (state == 1) {
			x += velocity_x * dt;
			y += velocity_y * dt;
			scale -= dt;
			if (y <= target_y) {
				x = target_x;
				y = target_y;
				state = 2;
			}
		}
	}

	public int GetState () {
		return state;
	}
}
