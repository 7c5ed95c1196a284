using UnityEngine;
using StartApp;



public class Ads : MonoBehaviour {


	/// <summary>
	/// Debug Control
	/// </summary>
	public bool DebugControl = false;

	/// <summary>
	/// Tüm logları bu değişkenle göndereceğiz.
	/// </summary>
	string m_InGameLog = "[Ads] ";

	/// <summary>
	/// Preloads an ad at startup so ShowSplashAd has one to show.
	/// </summary>
	private void Awake () {

		Log ("Splash reklam yükleniyor.");

		StartAppWrapper.init ();
		StartAppWrapper.loadAd ();

	}


	public void ShowBannerAd () {

		Log ("Banner reklam gösteriliyor.");

		StartAppWrapper.addBanner (StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);
	}


	public void ShowSplashAd () {

		Log ("Splash reklam gösteriliyor.");

		StartAppWrapper.showAd ();
		// Loads the next ad right after showing, so repeated calls have one ready.
		StartAppWrapper.loadAd ();

	}

	/// <summary>
	/// Bütün logları buradan geçirdiğimiz için tek bir yerden kontrol edebiliyoruz.
	/// </summary>
	void Log (string aText) {

		// Logs are written only when DebugControl is set.
		if (DebugControl) {
		
			Debug.Log (m_InGameLog + aText);

		}

	}


}
