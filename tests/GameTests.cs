/*
 * Drives the game as the host loop does: each test loads a fresh scene, feeds input lines to
 * Frame, then checks the player, active blocks, score text or stub counters.
 */
using System.IO;
using GameAnalyticsSDK;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One test a job, each from a new scene, run frame by frame as the start does.
public class GameTests {

	Vector3 player { get { return Player.instance.transform.position; } }

	[Fact]
	public void StartsALevel () {
		// The flag is static and outlives earlier tests, so it is cleared to show that this load
		// sets it.
		GameAnalytics.initialized = false;
		Program.LoadScene ();
		// One frame runs every Start before any Update, so the level exists when the blocks are
		// read.
		Program.Frame ("");
		var blocks = Program.Blocks ();
		Assert.True (GameAnalytics.initialized);
		Assert.False (GameManager.instance.blockPrefab.gameObject.activeSelf);
		Assert.InRange (blocks.Count, 15, 19);
		Assert.All (blocks, b => Assert.InRange (b.transform.position.x, -2.5f, 2.5f));
		Assert.All (blocks, b => Assert.InRange (b.transform.position.z, -10f, -2f));
		Assert.Equal ("0/" + blocks.Count, GameManager.instance.scoreText.text);
		Assert.Equal (new Vector3 (0, 0, -11), player);
	}

	[Fact]
	public void SteersBySwipeWithinTheBorders () {
		Program.LoadScene ();
		foreach (string line in new[] { "", "1 1", "1 9" }) Program.Frame (line);
		Assert.Equal (new Vector3 (0, 0, -10.6f), player);
		Program.Frame ("");
		Program.Frame ("");
		Assert.Equal (new Vector3 (0, 0, -10.6f), player);
		Program.Frame ("0 0");
		for (int i = 0; i < 40; i++) Program.Frame ("5 5");
		Assert.Equal (new Vector3 (2.5f, 0, -2), player);
		// Releasing first makes the next held frame a fresh press, since GetMouseButtonDown needs
		// wasHeld false.
		Program.Frame ("");
		Program.Frame ("0 0");
		for (int i = 0; i < 40; i++) Program.Frame ("-5 -5");
		Assert.Equal (new Vector3 (-2.5f, 0, -11), player);
	}

	[Fact]
	public void ClearsATouchedBlock () {
		Program.LoadScene ();
		Program.Frame ("");
		var blocks = Program.Blocks ();
		// At distance 0, which is under 1, the block's next Update reports it as touched.
		blocks [0].transform.position = player;
		Program.Frame ("");
		Assert.DoesNotContain (blocks [0], PlayerLoop.scene);
		Assert.Equal ("1/" + blocks.Count, GameManager.instance.scoreText.text);
	}

	[Fact]
	public void ClearingTheLevelStartsANewOneWithAnAd () {
		Program.LoadScene ();
		// The count is static and shared across tests, so only the change from here is checked.
		int ads = Advertisement.shown;
		Program.Frame ("");
		Assert.Equal (ads, Advertisement.shown);
		foreach (Block b in Program.Blocks ()) b.transform.position = player;
		Program.Frame ("");
		var next = Program.Blocks ();
		Assert.Equal (ads + 1, Advertisement.shown);
		Assert.Equal ("0/" + next.Count, GameManager.instance.scoreText.text);
		Assert.Equal (new Vector3 (0, 0.005f, -11), player);
	}

	[Fact]
	public void SavesAScreenshotOnlyOnS () {
		Program.LoadScene ();
		Program.Frame ("S");
		// Frame 0 sets Time.time to 0, so the shot is 0.png; after the next frame the name checked
		// is 0.1.png.
		string shot = Time.time + ".png";
		Assert.True (File.Exists (shot));
		File.Delete (shot);
		Program.Frame ("A");
		Assert.False (File.Exists (Time.time + ".png"));
	}
}
