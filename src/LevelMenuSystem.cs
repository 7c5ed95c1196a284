/*
 * Drives a paged level-select screen. The level total comes from GameInit.version, and levels are
 * split into pages of LevelButtons.Length buttons, each labelled with the level number it
 * launches. Progress is kept in PlayerPrefs under the LevelCount key as the highest unlocked
 * level. Every frame, CheckLevels reads that value and disables buttons whose label exceeds it.
 * The arrow buttons relabel the same buttons for a neighbouring page, and GoToLevel parses a label
 * back into a number, saves it and loads the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelMenuSystem : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key holding the highest level the player may open.
    /// </summary>
    private const string ID_LMS_NEXT_LEVEL = "LevelCount";
    public GameObject LevelPanel;
    public Sprite LvlPanelBg;
    public Sprite LvlBtnActiveBg;
    public Sprite LvlBtnPlayedBg;
    public Sprite LvlBtnDisableBg;
    public Button[] LevelButtons;
    public AudioClip audioClip;
    private int PanelLevelButtonCount;
    public int TotalLevelCount= 20;
    private int PanelPageCount;
    private int LastButtonCount;
    private int CurrentPanelPage;
    public Sprite btnLeft;
    public Button LeftButton;
    public Sprite btnRight;
    public Button RightButton;
    private int nextLevel;
    void Awake()
    {
        switch(GameInit.version){
            case 1:
            TotalLevelCount=40;
            break;
            case 2:
            TotalLevelCount=60;
            break;         
            case 3:
            TotalLevelCount=70;
            break;          
            case 4:
            TotalLevelCount=80;
            break;          
            default:
                TotalLevelCount=40;
            break;
        }
        SpriteInit();        
        PanelLevelButtonCount = LevelButtons.Length;
        // Ceiling division: with 40 levels and 12 buttons, 40/12 gives 3 full pages and 40%12
        // leaves 4, so the count rises to 4 pages.
        PanelPageCount = TotalLevelCount / PanelLevelButtonCount;
        LastButtonCount = TotalLevelCount %PanelLevelButtonCount;
        if (LastButtonCount > 0)
        {
            PanelPageCount++;
        }
        // Opens on the page holding the highest unlocked level. GetInt's default of 1 covers a
        // first run, since LevelValueInit has not written the key yet.
        CurrentPanelPage = currenPageCalc();
        ShowButtons(10, currenPageCalc());
        LevelValueInit();     
        // Expects a scene object named Ads that carries an Ads component.
        GameObject.Find("Ads").GetComponent<Ads>().ShowBannerAd();
    }
    void Update()
    {
        // Left Button  Control
        if (CurrentPanelPage == 0)
        {
            LeftButton.gameObject.SetActive(false);
        }
        else
        {
            LeftButton.gameObject.SetActive(true);
        }
        // Right Button Control
        if (CurrentPanelPage == PanelPageCount - 1)
        {
            RightButton.gameObject.SetActive(false);
        }
        else {
            RightButton.gameObject.SetActive(true);
        }
        // Lock state is also refreshed every frame, so PlayerPrefs changes show without reopening
        // the scene.
        LevelValueControl();
        if(Input.GetKeyUp(KeyCode.Escape)){
            Application.LoadLevel("0_MainMenu");
        }
    }
    private void SpriteInit(){
        LevelPanel.GetComponent<Image>().sprite=LvlPanelBg;
        foreach (Button b in LevelButtons)
        {
          b.GetComponent<Image>().sprite = LvlBtnActiveBg;
        }

        LeftButton.GetComponent<Image>().sprite = btnLeft;
        RightButton.GetComponent<Image>().sprite = btnRight;
    }
    private void ShowButtons(int ButtonCount,int Page) {
        ResetButtons(Page);
        // Hides buttons from index ButtonCount onward, leaving only the first ButtonCount visible.
        for (int i = ButtonCount; i < LevelButtons.Length; i++)
        {
            LevelButtons[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Labels the buttons with consecutive numbers that start after all earlier pages: with 10
    /// buttons, page 2 shows 21 to 30. It reactivates every button so ShowButtons can then hide the
    /// surplus.
    /// </summary>
    private void ResetButtons(int Page) {
        int z = 1;
        int LevelsBefore = Page * LevelButtons.Length;
        foreach (Button b in LevelButtons)
        {
            int k = z + LevelsBefore;
            b.gameObject.SetActive(true);
            b.GetComponentInChildren<Text>().text = k.ToString();
            z++;
        }
    }
    public void btn_Left() {
        AudioSource.PlayClipAtPoint(audioClip, Camera.main.transform.position);
        int _Lpage = (CurrentPanelPage - 1);
        if (_Lpage >= 0) {
            // Counts the levels from the start of the target page onward. If fewer than a full
            // page remain, only that many buttons stay visible: 45 levels, 10 buttons and page 4
            // give 45-40 = 5.
            int remainingCount = TotalLevelCount - (_Lpage * LevelButtons.Length);
            if (remainingCount >= LevelButtons.Length)
            {
                ShowButtons(LevelButtons.Length, _Lpage);
                CurrentPanelPage = _Lpage;
            }
            else {
                ShowButtons(remainingCount, _Lpage);
                CurrentPanelPage = _Lpage;
            }
        }
    }
    public void btn_Right() {
        AudioSource.PlayClipAtPoint(audioClip, Camera.main.transform.position);
        int _Rpage = (CurrentPanelPage+1);
        if (_Rpage <= PanelPageCount)
        {
            // Same page sizing as btn_Left, applied to the next page.
            int remainingCount = TotalLevelCount - (_Rpage * LevelButtons.Length);
            if (remainingCount >= LevelButtons.Length)
            {
                ShowButtons(LevelButtons.Length, _Rpage);
                CurrentPanelPage = _Rpage;
            }
            else
            {
                ShowButtons(remainingCount, _Rpage);
                CurrentPanelPage = _Rpage;
            }
        }
    }
    private void LevelValueInit() {
        if (!PlayerPrefs.HasKey(ID_LMS_NEXT_LEVEL))
        {
            // Seeds progress at level 1 on a first run, so level 1 can be opened.
            PlayerPrefs.SetInt(ID_LMS_NEXT_LEVEL, 1);
        }
    }
    private void LevelValueControl()
    {
        CheckLevels();
    }
    private void CheckLevels()
    {
        nextLevel = PlayerPrefs.GetInt(ID_LMS_NEXT_LEVEL);        
        foreach (Button b in LevelButtons) {
             // Only visible buttons are updated; hidden ones keep their earlier state.
             if(b.gameObject.activeInHierarchy){
                // A stored 0 under either key is raised to 1.
                if(PlayerPrefs.HasKey("ToLevel")&& PlayerPrefs.GetInt("ToLevel")==0){
                    PlayerPrefs.SetInt("ToLevel",1);
                }
                if(PlayerPrefs.HasKey(ID_LMS_NEXT_LEVEL)&& PlayerPrefs.GetInt(ID_LMS_NEXT_LEVEL)==0){
                    PlayerPrefs.SetInt(ID_LMS_NEXT_LEVEL,1);
                }
            int _i = IntParseFast(b.GetComponentInChildren<Text>().text);
            // Buttons numbered above the unlocked level are made non-interactable and get the
            // disabled sprite; the rest get the active sprite.
            if (_i > nextLevel)
            {
                b.interactable = false;
                b.GetComponent<Image>().sprite = LvlBtnDisableBg;
            }
            else
            {
                b.interactable = true;
                b.GetComponent<Image>().sprite = LvlBtnActiveBg;
            }
            }
        }
    }

    private int currenPageCalc() {
        int _i = PlayerPrefs.GetInt(ID_LMS_NEXT_LEVEL,1);
        // Zero-based page at ten levels per page: levels 1 to 10 give page 0, and level 23 gives
        // (23-1)/10 = 2.
        return (_i - 1) / 10;
    }
    /// <summary>
    /// Parses decimal digits by subtracting 48, the code of '0', from each char and accumulating:
    /// "23" gives 2, then 2*10+3 = 23.
    /// </summary>
    private static int IntParseFast(string value)
    {
        int result = 0;
        for (int i = 0; i < value.Length; i++) {
            char letter = value[i];
            result = 10 * result + (letter - 48);
        }
        return result;
    }
    public void GoToLevel(Button b) {
        AudioSource.PlayClipAtPoint(audioClip, Camera.main.transform.position);
        int _levelnumber=IntParseFast(b.GetComponentInChildren<Text>().text);
        // Stores the chosen level under ToLevel before switching to the game scene.
        PlayerPrefs.SetInt( "ToLevel", _levelnumber) ;
        Application.LoadLevel("2_Game");
    }

}
