// The rules and branches that the levels rest on.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// These tests set manager fields or enable buttons directly, to reach branches that normal play
/// passes quickly or never hits.
/// </summary>
public class RuleTests : GameTest
{
	[Fact]
	public void ADisabledButtonIgnoresTaps()
	{
		Reach(2);
		// On arriving at the wash level only btn1 is usable. The soap tap is therefore logged as
		// disabled, the brush stays at the origin and counter_ForBtn stays at 1.
		Play("tap btn2 play_soap\nwait 1.1");
		Assert.Contains("btn2 is disabled", Output);
		AssertAt("brush", 0, 0);
		Assert.Equal(1, GameManager.Instance.counter_ForBtn);
	}

	[Fact]
	public void ADragOutsideAStepsBoxChangesNothing()
	{
		Reach(4);
		// A drag to (3, -2) never touches the dust, so its alpha stays 1 and flag_ForEObjects
		// stays set while the blower is held.
		Play("tap btn1 tabbed_OnBlowerBtn\nwait 1.1\npress blower\nmove 3 -2 0.5\nmove 3 -2 1");
		Assert.Equal(1, Sprite("dust").color.a);
		Assert.True(GameManager.Instance.flag_ForEObjects);
		Play("release");
		AssertAt("blower", -3.960103f, -2.515777f);
	}

	// Welding one crack of two hides that crack's arrow on the selected truck, and welding goes on.
	[Theory]
	[InlineData(1, "Arrow1", "Arrow2")]
	[InlineData(2, "Arrow3", "Arrow4")]
	[InlineData(3, "Arrow5", "Arrow6")]
	[InlineData(4, "Arrow7", "Arrow8")]
	[InlineData(5, "Arrow9", "Arrow10")]
	public void CollisionScriptHidesTheArrowsOfTheSelectedTruck(int truck, string welded, string other)
	{
		// c3 is moved out of reach so the drag welds only one crack. The welder is not released,
		// which keeps flag_ForWelder set and btn2 disabled.
		Reach(3, truck);
		Find("c3").transform.position = new Vector3(5, 5, 0);
		Play("tap btn1 tabbed_OnWeldingBtn\nwait 1.1\npress welder\nmove 0 0 0.5\nmove 0 0 2.5");
		Assert.Equal(0, Sprite(welded).color.a);
		Assert.Equal(1, Sprite(other).color.a);
		Assert.True(GameManager.Instance.flag_ForWelder);
		Assert.False(Enabled("btn2"));
	}

	[Theory]
	[InlineData(1, "t1_back1", 5, 13)]
	[InlineData(2, "t2_back3", 14, 22)]
	[InlineData(3, "t4_back7", 32, 40)]
	[InlineData(4, "t3_back5", 23, 31)]
	[InlineData(5, "t5_back9", 41, 49)]
	public void ARimChangeWrapsAfterTheTrucksLastRim(int truck, string wheel, int first, int last)
	{
		Reach(3, truck);
		// Enabling btn2 directly skips the welding. Each tap moves the wheel one rim up the
		// truck's range. For truck 1, nine taps go from 5 to 13 and the tenth wraps back to 5.
		Find("btn2").GetComponent<tk2dButton>().enabled = true;
		for (int rim = first; rim <= last; rim++)
		{
			Play("tap btn2 tabbed_OnRimBtn");
			Assert.Equal("tyre_rimBack" + rim, Sprite(wheel).spriteName);
		}
		Play("tap btn2 tabbed_OnRimBtn");
		Assert.Equal("tyre_rimBack" + first, Sprite(wheel).spriteName);
	}

