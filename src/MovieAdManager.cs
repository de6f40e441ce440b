/*
 * Plays a full-screen video ad through the video-ad service and calls back the one of the three
 * handlers that matches how the ad ended.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class MovieAdManager : SingletonMonoBehaviour<MovieAdManager>
{
    public bool CanPlay()
    {
        return Advertisement.IsReady();
    }

    public void Play(Action onFinished, Action onFailed, Action onSkipped)
    {
        var options = new ShowOptions();
        options.resultCallback = result =>
        {
            switch (result)
            {
                case ShowResult.Finished:
                    onFinished();
                    break;
                case ShowResult.Skipped:
                    onSkipped();
                    break;
                default:
                    onFailed();
                    break;
            }
        };
        Advertisement.Show(options);
    }
}
