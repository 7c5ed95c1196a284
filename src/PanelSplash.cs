/*
 * Pauses time and audio while the splash shows, counts down with unscaled time because the time
 * scale is zero, and hides itself after six seconds, which resumes both.
 */
using UnityEngine;

public class PanelSplash : MonoBehaviour {
	float SplashTime = 6f;
	
	void OnEnable(){

		//Pause sistem
		Time.timeScale = 0;
		AudioListener.volume = 0;
		AudioListener.pause = true;
	}
	void Update () {
		// Belirli bir süreden sonra Splashı kapat
		SplashTime -= Time.unscaledDeltaTime;

		if (SplashTime < 0){
			gameObject.SetActive(false);
			SplashTime = 5;
		}
	}
	void OnDisable(){

		Time.timeScale = 1;
		AudioListener.volume = 1;
		AudioListener.pause = false;
	}
}
