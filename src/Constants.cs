/*
 * Holds static strings read across scripts: three ad-service app and zone identifiers, and five
 * scene tag names.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{
	public static string AppID = "YOUR_APP_ID";
	public static string InterstitialZoneID = 	"YOUR_INTERSTITIAL_ZONE_ID";
	public static string CurrencyZoneID = "YOUR_CURRENCY_ZONE_ID";
	
	/// Scene Configuration Constant
	public static string GameControllerTag								= "GameController";
	public static string AsteroidConfigureTag							= "Asteroid Configure";
	public static string AsteroidRequestTag								= "Asteroid Request";
	public static string AsteroidPlayTag								= "Asteroid Play";
	public static string RocketTag										= "Rocket";
}
