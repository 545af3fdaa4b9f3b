/*
 * Removes this short-lived effect object a tenth of a second after it spawns.
 */
using UnityEngine;

public class shot_fire_effect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("Destroystart", 0.1f);
	}

	void Destroystart () {
		Destroy (gameObject);
	}
}
