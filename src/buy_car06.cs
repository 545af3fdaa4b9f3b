/*
 * Offers one garage car for sale while another car's tag is inside this object's trigger. Start
 * hides the buy panel, drops the offer if PlayerPrefs already holds car06_purchased, and picks
 * Russian or English text. Update shows the price and enables the buy button only when
 * money.money1 covers it. button_buy_car then charges, records the purchase on menugarage and in
 * PlayerPrefs, and destroys the offer.
 */
using UnityEngine;
using UnityEngine.UI;

public class buy_car06 : MonoBehaviour {

	/// <summary>
	/// Set by OnTriggerEnter and cleared by OnTriggerExit; Update reads it every frame.
	/// </summary>
	private bool selectcar;
	public float current_car_price;

    public GameObject menugarageobject;
    public GameObject Panel_buy_car;
    public GameObject Panel_buy_car_button_buy;
    public GameObject no_money_object;
    public Text buy_car_text;
	public Text no_money_text;
    public Text price_car_text;
	public Text buy_now_text;
	private float language_nomber;



	// Use this for initialization
	void Start () {
	
		Panel_buy_car.SetActive(false);

		// Only the key's presence is tested. Destroy is deferred to the end of the frame, so the
		// text setup below still runs.
		if(PlayerPrefs.HasKey("car06_purchased")==true){
			Destroy(gameObject);
		}

		if(Application.systemLanguage == SystemLanguage.Russian){
			language_nomber = 1;
			PlayerPrefs.SetFloat("language", 1);
		}else{
			language_nomber = 0;
			PlayerPrefs.SetFloat("language", 0);
		}

		if(language_nomber == 1){
			buy_car_text.text = "Купить машину?";
			buy_now_text.text = "Купить";	
		}else {
			buy_car_text.text = "Buy this car?";
			buy_now_text.text = "Buy";
		}



	}






	// Update is called once per frame
	void Update () {
	






		if(selectcar ==true){
			Panel_buy_car.SetActive(true);
			price_car_text.text = current_car_price.ToString() + "";
            // Re-checked every frame. With a price of 2000, money 1999 shows the no-money message
            // and hides the button, while money 2000 shows it.
            if (money.money1 >= current_car_price) {

		        no_money_text.text ="";

                no_money_object.SetActive(false);

                Panel_buy_car_button_buy.SetActive(true);
            }else {
                //Если денег недостаточно
                no_money_object.SetActive(true);

				if(language_nomber == 1){
					no_money_text.text ="Нехватает денег";
				}else{
					no_money_text.text ="No money";
				}

                Panel_buy_car_button_buy.SetActive(false);
            }

		}else{
			Panel_buy_car.SetActive(false);
		}


	}


	public void button_buy_car(){
		Debug.Log("yf;fk");

		// Checked again here, so a click without enough money changes nothing.
		if(money.money1 >= current_car_price){
			//Списываем деньги
			money.money1 -= current_car_price;
			//Покупаем машину
            menugarageobject.GetComponent<menugarage>().purchased_car06 = true;
			//Запоминаем, что машина куплена
			PlayerPrefs.SetFloat("car06_purchased", 1);
			//Запускаем таймер панели информирующий о покупке
			menugarageobject.GetComponent<menugarage>().complete_panel_timer +=2;
			//Закрываем панель покупкии
			Panel_buy_car.SetActive(false);
			Destroy(gameObject);
		}else{
		//Если денег недостаточно!!!
		}




		



	}





	/// <summary>
	/// The car06 tag is not in this list, so only car01 to car05 open the offer. Any other tag is
	/// ignored.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		//Проверка на название игрового объекта
		if (other.CompareTag("car01")){
		//Инициализация
			selectcar = true;
		}



		if (other.CompareTag("car02")){
		//Инициализация
			selectcar = true;
		}

		if (other.CompareTag("car03")){
		//Инициализация
			selectcar = true;
		}

		if (other.CompareTag("car04")){
		//Инициализация
			selectcar = true;
		}

		if (other.CompareTag("car05")){
		//Инициализация
			selectcar = true;
		}

				




	}







	/// <summary>
	/// Clears the flag for the same tags OnTriggerEnter accepts; other tags leave it unchanged.
	/// </summary>
	void OnTriggerExit(Collider other){
		if (other.CompareTag("car01")){
		//Инициализация
			selectcar = false;
		}


		if (other.CompareTag("car02")){
		//Инициализация
			selectcar = false;
		}

		if (other.CompareTag("car03")){
		//Инициализация
			selectcar = false;
		}

		if (other.CompareTag("car04")){
		//Инициализация
			selectcar = false;
		}

		if (other.CompareTag("car05")){
		//Инициализация
			selectcar = false;
		}


	}
	

}
