using UnityEngine;

public class BuiduongControl : MonoBehaviour {
	private GameObject moto;
	// Use this for initialization
	void Start () {
		// Needs an object named Motorcycle at start; without it Update throws every frame.
		moto = GameObject.Find ("Motorcycle");
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps the effect 0.2 right, 1 below and 2 further along z from the bike each frame.
		gameObject.transform.position = new Vector3(moto.transform.position.x+0.2f,
		                                            moto.transform.position.y-1,
		                                            moto.transform.position.z+2
		                                            );
	}
}
