/*
 * Sets up the main menu. It keeps the screen awake, syncs the damage toggle with a saved flag, and
 * writes camera distance and height presets to PlayerPrefs based on GameInit.MAP. Its buttons open
 * store pages or load build index 1, and Escape quits.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {
	
	public Toggle damage;
	[HideInInspector]
	public string btn_VoteId;
	[HideInInspector]
	public string btn_MoreId;
	public bool isOn;
	void Start()
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
	
		// The damage flag defaults to on when it has never been saved; cardamageOpen writes the
		// toggle state back.
		isOn= PlayerPrefsX.GetBool("Damage",true);
		damage.isOn=isOn;
		
		GetInformation ();
		// Writes three numbered camera presets; map 1 uses closer and lower values than other
		// maps.
		if (GameInit.MAP == 1) {
			PlayerPrefs.SetFloat("camDistance1",3f);
			PlayerPrefs.SetFloat("camHeight1",1.5f);
			
			PlayerPrefs.SetFloat("camDistance2",1f);
			PlayerPrefs.SetFloat("camHeight2",7.5f);
			
			PlayerPrefs.SetFloat("camDistance3",3f);
			PlayerPrefs.SetFloat("camHeight3",1.5f);
		} else {
			PlayerPrefs.SetFloat("camDistance1",10f);
			PlayerPrefs.SetFloat("camHeight1",5f);
			
			PlayerPrefs.SetFloat("camDistance2",2f);
			PlayerPrefs.SetFloat("camHeight2",15f);
			
			PlayerPrefs.SetFloat("camDistance3",10f);
			PlayerPrefs.SetFloat("camHeight3",5f);
		}
	}
	
	void GetInformation(){
		
		
		btn_MoreId = GameInit.COMPANY_NAME;
		// Store id appended to the listing address in btn_Vote.
		btn_VoteId = GameInit.BUNDLE_ID + "c"+GameInit.MAP+"g"+GameInit.CAR;
		
		
	}


	void Update()
	{

		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
  
	}

	public void Play() {
		Application.LoadLevel (1);
	}

	public void btn_Vote() {
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + btn_VoteId);
	}

	public void btn_MoreGames() {
		Application.OpenURL ("https://play.google.com/store/search?q=soltenor&c=apps");
	}
	
	public void cardamageOpen()
	{
		isOn = damage.isOn;
		PlayerPrefsX.SetBool("Damage",isOn);

	}
	
}
