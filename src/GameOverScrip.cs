using UnityEngine;

public class GameOverScrip : MonoBehaviour {

	public const int GAME_PLAY = 0;
	public const int GAME_OVER = 1;
	public const int GAME_CATCH = 2;
	public static int state = GAME_PLAY;

	public GameObject gameOverView;
	private bool check_view = false;

	// A new gameplay scene starts playing.
	void Start () {
		state = GAME_PLAY;
	}

	// Shows the game-over view once when the run ends, and keeps the best distance as the high score.
	void Update () {
		if ((state == GAME_OVER || state == GAME_CATCH) && !check_view) {
			check_view = true;
			gameOverView.SetActive(true);
			if ((int)MotoState.distance > MotoState.highScore) {
				MotoState.highScore = (int)MotoState.distance;
			}
		}
	}
}
