/*
 * Runs pausing and the options-menu actions. Awake caches ShowPanels and StartOptions and finds
 * the object named UI. The StartOptions on UI carries the flags this class shares with other code:
 * UIPauseFlag asks for a pause, InputWait_UI_Flag blocks input while paused, and ReviewAskFlag
 * hands a review prompt to ReviewAsk. Update turns those requests and the Cancel button into
 * DoPause and UnPause, which switch Time.timeScale between 0 and 1. The option buttons save data,
 * pick an interstitial, video ad or review prompt by coin flip or elapsed time, and report each
 * step as an Analytics custom event named Options.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class Pause : MonoBehaviour
{
    ShowPanels showPanels;
    /// <summary>
    /// True between DoPause and UnPause; this is what lets Update make the Cancel button toggle.
    /// </summary>
    bool isPaused;

    /// <summary>
    /// StartOptions on this GameObject, read only for inMainMenu; the shared flags are read through
    /// UIObj instead.
    /// </summary>
    StartOptions startScript;

    //広告時間
    float AdWaitTime;
    /// <summary>
    /// Found once in Awake and read every frame by Update without a null check, so an active object
    /// named UI must exist when Awake runs, since GameObject.Find skips inactive objects.
    /// </summary>
    GameObject UIObj;

    void Awake()
	{
        //パネル表示用コンポーネント
        showPanels = GetComponent<ShowPanels>();

        //スタートスキップ用
        startScript = GetComponent<StartOptions>();

        UIObj = GameObject.Find("UI");
    }

    /// <summary>
    /// Read in Start, after every Awake in the scene has run. The value is compared with
    /// Time.realtimeSinceStartup, so it counts seconds since launch, not since the scene loaded.
    /// </summary>
    void Start()
    {
        //広告の挿入間隔(何秒後か)
        AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;
    }

    public void Update()
	{
        // UIPauseFlag is a one-shot request; it is served and cleared at once, so each request
        // pauses once. Because it is checked before Cancel, a Cancel press in the same frame sees
        // isPaused already true and takes the UnPause branch.
        if(UIObj.GetComponent<StartOptions>().UIPauseFlag)
        {
            DoPause();
            UIObj.GetComponent<StartOptions>().UIPauseFlag = false;
        }

        //エスケープキーが押されて、ポーズしておらず、開始シーン以外ならポーズ
        if (Input.GetButtonDown("Cancel") && !isPaused && !startScript.inMainMenu)
        {
            DoPause();
        }

        //エスケープキーが押されて、ポーズをしていて、開始シーンで無ければ、ポーズ解除
        else if (Input.GetButtonDown("Cancel") && isPaused && !startScript.inMainMenu){

            UnPause();
        }
    }
    /// <summary>
    /// Time.timeScale 0 halts scaled time but not Time.realtimeSinceStartup, which the ad timer
    /// below keeps reading. Calling this twice repeats the same settings and plays the panel sound
    /// again.
    /// </summary>
    public void DoPause()
    {
        //入力禁止
        UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = true;

        //ポーズ中
        isPaused = true;

        //時間停止
        Time.timeScale = 0f;

        //ポーズパネルを表示
        showPanels.ShowPausePanel();
    }

    /// <summary>
    /// Sets timeScale to 1, not to any earlier value. OptionsSave and ReturnTitle.TitleBack also
    /// call this, and hiding an already hidden panel changes nothing.
    /// </summary>
    public void UnPause()
    {
        //入力禁止解除
        UIObj.GetComponent<StartOptions>().InputWait_UI_Flag = false;

        //ポーズ終了
        isPaused = false;

        //ゲーム再開
        Time.timeScale = 1f;

        //ポーズパネルを非表示
        showPanels.HidePausePanel();
    }

    //OptionSave
    public void OptionsSave()
    {
        GameObject UIObj = GameObject.Find("UI");

        // A save happens only when a GameMain object is present; without one, the method still
        // goes on to the ad or review choice.
        if(GameObject.Find("GameMain")!=null)
        {
            if(GameObject.Find("SoundManager")!=null)
            {
                SoundManager.Instance.PlaySE((int)SoundManager.eSE_GameAllEvent.SE_GameAll_NextStage);
            }

            GameObject.Find("GameMain").GetComponent<GameMain>().DateSave();
        }

        //デバッグ用
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd++;
        // Every Options event carries one key whose value is the counter right after the
        // increment, e.g. a count of 2 becomes 3 and 3 is sent.
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "AnOptions_SaveAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAd },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);

        //デバッグ用
        int Rand;
        // With int arguments Random.Range excludes the upper bound, so Rand is 0 or 1, each about
        // half the time.
        Rand = UnityEngine.Random.Range(0, 2);
        Debug.Log("Rand:" + Rand);

        //レビュー後にループさせないため
        if (SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display >= 1)
        {
            // Once Review_Display is 1 or more, every later save takes the ad branch and
            // ReviewAskFlag is never set from here again.
            Rand = 1;
        }

        if (Rand == 1)
        {
            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob++;
            var eventName2 = "Options";                           // イベント名
            var args2 = new Dictionary<string, object>()
            {
                { "AnOptions_SaveAdAdMob", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_SaveAdAdMob },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName2, args2);

            // Android and iOS make the same interstitial call, which expects an object named
            // AdMobManager(Clone) in the scene.
            if (Application.platform == RuntimePlatform.Android)
            {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
            }
            else
            {
                Debug.Log("インタースティシャル広告実行タイミング");
            }
        }
        else if (Rand == 0)
        {
            // ReviewAsk.Update polls this flag and clears it. Only this branch unpauses; after the
            // ad branch the game stays paused.
            UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;

            //タイトルに戻る前にポーズを終了させて、Timescaleを1に戻す必要ある
            UnPause();
        }
    }

    //動画広告
    public void PlayAdMovie()
    {
        // When no video ad is ready, nothing happens and none of the three callbacks runs, so
        // their counters stay unchanged.
        if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
        {
            SingletonMonoBehaviour<MovieAdManager>.Instance.Play(
                OnFinished,//成功時コールバック
                OnFailed,//失敗時コールバック
                OnSkipped//キャンセル時コールバック
            );
        }
    }

    //動画広告完了後の処理
    void OnFinished()
    {
        // OnFinished, OnFailed and OnSkipped share one pattern: log, increment their own
        // AnalyticsManager counter and send it under its own key in an Options event.
        Debug.Log("UnityAds完了");

        //デバッグ用
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFinished++;
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "AnOptions_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFinished },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);
    }

    //動画広告未取得を通知
    void OnFailed()
    {
        Debug.Log("UnityAds失敗");

        //デバッグ用
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFailed++;
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "AnOptions_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnFailed },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);
    }

    //動画広告キャンセルを通知
    void OnSkipped()
    {
        Debug.Log("UnityAdsキャンセル");

        //デバッグ用
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnSkipped++;
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "AnOptions_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_OnSkipped },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);
    }

    //OptionsMoreApps
    public void OptionsMoreApps()
    {
        //音声
        SoundManager.Instance.PlaySE((int)SoundManager.eSE_GameAllEvent.SE_GameAll_ListButton);

        // With AdWaitTime 60, a press at 45 s takes the platform branches below, and from 60 s on
        // it takes this random branch; pausing does not delay the threshold.
        if (Time.realtimeSinceStartup >= AdWaitTime)
        {

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
            var eventName = "Options";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);

            int Rand;
            // The same coin flip as in OptionsSave: 1 starts a video ad through PlayAdMovie, and 0
            // records only the AnOptions_Vungle counter and event.
            Rand = UnityEngine.Random.Range(0, 2);
            Debug.Log("Rand:" + Rand);

            //動画広告（Unity Ads)
            if (Rand == 1)
            {
                // PlayAdMovie returns at once, so AnOptions_UnityAds counts attempts whether or
                // not an ad was ready, while the callbacks count outcomes.
                PlayAdMovie();

                //デバッグ用
                Debug.Log("UnityAds実行タイミング");
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds++;
                var eventName2 = "Options";                           // イベント名
                var args2 = new Dictionary<string, object>()
                {
                    { "AnOptions_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds },                    // パラメータ を追加
                };
                Analytics.CustomEvent(eventName2, args2);
            }
            else
            {
                //デバッグ用
                Debug.Log("Vungle実行タイミング");
                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Vungle++;
                var eventName3 = "Options";                           // イベント名
                var args3 = new Dictionary<string, object>()
                {
                    { "AnOptions_Vungle", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Vungle },                    // パラメータ を追加
                };
                Analytics.CustomEvent(eventName3, args3);
            }
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // Before the threshold, mobile platforms show an interstitial and still count
            // AnOptions_UnityAds_InitAd, so on device that counter covers both time branches.
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
            var eventName = "Options";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd++;
            var eventName = "Options";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnOptions_UnityAds_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_UnityAds_InitAd },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);
        }

        //デバッグ用
        else
        {
            Debug.Log("インタースティシャル広告実行タイミング");
        }
    }

    //Advertisement(1)
    public void OptionsAdvertisement1()
    {
        GameObject UIObj = GameObject.Find("UI");
        {
            //デバッグ用
            Debug.Log("Advertisement1");

            //音声
            SoundManager.Instance.PlaySE((int)SoundManager.eSE_GameAllEvent.SE_GameAll_ListButton);

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1++;
            var eventName = "Options";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnOptions_Advertisement1", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnOptions_Advertisement1 },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);

            // Only Android and iOS open a link; other platforms stop after the sound and the
            // event.
            if (Application.platform == RuntimePlatform.Android)
            {
                if (UIObj != null)
                {
                    //URLを開く
                    Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_AURL);
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                if (UIObj != null)
                {
                    //URLを開く
                    //英語か日本語かiOS判定
                    string lang = Application.systemLanguage.ToString();
                    //日本語だったら
                    if (lang == "Japanese")
                    {
                        // systemLanguage.ToString() yields the enum name, so only an exact
                        // Japanese match picks the JP link; every other language, Unknown
                        // included, gets the US link.
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_JP);
                    }
                    //それ以外の文字だったら
                    else
                    {
                        Application.OpenURL(UIObj.GetComponent<StartOptions>().Options_Advertisement1_iURL_US);
                    }
                }
            }
        }
    }
}
