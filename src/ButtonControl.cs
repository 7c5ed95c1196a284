using UnityEngine;
using UnityEngine.UI;

public class ButtonControl : MonoBehaviour {

	int CurrentLevelCount = 0;
	bool Played = false;
	bool Locked = false;

	void Update () {
		//Button close control
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel(1);
		}
	}
 /// <summary>
 /// Non-digit characters are not rejected; each just adds its code offset. An empty string gives 0,
 /// and "12" gives 1*10+2 = 12.
 /// </summary>
 public static int IntParseFast(string value)
 {
     // An optimized int parse method.
     int result = 0;
    for (int i = 0; i < value.Length; i++)
    {
        char letter = value[i];
        // Get the real digit value, not the ASCII byte value.
        int digit = letter - '0';
        // Because all other digits are to the left, multiply them by the radix.
        result = (10 * result) + digit;
    }
    return result;
 }
	//level count ile buttonda yazan rakam eşitse aktif olur. değilse gri olur. 
// ve play hakkı olmayanlarıda levelin içindeki played de aynı son oynadığı levellerdi arraya atıyoruz. Sonra true ile kontrol ediyoruz bunları örneğin 6,12,13 sonra ki levellerde 
// eğer bu true değilse activeColor yoksa GraySelecColor
	void Awake () {

		// The button label must be an integer level number, or int.Parse throws.
		CurrentLevelCount = int.Parse (this.gameObject.GetComponentInChildren<Text> ().text); 
		
		
		// Saved progress starts at 1, so level 1 is playable on first run.
		if ( !PlayerPrefs.HasKey("LevelCount") ||  PlayerPrefs.GetInt("LevelCount") == 0){
			PlayerPrefs.SetInt ("LevelCount", 1);
		}
		if (PlayerPrefs.HasKey("LevelCount")){ 
			int LevelCount = PlayerPrefs.GetInt("LevelCount"); 
			// Levels above the saved progress are grayed and disabled.
			if (CurrentLevelCount > LevelCount ){ 
				this.gameObject.GetComponentInChildren<Text>().text =CurrentLevelCount.ToString();
				this.gameObject.GetComponentInChildren<Text>().color =  Color.gray; 
				//AÇILAMAYAN LEVEL GÖSTERMELİK			
				this.gameObject.GetComponent<Button>().interactable = false;
			 }
			else{
				this.gameObject.GetComponentInChildren<Text>().text = CurrentLevelCount.ToString();
				// PlayedLevel is a comma list such as "6,12,13"; matching levels turn gray but
				// stay clickable.
				if (PlayerPrefs.HasKey("PlayedLevel") ) {
					string[] playedlevels = PlayerPrefs.GetString("PlayedLevel").Split(',');
					for (int i=0; i< playedlevels.Length; i++) {
						 
						int currentlevel = IntParseFast(playedlevels[i]); 
						if (currentlevel == CurrentLevelCount){ 
							this.gameObject.GetComponentInChildren<Text>().color =  Color.gray; } }
				}
			}
			
						
		}

	}
}
