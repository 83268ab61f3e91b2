/*
 * Draws a quit dialog with a randomly chosen promotional banner on a 480 by 800 virtual canvas,
 * and opens a store page for that banner when a click is released over it. Start builds the text
 * style and picks the banner index once; OnGUI draws banner[state] and Update maps the same state
 * to a page, so the banner array order must match the switch cases.
 */
using UnityEngine;

public class QuitView : MonoBehaviour {
	public Texture2D khungPause;
	// Use this for initialization
	void Start () {	
		guiStyle = new GUIStyle ();
		guiStyle.font = myFont;
		guiStyle.fontSize = 28;
		guiStyle.normal.textColor = Color.white; 
		RandomState ();
	}
	void OnGUI(){	
		GUI.depth = 2;	
		// Scales the fixed 480x800 layout coordinates to the real screen size.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480.0f, Screen.height / 800.0f, 1));
		GUI.DrawTexture (new Rect (0, 145, 480, 510), khungPause);		
		GUI.DrawTexture (rect, banner[state]);
		GUI.Label (new Rect(50,205, 10, 10), "Maybe You Like It?!", guiStyle);
		GUI.Label (new Rect(125,495, 10, 10), "Quit Game?", guiStyle);

	}
	public Texture2D[] banner;
	private int state;
	public Font myFont;
	private GUIStyle guiStyle;
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonUp (0)) {
			if (OverlapTester.pointInRectangle(rect,Input.mousePosition,800)==true) {
				switch (state)
				{
				case 0: Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.one");break;
				case 1: Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.two");break;
				case 2: Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.three");break;
				case 3: Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.four");break;
				default:break;
				}
			}
		}
		
	}
	Rect rect= new Rect(30,244,420,252);	
	public void RandomState()
	{
		// Int Range excludes 100, so R runs 1 to 99: 30, 20, 35 and 14 of those 99 values pick
		// states 0 to 3.
		int R = Random.Range(1,100);
		if(R<=30)
		{
			state=0;
		}
		else if(R<=50)
		{
			state=1;
		}
		else if(R<=85)
		{
			state=2;
		}
		else
		{
			state=3;
		}
	}
}
