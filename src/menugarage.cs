/*
 * Runs the garage screen and the switch between garage and driving for six cars, and keeps the
 * player's chosen car, upgrade levels, paint and balances in PlayerPrefs. Start reads every saved
 * value and applies torque, top speed, wheel set and paint to the drivable cars and their garage
 * display copies, then opens the garage. Update redraws the balances each frame and, while garage
 * is true, locks all cars, aims the camera manager at the garage and rebuilds the price panels for
 * car_selected. The UI button handlers only change fields and saved keys, and the next Update
 * turns that state into visible panels. Upgrades spend money.crystal1 and save the new level and
 * balance at once. When the balance is short they raise nocoins, which starts a chain of coin
 * panels that blocks more buying and blocks leaving the garage.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects an AudioSource on the same GameObject, because the handlers play the click clip through
/// GetComponent&lt;AudioSource&gt;() with no null check. The static level fields and nocoins are
/// shared with any script that reads them. The instance fields are wired in the Inspector. Each car
/// has its own parallel set of fields, so adding a seventh car means adding a field to each set and
/// a branch to each per-car method.
/// </summary>
public class menugarage : MonoBehaviour {
	/// <summary>
	/// Mirrors money.crystal1 and is overwritten at the top of every Update. The value Start loads
	/// from the "coins" key therefore only lasts until the first frame runs.
	/// </summary>
	public static float coins=0;
	
	/// <summary>
	/// Drivable cars. Start, Update and button_back call GetComponent for RCCCarControllerV2 and
	/// evacuation on these objects without null checks, so each slot that those paths reach must be
	/// assigned and must carry both components.
	/// </summary>
	public GameObject car01;
	public GameObject car02;
	public GameObject car03;
	public GameObject car04;
	public GameObject car05;
	public GameObject car06;
	
	/// <summary>
	/// Per-car objects that button_back enables only for the car being driven and that
	/// button_garage_enter hides for all six.
	/// </summary>
	public GameObject life_line_car01;
	public GameObject life_line_car02;
	public GameObject life_line_car03;
	public GameObject life_line_car04;
	public GameObject life_line_car05;
	public GameObject life_line_car06;
	
	/// <summary>
	/// Per-car evacuation buttons. button_back shows only the one matching car_selected, and
	/// entering the garage hides all of them.
	/// </summary>
	public GameObject button_evacuation_car01;
	public GameObject button_evacuation_car02;
	public GameObject button_evacuation_car03;
	public GameObject button_evacuation_car04;
	public GameObject button_evacuation_car05;
	public GameObject button_evacuation_car06;
	/// <summary>
	/// Display copies shown inside the garage. For car_selected 1 to 6, Update activates exactly
	/// one of them, and each upgrade purchase resets the selected copy's height to -23.75.
	/// </summary>
	public GameObject car01garage;
	public GameObject car02garage;
	public GameObject car03garage;
	public GameObject car04garage;
	public GameObject car05garage;
	public GameObject car06garage;
	/// <summary>
	/// target is moved by Update between two fixed garage poses according to
	/// turn_target_camera_garage. cargarage is the object RCCCamManager follows while the garage is
	/// open.
	/// </summary>
	public GameObject target; 
	public GameObject cargarage;
	/// <summary>
	/// Hidden every frame while in the garage and shown again by button_back when driving starts.
	/// </summary>
	public GameObject mobileControl;
	/// <summary>
	/// Three wheel variants per car, matching wheel levels 0, 1 and 2. Start and button_wheel_lvl
	/// activate exactly one drivable set and the matching ...garage set, and deactivate the other
	/// two of each.
	/// </summary>
	public GameObject car01_wheels0;
	public GameObject car01_wheels1;
	public GameObject car01_wheels2;
	public GameObject car01_wheels0garage;
	public GameObject car01_wheels1garage;
	public GameObject car01_wheels2garage;
	public GameObject car02_wheels0;
	public GameObject car02_wheels1;
	public GameObject car02_wheels2;
	public GameObject car02_wheels0garage;
	public GameObject car02_wheels1garage;
	public GameObject car02_wheels2garage;
	public GameObject car03_wheels0;
	public GameObject car03_wheels1;
	public GameObject car03_wheels2;
	public GameObject car03_wheels0garage;
	public GameObject car03_wheels1garage;
	public GameObject car03_wheels2garage;
	public GameObject car04_wheels0;
	public GameObject car04_wheels1;
	public GameObject car04_wheels2;
	public GameObject car04_wheels0garage;
	public GameObject car04_wheels1garage;
	public GameObject car04_wheels2garage;
	public GameObject car05_wheels0;
	public GameObject car05_wheels1;
	public GameObject car05_wheels2;
	public GameObject car05_wheels0garage;
	public GameObject car05_wheels1garage;
	public GameObject car05_wheels2garage;
	public GameObject car06_wheels0;
	public GameObject car06_wheels1;
	public GameObject car06_wheels2;
	public GameObject car06_wheels0garage;
	public GameObject car06_wheels1garage;
	public GameObject car06_wheels2garage;
	/// <summary>
	/// Must carry RCCCamManager and SmoothFollow components. Its cullingMask, local position and
	/// follow damping are swapped between a garage value and a driving value.
	/// </summary>
	public Camera camera;
	public GameObject garage_light;
	/// <summary>
	/// Instantiated at the world origin with no rotation in Start, on garage entry and on leaving.
	/// This script keeps no reference to the copies it creates.
	/// </summary>
	public GameObject blackout;
	/// <summary>
	/// Paint materials. A repaint assigns to the Material referenced here, so every renderer that
	/// shares the material changes colour with it.
	/// </summary>
	public Material car01mat;
	public Material car02mat;
	public Material car03mat;
	public Material car04mat;
	public Material car05mat;
	public Material car06mat;
	/// <summary>
	/// True while driving, when Update enables ui_game and hides ui_garage. Start and
	/// button_garage_enter set it false, and button_back sets it true.
	/// </summary>
	private bool buttongarage=true;
	public GameObject Day_light_for_garage;
	public GameObject Button_turn_cam_left;
	public GameObject Button_turn_cam_right;
	public GameObject Button_nextcar;
	public GameObject Button_prevcar;
	public GameObject button_back_gameobject;
	/// <summary>
	/// Shown instead of the back button when the selected car is not owned.
	/// </summary>
	public GameObject non_aviable;
	/// <summary>
	/// Hidden for unowned cars so their upgrades cannot be pressed from the panel.
	/// </summary>
	public GameObject upgrade_buttons_panel;
	/// <summary>
	/// 1 when the device language is Russian, otherwise 0. Start uses it to pick the panel texts,
	/// and Update uses it for the exchange panel's shortage text.
	/// </summary>
	private float language_nomber;
	
	/// <summary>
	/// Static upgrade levels, held as floats. Only whole numbers are ever written to them, so the
	/// == comparisons elsewhere hold. Engine and transmission range from 0 to 3 and wheels from 0
	/// to 2. Colour counts repaints and has no cap.
	/// </summary>
	public static float car_01_EngineLvl = 0;
	public static float car_01_TransLvl = 0;
	public static float car_01_WheelLvl = 0;
	public static float car_01_ColorLvl = 0;
	
	/// <summary>
	/// Torque written to RCCCarControllerV2.engineTorque for each engine level. The level value
	/// selects the field, so engine level 2 uses car_01_EngineTorqueLvl_2.
	/// </summary>
	public float car_01_EngineTorqueLvl_0;
	public float car_01_EngineTorqueLvl_1;
	public float car_01_EngineTorqueLvl_2;
	public float car_01_EngineTorqueLvl_3;
	
	/// <summary>
	/// Value written to RCCCarControllerV2.maxspeed for each transmission level, chosen the same
	/// way as torque.
	/// </summary>
	public float car_01_MaxSpeedLvl_0;
	public float car_01_MaxSpeedLvl_1;
	public float car_01_MaxSpeedLvl_2;
	public float car_01_MaxSpeedLvl_3;
	
	/// <summary>
	/// Car 2 follows the same layout as car 1. Its levels are loaded under the "car_02_..." keys.
	/// </summary>
	public static float car_02_EngineLvl = 0;
	public static float car_02_TransLvl = 0;
	public static float car_02_WheelLvl = 0;
	public static float car_02_ColorLvl = 0;
	
	public float car_02_EngineTorqueLvl_0;
	public float car_02_EngineTorqueLvl_1;
	public float car_02_EngineTorqueLvl_2;
	public float car_02_EngineTorqueLvl_3;
	
	public float car_02_MaxSpeedLvl_0;
	public float car_02_MaxSpeedLvl_1;
	public float car_02_MaxSpeedLvl_2;
	public float car_02_MaxSpeedLvl_3;

	public static float car_03_EngineLvl = 0;
	public static float car_03_TransLvl = 0;
	public static float car_03_WheelLvl = 0;
	public static float car_03_ColorLvl = 0;
	
	public float car_03_EngineTorqueLvl_0;
	public float car_03_EngineTorqueLvl_1;
	public float car_03_EngineTorqueLvl_2;
	public float car_03_EngineTorqueLvl_3;
	
	public float car_03_MaxSpeedLvl_0;
	public float car_03_MaxSpeedLvl_1;
	public float car_03_MaxSpeedLvl_2;
	public float car_03_MaxSpeedLvl_3;
	
	public static float car_04_EngineLvl = 0;
	public static float car_04_TransLvl = 0;
	public static float car_04_WheelLvl = 0;
	public static float car_04_ColorLvl = 0;
	
	public float car_04_EngineTorqueLvl_0;
	public float car_04_EngineTorqueLvl_1;
	public float car_04_EngineTorqueLvl_2;
	public float car_04_EngineTorqueLvl_3;
	
	public float car_04_MaxSpeedLvl_0;
	public float car_04_MaxSpeedLvl_1;
	public float car_04_MaxSpeedLvl_2;
	public float car_04_MaxSpeedLvl_3;
	
	public static float car_05_EngineLvl = 0;
	public static float car_05_TransLvl = 0;
	public static float car_05_WheelLvl = 0;
	public static float car_05_ColorLvl = 0;
	
	public float car_05_EngineTorqueLvl_0;
	public float car_05_EngineTorqueLvl_1;
	public float car_05_EngineTorqueLvl_2;
	public float car_05_EngineTorqueLvl_3;
	
	public float car_05_MaxSpeedLvl_0;
	public float car_05_MaxSpeedLvl_1;
	public float car_05_MaxSpeedLvl_2;
	public float car_05_MaxSpeedLvl_3;
	
	public static float car_06_EngineLvl = 0;
	public static float car_06_TransLvl = 0;
	public static float car_06_WheelLvl = 0;
	public static float car_06_ColorLvl = 0;
	
	public float car_06_EngineTorqueLvl_0;
	public float car_06_EngineTorqueLvl_1;
	public float car_06_EngineTorqueLvl_2;
	public float car_06_EngineTorqueLvl_3;
	
	public float car_06_MaxSpeedLvl_0;
	public float car_06_MaxSpeedLvl_1;
	public float car_06_MaxSpeedLvl_2;
	public float car_06_MaxSpeedLvl_3;
	
	/// <summary>
	/// Update swaps ui_game and ui_garage according to garage and buttongarage.
	/// </summary>
	public GameObject ui_game;
	public GameObject ui_garage;
	/// <summary>
	/// Coin panels. Update shows panel_addcoins while nocoins is set, panel_addcoins_watchvideo
	/// while coins_buy is set and panel_exchange while exchange is set.
	/// </summary>
	public GameObject panel_addcoins;
	public GameObject panel_addcoins_watchvideo;
	public GameObject panel_exchange;
	/// <summary>
	/// Price panels for the three capped stats. Update hides each one once its stat reaches the top
	/// level, so no price is shown for a maxed upgrade.
	/// </summary>
	public GameObject panel_engine_price;
	public GameObject panel_trans_price;
	public GameObject panel_wheel_price;
	/// <summary>
	/// Update fills these two texts so that at most one of them is non-empty, depending on whether
	/// money.money1 is at least 1000.
	/// </summary>
	public Text exchange_text_ok;
	public Text exchange_text_no_money;
	public Text killmeter_text;
	public Text money_text;
	public Text crystal_text;
	/// <summary>
	/// The ..._menu_text fields show the same balances as money_text and crystal_text, with an "x "
	/// prefix.
	/// </summary>
	public Text money_menu_text;
	public Text crystal_menu_text;
	public Text engine_price_text;
	public Text engine_lvl_text;
	public Text trans_price_text;
	public Text trans_lvl_text;
	public Text wheel_price_text;
	public Text wheel_lvl_text;
	/// <summary>
	/// Always shows 1, the fixed price of a repaint.
	/// </summary>
	public Text color_price_text;
	public Text youdead_text;
	public Text restart_text;
	 
	/// <summary>
	/// Chooses Update's main branch. Start and button_garage_enter set it, and button_back clears
	/// it.
	/// </summary>
	public bool garage;
	/// <summary>
	/// Static and public, so code outside this class can also raise the coin panel. While it or
	/// coins_buy is set, upgrades and button_back do nothing, and the camera and car-switch buttons
	/// are hidden.
	/// </summary>
	public static bool nocoins;
	/// <summary>
	/// Set by button_addcoins_ok when the player moves from the shortage panel to the watch panel.
	/// Only button_addcoins_no clears it.
	/// </summary>
	private bool coins_buy;
	/// <summary>
	/// Opens the exchange panel. It is cleared by a successful exchange or by button_addcoins_no.
	/// </summary>
	private bool exchange;
	/// <summary>
	/// Toggled by button_pause. The garage branch of Update forces it back to false along with
	/// Time.timeScale.
	/// </summary>
	private bool pause_game;
	/// <summary>
	/// Guard used inside a single upgrade call. It is set at the start and cleared as soon as one
	/// level step is bought or refused, so later level blocks in the same call see false and do
	/// nothing. This limits each press to at most one level.
	/// </summary>
	private bool action_buy_upgrade;
	/// <summary>
	/// True from Start until the first button_back. It lets the first trip out of the garage skip
	/// setting rotator_reclam.reclam_on_hard.
	/// </summary>
	private bool first_no_ads;
	/// <summary>
	/// Chooses which of the two garage camera poses Update applies to target. Start and
	/// button_turn_cam_left set it true, and button_turn_cam_right sets it false.
	/// </summary>
	private bool turn_target_camera_garage;
	
	/// <summary>
	/// Set when the matching "carNN_purchased" key exists in PlayerPrefs, whatever value it holds.
	/// Car 1 has no flag and is treated as owned everywhere.
	/// </summary>
	public bool purchased_car02;
	public bool purchased_car03;
	public bool purchased_car04;
	public bool purchased_car05;
	public bool purchased_car06;
	
	public GameObject complete_panel;
	/// <summary>
	/// Seconds the completion panel remains visible. Update subtracts Time.deltaTime each frame, so
	/// the countdown stops while Time.timeScale is 0.
	/// </summary>
	public float complete_panel_timer;
	public Text complete_panel_text;
	
	/// <summary>
	/// Index of the current car, 1 to 6, saved under "car_selected" by the next and previous
	/// buttons. A value outside that range matches no branch anywhere, so no display car or panel
	/// changes.
	/// </summary>
	public int car_selected;
	
	public AudioClip click;
	
	/// <summary>
	/// Static counter loaded from "killed_zombies" in Start and shown by Update.
	/// </summary>
	public static float killed_zombies;
	
	/// <summary>
	/// Each channel comes from Random.value, which lies between 0 and 1. The three-argument Color
	/// constructor sets alpha to 1.
	/// </summary>
	private Color RandomColour(){
		float r = Random.value;
		float g = Random.value;
		float b = Random.value;
        return new Color (r, g, b);
    }
	
	/// <summary>
	/// Stores the colour under three keys, key+"_r", key+"_g" and key+"_b". Alpha is not stored.
	/// </summary>
	private void SaveColour(string key, Color colour){
		PlayerPrefs.SetFloat(key+"_r",colour.r);
		PlayerPrefs.SetFloat(key+"_g",colour.g);
		PlayerPrefs.SetFloat(key+"_b",colour.b);
	}
	
	/// <summary>
	/// PlayerPrefs.GetFloat returns 0 for a missing key, so an unsaved colour loads as black. Start
	/// only calls this when the car's colour level is above 0.
	/// </summary>
	private Color LoadColour(string key){
		return new Color(PlayerPrefs.GetFloat(key+"_r"),PlayerPrefs.GetFloat(key+"_g"),PlayerPrefs.GetFloat(key+"_b"));
	}
	
	/// <summary>
	/// Restores saved state before the first Update. The levels must be read before the torque,
	/// speed and wheel blocks further down, because those blocks branch on them.
	/// </summary>
	void Start(){
		
		// Only Russian selects the second text set. Every other system language falls back to
		// English.
		if(Application.systemLanguage==SystemLanguage.Russian)
		{
			language_nomber=1;
			// Rewritten on every start, so the stored "language" value always follows the current
			// device language.
			PlayerPrefs.SetFloat("language",1);
		}
		else
		{
			language_nomber=0;
			PlayerPrefs.SetFloat("language",0);
		}	
		
		//------------language value------------

		if (language_nomber == 1) {
			// Russian texts for the completion panel, the crash message and the restart button.
			complete_panel_text.text = "Машина добавлена в гараж!";
			youdead_text.text = "Вы разбились, игра окончена";
			restart_text.text = "Начать заново";
		}
		else {
			// English texts for the same three labels.
			complete_panel_text.text = "The car is available in the garage!";
			youdead_text.text = "You crashed, the game is over";
			restart_text.text = "Play again";
		}	
		
		
		//---------check save------------
		
		turn_target_camera_garage = true;
		
		// Restores the "coins" key, although Update replaces coins with money.crystal1 on the
		// first frame.
		if(PlayerPrefs.HasKey("coins"))
			coins=PlayerPrefs.GetFloat("coins");
		else
			coins=0;
		
		// Ownership depends only on whether the key exists, so writing any value under
		// "car02_purchased" unlocks car 2 on the next start.
		if(PlayerPrefs.HasKey("car02_purchased"))
			purchased_car02=true;
		else
			purchased_car02=false;
		
		if(PlayerPrefs.HasKey("car03_purchased"))
			purchased_car03=true;
		else
			purchased_car03=false;
		
		if(PlayerPrefs.HasKey("car04_purchased"))
			purchased_car04=true;
		else
			purchased_car04=false;
		
		if(PlayerPrefs.HasKey("car05_purchased"))
			purchased_car05=true;
		else
			purchased_car05=false;
		
		if(PlayerPrefs.HasKey("car06_purchased"))
			purchased_car06=true;
		else
			purchased_car06=false;
		
		// A first run has no saved key and starts on car 1, which needs no purchase.
		if(PlayerPrefs.HasKey("car_selected"))
			car_selected=PlayerPrefs.GetInt("car_selected");
		else
			car_selected=1;
			
		// Each level falls back to 0 when its key is missing. The keys are spelled with "LVL"
		// while the fields use "Lvl", and the upgrade handlers write these same keys.
		if(PlayerPrefs.HasKey("car_01_EngineLVL"))
			car_01_EngineLvl=PlayerPrefs.GetFloat("car_01_EngineLVL");
		else
			car_01_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_01_TransLVL"))
			car_01_TransLvl=PlayerPrefs.GetFloat("car_01_TransLVL");
		else
			car_01_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_01_WheelLVL"))
			car_01_WheelLvl=PlayerPrefs.GetFloat("car_01_WheelLVL");
		else
			car_01_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_01_ColorLVL"))
			car_01_ColorLvl=PlayerPrefs.GetFloat("car_01_ColorLVL");
		else
			car_01_ColorLvl=0;
			
		// Car 2 levels. The pattern and defaults are identical to car 1.
		if(PlayerPrefs.HasKey("car_02_EngineLVL"))
			car_02_EngineLvl=PlayerPrefs.GetFloat("car_02_EngineLVL");
		else
			car_02_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_02_TransLVL"))
			car_02_TransLvl=PlayerPrefs.GetFloat("car_02_TransLVL");
		else
			car_02_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_02_WheelLVL"))
			car_02_WheelLvl=PlayerPrefs.GetFloat("car_02_WheelLVL");
		else
			car_02_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_02_ColorLVL"))
			car_02_ColorLvl=PlayerPrefs.GetFloat("car_02_ColorLVL");
		else
			car_02_ColorLvl=0;
		
		// Car 3 levels.
		if(PlayerPrefs.HasKey("car_03_EngineLVL"))
			car_03_EngineLvl=PlayerPrefs.GetFloat("car_03_EngineLVL");
		else
			car_03_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_03_TransLVL"))
			car_03_TransLvl=PlayerPrefs.GetFloat("car_03_TransLVL");
		else
			car_03_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_03_WheelLVL"))
			car_03_WheelLvl=PlayerPrefs.GetFloat("car_03_WheelLVL");
		else
			car_03_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_03_ColorLVL"))
			car_03_ColorLvl=PlayerPrefs.GetFloat("car_03_ColorLVL");
		else
			car_03_ColorLvl=0;
			
		// Car 4 levels.
		if(PlayerPrefs.HasKey("car_04_EngineLVL"))
			car_04_EngineLvl=PlayerPrefs.GetFloat("car_04_EngineLVL");
		else
			car_04_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_04_TransLVL"))
			car_04_TransLvl=PlayerPrefs.GetFloat("car_04_TransLVL");
		else
			car_04_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_04_WheelLVL"))
			car_04_WheelLvl=PlayerPrefs.GetFloat("car_04_WheelLVL");
		else
			car_04_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_04_ColorLVL"))
			car_04_ColorLvl=PlayerPrefs.GetFloat("car_04_ColorLVL");
		else
			car_04_ColorLvl=0;
			
		// Car 5 levels.
		if(PlayerPrefs.HasKey("car_05_EngineLVL"))
			car_05_EngineLvl=PlayerPrefs.GetFloat("car_05_EngineLVL");
		else
			car_05_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_05_TransLVL"))
			car_05_TransLvl=PlayerPrefs.GetFloat("car_05_TransLVL");
		else
			car_05_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_05_WheelLVL"))
			car_05_WheelLvl=PlayerPrefs.GetFloat("car_05_WheelLVL");
		else
			car_05_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_05_ColorLVL"))
			car_05_ColorLvl=PlayerPrefs.GetFloat("car_05_ColorLVL");
		else
			car_05_ColorLvl=0;
			
		// Car 6 levels.
		if(PlayerPrefs.HasKey("car_06_EngineLVL"))
			car_06_EngineLvl=PlayerPrefs.GetFloat("car_06_EngineLVL");
		else
			car_06_EngineLvl=0;
		
		if(PlayerPrefs.HasKey("car_06_TransLVL"))
			car_06_TransLvl=PlayerPrefs.GetFloat("car_06_TransLVL");
		else
			car_06_TransLvl=0;
		
		if(PlayerPrefs.HasKey("car_06_WheelLVL"))
			car_06_WheelLvl=PlayerPrefs.GetFloat("car_06_WheelLVL");
		else
			car_06_WheelLvl=0;
		
		if(PlayerPrefs.HasKey("car_06_ColorLVL"))
			car_06_ColorLvl=PlayerPrefs.GetFloat("car_06_ColorLVL");
		else
			car_06_ColorLvl=0;
		
		// A colour level of 0 means the car was never repainted, so the material keeps its current
		// colour instead of loading black from missing keys.
		if(car_01_ColorLvl>0)
			car01mat.color=LoadColour("car_01_Color");
		if(car_02_ColorLvl>0)
			car02mat.color=LoadColour("car_02_Color");
		if(car_03_ColorLvl>0)
			car03mat.color=LoadColour("car_03_Color");
		if(car_04_ColorLvl>0)
			car04mat.color=LoadColour("car_04_Color");
		if(car_05_ColorLvl>0)
			car05mat.color=LoadColour("car_05_Color");
		if(car_06_ColorLvl>0)
			car06mat.color=LoadColour("car_06_Color");

		//-----------------------------------------------
		
		garage = true;
		// Start opens the garage directly. buttongarage is false so that Update's driving UI step
		// does not run.
		buttongarage=false;
		// Marks the coming first exit from the garage so that it does not set reclam_on_hard.
		first_no_ads = true;
		
		// The garage culling mask. button_garage_enter assigns the same value, and button_back
		// assigns a different one for driving.
		camera.cullingMask=65568;		
		// Garage lighting. button_back switches it off again when driving starts.
		Day_light_for_garage.SetActive(true);
		
		// Damping of 1 is used in the garage, and button_back raises it to 3 for driving.
		camera.GetComponent<SmoothFollow>().rotationDamping=1f;
		
		
		// Missing key means a fresh count of 0.
		if(PlayerPrefs.HasKey("killed_zombies"))
			killed_zombies=PlayerPrefs.GetFloat("killed_zombies");
		else
			killed_zombies=0;
		
		// garage_light starts off. Update switches it on during the first frame, because garage is
		// already true.
		garage_light.SetActive(false);
		panel_addcoins.SetActive(false);
		panel_exchange.SetActive(false);
		panel_addcoins_watchvideo.SetActive(false);
		// Static fields keep their values across scene loads, so nocoins is cleared here. The
		// instance flags are reset to match.
		nocoins=false;
		coins_buy=false;
		exchange=false;
		pause_game=false;
		
		
		// Fixed spot for car 1's display copy. The upgrade handlers later change only its height.
		car01garage.transform.localPosition = new Vector3(613.54f,-23.94f,-758.03f);
		
		// Start adds one blackout copy, and each garage entry or exit adds another.
		Instantiate (blackout, new Vector3 (0, 0, 0), Quaternion.identity);
		// Same camera position that button_garage_enter uses.
		camera.transform.localPosition = new Vector3(630f,-21f,-756f);
		
		
		// Maps the saved engine level to torque. For example, a level of 1 assigns
		// car_01_EngineTorqueLvl_1. A level outside 0 to 3 matches no branch and leaves the
		// controller's current torque.
		if(car_01_EngineLvl==0){
			car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_0;
		}
		if(car_01_EngineLvl==1){
			car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_1;
		}
		if(car_01_EngineLvl==2){
			car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_2;
		}
		if(car_01_EngineLvl==3){
			car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_3;
		}
		
		// Same mapping for car 2, driven only by car_02_EngineLvl.
		if(car_02_EngineLvl==0){
			car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_0;
		}
		if(car_02_EngineLvl==1){
			car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_1;
		}
		if(car_02_EngineLvl==2){
			car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_2;
		}
		if(car_02_EngineLvl==3){
			car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_3;
		}
		
		// Car 3 torque. The four branches are exclusive because each tests a different whole
		// value.
		if(car_03_EngineLvl==0){
			car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_0;
		}
		if(car_03_EngineLvl==1){
			car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_1;
		}
		if(car_03_EngineLvl==2){
			car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_2;
		}
		if(car_03_EngineLvl==3){
			car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_3;
		}
		
		// Car 4 torque.
		if(car_04_EngineLvl==0){
			car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_0;
		}
		if(car_04_EngineLvl==1){
			car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_1;
		}
		if(car_04_EngineLvl==2){
			car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_2;
		}
		if(car_04_EngineLvl==3){
			car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_3;
		}
		
		// Car 5 torque.
		if(car_05_EngineLvl==0){
			car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_0;
		}
		if(car_05_EngineLvl==1){
			car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_1;
		}
		if(car_05_EngineLvl==2){
			car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_2;
		}
		if(car_05_EngineLvl==3){
			car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_3;
		}
		
		// Car 6 torque.
		if(car_06_EngineLvl==0){
			car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_0;
		}
		if(car_06_EngineLvl==1){
			car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_1;
		}
		if(car_06_EngineLvl==2){
			car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_2;
		}
		if(car_06_EngineLvl==3){
			car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_3;
		}
		
		//------------------------------------
		
		if(car_01_TransLvl==0){
			// Maps the transmission level to maxspeed. For example, level 3 assigns
			// car_01_MaxSpeedLvl_3, and a value outside 0 to 3 leaves the current speed.
			car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_0;
		}
		if(car_01_TransLvl==1){
			car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_1;
		}
		if(car_01_TransLvl==2){
			car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_2;
		}
		if(car_01_TransLvl==3){
			car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_3;
		}
		
		// Car 2 top speed.
		if(car_02_TransLvl==0){
			car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_0;
		}
		if(car_02_TransLvl==1){
			car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_1;
		}
		if(car_02_TransLvl==2){
			car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_2;
		}
		if(car_02_TransLvl==3){
			car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_3;
		}
		
		// Car 3 top speed.
		if(car_03_TransLvl==0){
			car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_0;
		}
		if(car_03_TransLvl==1){
			car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_1;
		}
		if(car_03_TransLvl==2){
			car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_2;
		}
		if(car_03_TransLvl==3){
			car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_3;
		}
		
		// Car 4 top speed.
		if(car_04_TransLvl==0){
			car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_0;
		}
		if(car_04_TransLvl==1){
			car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_1;
		}
		if(car_04_TransLvl==2){
			car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_2;
		}
		if(car_04_TransLvl==3){
			car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_3;
		}
		
		// Car 5 top speed.
		if(car_05_TransLvl==0){
			car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_0;
		}
		if(car_05_TransLvl==1){
			car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_1;
		}
		if(car_05_TransLvl==2){
			car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_2;
		}
		if(car_05_TransLvl==3){
			car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_3;
		}
		
		// Car 6 top speed.
		if(car_06_TransLvl==0){
			car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_0;
		}
		if(car_06_TransLvl==1){
			car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_1;
		}
		if(car_06_TransLvl==2){
			car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_2;
		}
		if(car_06_TransLvl==3){
			car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_3;
		}
		
		//--------------------------
		
		if(car_01_WheelLvl==0){
			// Level 0 points the controller's four wheel transforms at the ...Transform0 set, then
			// shows wheels0 on both the drivable car and the display copy and hides the other two
			// sets. The controller references and the active meshes must agree, or the controller
			// would drive hidden wheel objects.
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car01_wheels0.SetActive(true);
			car01_wheels1.SetActive(false);
			car01_wheels2.SetActive(false);
			
			car01_wheels0garage.SetActive(true);
			car01_wheels1garage.SetActive(false);
			car01_wheels2garage.SetActive(false);
		}
		// Level 1 uses the ...Transform1 references and the wheels1 objects.
		if(car_01_WheelLvl==1){
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car01_wheels0.SetActive(false);
			car01_wheels1.SetActive(true);
			car01_wheels2.SetActive(false);
			
			car01_wheels0garage.SetActive(false);
			car01_wheels1garage.SetActive(true);
			car01_wheels2garage.SetActive(false);
		}
		// Level 2 is the highest wheel level. A saved value above 2 matches no branch and leaves
		// the wheels as the scene set them.
		if(car_01_WheelLvl==2){
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car01_wheels0.SetActive(false);
			car01_wheels1.SetActive(false);
			car01_wheels2.SetActive(true);
			
			car01_wheels0garage.SetActive(false);
			car01_wheels1garage.SetActive(false);
			car01_wheels2garage.SetActive(true);
		}
		
		// Car 2 wheels. Each level swaps the same four controller references and six objects as
		// for car 1.
		if(car_02_WheelLvl==0){
			car02.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car02.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car02.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car02.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car02_wheels0.SetActive(true);
			car02_wheels1.SetActive(false);
			car02_wheels2.SetActive(false);
			
			car02_wheels0garage.SetActive(true);
			car02_wheels1garage.SetActive(false);
			car02_wheels2garage.SetActive(false);
		}
		if(car_02_WheelLvl==1){
			car02.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car02.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car02.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car02.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car02_wheels0.SetActive(false);
			car02_wheels1.SetActive(true);
			car02_wheels2.SetActive(false);
			
			car02_wheels0garage.SetActive(false);
			car02_wheels1garage.SetActive(true);
			car02_wheels2garage.SetActive(false);
		}
		if(car_02_WheelLvl==2){
			car02.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car02.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car02.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car02.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car02_wheels0.SetActive(false);
			car02_wheels1.SetActive(false);
			car02_wheels2.SetActive(true);
			
			car02_wheels0garage.SetActive(false);
			car02_wheels1garage.SetActive(false);
			car02_wheels2garage.SetActive(true);
		}
		
		// Car 3 wheels.
		if(car_03_WheelLvl==0){
			car03.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car03.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car03.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car03.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car03_wheels0.SetActive(true);
			car03_wheels1.SetActive(false);
			car03_wheels2.SetActive(false);
			
			car03_wheels0garage.SetActive(true);
			car03_wheels1garage.SetActive(false);
			car03_wheels2garage.SetActive(false);
		}
		if(car_03_WheelLvl==1){
			car03.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car03.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car03.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car03.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car03_wheels0.SetActive(false);
			car03_wheels1.SetActive(true);
			car03_wheels2.SetActive(false);
			
			car03_wheels0garage.SetActive(false);
			car03_wheels1garage.SetActive(true);
			car03_wheels2garage.SetActive(false);
		}
		if(car_03_WheelLvl==2){
			car03.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car03.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car03.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car03.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car03_wheels0.SetActive(false);
			car03_wheels1.SetActive(false);
			car03_wheels2.SetActive(true);
			
			car03_wheels0garage.SetActive(false);
			car03_wheels1garage.SetActive(false);
			car03_wheels2garage.SetActive(true);
		}
		
		// Car 4 wheels.
		if(car_04_WheelLvl==0){
			car04.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car04.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car04.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car04.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car04_wheels0.SetActive(true);
			car04_wheels1.SetActive(false);
			car04_wheels2.SetActive(false);
			
			car04_wheels0garage.SetActive(true);
			car04_wheels1garage.SetActive(false);
			car04_wheels2garage.SetActive(false);
		}
		if(car_04_WheelLvl==1){
			car04.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car04.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car04.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car04.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car04_wheels0.SetActive(false);
			car04_wheels1.SetActive(true);
			car04_wheels2.SetActive(false);
			
			car04_wheels0garage.SetActive(false);
			car04_wheels1garage.SetActive(true);
			car04_wheels2garage.SetActive(false);
		}
		if(car_04_WheelLvl==2){
			car04.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car04.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car04.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car04.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car04_wheels0.SetActive(false);
			car04_wheels1.SetActive(false);
			car04_wheels2.SetActive(true);
			
			car04_wheels0garage.SetActive(false);
			car04_wheels1garage.SetActive(false);
			car04_wheels2garage.SetActive(true);
		}
		
		// Car 5 wheels.
		if(car_05_WheelLvl==0){
			car05.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car05.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car05.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car05.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car05_wheels0.SetActive(true);
			car05_wheels1.SetActive(false);
			car05_wheels2.SetActive(false);
			
			car05_wheels0garage.SetActive(true);
			car05_wheels1garage.SetActive(false);
			car05_wheels2garage.SetActive(false);
		}
		if(car_05_WheelLvl==1){
			car05.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car05.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car05.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car05.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car05_wheels0.SetActive(false);
			car05_wheels1.SetActive(true);
			car05_wheels2.SetActive(false);
			
			car05_wheels0garage.SetActive(false);
			car05_wheels1garage.SetActive(true);
			car05_wheels2garage.SetActive(false);
		}
		if(car_05_WheelLvl==2){
			car05.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car05.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car05.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car05.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car05_wheels0.SetActive(false);
			car05_wheels1.SetActive(false);
			car05_wheels2.SetActive(true);
			
			car05_wheels0garage.SetActive(false);
			car05_wheels1garage.SetActive(false);
			car05_wheels2garage.SetActive(true);
		}
		
		// Car 6 wheels.
		if(car_06_WheelLvl==0){
			car06.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car06.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car06.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car06.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car06_wheels0.SetActive(true);
			car06_wheels1.SetActive(false);
			car06_wheels2.SetActive(false);
			
			car06_wheels0garage.SetActive(true);
			car06_wheels1garage.SetActive(false);
			car06_wheels2garage.SetActive(false);
		}
		if(car_06_WheelLvl==1){
			car06.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car06.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car06.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car06.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car06_wheels0.SetActive(false);
			car06_wheels1.SetActive(true);
			car06_wheels2.SetActive(false);
			
			car06_wheels0garage.SetActive(false);
			car06_wheels1garage.SetActive(true);
			car06_wheels2garage.SetActive(false);
		}
		if(car_06_WheelLvl==2){
			car06.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car06.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car06.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car06.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car06_wheels0.SetActive(false);
			car06_wheels1.SetActive(false);
			car06_wheels2.SetActive(true);
			
			car06_wheels0garage.SetActive(false);
			car06_wheels1garage.SetActive(false);
			car06_wheels2garage.SetActive(true);
		}
	}
	
	/// <summary>
	/// Runs every frame in both modes. Balances, the display car and the completion panel are
	/// refreshed in both modes. The garage branch reapplies locks to all six cars and rebuilds the
	/// price panels every frame, so panels follow any level or flag change without the handlers
	/// touching the UI themselves.
	/// </summary>
	void Update(){	
		
		// Keeps the legacy coins field equal to the crystal balance.
		coins=money.crystal1;
		// Money is floored for display, so 999.7 shows as 999. Crystals are shown as stored.
		money_text.text=""+Mathf.Floor(money.money1);
		crystal_text.text=""+money.crystal1;
		money_menu_text.text="x "+Mathf.Floor(money.money1);
		crystal_menu_text.text="x "+money.crystal1;
		// The kill label is always English, regardless of language_nomber.
		killmeter_text.text = ("  Zombie killed: " + killed_zombies);
		
		// Shows the panel while time remains. For example, a timer set to 2 stays up about two
		// seconds of scaled time and then hides itself.
		if(complete_panel_timer>0){
			complete_panel.SetActive(true);
			complete_panel_timer-=Time.deltaTime;
		}
		else{
			complete_panel.SetActive(false);
		}
		
		// Car 1 needs no purchase, so its upgrade panel is always shown.
		if(car_selected==1){
			car01garage.SetActive(true);
			car02garage.SetActive(false);
			car03garage.SetActive(false);
			car04garage.SetActive(false);
			car05garage.SetActive(false);
			car06garage.SetActive(false);
			upgrade_buttons_panel.SetActive(true);
		}												
		if(car_selected==2){
			car01garage.SetActive(false);
			car02garage.SetActive(true);
			car03garage.SetActive(false);
			car04garage.SetActive(false);
			car05garage.SetActive(false);
			car06garage.SetActive(false);
			// Other cars show upgrades only when owned. The flag is read each frame, so setting
			// purchased_car02 takes effect immediately.
			if(purchased_car02){
				upgrade_buttons_panel.SetActive(true);
			}
			else{
				upgrade_buttons_panel.SetActive(false);
			}
		}
		if(car_selected==3){
			car01garage.SetActive(false);
			car02garage.SetActive(false);
			car03garage.SetActive(true);
			car04garage.SetActive(false);
			car05garage.SetActive(false);
			car06garage.SetActive(false);
			if(purchased_car03){
				upgrade_buttons_panel.SetActive(true);
			}
			else{
				upgrade_buttons_panel.SetActive(false);
			}
		}
		if(car_selected==4){
			car01garage.SetActive(false);
			car02garage.SetActive(false);
			car03garage.SetActive(false);
			car04garage.SetActive(true);
			car05garage.SetActive(false);
			car06garage.SetActive(false);
			if(purchased_car04){
				upgrade_buttons_panel.SetActive(true);
			}
			else{
				upgrade_buttons_panel.SetActive(false);
			}
		}
		if(car_selected==5){
			car01garage.SetActive(false);
			car02garage.SetActive(false);
			car03garage.SetActive(false);
			car04garage.SetActive(false);
			car05garage.SetActive(true);
			car06garage.SetActive(false);
			if(purchased_car05){
				upgrade_buttons_panel.SetActive(true);
			}
			else{
				upgrade_buttons_panel.SetActive(false);
			}
		}
		if(car_selected==6){
			car01garage.SetActive(false);
			car02garage.SetActive(false);
			car03garage.SetActive(false);
			car04garage.SetActive(false);
			car05garage.SetActive(false);
			car06garage.SetActive(true);
			if(purchased_car06){
				upgrade_buttons_panel.SetActive(true);
			}
			else{
				upgrade_buttons_panel.SetActive(false);
			}
		}
		
		//---------cam control--------
		
		if(nocoins||coins_buy||exchange){
			// While any coin panel is open, the camera-turn and car-switch buttons are hidden, so
			// the selection cannot change under a pending purchase.
			Button_turn_cam_left.SetActive(false);
			Button_turn_cam_right.SetActive(false);
			Button_nextcar.SetActive(false);
			Button_prevcar.SetActive(false);	
		}
		else{
			
			if(turn_target_camera_garage){
				// Pose used while turn_target_camera_garage is true. Only the right-turn button is
				// offered from here.
				target.transform.localPosition = new Vector3(612.59f,-24.67f,-757.19f);
				target.transform.rotation = Quaternion.Euler(3.3f,-37.46f,0f);
				Button_turn_cam_left.SetActive(false);
				Button_turn_cam_right.SetActive(true);
			}
			else{
				// Second pose. Only the left-turn button is offered, so the two buttons act as a
				// two-position toggle.
				target.transform.localPosition = new Vector3(612f,-25.31f,-758.88f);
				target.transform.rotation = Quaternion.Euler(9f,-97.92f,0f);
				Button_turn_cam_left.SetActive(true);
				Button_turn_cam_right.SetActive(false);
			}
			
			// Nav buttons at the ends: car 1 has no previous, and car 6 has no next, matching the
			// limits of button_next_car and button_prev_car.
			if(car_selected==1){
				Button_nextcar.SetActive(true);
				Button_prevcar.SetActive(false);
			}
			if(car_selected==2){
				Button_nextcar.SetActive(true);
				Button_prevcar.SetActive(true);
			}
			if(car_selected==3){
				Button_nextcar.SetActive(true);
				Button_prevcar.SetActive(true);
			}
			if(car_selected==4){
				Button_nextcar.SetActive(true);
				Button_prevcar.SetActive(true);
			}
			if(car_selected==5){
				Button_nextcar.SetActive(true);
				Button_prevcar.SetActive(true);
			}
			if(car_selected==6){
				Button_nextcar.SetActive(false);
				Button_prevcar.SetActive(true);
			}
		}
			

		
		
		
		// Driving UI. The garage branch below reverses these two calls when garage is also true,
		// so garage wins within the same frame.
		if(buttongarage){
			ui_game.SetActive(true);
			ui_garage.SetActive(false);
		}
		//------------------------------------
		
		
		if(garage==true){
			// Runs each frame while in the garage. Forcing timeScale to 1 here undoes a pause, so
			// the game cannot remain paused inside the garage.
			garage_light.SetActive(true);
			ui_garage.SetActive(true);
			ui_game.SetActive(false);
			pause_game=false;
			Time.timeScale = 1f;
			
			mobileControl.SetActive(false);
			
			// Keeps the camera manager on the garage object with camera switching off. Because
			// this repeats every frame, it overrides anything button_back set until garage is
			// cleared.
			camera.GetComponent<RCCCamManager>().camerachange=false;
			camera.GetComponent<RCCCamManager>().cameraChangeCount=0;
			camera.GetComponent<RCCCamManager>().enabled=true;
			camera.GetComponent<RCCCamManager>().target=cargarage;
			
			// Locks all six cars, not just the selected one, so no car can be driven or trigger
			// the evacuation flag while the garage is open.
			car01.GetComponent<evacuation>().evac=false;
			car01.GetComponent<RCCCarControllerV2>().canControl=false;
			car01.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			car02.GetComponent<evacuation>().evac=false;
			car02.GetComponent<RCCCarControllerV2>().canControl=false;
			car02.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			car03.GetComponent<evacuation>().evac=false;
			car03.GetComponent<RCCCarControllerV2>().canControl=false;
			car03.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			car04.GetComponent<evacuation>().evac=false;
			car04.GetComponent<RCCCarControllerV2>().canControl=false;
			car04.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			car05.GetComponent<evacuation>().evac=false;
			car05.GetComponent<RCCCarControllerV2>().canControl=false;
			car05.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			car06.GetComponent<evacuation>().evac=false;
			car06.GetComponent<RCCCarControllerV2>().canControl=false;
			car06.GetComponent<RCCCarControllerV2>().mobileController=false;
			
			//--------------------------------------
			
			if(car_selected==1){
				
				// The shown price is one more than the current level and equals the crystals that
				// button_engine_lvl charges. Level 0 shows 1, level 2 shows 3, and level 3 hides
				// the price panel and shows only the level.
				if(car_01_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_01_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_01_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_01_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				// Transmission pricing follows the same level plus one rule, with the cap at 3.
				if(car_01_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_01_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_01_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_01_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				// Wheels top out at level 2, so the price panel disappears one step earlier than
				// for engine or transmission.
				if(car_01_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_01_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_01_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// Car 1 is always owned, so the back button is offered and the not-available
				// marker is hidden.
				button_back_gameobject.SetActive(true);
				non_aviable.SetActive(false);
			}
			
			if(car_selected==2){
				
				// Car 2 panel values. The level-to-price mapping is the same as for car 1.
				if(car_02_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_02_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_02_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_02_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				if(car_02_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_02_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_02_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_02_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				if(car_02_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_02_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_02_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// An unowned car hides the back button and shows non_aviable, so the player cannot
				// drive off in it.
				if(purchased_car02){
					button_back_gameobject.SetActive(true);
					non_aviable.SetActive(false);
				}
				else{
					button_back_gameobject.SetActive(false);
					non_aviable.SetActive(true);
				}
			}
			
			if(car_selected==3){
				
				// Car 3 panel values.
				if(car_03_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_03_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_03_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_03_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				if(car_03_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_03_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_03_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_03_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				if(car_03_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_03_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_03_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// Car 3 leaves only when owned.
				if(purchased_car03){
					button_back_gameobject.SetActive(true);
					non_aviable.SetActive(false);
				}
				else{
					button_back_gameobject.SetActive(false);
					non_aviable.SetActive(true);
				}
			}
			
			if(car_selected==4){
				
				// Car 4 panel values.
				if(car_04_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_04_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_04_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_04_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				if(car_04_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_04_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_04_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_04_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				if(car_04_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_04_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_04_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// Car 4 leaves only when owned.
				if(purchased_car04){
					button_back_gameobject.SetActive(true);
					non_aviable.SetActive(false);
				}
				else{
					button_back_gameobject.SetActive(false);
					non_aviable.SetActive(true);
				}
			}
			
			if(car_selected==5){
				
				// Car 5 panel values.
				if(car_05_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_05_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_05_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_05_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				if(car_05_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_05_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_05_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_05_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				if(car_05_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_05_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_05_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// Car 5 leaves only when owned.
				if(purchased_car05){
					button_back_gameobject.SetActive(true);
					non_aviable.SetActive(false);
				}
				else{
					button_back_gameobject.SetActive(false);
					non_aviable.SetActive(true);
				}
			}
			
			if(car_selected==6){
				
				// Car 6 panel values.
				if(car_06_EngineLvl==0){
					panel_engine_price.SetActive(true);
					engine_price_text.text="1";
					engine_lvl_text.text="0";
				}
				if(car_06_EngineLvl==1){
					panel_engine_price.SetActive(true);
					engine_price_text.text="2";
					engine_lvl_text.text="1";
				}
				if(car_06_EngineLvl==2){
					panel_engine_price.SetActive(true);
					engine_price_text.text="3";
					engine_lvl_text.text="2";
				}
				if(car_06_EngineLvl==3){
					panel_engine_price.SetActive(false);
					engine_lvl_text.text="3";
				}
		
				
				if(car_06_TransLvl==0){
					panel_trans_price.SetActive(true);
					trans_price_text.text="1";
					trans_lvl_text.text="0";
				}
				if(car_06_TransLvl==1){
					panel_trans_price.SetActive(true);
					trans_price_text.text="2";
					trans_lvl_text.text="1";
				}
				if(car_06_TransLvl==2){
					panel_trans_price.SetActive(true);
					trans_price_text.text="3";
					trans_lvl_text.text="2";
				}
				if(car_06_TransLvl==3){
					panel_trans_price.SetActive(false);
					trans_lvl_text.text="3";
				}
				
				
				if(car_06_WheelLvl==0){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="1";
					wheel_lvl_text.text="0";
				}
				if(car_06_WheelLvl==1){
					panel_wheel_price.SetActive(true);
					wheel_price_text.text="2";
					wheel_lvl_text.text="1";
				}
				if(car_06_WheelLvl==2){
					panel_wheel_price.SetActive(false);
					wheel_lvl_text.text="2";
				}
				
				// Car 6 leaves only when owned.
				if(purchased_car06){
					button_back_gameobject.SetActive(true);
					non_aviable.SetActive(false);
				}
				else{
					button_back_gameobject.SetActive(false);
					non_aviable.SetActive(true);
				}
			}
			
			//----------common------------------
			
			color_price_text.text="1";
			// These three checks run in order, and each one sets all three panels. If several
			// flags are true, the last matching block decides the result. With nocoins and
			// exchange both set, for example, only the exchange panel is shown.
			if(nocoins==true){
				panel_addcoins.SetActive(true);
				panel_exchange.SetActive(false);
				panel_addcoins_watchvideo.SetActive(false);
			}
			if(coins_buy==true){
				panel_addcoins.SetActive(false);
				panel_exchange.SetActive(false);
				panel_addcoins_watchvideo.SetActive(true);
			}
			if(exchange==true){
				panel_addcoins.SetActive(false);
				panel_exchange.SetActive(true);
				panel_addcoins_watchvideo.SetActive(false);
				// The threshold of 1000 matches the exchange cost in button_exchange_ok, so OK
				// appears exactly when the exchange would succeed.
				if(money.money1>=1000){
					exchange_text_ok.text="OK";
					exchange_text_no_money.text=string.Empty;
				}
				else{
					exchange_text_ok.text=string.Empty;
					// The shortage text follows the device language chosen in Start.
					if(language_nomber == 1){	
						exchange_text_no_money.text="нет денег";
					}
					else{
						exchange_text_no_money.text="no money";
					}
				}
			}
		}
		
		
		else{
			// Driving mode: the garage UI and light are off, and no per-car locking is reapplied
			// here.
			ui_garage.SetActive(false);
			ui_game.SetActive(true);
			garage_light.SetActive(false);
		
		}
	}
	
	/// <summary>
	/// Enters the garage. It only sets flags and scene values; the next Update locks the cars and
	/// aims the camera at cargarage, so control is removed one frame later.
	/// </summary>
	public void button_garage_enter(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		garage = true;
		buttongarage=false;

		// Moves the camera back to the garage spot and adds a blackout copy, as Start does.
		camera.transform.localPosition = new Vector3(630f,-21f,-756f);
		Instantiate (blackout, new Vector3 (0, 0, 0), Quaternion.identity);
		
		camera.cullingMask=65568;		

		
		camera.GetComponent<SmoothFollow>().rotationDamping=1f;
		Day_light_for_garage.SetActive(true);
		
		// Hides every car's evacuation button and life line, whichever car was driven.
		button_evacuation_car01.SetActive(false);
		button_evacuation_car02.SetActive(false);
		button_evacuation_car03.SetActive(false);
		button_evacuation_car04.SetActive(false);
		button_evacuation_car05.SetActive(false);
		button_evacuation_car06.SetActive(false);
		
		life_line_car01.SetActive(false);
		life_line_car02.SetActive(false);
		life_line_car03.SetActive(false);
		life_line_car04.SetActive(false);
		life_line_car05.SetActive(false);
		life_line_car06.SetActive(false);	
	}
	
	/// <summary>
	/// Leaves the garage for car_selected. It is refused while the shortage or watch panel is open,
	/// but it still runs while only the exchange panel is up.
	/// </summary>
	public void button_back(){
		if(nocoins==false && coins_buy==false){
			gameObject.GetComponent<AudioSource>().clip=click;
			gameObject.GetComponent<AudioSource>().Play();
			Instantiate (blackout, new Vector3 (0, 0, 0), Quaternion.identity);
			// Driving camera position. camerachange is re-enabled here, after the garage branch of
			// Update had forced it off.
			camera.transform.localPosition = new Vector3(610f,20f,-851f);
			camera.GetComponent<RCCCamManager>().camerachange=true;
			camera.GetComponent<RCCCamManager>().enabled=true;
			
			if(car_selected==1){
				// Hands control of car 1 to the player and points the camera manager at it. The
				// garage loop in Update no longer overrides this, because garage is cleared below.
				car01.GetComponent<evacuation>().evac=true;
				car01.GetComponent<RCCCarControllerV2>().canControl=true;
				car01.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car01;
				button_evacuation_car01.SetActive(true);
				button_evacuation_car02.SetActive(false);
				button_evacuation_car03.SetActive(false);
				button_evacuation_car04.SetActive(false);
				button_evacuation_car05.SetActive(false);
				button_evacuation_car06.SetActive(false);
				// Sets exactly one RCCCarChange flag true so that other scripts can tell which car
				// is active.
				RCCCarChange.select_car01=true;
				RCCCarChange.select_car02=false;
				RCCCarChange.select_car03=false;
				RCCCarChange.select_car04=false;
				RCCCarChange.select_car05=false;
				RCCCarChange.select_car06=false;
				
				life_line_car01.SetActive(true);
				life_line_car02.SetActive(false);
				life_line_car03.SetActive(false);
				life_line_car04.SetActive(false);
				life_line_car05.SetActive(false);
				life_line_car06.SetActive(false);
			}
			if(car_selected==2){
				// Same handover for car 2. Update only shows the back button for owned cars, which
				// normally prevents reaching this with an unowned one.
				car02.GetComponent<evacuation>().evac=true;
				car02.GetComponent<RCCCarControllerV2>().canControl=true;
				car02.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car02;
				button_evacuation_car01.SetActive(false);
				button_evacuation_car02.SetActive(true);
				button_evacuation_car03.SetActive(false);
				button_evacuation_car04.SetActive(false);
				button_evacuation_car05.SetActive(false);
				button_evacuation_car06.SetActive(false);
				RCCCarChange.select_car01=false;
				RCCCarChange.select_car02=true;
				RCCCarChange.select_car03=false;
				RCCCarChange.select_car04=false;
				RCCCarChange.select_car05=false;
				RCCCarChange.select_car06=false;
				
				life_line_car01.SetActive(false);
				life_line_car02.SetActive(true);
				life_line_car03.SetActive(false);
				life_line_car04.SetActive(false);
				life_line_car05.SetActive(false);
				life_line_car06.SetActive(false);
			}
			if(car_selected==3){
				// Car 3 handover.
				car03.GetComponent<evacuation>().evac=true;
				car03.GetComponent<RCCCarControllerV2>().canControl=true;
				car03.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car03;
				button_evacuation_car01.SetActive(false);
				button_evacuation_car02.SetActive(false);
				button_evacuation_car03.SetActive(true);
				button_evacuation_car04.SetActive(false);
				button_evacuation_car05.SetActive(false);
				button_evacuation_car06.SetActive(false);
				RCCCarChange.select_car01=false;
				RCCCarChange.select_car02=false;
				RCCCarChange.select_car03=true;
				RCCCarChange.select_car04=false;
				RCCCarChange.select_car05=false;
				RCCCarChange.select_car06=false;
				
				life_line_car01.SetActive(false);
				life_line_car02.SetActive(false);
				life_line_car03.SetActive(true);
				life_line_car04.SetActive(false);
				life_line_car05.SetActive(false);
				life_line_car06.SetActive(false);
			}
			if(car_selected==4){
				// Car 4 handover.
				car04.GetComponent<evacuation>().evac=true;
				car04.GetComponent<RCCCarControllerV2>().canControl=true;
				car04.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car04;
				button_evacuation_car01.SetActive(false);
				button_evacuation_car02.SetActive(false);
				button_evacuation_car03.SetActive(false);
				button_evacuation_car04.SetActive(true);
				button_evacuation_car05.SetActive(false);
				button_evacuation_car06.SetActive(false);
				RCCCarChange.select_car01=false;
				RCCCarChange.select_car02=false;
				RCCCarChange.select_car03=false;
				RCCCarChange.select_car04=true;
				RCCCarChange.select_car05=false;
				RCCCarChange.select_car06=false;
				
				life_line_car01.SetActive(false);
				life_line_car02.SetActive(false);
				life_line_car03.SetActive(false);
				life_line_car04.SetActive(true);
				life_line_car05.SetActive(false);
				life_line_car06.SetActive(false);
			}
			if(car_selected==5){
				// Car 5 handover.
				car05.GetComponent<evacuation>().evac=true;
				car05.GetComponent<RCCCarControllerV2>().canControl=true;
				car05.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car05;
				button_evacuation_car01.SetActive(false);
				button_evacuation_car02.SetActive(false);
				button_evacuation_car03.SetActive(false);
				button_evacuation_car04.SetActive(false);
				button_evacuation_car05.SetActive(true);
				button_evacuation_car06.SetActive(false);
				RCCCarChange.select_car01=false;
				RCCCarChange.select_car02=false;
				RCCCarChange.select_car03=false;
				RCCCarChange.select_car04=false;
				RCCCarChange.select_car05=true;
				RCCCarChange.select_car06=false;
				
				life_line_car01.SetActive(false);
				life_line_car02.SetActive(false);
				life_line_car03.SetActive(false);
				life_line_car04.SetActive(false);
				life_line_car05.SetActive(true);
				life_line_car06.SetActive(false);
			}
			if(car_selected==6){
				// Car 6 handover.
				car06.GetComponent<evacuation>().evac=true;
				car06.GetComponent<RCCCarControllerV2>().canControl=true;
				car06.GetComponent<RCCCarControllerV2>().mobileController=true;
				camera.GetComponent<RCCCamManager>().target=car06;
				button_evacuation_car01.SetActive(false);
				button_evacuation_car02.SetActive(false);
				button_evacuation_car03.SetActive(false);
				button_evacuation_car04.SetActive(false);
				button_evacuation_car05.SetActive(false);
				button_evacuation_car06.SetActive(true);
				RCCCarChange.select_car01=false;
				RCCCarChange.select_car02=false;
				RCCCarChange.select_car03=false;
				RCCCarChange.select_car04=false;
				RCCCarChange.select_car05=false;
				RCCCarChange.select_car06=true;
				
				life_line_car01.SetActive(false);
				life_line_car02.SetActive(false);
				life_line_car03.SetActive(false);
				life_line_car04.SetActive(false);
				life_line_car05.SetActive(false);
				life_line_car06.SetActive(true);
			}
			
			// Switches Update into driving mode from the next frame.
			garage = false;
			buttongarage=true;
			mobileControl.SetActive(true);
			
			// The first exit after Start only clears first_no_ads. Every later exit sets
			// rotator_reclam.reclam_on_hard.
			if(first_no_ads==true){
				first_no_ads=false;
			}
			else{
				rotator_reclam.reclam_on_hard=true;
			}
			
			// Driving culling mask, and rotation damping 3 instead of the garage's 1.
			camera.cullingMask=65335;
			Day_light_for_garage.SetActive(false);
			
			camera.GetComponent<SmoothFollow>().rotationDamping=3f;
		}
	}
	
	/// <summary>
	/// Selects the first garage pose. The button does not move the camera itself; Update applies
	/// the pose on the next frame.
	/// </summary>
	public void button_turn_cam_left(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		turn_target_camera_garage = true;
	}	
	/// <summary>
	/// Selects the second garage pose.
	/// </summary>
	public void button_turn_cam_right(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		turn_target_camera_garage = false;
	}
	
	
	/// <summary>
	/// The checks run from 5 down to 1 so that each press moves one step. For example, starting at
	/// 2, the test for 2 sets 3 after the test for 3 has already passed, so car 3 is not bumped
	/// again to 4. At 6 nothing matches, and the value is kept.
	/// </summary>
	public void button_next_car(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		if(car_selected==5){
			car_selected=6;
		}
		if(car_selected==4){
			car_selected=5;
		}
		if(car_selected==3){
			car_selected=4;
		}
		if(car_selected==2){
			car_selected=3;
		}
		if(car_selected==1){
			car_selected=2;
		}
		
		// Saved at once, so the next Start opens on this car.
		PlayerPrefs.SetInt("car_selected",car_selected);
	}	
	/// <summary>
	/// The mirror of button_next_car. The checks go upward from 2 to 6 so a decremented value is
	/// not matched again, and at 1 nothing changes.
	/// </summary>
	public void button_prev_car(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		if(car_selected==2){
			car_selected=1;
		}
		if(car_selected==3){
			car_selected=2;
		}
		if(car_selected==4){
			car_selected=3;
		}
		if(car_selected==5){
			car_selected=4;
		}
		if(car_selected==6){
			car_selected=5;
		}
		
		PlayerPrefs.SetInt("car_selected",car_selected);
	}
	
	/// <summary>
	/// Only raises the flag. Update then shows the exchange panel and hides the camera and
	/// car-switch buttons.
	/// </summary>
	public void button_exchange_open(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		exchange=true;
	}
	
	
	/// <summary>
	/// Trades 1000 money for one crystal. For example, 2500 money and 4 crystals become 1500 and 5,
	/// and both balances are saved. When money is below 1000, the call does nothing and the panel
	/// stays open showing the shortage text.
	/// </summary>
	public void button_exchange_ok(){
		if(money.money1>=1000){
			
			gameObject.GetComponent<AudioSource>().clip=click;
			gameObject.GetComponent<AudioSource>().Play();
			money.money1-=1000;
			money.crystal1+=1;
			PlayerPrefs.SetFloat("money_save",money.money1);
			PlayerPrefs.SetFloat("crystal_save",money.crystal1);
			panel_exchange.SetActive(false);
			exchange=false;
		}
	}
	
	
	/// <summary>
	/// Moves from the shortage panel to the watch panel. nocoins is cleared and coins_buy is set,
	/// and purchases stay blocked.
	/// </summary>
	public void button_addcoins_ok(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		coins_buy=true;
		nocoins=false;
	}
	
	/// <summary>
	/// Closes every coin panel and clears all three flags, which re-enables purchases, leaving and
	/// the garage buttons.
	/// </summary>
	public void button_addcoins_no(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		coins_buy=false;
		nocoins=false;
		exchange=false;
		panel_addcoins.SetActive(false);
		panel_addcoins_watchvideo.SetActive(false);
		panel_exchange.SetActive(false);
	}
	
	/// <summary>
	/// Only raises rotator_reclam.reclam_money_on. Nothing here adds crystals or closes the watch
	/// panel.
	/// </summary>
	public void button_addcoins_watch(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		rotator_reclam.reclam_money_on=true;
	}
	
	/// <summary>
	/// Toggles between Time.timeScale 0 and 1 and also sets rotator_reclam.reclam_on_easy on every
	/// press. In the garage, Update resets the scale to 1 each frame, so the pause only holds while
	/// driving.
	/// </summary>
	public void button_pause(){
		gameObject.GetComponent<AudioSource>().clip=click;
		gameObject.GetComponent<AudioSource>().Play();
		rotator_reclam.reclam_on_easy=true;
		if(pause_game==true){
			Time.timeScale=1f;
			pause_game=false;
		}
		else{
			Time.timeScale=0f;
			pause_game=true;
		}
	}
	
	/// <summary>
	/// Buys one engine level for car_selected. The three level blocks are plain ifs in rising
	/// order, and action_buy_upgrade stops a second block from running. For example, at level 0
	/// with 5 crystals, one press reaches level 1 with 4 crystals left. The level-1 block is
	/// skipped because the flag is already false.
	/// </summary>
	public void button_engine_lvl(){
		if(car_selected==1){
			// Armed before the level checks. Any bought or refused step clears it.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_01_EngineLvl==0 && action_buy_upgrade==true){
				// The cost of step 0 to 1 is 1 crystal. Purchases are refused while the shortage
				// or watch panel is open.
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_01_EngineLvl=1;
					// Applies the new torque to the drivable car at once, so the Start mapping and
					// this handler agree without waiting for a restart.
					car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_1;
					money.crystal1-=1;
					// Sets the display copy's height to -23.75. The x and z values are taken from
					// its world position and written back as local coordinates.
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					// Level and balance are saved together after each step, so the stored values
					// match what is on screen.
					PlayerPrefs.SetFloat("car_01_EngineLVL",car_01_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					// Each successful upgrade also sets rotator_reclam.reclam_on_easy.
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					action_buy_upgrade=false;
				}
				
				// Shortage path for step 0 to 1. It only fires if no purchase happened in this
				// call, because the flag is still true. It then raises nocoins, and the next
				// Update shows panel_addcoins.
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_01_EngineLvl==1 && action_buy_upgrade==true){
				// Step 1 to 2 costs 2. For example, 2 crystals buy it and leave 0.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_01_EngineLvl=2;
					car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_2;
					money.crystal1-=2;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_EngineLVL",car_01_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// With 1 crystal at level 1, the purchase test fails and this test passes, so the
				// shortage panel opens.
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_01_EngineLvl==2 && action_buy_upgrade==true){
				// Step 2 to 3 costs 3, which completes the engine upgrades for car 1.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_01_EngineLvl=3;
					car01.GetComponent<RCCCarControllerV2>().engineTorque=car_01_EngineTorqueLvl_3;
					money.crystal1-=3;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_EngineLVL",car_01_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Shortage threshold for the last step. A balance of 2 or less cannot pay 3.
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_01_EngineLvl==3 && action_buy_upgrade==true){
				// At level 3 nothing can be bought. The flag is simply cleared, and no sound plays
				// and no panel opens.
				action_buy_upgrade=false;
			}
		}
		//--------car02----------

		
		if(car_selected==2){
			// Car 2 engine. It follows the same three steps and costs 1, 2 and 3, and writes
			// car_02 fields and keys.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_02_EngineLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_02_EngineLvl=1;
					car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_1;
					money.crystal1-=1;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_EngineLVL",car_02_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Car 2 shortage at level 0.
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_02_EngineLvl==1 && action_buy_upgrade==true){
				// Car 2 step 1 to 2. Here the display copy is moved before the crystals are taken,
				// and the result is the same.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_02_EngineLvl=2;
					car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_2;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					money.crystal1-=2;
					PlayerPrefs.SetFloat("car_02_EngineLVL",car_02_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_02_EngineLvl==2 && action_buy_upgrade==true){
				// Car 2 final engine step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_02_EngineLvl=3;
					car02.GetComponent<RCCCarControllerV2>().engineTorque=car_02_EngineTorqueLvl_3;
					money.crystal1-=3;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_EngineLVL",car_02_EngineLvl);				
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_02_EngineLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
		//--------car03----------

		
		if(car_selected==3){
			// Car 3 engine steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_03_EngineLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_03_EngineLvl=1;
					car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_1;
					money.crystal1-=1;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_EngineLVL",car_03_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Car 3 shortage at level 0.
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_03_EngineLvl==1 && action_buy_upgrade==true){
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_03_EngineLvl=2;
					car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_2;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					money.crystal1-=2;
					PlayerPrefs.SetFloat("car_03_EngineLVL",car_03_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_03_EngineLvl==2 && action_buy_upgrade==true){
				// Car 3 final engine step, 3 crystals.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_03_EngineLvl=3;
					car03.GetComponent<RCCCarControllerV2>().engineTorque=car_03_EngineTorqueLvl_3;
					money.crystal1-=3;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_EngineLVL",car_03_EngineLvl);				
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_03_EngineLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}

		//--------car04----------

		if(car_selected==4){
			// Car 4 engine steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_04_EngineLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_04_EngineLvl=1;
					car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_1;
					money.crystal1-=1;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_EngineLVL",car_04_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_04_EngineLvl==1 && action_buy_upgrade==true){
				// Car 4 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_04_EngineLvl=2;
					car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_2;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					money.crystal1-=2;
					PlayerPrefs.SetFloat("car_04_EngineLVL",car_04_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_04_EngineLvl==2 && action_buy_upgrade==true){
				// Car 4 final engine step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_04_EngineLvl=3;
					car04.GetComponent<RCCCarControllerV2>().engineTorque=car_04_EngineTorqueLvl_3;
					money.crystal1-=3;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_EngineLVL",car_04_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_04_EngineLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
		//--------car05----------

		if(car_selected==5){
			// Car 5 engine steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_05_EngineLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_05_EngineLvl=1;
					car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_1;
					money.crystal1-=1;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_EngineLVL",car_05_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_05_EngineLvl==1 && action_buy_upgrade==true){
				// Car 5 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_05_EngineLvl=2;
					car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_2;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					money.crystal1-=2;
					PlayerPrefs.SetFloat("car_05_EngineLVL",car_05_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_05_EngineLvl==2 && action_buy_upgrade==true){
				// Car 5 final engine step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_05_EngineLvl=3;
					car05.GetComponent<RCCCarControllerV2>().engineTorque=car_05_EngineTorqueLvl_3;
					money.crystal1-=3;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_EngineLVL",car_05_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_05_EngineLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
			//--------car06----------

		if(car_selected==6){
			// Car 6 engine steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_06_EngineLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_06_EngineLvl=1;
					car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_1;
					money.crystal1-=1;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_EngineLVL",car_06_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_06_EngineLvl==1 && action_buy_upgrade==true){
				// Car 6 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_06_EngineLvl=2;
					car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_2;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					money.crystal1-=2;
					PlayerPrefs.SetFloat("car_06_EngineLVL",car_06_EngineLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_06_EngineLvl==2 && action_buy_upgrade==true){
				// Car 6 final engine step. The flag test repeated inside has no further effect,
				// because the outer if already requires it.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					car_06_EngineLvl=3;
					car06.GetComponent<RCCCarControllerV2>().engineTorque=car_06_EngineTorqueLvl_3;
					money.crystal1-=3;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_EngineLVL",car_06_EngineLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_06_EngineLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
	}
	
	/// <summary>
	/// Buys one transmission level. It uses the same guard, costs and shortage rules as
	/// button_engine_lvl, but writes maxspeed and the ..._TransLVL keys.
	/// </summary>
	public void button_trans_lvl(){
		if(car_selected==1){
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_01_TransLvl==0 && action_buy_upgrade==true){
				// Step 0 to 1 for car 1 costs 1 crystal and applies car_01_MaxSpeedLvl_1 at once.
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_01_TransLvl=1;
					car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_1;
					money.crystal1-=1;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_TransLVL",car_01_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Car 1 transmission shortage at level 0.
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_01_TransLvl==1 && action_buy_upgrade==true){
				// Step 1 to 2 costs 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_01_TransLvl=2;
					car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_2;
					money.crystal1-=2;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_TransLVL",car_01_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_01_TransLvl==2 && action_buy_upgrade==true){
				// Step 2 to 3 costs 3. After it, Update hides the transmission price panel.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_01_TransLvl=3;
					car01.GetComponent<RCCCarControllerV2>().maxspeed=car_01_MaxSpeedLvl_3;
					money.crystal1-=3;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_TransLVL",car_01_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_01_TransLvl==3 && action_buy_upgrade==true){
				// Car 1 transmission at the cap: only the flag is cleared.
				action_buy_upgrade=false;
			}
		}
		//--------car02----------
		if(car_selected==2){
			// Car 2 transmission steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_02_TransLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_02_TransLvl=1;
					car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_1;
					money.crystal1-=1;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_TransLVL",car_02_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_02_TransLvl==1 && action_buy_upgrade==true){
				// Car 2 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_02_TransLvl=2;
					car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_2;
					money.crystal1-=2;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_TransLVL",car_02_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_02_TransLvl==2 && action_buy_upgrade==true){
				// Car 2 final transmission step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_02_TransLvl=3;
					car02.GetComponent<RCCCarControllerV2>().maxspeed=car_02_MaxSpeedLvl_3;
					money.crystal1-=3;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_TransLVL",car_02_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_02_TransLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
		//--------car03----------

		if(car_selected==3){
			// Car 3 transmission steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_03_TransLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_03_TransLvl=1;
					car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_1;
					money.crystal1-=1;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_TransLVL",car_03_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_03_TransLvl==1 && action_buy_upgrade==true){
				// Car 3 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_03_TransLvl=2;
					car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_2;
					money.crystal1-=2;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_TransLVL",car_03_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_03_TransLvl==2 && action_buy_upgrade==true){
				// Car 3 final transmission step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_03_TransLvl=3;
					car03.GetComponent<RCCCarControllerV2>().maxspeed=car_03_MaxSpeedLvl_3;
					money.crystal1-=3;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_TransLVL",car_03_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_03_TransLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}

		//--------car04----------

		if(car_selected==4){
			// Car 4 transmission steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_04_TransLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_04_TransLvl=1;
					car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_1;
					money.crystal1-=1;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_TransLVL",car_04_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_04_TransLvl==1 && action_buy_upgrade==true){
				// Car 4 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_04_TransLvl=2;
					car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_2;
					money.crystal1-=2;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_TransLVL",car_04_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_04_TransLvl==2 && action_buy_upgrade==true){
				// Car 4 final transmission step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_04_TransLvl=3;
					car04.GetComponent<RCCCarControllerV2>().maxspeed=car_04_MaxSpeedLvl_3;
					money.crystal1-=3;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_TransLVL",car_04_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_04_TransLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
			//--------car05----------

		if(car_selected==5){
			// Car 5 transmission steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_05_TransLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_05_TransLvl=1;
					car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_1;
					money.crystal1-=1;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_TransLVL",car_05_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_05_TransLvl==1 && action_buy_upgrade==true){
				// Car 5 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_05_TransLvl=2;
					car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_2;
					money.crystal1-=2;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_TransLVL",car_05_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_05_TransLvl==2 && action_buy_upgrade==true){
				// Car 5 final transmission step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_05_TransLvl=3;
					car05.GetComponent<RCCCarControllerV2>().maxspeed=car_05_MaxSpeedLvl_3;
					money.crystal1-=3;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_TransLVL",car_05_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_05_TransLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
			//--------car06----------

		if(car_selected==6){
			// Car 6 transmission steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_06_TransLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_06_TransLvl=1;
					car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_1;
					money.crystal1-=1;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_TransLVL",car_06_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_06_TransLvl==1 && action_buy_upgrade==true){
				// Car 6 step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_06_TransLvl=2;
					car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_2;
					money.crystal1-=2;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_TransLVL",car_06_TransLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_06_TransLvl==2 && action_buy_upgrade==true){
				// Car 6 final transmission step.
				if(money.crystal1>=3 && nocoins==false && coins_buy==false){
					car_06_TransLvl=3;
					car06.GetComponent<RCCCarControllerV2>().maxspeed=car_06_MaxSpeedLvl_3;
					money.crystal1-=3;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_TransLVL",car_06_TransLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=2 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//--------------------------
			
			if(car_06_TransLvl==3 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
	}
	
	/// <summary>
	/// Buys one wheel level. There are only two steps, costing 1 and 2 crystals, so a car's full
	/// wheel upgrade totals 3 crystals against 6 each for engine and transmission.
	/// </summary>
	public void button_wheel_lvl(){
		if(car_selected==1){
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_01_WheelLvl==0 && action_buy_upgrade==true){
				// Step 0 to 1 swaps the controller's wheel transforms to set 1 and switches the
				// visible meshes on both the car and its garage copy in the same call, matching
				// what Start would restore.
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_01_WheelLvl=1;
					car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car01_wheels0.SetActive(false);
					car01_wheels1.SetActive(true);
					car01_wheels2.SetActive(false);
					
					car01_wheels0garage.SetActive(false);
					car01_wheels1garage.SetActive(true);
					car01_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_WheelLVL",car_01_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Car 1 wheel shortage at level 0.
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_01_WheelLvl==1 && action_buy_upgrade==true){
				// Step 1 to 2 moves to set 2, the last wheel level.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_01_WheelLvl=2;
					car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car01_wheels0.SetActive(false);
					car01_wheels1.SetActive(false);
					car01_wheels2.SetActive(true);
					
					car01_wheels0garage.SetActive(false);
					car01_wheels1garage.SetActive(false);
					car01_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x,-23.75f,car01garage.transform.position.z);
					PlayerPrefs.SetFloat("car_01_WheelLVL",car_01_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				// Car 1 wheel shortage at level 1, with 1 crystal or less.
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_01_WheelLvl==2 && action_buy_upgrade==true){
				
				// At wheel level 2 the call only clears the flag.
				action_buy_upgrade=false;
			}
		}
		//--------car02----------

		if(car_selected==2){
			// Car 2 wheel steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_02_WheelLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_02_WheelLvl=1;
					car02.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car02.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car02.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car02.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car02_wheels0.SetActive(false);
					car02_wheels1.SetActive(true);
					car02_wheels2.SetActive(false);
					
					car02_wheels0garage.SetActive(false);
					car02_wheels1garage.SetActive(true);
					car02_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_WheelLVL",car_02_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_02_WheelLvl==1 && action_buy_upgrade==true){
				// Car 2 wheel step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_02_WheelLvl=2;
					car02.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car02.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car02.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car02.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car02.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car02.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car02_wheels0.SetActive(false);
					car02_wheels1.SetActive(false);
					car02_wheels2.SetActive(true);
					
					car02_wheels0garage.SetActive(false);
					car02_wheels1garage.SetActive(false);
					car02_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car02garage.transform.localPosition = new Vector3(car02garage.transform.position.x,-23.75f,car02garage.transform.position.z);
					PlayerPrefs.SetFloat("car_02_WheelLVL",car_02_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_02_WheelLvl==2 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
		//--------car03----------

		if(car_selected==3){
			// Car 3 wheel steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_03_WheelLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_03_WheelLvl=1;
					car03.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car03.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car03.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car03.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car03_wheels0.SetActive(false);
					car03_wheels1.SetActive(true);
					car03_wheels2.SetActive(false);
					
					car03_wheels0garage.SetActive(false);
					car03_wheels1garage.SetActive(true);
					car03_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_WheelLVL",car_03_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_03_WheelLvl==1 && action_buy_upgrade==true){
				// Car 3 wheel step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_03_WheelLvl=2;
					car03.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car03.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car03.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car03.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car03.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car03.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car03_wheels0.SetActive(false);
					car03_wheels1.SetActive(false);
					car03_wheels2.SetActive(true);
					
					car03_wheels0garage.SetActive(false);
					car03_wheels1garage.SetActive(false);
					car03_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car03garage.transform.localPosition = new Vector3(car03garage.transform.position.x,-23.75f,car03garage.transform.position.z);
					PlayerPrefs.SetFloat("car_03_WheelLVL",car_03_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_03_WheelLvl==2 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}

		//--------car04----------

		if(car_selected==4){
			// Car 4 wheel steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_04_WheelLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_04_WheelLvl=1;
					car04.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car04.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car04.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car04.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car04_wheels0.SetActive(false);
					car04_wheels1.SetActive(true);
					car04_wheels2.SetActive(false);
					
					car04_wheels0garage.SetActive(false);
					car04_wheels1garage.SetActive(true);
					car04_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_WheelLVL",car_04_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_04_WheelLvl==1 && action_buy_upgrade==true){
				// Car 4 wheel step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_04_WheelLvl=2;
					car04.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car04.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car04.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car04.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car04.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car04.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car04_wheels0.SetActive(false);
					car04_wheels1.SetActive(false);
					car04_wheels2.SetActive(true);
					
					car04_wheels0garage.SetActive(false);
					car04_wheels1garage.SetActive(false);
					car04_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car04garage.transform.localPosition = new Vector3(car04garage.transform.position.x,-23.75f,car04garage.transform.position.z);
					PlayerPrefs.SetFloat("car_04_WheelLVL",car_04_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_04_WheelLvl==2 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
			//--------car05----------

		if(car_selected==5){
			// Car 5 wheel steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_05_WheelLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_05_WheelLvl=1;
					car05.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car05.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car05.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car05.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car05_wheels0.SetActive(false);
					car05_wheels1.SetActive(true);
					car05_wheels2.SetActive(false);
					
					car05_wheels0garage.SetActive(false);
					car05_wheels1garage.SetActive(true);
					car05_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_WheelLVL",car_05_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_05_WheelLvl==1 && action_buy_upgrade==true){
				// Car 5 wheel step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_05_WheelLvl=2;
					car05.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car05.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car05.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car05.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car05.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car05.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car05_wheels0.SetActive(false);
					car05_wheels1.SetActive(false);
					car05_wheels2.SetActive(true);
					
					car05_wheels0garage.SetActive(false);
					car05_wheels1garage.SetActive(false);
					car05_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car05garage.transform.localPosition = new Vector3(car05garage.transform.position.x,-23.75f,car05garage.transform.position.z);
					PlayerPrefs.SetFloat("car_05_WheelLVL",car_05_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_05_WheelLvl==2 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
			//--------car06----------

		if(car_selected==6){
			// Car 6 wheel steps.
			action_buy_upgrade=true;
			//-----------0-1---------------
			
			if(car_06_WheelLvl==0 && action_buy_upgrade==true){
				if(money.crystal1>=1 && nocoins==false && coins_buy==false){
					car_06_WheelLvl=1;
					car06.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
					car06.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
					car06.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
					car06.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
					car06_wheels0.SetActive(false);
					car06_wheels1.SetActive(true);
					car06_wheels2.SetActive(false);
					
					car06_wheels0garage.SetActive(false);
					car06_wheels1garage.SetActive(true);
					car06_wheels2garage.SetActive(false);
					
					money.crystal1-=1;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_WheelLVL",car_06_WheelLvl);		
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//-----------1-2---------------
			
			if(car_06_WheelLvl==1 && action_buy_upgrade==true){
				// Car 6 wheel step 1 to 2.
				if(money.crystal1>=2 && nocoins==false && coins_buy==false){
					car_06_WheelLvl=2;
					car06.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
					car06.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
					car06.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform=car06.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
					car06.GetComponent<RCCCarControllerV2>().RearRightWheelTransform=car06.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
					car06_wheels0.SetActive(false);
					car06_wheels1.SetActive(false);
					car06_wheels2.SetActive(true);
					
					car06_wheels0garage.SetActive(false);
					car06_wheels1garage.SetActive(false);
					car06_wheels2garage.SetActive(true);
					
					money.crystal1-=2;
					car06garage.transform.localPosition = new Vector3(car06garage.transform.position.x,-23.75f,car06garage.transform.position.z);
					PlayerPrefs.SetFloat("car_06_WheelLVL",car_06_WheelLvl);
					PlayerPrefs.SetFloat("crystal_save",money.crystal1);
					rotator_reclam.reclam_on_easy=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
				
				if(money.crystal1<=1 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
					nocoins=true;
					
					gameObject.GetComponent<AudioSource>().clip=click;
					gameObject.GetComponent<AudioSource>().Play();
					
					action_buy_upgrade=false;
				}
			}
			//----------2-3.---------------
			
			if(car_06_WheelLvl==2 && action_buy_upgrade==true){
				action_buy_upgrade=false;
			}
		}
	}
	
	public void button_color_lvl(){
		// Repaints the selected car with a random colour for 1 crystal. Repaints have no level
		// cap.
		action_buy_upgrade=true;
		
		// A single balance check covers all cars. The sound and reclam_on_easy happen before the
		// per-car branch is chosen.
		if(money.crystal1>=1 && nocoins==false && coins_buy==false){
			rotator_reclam.reclam_on_easy=true;
			
			gameObject.GetComponent<AudioSource>().clip=click;
			gameObject.GetComponent<AudioSource>().Play();
			
			if(car_selected==1){
				// Car 1 is repainted without an ownership test. The colour is written to the
				// material first and then saved from it, so the stored value is the one on screen.
				car01mat.color = RandomColour();
				car_01_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_01_ColorLVL",car_01_ColorLvl);
				SaveColour("car_01_Color",car01mat.color);
			}
			
			// Cars 2 to 6 are repainted only when owned.
			if(car_selected==2 && purchased_car02==true){
				car02mat.color = RandomColour();
				car_02_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_02_ColorLVL",car_02_ColorLvl);
				SaveColour("car_02_Color",car02mat.color);
			}
			
			if(car_selected==3 && purchased_car03==true){
				car03mat.color = RandomColour();
				car_03_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_03_ColorLVL",car_03_ColorLvl);
				SaveColour("car_03_Color",car03mat.color);
			}
			
			if(car_selected==4 && purchased_car04==true){
				car04mat.color = RandomColour();
				car_04_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_04_ColorLVL",car_04_ColorLvl);
				SaveColour("car_04_Color",car04mat.color);
			}
			
			if(car_selected==5 && purchased_car05==true){
				car05mat.color = RandomColour();
				car_05_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_05_ColorLVL",car_05_ColorLvl);
				SaveColour("car_05_Color",car05mat.color);
			}
			
			if(car_selected==6 && purchased_car06==true){
				car06mat.color = RandomColour();
				car_06_ColorLvl+=1;
				PlayerPrefs.SetFloat("car_06_ColorLVL",car_06_ColorLvl);
				SaveColour("car_06_Color",car06mat.color);
			}

			// The charge and the saved balance are applied once per passing balance check, after
			// whichever car branch ran.
			money.crystal1-=1;
			PlayerPrefs.SetFloat("crystal_save",money.crystal1);
			action_buy_upgrade=false;
		}
		
		// Shortage path for a repaint. It fires only when no repaint happened in this call and the
		// balance is 0 or less.
		if(money.crystal1<=0 && nocoins==false && coins_buy==false && action_buy_upgrade==true){
			nocoins=true;
			
			gameObject.GetComponent<AudioSource>().clip=click;
			gameObject.GetComponent<AudioSource>().Play();
			
			action_buy_upgrade=false;
		}
	}

}
