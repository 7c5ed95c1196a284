/*
 * Shows or hides a set of cross-promotion buttons and triggers StartApp ads. Awake picks the
 * starting state from ButtonsType and, for Show and PeriodicShow, initializes the ad wrapper and
 * preloads an ad. Update then counts down timers with unscaled time, so they keep running while
 * Time.timeScale is zero. Every visibility change goes through SetButtons, and the button handlers
 * open store pages and queue an ad through ShowAd.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ExtendedButtonControls : MonoBehaviour
{
    public enum ExtendedButtonType
    {
        Show, PeriodicShow, DontShow
    }
    public enum ExtendedButtonsMode
    {
        OnlyMoreButton, OnlyVoteButton, AllButtons
    }

    [Header("Extended Buttons Options")]
    public ExtendedButtonType ButtonsType;
    public ExtendedButtonsMode ButtonsMode;

    //Constant Clock
    public const float NcUpdateTime = 30, PeriodTime = 65, PeriodLifeTime = 15;

    [Header("Extended Buttons Values")]
    public GameObject PnlLoading;
    public GameObject PnlSplash;
    public GameObject BtnMoreGames;
    public GameObject BtnVoteGame;
    public GameObject BtnNotificationCount;
    public AudioClip NotificationSound;

    /// <summary>
    /// BundleId is composed once from GameInit values when the field is initialized, while
    /// PublisherName is replaced in Awake.
    /// </summary>
    private string PublisherName = "soltenor", BundleId = GameInit.BUNDLE_ID + "c" + GameInit.MAP + "g"+ GameInit.CAR;
    private float updateNCTime = NcUpdateTime, periodTime = PeriodTime, periodLifeTime = PeriodLifeTime;
    /// <summary>
    /// periodStatus is true while PeriodicShow has the buttons visible, and it selects which
    /// counter Update decrements.
    /// </summary>
    private bool periodStatus = false, timeScaleFlag;

    void OnLevelWasLoaded(int level)
    {
        // Hides the splash panel whenever scene index 0 is loaded while this object exists.
        if (level == 0) PnlSplash.SetActive(false);
    }

    public void Awake()
    {
        PublisherName = GameInit.COMPANY_NAME;
        if (Application.loadedLevel == 0) PnlSplash.SetActive(true);
        switch (ButtonsType)
        {
            case ExtendedButtonType.Show:
                StartApp.StartAppWrapper.init();
                StartApp.StartAppWrapper.loadAd();
                SetButtons(true); 
                break;
            case ExtendedButtonType.PeriodicShow:
                StartApp.StartAppWrapper.init();
                StartApp.StartAppWrapper.loadAd();
                SetButtons(false);
                break;
            case ExtendedButtonType.DontShow: SetButtons(false); break;
        }
    }

    private void Update()
    {
        switch (ButtonsType)
        {
            case ExtendedButtonType.Show:
                // Show mode keeps the buttons visible and, each time the counter drops below zero,
                // shows them again, plays the sound at the main camera and sets a new badge
                // number.
                updateNCTime -= Time.unscaledDeltaTime;
                if(updateNCTime < 0)
                {
                    SetButtons(true);
                    AudioSource.PlayClipAtPoint(NotificationSound, Camera.main.transform.position);
                    // Integer Random.Range excludes its upper bound, so the badge shows 1, 2 or 3.
                    BtnNotificationCount.GetComponentInChildren<Text>().text = Random.Range(1, 4).ToString();
                    updateNCTime = NcUpdateTime;
                }
                break;
            case ExtendedButtonType.PeriodicShow:
                if (periodStatus)
                {
                    periodLifeTime -= Time.unscaledDeltaTime;
                    // Each counter is reset to the full constant after it passes zero, so the
                    // overshoot is dropped and a phase can run slightly longer than its constant.
                    if(periodLifeTime < 0)
                    {
                        SetButtons(false);
                        periodStatus = false;
                        periodLifeTime = PeriodLifeTime;
                    }
                }
                else
                {
                    periodTime -= Time.unscaledDeltaTime;
                    if(periodTime < 0)
                    {
                        SetButtons(true);
                        AudioSource.PlayClipAtPoint(NotificationSound, Camera.main.transform.position);
                        periodStatus = true;
                        periodTime = PeriodTime;
                    }
                }
                break;
            case ExtendedButtonType.DontShow: break;
        }
    }

    private void SetButtons(bool val)
    {
        // Hiding all three first means any button the current mode does not use stays hidden
        // whatever val is.
        BtnMoreGames.SetActive(false);
        BtnVoteGame.SetActive(false);
        BtnNotificationCount.SetActive(false);

        switch (ButtonsMode)
        {
            case ExtendedButtonsMode.OnlyVoteButton: BtnVoteGame.SetActive(val); break;
            case ExtendedButtonsMode.OnlyMoreButton:
                BtnMoreGames.SetActive(val);
                BtnNotificationCount.SetActive(val);
                if(val) BtnNotificationCount.GetComponentInChildren<Text>().text = Random.Range(1, 4).ToString();
                break;
            case ExtendedButtonsMode.AllButtons:
                BtnMoreGames.SetActive(val);
                BtnVoteGame.SetActive(val);
                BtnNotificationCount.SetActive(val);
                if (val) BtnNotificationCount.GetComponentInChildren<Text>().text = Random.Range(1, 4).ToString();
                break;
        }
    }

    public void btnMoreGames()
    {
        // Random.Range(0, 10) yields 0 to 9, so 6 to 9 take this branch, 4 times in 10.
        if (Random.Range(0, 10) > 5)
        {
            Debug.Log(this.gameObject.name + " triggered playing a video ad.");
            Application.OpenURL("https://play.google.com/store/apps/developer?id=" + PublisherName);
            // Both branches queue an ad, and the coroutine runs on this object, so it stops if the
            // object is disabled or destroyed.
            StartCoroutine(ShowAd(0.00002f));
            if (PnlLoading.activeInHierarchy) PnlLoading.SetActive(false);
        }
        else
        {
            Debug.Log(this.gameObject.name + " tried to trigger playing an ad, but the video is not available yet.");
            StartCoroutine(ShowAd(0.00002f));
        }
    }

    public void btnVoteGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + BundleId);
        if (PnlLoading.activeInHierarchy) PnlLoading.SetActive(false);
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at zero the ad is held back, and the
    /// load after each show prepares the next ad.
    /// </summary>
    public static IEnumerator ShowAd(float s)
    {
        yield return new WaitForSeconds(s);
        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();
    }
}
