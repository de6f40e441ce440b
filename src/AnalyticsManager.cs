/*
 * Keeps a single persistent object of event counters for the title, options, review, main game,
 * ending and AdMob screens. The counters are public integer fields that other code increments
 * through SingletonMonoBehaviour<AnalyticsManager>.Instance. Awake keeps the first copy alive
 * across scene loads and destroys any later copy, so the counts survive scene changes.
 */
using UnityEngine;

public class AnalyticsManager : SingletonMonoBehaviour<AnalyticsManager>
{

    /// <summary>
    /// titleパネルイベント解析
    /// </summary>
    public int AnTitle_Init;
    public int AnTitle_InitAd;
    public int AnTitle_BackGo;
    public int AnTitle_BackRetrun;
    public int AnTitle_BackRetrunAd;
    public int AnTitle_UnityAds_OnFinished;
    public int AnTitle_UnityAds_OnFailed;
    public int AnTitle_UnityAds_OnSkipped;
    public int AnTitle_UnityAds;
    public int AnTitle_Vungle;
    public int AnTitle_NewGameAd;
    public int AnTitle_LoadGameAd;
    public int AnTitle_BackAd;
    public int AnTitle_NendBanner;
    public int AnTitle_iMobileBanner;
    public int AnTitle_CaldatixLogo;
    public int AnTitle_NewGame;
    public int AnTitle_LoadGame;
    public int AnTitle_Share;
    public int AnTitle_OtherApp_Ads;
    public int AnTitle_OtherApp_Page;

    /// <summary>
    /// optionパネルイベント解析
    /// </summary>
    public int AnOptions_SaveAd;
    public int AnOptions_SaveAdNend;
    public int AnOptions_SaveAdiMobile;
    public int AnOptions_SaveAdAdMob;
    public int AnOptions_UnityAds_InitAd;
    public int AnOptions_UnityAds_OnFinished;
    public int AnOptions_UnityAds_OnFailed;
    public int AnOptions_UnityAds_OnSkipped;
    public int AnOptions_UnityAds;
    public int AnOptions_Vungle;
    public int AnOptions_Advertisement1;

    /// <summary>
    /// レビューパネルイベント解析
    /// </summary>
    public int Review_Display;
    public int Review_Yes;
    public int Review_No;

    /// <summary>
    /// GameMainパネルイベント解析
    /// </summary>
    public int AnGameMain_BackGo;
    public int AnGameMain_BackRetrun;
    public int AnGameMain_BackRetrunAd;
    public int AnGameMain_UnityAds_OnFinished;
    public int AnGameMain_UnityAds_OnFailed;
    public int AnGameMain_UnityAds_OnSkipped;
    public int AnGameMain_Options;
    public int AnGameMain_Share;

    /// <summary>
    /// Endingパネルイベント解析
    /// </summary>
    public int AnEnding_BackGo;
    public int AnEnding_BackRetrun;
    public int AnEnding_UnityAds_OnFinished;
    public int AnEnding_UnityAds_OnFailed;
    public int AnEnding_UnityAds_OnSkipped;
    public int AnEnding_ApplyCheck;
    public int AnEnding_OtherApp;
    public int AnEnding_Share;
    public int AnEnding_ToTitle;
    public int AnEnding_UnityAds;
    public int AnEnding_Vungle;

    /// <summary>
    /// AdMobパネルイベント解析
    /// </summary>
    public int AnAdmob_InterstitialFailed;
    /// <summary>
    /// Tallies AdMob problems together with the counter above; AdMobManager.displayInterstitial
    /// adds one to the failure count each time it finds no loaded interstitial.
    /// </summary>
    public int AnAdmob_NotInput;

    /// <summary>
    /// The flag is static, so it outlives any single instance. Once the first manager has set it,
    /// later instances are removed even if they pass the Instance check.
    /// </summary>
    static bool created = false;

    void Awake()
    {
        // Copies other than the one Instance returns are discarded first, and the return stops
        // them from reaching DontDestroyOnLoad.
        if (this != Instance)
        {
            //２つ目移行
            Destroy(this.gameObject);
            return;
        }

        if (!created)
        {
            // The flag is set first, so it blocks any copy that wakes afterwards, such as one
            // placed in a scene loaded later.
            created = true;

            //1個目
            DontDestroyOnLoad(this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
