/*
 * Keeps one of its six panels visible at a time, because activePanel hides them all before showing
 * the one it is given. gameRestartButton shows the controls, restores normal time and asks
 * GameInit to reload the car.
 */
using UnityEngine;

public class panelControl : MonoBehaviour {

	public GameObject pauseMenu;
	public GameObject nextLevelMenu;
	public GameObject outOftimeMenu;
	public GameObject failedMenu;
	public GameObject finishMenu;
	public GameObject _controls;

	/***** close Menu *****/
    private void closeMenu(){
		pauseMenu.SetActive(false);
		nextLevelMenu.SetActive(false);
		outOftimeMenu.SetActive(false);
		failedMenu.SetActive(false);
		finishMenu.SetActive(false);
		_controls.SetActive(false);
	}

	/***** active Menu *****/
	public void activePanel(GameObject _panel)
	{
		closeMenu();
		_panel.SetActive(true);
	}

	public void restartLevel(){
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void gameRestartButton(){
		closeMenu ();
		_controls.SetActive (true);
		Time.timeScale = 1;
		gameObject.GetComponent<GameInit> ().reloadCar ();
	}

}
