/*
 * Tracks the third car's health, clamped to the range -1 to 100 every frame. Update regenerates
 * it, repairs it while a zapravka trigger is active and charges money.money1 for that. It rescales
 * the health bar when the garage menu is closed, and once health is at or below 0 hands over to
 * the game-over UI. Health drops on water triggers and, while select_car03 is set, on collisions.
 */
using UnityEngine;
using UnityEngine.UI;

public class car_live03 : MonoBehaviour {

public GameObject life_line_car03, UI_game, UI_garage, UI_gameover;
public ParticleEmitter destroy_effect;
public GameObject menugarage1;

public float  health_car03;
bool water, remont;
public Color blackcolor = new Color(0.2f, 0.2f, 0.2f);

	void Start () {
		health_car03 = 100;
		remont = false;
		destroy_effect.emit = false;
	}
	
	void Update () {
		// A water hit of -500 is clamped to -1 in the next Update, so game over follows. The
		// game-over steps are not undone if regeneration later lifts health above 0.
		health_car03 = Mathf.Clamp(health_car03, -1, 100);

		if(health_car03<100 & health_car03>20){
		health_car03 += Time.deltaTime*0.6f;
		}
		if(health_car03<20){
		health_car03 += Time.deltaTime*1.2f;
		}
		if(remont & health_car03<100)
		{
		health_car03 += Time.deltaTime*9f;
		money.money1 -= Time.deltaTime*30;
		}
		if(menugarage1.GetComponent<menugarage>().garage){
		}
		else
		{
		life_line_car03.transform.localScale = new Vector3(health_car03/100f,1,1);
		}

		if(health_car03<=0)
		{
		gameObject.GetComponent<RCCCarControllerV2>().canControl = false;
		gameObject.GetComponent<RCCCarControllerV2>().mobileController = false;
		gameObject.GetComponent<evacuation>().evac = false;
		UI_game.SetActive(false);
		UI_garage.SetActive(false);
		UI_gameover.SetActive(true);
		destroy_effect.emit = true;
		}
	}

    void OnTriggerEnter (Collider other) {
		if(other.CompareTag ("zapravka")) {
			remont = true;
		}
		else
		{
			remont = false;
		}
		if(other.CompareTag ("water")) {
			water = true;
			health_car03 = health_car03-500f;
		}
		else
		{
			water = false;
		}
	}
    void OnTriggerExit (Collider other) {
		if(other.CompareTag ("zapravka")) {
			remont = false;
		}
	}

	void OnCollisionEnter (Collision collision) {

	if(RCCCarChange.select_car03)
	{
		foreach (ContactPoint contact in collision.contacts) 
		{
		}
		// Damage here stacks as 4, 14 and 26, so a 20-unit impact costs 18.
		if(collision.relativeVelocity.magnitude > 8)
			{
			health_car03 = health_car03-4;
			}
		if(collision.relativeVelocity.magnitude > 15)
			{
			health_car03 = health_car03-14;
			}
		if(collision.relativeVelocity.magnitude > 35)
			{
			health_car03 = health_car03-26;
			}
	}
	}
	public void button_restart () {
		PlayerPrefs.DeleteAll();
		Application.LoadLevel(1);	
	}
}
