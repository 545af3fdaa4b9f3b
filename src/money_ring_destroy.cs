/*
 * Plays the money_ring clip on its own AudioSource when spawned, then destroys the object one
 * second later.
 */
using UnityEngine;

public class money_ring_destroy : MonoBehaviour {

	public AudioClip money_ring;

	// Use this for initialization
	void Start () {

		gameObject.GetComponent<AudioSource> ().clip = money_ring;
		gameObject.GetComponent<AudioSource> ().Play ();
		Invoke ("Destroystart", 1);	
	}

	void Destroystart () {

		Destroy (gameObject);
	}
}
