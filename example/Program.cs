using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// The start, playing Unity's part: it builds the scene and runs a frame for each input line.
public static class Program {

	// What the scene would hold, built from an empty one:
	public static void LoadScene () {
		PlayerLoop.Clear ();
		GameManager manager = new GameObject ("GameManager").AddComponent<GameManager> ();
		manager.blockPrefab = new GameObject ("Block").AddComponent<Block> ();
		manager.scoreText = new GameObject ("ScoreText").AddComponent<Text> ();
		new GameObject ("Player").AddComponent<Player> ();
		new GameObject ("AdManager").AddComponent<AdManager> ();
	}

	// "X Y" holds the mouse button at that screen point; a word presses that key:
	public static void Frame (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		Input.held = words.Length == 2 && float.TryParse (words [0], out x) && float.TryParse (words [1], out y);
		if (Input.held) Input.mousePosition = new Vector3 (x, y, 0);
		Input.key = words.Length == 1 ? words [0] : "";
		PlayerLoop.Frame ();
	}

	public static List<Block> Blocks () {
		return PlayerLoop.scene.OfType<Block> ().Where (b => b.gameObject.activeSelf).ToList ();
	}

	// The screen: time, score text, player and each active block.
	public static string Screen () {
		string screen = Time.time + " " + GameManager.instance.scoreText.text + " player " + Player.instance.transform.position + " blocks";
		foreach (Block b in Blocks ()) screen += " " + b.transform.position;
		return screen;
	}

	public static void Main () {
		LoadScene ();
		for (string line; (line = Console.ReadLine ()) != null;) {
			Frame (line);
			Console.WriteLine (Screen ());
		}
	}
}
