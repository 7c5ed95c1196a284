/*
 * Loads a StartApp ad at start, and when Escape is released quits unless the wrapper's back
 * handler returns true.
 */
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour
{
	void Start ()
	{
		StartApp.StartAppWrapper.loadAd ();
	}

	void Update ()
	{
		if (Input.GetKeyUp (KeyCode.Escape)) {
			if (!StartApp.StartAppWrapper.onBackPressed (this.gameObject.name)) {
				exit ();
			}
		}
	}

	void exit(){
		Application.Quit ();
	}
}
