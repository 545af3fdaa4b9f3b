/*
 * Copies the per-layer cull distances onto the attached camera at start and every frame.
 */
using UnityEngine;

public class Layer_Distance : MonoBehaviour {
	public float[] distances = new float[32];
	
	void Start () {
		Camera c = GetComponent<Camera>();
		c.layerCullDistances = distances;
	}
	
	void Update () {
		Camera c = GetComponent<Camera>();
		c.layerCullDistances = distances;
	}
}
