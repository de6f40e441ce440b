/*
 * Shares the game: takes the message for this scene (the ending's on the ending scene, the game
 * play one elsewhere) and the store URL in the system language from the StartOptions on "UI", and
 * hands them to the platform by opening a post URL with the text escaped.
 */
using System;
using UnityEngine;

public class ShareManager : MonoBehaviour
{
    //投稿画面のURL
    public string PostURL = "https://twitter.com/intent/tweet?text=";

    public void Share()
    {
        StartOptions options = GameObject.Find("UI").GetComponent<StartOptions>();
        bool japanese = Application.systemLanguage == SystemLanguage.Japanese;

        string message;
        if (FindObjectOfType<Ending>() != null)
        {
            message = japanese ? options.Share_ShareMessage_Ending_JP : options.Share_ShareMessage_Ending_US;
        }
        else
        {
            message = japanese ? options.Share_ShareMessage_GamePlay_JP : options.Share_ShareMessage_GamePlay_US;
        }
        string url = japanese ? options.Share_ShareManager_iOSURL_JP : options.Share_ShareManager_iOSURL_US;

        Application.OpenURL(PostURL + Uri.EscapeDataString(message + " " + url));
    }
}
