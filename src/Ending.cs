/*
 * Drives the ending screen. Start picks which ending artwork stays visible from one-shot flags on
 * the UI object's StartOptions and the system language, and Update letterboxes the camera to a
 * 640x960 layout every frame. Taps from TouchManager are hit-tested against 2D colliders and
 * dispatched by object name to store links, sharing, ads or the title screen. Most actions, and
 * leaving or returning from the background, raise a counter on AnalyticsManager and send its total
 * as a custom analytics event named Ending.
 */
using UnityEngine;
using System.Collections.Generic;

public class Ending : MonoBehaviour
{
	//SE
	const int SE_CLICK = 0;
	const int SE_VIEWCHANGE = 1;
	const int SE_ITEMSELECT = 2;
	const int SE_ITEMGET = 3;

	/// <summary>
	/// Reference layout in pixels, aspect 1.5; Update fits this area centred inside any screen.
	/// </summary>
	float cam_width = 640;
	float cam_height = 960;
	public Camera cam;
	/// <summary>
	/// Pixels per world unit, giving an orthographic size of 960 / 2 / 100 = 4.8 units, half the
	/// layout height.
	/// </summary>
	private float pixelPerUnit = 100;

	GameObject DescriptionObj;
	/// <summary>
	/// While true, a tap only reacts to DescriptionEnd, and a completed flick closes
	/// DescriptionObj.
	/// </summary>
	private bool DescriptionFlag;

	Vector3 aTapPoint;
	/// <summary>
	/// Set when a flick starts; cleared by the next touch start or by a flick completing with no
	/// description open.
	/// </summary>
	bool FlickFlag = false;

	private bool InputWait_Flag = false;
	private GameObject ClickEffect;

	GameObject UIObj;

	/// <summary>
	/// While true, taps are ignored; OnTouchEnd clears it once StartOptions is no longer waiting
	/// for UI input.
	/// </summary>
	bool Options_Flag = false;

	/// <summary>
	/// Seconds since app start after which OtherApp taps stop showing an interstitial and instead
	/// roll between two ad paths.
	/// </summary>
	private float AdWaitTime;


	/// <summary>
	/// Instantiates the AdMobManager prefab from Resources only when no object with Unity's (Clone)
	/// suffix exists, so re-entering the scene keeps a single manager; the ad calls below look it
	/// up by that exact name.
	/// </summary>
	void Awake()
	{
		if (GameObject.Find ("AdMobManager(Clone)") == null){
			Vector3 pos = new Vector3 (0, 0, 0);
			var admobObj = (GameObject)Resources.Load("Prefabs/AdMobManager");
			
			Instantiate(admobObj, pos, Quaternion.identity);
		}
		
	}

	/// <summary>
	/// Each ending flag is consumed once by resetting it. EndingFlag1 keeps the first ending's
	/// object for the device language and hides both second-ending renderers; EndingFlag2 does the
	/// mirror image. If neither flag is set, nothing is hidden.
	/// </summary>
	void Start ()
	{
		// Read once on start, so AdWaitTime keeps this value for the rest of the scene.
		AdWaitTime = GameObject.Find ("UI").GetComponent<StartOptions> ().AdWaitTime_Base;

		UIObj = GameObject.Find ("UI");          
        
		if (UIObj != null)
		{
			if (UIObj.GetComponent<StartOptions>().EndingFlag1)
			{
				UIObj.GetComponent<StartOptions>().EndingFlag1 = false;

				// Only the other-language object is deactivated: Japanese keeps the _jp artwork,
				// and every other language keeps _us.
				string str = Application.systemLanguage.ToString();
				if (str == "Japanese")
				{
					GameObject.Find("ending_us").GetComponent<Transform>().gameObject.SetActive(false);
					
				}
				else
				{
					GameObject.Find("ending_jp").GetComponent<Transform>().gameObject.SetActive(false);
				}
				
				GameObject.Find("ending2_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending2_us").GetComponent<Renderer>().enabled = false;

			}


			if (UIObj.GetComponent<StartOptions>().EndingFlag2)
			{
				UIObj.GetComponent<StartOptions>().EndingFlag2 = false;

				string str = Application.systemLanguage.ToString();
				if (str == "Japanese")
				{
					GameObject.Find("ending2_us").GetComponent<Transform>().gameObject.SetActive(false);

				}
				else
				{
					GameObject.Find("ending2_jp").GetComponent<Transform>().gameObject.SetActive(false);
				}

				GameObject.Find("ending_jp").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ending_us").GetComponent<Renderer>().enabled = false;

			}
		}

	}

