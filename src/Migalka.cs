/*
 * Shows or hides a siren object each frame from a counter that a button press flips between 0 and
 * 1.
 */
using UnityEngine;

public class Migalka : MonoBehaviour {

	public GameObject sirena;
	public  int migalkaChangeCount;
	public bool migalkachange = true;

	// Use this for initialization
	void Start () {

		sirena.SetActive (false);
	}

	// Update is called once per frame
	void Update () {

		switch (migalkaChangeCount) {	
		case 0:
		sirena.SetActive (false);
			break;
		case 1:
		sirena.SetActive (true);
			break;
		case 2:
			break;
		}
	}

	public void button_migalka () {
		
		migalkaChangeCount++;
		if (migalkaChangeCount == 2) {
			migalkaChangeCount = 0;
		}
		// Each press also asks rotator_reclam for a chance-based ad.
		rotator_reclam.reclam_on_easy = true;
	}
}
