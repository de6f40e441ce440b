/*
 * Runs the title scene. Awake makes sure one AdMobManager prefab instance exists. Start hides the
 * selection highlights, counts the visit and starts the NowLoading coroutine, which may roll a
 * launch interstitial and then unlocks the buttons. OtherApp and CaldatixLogo do nothing until
 * NowLoading_EndFlag is set; OnApplicationPause counts trips to the background and may show an
 * interstitial on return. Update hides each highlight two seconds after it appears and refits the
 * camera viewport every frame. Every analytics step increments a counter on the AnalyticsManager
 * singleton and sends its running total, not a one, as a custom event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

//Title.cs
//アタッチ先 : TitleManager
public class Title : MonoBehaviour
{
	//横サイズ
	private float cam_width = 640f;
	//縦サイズ
	private float cam_height = 960f;
	//1ユニット=100px
	private float pixelPerUnit = 100f;

	//MainCameraを代入
	public Camera cam;


	//フラグON
	private bool Interstitial_firstNotFlag;



	//UI表示時間
	private float NowLoading_Time = 10f;

	//広告表示待機時間
	private float AdWaitTime;


	//選択時にボタンが消えるまでの時間


	public bool OtherSelect_OffFlag;
	/// <summary>
	/// Time in realtimeSinceStartup seconds when select_Other was shown; while OtherSelect_OffFlag
	/// is true, Update hides it two seconds later.
	/// </summary>
	public float OtherSelect_OffTime;

	/// <summary>
	/// Same two-second timer as the Other pair, applied to select_Share in Update.
	/// </summary>
	public bool ShareSelect_OffFlag;
	public float ShareSelect_OffTime;



	//NowLoadingの表示終了後にボタンの操作を受け付ける。
	public bool NowLoading_EndFlag;

	//初回起動時の広告処理を二度目以降動かさないためのフラグ
	public bool FirstAd_Flag;



	//UIManagerを代入
	private GameObject UIObj;


	//NowLoading挿入表示
	IEnumerator NowLoading()
	{
		// The loading screen stays up for the full NowLoading_Time (10 seconds) before any ad roll
		// or button unlock.
		yield return new WaitForSeconds(NowLoading_Time);


		// FirstAd_Flag is already true when Start found the title reached 30 or more seconds after
		// launch, so the launch ad is rolled only on an early title visit.
		if (FirstAd_Flag == false)
		{
			int Rand_num = UnityEngine.Random.Range(0, 100);

			Debug.Log("Rand:" + Rand_num);

			// Random.Range with int arguments returns 0 to 99, so this branch is taken 1 time in
			// 100; on a miss the coroutine does not roll again for this Title instance.
			if (Rand_num == 1)
			{
				
				//iOS実行
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{

					// The name "AdMobManager(Clone)" matches the instance Awake creates from the
					// prefab, because Unity appends "(Clone)" to instantiated objects.
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

					//アナリティクス
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
					//Analyticsの送信
					Analytics.CustomEvent(
						"Title",
						new Dictionary<string, object>
						{
						{ "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd },
						}
					);
				}
				//Android実行
				else if (Application.platform == RuntimePlatform.Android)
				{

					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

					//アナリティクス
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd++;
					//Analyticsの送信
					Analytics.CustomEvent(
						"Title",
						new Dictionary<string, object>
						{
						{ "AnTitle_InitAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_InitAd },
						}
					);
				}
				else
				{
					// On platforms other than iOS and Android (for example, the editor), only a
					// log line stands in for the ad, but FirstAd_Flag is still set below.
					Debug.Log("初回2 インタースティシャル広告実行タイミング");
				}

				// Marks the launch ad as done, so this block is skipped if the coroutine runs
				// again.
				FirstAd_Flag = true;
			}
		}

		// GameObject.Find only returns active objects, so NowLoading must still be active when the
		// wait ends.
		GameObject.Find("NowLoading").GetComponent<Transform>().gameObject.SetActive(false);
		// Unlocks OtherApp and CaldatixLogo, which ignore input until this flag is true.
		NowLoading_EndFlag = true;
	}


	/// <summary>
	/// UIObj is looked up here so that Start, which runs after every Awake, can read StartOptions
	/// from it.
	/// </summary>
	void Awake()
    {
		UIObj = GameObject.Find("UI");


		//初回初期化フラグ
		if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init == 0)
		{
		}

		//AdMobManagerがないなら実行
		if (GameObject.Find("AdMobManager(Clone)") == null) {
			// An instance is created only when none is found, so returning to the title does not
			// stack a second AdMobManager.
			GameObject instanceAdMobManager;

			Vector3 Pos1 = new Vector3(0, 0, 0);

			// Resources.Load reads from a Resources folder, and the result is cast to GameObject
			// before Instantiate copies it into the scene.
			instanceAdMobManager = (GameObject)Resources.Load("Prefabs/AdMobManager");
			Instantiate(instanceAdMobManager, Pos1, Quaternion.identity);
		}
	}

	//ゲーム開始時の処理
	void Start()
	{
		// AdWaitTime is compared against realtimeSinceStartup, so it is an absolute number of
		// seconds since launch, not a delay counted from this scene.
		AdWaitTime = UIObj.GetComponent<StartOptions>().AdWaitTime_Base;

		Debug.Log("実行時間：" + Time.realtimeSinceStartup);

		// The count is read before it is incremented below. On the first title visit it is 0 and
		// no review is asked; on the second visit it is 1 and ReviewAskFlag is set.
		if (SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init >= 1)
		{
			UIObj.GetComponent<StartOptions>().ReviewAskFlag = true;
		}

		//起動から30秒を超えていたら初回広告は扱わない。
		if (Time.realtimeSinceStartup >= 30f)
		{
			// Example: if the title is reached 45 seconds after launch, the flag is set now and
			// NowLoading skips the launch-ad roll.
			FirstAd_Flag = true;
		}



		//タイマー系フラグ・カウンター初期化
		OtherSelect_OffFlag = false;
		// Clears both highlight timers so that Update does not act on stale values.
		OtherSelect_OffTime = 0f;

		ShareSelect_OffFlag = false;
		ShareSelect_OffTime = 0f;



		//タイトル表示回数 アナリティクス送信
		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init++;
		//Analyticsの送信
		Analytics.CustomEvent(
			"Title",
			new Dictionary<string, object>
			{
				{ "AnTitle_Init", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Init },
			}
		);


		//選択表示を非表示にする
		GameObject.Find("select_NewGame").GetComponent<Renderer>().enabled = false;
		// Only the Renderer is disabled, not the GameObject, so later GameObject.Find calls on
		// these names still succeed.
		GameObject.Find("select_LoadGame").GetComponent<Renderer>().enabled = false;

		GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
		GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;


		//端末カウント参照
		//Analyticsの送信
		Analytics.CustomEvent(
			"Portable",
			new Dictionary<string, object>
			{
				{ SystemInfo.deviceName, 1 },
			}
		);


		// The coroutine is started by its method name, so renaming NowLoading requires changing
		// this string.
		StartCoroutine("NowLoading");
	}

	//バックグランドへ移行から復帰した時の処理
	void OnApplicationPause(bool pauseStatus)
	{
		//バックグランド行くとき
		if (pauseStatus == true)
		{
			//アナリティクス
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo++;
			//Analyticsの送信
			Analytics.CustomEvent(
				"Title",
				new Dictionary<string, object>
				{
					{ "AnTitle_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackGo },
				}
			);

			// The resume branch below does not run on a pause, so backgrounding itself never shows
			// an ad.
			Debug.Log("バックグランドに移行したよ");
		}
		//バックグランドから戻る時
		else
		{
			//初回の呼び出しでは処理しない
			if (Interstitial_firstNotFlag == true)
			{
				//1/3の割合で数値出力
				int Rand_num = UnityEngine.Random.Range(0, 3);
				// Range(0, 3) gives 0, 1 or 2, so an ad is rolled on one resume in three.
				Debug.Log("Rand:" + Rand_num);

				//当選ならインテンス広告表示
				if (Rand_num == 1)
				{
					Debug.Log("バックグランドから復帰したよ");


					// Both sides of this check show the interstitial on iOS and Android; passing
					// AdWaitTime only adds the AnTitle_BackRetrunAd count first.
					if (Time.realtimeSinceStartup >= AdWaitTime)
					{


						//アナリティクス
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd++;
						//Analyticsの送信
						Analytics.CustomEvent(
							"Title",
							new Dictionary<string, object>
							{
								{ "AnTitle_BackRetrunAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrunAd },
							}
						);


						//インタースティシャル広告表示
						//iOS
						if (Application.platform == RuntimePlatform.IPhonePlayer)
						{
							GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();


							//アナリティクス
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
							//Analyticsの送信
							Analytics.CustomEvent(
								"Title",
								new Dictionary<string, object>
								{
						{ "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
								}
							);

						}
						//Android
						else if (Application.platform == RuntimePlatform.Android)
						{
							GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

							//アナリティクス
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
							//Analyticsの送信
							Analytics.CustomEvent(
								"Title",
								new Dictionary<string, object>
								{
						{ "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
								}
							);
						}
						else
						{
							// Other platforms only log where the interstitial would be shown.
							Debug.Log("インタースティシャル広告実行タイミング");


						}
					}
					//iOS
					else if (Application.platform == RuntimePlatform.IPhonePlayer)
					{
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

						//アナリティクス
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
						//Analyticsの送信
						Analytics.CustomEvent(
							"Title",
							new Dictionary<string, object>
							{
						{ "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
							}
						);
					}
					//Android
					else if (Application.platform == RuntimePlatform.Android)
					{
						GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

						//アナリティクス
						SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun++;
						//Analyticsの送信
						Analytics.CustomEvent(
							"Title",
							new Dictionary<string, object>
							{
						{ "AnTitle_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_BackRetrun },
							}
						);
					}
					else
					{
						Debug.Log("インタースティシャル広告実行タイミング");

					}
				}

			}


			//選択表示を非表示にする
			GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
		}

		//初回の呼び出し後にフラグを立てる
		if (Interstitial_firstNotFlag == false)
		{
			// The flag is set after the first call of either kind, so the resume branch can roll
			// an ad from the second call on.
			Interstitial_firstNotFlag = true;
		}
	}


	//各ボタンの処理

	public void OtherApp()
	{
		// Taps are ignored while the loading screen is still up.
		if (NowLoading_EndFlag == true)
		{
			Debug.Log("OtherApp");
			Debug.Log("AdWaitTime_Base:" + UIObj.GetComponent<StartOptions>().AdWaitTime_Base);
			Debug.Log("AdWaitTime:" + AdWaitTime);
			Debug.Log("実行時間：" + Time.realtimeSinceStartup);

			//タイマー作動をさせる
			GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffFlag = true;
			// Shows the highlight now and records the time, so that Update hides select_Other two
			// seconds later.
			GameObject.Find("TitleManager").GetComponent<Title>().OtherSelect_OffTime = Time.realtimeSinceStartup;

			//待機時間を超えていれば動画広告処理
			if (Time.realtimeSinceStartup >= AdWaitTime)
			{
				//アナリティクス
				SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads++;
				//Analyticsの送信
				Analytics.CustomEvent(
					"Title",
					new Dictionary<string, object>
					{
						{ "AnTitle_OtherApp_Ads", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Ads },
					}
				);




				//何故かここでタイトルシーン用のマネージャーが呼び出されるため、こういう対策。

				//SEを鳴らす
				if (GameObject.Find("SoundTitleManager") != null)
				{
					// Uses SoundTitleManager when an object with that name exists in the scene,
					// and falls back to SoundManager otherwise.
					SoundTitleManager.Instance.PlaySE(SoundTitleManager.SEType.CancelSelect);
				}
				else
				{
					SoundManager.Instance.PlaySE(SoundManager.SEType.CancelSelect);
				}



				GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;


				//1/2の割合で数値出力
				int Rand_num = UnityEngine.Random.Range(0, 2);
				// Range(0, 2) gives 0 or 1, so each branch is taken half the time.
				Debug.Log("Rand:" + Rand_num);

				//当選ならビデオ広告
				if (Rand_num == 1)
				{
					//UnityAds (iOS or Android)
					PlayAdMovie();
					// PlayAdMovie plays a video only when MovieAdManager.CanPlay is true, but
					// AnTitle_UnityAds is counted either way.
					Debug.Log("UnityAds実行タイミング");

					//アナリティクス
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds++;
					//Analyticsの送信
					Analytics.CustomEvent(
						"Title",
						new Dictionary<string, object>
						{
						{ "AnTitle_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds },
						}
					);
				}
				else
				{
					// This half only logs and counts AnTitle_Vungle; no ad call is made here.
					Debug.Log("Vungle実行タイミング");

					//アナリティクス
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Vungle++;
					//Analyticsの送信
					Analytics.CustomEvent(
						"Title",
						new Dictionary<string, object>
						{
						{ "AnTitle_Vungle", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_Vungle },
						}
					);
				}


			}
			//待機時間前はインタースティシャル広告扱い
			else
			{
				//アナリティクス
				SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page++;
				//Analyticsの送信
				Analytics.CustomEvent(
					"Title",
					new Dictionary<string, object>
					{
						{ "AnTitle_OtherApp_Page", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_OtherApp_Page },
					}
				);


				GameObject.Find("select_Other").GetComponent<Renderer>().enabled = true;

				//iOS実行
				if (Application.platform == RuntimePlatform.IPhonePlayer)
				{
					// Same AdMobManager lookup as the launch ad, so this relies on Awake having
					// created the clone.
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
				}
				//Android実行
				else if (Application.platform == RuntimePlatform.Android)
				{
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();
				}
				else
				{
					Debug.Log("インタースティシャル広告実行タイミング");

				}
			}

		}
	}

	//ゲーム全体の処理
	void Update()
	{
		if (OtherSelect_OffFlag == true)
		{
			// Example: with OtherSelect_OffTime at 12.5, the highlight is hidden on the first
			// frame whose realtimeSinceStartup is at least 14.5.
			if (Time.realtimeSinceStartup >= OtherSelect_OffTime + 2f)
			{
				OtherSelect_OffFlag = false;
				OtherSelect_OffTime = 0f;

				// Clearing the flag and the time first means this hide happens once per tap.
				GameObject.Find("select_Other").GetComponent<Renderer>().enabled = false;
			}
		}


		if (ShareSelect_OffFlag == true)
		{
			if (Time.realtimeSinceStartup >= ShareSelect_OffTime + 2f)
			{
				ShareSelect_OffFlag = false;
				ShareSelect_OffTime = 0f;


				// Hides the share highlight and stops the timer until the flag is set again.
				GameObject.Find("select_Share").GetComponent<Renderer>().enabled = false;
			}
		}



		//プレイヤー端末の横と縦の比率
		float targetAspect = (float)Screen.height / Screen.width;

		//素材比率
		float MaterialAspect = cam_height / cam_width;
		//orthographicSizeは画面の「縦」のサイズの半分
		cam.orthographicSize = cam_height / 2 / pixelPerUnit;
		//画面の縦:横比率の方が「素材」の縦:横比率より大きいとき
		if (MaterialAspect > targetAspect)
		{
			// Screen is wider than 2:3, so it is pillarboxed. Example: for 1536x2048, the factor
			// is 960/2048 = 0.46875 and the width is 640/(1536*0.46875) ≈ 0.889, centred at x ≈
			// 0.056.
			float scale = cam_height / Screen.height;
			float range = cam_width / (Screen.width * scale);
			cam.rect = new Rect((1f - range) / 2f, 0f, range, 1f);
		}
		else
		{
			// Screen is as tall as 2:3 or taller, so it is letterboxed. Example: for 1080x1920,
			// the factor is 640/1080 ≈ 0.593 and the height is 960/(1920*0.593) = 0.84375, centred
			// at y ≈ 0.078.
			float scale = cam_width / Screen.width;
			float range = cam_height / (Screen.height * scale);
			// Because this runs every frame, a change in resolution or orientation is picked up
			// without a restart.
			cam.rect = new Rect(0f, (1f - range) / 2f, 1f, range);
		}
	}




	//ロゴ選択時にストアページを開く
	public void CaldatixLogo()
	{
		// Counts the tap and opens a store page only after loading ends; on platforms other than
		// Android and iOS, only the count is sent.
		if (NowLoading_EndFlag == true)
		{
			Debug.Log("CaldatixLogo");


			//アナリティクス
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo++;
			//Analyticsの送信
			Analytics.CustomEvent(
				"Title",
				new Dictionary<string, object>
				{
					{ "AnTitle_CaldatixLogo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_CaldatixLogo },
				}
			);


			//Android実行
			if (Application.platform == RuntimePlatform.Android)
			{
				if (UIObj != null)
				{
					// Android uses a single URL whatever the device language is.
					Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_AURL);
				}
			}
			//iOS実行
			else if (Application.platform == RuntimePlatform.IPhonePlayer)
			{
				if (UIObj != null)
				{
					//端末の言語判定
					string systemLanguage = Application.systemLanguage.ToString();

					//日本
					if (systemLanguage == "Japanese")
					{
						// Application.systemLanguage as a string equals "Japanese" only for
						// Japanese; every other language, including Unknown, opens the US URL.
						Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_JP);
					}
					else
					{
						Application.OpenURL(UIObj.GetComponent<StartOptions>().Title_CaldatixLogo_iURL_US);
					}
				}
			}
		}
	}




	//UnityAds
	//MovieAdManager
	public void PlayAdMovie()
	{
		// When CanPlay is false, nothing is played and none of the callbacks below run.
		if (SingletonMonoBehaviour<MovieAdManager>.Instance.CanPlay())
		{
			//戻り値実装
			SingletonMonoBehaviour<MovieAdManager>.Instance.Play(this.OnFinished, this.OnFailed, this.OnSkipped);
		}
	}

	/// <summary>
	/// Callback passed first to Play; it counts AnTitle_UnityAds_OnFinished and sends its running
	/// total.
	/// </summary>
	private void OnFinished()
	{
		Debug.Log("UnityAds完了");

		//アナリティクス
		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished++;
		//Analyticsの送信
		Analytics.CustomEvent(
			"Title",
			new Dictionary<string, object>
			{
				{ "AnTitle_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFinished },
			}
		);
	}

	/// <summary>
	/// Callback passed second to Play; it counts AnTitle_UnityAds_OnFailed and sends its running
	/// total.
	/// </summary>
	private void OnFailed()
	{
		Debug.Log("UnityAds失敗");

		//アナリティクス
		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed++;
		//Analyticsの送信
		Analytics.CustomEvent(
			"Title",
			new Dictionary<string, object>
			{
				{ "AnTitle_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnFailed },
			}
		);
	}

	/// <summary>
	/// Counts AnTitle_UnityAds_OnSkipped and sends its total in the same way as the other
	/// callbacks.
	/// </summary>
	private void OnSkipped()
	{
		Debug.Log("UnityAdsキャンセル");

		//アナリティクス
		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped++;
		//Analyticsの送信
		Analytics.CustomEvent(
			"Title",
			new Dictionary<string, object>
			{
				{ "AnTitle_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_UnityAds_OnSkipped },
			}
		);
	}




	void OnGUI()
	{
		
	}

}
