/*
 * Shows a bottom banner and a full-screen interstitial from Google Mobile Ads, choosing ad unit
 * IDs by platform: the iOS IDs on an iPhone player, the Android IDs on any other platform. Awake
 * requests both ads together and hooks the interstitial's close event. Callers then use
 * displayInterstitial, which shows the ad if it has loaded and otherwise records a failure with
 * AnalyticsManager. When the interstitial closes, a fresh copy of the Resources prefab is spawned,
 * and its own Awake loads new ads.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Analytics;

public class AdMobManager : MonoBehaviour {

    //------------------------//
    //Android広告ID設定
    //------------------------//
    public string Android_Banner;
    public string Android_Interstitial;

    //------------------------//
    //iOS広告ID設定
    //------------------------//
    public string Ios_Banner;
    public string Ios_Interstitial;

    //インタースティシャルのインスタンス生成
    InterstitialAd interstitial;
    BannerView bannerView;

    //広告リクエスト用class
    AdRequest request;
    AdRequest request_top;

    bool is_close_interstitial = false;
    private bool visibleAd_top = true;

    /// <summary>
    /// RequestInterstitial must run before the AdClosed subscription, because it creates the
    /// interstitial object that the handler is attached to.
    /// </summary>
    void Awake () {

        RequestBanner();

        // インタースティシャルの広告リクエストを生成する
        RequestInterstitial();

        //広告が表示終了したのと同時に実行
        interstitial.AdClosed += (sender, args) =>
        {
            interstitial.Destroy();
            RequestInterstitial();
            // A copy spawned from a prefab gets the "(Clone)" suffix on its name, so this removes
            // the previously spawned manager before making another.
            if (GameObject.Find("AdMobManager(Clone)") != null)
            {
                Destroy(GameObject.Find("AdMobManager(Clone)"));
            }
            GameObject AdMobPrefab;
            var pos = new Vector3(0, 0, 0);
            AdMobPrefab = (GameObject)Resources.Load("Prefabs/AdMobManager");
            Instantiate(AdMobPrefab, pos, Quaternion.identity);
        };
    }


    // Update is called once per frame
    void Update () {
    }

    // The banner and the interstitial go with this manager, which is remade after every
    // interstitial and in every scene.
    void OnDestroy () {
        bannerView.Destroy();
        interstitial.Destroy();
    }


    //バナーを表示
    public void RequestBanner()
    {

        //ユニークなIDが入る
        string unit_id = Application.platform == RuntimePlatform.IPhonePlayer ? Ios_Banner : Android_Banner;

        //バナーのインスタンスを生成
        bannerView = new BannerView(unit_id, AdSize.Banner, AdPosition.Bottom);

        //広告のリクエストを持つクラスのインスタンスを生成。
        request = new AdRequest.Builder().Build();
        
        //リクエストで設定したバナー広告を画面に表示する。
        bannerView.LoadAd(request);

    }

    //インタースティシャル広告をリクエスト
    public void RequestInterstitial()
    {
        //ユニークなIDが入る
        string unit_id = Application.platform == RuntimePlatform.IPhonePlayer ? Ios_Interstitial : Android_Interstitial;

        //インタースティシャルのインスタンスを生成
        interstitial = new InterstitialAd(unit_id);

        //広告のリクエストを持つクラスのインスタンスを生成。
        request = new AdRequest.Builder().Build();

        //リクエストで設定したインタースティシャル広告を読み込む。
        interstitial.LoadAd(request);
    }

    //インタースティシャル広告を表示
    public void displayInterstitial()
    {
        // Only a fully loaded ad is shown; otherwise the call is not retried, only counted.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            
        }
        else
        {
            Debug.Log("Interstitial is not ready yet.");
            // The counter lives on the persistent AnalyticsManager, so it keeps growing across
            // scenes. The event sends the running total, so the third failed call sends 3.
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_InterstitialFailed++;
            Analytics.CustomEvent("Ad", new System.Collections.Generic.Dictionary<string, object>
            {
            {"AnAdmob_InterstitialFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_InterstitialFailed},

            });

        }
    }
}
