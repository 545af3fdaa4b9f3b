/*
 * Loads the money and crystal balances from PlayerPrefs, defaulting to 900 and 0. It saves both
 * every 10 seconds and clamps them every frame.
 */
using UnityEngine;

public class money : MonoBehaviour {

	public static float crystal1 ;
	public static float money1 = 900;
	private float save_time;

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.HasKey ("money_save")) 
		{
			money1 = PlayerPrefs.GetFloat ("money_save");
		} 
		else
		{
			money1 = 900;
		}

		if (PlayerPrefs.HasKey ("crystal_save")) 
		{
			crystal1 = PlayerPrefs.GetFloat ("crystal_save");
		} 
		else 
		{
			crystal1 = 0;
		}
	save_time = 10;
	}

	// Update is called once per frame
	void Update () 
	{
		save_time -= Time.deltaTime;

		if (save_time <= 0) 
		{
			PlayerPrefs.SetFloat ("money_save", money1);
			PlayerPrefs.SetFloat ("crystal_save", crystal1);
			// Adding 10 instead of resetting keeps the save period steady after a frame overshoots
			// zero.
			save_time += 10;

			Debug.Log("money, crystal - save");
		}

		// The value is copied before clamping, so menugarage can see an out-of-range count for one
		// frame.
		menugarage.coins = crystal1;
		crystal1 = Mathf.Clamp (crystal1, 0,99);
		money1 = Mathf.Clamp (money1, 0,99999);
	}
}
