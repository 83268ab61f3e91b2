/*
 * Runs the main menu scene. Awake fixes a 480x800 full-screen resolution and keeps the screen from
 * sleeping. Start sets the initial layering and label sizes. Update re-syncs the sound and vibrate
 * sprites with MotoState every frame, and OnClick routes each press by control name. The static
 * check_nut flag lets only one of the settings or info panels be open at a time: opening a panel
 * clears it and that panel's close button sets it again. Both toggles are persisted through
 * LoadInfo.SaveInfo(5).
 */
using UnityEngine;

public class MenuControl : MonoBehaviour {
	
	/// <summary>
	/// Static, so it keeps its value across scene loads; true means no panel is open and Bt_setting
	/// and Bt_info may respond.
	/// </summary>
	public static bool check_nut = true;
	private dfTweenVector3 ef_dichuyen;
	/// <summary>
	/// 0 with no panel open, 1 while settings is shown, 2 while info is shown.
	/// </summary>
	public static int check_view;
	// Use this for initialization
	void Awake() {
		Screen.SetResolution(480, 800, true);
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start () {
		// The background starts at ZOrder 0; opening a panel raises it to 1 and closing a panel
		// returns it to 0.
		GameObject.Find("nen").GetComponent<dfSprite >().ZOrder=0;
		GameObject.Find ("Ten").GetComponent<dfLabel>().Font.FontSize=15;
		GameObject.Find ("Thanhphan").GetComponent<dfLabel>().Font.FontSize=25;
		if(!MotoState.check_ads){
			GameObject.Find("Ads").SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Reading MotoState every frame keeps both sprites in step with the flags, including right
		// after OnClick flips them.
		if(MotoState.check_sound){
			GameObject.Find("bt_sound").GetComponent<dfSprite>().SpriteName="nut-on";
		}
		if(!MotoState.check_sound){
			GameObject.Find("bt_sound").GetComponent<dfSprite>().SpriteName="nut-off";
		}
		if(MotoState.check_vibrate){
			GameObject.Find("bt_vibrate").GetComponent<dfSprite>().SpriteName="nut-on";
		}
		if(!MotoState.check_vibrate){
			GameObject.Find("bt_vibrate").GetComponent<dfSprite>().SpriteName="nut-off";
		}
		// The null test is needed because Find does not return inactive objects, so once Ads is
		// hidden this branch does nothing.
		if(!MotoState.check_ads && GameObject.Find("Ads")!=null){
			GameObject.Find("Ads").SetActive(false);
		}
	}
	/// <summary>
	/// Each branch tests control.name on its own rather than as else-if, so every comparison runs
	/// on every click; names must match the scene's controls exactly.
	/// </summary>
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		if(control.name=="Ads"){
			// The purchase result comes back through the billing event handlers, which clear
			// MotoState.check_ads for this SKU; Update then hides this button.
			OnePF.OpenIAB.purchaseProduct("removeads", string.Empty);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}

		if(control.name=="Bt_Achievement"){
			StartAppBanner.hideBanner();
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.check_achievement_view=1;
			AutoFade.LoadLevel ("Achievement",0.5f,0.5f,Color.black);
		}
		if(control.name=="Bt_play"){
			StartAppBanner.hideBanner();
			MotoState.NameScreen="ShowR";
			AutoFade.LoadLevel ("Loading",0.5f,0.5f,Color.black);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name=="Bt_moregame"){
			Application.OpenURL("http://games-studio.example");
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name=="bt_sound"){
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			// The flag is flipped first, background audio restarts only if the new state is on,
			// and then both settings are saved.
			MotoState.check_sound=!MotoState.check_sound;
			if(MotoState.check_sound){
				GameObject.Find("UI Camera").GetComponent<SoundClick>().play_nen();
			}
			LoadInfo.SaveInfo(5);
		}
		if(control.name=="bt_vibrate"){
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			MotoState.check_vibrate=!MotoState.check_vibrate;
			if(MotoState.check_vibrate){
				Handheld.Vibrate();
			}
			LoadInfo.SaveInfo(5);
		}
		// This is ignored while check_nut is false, so it cannot open over the info panel.
		if(control.name=="Bt_setting" && check_nut){
			check_nut =false;
			check_view=1;
			
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder=1;
			GameObject.Find("Bg_setting").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name=="bt_oksetting"){
			check_nut =true;
			check_view=0;
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder=0;
			// Closing puts the panel straight back at (-572, 109, 0) instead of tweening it back.
			GameObject.Find("Bg_setting").GetComponent<dfSprite>().RelativePosition=new Vector3(-572,109,0);
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
		}
		if(control.name=="Bt_info" && check_nut){
			check_nut =false;
			check_view=2;
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder=1;
			GameObject.Find("Bg_info").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("Thanhphan").GetComponent<dfTweenVector3>().Play();
			GameObject.Find("Ten").GetComponent<dfTweenVector3>().Play();
		}
		if(control.name=="bt_close_info"){
			check_nut =true;
			check_view=0;
			GameObject.Find("UI Camera").GetComponent<SoundClick>().play_click();
			GameObject.Find("nen").GetComponent<dfSprite>().ZOrder=0;
			GameObject.Find("Bg_info").GetComponent<dfSprite>().RelativePosition=new Vector3(-572,109,0);
		}
	}
}
