/*
 * Makes a post physical on its first collision by adding a Rigidbody and schedules its destruction
 * after destroytime. It also starts a looping break sound on a child object, which is destroyed
 * along with the post.
 */
using UnityEngine;

public class stolb_RB_Destroy : MonoBehaviour {

	public float destroytime;
	public AudioClip DestroySound;
	private GameObject DestroyAudio;

	void OnCollisionEnter ()
	{
		// An existing Rigidbody marks a post that was already hit, so later collisions do nothing.
		if (gameObject.GetComponent<Rigidbody>()) 
		{
		}
		else 
		{	
			gameObject.AddComponent<Rigidbody>();
			Invoke ("Destroystart", destroytime);

			DestroyAudio = new GameObject ("DestroySound1");
			DestroyAudio.transform.position = transform.position;
			DestroyAudio.transform.rotation = transform.rotation;
			DestroyAudio.transform.parent = transform;
			DestroyAudio.AddComponent<AudioSource>();
			DestroyAudio.GetComponent<AudioSource> ().minDistance = 5;
			DestroyAudio.GetComponent<AudioSource> ().clip = DestroySound;
			DestroyAudio.GetComponent<AudioSource> ().loop = true;
			DestroyAudio.GetComponent<AudioSource>().Play();
		}
	}

	void Destroystart () {
		Destroy (gameObject);
	}
}
