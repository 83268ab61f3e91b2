using UnityEngine;

public class BackScrip : MonoBehaviour {

	public GameObject quitView;

	// The back key opens the quit dialog when no panel is open.
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape) && MenuControl.check_view == 0) {
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder = 1;
			quitView.SetActive(true);
		}
	}

	public void CloseMenu () {
		quitView.SetActive(false);
	}
}
