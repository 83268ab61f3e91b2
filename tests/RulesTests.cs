/*
 * Checks three rules without playing a scene: the point-in-rectangle test with its flipped y, the
 * flight of a picked coin to the counter, and saving the player's groups followed by a single
 * read-back when the game starts.
 */
using UnityEngine;
using Xunit;

public class RulesTests : World
{
	[Fact]
	public void OverlapTesterFlipsYAndIncludesTheEdges()
	{
		Rect r = new Rect(100, 100, 50, 50);
		// With 800 as the last argument, y is flipped as 800 - y: (100,700) becomes (100,100), a
		// corner, and (150,650) becomes (150,150), the far corner, so both edges count, while
		// 649.9 gives 150.1, which is outside.
		Assert.True(OverlapTester.pointInRectangle(r, new Vector2(100, 700), 800));
		Assert.True(OverlapTester.pointInRectangle(r, new Vector2(150, 650), 800));
		Assert.False(OverlapTester.pointInRectangle(r, new Vector2(99.9f, 700), 800));
		Assert.False(OverlapTester.pointInRectangle(r, new Vector2(150, 649.9f), 800));
		Assert.False(OverlapTester.pointInRectangle(r, new Vector2(120, 120), 800));
		Screen.SetResolution(960, 1600, true);
		// At a screen height of 1600, the point (200,1400) is consistent with both coordinates
		// being halved before the flip, which gives the corner (100,100).
		Assert.True(OverlapTester.pointInRectangle(r, new Vector2(200, 1400), 800));
	}

	[Fact]
	public void APickedCoinReachesTheCounterWithinASecond()
	{
		CoinObject coin = new CoinObject();
		// At most 50 steps of 0.02 s, one second in all, for the coin to reach state 2.
		for (int i = 0; i < 50 && coin.GetState() != 2; i++) coin.Update(0.02f);
		Assert.Equal(2, coin.GetState());
		Assert.True(coin.y < 100);
	}

	[Fact]
	public void SavedGroupsAreReadBackOnceWhenTheGameStarts()
	{
		MotoState.gold = 321; MotoState.coin = 4; MotoState.kill = 5; MotoState.nitro = 6; MotoState.highScore = 700;
		MotoState.check_sound = false; MotoState.check_vibrate = false; MotoState.dola = 90; MotoState.check_ads = false;
		for (int group = 4; group <= 7; group++) LoadInfo.SaveInfo(group);
		// Restores MotoState's statics to their declared values, so the values checked below can
		// only come from the saved groups 4 to 7.
		Fresh(typeof(MotoState).Assembly);
		new GameObject("LoadInfo").AddComponent<LoadInfo>();
		Assert.Equal(new object[] { 321, 4, 5, 6, 700, false, false, 90, false }, new object[] { MotoState.gold, MotoState.coin,
			MotoState.kill, MotoState.nitro, MotoState.highScore, MotoState.check_sound, MotoState.check_vibrate, MotoState.dola, MotoState.check_ads });
		MotoState.gold = 1;
		// A second LoadInfo leaves gold at 1 and does not read the saved 321 again.
		new GameObject("LoadInfo").AddComponent<LoadInfo>();
		Assert.Equal(1, MotoState.gold);
	}
}
