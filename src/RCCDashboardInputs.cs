/*
 * Plain data holder for the RPM, KMH and Gear values that the dashboard display reads.
 */
using UnityEngine;

public class RCCDashboardInputs : MonoBehaviour {

	public float RPM;
	public float KMH;
	public float Gear;
}
