/*
 * Slides the icon_ten texture in from the left on a 480x800 virtual screen.
 */
using UnityEngine;

public class BgmenuControl : MonoBehaviour {

	public Texture2D icon_ten;
	private float y_icon;
	private float x_icon;

	public BgmenuControl()
    {
        x_icon = -500;
    }
	
	void Awake()
	{
		Screen.SetResolution(480, 800, true);
	}
	
	void OnGUI()
	{
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, 
     		new Vector3(Screen.width / 480.0f, Screen.height / 800.0f, 1.0f));
		GUI.DrawTexture(new Rect(x_icon, y_icon, icon_ten.width, icon_ten.height), icon_ten);
	}
	
	void Start () {
	
	}
	
	void Update () 
	{
		if (x_icon <= 0)
		{
			// Moves 700 units per second, so the trip from -500 takes about 0.71 s.
			x_icon += Time.deltaTime*700;
		}
	}
}
