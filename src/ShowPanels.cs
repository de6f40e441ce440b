/*
 * Turns the option, menu and pause panels on and off through GameObjects assigned in the
 * Inspector. The pause and options panels share optionsTint, so hiding either one also removes the
 * tint. Showing or hiding the pause panel plays the same sound, through SoundTitleManager when it
 * exists and SoundManager otherwise. Share, on the title screen, highlights the share button and
 * hands a timed switch-off to Title. It then counts the tap in a Title analytics event and calls
 * ShareManager.Share.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShowPanels : MonoBehaviour
{
    public GameObject optionsPanel;         //オプションパネル
    public GameObject optionsTint;          //オプション非アクティブレイヤー
    public GameObject menuPanel;            //開始パネル
    public GameObject pausePanel;           //ポーズパネル

    //オプション表示は各シーンで行う
    public void ShowOptionsPanel()
    {
    }

    public void HideOptionsPanel()
    {
        //オプションを非表示
        Debug.Log("オプションから戻る");
        optionsPanel.SetActive(false);

        //影も非表示
        optionsTint.SetActive(false);

        // The highlight is hidden by disabling its Renderer, not the object, so it stays active
        // and findable by name.
        if (GameObject.Find("select_Options") != null)
        {
            GameObject.Find("select_Options").GetComponent<Renderer>().enabled = false;
        }
    }

    public void ShowMenu()
    {
        //セーブ時にメニュー画面に戻りたい場合に使用可能
        menuPanel.SetActive(true);
    }

    public void HideMenu()
    {
        menuPanel.SetActive(false);
    }

    public void ShowPausePanel()
    {
        //音声
        if (GameObject.Find("SoundTitleManager") != null)
        {
            SoundTitleManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
        }
        else
        {
            SoundManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
        }

        pausePanel.SetActive(true);
        optionsTint.SetActive(true);
    }

    public void HidePausePanel()
    {
        //音声
        if (GameObject.Find("SoundTitleManager") != null)
        {
            SoundTitleManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
        }
        else
        {
            SoundManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
        }

        pausePanel.SetActive(false);
        optionsTint.SetActive(false);
    }

    public void Share()
    {
        // Taps are ignored when no TitleManager exists or while its loading has not ended.
        if (GameObject.Find("TitleManager") != null && GameObject.Find("TitleManager").GetComponent<Title>().NowLoading_EndFlag)
        {
            //選択枠表示
            GameObject.Find("select_Share").GetComponent<Renderer>().enabled = true;

            //選択枠を消す
            GameObject.Find("TitleManager").GetComponent<Title>().ShareSelect_OffFlag = true;
            // Recorded in real time since startup, which keeps running while Time.timeScale is 0.
            GameObject.Find("TitleManager").GetComponent<Title>().ShareSelect_OffTime = Time.realtimeSinceStartup;

            //音声
            if (GameObject.Find("SoundTitleManager") != null)
            {
                SoundTitleManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
            }
            else
            {
                SoundManager.Instance.PlaySE((int)SoundManager.eSE.SE_CustomBreak);
            }

            //デバッグ用
            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Share++;
            var eventName = "Title";                           // イベント名
            var args = new Dictionary<string, object>()
            {
                { "AnTitle_Share", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Share },                    // パラメータ を追加
            };
            UnityEngine.Analytics.Analytics.CustomEvent(eventName, args);


            GameObject.Find("ShareManager").GetComponent<ShareManager>().Share();
        }
    }
}
