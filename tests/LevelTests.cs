// One test a job: each level played as a player would, from its buttons.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts from the fresh main menu that the GameTest constructor sets up. Reach skips
/// ahead to later levels, so each test covers one level's steps and its move on to the next.
/// </summary>
public class LevelTests : GameTest
{
	[Fact]
	public void MainMenuStarts()
	{
		// A wait of just over a second lets the menu's scripts run before the music, the positions
		// and the ad requests are checked.
		Play("wait 1.1");
		Assert.True(Find("BgSound").GetComponent<AudioSource>().isPlaying);
		AssertAt("truck", -2.29f, -1.084188f);
		AssertAt("rate", 1.649709f, -2.64f);
		// Output holds all console text since the test began, so these three lines show the
		// banner, the interstitial load and the cached interstitial requested during menu
		// start-up.
		Assert.Contains("AdMob banner example-banner-id shows at Bottom", Output);
		Assert.Contains("AdMob interstitial example-interstitial-id loads", Output);
		Assert.Contains("Chartboost caches an interstitial at Default", Output);
	}

	[Fact]
	public void RateOpensTheStorePageUnlessTheExitDialogIsUp()
	{
		// The flag is set straight on the manager before the tap, so the first tap must leave no
		// OpenURL line. Clearing the flag lets the second tap through.
		GameManager.Instance.b_ExitDialogEnable = true;
		Play("wait 0.1\ntap rate rateus");
		Assert.DoesNotContain("OpenURL", Output);
		GameManager.Instance.b_ExitDialogEnable = false;
		// No wait is needed here, because the menu scene is already running from the first
		// commands.
		Play("tap rate rateus");
		Assert.Contains("OpenURL market://details?id=com.example.trucks", Output);
	}

	[Fact]
	public void MoreGamesOpensThePublisherPage()
	{
		Play("wait 0.1\ntap more LoadMoreFun");
		Assert.Contains("OpenURL market://search?q=pub:Sample Publisher A", Output);
	}

	[Fact]
	public void PlayAndPickATruck()
	{
		// Tapping play moves from scene 0 to scene 1 and shows an interstitial on the way. The
		// truck tap then loads scene 2, and the picked truck's sprite is carried into it.
		Play("wait 0.1\ntap play play_game\nwait 0.1");
		Assert.Equal(1, Engine.Level);
		Assert.Contains("AdMob interstitial example-interstitial-id shows", Output);
		Play("tap truck4 selected_truck 4\nwait 0.1");
		Assert.Equal(2, Engine.Level);
		Assert.Equal("truck4", Sprite("truck").spriteName);
	}

	[Fact]
	public void WashToTheNextLevel()
	{
		// Reach(2) stops at the wash level without loading another scene, because it loads a level
		// directly only when the level is above 2.
		Reach(2);
		// Each tool step is a button tap, a wait, then a press, moves and a release on the tool. A
		// dust alpha at or below zero shows the water pass is done.
		Play("tap btn1 play_water\nwait 1.1\npress watergun\nmove 0 0 0.5\nmove 0 0 2.5\nrelease\nwait 1.1");
		Assert.True(Sprite("dust").color.a <= 0);
		// The brush button is tapped after the soap button and given time before the brush is
		// dragged. This pass brings the bubbles to full alpha.
		Play("tap btn2 play_soap\nwait 1.1\ntap brush tabbed_Onbrush\nwait 2.6\npress brush\nmove 0 0 0.5\nmove 0 0 4.5\nrelease\nwait 1.1");
		Assert.True(Sprite("soap_bubbles").color.a >= 1);
		// Drying needs no drag: the wait alone takes the bubbles to zero alpha and starts the star
		// effect.
		Play("tap btn3 play_dryBrush\nwait 3.5");
		Assert.Equal(0, Sprite("soap_bubbles").color.a);
		Assert.True(Find("estar1").GetComponent<ParticleSystem>().isPlaying);
		AssertAt("next_btn", 3.039899f, 1.092002f);
		Play("tap next_btn tabbed_nextForLevel3\nwait 0.1");
		Assert.Equal(3, Engine.Level);
	}

