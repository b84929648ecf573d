using UnityEngine;

public class Player : MonoBehaviour {

	private float speed = 4;

	// Vars for the diffrence of swipe; x and y axis:
	private Vector3 previousPos;
	private Vector3 currentPos;

	// Save the direction for the player:
	protected Vector3 direction = Vector3.zero;

	// Singleton:
	public static Player instance;

	// Init the singleton:
	void Awake(){
		instance = this;
	}

	public void reset(){
		// z -11 is exactly the lower z clamp (mapDimensionMinZ - 1), so the piece starts on the
		// near edge below the block area.
		transform.position = new Vector3 (0, 0.005f, -11);
	}

	void Update () {

		// Get the clicks positions:
		if (Input.GetMouseButtonDown (0)) {
			previousPos = Input.mousePosition;
		}

		// Move the player only ingame:
		if (GameManager.instance.gameState == GameStates.INGAME) {
			// A finger is down: Swiping
			if (Input.GetMouseButton (0)) {
				currentPos = Input.mousePosition;

				// the difference of both swipe points:
				float difX = (currentPos - previousPos).x;
				float difY = (currentPos - previousPos).y;

				// Scale the swipe difference:
				difX *= 0.2f;
				difY *= 0.2f;

				// Normalizing gives a unit direction, so speed alone sets the pace at 4 units per
				// second whatever the swipe length.
				Vector2 swipeDirection = new Vector2 (difX, difY).normalized;

				// calc the velocity x and z:
				direction = new Vector3 (swipeDirection.x, 0, swipeDirection.y);
			} else if (Input.GetMouseButtonUp (0)) {
				// Releasing stops the piece; it keeps moving only while a finger is held.
				previousPos = Vector3.zero;
				direction = Vector3.zero;
			}
		}

		// move the player:
		transform.position = transform.position + direction * Time.deltaTime * speed;

		// Check if the player is out of border and change the position
		if (this.transform.position.x >= GameManager.instance.mapDimensionMaxX) {
			this.transform.position = new Vector3 (GameManager.instance.mapDimensionMaxX, 0, this.transform.position.z);
		}

		if (this.transform.position.z >= GameManager.instance.mapDimensionMaxZ) {
			this.transform.position = new Vector3 (this.transform.position.x, 0, GameManager.instance.mapDimensionMaxZ);
		}

		if (this.transform.position.x <= GameManager.instance.mapDimensionMinX) {
			this.transform.position = new Vector3 (GameManager.instance.mapDimensionMinX, 0, this.transform.position.z);
		}

		// The near edge lies one unit past the block area, leaving room for the start position.
		if (this.transform.position.z <= (GameManager.instance.mapDimensionMinZ - 1)) {
			this.transform.position = new Vector3 (this.transform.position.x, 0, GameManager.instance.mapDimensionMinZ - 1);
		}
	}
}
