/*
 * Stand-in for the video-ad service (UnityEngine.Advertisements) behind MovieAdManager. An ad is
 * ready where the service runs, on phones (UNITY_PLATFORM Android or IPhonePlayer); Show prints it
 * and ends it as UNITY_ADS_RESULT says (Finished by default, Skipped or Failed), calling the result
 * callback as a person closing it would.
 */
using System;
using StandIn;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        public static bool IsReady()
        {
            return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
        }

        public static void Show(ShowOptions options)
        {
            var result = (ShowResult)Enum.Parse(typeof(ShowResult), Environment.GetEnvironmentVariable("UNITY_ADS_RESULT") ?? "Finished");
            Player.Print("[ad] video shown, " + result);
            options.resultCallback(result);
        }
    }
}
