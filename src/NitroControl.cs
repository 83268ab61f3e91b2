using UnityEngine;

public class NitroControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(GameOverScrip.state!=GameOverScrip.GAME_OVER){
			// Deactivates once Motorcycle is more than 30 units ahead in z. The check is skipped
			// after game over.
			if(GameObject.Find ("Motorcycle").transform.position.z - transform.position.z>30){
				gameObject.SetActive(false);
			}
		}
	}
}
