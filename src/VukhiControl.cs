using UnityEngine;

public class VukhiControl : MonoBehaviour {

	public const int CAMTAY = 0; // bare hands
	public static int state = CAMTAY;
	public static bool Attack = false;

	private int soluong;
	private float timeAttack = 0;
	private BikeControler bike;

	// A run starts with the bought cold weapon and its number of swings.
	void Start () {
		bike = GetComponent<BikeControler>();
		state = MotoState.state_coldWeapon;
		soluong = MotoState.soluonggay[MotoState.state_coldWeapon-1];
		Attack = false;
	}

	// A tap swings for half a second; after the weapon's last swing only bare hands are left.
	void Update () {
		if (Input.GetMouseButtonDown(0) && timeAttack <= 0 && GameOverScrip.state == GameOverScrip.GAME_PLAY) {
			timeAttack = 0.5f;
			Attack = true;
			bike.attackMotor = true;
		}
		if (timeAttack > 0) {
			timeAttack -= Time.deltaTime;
			if (timeAttack <= 0) {
				Attack = false;
				bike.attackMotor = false;
				if (state != CAMTAY) {
					soluong--;
					if (soluong <= 0) {
						state = CAMTAY;
					}
				}
			}
		}
	}
}
