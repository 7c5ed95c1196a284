using UnityEngine;
using System.Collections;

public class PanelControl : MonoBehaviour {

	// Panelde çalınacak fx leri ekleyebiliriz.
	public AudioClip[] ClickClips;
	
	// Paneli açınca çalacak sekans oluşturuluyor.
	void OnEnable(){	  
		
		StartCoroutine(PlayAudio());

	}
	// Play audio
	IEnumerator PlayAudio () {		
		
		
		for (int i = 0; i < ClickClips.Length; i++){
			// Play 
			AudioSource.PlayClipAtPoint(ClickClips[i],Camera.main.transform.position);
			// The next clip starts 1.5 s before the current one ends; clips shorter than 1.5 s
			// give no wait.
			yield return new WaitForSeconds(
				(ClickClips[i].length - 1.5f)*Time.timeScale);
		}
		
		
	}
	// Disable ile sesi geri aç
	void OnDisable(){			

		AudioListener.volume = 1;
		AudioListener.pause = false;

	}

}
