/*
 * Passes ad requests to reclam_controller unless a noads PlayerPrefs key exists. Easy requests
 * fire an interstitial by chance, hard ones always fire, and money requests ask for a rewarded
 * video. Each flag is cleared once handled.
 */
using UnityEngine;

public class rotator_reclam : MonoBehaviour {

	public static bool reclam_on_easy;
	public static bool reclam_on_hard;
	public static bool reclam_video_on;
	public static bool reclam_money_on;
	private int random_reclam;
	public static bool no_ads;
	public static bool reclam;
	// Use this for initialization
	void Start () 
	{
		reclam_on_easy = false;
		reclam_on_hard = false;
		reclam_video_on = false;

		if (PlayerPrefs.HasKey ("noads"))
		{
			no_ads = true;
		}

		else 
		{
			no_ads = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (no_ads) 
		{
		}

		else 
		{
			if (reclam_on_easy == true) 
			{

			// The integer Range excludes 4 and gives 0 to 3, so an ad is requested one time in
			// four.
			random_reclam = Random.Range (0, 4);
			Debug.Log (random_reclam);
			if (random_reclam == 1) 
			{
					reclam_controller.reclam_on = true;
			}
			reclam_on_easy = false;
			}


			if (reclam_on_hard == true) 
			{
				reclam_controller.reclam_on = true;
				reclam_on_hard = false;
			}

			if (reclam_money_on == true) 
			{
				reclam_controller.reclam_video_on = true;
				reclam_money_on = false;
			}
		}
	}
}
