using System.Collections.Generic;
using UnityEngine;
using GameAnalyticsSDK;
using UnityEngine.UI;

public enum GameStates{
	INGAME,
	MAINMENU
}

public class GameManager : MonoBehaviour {

	// Prefabs:
	public Block blockPrefab;

	// UI:
	public Text scoreText;

	// Data:
	private List<Block> generatedBlockList;
	private int totalGeneratedBlockCount;

	// Game Map:
	[HideInInspector] public float mapDimensionMinX;
	[HideInInspector] public float mapDimensionMaxX;
	[HideInInspector] public float mapDimensionMinZ;
	[HideInInspector] public float mapDimensionMaxZ;

	// State handling:
	[HideInInspector] public GameStates gameState;

	// Singleton:
	public static GameManager instance;

	// Init the singleton:
	void Awake(){
		instance = this;
	}

	/// <summary>
	/// Runs after every Awake, so Player.instance is already set when generateLevel calls reset.
	/// </summary>
	void Start () {
		// Tracking for Analytics
		GameAnalytics.Initialize ();

		// The prefab stays inactive as a template; only the clones made in generateLevel are
		// switched on.
		blockPrefab.gameObject.SetActive (false);

		generatedBlockList = new List<Block> ();

		gameState = GameStates.INGAME;

		mapDimensionMinX = -2.5f;
		mapDimensionMaxX = 2.5f;

		mapDimensionMinZ = -10.0f;
		mapDimensionMaxZ = -2.0f;
	
		generateLevel (true);
	}

	// Note isFirstTime: So we don't run into showing an ad in the beginning of the game.
	void generateLevel(bool isFirstTime = false){
		Player.instance.reset ();

		// define the block count:
		totalGeneratedBlockCount = Random.Range (15, 20);

		// generate the blocks:
		for (int i = 0; i < totalGeneratedBlockCount; i++) {
			Block newBlock = Instantiate (blockPrefab);
			newBlock.transform.position = getRandomPositionForBlock ();
			newBlock.gameObject.SetActive (true);
			generatedBlockList.Add (newBlock);
		}

		// Refresh UI score text:
		updateScore();

		// Show an ad, but not when it is the first level:
		if (!isFirstTime) {
			AdManager.instance.showAd ();			
		}
	}

	// Refresh UI score text:
	public void updateScore(){
		// Shows cleared over total, e.g. 17 blocks with 5 left gives "12/17".
		scoreText.text = (totalGeneratedBlockCount - generatedBlockList.Count) + "/" + totalGeneratedBlockCount;
	}

	/// <summary>
	/// The block must leave the list before the count check, or the level would never be seen as
	/// empty.
	/// </summary>
	public void aBlockDestroyed(Block b){
		generatedBlockList.Remove (b);
		Destroy (b.gameObject);

		updateScore ();

		// Load the next level when all blocks are gone:
		if (generatedBlockList.Count == 0) {
			generateLevel (false);
		}
	}

	Vector3 getRandomPositionForBlock(){
		// The float overload includes both bounds, so blocks land anywhere in x -2.5..2.5 and z
		// -10..-2 at ground height.
		return new Vector3(Random.Range (mapDimensionMinX, mapDimensionMaxX), 0, Random.Range (mapDimensionMinZ, mapDimensionMaxZ));
	}

	void Update ()
	{
		// Press S to save a screenshot:
		if(Input.GetKeyDown(KeyCode.S))
		{
			// Time.time names the file, so screenshots taken at different moments do not overwrite
			// each other.
			ScreenCapture.CaptureScreenshot(Time.time + ".png");
		}
	}

}
