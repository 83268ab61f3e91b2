/*
 * Drives the player's bike. FixedUpdate keeps a constant forward speed only while
 * GameOverScrip.state is GAME_PLAY and writes the distance ridden into MotoState.distance. Hits,
 * car explosions and pickups of coins and nitro come in through its other methods and its trigger
 * contacts.
 */
using UnityEngine;

public class BikeControler : MonoBehaviour {

	public static float race_left = -4;
	public static float race_right = 4;
	public static float race_center = 0;
	public static bool check_ad_banner = false;

	public float speed = 40;
	public int hp = 100;
	public bool attackMotor = false;
	public int nitroPercent = 0;
	public int c_nitroPercent = 100;
	public NitroBot nitroBot;
	private float startZ;

	void Start () {
		startZ = transform.position.z;
		MotoState.distance = 0;
	}

	// Rides forward while the game is on and measures the way travelled.
	void FixedUpdate () {
		if (GameOverScrip.state == GameOverScrip.GAME_PLAY) {
			rigidbody.velocity = new Vector3(0, 0, speed);
		} else {
			rigidbody.velocity = Vector3.zero;
		}
		// The distance is measured from the z at Start, so it counts from 0 in every run.
		MotoState.distance = transform.position.z - startZ;
	}

	public void IsAttacked(int dame) {
		hp -= dame;
		GameObject.Find("Blood").GetComponent<BloodScrip>().SetBlood();
		if (MotoState.check_vibrate) {
			Handheld.Vibrate();
		}
		// Zero or below ends the run, and GameOverScrip's Update then shows its view.
		if (hp <= 0) {
			GameOverScrip.state = GameOverScrip.GAME_OVER;
		}
	}

	// A car blew up near the bike.
	public void oto_no() {
		if (MotoState.check_vibrate) {
			Handheld.Vibrate();
		}
	}

	public void AddNitro(int percent) {
		nitroPercent += percent;
		// Clamped to c_nitroPercent: 90 plus 30 with a cap of 100 gives 100.
		if (nitroPercent > c_nitroPercent) {
			nitroPercent = c_nitroPercent;
		}
	}

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag == "coin") {
			GameObject.Find("CoinInfo").GetComponent<CoinInfo>().AddCoin();
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "nitro" || other.gameObject.tag == "nitrodo") {
			// The nitrodo tag passes true; plain nitro passes false.
			nitroBot.AddNitro(other.gameObject.tag == "nitrodo");
			// The bottle is deactivated rather than destroyed.
			other.gameObject.SetActive(false);
		}
	}
}
