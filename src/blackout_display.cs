/*
 * Fades a GUITexture overlay out and then destroys its own object. After 0.1 s the alpha drops by
 * 0.6 per second, so an alpha of 1 reaches 0 about 1.8 s in. The object is destroyed once 2 s have
 * passed.
 */
using UnityEngine;

public class blackout_display : MonoBehaviour {

	private GUITexture _guiTexture;

	private float globaltime;
	private bool startload;
	
	

	
	// Use this for initialization
	void Start () {
		_guiTexture = GetComponent<GUITexture>();

        globaltime =0;
		Color tmpColor = _guiTexture.color;
        tmpColor.a = 1f;
        _guiTexture.color = tmpColor;
     
	}
	
	// Update is called once per frame
	void Update () {
        

        globaltime += Time.deltaTime;
        
        Color tmpColor = _guiTexture.color;




        // For the first 0.1 s the color is left untouched. After that the clamp stops alpha at 0
        // for the remaining frames before destruction.
        if (globaltime > (0.1f)){
            tmpColor.a -= (0.2f + 0.4f) * Time.deltaTime;
            tmpColor.a = Mathf.Clamp(tmpColor.a, 0.0f, 1.0f);
            _guiTexture.color = tmpColor;
        }

        if (globaltime > (0.1f + 1.9f)){
            Destroy(gameObject);
        }







	}






}
