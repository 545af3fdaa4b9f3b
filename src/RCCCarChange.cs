/*
 * Makes one of six cars the active player car and aims the camera at it. Start makes car01 active.
 * After that, Update watches six public static select flags that any code can set. For a raised
 * flag, it switches on that car's car_live component, its evacuation flag and its
 * RCCCarControllerV2 control, switches them off on the other five cars, and points the
 * RCCCamManager on this same object at the chosen car. While menugarage reports garage, the camera
 * is pointed at cargarage in chase view instead; because this check runs last, it overrides the
 * car target in the same frame.
 */
using UnityEngine;

public class RCCCarChange : MonoBehaviour
{
    public float cameraDistance = 15f;
    /// <summary>
    /// Each carNN must carry the car_liveNN type with the same number, an evacuation and an
    /// RCCCarControllerV2, because Start and Update fetch them without null checks.
    /// </summary>
    public GameObject car01;
    public GameObject car02;
    public GameObject car03;
    public GameObject car04;
    public GameObject car05;
    public GameObject car06;
    public GameObject cargarage;
    public GameObject menugarage;
    private bool garage1;
    private GameObject activeObject;
    /// <summary>
    /// Update never clears a raised flag itself, so that flag's block reapplies the selection every
    /// frame. When two flags are raised, the lower-numbered block runs first and clears the other:
    /// with select_car02 and select_car05 both true, car02 becomes active and select_car05 ends up
    /// false.
    /// </summary>
    public static bool select_car01;
    public static bool select_car02;
    public static bool select_car03;
    public static bool select_car04;
    public static bool select_car05;
    public static bool select_car06;
    /// <summary>
    /// size is written into RCCCamManager.dist whenever a car or the garage is applied, replacing
    /// whatever orbit distance the camera held.
    /// </summary>
    private float size = 6f;

    /// <summary>
    /// Sets up car01 as the starting car without raising select_car01, so until some flag is
    /// raised, Update changes no car state and the camera keeps following car01.
    /// </summary>
    private void Start()
    {
        this.car01.GetComponent<car_live01>().enabled = true;
        this.car02.GetComponent<car_live02>().enabled = false;
        this.car03.GetComponent<car_live03>().enabled = false;
        this.car04.GetComponent<car_live04>().enabled = false;
        this.car05.GetComponent<car_live05>().enabled = false;
        this.car06.GetComponent<car_live06>().enabled = false;
        this.car01.GetComponent<evacuation>().evac = true;
        this.car02.GetComponent<evacuation>().evac = false;
        this.car03.GetComponent<evacuation>().evac = false;
        this.car04.GetComponent<evacuation>().evac = false;
        this.car05.GetComponent<evacuation>().evac = false;
        this.car06.GetComponent<evacuation>().evac = false;
        this.car01.GetComponent<RCCCarControllerV2>().canControl = true;
        this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
        this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
        this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
        this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
        this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
        // RCCCamManager has to sit on this same GameObject; it is fetched with GetComponent on
        // every use.
        base.GetComponent<RCCCamManager>().enabled = true;
        base.GetComponent<RCCCamManager>().target = this.car01;
          base.GetComponent<RCCCamManager>().dist = this.size;
    }

