using UnityEngine;

public class Xoa : MonoBehaviour
{
	public float khoangcach=10;
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	// Removed once the motorcycle is more than khoangcach past along z.
	if(GameObject.Find ("Motorcycle").transform.position.z-transform.position.z>khoangcach)
		{
		Destroy(gameObject);
		}
	}
	public void SetTrigger(bool b)
	{
		collider.isTrigger = b;
	}
}
