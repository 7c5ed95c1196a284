/*
 * Slows game time almost to a stop while this panel is enabled, then restores the scale saved in
 * PlayerPrefs.
 */
using UnityEngine;

public class PanelLoading : MonoBehaviour {

	void OnEnable(){
		Debug.Log("PanelLoading açıldı");


		PlayerPrefs.SetFloat("_TimeScale",Time.timeScale);
		Time.timeScale = 0.0001f;
	}
	
	void OnDisable(){
		Debug.Log("PanelLoading kapandı");
		Time.timeScale = PlayerPrefs.GetFloat("_TimeScale");
	}
}
