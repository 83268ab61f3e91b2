/*
 * Shows the pause overlay in OnGUI and switches the pause, menu and in-game GUI objects in Update,
 * with both driven by state.
 */
using UnityEngine;

public class PauseScrip : MonoBehaviour {
	
	public Texture2D khungPause;
	public Texture2D pause;
	public Texture2D textQuitGame;

	public GameObject pauseView;
	public GameObject menuView;
	public GameObject myGUI;

	public int state = 0; // 0: game play, 1: game pause, 2: game stop

	void OnGUI()
	{
		GUI.depth = 2;
		// Scales a 480x800 reference layout to the screen, so the rects below are in reference
		// units; on a 960x1600 screen every size doubles.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (Screen.width/480f, Screen.height/800f, 1f));

		if (state!=0) {
			GUI.DrawTexture (new Rect (0, 261, 480, 279), khungPause);
		}

		if (state == 1) {
			
			GUI.DrawTexture (new Rect ((200 - pause.width / 2), (370 - pause.height / 2), pause.width, pause.height), pause);
		} 

		// State 3 draws the same quit text as state 2, and Update leaves the views untouched for
		// it.
		if (state == 2 || state==3) {
			
			GUI.DrawTexture (new Rect ((240 - textQuitGame.width / 2), (370 - textQuitGame.height / 2), textQuitGame.width, textQuitGame.height), textQuitGame);
		}
        
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (state == 1) 
		{
			menuView.SetActive (false);
			pauseView.SetActive (true);
			myGUI.SetActive(false);
		}

		if (state == 0) 
		{
			menuView.SetActive (false);
			pauseView.SetActive (false);
			myGUI.SetActive(true);
		}

		if (state == 2) 
		{
			pauseView.SetActive (false);
			menuView.SetActive (true);

		}

		if (state == 3) 
		{
			
		}
	}
}