    private void Update()
    {
        // Block for car01, which the blocks for cars 02 to 06 repeat with their own numbers. The
        // car_live component and evac flag go on for the chosen car and off for the other five, so
        // after the block exactly one car has each of them on.
        if (select_car01 == true)
        {
            this.car01.GetComponent<evacuation>().evac = true;
            this.car01.GetComponent<car_live01>().enabled = true;
            this.car02.GetComponent<evacuation>().evac = false;
            this.car02.GetComponent<car_live02>().enabled = false;
            this.car03.GetComponent<evacuation>().evac = false;
            this.car03.GetComponent<car_live03>().enabled = false;
            this.car04.GetComponent<evacuation>().evac = false;
            this.car04.GetComponent<car_live04>().enabled = false;
            this.car05.GetComponent<evacuation>().evac = false;
            this.car05.GetComponent<car_live05>().enabled = false;
            this.car06.GetComponent<evacuation>().evac = false;
            this.car06.GetComponent<car_live06>().enabled = false;
            // Only the chosen car keeps canControl true. Because the block reruns every frame
            // while its flag stays raised, a canControl switched back on elsewhere for another car
            // is reset on the next Update.
            this.car01.GetComponent<RCCCarControllerV2>().canControl = true;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
            // enabled is forced true in case the camera manager had been switched off; the camera
            // is then pointed at the car with size (6) as its orbit distance.
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car01;
               base.GetComponent<RCCCamManager>().dist = this.size;
            // Clearing the other flags is what makes the lowest-numbered raised flag win, since
            // the later blocks in this frame then read false.
            select_car02 = false;
            select_car03 = false;
            select_car04 = false;
            select_car05 = false;
            select_car06 = false;
        }
        // Same steps as the car01 block but activating car02; this block runs only when
        // select_car01 is false, because that block would otherwise have cleared this flag.
        if (select_car02 == true)
        {
            this.car01.GetComponent<evacuation>().evac = false;
            this.car01.GetComponent<car_live01>().enabled = false;
            this.car02.GetComponent<evacuation>().evac = true;
            this.car02.GetComponent<car_live02>().enabled = true;
            this.car03.GetComponent<evacuation>().evac = false;
            this.car03.GetComponent<car_live03>().enabled = false;
            this.car04.GetComponent<evacuation>().evac = false;
            this.car04.GetComponent<car_live04>().enabled = false;
            this.car05.GetComponent<evacuation>().evac = false;
            this.car05.GetComponent<car_live05>().enabled = false;
            this.car06.GetComponent<evacuation>().evac = false;
            this.car06.GetComponent<car_live06>().enabled = false;
            this.car01.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = true;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car02;
              base.GetComponent<RCCCamManager>().dist = this.size;
            select_car01 = false;
            select_car03 = false;
            select_car04 = false;
            select_car05 = false;
            select_car06 = false;
        }
        // Activates car03; it runs only when flags 01 and 02 are both false in this frame.
        if (select_car03 == true)
        {
            this.car01.GetComponent<evacuation>().evac = false;
            this.car01.GetComponent<car_live01>().enabled = false;
            this.car02.GetComponent<evacuation>().evac = false;
            this.car02.GetComponent<car_live02>().enabled = false;
            this.car03.GetComponent<evacuation>().evac = true;
            this.car03.GetComponent<car_live03>().enabled = true;
            this.car04.GetComponent<evacuation>().evac = false;
            this.car04.GetComponent<car_live04>().enabled = false;
            this.car05.GetComponent<evacuation>().evac = false;
            this.car05.GetComponent<car_live05>().enabled = false;
            this.car06.GetComponent<evacuation>().evac = false;
            this.car06.GetComponent<car_live06>().enabled = false;
            this.car01.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = true;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car03;
              base.GetComponent<RCCCamManager>().dist = this.size;
            select_car01 = false;
            select_car02 = false;
            select_car04 = false;
            select_car05 = false;
            select_car06 = false;
        }
        // Activates car04; it runs only when flags 01 to 03 are all false in this frame.
        if (select_car04 == true)
        {
            this.car01.GetComponent<evacuation>().evac = false;
            this.car01.GetComponent<car_live01>().enabled = false;
            this.car02.GetComponent<evacuation>().evac = false;
            this.car02.GetComponent<car_live02>().enabled = false;
            this.car03.GetComponent<evacuation>().evac = false;
            this.car03.GetComponent<car_live03>().enabled = false;
            this.car04.GetComponent<evacuation>().evac = true;
            this.car04.GetComponent<car_live04>().enabled = true;
            this.car05.GetComponent<evacuation>().evac = false;
            this.car05.GetComponent<car_live05>().enabled = false;
            this.car06.GetComponent<evacuation>().evac = false;
            this.car06.GetComponent<car_live06>().enabled = false;
            this.car01.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = true;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car04;
              base.GetComponent<RCCCamManager>().dist = this.size;
            select_car01 = false;
            select_car02 = false;
            select_car03 = false;
            select_car05 = false;
            select_car06 = false;
        }
        // Activates car05; it runs only when flags 01 to 04 are all false in this frame.
        if (select_car05 == true)
        {
            this.car01.GetComponent<evacuation>().evac = false;
            this.car01.GetComponent<car_live01>().enabled = false;
            this.car02.GetComponent<evacuation>().evac = false;
            this.car02.GetComponent<car_live02>().enabled = false;
            this.car03.GetComponent<evacuation>().evac = false;
            this.car03.GetComponent<car_live03>().enabled = false;
            this.car04.GetComponent<evacuation>().evac = false;
            this.car04.GetComponent<car_live04>().enabled = false;
            this.car05.GetComponent<evacuation>().evac = true;
            this.car05.GetComponent<car_live05>().enabled = true;
            this.car06.GetComponent<evacuation>().evac = false;
            this.car06.GetComponent<car_live06>().enabled = false;
            this.car01.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = true;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = false;
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car05;
              base.GetComponent<RCCCamManager>().dist = this.size;
            select_car01 = false;
            select_car02 = false;
            select_car03 = false;
            select_car04 = false;
            select_car06 = false;
        }
        // Activates car06; it runs only when every other flag is false, so the car06 flag loses to
        // any other raised flag.
        if (select_car06 == true)
        {
            this.car01.GetComponent<evacuation>().evac = false;
            this.car01.GetComponent<car_live01>().enabled = false;
            this.car02.GetComponent<evacuation>().evac = false;
            this.car02.GetComponent<car_live02>().enabled = false;
            this.car03.GetComponent<evacuation>().evac = false;
            this.car03.GetComponent<car_live03>().enabled = false;
            this.car04.GetComponent<evacuation>().evac = false;
            this.car04.GetComponent<car_live04>().enabled = false;
            this.car05.GetComponent<evacuation>().evac = false;
            this.car05.GetComponent<car_live05>().enabled = false;
            this.car06.GetComponent<evacuation>().evac = true;
            this.car06.GetComponent<car_live06>().enabled = true;
            this.car01.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car02.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car03.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car04.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car05.GetComponent<RCCCarControllerV2>().canControl = false;
            this.car06.GetComponent<RCCCarControllerV2>().canControl = true;
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.car06;
              base.GetComponent<RCCCamManager>().dist = this.size;
            select_car01 = false;
            select_car02 = false;
            select_car03 = false;
            select_car04 = false;
            select_car05 = false;
        }
        // Checked after the car blocks so the garage view wins this frame. The camera looks at
        // cargarage, is forced back to the chase view (count 0), and camerachange is cleared. A
        // raised select flag retargets its car every frame, so once garage turns false the camera
        // returns to that car on the next Update. With no flag raised, nothing in this class moves
        // the target off cargarage.
        if (this.menugarage.GetComponent<menugarage>().garage == true)
        {
            base.GetComponent<RCCCamManager>().enabled = true;
            base.GetComponent<RCCCamManager>().target = this.cargarage;
            base.GetComponent<RCCCamManager>().cameraChangeCount = 0;
              base.GetComponent<RCCCamManager>().dist = this.size;
            base.GetComponent<RCCCamManager>().camerachange = false;
        }
        else
        {
        }
    }
}
