/*
 * Handles one left-button press per call. OnTouchEV turns the press position into world space,
 * finds the 2D colliders under it, picks one, and acts on it by name. With the item window closed,
 * the name leads to a view move or return, an item pickup, a step in one of the puzzles (arrow
 * box, two dial locks, candles, synthesizer, drum), coin or ring placement, or an item slot
 * choice. With the window open, a tap can only cut the pear, switch slots or close the window.
 * Progress lives in GameMain's Prog_ flags and counters, the puzzle arrays and ItemSelect_Flag,
 * and these are updated together with renderer toggles on the Obj_ fields cached by Start. Several
 * puzzle wins start coroutines by name instead of finishing the work here.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening; //ダンストゥイーンを使う場合は、必須
using System.Collections.Generic;
using UnityEngine.Analytics;


public partial class GameMain : MonoBehaviour {




	/// <summary>
	/// Does nothing beyond the ad-timing bookkeeping unless the left button went down on this call
	/// and neither InputWait_Flag nor StartOptions.InputWait_UI_Flag is set.
	/// </summary>
	void OnTouchEV()
    {

        //広告のタップ判定
        if(OPEnd_Flag == true)
        {
            // Once the opening has ended, NotInputAd_Flag is set again on every call, so it stays
            // true for the rest of the scene even if something else clears it.
            NotInputAd_Flag = true;
        }
       
        if(NotInputAd_Flag == true && Input.GetMouseButtonDown(0))
        {
            // Every press after the opening stamps NotInputAd_OnTime with the real time and sets
            // NotInputAd_TimeInputFlag. This happens even when the wait flags below then ignore
            // the tap.
            NotInputAd_OnTime = Time.realtimeSinceStartup;
            NotInputAd_TimeInputFlag = true;
        }

        //入力待ちフラグがオンならとれない
        //マウスの左クリックされたら
        if (((InputWait_Flag == false)) && (UIObj.GetComponent<StartOptions>().InputWait_UI_Flag == false) && (Input.GetMouseButtonDown(0)))
        {
            //オンタッチ
            OnTouchStart_x = Input.mousePosition.x;
			// The press position is stored in OnTouchStart_x and OnTouchStart_y, which the range
			// test below compares with the pointer.
			OnTouchStart_y = Input.mousePosition.y; 

			var flag = false;
			string msg = string.Format("OnTouchEnd X={0} Y={1}", Input.mousePosition.x, Input.mousePosition.y);
			Debug.Log(msg);

			// The tap is handled only when FlickFlag is false and the stored start point lies
			// within OnTouchrange_play pixels of the pointer on both axes.
			if ((OnTouchStart_x <= Input.mousePosition.x + OnTouchrange_play)
			&& (OnTouchStart_x >= Input.mousePosition.x - OnTouchrange_play)
			&& (OnTouchStart_y <= Input.mousePosition.y + OnTouchrange_play)
			&& (OnTouchStart_y >= Input.mousePosition.y - OnTouchrange_play)
			&& (FlickFlag == false))

            {
                // ItemWindow_Flag splits the handling. False means the scene itself is tapped.
                // True means the item window is open, and the else branch near the end deals with
                // the tap.
                if (ItemWindow_Flag == false)
                {
                    // ScreenToWorldPoint maps screen pixels into Camera.main's world space.
                    // OverlapPointAll then returns every 2D collider containing that point, so
                    // stacked objects all appear in colliderArr.
                    aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
					//タップした位置にある3Dオブジェクトを取得（重なったものすべて）
					Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);
                	for (int i = 0; i < colliderArr.Length; i++) {
                    	Debug.Log("colliderArr" + colliderArr.Length + ":" + colliderArr[i].name); 
                	}

                	// With no collider under the tap, the else branch at the end plays the plain
                	// click sound, unless the description is showing.
                	if (colliderArr.Length >= 1)
                	{
						GameObject obj;
						// && binds tighter than ||, so each line is its own test. When at least
						// two colliders are hit and the first is BottomScreen, DescriptionEnd,
						// Return_view_36 or 30_Drum_4, the second collider becomes obj; in every
						// other case the first does. For example, a tap hitting BottomScreen and
						// move_view_3 acts on move_view_3.
						if (colliderArr.Length >= 2 && colliderArr[0].name == "BottomScreen"
							|| colliderArr.Length >= 2 && colliderArr[0].name == "DescriptionEnd"
							|| colliderArr.Length >= 2 && colliderArr[0].name == "Return_view_36" //移動ボタンのレイ修正
							|| colliderArr.Length >= 2 && colliderArr[0].name == "30_Drum_4")
                        {
                        	obj = (colliderArr[1].transform).gameObject;
                        	Debug.Log("実行：" + obj.name);
                        }
                        else
                        {
                        	obj = (colliderArr[0].transform).gameObject;
                        	Debug.Log("実行：" + obj.name);
                        }

						// While DescriptionFlag is set, only an obj named DescriptionEnd does
						// anything: it clears the flag, hides the description and clicks. Every
						// tap returns here, which also skips the FirstItemGet_Flag reset at the
						// end of the method.
						if (DescriptionFlag == true)
						{
							switch (obj.name)
                            {
								case "DescriptionEnd":
									flag = true;
									DescriptionFlag = false;
									DescriptionObj.GetComponent<Transform>().gameObject.SetActive(false);
									SoundManager.Instance.PlaySE(SE_CLICK);
									break;
							}
							return;
						}
						else
						{

                        switch (obj.name)
                        {
							// Either opening text dismisses the opening. It hides OPObj, shows
							// Views[0] and sets OPEnd_Flag, which from then on keeps
							// NotInputAd_Flag on at the top of the method.
							case "Opening_jp":
								OPObj.GetComponent<Transform>().gameObject.SetActive(false);
								SoundManager.Instance.PlaySE(SE_CLICK);
								flag = true;

							    //1Ⅴ目表示
							    Views[0].GetComponent<Transform>().gameObject.SetActive(true);

                                //OPEnd
                                OPEnd_Flag = true;

                                //NotInputAdFlagのラブコール
                                NotInputAd_Flag = true;
								break;

							// Same steps as Opening_jp, for the English opening. Start deactivated
							// whichever version does not match the system language, so only one of
							// these two cases can be hit.
							case "Opening_us":
								OPObj.GetComponent<Transform>().gameObject.SetActive(false);
								SoundManager.Instance.PlaySE(SE_CLICK);
								flag = true;

							    //1Ⅴ目表示
							    Views[0].GetComponent<Transform>().gameObject.SetActive(true);

                                //OPEnd
                                OPEnd_Flag = true;

                                //NotInputAdFlagのラブコール
                                NotInputAd_Flag = true;
								break;

                            // Options raises the tracked count on the AnalyticsManager singleton
                            // and sends it as a GameMain event before opening the pause UI.
                            case "icon_options":
                                //トラッキングのカウント
                                SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options++;
                                var myEvent3 = "GameMain";
                                var param3 = new Dictionary<string,object>();
                                param3.Add("AnGameMain_Options", SingletonMonoBehaviour<AnalyticsManager>.Instance.AnGameMain_Options);
                                Analytics.CustomEvent(myEvent3, param3);

								//UIObjのポーズ等の取得も行う
								flag = true;
								// UIPauseFlag is set before Pause.Update is called directly, so
								// that code already sees the flag as true during this same tap.
								UIObj.GetComponent<StartOptions>().UIPauseFlag = true;
								UIObj.GetComponent<Pause>().Update();
								break;

                            	//アイテムゲット枠を選択
							case "itemget0":
								// A tap on item slot N calls Dis_ItemSelect(N). Only slots 0 to 6
								// are listed, so any higher slot name falls to default and only
								// clicks.
								Dis_ItemSelect(0);
								break;
							case "itemget1":
								Dis_ItemSelect(1);
								break;
							case "itemget2":
								Dis_ItemSelect(2);
								break;
							case "itemget3":
								Dis_ItemSelect(3);
								break;
							case "itemget4":
								Dis_ItemSelect(4);
								break;
							case "itemget5":
								Dis_ItemSelect(5);
								break;
							case "itemget6":
								Dis_ItemSelect(6);
								break;



							// BottomScreen does nothing itself. When another collider lies under
							// it, that one is used instead, so this case runs only when
							// BottomScreen is the only collider hit.
							case "BottomScreen":
								flag = true;
							    break;

							// Each move_view_N case runs Change_ViewSpotInit, stores the current
							// ViewSpot as the place to come back to, switches to view N and plays
							// the move sound. ViewSpot is read before Change_ViewSpot is called,
							// so it holds the view being left.
							case "move_view_1":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(1);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_2":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(2);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_3":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(3);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_4":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(4);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_5":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(5);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_6":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(6);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_7":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(7);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// Destination 8 stores the current view in ViewReturn2, not
							// ViewReturn. The same split is used for views 10, 13, 15, 19, 20, 22,
							// 23, 25, 26, 27, 29, 32, 35, 37, 38, 39, 40 and 42, so entering one
							// of these leaves the ViewReturn value from the step before untouched.
							case "move_view_8":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(8);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_9":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(9);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// Once Prog_Gimmic_1Pence8_Flag is set, the way into view 10 is closed
							// and the tap only clicks. The same flag also freezes the four
							// 10_Number dials.
							case "move_view_10":
								//1ペンス解決時はそもそもタップ出来なくする(タップ音はならす)
								if(Prog_Gimmic_1Pence8_Flag == false)
								{
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(10);
									flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								}
								else 
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "move_view_11":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(11);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_12":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(12);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_13":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(13);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_14":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(14);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_15":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(15);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_16":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(16);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_17":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(17);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_18":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(18);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_19":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(19);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_20":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(20);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_21":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(21);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							case "move_view_22":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(22);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// Locked by Prog_Gimmic_1Pence7_Flag, the flag that also stops the
							// 23_Number trunk dials from turning.
							case "move_view_23":
								//1ペンス解決時はそもそもタップ出来なくする(タップ音はならす)
								if(Prog_Gimmic_1Pence7_Flag == false)
								{
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(23);
									flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								}
								else 
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "move_view_24":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(24);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_25":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(25);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_26":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(26);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_27":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(27);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_28":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(28);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_29":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(29);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_30":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(30);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_31":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(31);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_32":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(32);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_33":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(33);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_34":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(34);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// Locked by Prog_Gimmic_1Pence6_Flag, the flag that also disables the
							// five arrow box buttons.
							case "move_view_35":
								//1ペンス解決時はそもそもタップ出来なくする(タップ音はならす)
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(35);
									flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								}
								else 
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;
							case "move_view_36":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(36);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							// Locked once Prog_Gimmic_6PencePocket_Flag is set. That flag also
							// gates 37_zoom30_2_6PencePut and is required before ring 2 can be
							// taken from 36_zoom29_2_RingCaseOpenNot.
							case "move_view_37":
								//6PK解決時はそもそもタップ出来なくする(タップ音はならす)
								if(Prog_Gimmic_6PencePocket_Flag == false)
								{
									Change_ViewSpotInit();
									ViewReturn2 = ViewSpot;
									Change_ViewSpot(37);
									flag = true;
									SoundManager.Instance.PlaySE(SE_KINUZURE);
								}
								else 
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;
							case "move_view_38":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(38);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_39":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(39);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_40":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(40);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_41":
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(41);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "move_view_42":
								Change_ViewSpotInit();
								ViewReturn2 = ViewSpot;
								Change_ViewSpot(42);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// LBtn and RBtn move around views 0 to 6 as a ring. Left from N goes
							// to N - 1 and right goes to N + 1, wrapping so that left from 0 gives
							// 6 and right from 6 gives 0. Each one also records the current view
							// in ViewReturn.
							case "LBtn_view_0":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(6);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_0":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(1);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_1":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(0);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_1":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(2);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_2":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(1);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_2":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(3);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_3":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(2);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_3":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(4);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_4":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(3);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_4":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(5);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_5":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(4);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_5":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(6);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "LBtn_view_6":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(5);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;
							case "RBtn_view_6":   
								Change_ViewSpotInit();
								ViewReturn = ViewSpot;
								Change_ViewSpot(0);
								flag = true;
								SoundManager.Instance.PlaySE(SE_KINUZURE);
							    break;

							// Every Return_view_N button runs the same two calls, so where it
							// leads depends only on ReturnView, not on N. Unlike the move buttons,
							// no sound is played in these cases.
							case "Return_view_1":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_2":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_3":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_4":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_5":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_6":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_7":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_8":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_9":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_10":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_11":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_12":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_13":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_14":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_15":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_16":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_17":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_18":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_19":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_20":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_21":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_22":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_23":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_24":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_25":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_26":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_27":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_28":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_29":   
								Change_ViewSpotInit();
								ReturnView();
							    break;
							case "Return_view_30":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_31":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_32":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_33":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_34":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_35":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							// Return_view_36 is one of the names passed over at the top when a
							// second collider lies under it. This case is therefore reached only
							// when it is the sole collider hit.
							case "Return_view_36":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_37":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_38":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_39":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_40":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_41":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							case "Return_view_42":   
								Change_ViewSpotInit();
								ReturnView();
							    break;

							// The egg cycles on repeated taps. Closed goes to open, also showing
							// the emptied inside if its coin was taken earlier. Open with the coin
							// still there gives the coin. Open without the coin goes back to
							// closed, with both sprites hidden.
							case "14_zoom7_2_EggOpen":
								if(Prog_Gimmic_EggOpen_Flag == false)
								{
									Prog_Gimmic_EggOpen_Flag = true;
									Obj_14_zoom7_2_EggOpen.GetComponent<Renderer>().enabled = true;
									if(Prog_Gimmic_1Pence1_Flag == true)
									{
										Obj_14_zoom7_3_EggOpenNot.GetComponent<Renderer>().enabled = true;
									}
							   		SoundManager.Instance.PlaySE(SE_EGGOPEN);
								}
								else if(Prog_Gimmic_EggOpen_Flag == true && Prog_Gimmic_1Pence1_Flag == false)
								{
									// Taking a coin raises Prog_Item_1Pence_Flag, shows the new
									// count on slot 0 through Item_Number and calls
									// Dis_ItemGet(0). Every 1 pence pickup below repeats these
									// three steps.
									Prog_Gimmic_1Pence1_Flag = true;
									Obj_14_zoom7_3_EggOpenNot.GetComponent<Renderer>().enabled = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else if(Prog_Gimmic_EggOpen_Flag == true)
								{
									// Closing hides both the open and emptied sprites.
									// Prog_Gimmic_1Pence1_Flag stays set, so the coin cannot be
									// taken twice after reopening.
									Prog_Gimmic_EggOpen_Flag = false;
									Obj_14_zoom7_2_EggOpen.GetComponent<Renderer>().enabled = false;
									Obj_14_zoom7_3_EggOpenNot.GetComponent<Renderer>().enabled = false;
							   		SoundManager.Instance.PlaySE(SE_EGGOPEN);
								}
							    break;

							// One-time pickup. The first tap shows the taken state and adds a
							// coin; later taps only click.
							case "14_zoom7_2_1PenceNot":
								if(Prog_Gimmic_1Pence2_Flag == false)
								{
									Prog_Gimmic_1Pence2_Flag = true;
									Obj_14_zoom7_2_1PenceNot.GetComponent<Renderer>().enabled = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Unlike the egg, the dish never goes back. Closed goes to taken, then
							// the coin can be collected, and after both, taps only click.
							case "15_zoom8_2_DishTake":
								if(Prog_Gimmic_DishTake_Flag == false)
								{
									Prog_Gimmic_DishTake_Flag = true;
									Obj_15_zoom8_2_DishTake.GetComponent<Renderer>().enabled = true;
									if(Prog_Gimmic_1Pence3_Flag == true)
									{
										Obj_15_zoom8_3_DishTakeNot.GetComponent<Renderer>().enabled = true;

									}
							   		SoundManager.Instance.PlaySE(SE_DISHPUT);
								}
								else if(Prog_Gimmic_DishTake_Flag == true && Prog_Gimmic_1Pence3_Flag == false)
								{
									// The coin is given only while the dish is taken and its coin
									// flag is unset.
									Prog_Gimmic_1Pence3_Flag = true;
									Obj_15_zoom8_3_DishTakeNot.GetComponent<Renderer>().enabled = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// One-time coin pickups from the white and red wine. Each has its own
							// Prog_Gimmic_1Pence flag, so they count separately.
							case "32_zoom25_2_WhiteWine1PenceNot":
								if(Prog_Gimmic_1Pence4_Flag == false)
								{
									Prog_Gimmic_1Pence4_Flag = true;
									Obj_32_zoom25_2_WhiteWine1PenceNot.GetComponent<Renderer>().enabled = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "32_zoom25_2_RedWine1PenceNot":
								if(Prog_Gimmic_1Pence5_Flag == false)
								{
									Prog_Gimmic_1Pence5_Flag = true;
									Obj_32_zoom25_2_RedWine1PenceNot.GetComponent<Renderer>().enabled = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Taking the pear marks it taken both in this close-up and in the
							// base4 view, then gives item slot 2.
							case "31_zoom24_2_PearNot":
								if(Prog_Item_Pear_Flag == false)
								{
									Prog_Item_Pear_Flag = true;
									Obj_31_zoom24_2_PearNot.GetComponent<Renderer>().enabled = true;
									Obj_4_base4_2_PearNot.GetComponent<Renderer>().enabled = true;
								    Dis_ItemGet(2);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
						   break;

							// The cake knife goes to slot 3. Slot 3 selected is what the pear cut
							// in the item window checks for.
							case "15_zoom8_2_CakeKnifeNot":
								if(Prog_Item_CakeKnife_Flag == false)
								{
									Prog_Item_CakeKnife_Flag = true;
									Obj_15_zoom8_2_CakeKnifeNot.GetComponent<Renderer>().enabled = true;
								    Dis_ItemGet(3);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
						   break;

							// The matches go to slot 4. Every candle tap requires
							// Prog_Item_Matches_Flag and ItemSelect_Flag 4 to light a candle.
							case "18_zoom11_2_MatchesNot":
								if(Prog_Item_Matches_Flag == false)
								{
									Prog_Item_Matches_Flag = true;
									Obj_18_zoom11_2_MatchesNot.GetComponent<Renderer>().enabled = true;
								    Dis_ItemGet(4);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The right cage in zoom27 must be opened before the drumstick can be
							// taken. If the drumstick was taken already, the emptied sprite is
							// shown along with the open cage.
							case "34_zoom27_2_CageR":
								if(Prog_Gimmic_zoom27CageR == false)
								{
									Prog_Gimmic_zoom27CageR = true;
									Obj_34_zoom27_2_CageR.GetComponent<Renderer>().enabled = true;
									if(Prog_Item_Drumstick_Flag == true)
									{
										Obj_34_zoom27_2_CageRNot.GetComponent<Renderer>().enabled = true;
									}
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The drumstick, slot 5, is given only once and only after that cage
							// is open. Having it selected is what the 30_Drum pads check.
							case "34_zoom27_2_CageRNot":
								if(Prog_Gimmic_zoom27CageR == true && Prog_Item_Drumstick_Flag == false)
								{
									Prog_Item_Drumstick_Flag = true;
									Obj_34_zoom27_2_CageRNot.GetComponent<Renderer>().enabled = true;
								    Dis_ItemGet(5);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Each cage opens once and afterwards only clicks. Apart from zoom27's
							// right cage, no other case in OnTouchEV reads these cage flags.
							case "9_zoom2_2_CageL":
								if(Prog_Gimmic_zoom2CageL == false)
								{
									Prog_Gimmic_zoom2CageL = true;
									Obj_9_zoom2_2_CageL.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Same one-way open for the right cage in zoom2, and likewise for the
							// zoom9, zoom26 and zoom27 left cages below.
							case "9_zoom2_2_CageR":
								if(Prog_Gimmic_zoom2CageR == false)
								{
									Prog_Gimmic_zoom2CageR = true;
									Obj_9_zoom2_2_CageR.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "16_zoom9_2_CageL":
								if(Prog_Gimmic_zoom9CageL == false)
								{
									Prog_Gimmic_zoom9CageL = true;
									Obj_16_zoom9_2_CageL.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "16_zoom9_2_CageR":
								if(Prog_Gimmic_zoom9CageR == false)
								{
									Prog_Gimmic_zoom9CageR = true;
									Obj_16_zoom9_2_CageR.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "33_zoom26_2_CageL":
								if(Prog_Gimmic_zoom26CageL == false)
								{
									Prog_Gimmic_zoom26CageL = true;
									Obj_33_zoom26_2_CageL.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "33_zoom26_2_CageR":
								if(Prog_Gimmic_zoom26CageR == false)
								{
									Prog_Gimmic_zoom26CageR = true;
									Obj_33_zoom26_2_CageR.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "34_zoom27_2_CageL":
								if(Prog_Gimmic_zoom27CageL == false)
								{
									Prog_Gimmic_zoom27CageL = true;
									Obj_34_zoom27_2_CageL.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_CAGEOPEN);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The arrow box takes presses only until Prog_Gimmic_1Pence6_Flag is
							// set. After that every button only clicks.
							case "35_ArrowBoxL_Col":
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									for(var i=0;i<4;i++)
									{
										// ArrowBoxBtn holds the last four presses in order. Empty
										// slots (0) fill from the left; once slot 3 is filled, the
										// loop reaches i == 3 and shifts everything left, dropping
										// the oldest press. The buttons L, R, S, T and B store 1
										// to 5.
										if(i == 3 && ArrowBoxBtn[i] != 0)
										{
											ArrowBoxBtn[0] = ArrowBoxBtn[1];
											ArrowBoxBtn[1] = ArrowBoxBtn[2];
											ArrowBoxBtn[2] = ArrowBoxBtn[3];
											ArrowBoxBtn[3] = 1;
											break;
										}
										else if(ArrowBoxBtn[i] == 0)
										{
											ArrowBoxBtn[i] = 1;
											break;
										}
									}
									Debug.Log("←："+ArrowBoxBtn[0]+ArrowBoxBtn[1]+ArrowBoxBtn[2]+ArrowBoxBtn[3]);
									// The box opens when the last four presses are T, R, S, R,
									// stored as 4, 2, 3, 2. For example, presses L, T, R, S, R
									// give 1, 4, 2, 3 and then, after the shift, 4, 2, 3, 2, which
									// starts ArrowBoxClear.
									if(ArrowBoxBtn[0] == 4 && ArrowBoxBtn[1] == 2
									&& ArrowBoxBtn[2] == 3 && ArrowBoxBtn[3] == 2)
									{
										// StartCoroutine with a string finds the method by name
										// when it runs, so the coroutine must keep the exact name
										// ArrowBoxClear.
										StartCoroutine("ArrowBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Same buffer step as the left button, storing 2.
							case "35_ArrowBoxR_Col":
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									for(var i=0;i<4;i++)
									{
										if(i == 3 && ArrowBoxBtn[i] != 0)
										{
											ArrowBoxBtn[0] = ArrowBoxBtn[1];
											ArrowBoxBtn[1] = ArrowBoxBtn[2];
											ArrowBoxBtn[2] = ArrowBoxBtn[3];
											ArrowBoxBtn[3] = 2;
											break;
										}
										else if(ArrowBoxBtn[i] == 0)
										{
											ArrowBoxBtn[i] = 2;
											break;
										}
									}
									Debug.Log("←："+ArrowBoxBtn[0]+ArrowBoxBtn[1]+ArrowBoxBtn[2]+ArrowBoxBtn[3]);
									if(ArrowBoxBtn[0] == 4 && ArrowBoxBtn[1] == 2
									&& ArrowBoxBtn[2] == 3 && ArrowBoxBtn[3] == 2)
									{
										StartCoroutine("ArrowBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Same buffer step, storing 3.
							case "35_ArrowBoxS_Col":
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									for(var i=0;i<4;i++)
									{
										if(i == 3 && ArrowBoxBtn[i] != 0)
										{
											ArrowBoxBtn[0] = ArrowBoxBtn[1];
											ArrowBoxBtn[1] = ArrowBoxBtn[2];
											ArrowBoxBtn[2] = ArrowBoxBtn[3];
											ArrowBoxBtn[3] = 3;
											break;
										}
										else if(ArrowBoxBtn[i] == 0)
										{
											ArrowBoxBtn[i] = 3;
											break;
										}
									}
									Debug.Log("←："+ArrowBoxBtn[0]+ArrowBoxBtn[1]+ArrowBoxBtn[2]+ArrowBoxBtn[3]);
									if(ArrowBoxBtn[0] == 4 && ArrowBoxBtn[1] == 2
									&& ArrowBoxBtn[2] == 3 && ArrowBoxBtn[3] == 2)
									{
										StartCoroutine("ArrowBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Same buffer step, storing 4, the value the winning sequence must
							// start with.
							case "35_ArrowBoxT_Col":
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									for(var i=0;i<4;i++)
									{
										if(i == 3 && ArrowBoxBtn[i] != 0)
										{
											ArrowBoxBtn[0] = ArrowBoxBtn[1];
											ArrowBoxBtn[1] = ArrowBoxBtn[2];
											ArrowBoxBtn[2] = ArrowBoxBtn[3];
											ArrowBoxBtn[3] = 4;
											break;
										}
										else if(ArrowBoxBtn[i] == 0)
										{
											ArrowBoxBtn[i] = 4;
											break;
										}
									}
									Debug.Log("←："+ArrowBoxBtn[0]+ArrowBoxBtn[1]+ArrowBoxBtn[2]+ArrowBoxBtn[3]);
									if(ArrowBoxBtn[0] == 4 && ArrowBoxBtn[1] == 2
									&& ArrowBoxBtn[2] == 3 && ArrowBoxBtn[3] == 2)
									{
										StartCoroutine("ArrowBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;
								
							// Same buffer step, storing 5. No 5 appears in the winning sequence,
							// so pressing this button keeps the box shut until four more presses
							// push it out.
							case "35_ArrowBoxB_Col":
								if(Prog_Gimmic_1Pence6_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									for(var i=0;i<4;i++)
									{
										if(i == 3 && ArrowBoxBtn[i] != 0)
										{
											ArrowBoxBtn[0] = ArrowBoxBtn[1];
											ArrowBoxBtn[1] = ArrowBoxBtn[2];
											ArrowBoxBtn[2] = ArrowBoxBtn[3];
											ArrowBoxBtn[3] = 5;
											break;
										}
										else if(ArrowBoxBtn[i] == 0)
										{
											ArrowBoxBtn[i] = 5;
											break;
										}
									}
									Debug.Log("←："+ArrowBoxBtn[0]+ArrowBoxBtn[1]+ArrowBoxBtn[2]+ArrowBoxBtn[3]);
									if(ArrowBoxBtn[0] == 4 && ArrowBoxBtn[1] == 2
									&& ArrowBoxBtn[2] == 3 && ArrowBoxBtn[3] == 2)
									{
										StartCoroutine("ArrowBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Each trunk dial steps from 0 to 5 and wraps. A tap on a dial at 5
							// makes 6, which resets to 0. The new value is shown through
							// Roll_Number.SetNumber.
							case "23_Number_0":
								if(Prog_Gimmic_1Pence7_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									TrunkBtn[0]++;
									if(TrunkBtn[0] >= 6)
									{
										TrunkBtn[0] = 0;
									}
									Obj_23_Number_0.GetComponent<Roll_Number>().SetNumber(TrunkBtn[0]);
									Debug.Log("aaaaa:"+TrunkBtn[0]+TrunkBtn[1]+TrunkBtn[2]+TrunkBtn[3]);
									//正解：ここ揃います
									if(TrunkBtn[0] == 4 && TrunkBtn[1] == 2
									&& TrunkBtn[2] == 1 && TrunkBtn[3] == 5)
									{
										// Dials reading 4, 2, 1, 5 start TrunkClear. The test runs
										// after each dial tap, so the dials can be set in any
										// order.
										StartCoroutine("TrunkClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Dial 1 follows the same wrap and test, and so do dials 2 and 3
							// below.
							case "23_Number_1":
								if(Prog_Gimmic_1Pence7_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									TrunkBtn[1]++;
									if(TrunkBtn[1] >= 6)
									{
										TrunkBtn[1] = 0;
									}
									Obj_23_Number_1.GetComponent<Roll_Number>().SetNumber(TrunkBtn[1]);
									Debug.Log("aaaaa:"+TrunkBtn[0]+TrunkBtn[1]+TrunkBtn[2]+TrunkBtn[3]);
									//正解：ここ揃います
									if(TrunkBtn[0] == 4 && TrunkBtn[1] == 2
									&& TrunkBtn[2] == 1 && TrunkBtn[3] == 5)
									{
										StartCoroutine("TrunkClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "23_Number_2":
								if(Prog_Gimmic_1Pence7_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									TrunkBtn[2]++;
									if(TrunkBtn[2] >= 6)
									{
										TrunkBtn[2] = 0;
									}
									Obj_23_Number_2.GetComponent<Roll_Number>().SetNumber(TrunkBtn[2]);
									Debug.Log("aaaaa:"+TrunkBtn[0]+TrunkBtn[1]+TrunkBtn[2]+TrunkBtn[3]);
									//正解：ここ揃います
									if(TrunkBtn[0] == 4 && TrunkBtn[1] == 2
									&& TrunkBtn[2] == 1 && TrunkBtn[3] == 5)
									{
										StartCoroutine("TrunkClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "23_Number_3":
								if(Prog_Gimmic_1Pence7_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									TrunkBtn[3]++;
									if(TrunkBtn[3] >= 6)
									{
										TrunkBtn[3] = 0;
									}
									Obj_23_Number_3.GetComponent<Roll_Number>().SetNumber(TrunkBtn[3]);
									Debug.Log("aaaaa:"+TrunkBtn[0]+TrunkBtn[1]+TrunkBtn[2]+TrunkBtn[3]);
									//正解：ここ揃います
									if(TrunkBtn[0] == 4 && TrunkBtn[1] == 2
									&& TrunkBtn[2] == 1 && TrunkBtn[3] == 5)
									{
										StartCoroutine("TrunkClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Red box dials step from 0 to 7, wrapping at 8. For example, a dial
							// at 7 goes to 0 after one more tap.
							case "10_Number_0":
								if(Prog_Gimmic_1Pence8_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									RedBoxBtn[0]++;
									if(RedBoxBtn[0] >= 8)
									{
										RedBoxBtn[0] = 0;
									}
									Obj_10_Number_0.GetComponent<Roll_Number>().SetNumber(RedBoxBtn[0]);
									Debug.Log("aaaaa:"+RedBoxBtn[0]+RedBoxBtn[1]+RedBoxBtn[2]+RedBoxBtn[3]);
									//正解：ここ揃います
									if(RedBoxBtn[0] == 3 && RedBoxBtn[1] == 2
									&& RedBoxBtn[2] == 5 && RedBoxBtn[3] == 6)
									{
										// Dials reading 3, 2, 5, 6 start RedBoxClear, checked
										// after every dial tap.
										StartCoroutine("RedBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "10_Number_1":
								if(Prog_Gimmic_1Pence8_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									RedBoxBtn[1]++;
									if(RedBoxBtn[1] >= 8)
									{
										RedBoxBtn[1] = 0;
									}
									Obj_10_Number_1.GetComponent<Roll_Number>().SetNumber(RedBoxBtn[1]);
									Debug.Log("aaaaa:"+RedBoxBtn[0]+RedBoxBtn[1]+RedBoxBtn[2]+RedBoxBtn[3]);
									//正解：ここ揃います
									if(RedBoxBtn[0] == 3 && RedBoxBtn[1] == 2
									&& RedBoxBtn[2] == 5 && RedBoxBtn[3] == 6)
									{
										StartCoroutine("RedBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "10_Number_2":
								if(Prog_Gimmic_1Pence8_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									RedBoxBtn[2]++;
									if(RedBoxBtn[2] >= 8)
									{
										RedBoxBtn[2] = 0;
									}
									Obj_10_Number_2.GetComponent<Roll_Number>().SetNumber(RedBoxBtn[2]);
									Debug.Log("aaaaa:"+RedBoxBtn[0]+RedBoxBtn[1]+RedBoxBtn[2]+RedBoxBtn[3]);
									//正解：ここ揃います
									if(RedBoxBtn[0] == 3 && RedBoxBtn[1] == 2
									&& RedBoxBtn[2] == 5 && RedBoxBtn[3] == 6)
									{
										StartCoroutine("RedBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "10_Number_3":
								if(Prog_Gimmic_1Pence8_Flag == false)
								{
									SoundManager.Instance.PlaySE(SE_SWITCHON);
									RedBoxBtn[3]++;
									if(RedBoxBtn[3] >= 8)
									{
										RedBoxBtn[3] = 0;
									}
									Obj_10_Number_3.GetComponent<Roll_Number>().SetNumber(RedBoxBtn[3]);
									Debug.Log("aaaaa:"+RedBoxBtn[0]+RedBoxBtn[1]+RedBoxBtn[2]+RedBoxBtn[3]);
									//正解：ここ揃います
									if(RedBoxBtn[0] == 3 && RedBoxBtn[1] == 2
									&& RedBoxBtn[2] == 5 && RedBoxBtn[3] == 6)
									{
										StartCoroutine("RedBoxClear");
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// A candle lights only if it is unlit, the matches are held and item 4
							// is selected. CandleCorrect counts candles lit in index order from 0
							// with no others burning. Lighting candle 0 counts only when all eight
							// were unlit and the count was 0.
							case "13_Candle0":
							    if(CandleBtn[0] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									// Lighting shows the flame even when it breaks the order. The
									// order is tracked only in CandleCorrect.
									Obj_13_Candle0.GetComponent<Renderer>().enabled = true;
									CandleBtn[0] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == false && CandleBtn[2] == false
									&& CandleBtn[3] == false && CandleBtn[4] == false && CandleBtn[5] == false
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 0
								)
									{
										CandleCorrect = 1; 
									}
									else 
									{
										// Any out-of-order lighting leaves the flame lit but
										// resets the count to 0. Because each step also requires
										// the higher candles to be unlit, restarting means putting
										// out every candle.
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[0] == true)
								{
									// A lit candle can be put out whatever item is selected. Doing
									// so always resets the count.
									Obj_13_Candle0.GetComponent<Renderer>().enabled = false;
									CandleBtn[0] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle1":
							    if(CandleBtn[1] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle1.GetComponent<Renderer>().enabled = true;
									CandleBtn[1] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									// Lighting candle 1 keeps the run only when exactly candles 0
									// and 1 burn and the count was 1. For example, lighting 0, 2,
									// 1 gives counts 1, 0, 0.
									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == false
									&& CandleBtn[3] == false && CandleBtn[4] == false && CandleBtn[5] == false
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 1
								)
									{
										CandleCorrect = 2; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[1] == true)
								{
									Obj_13_Candle1.GetComponent<Renderer>().enabled = false;
									CandleBtn[1] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle2":
							    if(CandleBtn[2] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle2.GetComponent<Renderer>().enabled = true;
									CandleBtn[2] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == false && CandleBtn[4] == false && CandleBtn[5] == false
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 2
								)
									{
										CandleCorrect = 3; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[2] == true)
								{
									Obj_13_Candle2.GetComponent<Renderer>().enabled = false;
									CandleBtn[2] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle3":
							    if(CandleBtn[3] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle3.GetComponent<Renderer>().enabled = true;
									CandleBtn[3] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == true && CandleBtn[4] == false && CandleBtn[5] == false
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 3
								)
									{
										CandleCorrect = 4; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[3] == true)
								{
									Obj_13_Candle3.GetComponent<Renderer>().enabled = false;
									CandleBtn[3] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle4":
							    if(CandleBtn[4] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle4.GetComponent<Renderer>().enabled = true;
									CandleBtn[4] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == true && CandleBtn[4] == true && CandleBtn[5] == false
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 4
								)
									{
										CandleCorrect = 5; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[4] == true)
								{
									Obj_13_Candle4.GetComponent<Renderer>().enabled = false;
									CandleBtn[4] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle5":
							    if(CandleBtn[5] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle5.GetComponent<Renderer>().enabled = true;
									CandleBtn[5] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == true && CandleBtn[4] == true && CandleBtn[5] == true
									&& CandleBtn[6] == false && CandleBtn[7] == false && CandleCorrect == 5
								)
									{
										CandleCorrect = 6; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[5] == true)
								{
									Obj_13_Candle5.GetComponent<Renderer>().enabled = false;
									CandleBtn[5] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "13_Candle6":
							    if(CandleBtn[6] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle6.GetComponent<Renderer>().enabled = true;
									CandleBtn[6] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == true && CandleBtn[4] == true && CandleBtn[5] == true
									&& CandleBtn[6] == true && CandleBtn[7] == false && CandleCorrect == 6
								)
									{
										CandleCorrect = 7; 
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[6] == true)
								{
									Obj_13_Candle6.GetComponent<Renderer>().enabled = false;
									CandleBtn[6] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Candle 7 lights under the same conditions as the others but finishes
							// the puzzle.
							case "13_Candle7":
							    if(CandleBtn[7] == false && Prog_Item_Matches_Flag == true
								&& ItemSelect_Flag == 4)
								{
									Obj_13_Candle7.GetComponent<Renderer>().enabled = true;
									CandleBtn[7] = true;
									SoundManager.Instance.PlaySE(SE_MATCHFIRE);

									// The puzzle completes only when all eight are lit in order
									// (count 7) and it is not yet solved. The count becomes 8, the
									// solved flag is set, and the zoom5 coin is revealed.
									if(CandleBtn[0] == true && CandleBtn[1] == true && CandleBtn[2] == true
									&& CandleBtn[3] == true && CandleBtn[4] == true && CandleBtn[5] == true
									&& CandleBtn[6] == true && CandleBtn[7] == true && CandleCorrect == 7
									&& Prog_Gimmic_Candle_Flag == false)
									{
										CandleCorrect = 8; 
										Prog_Gimmic_Candle_Flag = true;

							   			// Both sounds are started back to back on this tap, the
							   			// clear sound first.
							   			SoundManager.Instance.PlaySE(SE_CLEAR);
							   			SoundManager.Instance.PlaySE(SE_1PENCEDROP);

										Obj_12_zoom5_2_1Pence.GetComponent<Renderer>().enabled = true;
									}
									else 
									{
										CandleCorrect = 0; 
									}
								}
								else if(CandleBtn[7] == true)
								{
									Obj_13_Candle7.GetComponent<Renderer>().enabled = false;
									CandleBtn[7] = false;
									CandleCorrect = 0; 
							   		SoundManager.Instance.PlaySE(SE_MATCHOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The candle coin can be collected once, only after the candle puzzle
							// is solved. Collecting it hides its sprite.
							case "12_zoom5_2_1Pence":
								if(Prog_Gimmic_Candle_Flag == true && Prog_Gimmic_1Pence10_Flag == false)
								{
									Obj_12_zoom5_2_1Pence.GetComponent<Renderer>().enabled = false;
									Prog_Gimmic_1Pence10_Flag = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Synthesizer keys need no item. A press continues the run only in
							// index order from key 0. Any other unpressed key, or a key already
							// pressed, clears all eight keys and the count and plays SE_SOUT. For
							// example, keys 0, 1, 3 play S1, S2 and then reset.
							case "29_Synthesizer_0":
								if(SynthesizerBtn[0] == false)
								{
							   		SynthesizerBtn[0] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == false && SynthesizerBtn[2] == false
									&& SynthesizerBtn[3] == false && SynthesizerBtn[4] == false && SynthesizerBtn[5] == false
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 0
								)
									{
										// SE_S1 to SE_S8 play only on correct steps, so a wrong
										// key is heard as SE_SOUT alone.
										SoundManager.Instance.PlaySE(SE_S1);
										SynthesizerCorrect = 1; 
									}
									else 
									{
										// A wrong key clears all eight key flags, including the
										// one just set, so the next correct press must start again
										// at key 0.
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[0] == true)
								{
									// Pressing a key that is already down also clears everything.
									// A half-played run cannot be paused and resumed.
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Key 1 continues the run only when keys 0 and 1 alone are down and
							// the count is 1. Keys 2 to 6 follow the same pattern, one step higher
							// each.
							case "29_Synthesizer_1":
								if(SynthesizerBtn[1] == false)
								{
							   		SynthesizerBtn[1] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == false
									&& SynthesizerBtn[3] == false && SynthesizerBtn[4] == false && SynthesizerBtn[5] == false
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 1
								)
									{
										SoundManager.Instance.PlaySE(SE_S2);
										SynthesizerCorrect = 2; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[1] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "29_Synthesizer_2":
								if(SynthesizerBtn[2] == false)
								{
							   		SynthesizerBtn[2] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == false && SynthesizerBtn[4] == false && SynthesizerBtn[5] == false
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 2
								)
									{
										SoundManager.Instance.PlaySE(SE_S3);
										SynthesizerCorrect = 3; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[2] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "29_Synthesizer_3":
								if(SynthesizerBtn[3] == false)
								{
							   		SynthesizerBtn[3] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == true && SynthesizerBtn[4] == false && SynthesizerBtn[5] == false
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 3
								)
									{
										SoundManager.Instance.PlaySE(SE_S4);
										SynthesizerCorrect = 4; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[3] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "29_Synthesizer_4":
								if(SynthesizerBtn[4] == false)
								{
							   		SynthesizerBtn[4] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == true && SynthesizerBtn[4] == true && SynthesizerBtn[5] == false
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 4
								)
									{
										SoundManager.Instance.PlaySE(SE_S5);
										SynthesizerCorrect = 5; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[4] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "29_Synthesizer_5":
								if(SynthesizerBtn[5] == false)
								{
							   		SynthesizerBtn[5] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == true && SynthesizerBtn[4] == true && SynthesizerBtn[5] == true
									&& SynthesizerBtn[6] == false && SynthesizerBtn[7] == false && SynthesizerCorrect == 5
								)
									{
										SoundManager.Instance.PlaySE(SE_S6);
										SynthesizerCorrect = 6; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[5] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "29_Synthesizer_6":
								if(SynthesizerBtn[6] == false)
								{
							   		SynthesizerBtn[6] = true;
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == true && SynthesizerBtn[4] == true && SynthesizerBtn[5] == true
									&& SynthesizerBtn[6] == true && SynthesizerBtn[7] == false && SynthesizerCorrect == 6
								)
									{
										SoundManager.Instance.PlaySE(SE_S7);
										SynthesizerCorrect = 7; 
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[6] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The last key completes the tune, using the same checks with all
							// eight down.
							case "29_Synthesizer_7":
								if(SynthesizerBtn[7] == false)
								{
							   		SynthesizerBtn[7] = true;
									// Completion needs the run at 7 and the puzzle unsolved. It
									// sets the count to 8 and the solved flag, and reveals the
									// zoom21 coin.
									if(SynthesizerBtn[0] == true && SynthesizerBtn[1] == true && SynthesizerBtn[2] == true
									&& SynthesizerBtn[3] == true && SynthesizerBtn[4] == true && SynthesizerBtn[5] == true
									&& SynthesizerBtn[6] == true && SynthesizerBtn[7] == true && SynthesizerCorrect == 7
									&& Prog_Gimmic_Synthesizer_Flag == false)
									{
										SoundManager.Instance.PlaySE(SE_S8);
										SynthesizerCorrect = 8; 

										Prog_Gimmic_Synthesizer_Flag = true;

							   			SoundManager.Instance.PlaySE(SE_1PENCEDROP);
										Obj_28_zoom21_2_1Pence.GetComponent<Renderer>().enabled = true;
										Debug.Log("シンセクリア");
									}
									else 
									{
										for(var i=0;i<8;i++)
										{
											SynthesizerBtn[i] = false;
										}
										SynthesizerCorrect = 0; 
										SoundManager.Instance.PlaySE(SE_SOUT);
									}
								}
								else if(SynthesizerBtn[7] == true)
								{
									for(var i=0;i<8;i++)
									{
										SynthesizerBtn[i] = false;
									}
									SynthesizerCorrect = 0;
							   		SoundManager.Instance.PlaySE(SE_SOUT);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The synthesizer coin can be collected once, only after the tune is
							// solved.
							case "28_zoom21_2_1Pence":
								if(Prog_Gimmic_Synthesizer_Flag == true && Prog_Gimmic_1Pence11_Flag == false)
								{
									Obj_28_zoom21_2_1Pence.GetComponent<Renderer>().enabled = false;
									Prog_Gimmic_1Pence11_Flag = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;


							// Drum pads need the drumstick taken and selected as item 5. Every hit
							// plays its pad's sound, even one that breaks the run, and a wrong pad
							// clears all nine pads and DrumCorrect. For example, pads 0, 1, 2 give
							// counts 1, 2, 3, and then pad 5 plays SE_D6 and resets the count to
							// 0.
							case "30_Drum_0":
							    if(DrumBtn[0] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[0] = true;
									SoundManager.Instance.PlaySE(SE_D1);

									if(DrumBtn[0] == true && DrumBtn[1] == false && DrumBtn[2] == false
									&& DrumBtn[3] == false && DrumBtn[4] == false && DrumBtn[5] == false
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 0)
									{
										DrumCorrect = 1; 
									}
									else 
									{
										// The reset clears the pad just hit as well, so the next
										// try has to begin again at pad 0.
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[0] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									// Hitting a pad that is already down, with the drumstick
									// selected, clears every pad and plays that pad's sound.
									// Without the drumstick selected, any pad only clicks.
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D1);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_1":
							    if(DrumBtn[1] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[1] = true;
									SoundManager.Instance.PlaySE(SE_D2);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == false
									&& DrumBtn[3] == false && DrumBtn[4] == false && DrumBtn[5] == false
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 1)
									{
										DrumCorrect = 2; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}

								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[1] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D2);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_2":
							    if(DrumBtn[2] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[2] = true;
									SoundManager.Instance.PlaySE(SE_D3);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == false && DrumBtn[4] == false && DrumBtn[5] == false
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 2)
									{
										DrumCorrect = 3; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[2] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D3);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_3":
							    if(DrumBtn[3] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[3] = true;
									SoundManager.Instance.PlaySE(SE_D4);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == false && DrumBtn[5] == false
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 3)
									{
										DrumCorrect = 4; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[3] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D4);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Pad 4 is one of the names that hand the tap to a collider beneath
							// it. This case runs only when pad 4 is the only collider at the
							// point.
							case "30_Drum_4":
							    if(DrumBtn[4] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[4] = true;
									SoundManager.Instance.PlaySE(SE_D5);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == true && DrumBtn[5] == false
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 4)
									{
										DrumCorrect = 5; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}

								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[4] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D5);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_5":
							    if(DrumBtn[5] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[5] = true;
									SoundManager.Instance.PlaySE(SE_D6);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == true && DrumBtn[5] == true
									&& DrumBtn[6] == false && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 5)
									{
										DrumCorrect = 6; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[5] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D6);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_6":
							    if(DrumBtn[6] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[6] = true;
									SoundManager.Instance.PlaySE(SE_D7);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == true && DrumBtn[5] == true
									&& DrumBtn[6] == true && DrumBtn[7] == false && DrumBtn[8] == false
									&& DrumCorrect == 6)
									{
										DrumCorrect = 7; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[6] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D7);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							case "30_Drum_7":
							    if(DrumBtn[7] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[7] = true;
									SoundManager.Instance.PlaySE(SE_D8);

									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == true && DrumBtn[5] == true
									&& DrumBtn[6] == true && DrumBtn[7] == true && DrumBtn[8] == false
									&& DrumCorrect == 7)
									{
										DrumCorrect = 8; 
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}

								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[7] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D8);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Pad 8 is the last of nine and completes the rhythm.
							case "30_Drum_8":
							    if(DrumBtn[8] == false && Prog_Item_Drumstick_Flag == true
								&& ItemSelect_Flag == 5)
								{
									DrumBtn[8] = true;
									SoundManager.Instance.PlaySE(SE_D9);

									// Completion needs all nine pads in order (count 8) and the
									// puzzle unsolved. It sets the count to 9 and the solved flag,
									// and reveals the zoom23 coin.
									if(DrumBtn[0] == true && DrumBtn[1] == true && DrumBtn[2] == true
									&& DrumBtn[3] == true && DrumBtn[4] == true && DrumBtn[5] == true
									&& DrumBtn[6] == true && DrumBtn[7] == true && DrumBtn[8] == true
									&& DrumCorrect == 8	&& Prog_Gimmic_Drum_Flag == false)
									{
										DrumCorrect = 9; 

										Prog_Gimmic_Drum_Flag = true;

							   			SoundManager.Instance.PlaySE(SE_1PENCEPUT);
							   			SoundManager.Instance.PlaySE(SE_CLEAR);

										Obj_30_zoom23_2_1Pence.GetComponent<Renderer>().enabled = true;
										Debug.Log("ドラムクリア");
									}
									else 
									{
										for(var i=0;i<9;i++)
										{
											DrumBtn[i] = false;
										}

										DrumCorrect = 0; 
									}
								}
								//ドラムパーツを使ったあとはどちらも選択解除可能
								else if(DrumBtn[8] == true
								&& Prog_Item_Drumstick_Flag == true && ItemSelect_Flag == 5)
								{
									for(var i=0;i<9;i++)
									{
										DrumBtn[i] = false;
									}

									DrumCorrect = 0;

							   		SoundManager.Instance.PlaySE(SE_D9);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// The drum coin can be collected once, only after the drum puzzle is
							// solved.
							case "30_zoom23_2_1Pence":
								if(Prog_Gimmic_Drum_Flag == true && Prog_Gimmic_1Pence12_Flag == false)
								{
									Obj_30_zoom23_2_1Pence.GetComponent<Renderer>().enabled = false;
									Prog_Gimmic_1Pence12_Flag = true;
									Prog_Item_1Pence_Flag++;
									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);
									Dis_ItemGet(0);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Placing coins needs at least one coin held, item 0 selected and at
							// most 11 placed so far, so the twelfth is the last. For example,
							// holding 3 with 11 placed, one tap leaves 2 held and 12 placed, shows
							// 1P12 and reveals the two 6 pence.
							case "19_zoom12_2_1P_Col":
								if(Prog_Item_1Pence_Flag >= 1 && ItemSelect_Flag == 0
								&& Prog_Gimmic_1PencePut_Flag <= 11)
								{
									// The held count drops first and the slot number is updated
									// from it, so the shown count matches what is left.
									Prog_Item_1Pence_Flag--; 

									ItemGets[0].GetComponent<Item_Number>().SetItem(Prog_Item_1Pence_Flag);

									// Running out clears the selection and marks slot 0 as not
									// obtained, so the next tap here fails the ItemSelect_Flag
									// test and only clicks.
									if(Prog_Item_1Pence_Flag <= 0)
									{
										ItemSelect_Flag = -1; 
										ItemGet_Flag[0] = 0;
									}

									Prog_Gimmic_1PencePut_Flag++;
							   		SoundManager.Instance.PlaySE(SE_1PENCEPUT);

									// The count after the increment picks which of the twelve
									// sprites to show, so coins appear in order from 1P01 to 1P12.
									switch(Prog_Gimmic_1PencePut_Flag)
									{
										case 1:
											Obj_19_zoom12_2_1P01.GetComponent<Renderer>().enabled = true;
											break;
										case 2:
											Obj_19_zoom12_2_1P02.GetComponent<Renderer>().enabled = true;
											break;
										case 3:
											Obj_19_zoom12_2_1P03.GetComponent<Renderer>().enabled = true;
											break;
										case 4:
											Obj_19_zoom12_2_1P04.GetComponent<Renderer>().enabled = true;
											break;
										case 5:
											Obj_19_zoom12_2_1P05.GetComponent<Renderer>().enabled = true;
											break;
										case 6:
											Obj_19_zoom12_2_1P06.GetComponent<Renderer>().enabled = true;
											break;
										case 7:
											Obj_19_zoom12_2_1P07.GetComponent<Renderer>().enabled = true;
											break;
										case 8:
											Obj_19_zoom12_2_1P08.GetComponent<Renderer>().enabled = true;
											break;
										case 9:
											Obj_19_zoom12_2_1P09.GetComponent<Renderer>().enabled = true;
											break;
										case 10:
											Obj_19_zoom12_2_1P10.GetComponent<Renderer>().enabled = true;
											break;
										case 11:
											Obj_19_zoom12_2_1P11.GetComponent<Renderer>().enabled = true;
											break;
										case 12:
											Obj_19_zoom12_2_1P12.GetComponent<Renderer>().enabled = true;
											break;
									}

									// Reaching 12 reveals both 6 pence coins in zoom11 and in
									// base3. Any later tap fails the <= 11 test and only clicks.
									if(Prog_Gimmic_1PencePut_Flag >= 12)
									{
										SoundManager.Instance.PlaySE(SE_CLEAR);
							   			SoundManager.Instance.PlaySE(SE_6PENCEDROP);
										Obj_18_zoom11_2_6Pence1.GetComponent<Renderer>().enabled = true;
										Obj_18_zoom11_2_6Pence2.GetComponent<Renderer>().enabled = true;
										Obj_3_base3_2_6Pence1.GetComponent<Renderer>().enabled = true;
										Obj_3_base3_2_6Pence2.GetComponent<Renderer>().enabled = true;
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Each 6 pence can be taken once, after all twelve coins are in, and
							// is hidden in both views it was shown in.
							case "18_zoom11_2_6Pence1":
								if(Prog_Gimmic_1PencePut_Flag >= 12 && Prog_Gimmic_6Pence1_Flag == false)
								{
									Prog_Item_6Pence1_Flag = true;
									Prog_Gimmic_6Pence1_Flag = true;
									Obj_18_zoom11_2_6Pence1.GetComponent<Renderer>().enabled = false;
									Obj_3_base3_2_6Pence1.GetComponent<Renderer>().enabled = false;
									if(Prog_Gimmic_6Pence2_Flag == true 
									&& Prog_Gimmic_6PenceHeeled_Flag == false
									&& Prog_Gimmic_6PencePocket_Flag == false)
									{
										// Slot 1 shows 2 when the other coin is already held and
										// no coin has been used at the scale or the pocket.
										// Otherwise it shows 1.
										ItemGets[1].GetComponent<Item_Number>().SetItem(2);
									}
									else
									{
										ItemGets[1].GetComponent<Item_Number>().SetItem(1);
									}
									Dis_ItemGet(1);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Mirror of the first coin, with the roles of the two flags swapped.
							case "18_zoom11_2_6Pence2":
								if(Prog_Gimmic_1PencePut_Flag >= 12 && Prog_Gimmic_6Pence2_Flag == false)
								{
									Prog_Item_6Pence2_Flag = true;
									Prog_Gimmic_6Pence2_Flag = true;
									Obj_18_zoom11_2_6Pence2.GetComponent<Renderer>().enabled = false;
									Obj_3_base3_2_6Pence2.GetComponent<Renderer>().enabled = false;
									if(Prog_Gimmic_6Pence1_Flag == true 
									&& Prog_Gimmic_6PenceHeeled_Flag == false
									&& Prog_Gimmic_6PencePocket_Flag == false)
									{
										ItemGets[1].GetComponent<Item_Number>().SetItem(2);
									}
									else
									{
										ItemGets[1].GetComponent<Item_Number>().SetItem(1);
									}
									Dis_ItemGet(1);
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Putting a 6 pence here needs item 1 selected and works once, before
							// ring 1 is taken. It opens the scale in both zoom4 and zoom32.
							case "39_zoom32_2_6PencePut":
								//おさめられてない　かつ　リングアイテムを得てない　かつ　アイテムを選択中
								if(Prog_Gimmic_6PenceHeeled_Flag == false
								&& Prog_Gimmic_Ring1_Flag == false
								&& ItemSelect_Flag == 1)
								{
									Prog_Gimmic_6PenceHeeled_Flag = true;
									Obj_39_zoom32_2_6PencePut.GetComponent<Renderer>().enabled = true;
							   		SoundManager.Instance.PlaySE(SE_6PENCEPUT_HE);
							   		SoundManager.Instance.PlaySE(SE_SCALEOPEN);
							   		SoundManager.Instance.PlaySE(SE_CLEAR);
									Obj_11_zoom4_2_ScaleOpen.GetComponent<Renderer>().enabled = true;
									Obj_39_zoom32_2_ScaleOpen.GetComponent<Renderer>().enabled = true;
									// Prog_Gimmic_6PenceHeeled_Flag has just been set, so this
									// test turns only on the pocket flag. When the pocket is
									// already used, both coins are gone, slot 1 is emptied and
									// nothing stays selected.
									if(Prog_Gimmic_6PenceHeeled_Flag == true
									&& Prog_Gimmic_6PencePocket_Flag == true)
									{
										ItemGets[1].GetComponent<Item_Number>().SetItem(0);
										ItemGet_Flag[1] = 0;
										ItemSelect_Flag = -1;
									}
									else if(Prog_Gimmic_6PenceHeeled_Flag == true)
									{
										// Otherwise slot 1 is set from the two held flags: 1 when
										// both are held, and 0 with deselection when only one is.
										if(Prog_Item_6Pence1_Flag == true && Prog_Item_6Pence2_Flag == true)
										{
											Debug.Log("a1");

											ItemGets[1].GetComponent<Item_Number>().SetItem(1);
										}
										else if(Prog_Item_6Pence1_Flag == false && Prog_Item_6Pence2_Flag == true)
										{
											Debug.Log("a2");

											ItemGets[1].GetComponent<Item_Number>().SetItem(0);
											ItemGet_Flag[1] = 0;
											ItemSelect_Flag = -1;
										}
										else if(Prog_Item_6Pence1_Flag == true && Prog_Item_6Pence2_Flag == false)
										{
											Debug.Log("a3");

											ItemGets[1].GetComponent<Item_Number>().SetItem(0);
											ItemGet_Flag[1] = 0;
											ItemSelect_Flag = -1;
										}
										Debug.Log("a4");

									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Ring 1 can be taken once, after the coin is on the scale. It shows
							// as taken in both scale views and goes to slot 0. Slot 0 then reads
							// 14 only when ring 2 is also obtained and no ring is placed;
							// otherwise it reads 13.
							case "39_zoom32_2_ScaleOpenNot":
								if(Prog_Gimmic_6PenceHeeled_Flag == true
								&& Prog_Gimmic_Ring1_Flag == false)
								{
									Prog_Item_Ring1_Flag = true;
									Prog_Gimmic_Ring1_Flag = true;
									Obj_11_zoom4_2_ScaleOpenNot.GetComponent<Renderer>().enabled = true;
									Obj_39_zoom32_2_ScaleOpenNot.GetComponent<Renderer>().enabled = true;
									if(Prog_Gimmic_Ring2_Flag == true)
									{
										if(Prog_Gimmic_RingPutNumber_Flag >= 1)
										{
											ItemGets[0].GetComponent<Item_Number>().SetItem(13);
											Dis_ItemGet(0);
										}
										else
										{
											ItemGets[0].GetComponent<Item_Number>().SetItem(14);
											Dis_ItemGet(0);
										}
									}
									else
									{
										ItemGets[0].GetComponent<Item_Number>().SetItem(13);
										Dis_ItemGet(0);
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// With item 1 selected, before the pocket is used or ring 2 is taken,
							// this case starts the Pocket6Pence coroutine by name and changes no
							// state itself.
							case "37_zoom30_2_6PencePut":
								//おさめられてない　かつ　リングアイテムを得てない　かつ　アイテムを選択中
								if(Prog_Gimmic_6PencePocket_Flag == false
								&& Prog_Gimmic_Ring2_Flag == false
								&& ItemSelect_Flag == 1)
								{
									StartCoroutine("Pocket6Pence");
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Ring 2 can be taken once, after the pocket flag is set. Slot 0 gets
							// 13 or 14 by the same rule as ring 1.
							case "36_zoom29_2_RingCaseOpenNot":
								if(Prog_Gimmic_6PencePocket_Flag == true
								&& Prog_Gimmic_Ring2_Flag == false)
								{
									Prog_Item_Ring2_Flag = true;
									Prog_Gimmic_Ring2_Flag = true;
									Obj_36_zoom29_2_RingCaseOpenNot.GetComponent<Renderer>().enabled = true;
									if(Prog_Gimmic_Ring1_Flag == true)
									{
										if(Prog_Gimmic_RingPutNumber_Flag >= 1)
										{
											ItemGets[0].GetComponent<Item_Number>().SetItem(13);
											Dis_ItemGet(0);
										}
										else
										{
											ItemGets[0].GetComponent<Item_Number>().SetItem(14);
											Dis_ItemGet(0);
										}
									}
									else
									{
										ItemGets[0].GetComponent<Item_Number>().SetItem(13);
										Dis_ItemGet(0);
									}
								}
								else
								{
									SoundManager.Instance.PlaySE(SE_CLICK);
								}
							    break;

							// Each tap cycles the phone. Count 1 shows screen 2, count 2 shows
							// screen 3, and a third tap resets the count to 0 and hides both. For
							// example, four taps give screen 2, screen 3, nothing, then screen 2.
							case "40_zoom33_SmartPhone_Col":
								Prog_Gimmic_SmartPhone1_Flag++;
						   		SoundManager.Instance.PlaySE(SE_SMARTPHONE);
								if(Prog_Gimmic_SmartPhone1_Flag == 1)
								{
									Obj_40_zoom33_2.GetComponent<Renderer>().enabled = true;
									Obj_40_zoom33_3.GetComponent<Renderer>().enabled = false;
								}
								else if(Prog_Gimmic_SmartPhone1_Flag == 2)
								{
									Obj_40_zoom33_2.GetComponent<Renderer>().enabled = false;
									Obj_40_zoom33_3.GetComponent<Renderer>().enabled = true;
								}
								else if(Prog_Gimmic_SmartPhone1_Flag >= 3)
								{
									Prog_Gimmic_SmartPhone1_Flag = 0;
									Obj_40_zoom33_2.GetComponent<Renderer>().enabled = false;
									Obj_40_zoom33_3.GetComponent<Renderer>().enabled = false;
								}
							    break;

							// Same three-step cycle for the zoom31 phone, with its own counter.
							case "38_zoom31_SmartPhone_Col":
								Prog_Gimmic_SmartPhone2_Flag++;
						   		SoundManager.Instance.PlaySE(SE_SMARTPHONE);
								if(Prog_Gimmic_SmartPhone2_Flag == 1)
								{
									Obj_38_zoom31_2.GetComponent<Renderer>().enabled = true;
									Obj_38_zoom31_3.GetComponent<Renderer>().enabled = false;
								}
								else if(Prog_Gimmic_SmartPhone2_Flag == 2)
								{
									Obj_38_zoom31_2.GetComponent<Renderer>().enabled = false;
									Obj_38_zoom31_3.GetComponent<Renderer>().enabled = true;
								}
								else if(Prog_Gimmic_SmartPhone2_Flag >= 3)
								{
									Prog_Gimmic_SmartPhone2_Flag = 0;
									Obj_38_zoom31_2.GetComponent<Renderer>().enabled = false;
									Obj_38_zoom31_3.GetComponent<Renderer>().enabled = false;
								}
							    break;

							// Any name not listed above ends up here. The click sound at the
							// bottom plays for every tap that reaches default, ring moves
							// included.
							default:
								// Ring handling happens only in view 8, and only once at least one
								// ring is obtained.
								if (ViewSpot == 8)
								{

								//リングを置くのかアイテムを取っているのか判定フラグを入れる
								if(Prog_Gimmic_Ring1_Flag == true || Prog_Gimmic_Ring2_Flag == true)
								{
									// Index i matches spot name i + 1, so
									// Prog_Gimmic_RingPut_Flag[0] is Ring1 and
									// Prog_Gimmic_RingPut_Flag[20] is Ring21.
									for (var i=0;i<21;i++)
									{
										Debug.Log("a★:8_zoom1_2_Ring"+(i+1));

										//指定したオブジェクトが指定+１ならば
										if(obj.name == "8_zoom1_2_Ring"+(i+1))
										{
											//リングを置いてあるなら
											if(Prog_Gimmic_RingPut_Flag[i] == true)
											{
												// Taking a ring back lowers the placed count and
												// resets slot 0. With both rings obtained, it reads
												// 13 while one ring is still placed and 14 when none
												// is. With one ring obtained, it reads 13.
												Prog_Gimmic_RingPut_Flag[i] = false;
												Prog_Gimmic_RingPutNumber_Flag--;
												obj.GetComponent<Renderer>().enabled = false;
												if(Prog_Gimmic_Ring1_Flag == true && Prog_Gimmic_Ring2_Flag == true)
												{
													if(Prog_Gimmic_RingPutNumber_Flag >= 1)
													{
														ItemGets[0].GetComponent<Item_Number>().SetItem(13);
														Dis_ItemGet(0);
													}
													else
													{
														ItemGets[0].GetComponent<Item_Number>().SetItem(14);
														Dis_ItemGet(0);
													}
												}
												else
												{
													ItemGets[0].GetComponent<Item_Number>().SetItem(13);
													Dis_ItemGet(0);
												}
											
											}
											else
											{
												//アイテムを選択中なら
												if(ItemSelect_Flag == 0)
												{
													//リングを手に入れているなら
													if(Prog_Gimmic_Ring1_Flag == true || Prog_Gimmic_Ring2_Flag == true)
													{
														// A ring is placed only on an empty spot, with slot
														// 0 selected and a ring obtained. The spot sprite is
														// shown and the placed count goes up.
														Prog_Gimmic_RingPut_Flag[i] = true;
														Prog_Gimmic_RingPutNumber_Flag++;

														obj.GetComponent<Renderer>().enabled = true;
														SoundManager.Instance.PlaySE(SE_RINGPUT);

														// With both rings obtained, the slot empties and
														// deselects after the second placement, and reads 13
														// after the first. With one ring obtained, it
														// empties at once.
														if(Prog_Gimmic_Ring1_Flag == true && Prog_Gimmic_Ring2_Flag == true)
														{
															if(Prog_Gimmic_RingPutNumber_Flag >= 2)
															{
																ItemGets[0].GetComponent<Item_Number>().SetItem(0);
																ItemGet_Flag[0] = 0;
																ItemSelect_Flag = -1;
															}
															else
															{
																ItemGets[0].GetComponent<Item_Number>().SetItem(13);
															}
														}
														else
														{
															ItemGets[0].GetComponent<Item_Number>().SetItem(0);
															ItemGet_Flag[0] = 0;
															ItemSelect_Flag = -1;
														}


														// Only placements are checked for endings. Rings on
														// spots 1 and 12 start GameClear1; otherwise rings
														// on spots 21 and 10 start GameClear2. The
														// GameClear1 test comes first, so it wins if both
														// pairs are filled.
														if(Prog_Gimmic_RingPut_Flag[0] == true
														&& Prog_Gimmic_RingPut_Flag[11] == true)
														{
															StartCoroutine("GameClear1");
														}
														else if(Prog_Gimmic_RingPut_Flag[20] == true
														&& Prog_Gimmic_RingPut_Flag[9] == true)
														{
															StartCoroutine("GameClear2");
														}

													}
												}
											}
											// Stops the 21-spot loop once the tapped spot is
											// found. Control then reaches the click below.
											break;
										}
									}
								}
								}

								SoundManager.Instance.PlaySE(SE_CLICK);
								break;
							}
                        	}
					}
                    else if(DescriptionFlag == false)
                    {
                        //反応しないタップ時にタップ音を入れる
                        SoundManager.Instance.PlaySE(SE_CLICK);
                    }
                }
                else
                {
                        // With the item window open, the tap is tested against the item slots in
                        // turn. First comes the pear cut, then the enlarged slot, then any other
                        // slot; if none matches, the window closes.
                        aTapPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        //タップした位置にある3Dオブジェクトを取得（重なったものすべて）
                    	Collider2D[] colliderArr = Physics2D.OverlapPointAll(aTapPoint);

						//陶酔フラグ
						var flag1 = false;
						var flag2 = false;
						var flag3 = false;
						var flag4 = false;

                    	if (colliderArr.Length >= 1)
                    	{
							for (var i=0;i<colliderArr.Length;i++)
							{
								// The pear cut needs the pear enlarged (ItemSelectBig_Flag 2), the
								// tap on itemget2, the knife selected (3) and
								// Prog_Gimmic_1Pence9_Flag unset. The break ends only this loop,
								// so the checks below still run. Because itemget2 is the enlarged
								// slot, the click sound plays as well.
								if(ItemSelectBig_Flag == 2 && colliderArr[i].name == "itemget2" && ItemSelect_Flag == 3 && Prog_Gimmic_1Pence9_Flag == false)
								{
									StartCoroutine("PearCutClear");
									break;
								}
							}

						if(flag1 == false && flag4 == false)
						{
							// Searches every hit collider for the slot currently enlarged.
							for (var i=0;i<colliderArr.Length;i++)
							{
								for (var o=0;o<ITEM_MAX;o++)
								{
									// A tap on the slot already enlarged only clicks. Setting
									// flag2 stops both loops and skips the later checks.
									if(o == ItemSelectBig_Flag && colliderArr[i].name == "itemget"+o)
                    				{
										flag2 = true;
									   SoundManager.Instance.PlaySE(SE_CLICK);
										Debug.Log("なにもない:" + colliderArr[i].name+"　だびでああ:"+o);
										break;
                    				}
								}
								if(flag2)
								{
									break;
								}
							}
						}

						if(flag1 == false && flag2 == false && flag4 == false)
						{
							for (var i=0;i<colliderArr.Length;i++)
							{
								for (var o=0;o<ITEM_MAX;o++)
								{
									// A tap on any other slot passes that slot's index to
									// Dis_ItemSelect, and flag3 keeps the window from closing
									// below.
									if(colliderArr[i].name == "itemget"+o)
                    				{
                    	    			Dis_ItemSelect(o);
										flag3 = true;
										break;
                    				}
								}
								if(flag3)
								{
									break;
								}
							}
						}

						if(flag1 == false && flag2 == false && flag3 == false && flag4 == false)
						{
							// No slot was hit, so the window for ItemSelectBig_Flag is closed.
							Dis_ItemWindow_Close(ItemSelectBig_Flag);
							Debug.Log("アイテムひっこめ１　ItemSelectBig_Flag:"+ItemSelectBig_Flag+"　ItemSelect_Flag"+ItemSelect_Flag);

						}

						}
						else
						{
							// Nothing at all under the tap also closes the window.
							Dis_ItemWindow_Close(ItemSelectBig_Flag);
							Debug.Log("アイテムひっこめ２　ItemSelectBig_Flag:"+ItemSelectBig_Flag+"　ItemSelect_Flag"+ItemSelect_Flag);

						}
                }



				//抜ける前に拡大フラグとタップクリックイベントフラグを解除する
                if(FirstItemGet_Flag == true)
                {
                    // Cleared at the end of every press that gets this far, in either branch.
                    // FirstItemGet_Flag therefore lasts only until the next handled tap.
                    FirstItemGet_Flag = false;
                }
			}
		}
    }

}
