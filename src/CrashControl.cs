using UnityEngine;

// The simpliest script for control player collision
[RequireComponent (typeof (AudioSource))]
public class CrashControl : MonoBehaviour {

	// Durumları belirten değişkenler
	int CrashCount = 0;							// oluşan çarpışma sayısını ölçüyoruz.
	public int MaxCrashCount ;					// maksimum çarpışma hakkı
	public AudioClip impact;					// Collision sounds
	/// <summary>
	/// Cleared once the failure panel opens, so later hits neither count nor play sound.
	/// </summary>
	bool adPer = true;							// ad kontrolü - oyunu bitirince, yenilince, extra times olunca vs.

	
	void OnControllerColliderHit (ControllerColliderHit collision) {

		// when racer hit to concrete barrier
		if(collision.gameObject.tag == "crashedItem" && adPer){
			// Play sound on collision
			audio.PlayOneShot(impact, 0.7F);
			// Sayacı 1 artırıyoruz
			CrashCount ++;
			// Phone Vibrate
			Handheld.Vibrate();

			// Eğer çarpışma sayısı maksimumdan büyük eşitse game over yap ads göster
			if (CrashCount >= MaxCrashCount){
				// The "game" object must exist with a panelControl component, or this line throws
				// on the fatal hit.
				GameObject.Find("game").GetComponent<panelControl>().activePanel(GameObject.Find("game").GetComponent<panelControl>().failedMenu);	
				adPer = false;
			}
		}
	}
}
