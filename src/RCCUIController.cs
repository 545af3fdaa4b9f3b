/*
 * Turns a held touch into an input value between 0 and 1. The value rises while the touch is held
 * and falls after release.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RCCUIController : MonoBehaviour, IPointerDownHandler, IPointerUpHandler{


	public float input;

	public float sensitivity = 3f;

	private bool pressing;

	public void OnPointerDown(PointerEventData eventData){
		pressing = true;
	}

	public void OnPointerUp(PointerEventData eventData){
		pressing = false;
	}

	/// <summary>
	/// The value moves by sensitivity per second. With sensitivity 3, a press from 0 reaches 1
	/// after about a third of a second, and release returns it to 0 just as fast.
	/// </summary>
	void Update(){
		
		if(pressing){
			input += Time.deltaTime * sensitivity;
		}
		else{
			input -= Time.deltaTime * sensitivity;
		}

		if(input < 0){
			input = 0;
		}

		if(input > 1){
			input = 1;
		}
	}

}