	[Fact]
	public void PumpHandleBranches()
	{
		Reach(3);
		// Pump sets the tab counter and re-enables the handle before every tap, so each counter
		// branch can be entered on its own.
		void Pump(int tab)
		{
			GameManager.Instance.counter_handleBtnTab = tab;
			Find("pump_handle").GetComponent<tk2dButton>().enabled = true;
			Play("tap pump_handle phandle_btn");
		}
		// After a tap at counter 0 the handle is disabled. A second tap during the wait is only
		// logged, and the counter stays 1 until the handle returns to 0.84 and is enabled again.
		Pump(0);
		Play("tap pump_handle phandle_btn\nwait 1");
		Assert.Contains("pump_handle is disabled", Output);
		Assert.Equal(1, GameManager.Instance.counter_handleBtnTab);
		Play("wait 1.1");
		Assert.Equal(0.84f, Find("pump_handle").transform.localPosition.y, 3);
		Assert.True(Enabled("pump_handle"));
		// At 3 the pump moves and the handle comes back. At 6 the handle stays disabled. At 7 the
		// level ends with the next button and the star effect.
		Pump(3);
		Play("wait 1.1");
		AssertAt("pump", -1.546f, -2.367f);
		Assert.True(Enabled("pump_handle"));
		Pump(6);
		Assert.False(Enabled("pump_handle"));
		Pump(7);
		Play("wait 1.1");
		AssertAt("next_btn", 3.039899f, 1.092002f);
		Assert.True(Find("star1").GetComponent<ParticleSystem>().isPlaying);
	}

	[Fact]
	public void ShowUnityAdFallsBackToTheAdMobInterstitial()
	{
		// With the Unity id cleared, Next falls back to the interstitial. The show count goes from
		// 1 (Reach's play tap) to 2, and Retry adds a third.
		Find("TsAdsManager").GetComponent<TsAdsManager>().PSUnityID = "";
		Reach(6);
		Play("tap next_btn tabbed_Next");
		Assert.DoesNotContain("Unity Ads", Output);
		Assert.Equal(2, Regex.Matches(Output, "AdMob interstitial example-interstitial-id shows").Count);
		Play("tap retry_btn tabbed_OnRetry\nwait 0.1");
		Assert.Equal(3, Regex.Matches(Output, "AdMob interstitial example-interstitial-id shows").Count);
	}

	[Fact]
	public void AnIPhoneGetsTheAppleAdIdsAndStorePage()
	{
		// The platform is set before the first wait, so the menu's scripts already read
		// IPhonePlayer when they start.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Play("wait 0.1\ntap rate rateus");
		Assert.Contains("AdMob banner example-ios-banner-id shows at Bottom", Output);
		Assert.Contains("OpenURL itms-apps://example.invalid/trucks", Output);
		Reach(6);
		Assert.Contains("AdMob interstitial example-ios-interstitial-id shows", Output);
		Play("tap next_btn tabbed_Next");
		Assert.Contains("Unity Ads: an ad shows for example-ios-unity-game-id", Output);
	}

	// The rim last shown in the repair level shows in the coloring and sticker levels,
	// after the truck's last rim (nine taps) too.
	[Theory]
	[InlineData(1, "t1_back1", 2, 6)]
	[InlineData(2, "t2_back3", 2, 15)]
	[InlineData(3, "t4_back7", 2, 33)]
	[InlineData(4, "t3_back5", 2, 24)]
	[InlineData(5, "t5_back9", 2, 42)]
	[InlineData(1, "t1_back1", 9, 13)]
	[InlineData(2, "t2_back3", 9, 22)]
	[InlineData(3, "t4_back7", 9, 40)]
	[InlineData(4, "t3_back5", 9, 31)]
	[InlineData(5, "t5_back9", 9, 49)]
	public void TheChosenRimShowsInColoringAndStickers(int truck, string wheel, int taps, int rim)
	{
		Reach(3, truck);
		Find("btn2").GetComponent<tk2dButton>().enabled = true;
		// Two taps leave the wheel one rim past the first, and nine taps leave it on the last.
		// Scenes 5 and 6 are then loaded directly, and each must still show that rim.
		Play(string.Concat(Enumerable.Repeat("tap btn2 tabbed_OnRimBtn\n", taps)) + "tap next_btn tabbed_nextForLevel4\nwait 0.1");
		Application.LoadLevel(5);
		Play("wait 0.1");
		Assert.Equal("tyre_rimBack" + rim, Sprite(wheel).spriteName);
		Application.LoadLevel(6);
		Play("wait 0.1");
		Assert.Equal("tyre_rimBack" + rim, Sprite(wheel).spriteName);
	}
}
