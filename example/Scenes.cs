// The start's part of the engine: each scene's objects, made in code under the scene's name (engine
// scenes are not written). Names are those the scripts find; art is a blank texture named after its
// field, a sound a clip named after its field.
using UnityEngine;

/// <summary>
/// Builds each scene's objects in code. Register maps scene names to builder methods, which
/// Engine.LoadScene runs while the engine is marked as building, so no script awakes until the
/// whole scene exists. The builders use small helpers to make objects at offsets from a parent,
/// blank named textures and clips, df controls, GUI buttons and tagged collider boxes, then wire
/// the scripts' fields to them. Some scripts look objects up by name (Blood, CoinInfo, nen), so
/// those names must stay as written here.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// Keys must match the names scenes are loaded by, and the lookup is case-sensitive:
		// "gameplay" is not "Gameplay".
		Engine.scenes["Menu"] = Menu;
		Engine.scenes["Loading"] = Loading;
		Engine.scenes["ShowR"] = ShowR;
		Engine.scenes["gameplay"] = Gameplay;
		Engine.scenes["Achievement"] = Achievement;
	}

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject go = new GameObject(name, parent);
		// The constructor has already parented the object, so the position setter stores only the
		// offset, and the child then follows its parent. For example, a parent at z -300 with z
		// 0.8 puts the child at z -299.2.
		go.transform.position = (parent == null ? Vector3.zero : parent.transform.position) + new Vector3(x, y, z);
		return go;
	}

	static Texture2D Tex(string name, int width = 64, int height = 64)
	{
		Texture2D t = new Texture2D(width, height);
		t.name = name;
		return t;
	}

	static AudioClip Clip(string name)
	{
		AudioClip c = new AudioClip();
		c.name = name;
		return c;
	}

	static T Df<T>(string name, GameObject parent, float x = 0, float y = 0) where T : dfControl
	{
		// The control's object carries the given name, which is what the click NAME command and
		// Show go by.
		T c = Obj(name, parent).AddComponent<T>();
		c.RelativePosition = new Vector3(x, y, 0);
		dfSprite s = c as dfSprite;
		// A sprite starts showing a sprite of its own name. SpriteInfo looks up whatever
		// SpriteName holds at that moment in Atlas, so that name needs an entry there.
		if (s != null) s.SpriteName = name;
		return c;
	}

	/// <summary>
	/// rect is on the 480 x 800 canvas and defaults to 140 x 60. For example, YESMENU covers x 90
	/// to 230 and y 560 to 620.
	/// </summary>
	static MyCustomButtonVer5 Button(string name, GameObject parent, float x, float y, float width = 140, float height = 60)
	{
		MyCustomButtonVer5 b = Obj(name, parent).AddComponent<MyCustomButtonVer5>();
		b.nameButton = name;
		b.textView = name;
		b.rect = new Rect(x, y, width, height);
		// The texture names are lower-cased: RESUME gets resume_normal and resume_rollover.
		b.normalTexture = Tex(name.ToLower() + "_normal");
		b.rollOverTexture = Tex(name.ToLower() + "_rollover");
		b.color = new Color32 { r = 255, g = 255, b = 255, a = 255 };
		return b;
	}

	static GameObject Camera(string name)
	{
		GameObject camera = Obj(name);
		// SoundClick requires an AudioSource, which AddComponent adds first; its Start then starts
		// the nen clip as looping music.
		SoundClick sound = camera.AddComponent<SoundClick>();
		sound.click = Clip("click");
		sound.nen = Clip("nen");
		return camera;
	}

	static dfTweenVector3 Slide(dfControl c, float x, float y)
	{
		// The tween runs from the control's position at build time to (x, y); nothing moves until
		// something calls Play on it.
		dfTweenVector3 tween = c.gameObject.AddComponent<dfTweenVector3>();
		tween.StartValue = c.RelativePosition;
		tween.EndValue = new Vector3(x, y, 0);
		return tween;
	}

	static void Menu()
	{
		// Awake order follows creation order, so LoadInfo reads the saved values before the
		// scripts on Menu awake.
		Camera("UI Camera");
		Obj("LoadInfo").AddComponent<LoadInfo>();
		Obj("GoogleAnalytics").AddComponent<GoogleAnalytics>();
		GameObject menu = Obj("Menu");
		menu.AddComponent<MenuControl>();
		menu.AddComponent<BgmenuControl>().icon_ten = Tex("icon_ten", 300, 100);
		menu.AddComponent<NewBehaviourScript>().name = "Menu";
		menu.AddComponent<StartAppControl>();
		menu.AddComponent<OpenIABTest>();
		Df<dfSprite>("nen", menu);
		// The title starts off-canvas at x -572 and its tween ends at x 40. Text is set through
		// the tween's object because Slide returns the tween, not the label.
		Slide(Df<dfLabel>("Ten", menu, -572, 150), 40, 150).gameObject.GetComponent<dfLabel>().Text = "Motor Racing";
		Slide(Df<dfLabel>("Thanhphan", menu, -572, 250), 40, 250).gameObject.GetComponent<dfLabel>().Text = "Made by the studio";
		Df<dfSprite>("Ads", menu, 380, 20);
		// The settings panel and, below, the info panel also start at x -572, outside the 480-wide
		// canvas.
		GameObject setting = Slide(Df<dfSprite>("Bg_setting", menu, -572, 109), 40, 109).gameObject;
		Df<dfSprite>("bt_sound", setting, 250, 100);
		Df<dfSprite>("bt_vibrate", setting, 250, 200);
		Df<dfSprite>("bt_oksetting", setting, 150, 400);
		Df<dfSprite>("Bt_setting", menu, 20, 700);
		GameObject info = Slide(Df<dfSprite>("Bg_info", menu, -572, 109), 40, 109).gameObject;
		Df<dfSprite>("bt_close_info", info, 150, 400);
		Df<dfSprite>("Bt_info", menu, 380, 700);
		Df<dfSprite>("Bt_play", menu, 140, 400);
		Df<dfSprite>("Bt_Achievement", menu, 140, 500);
		Df<dfSprite>("Bt_moregame", menu, 140, 600);

		GameObject back = Obj("Back");
		GameObject dialog = Obj("QuitView", back);
		// Deactivated while building, so no OnDisable is sent, and LoadScene does not wake it. Its
		// QuitView script and buttons first awake when BackScrip shows the dialog.
		dialog.SetActive(false);
		back.AddComponent<BackScrip>().quitView = dialog;
		QuitView quit = dialog.AddComponent<QuitView>();
		quit.khungPause = Tex("khungPause", 480, 510);
		quit.banner = new Texture2D[] { Tex("banner1", 420, 252), Tex("banner2", 420, 252), Tex("banner3", 420, 252), Tex("banner4", 420, 252) };
		// YESMENU and NOMENU are children of the dialog, so they are active only while the dialog
		// is shown.
		Button("YESMENU", dialog, 90, 560);
		Button("NOMENU", dialog, 250, 560);
	}

	static void Loading()
	{
		GameObject spinner = Obj("Loading");
		Loading loading = spinner.AddComponent<Loading>();
		loading.tipObject = Df<dfLabel>("Tip", null, 20, 700).gameObject;
	}

	static void ShowR()
	{
		// Setting a component's name renames its object, so this camera becomes the object named
		// ShowR; the other scenes do the same with their own names.
		Camera("Camera").AddComponent<NewBehaviourScript>().name = "ShowR";
		GameObject panel = Obj("InfoMotor");
		InfoMotor info = panel.AddComponent<InfoMotor>();
		info.btBuy1 = Df<dfSprite>("btBuy1", null, 40, 560).gameObject;
		info.btBuy2 = Df<dfSprite>("btBuy2", null, 260, 560).gameObject;
		info.Lock = Df<dfSprite>("Lock", null, 200, 300).gameObject;
		info.lbCoin = Df<dfLabel>("lbCoin", null, 60, 520).gameObject;
		info.lbMoney = Df<dfLabel>("lbMoney", null, 280, 520).gameObject;
		foreach (string bar in new string[] { "InfoHp", "InfoNitro", "InfoSpeed" })
		{
			dfSprite s = Df<dfSprite>(bar, panel, 200, 400);
			// Each bar's atlas gets entries "1" to "5", each 30 wide per step and 12 high; "3",
			// for example, is 90 x 12.
			for (int i = 1; i <= 5; i++) s.Atlas["" + i] = new Vector2(30 * i, 12);
		}
		// The tabs become children in this order. Since a click selects the child's index under
		// the tab strip, TabMelee, TabGun and TabMoto select 0, 1 and 2.
		GameObject tabs = Df<dfTabstrip>("Tabs", null, 0, 80).gameObject;
		Df<dfSprite>("TabMelee", tabs, 0, 0);
		Df<dfSprite>("TabGun", tabs, 160, 0);
		Df<dfSprite>("TabMoto", tabs, 320, 0);
		ShopShowItem shop = tabs.AddComponent<ShopShowItem>();
		// Bare objects with no components, one for each item field of the shop script.
		shop.axe = Obj("axe"); shop.gay = Obj("gay"); shop.kiem = Obj("kiem"); shop.bua = Obj("bua");
		shop.sung1 = Obj("sung1"); shop.sung2 = Obj("sung2"); shop.sung3 = Obj("sung3"); shop.sung4 = Obj("sung4");
		shop.set = Obj("set");
		Df<dfLabel>("Sovang", null, 60, 20);
		Df<dfLabel>("Sotien", null, 300, 20);
		Obj("Moto").AddComponent<MotoShopControl>();
		Button("MENUPLAY", null, 10, 720);
		Button("AGAIN", null, 170, 720);
		Button("PLAY", null, 330, 720);
	}

	/// <summary>
	/// x and z place the box on the road, width runs along x and length along z, and the height is
	/// 1. Trigger boxes report overlaps without blocking.
	/// </summary>
	static GameObject Box(string name, string tag, float x, float z, float width, float length, bool trigger, GameObject parent = null)
	{
		GameObject go = Obj(name, parent, x, 0, z);
		go.tag = tag;
		Collider c = go.AddComponent<Collider>();
		c.size = new Vector3(width, 1, length);
		c.isTrigger = trigger;
		return go;
	}

	static void Gameplay()
	{
		Camera("Camera").AddComponent<NewBehaviourScript>().name = "gameplay";

		// A solid box tagged moto at the origin. BikeControler sets this Rigidbody's velocity
		// every FixedUpdate.
		GameObject moto = Box("Motorcycle", "moto", 0, 0, 1, 2, false);
		moto.AddComponent<Rigidbody>();
		BikeControler bike = moto.AddComponent<BikeControler>();
		moto.AddComponent<VukhiControl>();
		Vukhi weapons = moto.AddComponent<Vukhi>();
		weapons.gay = Obj("gay", moto); weapons.bua = Obj("bua", moto); weapons.ruu = Obj("ruu", moto); weapons.kiem = Obj("kiem", moto);
		weapons.sung1 = Obj("sung1", moto); weapons.sung2 = Obj("sung2", moto); weapons.sung3 = Obj("sung3", moto); weapons.sung4 = Obj("sung4", moto);
		// A trigger child 6 wide and 3 long; as a child, it keeps its offset and moves with the
		// bike.
		Box("phamvitatancong", "phamvitatancong", 0, 0, 6, 3, true, moto);

		CoinInfo coins = Obj("CoinInfo").AddComponent<CoinInfo>();
		coins.font = new Font();
		coins.kill = Tex("kill", 120, 60);
		coins.coinFly = Tex("coinFly", 32, 32);
		coins.saveme = Obj("saveme");
		coins.saveme.SetActive(false);
		Df<dfLabel>("coinlabel", null, 40, 20);

		NitroBot nitro = Obj("NitroBot").AddComponent<NitroBot>();
		nitro.nitrotrang = Tex("nitrotrang", 52, 120);
		// All six bike fields of NitroBot point at the same single bike.
		nitro.moto1 = nitro.moto2 = nitro.moto3 = nitro.moto4 = nitro.moto5 = nitro.moto6 = moto;
		// BikeControler passes nitro pickups to this NitroBot.
		bike.nitroBot = nitro;
		Df<dfSprite>("nitro", null, 428, 58);
		// The blood's alpha stays on the GUI colour for what draws after it, so it comes last.
		Obj("Blood").AddComponent<BloodScrip>().blood = Tex("blood", 480, 800);

		GameObject control = Obj("PauseControl");
		PauseScrip pause = control.AddComponent<PauseScrip>();
		pause.khungPause = Tex("khungPause", 480, 279);
		pause.pause = Tex("pause", 200, 60);
		pause.textQuitGame = Tex("textQuitGame", 300, 60);
		pause.pauseView = Obj("pauseView", control);
		pause.menuView = Obj("menuView", control);
		pause.myGUI = Obj("myGUI", control);
		// The buttons sit under the view objects, so turning a view on or off turns its buttons
		// with it.
		Button("RESUME", pause.pauseView, 320, 300);
		Button("MENU", pause.pauseView, 320, 380);
		Button("RESTART1", pause.pauseView, 320, 460);
		Button("YES", pause.menuView, 90, 460);
		Button("NO", pause.menuView, 250, 460);
		Button("PAUSE", pause.myGUI, 400, 10, 70, 50);

		GameObject over = Obj("GameOver");
		GameObject view = Obj("gameOverView", over);
		// Hidden until GameOverScrip shows it, which happens once, when the state becomes
		// GAME_OVER or GAME_CATCH.
		view.SetActive(false);
		over.AddComponent<GameOverScrip>().gameOverView = view;
		GameObject facebook = Obj("Facebook");
		facebook.AddComponent<TestFacebook>();
		Button("CUP", view, 30, 300);
		Button("SHOP", view, 170, 300);
		Button("FB", view, 310, 300).facebook = facebook.GetComponent<TestFacebook>();
		Button("MAINMENU", view, 170, 400);
		MyCustomButtonVer5 music = Button("MusicButton", view, 30, 500);
		// The object keeps the name MusicButton while nameButton becomes MUSIC; the same split
		// applies to SoundButton and SOUND.
		music.nameButton = "MUSIC";
		MyCustomButtonVer5 sound = Button("SoundButton", view, 310, 500);
		sound.nameButton = "SOUND";

		// Three enemy riders come up from behind, one after another; the taxi drives ahead.
		GameObject explosion = Engine.Prefab("explosion");
		// Prefabs are left out of Engine.objects, so they are never found, run or cleared by a
		// scene load. All three riders and the taxi share these two.
		GameObject hieuungno = Engine.Prefab("hieuungno");
		for (int i = 1; i <= 3; i++)
		{
			// Rider i starts 300*i behind the bike, at z -300, -600 and -900, with x going -2, 2,
			// -2.
			GameObject ai = Box("MotorAI", "motorAI", i == 2 ? 2 : -2, -300 * i, 1, 2, false);
			ai.AddComponent<Rigidbody>();
			MotorEnemyScrip enemy = ai.AddComponent<MotorEnemyScrip>();
			// The wheels sit 0.8 ahead of and behind the rider, and the three lane points sit 1.1
			// ahead at x -0.5, 0 and 0.5.
			enemy.wheelN = Obj("wheelN", ai, 0, 0, 0.8f).transform;
			enemy.wheelB = Obj("wheelB", ai, 0, 0, -0.8f).transform;
			enemy.head = Obj("head", ai, 0, 0.5f, 0.8f).transform;
			enemy.body = Obj("body", ai).transform;
			enemy.tail = Obj("tail", ai, 0, 0, -0.8f).transform;
			enemy.leftPosition = Obj("leftPosition", ai, -0.5f, 0, 1.1f).transform;
			enemy.centerPosition = Obj("centerPosition", ai, 0, 0, 1.1f).transform;
			enemy.rightPosition = Obj("rightPosition", ai, 0.5f, 0, 1.1f).transform;
			enemy.gayL = Obj("gayL", ai);
			enemy.gayR = Obj("gayR", ai);
			enemy.nhanvat = Obj("nhanvat", ai);
			enemy.nhanvat.AddComponent<Animation>();
			enemy.warning = Obj("warning", ai);
			enemy.warning.SetActive(false);
			enemy.explosion = explosion;
			enemy.hieuungno = hieuungno;
			enemy.sound_DeadByStick = Clip("sound_DeadByStick");
		}

		// The taxi starts 150 ahead at x -2. Its wheels are 1.5 from its middle and its checks 2.5
		// ahead.
		GameObject car = Box("Taxi", "enemy", -2, 150, 2, 4, false);
		car.AddComponent<Rigidbody>();
		TaxiScrip taxi = car.AddComponent<TaxiScrip>();
		taxi.wheelBL = Obj("wheelBL", car, -1, 0, -1.5f).transform;
		taxi.wheelBR = Obj("wheelBR", car, 1, 0, -1.5f).transform;
		taxi.wheelNL = Obj("wheelNL", car, -1, 0, 1.5f).transform;
		taxi.wheelNR = Obj("wheelNR", car, 1, 0, 1.5f).transform;
		taxi.leftCheck = Obj("leftCheck", car, -1, 0, 2.5f).transform;
		taxi.centerCheck = Obj("centerCheck", car, 0, 0, 2.5f).transform;
		taxi.rightCheck = Obj("rightCheck", car, 1, 0, 2.5f).transform;
		taxi.denphai = Obj("denphai", car, 1, 0, -2);
		taxi.dentrai = Obj("dentrai", car, -1, 0, -2);
		// The taxi's x limits are -3 to 3, inside the bike's race_left and race_right of -4 and 4.
		taxi.x_gioihan_trai = -3;
		taxi.x_gioihan_phai = 3;
		taxi.explosion = explosion;
		taxi.hieuungno = hieuungno;

		// The tags coin and nitro are the ones BikeControler.OnTriggerEnter picks up, and only
		// trigger boxes reach it.
		GameObject coin = Box("coin", "coin", 0, 120, 1, 1, true);
		coin.AddComponent<QuayVatPham>().y = 90;
		coin.AddComponent<Xoa>();
		GameObject bottle = Box("nitroBottle", "nitro", 0, 200, 1, 1, true);
		bottle.AddComponent<NitroControl>();
		bottle.AddComponent<QuayVatPham>().y = 90;
		Box("slope", "slope", 2, 400, 4, 4, false);
		Box("barrier", "barrier", 3, 300, 2, 1, false).AddComponent<Xoa>();
		Obj("dust").AddComponent<BuiduongControl>();
		GameObject lamp = Obj("light", null, 4, 3, 250);
		// The lamp's WinCutter is handed the MeshRenderer added to the same object.
		lamp.AddComponent<WinCutter>().meshRenderer = lamp.AddComponent<MeshRenderer>();
	}

	static void Achievement()
	{
		Obj("Achievement").AddComponent<NewBehaviourScript>().name = "Achievement";
		GameObject button = Obj("BackButton");
		GUITexture texture = button.AddComponent<GUITexture>();
		MainMenuBtns back = button.AddComponent<MainMenuBtns>();
		// The only control in this scene; its script is given Menu as the level to load.
		back.levelToLoad = "Menu";
		back.normalTexture = Tex("normalTexture", 120, 60);
		back.rollOverTexture = Tex("rollOverTexture", 120, 60);
		texture.texture = back.normalTexture;
		// The engine's hover test compares pixelInset directly with the mouse in screen pixels (y
		// up), so this is a 120 x 60 area near the bottom left.
		texture.pixelInset = new Rect(20, 20, 120, 60);
	}
}
