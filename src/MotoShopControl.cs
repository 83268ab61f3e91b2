using UnityEngine;

public class MotoShopControl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Spins about Y at 30 degrees per second, so a full turn takes 12 s. In FixedUpdate,
	/// Time.deltaTime returns the fixed step.
	/// </summary>
	void FixedUpdate(){
		transform.Rotate(0,30 * Time.deltaTime,0);
	}
}
