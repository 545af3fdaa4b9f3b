/*
 * Drives the player camera by switching among three camera scripts on this object: SmoothFollow
 * for the chase view, cabina_camera for the cockpit view, and RCCCameraOrbit, which no branch here
 * ever enables. Every frame, Update rewrites their targets from target and from
 * menugarage.car_selected, then enables one script according to cameraChangeCount.
 * button_change_view is the UI entry point that advances cameraChangeCount, while RCCCarChange
 * writes target, dist and cameraChangeCount from outside.
 */
using UnityEngine;

public class RCCCamManager : MonoBehaviour
{
    private SmoothFollow cameraScript;
    private RCCCameraOrbit orbitScript;
    private cabina_camera cabina_camera;
    private Camera camera_view;
    public int cameraChangeCount;
    public GameObject garagemenu;
    public GameObject target;
    public GameObject targetcabina01;
    public GameObject targetcabina02;
    public GameObject targetcabina03;
    public GameObject targetcabina04;
    public GameObject targetcabina05;
    public GameObject targetcabina06;
    public AudioClip click;
    public float dist = 9f;

    private float delitel = 3.5f;
    public bool camerachange = true;

    private void Start()
    {
        this.cameraScript = base.GetComponent<SmoothFollow>();
        this.orbitScript = base.GetComponent<RCCCameraOrbit>();
        this.cabina_camera = base.GetComponent<cabina_camera>();
        this.camera_view = base.GetComponent<Camera>();
    }

    private void Update()
    {
        // These are rewritten every frame, so a new target set by another component takes effect
        // on the next Update, and any distance or height set on SmoothFollow in the Inspector is
        // replaced by 8 and 2.
        this.cameraScript.target = this.target.transform;
        this.cameraScript.distance = 8f;
        this.cameraScript.height = 2f;
        this.orbitScript.target = this.target.transform;
        this.orbitScript.distance = this.dist;
        // A car_selected value from 1 to 6 picks the matching cockpit anchor; any other value
        // leaves cabina_camera on whatever target it last had.
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 1)
        {
            this.cabina_camera.target = this.targetcabina01.transform;
        }
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 2)
        {
            this.cabina_camera.target = this.targetcabina02.transform;
        }
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 3)
        {
            this.cabina_camera.target = this.targetcabina03.transform;
        }
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 4)
        {
            this.cabina_camera.target = this.targetcabina04.transform;
        }
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 5)
        {
            this.cabina_camera.target = this.targetcabina05.transform;
        }
        if (this.garagemenu.GetComponent<menugarage>().car_selected == 6)
        {
            this.cabina_camera.target = this.targetcabina06.transform;
        }
        this.cabina_camera.height = 0f;
        // Count 0 is the chase view with a 60 degree field of view, and count 1 is the cockpit
        // view narrowed to 40 degrees.
        if (this.cameraChangeCount == 0)
        {
            this.orbitScript.enabled = false;
            this.cameraScript.enabled = true;
            this.cabina_camera.enabled = false;
            this.camera_view.fieldOfView = 60f;
        }
        else if (this.cameraChangeCount == 1)
        {
            this.cabina_camera.enabled = true;
            this.orbitScript.enabled = false;
            this.cameraScript.enabled = false;
            this.camera_view.fieldOfView = 40f;
        }
        else if (this.cameraChangeCount == 2)
        {
            this.orbitScript.enabled = false;
            this.cameraScript.enabled = false;
        }
    }

    public void button_change_view()
    {
        base.gameObject.GetComponent<AudioSource>().clip = this.click;
        base.gameObject.GetComponent<AudioSource>().Play();
        rotator_reclam.reclam_on_easy = true;
        // The count goes 0, then 1, and on reaching 2 it wraps straight back to 0, so each press
        // toggles between the chase and cockpit views.
        this.cameraChangeCount++;
        if (this.cameraChangeCount == 2)
        {
            this.cameraChangeCount = 0;
        }
    }
}
