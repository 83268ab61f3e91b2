/*
 * Draws one immediate-mode GUI button in a 480x800 virtual space and acts on presses according to
 * its nameButton string. Start builds a GUIStyle from the inspector fields. For MusicButton and
 * SoundButton it swaps the normal and pressed textures when the stored setting is off, so the idle
 * image shows the current state. Update hit-tests the mouse against rect: a press shows the
 * pressed texture and shifts the content down 3 pixels, and a release restores the look and, if
 * the pointer is still inside rect, runs the matching case. Only PAUSE acts on press; every other
 * action runs on release.
 */
using UnityEngine;
using StartApp;
public class MyCustomButtonVer5 : MonoBehaviour {
	
	public int fontSize = 18;
	public TestFacebook facebook;
	public Texture2D normalTexture;
	public Texture2D rollOverTexture;
	public  string nameButton;
	public string textView;
	private Texture2D texture;
	private GUIStyle guiStyle;
	public Font font;
	public Color32 color;
	public Rect rect;
	/// <summary>
	/// The padding is packed into a Rect: x is left, y is right, width is top and height is bottom,
	/// as unpacked in Start and Update.
	/// </summary>
	public Rect padding;
	public bool useImage;
	public Texture2D imageButton;
	private string textButton;
	private Texture2D trunggian;
	/// <summary>
	/// On/off state of a toggle button; it starts true, so buttons other than MusicButton and
	/// SoundButton never swap textures in Start.
	/// </summary>
	private bool use=true;
	void OnGUI(){
		
		GUI.depth=1;
		// Scales the 480x800 layout to the real screen; for example, on a 960x1600 screen every
		// coordinate and size doubles.
		GUI.matrix=Matrix4x4.TRS(Vector3.zero,Quaternion.identity,new Vector3(Screen.width/480f,Screen.height/800f,1f));
		if(!useImage){
			GUI.Label(rect,textView,guiStyle);
		}else{
			GUI.Label(rect,imageButton,guiStyle);
		}
	}
	void Start(){
		if(gameObject.name =="MusicButton"){
			use=MotoState.check_sound;
		}
		if(gameObject.name =="SoundButton"){
			use=MotoState.check_vibrate;
		}
		// With the setting off the pair is swapped, so normalTexture holds the off image until a
		// MUSIC or SOUND release swaps it back.
		if(!use){
			trunggian=normalTexture;
			normalTexture=rollOverTexture;
			rollOverTexture=trunggian;
		}
		texture=normalTexture;
		guiStyle=new GUIStyle();
		if(!useImage){
			textButton=nameButton;
			guiStyle.font=font;
			guiStyle.fontSize=fontSize;
			guiStyle.normal.textColor=color;
		}
		guiStyle.normal.background=texture;
		guiStyle.padding.left =(int)padding.x;
		guiStyle.padding.right =(int)padding.y;
		guiStyle.padding.top=(int)padding.width;
		guiStyle.padding.bottom=(int)padding.height;
	}
	void Update(){
		if(Input.GetMouseButtonDown(0) 
			&& OverlapTester.pointInRectangle(rect,new Vector2(Input.mousePosition.x,Input.mousePosition.y),800)
		   ){
			// Press feedback: the pressed texture plus 3 extra pixels of top padding make the
			// content look pushed in.
			texture=rollOverTexture;
			guiStyle.normal.background=texture;
			guiStyle.padding.top=(int)padding.width+3;
			switch(nameButton){
			case "PAUSE":
			{
				GameObject.Find ("PauseControl").GetComponent<PauseScrip>().state=1;
				Time.timeScale =0;
				// check_ad_banner stops the banner from being shown again while it is up; RESUME
				// clears it.
				if(MotoState.check_ads && !BikeControler.check_ad_banner){
					BikeControler.check_ad_banner=true;
					StartAppBanner.showBanner(StartAppBanner.BANNER_ALIGN_CENTER_HORIZONTAL,StartAppBanner.BANNER_ALIGN_BOTTOM);
				}
			}break;
			}
		}
		// Every instance resets its look on any release, wherever the pointer is; only the button
		// under the pointer then acts.
		if(Input.GetMouseButtonUp(0)){
			texture=normalTexture;
			guiStyle.padding.top=(int)padding.width;
			guiStyle.normal.background=texture;
			if(
				OverlapTester.pointInRectangle(rect,new Vector2(Input.mousePosition.x,Input.mousePosition.y),800)
				){
				switch(nameButton){
				case "NOMENU":
					GameObject.Find("nen").GetComponent<dfSprite >().ZOrder=0;
					
					GameObject.Find("Back").GetComponent<BackScrip>().CloseMenu();
					GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
					break;
				case "YESMENU":
					Application.Quit();
					break;

				/*
					 * Pause
					 */
				case "RESUME":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					StartAppBanner.hideBanner();
					BikeControler.check_ad_banner=false;
					Time.timeScale =1;
					GameObject.Find ("PauseControl").GetComponent<PauseScrip>().state=0;
					break;
				case "MENU":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					GameObject.Find ("PauseControl").GetComponent<PauseScrip>().state=2;
					break;
				case "NO":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					GameObject.Find ("PauseControl").GetComponent<PauseScrip>().state=1;
					break;
				case "YES":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					StartAppBanner.hideBanner();
					Time.timeScale =1;
					AutoFade.LoadLevel ("Menu",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo(4);
					break;
				case "RESTART1":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					StartAppBanner.hideBanner();
					Time.timeScale =1;
					AutoFade.LoadLevel ("gameplay",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo(4);
					break;
				case "MAINMENU":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					AutoFade.LoadLevel ("Menu",0.5f,0.5f,Color.black);
					break;
					/*
					 * Game over
					 */
				case "CUP":
					// When the user is not signed in, the score report and leaderboard wait for
					// the asynchronous authentication callback and are skipped if it fails.
					if(!Social.localUser.authenticated){
						Social.localUser.Authenticate((bool success) => {
							if(success){
								Social.ReportScore(MotoState.highScore, "YOUR_LEADERBOARD_ID", (bool success1) => {
								});
								Social.ShowLeaderboardUI();
							}
						});
						
					}else{
						Social.ReportScore(MotoState.highScore, "YOUR_LEADERBOARD_ID", (bool success1) => {
						});
						Social.ShowLeaderboardUI();
					}
					break;
				case "SHOP":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					AutoFade.LoadLevel ("ShowR",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo(4);
					break;

					/*
					 * SHOP
					 */
				case "MENUPLAY":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();

					AutoFade.LoadLevel ("ShowR",0.5f,0.5f,Color.black);
					break;
				case "PLAY":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					MotoState.NameScreen="gameplay";
					AutoFade.LoadLevel ("Loading",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo(4);
					break;
				case "AGAIN":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					MotoState.NameScreen="ShowR";
					AutoFade.LoadLevel ("Loading",0.5f,0.5f,Color.black);
					LoadInfo.SaveInfo(4);
					break;
					/*
					 * MENU
					 */
				case "MUSIC":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					// use, the stored flag and the texture pair flip together, so the idle image
					// matches the new state; background audio restarts only when turning on.
					if(use==true){
						use=false;
						MotoState.check_sound=false;
						trunggian=normalTexture;
						normalTexture=rollOverTexture;
						rollOverTexture=trunggian;
					}else{
						use=true;
						MotoState.check_sound=true;
						trunggian=normalTexture;
						normalTexture=rollOverTexture;
						rollOverTexture=trunggian;
						if(MotoState.check_sound){
							GameObject.Find("Camera").GetComponent<SoundClick>().play_nen();
						}
					}
					// The settings are saved after either direction of the toggle.
					LoadInfo.SaveInfo(5);
					break;
				case "SOUND":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					if(use==true){
						use=false;
						MotoState.check_vibrate=false;
						trunggian=normalTexture;
						normalTexture=rollOverTexture;
						rollOverTexture=trunggian;
					}else{
						use=true;
						MotoState.check_vibrate=true;
						trunggian=normalTexture;
						normalTexture=rollOverTexture;
						rollOverTexture=trunggian;
					}
					LoadInfo.SaveInfo(5);
					break;
				case "FB":
					GameObject.Find("Camera").GetComponent<SoundClick>().play_click();
					facebook.postScoreToFacebook(MotoState.highScore);
					break;
				}
			} 
			// Reapplied after the switch because MUSIC and SOUND may have swapped normalTexture,
			// so the new idle image shows at once.
			texture=normalTexture;
			guiStyle.padding.top=(int)padding.width;
			guiStyle.normal.background=texture;
		}
	}
}