	[Fact]
	public void RepairToTheNextLevel()
	{
		// Truck 1 is the default, so the wheel checked below is t1_back1.
		Reach(3);
		Play("tap btn1 tabbed_OnWeldingBtn\nwait 1.1\npress welder\nmove 0 0 0.5\nmove 0 0 2.5\nrelease\nwait 1.1");
		// Both cracks below zero alpha show that the one drag welded each of them.
		Assert.True(Sprite("c1").color.a < 0 && Sprite("c3").color.a < 0);
		AssertAt("welder", 6.3967f, -0.91f);
		// btn2 is tapped once, so truck 1's wheel shows its first rim, 5, before the pump is
		// dragged into place.
		Play("tap btn2 tabbed_OnRimBtn\ntap btn3 tabbed_OnPumpBtn\nwait 1.1\npress pump\nmove 0 0 0.5\nrelease");
		Assert.Equal("tyre_rimBack5", Sprite("t1_back1").spriteName);
		AssertAt("pump", -2.950116f, -2.275651f);
		// Eight handle taps, each followed by a wait of just over two seconds, bring the pump to
		// its end position and show the next button.
		Play(string.Join("\n", Enumerable.Repeat("tap pump_handle phandle_btn\nwait 2.1", 8)));
		AssertAt("pump", 3.4697f, -5.0488f);
		AssertAt("next_btn", 3.039899f, 1.092002f);
		Play("tap next_btn tabbed_nextForLevel4\nwait 0.1");
		Assert.Equal(4, Engine.Level);
		// The five counters are compared as one array, so a failure shows all five values at once.
		Assert.Equal(new[] { 5, 13, 22, 31, 40 }, new[] { GameManager.Instance.counter_For_SpriteRim1, GameManager.Instance.counter_For_SpriteRim2,
			GameManager.Instance.counter_For_SpriteRim3, GameManager.Instance.counter_For_SpriteRim4, GameManager.Instance.counter_For_SpriteRim5 });
	}

	[Fact]
	public void EngineRepairToTheNextLevel()
	{
		Reach(4);
		// The blower drag ends at the same point it started but lasts longer, which is enough to
		// clear the dust.
		Play("tap btn1 tabbed_OnBlowerBtn\nwait 1.1\npress blower\nmove 0 0 0.5\nmove 0 0 1\nrelease\nwait 1.1");
		Assert.True(Sprite("dust").color.a <= 0);
		Play("tap btn2 tabbed_OnWeldingBtn\nwait 1.1\npress welder\nmove 0 0 0.5\nmove 0 0 2.5\nrelease\nwait 1.1");
		Assert.True(Sprite("crack").color.a < 0);
		AssertAt("welder", -8f, -2.515777f);
		// The oil and water bottles are dragged by an offset and then left two seconds. The water
		// bottle ends tilted to 100 degrees at the same spot as the welder.
		Play("tap btn3 tabbed_OnOilBtn\nwait 1.1\npress oil_bottle\nmove 1.5 1.5 0.5\nrelease\nwait 2.1");
		Play("tap btn4 tabbed_OnWaterBtn\nwait 1.1\npress water_bottle\nmove -1.5 -1 0.5\nrelease\nwait 2.1");
		Assert.Equal(100, Find("water_bottle").transform.eulerAngles.z, 3);
		AssertAt("water_bottle", -8f, -2.515777f);
		// The wires are dragged one after another, each with its own wait, and each ends at its
		// own fixed position.
		Play("tap btn5 tabbed_OnWireBtn\npress wire1\nmove -1 1 0.5\nrelease\nwait 1.1\npress wire2\nmove -1.5 1.5 0.5\nrelease\nwait 1.1");
		AssertAt("wire1", -0.989f, 0.6248f);
		AssertAt("wire2", -1.593f, 1.5546f);
		AssertAt("next_btn", 3.039899f, 1.092002f);
		Play("tap next_btn tabbed_nextForLevel5\nwait 0.1");
		Assert.Equal(5, Engine.Level);
	}

