/*
 * Spins the object about its vertical axis at spin_speed degrees per second, independent of frame
 * rate.
 */
using UnityEngine;

public class Miss_check_rotate : MonoBehaviour {

	private float rotate_y;
	public float spin_speed = 50f;

	// Update is called once per frame
	void Update () {

		rotate_y += spin_speed * Time.deltaTime;

		transform.rotation = Quaternion.Euler(0f, rotate_y, 0f);	
	}
}