	/// <summary>
	/// Receives true when the app moves to the background and false when it comes back. Leaving
	/// counts AnEnding_BackGo; returning may show an AdMob interstitial on Android or iPhone and
	/// count AnEnding_BackRetrun, while other platforms only log.
	/// </summary>
	void OnApplicationPause(bool pauseStatus)
	{
		
		if (pauseStatus)
		{
			
			//バックグランドに行った回数
			SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo += 1;
			string SceneName = "Ending";
			// Each analytics event here sends the running total rather than 1, keyed by the
			// counter's name, with the scene name as the event name.
			var read_dat_btn_cnt = new Dictionary<string, object>();
			read_dat_btn_cnt.Add("AnEnding_BackGo", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackGo);
			UnityEngine.Analytics.Analytics.CustomEvent(SceneName, read_dat_btn_cnt);
			
			Debug.Log("バックグランドに移行したよ");
		}
		else
		{
			Debug.Log("バックグランドから復帰したよ");


			// The int overload excludes the maximum, so rand is 0, 1 or 2, and an ad appears on
			// roughly one return in three.
			int rand = Random.Range(0,3);

			Debug.Log("Rand:" + rand);
			if (rand == 1)
			{

				if (UnityEngine.Application.platform == RuntimePlatform.Android)
				{
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

					//広告表示直前にアナリティクス送信
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun += 1;
					string SceneName = "Ending";
					var read_dat_btn_cnt = new Dictionary<string, object>();
					read_dat_btn_cnt.Add("AnEnding_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun);
					UnityEngine.Analytics.Analytics.CustomEvent(SceneName, read_dat_btn_cnt);

				}
				else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
				{
					GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();

					//広告表示直前にアナリティクス送信
					SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun += 1;
					string SceneName = "Ending";
					var read_dat_btn_cnt = new Dictionary<string, object>();
					read_dat_btn_cnt.Add("AnEnding_BackRetrun", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_BackRetrun);
					UnityEngine.Analytics.Analytics.CustomEvent(SceneName, read_dat_btn_cnt);
				}else
				{
					Debug.Log("インタースティシャル広告実行タイミング");
				}

			}
        
			

		}
	}

	/// <summary>
	/// Recomputes the viewport every frame, so a change in screen size is picked up. The
	/// orthographic size stays at 4.8, and cam.rect shrinks the drawn area so the layout keeps its
	/// 2:3 shape with centred bars. target_aspect holds the screen's height/width and cam_aspect
	/// holds the layout's.
	/// </summary>
	void Update()
	{
		// 表示領域設定用対象解像度
		float target_aspect = (float)Screen.height / Screen.width;
		// 対象デバイスのアスペクト比
		float cam_aspect = cam_height / cam_width;

		// 比較により対象デバイスのタイプを判別
		cam.orthographicSize = cam_height / 2.0f / pixelPerUnit;
		// The screen is wider than 2:3, e.g. 1536x2048 gives 1.333 < 1.5: cam_scale = 960 / 2048 =
		// 0.469, width fraction 640 / (1536 × 0.469) = 0.889, x = (1 - 0.889) / 2 = 0.056, leaving
		// bars left and right.
		if( cam_aspect > target_aspect ) {

			// device_aspect／cam_aspectの比率分だけ画面の幅を狭めて表示域を設定
			float cam_scale = cam_height / Screen.height;
			float cam_width_now = cam_width / ( Screen.width * cam_scale );

			cam.rect = new Rect( (1.0f - cam_width_now) / 2.0f, 0.0f, cam_width_now, 1.0f );
		}
		else {

			// device_aspect／cam_aspectの比率分だけ画面の高さを狭めて表示域を設定
			float cam_scale = cam_width / Screen.width;
			// The screen is taller than 2:3, e.g. 1080x1920 gives 1.778: cam_scale = 640 / 1080 =
			// 0.593, height fraction 960 / (1920 × 0.593) = 0.844, y = 0.078, leaving bars top and
			// bottom. An exact 1.5 lands here with fraction 1 and no bars.
			float cam_height_now = cam_height / ( Screen.height * cam_scale );

			cam.rect = new Rect( 0.0f, (1.0f - cam_height_now) / 2.0f, 1.0f, cam_height_now );
		}

	}
	/// <summary>
	/// Runs on every enable, so each of these five handlers must be removed in OnDisable, or a
	/// re-enabled component would receive every event twice.
	/// </summary>
	void OnEnable()
	{
		// イベントにリスナーを登録する
		TouchManager.Instance.Drag += OnSwipe;
		TouchManager.Instance.TouchStart += OnTouchStart;
		TouchManager.Instance.TouchEnd += OnTouchEnd;
		TouchManager.Instance.FlickStart += OnFlickStart;
		TouchManager.Instance.FlickComplete += OnFlickComplete;
	}

	void OnDisable()
	{
		// イベントからリスナーを解除する
		// TouchManager 破棄済み＆アプリ終了中の場合は登録解除を行わない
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
	/// The tap itself is handled when the touch ends; this only logs and clears FlickFlag.
	/// </summary>
	private void OnTouchStart(object sender, CustomInputEventArgs e)
	{
		string s = string.Format("OnTouchStart X={0} Y={1}", e.Input.ScreenPosition.x, e.Input.ScreenPosition.y);
		Debug.Log(s);

		FlickFlag = false;

	}

	/// <summary>
	/// Taps are acted on at touch end, and only when no guide is shown, InputWait_Flag is false and
	/// StartOptions is not waiting for a UI button. The tapped object is chosen by a 2D overlap
	/// test, and its name selects the action in the switch; names without a case do nothing.
	/// </summary>
	private void OnTouchEnd(object sender, CustomInputEventArgs e)
	{
		string s = string.Format("OnTouchEnd X={0} Y={1}", e.Input.ScreenPosition.x, e.Input.ScreenPosition.y);
		Debug.Log(s);


		//ガイドを出していないとき
		if (Options_Flag == false)
		{

			//入力受付不可中はタッチ入力できない
			if (InputWait_Flag == false)
			{
				//Uiボタン入力待ち中はタッチ入力できない
				if (UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false)
				{


					bool btnTouch = false;

					// The position comes from Input.mousePosition rather than the event arguments
					// and is converted to world space through Camera.main.
					aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);
					foreach (Collider2D hitObj in colliderArr)
					{
						Debug.Log("colliderArr" + colliderArr.Length + ":" + hitObj.name);
					}

					if (colliderArr.Length >= 1)
					{

						// When two or more colliders overlap and the first is one of the
						// background objects BottomScreen, move_0 or move_1, the second is taken;
						// a single hit is used as is, even when it is one of those.
						GameObject tapObject;

						//要素数２以上なら、一番上の要素を選ぶ
						if ((colliderArr.Length >= 2) &&
						    (colliderArr[0].name == "BottomScreen" ||
						    (colliderArr.Length >= 2) && colliderArr[0].name == "move_0" ||
						    (colliderArr.Length >= 2) && colliderArr[0].name == "move_1"))
						{

							tapObject = colliderArr[1].transform.gameObject;

							Debug.Log("実行：" + tapObject.name);
						}
						else
						{
							tapObject = colliderArr[0].transform.gameObject;
							Debug.Log("実行：" + tapObject.name);
						}

						// An open description swallows the tap: only DescriptionEnd closes it, and
						// the return also skips the Options_Flag reset at the end of this method.
						if (DescriptionFlag == true)
						{
							if (tapObject.name == "DescriptionEnd")
							{
								btnTouch = true;
								DescriptionFlag = false;
								DescriptionObj.GetComponent<Transform>().gameObject.SetActive(false);
								SoundManager.Instance.PlaySE(SE_CLICK);
							}
							return;
						}

						switch (tapObject.name)
						{

							// Counts the tap, then opens the store page from StartOptions: one URL
							// on Android, and on iPhone a Japanese or a US URL chosen by system
							// language. Other platforms open nothing but still play the click.
							case "ApplyCheck":

								//アナリティクス
								SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck += 1; 

								string SceneName1 = "Ending";
								var read_dat_btn_cnt1 = new Dictionary<string, object>();
								read_dat_btn_cnt1.Add("AnEnding_ApplyCheck", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ApplyCheck);
								UnityEngine.Analytics.Analytics.CustomEvent(SceneName1, read_dat_btn_cnt1);

								if (UnityEngine.Application.platform == RuntimePlatform.Android)
								{

									Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_AURL);
								}
								else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
								{
									
									switch (Application.systemLanguage)
									{

										case SystemLanguage.Japanese:

											Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_JP);
											break;
										default:
											Application.OpenURL(GameObject.Find("UI").GetComponent<StartOptions>().Ending_ApplyCheck_iURL_US);
											break;
									}
								}
								btnTouch = true;

								SoundManager.Instance.PlaySE(SE_CLICK);

								break;


							// Before AdWaitTime has passed, Android and iPhone show an AdMob
							// interstitial and count AnEnding_OtherApp. After it, the counter is
							// sent and Random.Range(0, 2) yields 0 or 1: 1 starts the movie ad
							// through PlayAdMovie and counts AnEnding_UnityAds, and 0 only counts
							// AnEnding_Vungle.
							case "OtherApp":
			
			//アナリティクス
								if (Time.realtimeSinceStartup >= AdWaitTime)
								{
									

									//一定時間ゲームをプレイした人が押したタイプ
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;

									string SceneName4 = "Ending";
									var read_dat_btn_cnt4 = new Dictionary<string, object>();
									read_dat_btn_cnt4.Add("AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
									UnityEngine.Analytics.Analytics.CustomEvent(SceneName4, read_dat_btn_cnt4);


									int rand = Random.Range(0, 2);
									Debug.Log("Rand:" + rand);
									if (rand == 1)
									{
										//フルスクリーン動画広告実行
										PlayAdMovie();

										Debug.Log("UnityAds実行タイミング");

										SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds += 1;

										string SceneName3 = "Ending";
										var read_dat_btn_cnt3 = new Dictionary<string, object>();
										read_dat_btn_cnt3.Add("AnEnding_UnityAds", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds);
										UnityEngine.Analytics.Analytics.CustomEvent(SceneName3, read_dat_btn_cnt3);
									}
									else
									{
										Debug.Log("Vungle実行タイミング");

										SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Vungle += 1;

										string SceneName3 = "Ending";
										var read_dat_btn_cnt3 = new Dictionary<string, object>();
										read_dat_btn_cnt3.Add("AnEnding_Vungle", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Vungle);
										UnityEngine.Analytics.Analytics.CustomEvent(SceneName3, read_dat_btn_cnt3);
										
									}
									btnTouch = true;
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
								else
								{

									if (UnityEngine.Application.platform == RuntimePlatform.Android)
									{
										GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();


										SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;

										string SceneName2 = "Ending";
										var read_dat_btn_cnt2 = new Dictionary<string, object>();
										read_dat_btn_cnt2.Add("AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
										UnityEngine.Analytics.Analytics.CustomEvent(SceneName2, read_dat_btn_cnt2);
										
									}
									else if (UnityEngine.Application.platform == RuntimePlatform.IPhonePlayer)
									{

										GameObject.Find("AdMobManager(Clone)").GetComponent<AdMobManager>().displayInterstitial();


									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp += 1;

									string SceneName2 = "Ending";
									var read_dat_btn_cnt2 = new Dictionary<string, object>();
									read_dat_btn_cnt2.Add("AnEnding_OtherApp", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_OtherApp);
									UnityEngine.Analytics.Analytics.CustomEvent(SceneName2, read_dat_btn_cnt2);
									}
									else
									{
										Debug.Log("インタースティシャル広告実行タイミング");
									}
									
									btnTouch = true;
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
								
								break;


							// Counts the tap and hands off to the ShareManager component on the
							// object named ShareManager.
							case "Share":

								//アナリティクス
								SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share += 1;

								string SceneName5 = "Ending";
								var read_dat_btn_cnt5 = new Dictionary<string, object>();
								read_dat_btn_cnt5.Add("AnEnding_Share", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_Share);
								UnityEngine.Analytics.Analytics.CustomEvent(SceneName5, read_dat_btn_cnt5);

								GameObject.Find("ShareManager").GetComponent<ShareManager>().Share();
								btnTouch = true;
								SoundManager.Instance.PlaySE(SE_CLICK);
								break;

							// Unlike the other buttons, no click sound is played here; the
							// ReturnTitle component on the ToTitle object takes over through
							// TitleBack.
							case "ToTitle":

								//アナリティクス
								SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle += 1;
								string SceneName6 = "Ending";
								var read_dat_btn_cnt6 = new Dictionary<string, object>();
								read_dat_btn_cnt6.Add("AnEnding_ToTitle", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_ToTitle);
								UnityEngine.Analytics.Analytics.CustomEvent(SceneName6, read_dat_btn_cnt6);

								GameObject.Find("ToTitle").GetComponent<ReturnTitle>().TitleBack();
								btnTouch = true;

								break;

						}
					}

				}
			}

		}

		// Reached by every tap not swallowed by the description check, including ignored ones, so
		// Options_Flag clears on the first tap after StartOptions stops waiting for UI input.
		if (UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false)
		{
			Options_Flag = false;
		}

		Debug.Log("Options_Flag:" + Options_Flag);
	}

	private void OnSwipe(object sender, CustomInputEventArgs e)
	{

		string s = string.Format("OnSwipe Pos[{0},{1}] Move[{2},{3}]",
			                    e.Input.ScreenPosition.x.ToString("0"),
			                    e.Input.ScreenPosition.y.ToString("0"),
			                    e.Input.DeltaPosition.x.ToString("0"),
			                    e.Input.DeltaPosition.y.ToString("0"));

	}

	/// <summary>
	/// Marks a flick in progress until a touch start or a flick completion clears it.
	/// </summary>
	private void OnFlickStart(object sender, FlickEventArgs e)
	{

		string s = string.Format("OnFlickStart [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]", e.Direction.ToString(), e.Speed.ToString("0.000"), e.Acceleration.ToString("0.000"), e.ElapsedTime.ToString("0.000"));
		Debug.Log(s);

		FlickFlag = true;
	}

	/// <summary>
	/// A completed flick closes an open description with a click sound and returns early, leaving
	/// FlickFlag set until the next touch starts.
	/// </summary>
	private void OnFlickComplete(object sender, FlickEventArgs e)
	{
		string s = string.Format("OnFlickComplete [{0}] Speed[{1}] Accel[{2}] ElapseTime[{3}]", e.Direction.ToString(), e.Speed.ToString("0.000"), e.Acceleration.ToString("0.000"), e.ElapsedTime.ToString("0.000"));
		Debug.Log(s);

		if (DescriptionFlag == true)
		{
			DescriptionFlag = false;
			DescriptionObj.GetComponent<Transform>().gameObject.SetActive(false);
			SoundManager.Instance.PlaySE(SE_CLICK);
			return;
		}
		FlickFlag = false;
	}

	/// <summary>
	//　		フルスクリーン動画広告
	/// </summary>
	public void PlayAdMovie()
	{
		// Does nothing when MovieAdManager reports it cannot play; otherwise the callbacks below
		// are handed over to record how the ad ended.
		if (MovieAdManager.Instance.CanPlay())
		{

			MovieAdManager.Instance.Play(OnFinished, OnFailed, OnSkipped);
		}

	}

	/// <summary>
	/// Each of these outcome callbacks raises its own AnalyticsManager counter and sends the new
	/// total under the Ending event.
	/// </summary>
	private void OnFinished()
	{

		Debug.Log("UnityAds完了");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFinished += 1;

		string SceneName5 = "Ending";
		var read_dat_btn_cnt5 = new Dictionary<string, object>();
		read_dat_btn_cnt5.Add("AnEnding_UnityAds_OnFinished", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFinished);
		UnityEngine.Analytics.Analytics.CustomEvent(SceneName5, read_dat_btn_cnt5);
	}

	private void OnFailed()
	{

		Debug.Log("UnityAds失敗");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFailed += 1;

		string SceneName5 = "Ending";
		var read_dat_btn_cnt5 = new Dictionary<string, object>();
		read_dat_btn_cnt5.Add("AnEnding_UnityAds_OnFailed", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnFailed);
		UnityEngine.Analytics.Analytics.CustomEvent(SceneName5, read_dat_btn_cnt5);

	}

	private void OnSkipped()
	{

		Debug.Log("UnityAdsキャンセル");

		SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnSkipped += 1;

		string SceneName5 = "Ending";
		var read_dat_btn_cnt5 = new Dictionary<string, object>();
		read_dat_btn_cnt5.Add("AnEnding_UnityAds_OnSkipped", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnEnding_UnityAds_OnSkipped);
		UnityEngine.Analytics.Analytics.CustomEvent(SceneName5, read_dat_btn_cnt5);

	}


}
