/*
 * Offers one garage car for sale while another car's tag sits inside this object's trigger. Start
 * drops the offer if PlayerPrefs already holds car05_purchased and picks Russian or English text
 * from the system language. Update shows the panel with the price and enables the buy button only
 * when money.money1 covers it. button_buy_car charges the price, records the purchase on
 * menugarage and in PlayerPrefs, and destroys the offer.
 */
using UnityEngine;
using UnityEngine.UI;

public class buy_car05 : MonoBehaviour {

	/// <summary>
	/// Set and cleared by the trigger callbacks; Update reads it to show or hide the panel.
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
	
		// Any stored value counts as bought. Destroy waits until the end of the frame, so Start
		// continues.
		if(PlayerPrefs.HasKey("car05_purchased")==true){
			Destroy(gameObject);
		}


		// Overwrites the shared language key with 1 for Russian or 0 for any other system
		// language.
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
            // Compared as floats every frame. For a price of 750, money 749.5 still hides the buy
            // button.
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

		// Checked again when clicked. Money equal to the price is enough and leaves exactly 0.
		if(money.money1 >= current_car_price){
			//Списываем деньги
			money.money1 -= current_car_price;
			//Покупаем машину
            menugarageobject.GetComponent<menugarage>().purchased_car05 = true;
			//Запоминаем, что машина куплена
			PlayerPrefs.SetFloat("car05_purchased", 1);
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
	/// The car05 tag is not listed, so only car01 to car04 and car06 open the offer.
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

		if (other.CompareTag("car06")){
		//Инициализация
			selectcar = true;
		}

				




	}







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

		if (other.CompareTag("car06")){
		//Инициализация
			selectcar = false;
		}


	}
	

}
