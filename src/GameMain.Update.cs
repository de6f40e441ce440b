/*
 * Runs GameMain's per-frame loop and its lifecycle hooks as one part of the class. Each Update
 * first checks an idle timer that shows an interstitial ad after NotInputAd_On seconds with
 * neither input lock set. It then starts the ending transition once, fits the camera viewport to
 * the screen and reveals owned item slots. OnEnable and OnDisable add and remove the same five
 * TouchManager handlers, and OnDestroy and OnApplicationQuit share one guarded analytics dump.
 * Video-ad results from PlayAdMovie come back through three callbacks that each raise an
 * AnalyticsManager counter and send the new total.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.Analytics;

public partial class GameMain : MonoBehaviour
{
    /// <summary>
    /// Idle timer in which NotInputAd_Flag arms the check and NotInputAd_TimeInputFlag marks that
    /// NotInputAd_OnTime holds a start time. While either lock is set, the start is moved to the
    /// current time every frame, so counting begins only after the locks clear. Example: with
    /// NotInputAd_On at 60 and a lock released at 100 s, the ad fires on the first frame at or
    /// after 160 s.
    /// </summary>
    void NotInputAd()
    {
        if (NotInputAd_Flag == true)
        {
            //クリア、オプション操作時は、ノータッチ時間のカウントは行わない。加えて時間もリセットする
            if (UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == true)
            {
                // realtimeSinceStartup is not scaled by Time.timeScale, so a paused timeScale does
                // not stop the idle count.
                NotInputAd_OnTime = Time.realtimeSinceStartup;
                NotInputAd_TimeInputFlag = true;
            }
            else    //通常
            {
                //入力待ちならリセット
                if (InputWait_Flag == true)
                {
                    NotInputAd_OnTime = Time.realtimeSinceStartup;
                    NotInputAd_TimeInputFlag = true;
                }
                else   //通常
                {
                    //計測開始
                    if (NotInputAd_TimeInputFlag == false)
                    {
                        //一回終了時
                        NotInputAd_OnTime = Time.realtimeSinceStartup;
                        NotInputAd_TimeInputFlag = true;
                    }

                    //一定時間経ったら広告表示
                    if (Time.realtimeSinceStartup >= NotInputAd_OnTime + NotInputAd_On)
                    {
                        //■Android
                        if (Application.platform == RuntimePlatform.Android)
                        {
                            //広告表示
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

                            //アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput += 1;
                            // The running total kept on AnalyticsManager is sent, not a 1, so each
                            // event carries the count so far.
                            Analytics.CustomEvent("Ad", new Dictionary<string, object>
                            {
                                { "AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput }
                            });

                            // Clearing NotInputAd_Flag disarms the timer. If only the timing flag
                            // were cleared, the next frame would restart timing and the ad would
                            // repeat every NotInputAd_On seconds.
                            NotInputAd_TimeInputFlag = false;
                            NotInputAd_Flag = false;
                        }

                        //■iPhone
                        else if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            //広告表示
                            GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

                            //アナリティクス
                            SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput += 1;
                            Analytics.CustomEvent("Ad", new Dictionary<string, object>
                            {
                                { "AnAdmob_NotInput", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnAdmob_NotInput }
                            });

                            NotInputAd_TimeInputFlag = false;
                            NotInputAd_Flag = false;
                        }

                        //■Unity Editor
                        else
                        {
                            // Other platforms, including the editor, show no ad but disarm the
                            // timer in the same way.
                            Debug.Log("NotInputAdによる広告実行タイミング");
                            NotInputAd_TimeInputFlag = false;
                            NotInputAd_Flag = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The idle-ad check and touch handling run before the ending check, and the camera and item
    /// work below runs on every frame, including during the ending.
    /// </summary>
    void Update()
    {
        NotInputAd();
        OnTouchEV();

        //クリアフラグが立ったら発動
        if (UIObj.GetComponent<StartOptions>().EndingFlag1 == true||UIObj.GetComponent<StartOptions>().EndingFlag2 == true)
        {
            // OnDisStopFlag is set before anything else, so on later frames with an ending flag
            // still set this block is skipped and the ending starts only once.
            if (UIObj.GetComponent<StartOptions>().OnDisStopFlag == false)
            {
                UIObj.GetComponent<StartOptions>().OnDisStopFlag = true;

                //BGMフェードアウト(通常Bgm)
                if (UIObj.GetComponent<StartOptions>().EndingFlag1 == true)
                {
                    SoundManager.Instance.PlayBGM_Fade(2);
                }

                // Both branches make the same call, so if both ending flags are set the fade is
                // requested twice.
                if (UIObj.GetComponent<StartOptions>().EndingFlag2 == true)
                {
                    SoundManager.Instance.PlayBGM_Fade(2);
                }

                // LoadEnding is invoked by name after half the fade clip's length; for example, a
                // 2 s clip loads the ending 1 s after the fade trigger below.
                UIObj.GetComponent<StartOptions>().Invoke("LoadEnding", UIObj.GetComponent<StartOptions>().fadeColorAnimationClip.length * 0.5f);
                Debug.Log("エンディングへ");

                // The FadeImage animator is replayed from time 0 on layer 0, using the hash read
                // from its current transition, before the fade trigger is set.
                AnimatorTransitionInfo ani = GameObject.Find("FadeImage").GetComponent<Animator>().GetAnimatorTransitionInfo(0);
                GameObject.Find("FadeImage").GetComponent<Animator>().Play(ani.nameHash, 0, 0);
                UIObj.GetComponent<StartOptions>().animColorFade.SetTrigger("fade");
            }
        }

        // 画面のアスペクト比
        float baseAspect = (float)Screen.height / Screen.width;

        // 最大化するとどれぐらいの倍率になるか。
        float cameraAspect = cam_height / cam_width;

        // 横の縦に対する割合。
        // 想定の割合より大きければ、左右を黒塗り。
        // 想定比より小さければ、上下を黒塗り。
        cam.orthographicSize = cam_height / 2 / pixelPerUnit;

        // A larger design ratio than the screen's means the screen is relatively wider, so the
        // design height fills the screen and the sides are blacked out; otherwise the width fills
        // and the top and bottom are blacked out. orthographicSize is half the design height in
        // world units and, like the rect, is recomputed every frame.
        if (cameraAspect > baseAspect)
        {
            // 黒塗りする部分の取得
            float scale = cam_height / Screen.height;

            // Example: a 640x1136 design on a 1536x2048 screen gives 1.775 > 1.333; scale is
            // 1136/2048 ≈ 0.555 and range is 640/(1536×0.555) ≈ 0.75, so the viewport is 75% wide
            // and starts at x ≈ 0.125.
            float range = (cam_width) / (Screen.width * scale);
            cam.rect = new Rect((1.0f - range) / 2, 0, range, 1);
        }
        else
        {
            // 黒塗りする部分の取得
            float scale = cam_width / Screen.width;

            // Example: the same design on a 1080x2400 screen gives 1.775 < 2.222; scale is
            // 640/1080 ≈ 0.593 and range is 1136/(2400×0.593) ≈ 0.80, so the viewport is 80% tall
            // and starts at y ≈ 0.10.
            float range = (cam_height) / (Screen.height * scale);
            cam.rect = new Rect(0, (1.0f - range) / 2, 1, range);
        }

        // ItemGets and ItemGet_Flag each need ITEM_MAX entries. This loop only enables renderers
        // for slots marked 1 and never disables one, so a slot set back to 0 stays visible as far
        // as this loop goes.
        for (int i=0; i<ITEM_MAX; i=i+1)
        {
            if (ItemGet_Flag[i] == 1)
            {
                ItemGets[i].GetComponent<Renderer>().enabled = true;
            }
        }
    }

    // 広告を再生する。
    public void PlayAdMovie()
    {
        // Play is called only when CanPlay returns true; otherwise this does nothing and none of
        // the three callbacks is passed on.
        if( SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay() ) {
            SingletonMonoBehaviour<MovieAdManager>.Instance.Play(OnFinished, OnFailed, OnSkipped);
        }
    }

	// 動画広告視聴完了時の処理
	void OnFinished() {
        Debug.Log("UnityAds完了");

        // Each outcome callback raises its own AnalyticsManager counter and sends the new total
        // under the GameMain event name.
        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished += 1;
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "AnGameMain_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFinished }
        });
	}

    // 動画広告再生失敗時処理
    void OnFailed() {
        Debug.Log("UnityAds失敗");

        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed += 1;
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "AnGameMain_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnFailed }
        });
    }

    // 動画広告スキップ時処理
    void OnSkipped() {
        Debug.Log("UnityAdsキャンセル");

        SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped += 1;
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "AnGameMain_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_UnityAds_OnSkipped }
        });
    }

    void OnDestroy()
    {
        AnalyticsSave();
    }

    void OnApplicationQuit()
    {
        AnalyticsSave();
    }

    void AnalyticsSave()
    {
        // The flag is set before anything is sent, so whichever of OnDestroy and OnApplicationQuit
        // runs first sends the data and the other returns at once.
        if (AnalyticsSave_Flag == true)
        {
            return;
        }
        AnalyticsSave_Flag = true;

        //フラグ
        //アイテム
        //入手中
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_1Pence_Flag", Prog_Item_1Pence_Flag }
        });

        // Each value goes out as its own GameMain event. Bools are converted to 0 or 1, while
        // Prog_Item_1Pence_Flag, Prog_Gimmic_1PencePut_Flag and the button array entries are sent
        // as they are.
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_Ring1_Flag", Convert.ToInt32(Prog_Item_Ring1_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_Ring2_Flag", Convert.ToInt32(Prog_Item_Ring2_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_6Pence1_Flag", Convert.ToInt32(Prog_Item_6Pence1_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_6Pence2_Flag", Convert.ToInt32(Prog_Item_6Pence2_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_Pear_Flag", Convert.ToInt32(Prog_Item_Pear_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_CakeKnife_Flag", Convert.ToInt32(Prog_Item_CakeKnife_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_Matches_Flag", Convert.ToInt32(Prog_Item_Matches_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Item_Drumstick_Flag", Convert.ToInt32(Prog_Item_Drumstick_Flag) }
        });



        //ギミック対象
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence1_Flag", Convert.ToInt32(Prog_Gimmic_1Pence1_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence2_Flag", Convert.ToInt32(Prog_Gimmic_1Pence2_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence3_Flag", Convert.ToInt32(Prog_Gimmic_1Pence3_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence4_Flag", Convert.ToInt32(Prog_Gimmic_1Pence4_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence5_Flag", Convert.ToInt32(Prog_Gimmic_1Pence5_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence6_Flag", Convert.ToInt32(Prog_Gimmic_1Pence6_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence7_Flag", Convert.ToInt32(Prog_Gimmic_1Pence7_Flag) }
        });

        // TrunkBtn and RedBoxBtn are read at indices 0 to 3, so each needs at least four entries.
        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "TrunkBtn[0]", TrunkBtn[0] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "TrunkBtn[1]", TrunkBtn[1] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "TrunkBtn[2]", TrunkBtn[2] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "TrunkBtn[3]", TrunkBtn[3] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence8_Flag", Convert.ToInt32(Prog_Gimmic_1Pence8_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "RedBoxBtn[0]", RedBoxBtn[0] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "RedBoxBtn[1]", RedBoxBtn[1] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "RedBoxBtn[2]", RedBoxBtn[2] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "RedBoxBtn[3]", RedBoxBtn[3] }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence9_Flag", Convert.ToInt32(Prog_Gimmic_1Pence9_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_Candle_Flag", Convert.ToInt32(Prog_Gimmic_Candle_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence10_Flag", Convert.ToInt32(Prog_Gimmic_1Pence10_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_Synthesizer_Flag", Convert.ToInt32(Prog_Gimmic_Synthesizer_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence11_Flag", Convert.ToInt32(Prog_Gimmic_1Pence11_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_Drum_Flag", Convert.ToInt32(Prog_Gimmic_Drum_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1Pence12_Flag", Convert.ToInt32(Prog_Gimmic_1Pence12_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_1PencePut_Flag", Prog_Gimmic_1PencePut_Flag }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_6Pence1_Flag", Convert.ToInt32(Prog_Gimmic_6Pence1_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_6Pence2_Flag", Convert.ToInt32(Prog_Gimmic_6Pence2_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_6PenceHeeled_Flag", Convert.ToInt32(Prog_Gimmic_6PenceHeeled_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_6PencePocket_Flag", Convert.ToInt32(Prog_Gimmic_6PencePocket_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_Ring1_Flag", Convert.ToInt32(Prog_Gimmic_Ring1_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_Ring2_Flag", Convert.ToInt32(Prog_Gimmic_Ring2_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_DoorOpen_Flag", Convert.ToInt32(Prog_Gimmic_DoorOpen_Flag) }
        });

        Analytics.CustomEvent("GameMain", new Dictionary<string, object>
        {
            { "Prog_Gimmic_HiddenRopeLadder_Flag", Convert.ToInt32(Prog_Gimmic_HiddenRopeLadder_Flag) }
        });
    }

    void OnEnable()
    {
        // Starting the coroutine by its string name lets StopCoroutine with the same name stop it.
        StartCoroutine("BGM_PlayAdjustment");

        // These five subscriptions match the five removals in OnDisable one for one; a handler
        // added here but not removed there would be subscribed again on every re-enable.
        TouchManager.Instance.Drag += OnSwipe;
        TouchManager.Instance.TouchStart += OnTouchStart;
        TouchManager.Instance.TouchEnd += OnTouchEnd;
        TouchManager.Instance.FlickStart += OnFlickStart;
        TouchManager.Instance.FlickComplete += OnFlickComplete;
    }

    IEnumerator BGM_PlayAdjustment()
    {
        //BGM演出
        yield return new WaitForSeconds(1.5f);
        // WaitForSeconds counts scaled time, so the BGM starts 1.5 s of game time after enabling,
        // and later if timeScale is below 1.
        SoundManager.Instance.PlayBGM(1);
    }

    void OnDisable()
    {
        // When TouchManager.Instance is null, nothing is removed and the method ends.
        if (TouchManager.Instance != null)
        {
            TouchManager.Instance.Drag -= OnSwipe;
            TouchManager.Instance.TouchStart -= OnTouchStart;
            TouchManager.Instance.TouchEnd -= OnTouchEnd;
            TouchManager.Instance.FlickStart -= OnFlickStart;
            TouchManager.Instance.FlickComplete -= OnFlickComplete;
        }

    }

    /// <summary>
    /// Subscribed to TouchStart in OnEnable but has an empty body, so a touch start causes no
    /// action here.
    /// </summary>
    void OnTouchStart(object sender, CustomInputEventArgs e)
    {
    }


}
