/*
 * Sets player state on MotoState, loads the loading or showroom scene, waits, and then reads back
 * labels, sprites, rotations and which named objects exist. It covers the tip and bike fallback on
 * the loading screen, the bike panel with its prices and lock, and the weapon and bike tabs.
 */
using UnityEngine;
using Xunit;

public class ShowroomTests : World
{
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	[Fact]
	public void LoadingShowsATipFallsBackToAnOwnedBikeAndLoadsTheNextScene()
	{
		MotoState.state_moto = 3;
		MotoState.NameScreen = "gameplay";
		Engine.LoadScene("Loading");
		Play("wait 0.5");
		// Bike 3 is selected before loading, and after half a second it has fallen back to 1.
		Assert.Equal(1, MotoState.state_moto);
		Assert.StartsWith("Tip: ", Find<dfLabel>("Tip").Text);
		Assert.NotEqual(Quaternion.identity, GameObject.Find("Loading").transform.rotation);
		// Gameplay is loaded 1.1 s after the loading scene started.
		Play("wait 0.6");
		Assert.Equal("gameplay", Application.loadedLevelName);
		MotoState.check_hien_tip = false;
		Engine.LoadScene("Loading");
		Play("wait 0.1");
		Assert.False(Shown("Tip"));
	}

	[Fact]
	public void BikePanelShowsStatsPricesAndBuyButtonsOrTheLock()
	{
		MotoState.state_moto = 6;
		Engine.LoadScene("ShowR");
		Play("wait 0.1");
		// For bike 6 the panel shows 55,000 coins and 200 money, a 150 by 12 speed bar, the lock
		// and both buy buttons.
		Assert.Equal("55,000", Find<dfLabel>("lbCoin").Text);
		Assert.Equal("200", Find<dfLabel>("lbMoney").Text);
		Assert.Equal(new Vector2(150, 12), Find<dfSprite>("InfoSpeed").Size);
		Assert.True(Shown("Lock") && Shown("btBuy1") && Shown("btBuy2"));
		// Switching the panel to bike 1 shows health sprite "1" and hides the lock and both buy
		// buttons.
		Find<InfoMotor>("InfoMotor").GetInfo(1);
		Assert.Equal("1", Find<dfSprite>("InfoHp").SpriteName);
		Assert.False(Shown("Lock") || Shown("btBuy1") || Shown("btBuy2"));
	}

	[Fact]
	public void WeaponTabsShowMeleeGunsOrNothingAndTheBikeTurns()
	{
		MotoState.gold = 1234567;
		MotoState.dola = 1000;
		Engine.LoadScene("ShowR");
		Play("wait 0.1");
		// Amounts are formatted with comma thousands separators: 1234567 becomes 1,234,567.
		Assert.Equal("1,234,567", Find<dfLabel>("Sovang").Text);
		Assert.Equal("1,000", Find<dfLabel>("Sotien").Text);
		Assert.True(Shown("axe") && !Shown("sung1"));
		Play("click TabGun", "wait 0.1");
		Assert.True(Shown("sung4") && !Shown("bua"));
		Play("click TabMoto", "wait 0.1");
		// The bike tab hides the weapons and set objects and leaves the bike turning.
		Assert.False(Shown("axe") || Shown("sung1") || Shown("set"));
		Assert.NotEqual(Quaternion.identity, GameObject.Find("Moto").transform.rotation);
	}
}