	[Fact]
	public void ColoringToTheNextLevel()
	{
		// Truck 2 is picked so the coloring shows on the truck2_color2 sprite.
		Reach(5, 2);
		// While paint 3 plays, the b1 effect runs and paint1 is disabled. After one wait the
		// colour sprite is t2_3 at full alpha, and after a second wait the effect has stopped and
		// paint5 is enabled again.
		Play("tap paint3 tabbed_OnPaint 3");
		Assert.True(Find("b1").GetComponent<ParticleSystem>().isPlaying);
		Assert.False(Enabled("paint1"));
		Play("wait 1.1");
		Assert.Equal("t2_3", Sprite("truck2_color2").spriteName);
		Assert.Equal(1, Sprite("truck2_color2").color.a);
		Play("wait 1.1");
		Assert.False(Find("b1").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Enabled("paint5"));
		Play("tap next_btn tabbed_nextLevel6\nwait 0.1");
		Assert.Equal(6, Engine.Level);
	}

	[Fact]
	public void StickersThenRetryAndHome()
	{
		// Truck 5 is picked so the sticker lands on t5_sticker.
		Reach(6, 5);
		Play("tap btn2 tabbed_stickerbtn 2");
		Assert.Equal("s2", Sprite("t5_sticker").spriteName);
		Assert.Equal(1, Sprite("t5_sticker").color.a);
		Play("tap next_btn tabbed_Next\nwait 1.1");
		Assert.Contains("Unity Ads: an ad shows for example-unity-game-id", Output);
		AssertAt("home_btn", -1.610415f, 1.738515f);
		// Retry goes back to scene 1, the truck choice. Scene 6 is then loaded again, so Home can
		// be checked to lead to scene 0.
		Play("tap retry_btn tabbed_OnRetry\nwait 0.1");
		Assert.Equal(1, Engine.Level);
		Application.LoadLevel(6);
		Play("wait 0.1\ntap home_btn tabbed_OnHome\nwait 0.1");
		Assert.Equal(0, Engine.Level);
	}

	[Fact]
	public void SceneEffects()
	{
		// The add command attaches a script by name and sets a public float field. The misspelt
		// field on sky is only reported in the output, and the commands go on.
		Play("wait 0.1\nadd bg bgScrollling speed 0.1\nadd sky bgScrollling sped 0.1");
		Assert.Contains("bgScrollling has no public float field sped", Output);
		Vector2 offset = Find("bg").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex");
		// The press, move and release that follow also let the added scripts run. That is why each
		// effect is checked only for the direction it moved in, except the hand, which follows the
		// drag exactly.
		Play("add road ScrollScript\nadd wheel Rotation\nadd sun LoopRotate\nadd down DownArrowEffect\nadd left LeftArrowEffect\nadd pulse ScaleBtnEffect\nadd hand Drag");
		Play("press hand\nmove 1 1 0.5\nrelease");
		Assert.NotEqual(offset.x, Find("bg").GetComponent<Renderer>().sharedMaterial.GetTextureOffset("_MainTex").x);
		Assert.True(Find("collision").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Find("road").transform.position.x < -1);
		Assert.True(Find("wheel").transform.eulerAngles.z < 0);
		Assert.True(Find("sun").transform.eulerAngles.z < 0);
		Assert.True(Find("down").transform.position.y < 0);
		Assert.True(Find("left").transform.position.x > 0);
		Assert.True(Find("pulse").transform.localScale.x > 1);
		AssertAt("hand", 1, 1);
	}
}
