/*
 * Runs an 80-second countdown that shows a splash ad each time it runs out, and handles pause,
 * resume, restart and exit by switching menus through the panelControl on the same object.
 */
using UnityEngine;
using System.Collections;

public class gameScript : MonoBehaviour {

	public float gameTime = 80f;
	public bool isPause;
	private bool isAd;
	void Start () {
		Time.timeScale = 1;
		
		GetComponent<panelControl>().activePanel(GetComponent<panelControl>()._controls);
		GameObject.Find ("Ads").GetComponent<Ads> ().ShowBannerAd ();
	}
	
	// Update is called once per frame
	void Update () {


		if (gameTime > 0) {
			gameTime -= Time.deltaTime;		
		}
		else
		{
			// When the countdown runs out, one frame shows the ad and sets isAd, and the next
			// frame refills gameTime to 80 and clears it, so each expiry shows one ad.
			if(!isAd){
				isAd = true;
				GameObject.Find ("Ads").GetComponent<Ads> ().ShowSplashAd ();
			}
			else{
				gameTime = 80;
				isAd = false;
			}
		}

		if(Input.GetKey(KeyCode.Escape))
		{
			isPause = true;
			// Time.deltaTime scales with this, so while paused the countdown runs at one twentieth
			// of its normal speed.
			Time.timeScale = 0.05f;
			GetComponent<panelControl>().activePanel(GetComponent<panelControl>().pauseMenu);
		}
	       
	}

	public void resumeGame(){
		isPause = false;
		Time.timeScale = 1;
		GetComponent<panelControl>().activePanel(GetComponent<panelControl>()._controls);
	}

	public void restartGame(){
		GetComponent<panelControl>().activePanel(GetComponent<panelControl>().nextLevelMenu);
		GetComponent<panelControl>().gameRestartButton();
	}

	public void exitGame(){
		GetComponent<panelControl>().activePanel(GetComponent<panelControl>().nextLevelMenu);
		Application.LoadLevel("0_MainMenu");
	}

	public IEnumerator _Ad(float v){
		yield return new WaitForSeconds(v);
		GameObject.Find ("Ads").GetComponent<Ads> ().ShowSplashAd ();
	}
}
