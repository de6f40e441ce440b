/*
 * Leaves the current scene for Title. TitleBack shows an interstitial on Android or iOS and counts
 * it in a Title analytics event. It then hides the pause panel and its tint and unpauses through
 * the Pause on UI. Finally it destroys this object and UI and loads Title.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Analytics;

public class ReturnTitle : MonoBehaviour
{
    public void TitleBack()
    {

        if (Application.platform == RuntimePlatform.Android)
        {
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd++;
            var eventName = "Title";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd++;
            var eventName = "Title";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnTitle_BackAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackAd },                    // パラメータ を追加
            };
            Analytics.CustomEvent(eventName, args);
        }

        //デバッグ用
        else
        {
            Debug.Log("TitleBack インタースティシャル広告実行タイミング");
        }

        //パネル非表示
        if (GameObject.Find("PausePanel") != null){
            // Find returns only active objects, so each panel is looked up and hidden only while
            // it is showing.
            GameObject.Find("PausePanel").GetComponent<Transform>().gameObject.SetActive(false);
        }
        if (GameObject.Find("OptionsTint") != null) {
            GameObject.Find("OptionsTint").GetComponent<Transform>().gameObject.SetActive(false);
        }

        //一応ポーズ解除
        GameObject.Find("UI").GetComponent<Pause>().UnPause();

        //現在のシーン名表示
        Debug.Log("Now scene is "+Application.loadedLevelName);

        // Destroy takes effect at the end of the frame, so the lines below still run, including
        // the Find of UI.
        Destroy(gameObject);

        Destroy(GameObject.Find("UI"));

        Application.LoadLevel("Title");
        SoundManager.Instance.StopBGM();
    }
}
