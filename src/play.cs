/*
 * Loads the scene at build index 1 when On_play is called.
 */
using UnityEngine;

[RequireComponent (typeof (GUITexture))]

public class play : MonoBehaviour {

	public void On_play () {

		Application.LoadLevel (1);
	}
}
