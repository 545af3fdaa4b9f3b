/*
 * Every frame, copies RPM, KMH and Gear from the sibling RCCDashboardInputs into three UI text
 * labels, rounded to whole numbers.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RCCDashboardInputs))]
public class RCCUIDashboardDisplay : MonoBehaviour {

	private RCCDashboardInputs inputs;

	public Text RPMLabel;
	public Text KMHLabel;

	public Text GearLabel;

	void Start(){
	
		inputs = GetComponent<RCCDashboardInputs>();

	}

	void Update(){
	
		RPMLabel.text = inputs.RPM.ToString("0");
		KMHLabel.text = inputs.KMH.ToString("0");

		// Shows gears one-based: gear 0 shows as 1 and gear 2 as 3, while any negative gear shows
		// R.
		GearLabel.text = (inputs.Gear >= 0) ? (inputs.Gear + 1).ToString("0") : "R";

	}

}
