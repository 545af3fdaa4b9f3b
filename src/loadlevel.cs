/*
 * Starts loading scene index 2 asynchronously as soon as this object starts.
 */
using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour {

	IEnumerator  Start () {

		var Async = Application.LoadLevelAsync(2);
		yield return Async;

	}
}
