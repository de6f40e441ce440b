/*
 * Drives a rate-this-app dialog. Awake localizes its texts on non-Japanese systems, keeps a
 * reference to the dialog object and hides it. Update watches ReviewAskFlag on the UI object's
 * StartOptions, which Pause.OptionsSave sets, and shows the dialog while
 * AnalyticsManager.Review_Display allows. The Yes and No buttons count the answer in an Options
 * event and hide the dialog, and Yes opens the review link on Android or iOS.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class ReviewAsk : MonoBehaviour
{
    GameObject Obj_ReviewAsk;
    GameObject UIObj;

    //レビュー文(OnAwake)
    void Awake()
    {
        UIObj = GameObject.Find("UI");

        // Found before it is deactivated below, because GameObject.Find cannot see inactive
        // objects; Update and both buttons rely on this cached reference.
        Obj_ReviewAsk = GameObject.Find("ReviewAsk");

        string lang = Application.systemLanguage.ToString();

        //英語か日本語かiOS判定
        //日本語だったら
        if (lang == "Japanese")
        {
            //何もしない
        }
        //それ以外の文字だったら
        else
        {
            GameObject GameObj_ReviewAskText = GameObject.Find("ReviewAskText");
            // Japanese systems keep the texts set in the scene; any other language gets this
            // English text at font size 30.
            GameObj_ReviewAskText.GetComponent<Text>().text = "Rate this app\n\nIf you enjoy playing this app, would you mind taking a moment to rate it?\nIt won't take more than a minute.\nThanks for your support!";
            GameObj_ReviewAskText.GetComponent<Text>().fontSize = 30;

            GameObject.Find("ReviewAskButtonYesText").GetComponent<Text>().text = "RATE IT NOW";
            GameObject.Find("ReviewAskButtonNoText").GetComponent<Text>().text = "NO, THANKS";
        }

        Obj_ReviewAsk.GetComponent<Transform>().gameObject.SetActive(false);
    }

    //常駐
    void Update()
    {
        // The flag is cleared whether or not the dialog shows. Review_Display <= 1 permits at most
        // two showings: 0 shows and becomes 1, 1 shows and becomes 2, and 2 or more skips.
        // OptionsSave stops raising the flag once Review_Display reaches 1, so from that caller
        // only the first showing occurs.
        if(UIObj.GetComponent<StartOptions>().ReviewAskFlag)
        {
            if (SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display <= 1)
            {
                Obj_ReviewAsk.GetComponent<Transform>().gameObject.SetActive(true);

                //アナリティックス
                SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display++;
                var eventName = "Options";                           // イベント名
                var args = new Dictionary<string, object>()
                {
                    { "Review_Display", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display },                    // パラメータ を追加
                };
                Analytics.CustomEvent(eventName, args);

                //デバッグ用
                Debug.Log("Review_Display:" + SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Display);
            }

            UIObj.GetComponent<StartOptions>().ReviewAskFlag = false;
        }
    }

    //はい
    public void ReviewAskButtonYes()
    {
        //アナリティックス
        SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes++;
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "Review_Yes", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_Yes },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);

        Obj_ReviewAsk.GetComponent<Transform>().gameObject.SetActive(false);

        // A Windows player only counts and hides; the editor and other platforms also log.
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {

        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            //URLを開く
            Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_AURL);
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            //URLを開く
            Application.OpenURL(UIObj.GetComponent<StartOptions>().Review_iURL);
        }

        //デバッグ用
        else
        {
            Debug.Log("レビューページに飛ぶ");
        }
    }

    //いいえ
    public void ReviewAskButtonNo()
    {
        //アナリティックス
        SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No++;
        var eventName = "Options";                           // イベント名
        var args = new Dictionary<string, object>()
        {
            { "Review_No", SingletonMonoBehaviour<AnalyticsManager>.Instance.Review_No },                    // パラメータ を追加
        };
        Analytics.CustomEvent(eventName, args);

        // No only counts and hides the dialog, opening no URL.
        Obj_ReviewAsk.GetComponent<Transform>().gameObject.SetActive(false);
    }
}
