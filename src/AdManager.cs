/*
 * Awake stores this component in a static field; showAd asks Advertisement to show one ad.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour {

	// Singleton:
	public static AdManager instance;

	// Init the singleton:
	void Awake(){
		instance = this;
	}

	public void showAd(){
		Advertisement.Show ();
	}
}
