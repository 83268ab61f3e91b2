/*
 * Drives the gameplay, showroom and loading scenes with scripted waits, screen taps and direct
 * calls, then checks object positions, health, counters, drawn GUI items and lines in the engine
 * report. Each test starts from the fresh world that the base constructor builds. Most tests begin
 * with Race, which loads the gameplay scene and runs one short step so its objects can be found
 * and moved. Bullet and the nitro pickup are bare trigger colliders, identified only by their
 * tags.
 */
using UnityEngine;
using Xunit;

public class RaceTests : World
{
	/// <summary>
	/// Returns the bike on the object named Motorcycle after one 0.02 s step; calling it again
	/// reloads the scene, which the high score test uses to check that the score survives a new
	/// race.
	/// </summary>
	static BikeControler Race()
	{
		Engine.LoadScene("gameplay");
		Play("wait 0.02");
		return Find<BikeControler>("Motorcycle");
	}

	/// <summary>
	/// GameObject.Find returns null for an object that is missing or inactive, so hidden and
	/// removed objects both count as not shown.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	/// <summary>
	/// The object must exist, because a null result from Find makes the position write throw.
	/// </summary>
	static void Put(string name, float x, float y, float z) { GameObject.Find(name).transform.position = new Vector3(x, y, z); }

	/// <summary>
	/// The rider and taxi tests expect their scripts to react to this tag on contact; the rider
	/// test also checks that the bullet is gone afterwards.
	/// </summary>
	static GameObject Bullet(Vector3 at)
	{
		GameObject bullet = new GameObject("bullet");
		bullet.tag = "bullet";
		bullet.transform.position = at;
		bullet.AddComponent<Collider>().isTrigger = true;
		return bullet;
	}

