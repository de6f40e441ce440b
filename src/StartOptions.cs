/*
 * Runs the title menu. On start it reapplies any saved BGM and SE volumes and restarts title track
 * 0. New Game and Load Game both wait until the title loader reports it has finished. They then
 * play sounds, may show an interstitial ad by chance, raise an analytics counter and send it as a
 * custom event, and schedule LoadDelayed to load the game scene halfway through the color fade.
 * OnDisStopFlag is shared by both buttons, so a second press does not schedule another load. When
 * scene changing is off, StartGameInScene fades the menu out in place and hides it after the clip
 * length.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class StartOptions : MonoBehaviour 
{
		/// <summary>
		/// Filled in Awake from the same GameObject. Used by LoadDelayed, LoadEnding and
		/// HideDelayed to hide the menu.
		/// </summary>
		private ShowPanels showPanels;								//Reference to ShowPanels script, used to hide and show menus

		/// <summary>
		/// LoadGame also loads this index, so both buttons open the same scene.
		/// </summary>
		public int sceneToStart = 1;								//Index number in build settings of scene to load if changeScenes is true
		public int sceneToEnding = 2;								//Index number in build settings of scene to load for the ending
		public bool changeScenes;									//Determines whether to change scenes when start game is pressed
		public bool changeMusicOnStart;								//Determines whether to change the music when the start button is pressed
		public int musicToChangeTo;									//Determines which music to switch to if changeMusicOnStart is true

		[HideInInspector]
		public bool inMainMenu = true;								//Used to check if we are in main menu, used in ESCCloseAll function

		[HideInInspector]
		public Animator animColorFade;								//Reference to animator which will fade to and from colors when changing scenes
		[HideInInspector]
		public Animator animMenuAlpha;								//Reference to animator which fades in and out menu panels currently displayed
		[HideInInspector]
		public AnimationClip fadeColorAnimationClip;				//Animation clip fading to color (to animate out for enter name menu, animates in for main menu)
		[HideInInspector]
		public AnimationClip fadeAlphaAnimationClip;				//Animation clip fading out menu panels (Cresits, options etc)

		public float AdWaitTime_Base = 10;							//ランダムでインタースティシャルやるから固定にしよう

		/// <summary>
		/// Set by both buttons and cleared only in Start, so it allows one scheduled load per load
		/// of this scene.
		/// </summary>
		public bool OnDisStopFlag;									//ボタン二重起動防止
		public bool UIPauseFlag;									//レビュー中フラグ
		public bool UIPauseNotFlag;									//呼び出し暴発防止
		public bool ReviewAskFlag;									//レビュー確認済みフラグ
		public bool LoadGameFlag;									//ロードゲーム押した
		public bool EndingFlag1;									//エンディング1に入ったフラグ
		public bool EndingFlag2;									//エンディング2に入ったフラグ
		public bool InputWait_UI_Flag;							//強制調査メモで入力待ちする

		/// <summary>
		/// Store pages, review links, share texts and ad network identifiers, kept as strings that
		/// can be edited in the inspector.
		/// </summary>
		public string Title_CaldatixLogo_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
		public string Title_CaldatixLogo_iURL_JP = "https://itunes.apple.com/jp/developer/obsaren-taldelia/idYOUR_DEVELOPER_ID";
		public string Title_CaldatixLogo_iURL_US = "https://itunes.apple.com/us/developer/obsaren-taldelia/idYOUR_DEVELOPER_ID";

		public string Options_Advertisement1_AURL = "https://play.google.com/store/apps/details?id=-";
		public string Options_Advertisement1_iURL_US = "https://itunes.apple.com/us/app/id-";
		public string Options_Advertisement1_iURL_JP = "https://itunes.apple.com/jp/app/id-";
	
		public string Ending_ApplyCheck_AURL = "https://play.google.com/store/apps/developer?id=Caldatix";
		public string Ending_ApplyCheck_iURL_JP = "https://itunes.apple.com/jp/developer/obsaren-taldelia/idYOUR_DEVELOPER_ID";
		public string Ending_ApplyCheck_iURL_US = "https://itunes.apple.com/us/developer/obsaren-taldelia/idYOUR_DEVELOPER_ID";

		public string Review_AURL = "https://play.google.com/store/apps/details?id=YOUR_ANDROID_APP_ID&amp;hl=ja";
		public string Review_iURL = "http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=YOUR_IOS_APP_ID&pageNumber=0&sortOrdering=1&type=Purple+Software&mt=8";

		public string Share_ShareManager_iOSURL_JP = "itms-apps://itunes.apple.com/app/-";
		public string Share_ShareManager_iOSURL_US = "itms-apps://itunes.apple.com/app/-";
		public string Share_ShareMessage_GamePlay_JP = " #-";
		public string Share_ShareMessage_GamePlay_US = " #-";
		public string Share_ShareMessage_Ending_JP = "-からの脱出に成功！ #-からの脱出";
		public string Share_ShareMessage_Ending_US = "- Successful escape! #ICURoom";

		public string A_IMOBILE_BANNER_PID = "YOUR_IMOBILE_PID";
		public string A_IMOBILE_BANNER_MID = "YOUR_IMOBILE_MID";
		public string A_IMOBILE_BANNER_SID = "YOUR_IMOBILE_SID";

		public string i_IMOBILE_BANNER_PID = "YOUR_IMOBILE_PID";
		public string i_IMOBILE_BANNER_MID = "YOUR_IMOBILE_MID";
		public string i_IMOBILE_BANNER_SID = "YOUR_IMOBILE_SID";

		public string A_IMOBILE_INTERSTITIAL_PID = "YOUR_IMOBILE_PID";
		public string A_IMOBILE_INTERSTITIAL_MID = "YOUR_IMOBILE_MID";
		public string A_IMOBILE_INTERSTITIAL_SID = "YOUR_IMOBILE_SID";

		public string i_IMOBILE_INTERSTITIAL_PID = "YOUR_IMOBILE_PID";
		public string i_IMOBILE_INTERSTITIAL_MID = "YOUR_IMOBILE_MID";
		public string i_IMOBILE_INTERSTITIAL_SID = "YOUR_IMOBILE_SID";

		public string i_NEND_inter_apiKey = "YOUR_NEND_API_KEY";
		public string i_NEND_inter_spotID = "YOUR_NEND_SPOT_ID";

		public string A_NEND_inter_apiKey = "YOUR_NEND_API_KEY";
		public string A_NEND_inter_spotID = "YOUR_NEND_SPOT_ID";

		/// <summary>
		/// Awake runs before Start and before any click, so showPanels is set before a delayed hide
		/// can run. A ShowPanels component must sit on this GameObject.
		/// </summary>
		void Awake () {
				showPanels = GetComponent<ShowPanels> ();			//Get a call to the ShowPanels script attached to UI_Canvas
		}

		void Start () {

			// Resetting here lets every fresh load of the title scene accept a new button press.
			OnDisStopFlag = false;

			// Volume restore and title music happen only when an object with this exact name
			// exists in the scene.
			if (GameObject.Find("SoundTitleManager") != null)
			{
				var LoadOpt_Flag = false;
				// GetInt returns 0 for a key that was never saved, so this gives false and the
				// default volumes stay. Any nonzero value counts as true.
				LoadOpt_Flag = Convert.ToBoolean(PlayerPrefs.GetInt("VolumeSave_Flag"));

				if(LoadOpt_Flag)
				{
					SoundTitleManager.Instance.volume.BGM = PlayerPrefs.GetFloat("volume_BGM");
					SoundTitleManager.Instance.volume.SE = PlayerPrefs.GetFloat("volume_SE");
				}

				// Stopping first makes track 0 restart from its beginning even if it was already
				// playing.
				SoundTitleManager.Instance.StopBGM();
				SoundTitleManager.Instance.PlayBGM(0);

			}
		}

		public void StartButtonClicked ()		//Called when the start button is clicked, starts the game.
		{
				// Nothing happens until TitleManager exists and its Title component reports
				// NowLoading_EndFlag as true.
				if(GameObject.Find("TitleManager") != null)
				{
					if(GameObject.Find("TitleManager").GetComponent<Title>().NowLoading_EndFlag == true)
					{
						if (changeScenes == true && OnDisStopFlag == false) {

							if (GameObject.Find ("SoundTitleManager") != null)
							{
								// The title music fades to track 1 with sound effect 3. If the
								// title sound manager is absent, SoundManager plays the same
								// effect instead.
								SoundTitleManager.Instance.PlayBGM_Fade (1);
								SoundTitleManager.Instance.PlaySE (3);
							}
							else
							{
								SoundManager.Instance.PlaySE (3);
							}

							// The integer Range excludes its maximum, so Rand runs from 0 to 99
							// and Rand == 1 gives a 1 in 100 chance. The ad also needs
							// FirstAd_Flag to be false.
							int Rand = UnityEngine.Random.Range (0, 100);
							Debug.Log ("Rand:" + Rand);

							if(Rand == 1 && GameObject.Find("TitleManager").GetComponent<Title>().FirstAd_Flag == false)
							{
								if (Application.platform == RuntimePlatform.IPhonePlayer) {

									// Looks up the ad manager by its exact instantiated name, so
									// the object must already exist in the scene.
									GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
									// The counter is raised before the event, so the event carries
									// the running total. The third ad shown sends 3.
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd += 1;

									Analytics.CustomEvent("Title",new Dictionary<string, object>
										{
											{"AnTitle_NewGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd} 
										});

								}else if(Application.platform == RuntimePlatform.Android)
								{
									GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd += 1;

									Analytics.CustomEvent("Title",new Dictionary<string, object>
										{
											{"AnTitle_NewGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGameAd} 
										});
								}else{
									// On the editor and other platforms no ad is shown; only this
									// log line runs.
									Debug.Log("初回インタースティシャル広告実行タイミング");
								}
							}

							// Counted on every accepted press, whether or not an ad was shown.
							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGame += 1;

							Analytics.CustomEvent("Title",new Dictionary<string, object>
								{
									{"AnTitle_NewGame", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_NewGame} 
								});

							// Set before Invoke, so a click that arrives before the scene loads
							// fails the check above and does nothing.
							OnDisStopFlag = true;
							// The load waits for half the fade clip. A 1.2 s clip loads the scene
							// after 0.6 s, midway through the fade.
							Invoke ("LoadDelayed", fadeColorAnimationClip.length * 0.5f);
							Debug.Log ("ゲームスタート");
							GameObject.Find ("select_NewGame").GetComponent<Renderer> ().enabled = true;
							// Restarts layer 0 of FadeImage's animator at normalized time 0, using
							// the hash of its current transition, before the fade trigger is set.
							AnimatorTransitionInfo fadeTransition = GameObject.Find ("FadeImage").GetComponent<Animator> ().GetAnimatorTransitionInfo (0);
							GameObject.Find ("FadeImage").GetComponent<Animator> ().Play (fadeTransition.nameHash, 0, 0f);
							animColorFade.SetTrigger ("fade");
						}else if (changeScenes == false)
						{
							// Reached only when changeScenes is false; a press after OnDisStopFlag
							// was set does nothing.
							StartGameInScene ();
						}
					}
				}
		}

		public void LoadGame ()		//Called when the load game button is clicked, continues the saved game.
		{
			if(GameObject.Find("TitleManager") != null)
			{
				if(GameObject.Find("TitleManager").GetComponent<Title>().NowLoading_EndFlag == true)
				{
					if (changeScenes == true && OnDisStopFlag == false) {

							if (GameObject.Find ("SoundTitleManager") != null)
							{
								SoundTitleManager.Instance.PlayBGM_Fade (1);
								SoundTitleManager.Instance.PlaySE (3);
							}
							else
							{
								SoundManager.Instance.PlaySE (3);
							}

							// Range(0, 2) returns 0 or 1, so the ad has a one in two chance here.
							// Unlike New Game, there is no FirstAd_Flag check.
							int Rand = UnityEngine.Random.Range (0, 2);
							Debug.Log ("Rand:" + Rand);

							if(Rand == 1)
							{
								if (Application.platform == RuntimePlatform.IPhonePlayer) {

									GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd += 1;

									Analytics.CustomEvent("Title",new Dictionary<string, object>
										{
											{"AnTitle_LoadGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd} 
									});

								}else if(Application.platform == RuntimePlatform.Android)
								{
									GameObject.Find ("AdMobManager(Clone)").GetComponent<AdMobManager> ().displayInterstitial ();
									SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd += 1;

									Analytics.CustomEvent("Title",new Dictionary<string, object>
										{
											{"AnTitle_LoadGameAd", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGameAd} 
									});
								}else{
									Debug.Log("インタースティシャル広告実行タイミング");
								}
							}

							// The same sceneToStart is loaded for both buttons, so within this
							// class this flag is the only mark that Load Game was pressed.
							LoadGameFlag = true;

							SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGame += 1;

							Analytics.CustomEvent("Title",new Dictionary<string, object>
								{
									{"AnTitle_LoadGame", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnTitle_LoadGame} 
								});

							OnDisStopFlag = true;
							Invoke ("LoadDelayed", fadeColorAnimationClip.length * 0.5f);			//Wait until exit menu animation is complete
							Debug.Log ("ロードゲーム");
							GameObject.Find ("select_LoadGame").GetComponent<Renderer> ().enabled = true;
							AnimatorTransitionInfo fadeTransition = GameObject.Find ("FadeImage").GetComponent<Animator> ().GetAnimatorTransitionInfo (0);
							GameObject.Find ("FadeImage").GetComponent<Animator> ().Play (fadeTransition.nameHash, 0, 0f);
							animColorFade.SetTrigger ("fade");
						}else if (changeScenes == false)
						{
							StartGameInScene ();		//Display any changes that need to be made for a standard level
						}
					}
				}
		}

		/// <summary>
		/// Called through Invoke by its name string, so renaming it breaks both button handlers
		/// silently.
		/// </summary>
		public void LoadDelayed () 				//Called by StartButtonClicked with a delay to allow animations to complete
		{
			inMainMenu = false;			
			showPanels.HideMenu ();				//Hide the main menu UI element
			// Loads by build index, so sceneToStart must be a scene listed in the build settings.
			Application.LoadLevel (sceneToStart);	//Load the scene with with buildIndex of scenetoStart
		}

		/// <summary>
		/// Does the same teardown as LoadDelayed, but with no delay or fade, and targets
		/// sceneToEnding.
		/// </summary>
		public void LoadEnding () 				//Loads the ending scene
		{
			inMainMenu = false;			
			showPanels.HideMenu ();				//Hide the main menu UI element
			Application.LoadLevel (sceneToEnding);	//Load the scene with buildIndex of sceneToEnding
		}

		public void StartGameInScene () {		//Called by buttons if a new scene is not selected, starts the game without changing scenes
			inMainMenu = false;					//We are no longer in main menu, set to false
			if (changeMusicOnStart) {			//Check to see if we want to change your music when starting game in scene
				// Uses the same delay as the hide below, so the music change lines up with the
				// moment the menu disappears.
				Invoke ("PlayNewMusic", fadeAlphaAnimationClip.length);			//Wait until exit menu animation is complete
			}
			// This fades the menu panels through animMenuAlpha, not the full-screen color fade
			// used by the scene-changing path.
			animMenuAlpha.SetTrigger ("fade");	//Fade out menu UI
			Invoke("HideDelayed", fadeAlphaAnimationClip.length);				//Wait until exit menu animation is complete
			Debug.Log ("Game started in same scene! Put your game starting stuff here.");
		}

		public void PlayNewMusic () {

		}


		/// <summary>
		/// Called through Invoke by its name string from StartGameInScene, so renaming it breaks
		/// that delayed call.
		/// </summary>
		public void HideDelayed () {			//Called by StartGameInScene, hides all UI elements after a delay for animation purposes
			showPanels.HideMenu ();	
		}
}
