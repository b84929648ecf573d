using UnityEngine;

public class Block : MonoBehaviour {

	void Update () {
		// Two unit cubes touch when their centres are less than 1 unit apart:
		if (Vector3.Distance (transform.position, Player.instance.transform.position) < 1) {
			GameManager.instance.aBlockDestroyed (this);
		}
	}
}
