/*
 * Counts down reloadtime while evac is true. At 1 or less it shows the evacuate button for each
 * car whose RCCCarChange select flag is set; above that it hides all six. button_evac plays a
 * click and sets rotator_reclam.reclam_on_easy on every press, but it only moves this object to a
 * fixed point and adds 120 to the timer when the timer is ready. Car health scripts clear evac
 * when the car is destroyed, which freezes all of this.
 */
using UnityEngine;

public class evacuation : MonoBehaviour {
	public GameObject button_evacuator_car01, button_evacuator_car02, button_evacuator_car03, button_evacuator_car04, button_evacuator_car05, button_evacuator_car06;

	public float reloadtime;
    public AudioClip click;
	public bool evac = true;

void Update () {

        if(evac){
		if(reloadtime>0)
		{
		reloadtime -= Time.deltaTime;
		}
        if(reloadtime <= 1)
        {
        if(RCCCarChange.select_car01){
        button_evacuator_car01.SetActive(true);
        }
        if(RCCCarChange.select_car02){
        button_evacuator_car02.SetActive(true);
        }
        if(RCCCarChange.select_car03){
        button_evacuator_car03.SetActive(true);
        }
        if(RCCCarChange.select_car04){
        button_evacuator_car04.SetActive(true);
        }
        if(RCCCarChange.select_car05){
        button_evacuator_car05.SetActive(true);
        }
        if(RCCCarChange.select_car06){
        button_evacuator_car06.SetActive(true);
        }
        }else {
        button_evacuator_car01.SetActive(false);
        button_evacuator_car02.SetActive(false);
        button_evacuator_car03.SetActive(false);
        button_evacuator_car04.SetActive(false);
        button_evacuator_car05.SetActive(false);
        button_evacuator_car06.SetActive(false);
        }
        }
      }
       public void button_evac() {
	   if(evac){
       GetComponent<AudioSource>().clip = click;
       GetComponent<AudioSource>().Play();
	   rotator_reclam.reclam_on_easy = true;
       // Ready at 1 rather than 0, so pressing with 0.5 left moves the object and sets the timer
       // to 120.5.
       if(reloadtime <= 1)
       {
        transform.localPosition = new Vector3(189.22f,1.5f,-1973.88f); 
        transform.localEulerAngles = new Vector3(0,17.8f,0);
        reloadtime += 120;
        }
		}
       }
}
