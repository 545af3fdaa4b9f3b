/*
 * Destroys its own GameObject 0.3 seconds after it starts, through a named Invoke.
 */
using UnityEngine;

public class hit_effect_destroy : MonoBehaviour {

	void Start () {
	    Invoke("Destroystart", 0.3f);
	}

	void Destroystart () {
	    Destroy(gameObject);
	}
}
