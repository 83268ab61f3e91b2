/*
 * Tests of the menu scenes that drive the game through the shared World base. Each test boots the
 * game with Player.Boot or loads a scene. It then feeds scripted steps to Play, such as click,
 * tap, wait and back, and checks the outcome through static MotoState values, saved PlayerPrefs,
 * controls found by name, GUI draws recorded by the GUI stub and lines of Engine.report. Settings
 * only last across Restart when Boot is given a file.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	/// <summary>
	/// Open counts a view as open when GameObject.Find returns an object of that name, and X reads
	/// a control's RelativePosition x.
	/// </summary>
	static bool Open(string name) { return GameObject.Find(name) != null; }
	static float X(string name) { return Find<dfControl>(name).RelativePosition.x; }

	[Fact]
	public void SoundAndVibrationTogglesFlipTheirSpriteMusicOrVibrationAndSave()
	{
		Player.Boot(null);
		Play("click bt_vibrate");
		Assert.False(MotoState.check_vibrate);
		Assert.Equal("nut-off", Find<dfSprite>("bt_vibrate").SpriteName);
		Assert.DoesNotContain("vibrate the phone vibrates", Engine.report);
		// The default of 1 makes this check fail unless a 0 was actually stored.
		Assert.Equal(0, PlayerPrefs.GetInt("check_vibrate", 1));
		Play("click bt_vibrate");
		Assert.True(Reported("vibrate the phone vibrates"));
		Play("click bt_sound");
		Assert.True(Reported("music nen stops") && !MotoState.check_sound);
		Assert.Equal("nut-off", Find<dfSprite>("bt_sound").SpriteName);
		// Clearing the report first means the play line below must come from this click, not from
		// the boot.
		Engine.report.Clear();
		Play("click bt_sound");
		Assert.True(Reported("music nen plays, looping"));
		Assert.Equal(1, PlayerPrefs.GetInt("check_sound", 0));
	}

	[Fact]
	public void PanelsSlideInOneAtATimeAndTheBackKeyWaitsForThem()
	{
		Player.Boot(null);
		// While the settings panel is at 40, clicking Bt_info leaves the info panel off at -572,
		// and back neither moves settings nor opens QuitView.
		Play("click Bt_setting", "click Bt_info", "wait 1", "back");
		Assert.Equal(40, X("Bg_setting"));
		Assert.Equal(-572, X("Bg_info"));
		Assert.False(Open("QuitView"));
		Play("click bt_oksetting", "click Bt_info", "wait 1");
		Assert.Equal(-572, X("Bg_setting"));
		Assert.Equal(40, X("Bg_info"));
		Assert.Equal(40, X("Ten"));
		// With no panel open, back opens QuitView and lifts nen to ZOrder 1; the quit test checks
		// that it drops back to 0.
		Play("click bt_close_info", "back");
		Assert.Equal(-572, X("Bg_info"));
		Assert.True(Open("QuitView"));
		Assert.Equal(1, Find<dfSprite>("nen").ZOrder);
	}

	[Fact]
	public void MenuButtonsLeadToTheShowroomTheAchievementsAndMoreGames()
	{
		Player.Boot(null);
		Play("wait 1", "click Bt_moregame");
		Assert.Contains(GUI.draws, d => d.what == "icon_ten" && d.rect.x >= 0 && d.rect.x < 20);
		Assert.True(Reported("url http://games-studio.example"));
		// Bt_play passes through the Loading level first: it is loaded 0.6 s after the click, and
		// ShowR is loaded 1.5 s later.
		Play("click Bt_play", "wait 0.6");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 1.5");
		Assert.Equal("ShowR", Application.loadedLevelName);
		// Menu is reloaded directly so that another button can be tried without booting again.
		Engine.LoadScene("Menu");
		Play("click Bt_Achievement", "wait 1");
		Assert.Equal("Achievement", Application.loadedLevelName);
	}

	[Fact]
	public void RemovingAdsNeedsAPaidPurchase()
	{
		Player.Boot(null);
		// Without OpenIAB.pays the purchase fails, so ads stay on and the Ads button stays in the
		// scene.
		Play("click Ads");
		Assert.True(Reported("billing purchase removeads failed: not paid"));
		Assert.True(MotoState.check_ads && Open("Ads"));
		OnePF.OpenIAB.pays = true;
		Play("click Ads", "wait 0.1");
		Assert.False(MotoState.check_ads || Open("Ads"));
		Assert.DoesNotContain(Engine.report, line => line.StartsWith("error"));
		Assert.Equal(0, PlayerPrefs.GetInt("check_ads", 1));
	}

	[Fact]
	public void CoinPacksAddDollarsAndLeftoversAreConsumed()
	{
		// A purchase made before the boot is a leftover: the boot consumes it without adding dola,
		// as the check for 0 shows.
		OnePF.OpenIAB.pays = true;
		OnePF.OpenIAB.purchaseProduct("purchase2", "");
		Player.Boot(null);
		Assert.True(Reported("billing consumed purchase2"));
		Assert.Equal(0, MotoState.dola);
		foreach (string pack in new string[] { "purchase1", "purchase2", "purchase3" }) OnePF.OpenIAB.purchaseProduct(pack, "");
		// The three packs bought in a row must total 140 dola, both in MotoState and in the saved
		// value.
		Assert.Equal(140, MotoState.dola);
		Assert.Equal(140, PlayerPrefs.GetInt("dola", 0));
		Assert.True(Reported("billing consumed purchase3"));
	}

	[Fact]
	public void QuitDialogOpensItsBannersPageAndClosesOrQuits()
	{
		Player.Boot(null);
		Play("back");
		// "banner" has six letters, so what[6] is the digit after it; for example banner3 gives
		// '3' - '1' = 2, which picks pages[2], "three".
		GUI.Draw banner = GUI.draws.Find(d => d.what.StartsWith("banner"));
		string[] pages = { "one", "two", "three", "four" };
		// The taps use the 480x800 canvas: 20,300 lies beside the banner and opens no url, 240,300
		// on it opens that page, 300,590 closes the dialog and 150,590 quits.
		Play("tap 20 300");
		Assert.DoesNotContain(Engine.report, l => l.StartsWith("url"));
		Play("tap 240 300");
		Assert.True(Reported("url https://play.google.com/store/apps/details?id=com.example.game." + pages[banner.what[6] - '1']));
		Play("tap 300 590");
		Assert.False(Open("QuitView"));
		Assert.Equal(0, Find<dfSprite>("nen").ZOrder);
		Play("back", "tap 150 590");
		Assert.True(Application.quit);
	}

	[Fact]
	public void EachScreenIsLoggedAndAdsRunOnlyWhileOn()
	{
		Player.Boot(null);
		// Booting into Menu logs the screen, shows and loads ads and calls the banner hide; with
		// check_ads off, ShowR logs its screen with no ads lines but still hides the banner.
		Assert.True(Reported("analytics screen Menu") && Reported("ads show") && Reported("ads load"));
		Assert.True(Reported("android vn.dev.util.lib.StartBanner.BannerWrapper.hideBanner(currentActivity)"));
		MotoState.check_ads = false;
		Engine.report.Clear();
		Engine.LoadScene("ShowR");
		Play("wait 0.1");
		Assert.True(Reported("analytics screen ShowR"));
		Assert.DoesNotContain(Engine.report, l => l.StartsWith("ads"));
		Assert.True(Reported("android vn.dev.util.lib.StartBanner.BannerWrapper.hideBanner(currentActivity)"));
	}

	[Fact]
	public void AchievementBackButtonSwapsOnHoverAndLoadsOrQuits()
	{
		Engine.LoadScene("Achievement");
		MainMenuBtns back = Find<MainMenuBtns>("BackButton");
		GUITexture button = back.guiTexture;
		// A tap away from the button keeps normalTexture; a tap on it at 60,750 swaps in
		// rollOverTexture and loads Menu, or quits once quitButton is set.
		Play("tap 400 400");
		Assert.Same(back.normalTexture, button.texture);
		Play("tap 60 750");
		Assert.Same(back.rollOverTexture, button.texture);
		Assert.Equal("Menu", Application.loadedLevelName);
		Engine.LoadScene("Achievement");
		Find<MainMenuBtns>("BackButton").quitButton = true;
		Play("tap 60 750");
		Assert.True(Application.quit);
	}

	[Fact]
	public void SettingsAndTotalsLastToTheNextStart()
	{
		// The temp file lets Restart and the second Boot read back the saved sound setting and the
		// gold that SaveInfo stored. It is deleted right after that boot, so the checks rely on
		// what was loaded into memory.
		string file = Path.GetTempFileName();
		Player.Boot(file);
		MotoState.gold = 999;
		LoadInfo.SaveInfo(4);
		Play("click bt_sound");
		Restart();
		Player.Boot(file);
		File.Delete(file);
		Assert.False(MotoState.check_sound);
		Assert.Equal(999, MotoState.gold);
		Assert.Equal("nut-off", Find<dfSprite>("bt_sound").SpriteName);
	}
}
