using UnityEngine;

public class AdSettings : MonoBehaviour
{
	public enum AdType { Admob, StartApp };
	public static AdType AdTypes;
	
	
	public bool DebugControl;
	private string ServiceUrl = "http://www.adservice.example/ads/index.html";
	private string _adString = "AdType";
	
	//In game log text
	private string m_InGameLog = "[AdSystem] ";
	
	
	/// <summary>Awake is called when the script instance is being loaded.</summary>
	void Awake()
	{			
		// Every Awake forces StartApp and overwrites the stored AdType preference.
		AdTypes = AdType.StartApp;

		PlayerPrefs.SetString(_adString, "STARTAPP");

	}	
	/// <summary>
	/// Logs only when DebugControl is set.
	/// </summary>
	private void Log(string aText)
	{
		if (DebugControl)
			Debug.Log(m_InGameLog + aText);
}	}
