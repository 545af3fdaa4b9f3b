/*
 * Turns this object every frame so its forward axis faces target.
 */
using UnityEngine;

public class ico_lookrotation : MonoBehaviour {
	public Transform target;
	
	void Update () {
		transform.LookAt(target);
	}
}