	[Fact]
	public void ShowroomButtonsReloadTheShowroomOrPlayThroughLoading()
	{
		Engine.LoadScene("ShowR");
		// After this tap the report holds one "level ShowR" line, and the next two taps raise the
		// count to three, so each of those taps reloads the showroom.
		Play("wait 0.1", "tap 400 600", "wait 1");
		Assert.Single(Engine.report.FindAll(l => l == "level ShowR"));
		Play("tap 80 750", "wait 1", "tap 240 750", "wait 2");
		Assert.Equal(3, Engine.report.FindAll(l => l == "level ShowR").Count);
		Assert.True(Reported("level Loading"));
		// The switch from Loading to gameplay happens between 0.6 s and 2.1 s after the tap.
		Play("tap 400 750", "wait 0.6");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 1.5");
		Assert.Equal("gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void EnemyRiderWarnsCatchesUpSwingsAndDiesToTheBikesSwings()
	{
		BikeControler bike = Race();
		MotorEnemyScrip rider = Find<MotorEnemyScrip>("MotorAI");
		Play("wait 1");
		Assert.True(Shown("warning"));
		Assert.True(rider.rigidbody.velocity.z > 65);
		// After six more seconds the bike has 60 health and a vibration has been reported, so the
		// rider has caught up and struck it.
		Play("wait 6");
		Assert.Equal(60, bike.hp);
		Assert.True(Reported("vibrate the phone vibrates"));
		// Places the rider 2 units to the left of the bike, slows it and raises the bike's health
		// to 1000, so one swing can be read off as 1000 to 960, which is 40.
		Put("MotorAI", -2, 0, bike.transform.position.z);
		rider.speed = 40;
		bike.hp = 1000;
		Play("wait 0.5");
		Assert.True(Find<Animation>("nhanvat").IsPlaying("danhgayphai") && Shown("gayR") && !Shown("gayL"));
		Assert.Equal(960, bike.hp);
		// The rider is still active after two bike swings and dies on the third.
		Play("tap 240 200", "wait 0.6", "tap 240 200", "wait 0.6");
		Assert.True(rider.gameObject.activeInHierarchy);
		Play("tap 240 200", "wait 0.2");
		Assert.Equal(1, MotoState.kill);
		Assert.Equal(1, Find<CoinInfo>("CoinInfo").hit);
		// A kill both raises the static kill count and the CoinInfo hit count and draws a "kill"
		// item that has a width.
		Assert.Contains(GUI.draws, d => d.what == "kill" && d.rect.width > 0);
		Play("wait 1");
		Assert.False(rider.gameObject.activeInHierarchy);
	}

	[Fact]
	public void EnemyRiderDiesToABulletFallsAwayAndIsPutBackOrRemoved()
	{
		BikeControler bike = Race();
		GameObject rider = GameObject.Find("MotorAI");
		// SetVitri with 280 puts the rider at z -20; after a later call with 400 the tag reads
		// motorAI.
		rider.SendMessage("SetVitri", 280);
		Assert.Equal(-20, rider.transform.position.z);
		Bullet(rider.transform.position);
		Play("wait 0.04");
		Assert.False(Shown("bullet"));
		Assert.Equal(1, MotoState.kill);
		Assert.Equal(1, Find<CoinInfo>("CoinInfo").hit);
		rider.SendMessage("SetVitri", 400);
		Assert.Equal("motorAI", rider.tag);
		rider.GetComponent<MotorEnemyScrip>().Reset();
		Play("wait 0.02");
		Assert.True(rider.activeInHierarchy);
		// Dropping the rider to y -3 deactivates it within one 0.02 s step.
		Put("MotorAI", -2, -3, 100);
		Play("wait 0.02");
		Assert.False(rider.activeInHierarchy);
	}

	// The rider's sideways velocity once a car is ahead of it, in a fresh race.
	static float Steer(float riderX, float taxiX, float taxiZ, float bikeX)
	{
		Race();
		Put("Taxi", taxiX, 0, taxiZ);
		Put("MotorAI", riderX, 0, -8);
		Put("Motorcycle", bikeX, 0, -8);
		// Only the sign of the x velocity is used; rider, car and bike all start at z -8 unless a
		// z is given for the car.
		Play("wait 0.06");
		return Find<Rigidbody>("MotorAI").velocity.x;
	}

	[Fact]
	public void EnemyRiderSteersAwayFromWhatIsAheadUnlessTheBikeIsThereAndWithACrossingCar()
	{
		// A car straight ahead at x 1 sends the rider toward negative x, and a car at x -1 sends
		// it toward positive x.
		Assert.True(Steer(1, 1, 0, 40) < 0);
		Assert.True(Steer(-1, -1, 0, 40) > 0);
		// With the bike at x -0.5, the rider at x -3 moves toward negative x, even though the car
		// directly ahead is also at x -3.
		Assert.True(Steer(-3, -3, 0, -0.5f) < 0);
		// A car at greater x and level with the rider at z -8 still gives a positive velocity.
		Assert.True(Steer(-3.5f, -1.5f, -8, 40) > 0);
	}

	[Fact]
	public void TaxiSwervesBetweenItsLimitsEverySixSecondsBlinkingBefore()
	{
		Race();
		GameObject taxi = GameObject.Find("Taxi");
		// Moves the ramp far off to the side and ahead so that turning away from it does not
		// disturb the timed swerve.
		Put("slope", 100, 0, 400);
		Play("wait 1");
		Assert.Equal(3, taxi.transform.position.x);
		bool blinked = false;
		// 270 steps of 0.02 s make 5.4 s, 6.4 s in total; dentrai must appear at some point, and
		// denphai must stay hidden after the sixth step.
		for (int i = 0; i < 270; i++)
		{
			Play("wait 0.02");
			blinked |= Shown("dentrai");
			Assert.False(Shown("denphai") && i > 5);
		}
		Assert.True(blinked);
		Assert.Equal(-3, taxi.transform.position.x);
	}

	[Fact]
	public void TaxiTurnsFromARampAhead()
	{
		Race();
		// A ramp at x -2 and z 200 gives the taxi a negative x velocity within 0.04 s, and after a
		// second it is still within x -3 to 3.
		Put("slope", -2, 0, 200);
		Play("wait 0.04");
		Assert.True(Find<Rigidbody>("Taxi").velocity.x < 0);
		Play("wait 1");
		Assert.InRange(GameObject.Find("Taxi").transform.position.x, -3, 3);
	}

	[Fact]
	public void TaxiLosesHealthByGunLevelAndBlowsUpWhenShotDownOrFallen()
	{
		Race();
		TaxiScrip taxi = Find<TaxiScrip>("Taxi");
		// With gun level 2 a bullet takes 75 health, 200 to 125; at level 4 one bullet removes the
		// taxi from 125.
		taxi.hp = 200;
		MotoState.state_hotWeapon = 2;
		Bullet(taxi.transform.position);
		Play("wait 0.04");
		Assert.Equal(125, taxi.hp);
		MotoState.state_hotWeapon = 4;
		Bullet(taxi.transform.position);
		Play("wait 0.04");
		Assert.False(Shown("Taxi"));
		Assert.Equal(1, Find<CoinInfo>("CoinInfo").hit);
		Assert.True(Reported("vibrate the phone vibrates"));
		Engine.LoadScene("gameplay");
		Play("wait 0.02");
		GameObject.Find("Taxi").SendMessage("SetVitri", 10);
		Assert.Equal(160, GameObject.Find("Taxi").transform.position.z);
		// Dropping the taxi to y -4 removes it within one step, and the hit count stays 0, unlike
		// when it is shot down.
		Put("Taxi", 0, -4, 160);
		Play("wait 0.02");
		Assert.False(Shown("Taxi"));
		Assert.Equal(0, Find<CoinInfo>("CoinInfo").hit);
	}

	[Fact]
	public void BikeRidesPicksUpCoinAndNitroAndEndsTheGameWhenHealthRunsOut()
	{
		BikeControler bike = Race();
		// After 3.5 s of riding the bike has gone past 130 distance and picked up one coin; the
		// label shows it and its font grows past 18.
		Play("wait 3.5");
		Assert.True(MotoState.distance > 130);
		Assert.Equal(1, MotoState.coin);
		Play("wait 1");
		Assert.Equal("1", Find<dfLabel>("coinlabel").Text);
		Assert.True(Find<dfLabel>("coinlabel").Font.FontSize > 18);
		Play("wait 1");
		Assert.Equal(20, bike.nitroPercent);
		Play("wait 0.5");
		// The gauge sprite reads 0.16 to three decimals, not the 0.20 that the percent showed half
		// a second earlier.
		Assert.Equal(0.16f, Find<dfSprite>("nitro").FillAmount, 3);
		MotoState.check_vibrate = false;
		// Clears the report so that earlier vibrations cannot satisfy the check that none happens
		// while vibration is off.
		Engine.report.Clear();
		bike.IsAttacked(40);
		Play("wait 0.3");
		Assert.Contains(GUI.draws, d => d.what == "blood" && d.alpha > 0);
		Assert.DoesNotContain("vibrate the phone vibrates", Engine.report);
		MotoState.check_vibrate = true;
		// Once vibration is on again, 40 and then 60 damage end the game and report a vibration.
		bike.IsAttacked(60);
		Assert.True(Reported("vibrate the phone vibrates"));
		Assert.Equal(GameOverScrip.GAME_OVER, GameOverScrip.state);
	}

	[Fact]
	public void NitroGaugeNeverPassesFull()
	{
		BikeControler bike = Race();
		// A red pickup tagged nitrodo touched at 90 leaves the gauge at 100, not above it.
		bike.nitroPercent = 90;
		GameObject red = new GameObject("red");
		red.tag = "nitrodo";
		red.AddComponent<Collider>().isTrigger = true;
		red.transform.position = bike.transform.position;
		Play("wait 0.3");
		Assert.Equal(100, bike.nitroPercent);
	}

	[Fact]
	public void ATapSwingsTheColdWeaponUntilItsSwingsRunOut()
	{
		// Set before Race, because the weapon objects shown in the scene (ruu and sung3 here)
		// follow these states.
		MotoState.state_coldWeapon = 2;
		MotoState.state_hotWeapon = 3;
		BikeControler bike = Race();
		Assert.True(Shown("ruu") && Shown("sung3") && !Shown("gay") && !Shown("sung1"));
		Play("tap 240 400");
		Assert.True(VukhiControl.Attack && bike.attackMotor);
		Play("wait 0.6");
		Assert.False(VukhiControl.Attack || bike.attackMotor);
		// Five more taps make six swings in all, after which the weapon state is CAMTAY.
		for (int i = 1; i < 6; i++) Play("tap 240 400", "wait 0.6");
		Assert.Equal(VukhiControl.CAMTAY, VukhiControl.state);
	}

	[Fact]
	public void PauseStopsTimeAndItsMenuResumesAsksRestartsOrLeaves()
	{
		BikeControler bike = Race();
		Play("tap 435 35");
		float z = bike.transform.position.z;
		Play("wait 1");
		Assert.Equal(z, bike.transform.position.z);
		Assert.Equal(1, Find<PauseScrip>("PauseControl").state);
		// Pausing holds the bike's z for a full second and shows a banner, which the resume tap at
		// 390 330 hides again.
		Assert.True(BikeControler.check_ad_banner && Reported("android vn.dev.util.lib.StartBanner.BannerWrapper.loadBanner(currentActivity, 5, 1)"));
		Play("tap 390 330", "wait 0.1");
		Assert.True(bike.transform.position.z > z);
		Assert.False(BikeControler.check_ad_banner);
		MotoState.check_ads = false;
		Engine.report.Clear();
		// With ads off, 390 410 opens state 2 and 320 490 goes back to 1, and no banner load is
		// reported.
		Play("tap 435 35", "tap 390 410");
		Assert.Equal(2, Find<PauseScrip>("PauseControl").state);
		Play("tap 320 490");
		Assert.Equal(1, Find<PauseScrip>("PauseControl").state);
		Assert.DoesNotContain(Engine.report, l => l.Contains("loadBanner"));
		Play("tap 390 490", "wait 0.6");
		// The report was cleared earlier, so this counts only the restart from the pause menu, and
		// the time scale is back to 1.
		Assert.Single(Engine.report.FindAll(l => l == "level gameplay"));
		Assert.Equal(1, Time.timeScale);
		MotoState.gold = 777;
		// Leaving for Menu saves gold to PlayerPrefs, so 777 is read back under "gold".
		Play("wait 1", "tap 435 35", "tap 390 410", "tap 160 490", "wait 0.6");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(777, PlayerPrefs.GetInt("gold", 0));
	}

	[Fact]
	public void GameOverKeepsTheHighScoreAndItsButtonsReportShareToggleAndLeave()
	{
		MotoState.highScore = 30;
		BikeControler bike = Race();
		Play("wait 1");
		bike.IsAttacked(100);
		Play("wait 0.1");
		Assert.True(Shown("gameOverView") && Shown("saveme"));
		// The high score rises from 30 to 40; the taps that follow report the leaderboard, the
		// share and its toast, and turn sound and vibration off.
		Assert.Equal(40, MotoState.highScore);
		Play("tap 100 330");
		Assert.True(Reported("social signed in") && Reported("social score 40 reported to YOUR_LEADERBOARD_ID"));
		Assert.True(Reported("social leaderboard YOUR_LEADERBOARD_ID: best 40"));
		Play("tap 380 330");
		Assert.True(Reported("android vn.sunnet.lib.FacebookShare.postScoreToFacebook(currentActivity, 40)"));
		GameObject.Find("Facebook").SendMessage("OnFacebookShareSuccess", "ok");
		Assert.True(Reported("android vn.sunnet.lib.FacebookShare.showToast(currentActivity, Share successful!)"));
		Play("tap 100 530", "tap 380 530");
		Assert.False(MotoState.check_sound || MotoState.check_vibrate);
		Assert.Equal("musicbutton_rollover", Find<MyCustomButtonVer5>("MusicButton").normalTexture.name);
		Assert.True(Reported("music nen stops"));
		Play("tap 240 330", "wait 1");
		Assert.Equal("ShowR", Application.loadedLevelName);
		// The new race still has 40 as the high score, so the score is kept across scenes.
		Race();
		Play("wait 0.5");
		Assert.Equal(40, MotoState.highScore);
		GameOverScrip.state = GameOverScrip.GAME_OVER;
		Play("wait 0.1", "tap 240 430", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void RoadPropsGoAwayBehindTheBikeSpinFollowAndFlicker()
	{
		BikeControler bike = Race();
		Put("nitroBottle", 3, 0, 200);
		// Makes the barrier collider a trigger. Within half a second the light's colour changes,
		// the bottle turns and the dust sits 2 units ahead of the bike.
		Find<Xoa>("barrier").SetTrigger(true);
		Assert.True(GameObject.Find("barrier").collider.isTrigger);
		Color light = Find<MeshRenderer>("light").material.color;
		Play("wait 0.5");
		Assert.NotEqual(light, Find<MeshRenderer>("light").material.color);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("nitroBottle").transform.rotation);
		Assert.Equal(bike.transform.position.z + 2, GameObject.Find("dust").transform.position.z);
		// Both props still exist after 5 s and are gone 3 s later, once the bike has left them
		// behind.
		Play("wait 5");
		Assert.True(Shown("barrier") && Shown("nitroBottle"));
		Play("wait 3");
		Assert.False(Shown("barrier") || Shown("nitroBottle"));
	}
}
