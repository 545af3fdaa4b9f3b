/*
 * Removes its own game object two seconds after it starts.
 */
using UnityEngine;

public class blood : MonoBehaviour {
	// Use this for initialization
	void Start () {
        Invoke("Destroystart", 2);

    }

    void Destroystart(){

        Destroy(gameObject);
    }
}
