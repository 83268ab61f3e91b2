/*
 * Flashes a full-screen blood texture after SetBlood, with startBlood as the stage: 0 idle, 1 fade
 * in, 2 hold, 3 fade out.
 */
using UnityEngine;

public class BloodScrip : MonoBehaviour {
	public Texture2D blood;
	private float alphaBlood = 0;
	private int startBlood = 0;
	private float timeBlood = 0;
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
     		new Vector3(Screen.width / 480.0f, Screen.height / 800.0f, 1.0f));
		Color tempColor = GUI.color;
		tempColor.a = alphaBlood;
		GUI.color = tempColor;
		GUI.DrawTexture(new Rect(0, 0, 480, 800), blood);
	}
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () 
	{
		if (startBlood == 1)
		{
			if (alphaBlood < 0.7f)
			{
				// Rises 3 per second, so it reaches 0.7 in about 0.23 s.
				alphaBlood += Time.deltaTime*3;
			}
			else 
			{
				alphaBlood = 0.7f;
				startBlood = 2;
			}
		}
		if (startBlood == 2)
		{
			if (timeBlood < 0.5f)
				timeBlood += Time.deltaTime;
			else
				startBlood = 3;
		}
		if (startBlood == 3)
		{
			if (alphaBlood > 0.3f)
			{
				alphaBlood -= Time.deltaTime*2;
			}
			else
			{
				// Alpha jumps from about 0.3 straight to 0, and resetting timeBlood lets the next
				// SetBlood hold again.
				alphaBlood = 0;
				timeBlood = 0;
				startBlood = 0;
			}
		}
	}
	
	public void SetBlood()
	{
		startBlood = 1;
	}
}
