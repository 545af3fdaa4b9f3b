/*
 * Plays ads from static flags that other scripts raise. An interstitial plays at most once per
 * 20-second cooldown. A finished rewarded video grants a crystal and starts a 20-second wait,
 * which a UI text counts down. Each flag is cleared on the frame it is seen, whether or not an ad
 * plays.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class reclam_controller : MonoBehaviour {

	public static bool reclam_on;
	public static bool reclam_video_on;
	public static bool reclam;
	private float global_timer;
	private float timer;
	public Text text_whatchvideo;

	// Use this for initialization
	void Start () 
	{
		reclam_video_on = false;
		global_timer = 10;

		if (Advertisement.isSupported) 
		{
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", true);
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (global_timer > 0) 
		{
			global_timer -= Time.deltaTime;
		}

		if (reclam_on == true) 
		{
			// global_timer starts at 10, so no interstitial can play in roughly the first 9.5
			// seconds.
			if (global_timer < 0.5f)
				{
					Advertisement.Show ();
					global_timer += 20;
				}
			reclam_on = false;
		}

		if (reclam_video_on == true)
		{
			if (timer < 0.5f)
				{
					ShowRewards ();
				}

			reclam_video_on = false;
		}

		if (timer > 0)
		{
			timer -= Time.deltaTime;
			// Ceil keeps the label whole, so 19.3 seconds left shows as Wait: 20.
			text_whatchvideo.text = "Wait: " + Mathf.Ceil(timer);
		} 
		else 
		{
			if (Advertisement.IsReady ())
			{
				text_whatchvideo.text = "GET";
			}
			else
			{
				text_whatchvideo.text = "No internet";
			}
		}
	}
	public void ShowRewards()
	{
		if (Advertisement.IsReady ("rewardedVideo")) 
		{
			Advertisement.Show ("rewardedVideo", new ShowOptions () {resultCallback = result => {
					if (result == ShowResult.Finished) {
						money.crystal1 ++;
						PlayerPrefs.SetFloat ("crystal_save", money.crystal1);
						// Only a finished video adds to timer, so skipped or failed videos leave
						// the next reward available.
						timer += 20;
						print ("+1 crystal");

				}
				}
			});
		}
	}
}
