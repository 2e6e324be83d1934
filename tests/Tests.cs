using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static, so the tests must not run side by side.
public class Tests
{
	StringWriter log = new StringWriter();

	public Tests()
	{
		// Capture everything the host prints so tests can search it.
		Console.SetOut(log);
		// Empty input, so any read from the console ends at once instead of waiting.
		Console.SetIn(new StringReader(""));
		// Static state outlives each test instance, so the quit flag and platform are reset here.
		Application.quit = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Host.Main(new[] { "1280", "720" });
	}

	// Runs the lines through the host and gives what it printed after the last.
	static string Step(params string[] lines)
	{
		// Stays null when no lines are given.
		string s = null;
		foreach (string line in lines)
			s = Host.Step(line);
		return s;
	}

	[Fact]
	public void StartButtonOpensThePlayScene()
	{
		Assert.Equal("mg_start", Step("500 360"));
		Assert.Equal("mg_yqbd_001a_1 calm", Step("640 360"));
	}

	[Fact]
	public void ExitButtonQuits()
	{
		Assert.Equal("quit", Step("640 300"));
	}

	[Fact]
	public void AdsAreSetUpOnAndroidOnly()
	{
		// The constructor ran on LinuxPlayer without the "Android" argument, so no ad setup may
		// appear yet.
		Assert.DoesNotContain("setupAds", log.ToString());
		Host.Main(new[] { "1280", "720", "Android" });
		Assert.Contains("CalmeviaAndroidPluginActivity.setupAds", log.ToString());
	}

	[Fact]
	public void SpotSwapsTheFaceUntilItsSoundEnds()
	{
		Assert.Equal("mg_yqbd_001a_1 smile", Step("640 360", "400 420"));
		Assert.Contains("play smile.wav", log.ToString());
		// A second tap while the first sound plays leaves the swapped face in place.
		Assert.Equal("mg_yqbd_001a_1 smile", Step("880 420", "wait 0.5"));
		Assert.Equal("mg_yqbd_001a_1 calm", Step("wait 0.5"));
		// Two spots on one place: one tap swaps the face once, and the face comes back.
		GameObject root = new GameObject();
		SpriteRenderer face = root.AddComponent<SpriteRenderer>();
		face.sprite = new Sprite { name = "calm" };
		mg_change c = Host.Add<mg_change>(root);
		c.touchArray = new mg_touch[] { Host.Spot<mg_touch>(root, 640, 200, "oh", 1), Host.Spot<mg_touch>(root, 640, 200, "wink", 2) };
		c.Call("Start");
		Step("640 520", "wait 2");
		Assert.Equal("calm", face.sprite.name);
	}

	[Fact]
	public void XSpotWantsEnoughHappyTaps()
	{
		Application.LoadLevel("mg_yqbd_001a_2");
		Assert.Equal("mg_yqbd_001a_2 angry", Step("wait 0", "880 420"));
		Assert.Contains("play angry.wav", log.ToString());
		Assert.Equal("mg_yqbd_001a_2 wink", Step("wait 1", "400 420", "wait 1", "880 420"));
		Assert.Equal("mg_yqbd_001a_2 angry", Step("wait 2", "880 420"));
	}

	[Fact]
	public void GoodXTapLoadsTheNextSceneOnceItsSoundEnds()
	{
		Assert.Equal("mg_yqbd_001a_1 calm", Step("640 360", "880 420", "wait 1"));
		Assert.Equal("mg_yqbd_001a_1 wink", Step("400 420", "wait 1", "400 420", "wait 1", "880 420", "wait 1.5"));
		Assert.Equal("mg_yqbd_001a_2 calm", Step("wait 0.5"));
	}

	[Fact]
	public void BackButtonReturnsToStart()
	{
		Assert.Equal("mg_start", Step("640 360", "1200 40"));
	}

	[Fact]
	public void SpotsAreRescaledAndHitStrictlyInside()
	{
		Host.Main(new[] { "1920", "1080" });
		// 1920x1080 scales the 1280x720 layout by 1.5. y 750 lies on the spot's edge and misses,
		// while 749 is inside.
		Assert.Equal("mg_yqbd_001a_1 calm", Step("960 540", "600 750"));
		Assert.Equal("mg_yqbd_001a_1 smile", Step("600 749"));
	}
}
