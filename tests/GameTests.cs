/*
 * Plays the game through the host's command loop and the levels' layouts, capturing what the game
 * prints. Start runs Host.Begin, which loads level 0 and runs its first frame. Run then feeds text
 * commands that wait, hold keys, click and drag objects, and Level jumps straight to a later
 * level. The tests check positions, sprite alphas, button states, child counts and printed lines.
 * The engine and GameManager.Instance are static and are not reset between tests, so each test
 * sets the s1 value it relies on before using it.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the game through the host's command loop and the levels' layouts.</summary>
public class GameTests
{
	/// <summary>
	/// Each drag takes twelve frames: a press frame, ten moving frames and a release frame. Items 1
	/// to 4 go along the top row at y 3, and items 5 to 8 all go to (3, -2.4). The hub test expects
	/// all eight to end up on tray.
	/// </summary>
	const string PlaceItems = "click play\nwait 1.5\ndrag item1 -5.5 3\ndrag item2 -4 3\ndrag item3 -2.5 3\ndrag item4 -1 3\n"
		+ "drag item5 3 -2.4\ndrag item6 3 -2.4\ndrag item7 3 -2.4\ndrag item8 3 -2.4\nwait 0.5\n";
	const string PlaceParts = "wait 3\ndrag part1 -5 1.5\ndrag part2 -3 1.5\ndrag part3 -1 1.5\ndrag part4 1 1.5\n"
		+ "drag part5 3 1.5\ndrag part6 5 1.5\nwait 0.5\n";

	/// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
	static string Run(string commands) { return Capture(() => Host.Run(new StringReader(commands))); }

	static string Start() { return Capture(Host.Begin); }

	static string Capture(Action play)
	{
		StringWriter output = new StringWriter();
		// The writer is replaced on every call and never restored, so each returned string holds
		// only that call's output.
		Console.SetOut(output);
		play();
		return output.ToString();
	}

	/// <summary>Starts the game and loads level n, as the levels before it would.</summary>
	static void Level(int n)
	{
		Start();
		// This only sets the pending level. The frame below runs level 0's Updates and then the
		// load, and the new level's Starts run on the next frame.
		Application.LoadLevel(n);
		Engine.Frame();
	}

	/// <summary>Puts the tool on the sprite and runs frames until its alpha is gone (600 at most),
	/// then a frame with a second physics step in it, as the engine runs when a frame is slow.</summary>
	static void FadeUnder(string tool, string sprite)
	{
		// The tool is moved by setting its position directly, so no mouse messages are sent; only
		// the physics step sees it.
		GameObject.Find(tool).transform.position = At(sprite);
		for (int n = 0; n < 600 && Alpha(sprite) > 0f; n++) Engine.Frame();
		// Calling the private Physics directly adds a step outside a frame. Together with the
		// frame's own step, two physics steps fall between two Update passes. A pair that is still
		// overlapping gets OnTriggerStay twice but OnTriggerEnter only once.
		typeof(Engine).GetMethod("Physics", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
		Engine.Frame();
	}

	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }
	static float Alpha(string name) { return GameObject.Find(name).GetComponent<tk2dSprite>().color.a; }
	static bool Enabled(string name) { return GameObject.Find(name).GetComponent<tk2dButton>().enabled; }

	[Fact]
	public void MainMenuPlaysMusicSlidesTitleRatesAndPlays()
	{
		Assert.Contains("sound bg_sound", Start());
		Run("wait 2");
		// wait 2 runs 120 frames; the value is compared to three decimal places.
		Assert.Equal(-2.49f, At("title").x, 3);
		Assert.Contains("OpenURL market://details?id=", Run("click rate"));
		Assert.Contains("LoadLevel 1", Run("click play"));
		Assert.NotNull(GameObject.Find("tray"));
	}

	[Fact]
	public void ExitDialogComesInOnEscapeGoesOnNoAndQuitsOnYes()
	{
		Start();
		// Escape is held for one frame, then 60 frames pass.
		Run("key Escape 1\nwait 1");
		Assert.Equal(0f, At("exit_dialog").x, 3);
		Assert.True(GameManager.Instance.b_ExitDialogEnable);
		Run("click exit_no\nwait 1");
		Assert.Equal(10f, At("exit_dialog").x, 3);
		Assert.False(GameManager.Instance.b_ExitDialogEnable);
		Assert.Contains("Quit", Run("click exit_yes\nwait 1"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void HubOpensTheFanOnceItemsArePlacedThenFollowsS1()
	{
		Start();
		Run(PlaceItems);
		Assert.Equal(8, GameObject.Find("tray").transform.childCount);
		Assert.True(Enabled("exhaust"));
		Assert.Equal(1f, Alpha("Arrow1"));
		// wait 0.1 rounds to 6 frames; the click's LoadLevel takes effect at the end of its frame.
		Assert.Contains("LoadLevel 2", Run("click exhaust\nwait 0.1"));

		GameManager.Instance.s1 = 1;
		// The first frame of the next Run performs this load, and the remaining frames start the
		// reloaded hub before the click.
		Application.LoadLevel(1);
		Assert.Contains("LoadLevel 3", Run("wait 0.1\nclick clock"));
		GameManager.Instance.s1 = 2;
		Application.LoadLevel(1);
		Assert.Contains("LoadLevel 4", Run("wait 0.1\nclick tray2"));
		Assert.Equal(0, GameManager.Instance.s1);
	}

	[Fact]
	public void FanIsUnscrewedBrushedAndScrewedBackThenReturnsToTheHub()
	{
		Level(2);
		Run("wait 1.2");
		Assert.True(Enabled("screw1"));
		Run("click screw1\nclick screw2\nclick screw3\nclick screw4\nwait 3");
		// Each drag holds the brush on a wing for 220 frames, about 3.7 seconds.
		Run("drag brush -1.2 1.2 220\ndrag brush -1.2 -1.2 220\ndrag brush 1.2 -1.2 220\ndrag brush 1.2 1.2 220\nwait 3");
		Assert.True(Alpha("part3") <= 0f);
		Assert.Equal(1f, Alpha("part3a"), 2);
		Assert.True(GameManager.Instance.close);
		string output = Run("click screw1\nclick screw2\nclick screw3\nclick screw4\nwait 1.5\nclick next");
		Assert.Contains("animation screw4 close", output);
		Assert.Contains("LoadLevel 1", output);
		Assert.Equal(1, GameManager.Instance.s1);
	}

	[Fact]
	public void FanBrushCountsEachWingOnceWhenTwoPhysicsStepsFallInAFrame()
	{
		Level(2);
		Run("wait 1.2\nclick screw1\nclick screw2\nclick screw3\nclick screw4\nwait 3");
		for (int i = 1; i <= 4; i++)
		{
			// If any wing were counted twice, the pulse would be removed before the fourth wing,
			// and this check would fail.
			Assert.NotNull(GameObject.Find("brush").GetComponent<ButtonEffect>());
			FadeUnder("brush", "part" + i);
		}
		Assert.Null(GameObject.Find("brush").GetComponent<ButtonEffect>());
	}

	[Fact]
	public void WatchIsAssembledThenReturnsToTheHubWithS1OneHigher()
	{
		Level(3);
		GameManager.Instance.s1 = 1;
		Run(PlaceParts);
		Assert.Equal(6, GameObject.Find("new").transform.childCount);
		Assert.Contains("LoadLevel 1", Run("wait 1\nclick next"));
		Assert.Equal(2, GameManager.Instance.s1);
	}

	[Fact]
	public void ToolSetIsAssembledThenLeadsToTheLitter()
	{
		Level(4);
		Run(PlaceParts);
		Assert.Equal(6, GameObject.Find("new").transform.childCount);
		Assert.Contains("LoadLevel 5", Run("click next"));
	}

	[Fact]
	public void LitterInTheBinShowsNextAndAUnityAd()
	{
		Level(5);
		string commands = "wait 1.5\n";
		for (int i = 1; i <= 10; i++) commands += "drag item" + i + " 1.91 -2.78\n";
		string output = Run(commands + "wait 2");
		Assert.Equal(11, GameObject.Find("dustbin").transform.childCount);
		Assert.Contains("Unity ad shown", output);
		Assert.Equal(3.78f, At("next").x, 3);
		Assert.Contains("LoadLevel 6", Run("click next"));
	}

	[Fact]
	public void WashingWithEachToolOnItsStainsShowsNext()
	{
		Level(6);
		Run("wait 1.2\ndrag tool1 -4.5 2.5 220\ndrag tool1 -1.5 2.5 220\ndrag tool1 1.5 2.5 220\nwait 1\n"
			+ "drag tool2 -4.5 -0.3 220\nwait 1\ndrag tool3 4.5 2.5 220\nwait 1\n"
			+ "drag tool4 -1.5 -0.3 220\ndrag tool4 1.5 -0.3 220\ndrag tool4 4.5 -0.3 220\nwait 3");
		Assert.Equal(2.61f, At("next").x, 3);
		Assert.Contains("LoadLevel 7", Run("click next"));
	}

	[Fact]
	public void WashingCountsEachStainOnceWhenTwoPhysicsStepsFallInAFrame()
	{
		Level(6);
		Run("wait 1.2");
		foreach (string stain in new[] { "stain1", "stain2", "stain3" })
		{
			// s6_drag must appear on tool2 only after all three stains, so a stain counted twice
			// would make it appear early.
			Assert.Null(GameObject.Find("tool2").GetComponent<s6_drag>());
			FadeUnder("tool1", stain);
		}
		Assert.NotNull(GameObject.Find("tool2").GetComponent<s6_drag>());
	}

	[Fact]
	public void FinalScreenAsksForChartboostAndGoesHomeOrReplays()
	{
		Level(7);
		Assert.Contains("Chartboost interstitial shown", Run("wait 0.1"));
		Assert.Contains("LoadLevel 0", Run("click home"));
		Application.LoadLevel(7);
		Assert.Contains("LoadLevel 1", Run("wait 0.1\nclick replay"));
	}

	[Fact]
	public void AdmobInterstitialShowsOnlyOnceTheFanHasLoadedIt()
	{
		// The static interstitial is cleared so that one made by an earlier test cannot show here.
		typeof(TsAdsManager).GetField("interstitial", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		Start();
		Assert.DoesNotContain("AdMob interstitial shown", Run(PlaceItems + "click exhaust\nwait 0.1"));
		Application.LoadLevel(1);
		Run("wait 0.1");
		// This second exhaust click comes after the first one has loaded level 2.
		Assert.Contains("AdMob interstitial shown", Run(PlaceItems.Replace("click play\n", "") + "click exhaust"));
	}

	[Fact]
	public void ItemDropSnapsOnlyWithinFourTenthsOfItsOutline()
	{
		Start();
		// The drop lands 0.41 from y 3, just outside the 0.4 limit. The item goes back to y 1 and
		// the tray stays empty; at 2.61, 0.39 away, it snaps.
		Run("click play\nwait 1.5\ndrag item1 -5.5 2.59");
		Assert.Equal(1f, At("item1").y, 3);
		Assert.Equal(0, GameObject.Find("tray").transform.childCount);
		Run("drag item1 -5.5 2.61");
		Assert.Equal("tray", GameObject.Find("item1a").transform.parent.name);
	}

	[Fact]
	public void WashingToolGoesBackWhenLetGoAndTheWrongToolLeavesAStain()
	{
		Level(6);
		Run("wait 1.2\ndrag tool1 -4.5 -0.3 220");
		Assert.Equal(1f, Alpha("stain5"));
		Assert.Equal(-3.3f, At("tool1").y, 3);
	}

	[Fact]
	public void DisabledButtonIgnoresAClickEvenOnTheFirstFrameAfterALoad()
	{
		Start();
		// The play click loads level 1 at the end of its frame. The exhaust click then lands on
		// the new level's first frame, after its Starts, so the button must already be disabled by
		// then.
		Assert.DoesNotContain("LoadLevel 2", Run("click play\nclick exhaust\nwait 0.1"));
	}
}
